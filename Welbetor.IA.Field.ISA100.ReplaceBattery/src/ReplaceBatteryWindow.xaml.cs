using System;
using System.Collections.Generic;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Welbetor.IA.Field.ISA100.ReplaceBattery.Properties;

namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    /// <summary>
    /// window of replace battery wizard control
    /// controlling as winzard of replace battery 
    /// </summary>

    public partial class ReplaceBatteryWindow : System.Windows.Window
    {

        #region property
        /// <summary>
        /// variable of check whether it is running or not
        /// </summary>
        private static bool isOpening = false;

        /// <summary>
        /// ViewModel of winzard window
        /// </summary>
        private ReplaceBatteryWindowViewModel wizardWinVM;

        /// <summary>
        /// check whether it is running or not
        /// </summary>
        public static bool IsOpening
        {
            // The backing field is static, so one value is shared by every instance of this
            // window. Any instance that loads or closes changes what all callers read.
            set{ isOpening = value; }
            get{ return isOpening; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="fdData">propertied of Replace battery</param>
        public ReplaceBatteryWindow(String ipAddress, FDDataForBattery fdData )
        {
            // initialize UI controls
            InitializeComponent();

            // Creating ViewModel of main window
            this.wizardWinVM = new ReplaceBatteryWindowViewModel(ipAddress, fdData, this);

            // setting the ViewModel of main window in data context
            this.DataContext = this.wizardWinVM;
        }

        #endregion

        #region method

        #region publisher 
        /// <summary>
        /// setter of restart function
        /// </summary>
        /// <param name="func"></param>
        public void SetWarmRestartFunc(Func<List<string>, int> func)
        {
            //Set functions specified by external
            this.wizardWinVM.SetRestartFunction(func);
        }

        /// <summary>
        /// setter of IsConnected function
        /// </summary>
        /// <param name="func"></param>
        public void SetIsConnectedFunc(Func<bool> func)
        {
            //Set functions specified by external
            this.wizardWinVM.SetIsConnectedFunc(func);
        }

        /// <summary>
        /// refresh to setting wizard info
        /// </summary>
        /// <param name="fdData"></param>
        public void Refresh(FDDataForBattery fdData = null)
        {
            // Calling with no argument forwards null to the wizard control's Refresh.
            this.wizardWinVM.WizardControlVM.Refresh(fdData);
        }
        #endregion

        #region window of replacebattery winwow
        /// <summary>
        /// action of window closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReplaceBatWin_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This clears the shared flag, so IsOpening reads false for every caller.
            IsOpening = false;
        }

        /// <summary>
        /// when window loaded, notify that current window is opend.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReplaceBatWin_Loaded(object sender, RoutedEventArgs e)
        {

            // This is set on Loaded rather than in the constructor, so the flag turns true only
            // once the window is loaded for display, not when it is merely created.
            IsOpening = true;
        }

        #endregion

        #region abstract method

        /// <summary>
        /// cancled closeing of window when popup is shown.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // The argument is checked before use because the cancel decision is written into it.
            if (e == null)
            {
                // Cancel below is assigned from IsWaiting on every call. A false value also clears
                // any cancel already set on this argument.
                throw new ArgumentNullException();
            }

            //When popup opens, window closing is canceled.
            e.Cancel = this.wizardWinVM.WizardControlVM.IsWaiting;

            // Raise the Closing event only when the close goes ahead.
            if (!e.Cancel)
            {
                base.OnClosing(e);
            }
        }
        #endregion
        #endregion
    }
}
