using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

/// <summary>
/// Maintenance Mode window (Tools menu). It shows the gateway's current system mode and switches
/// it to the other mode through the accessor.
/// </summary>
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class MaintenanceMode : Form
    {
        /// <summary>
        /// The maintenance mode command is sent through this accessor.
        /// </summary>
        private MNTAccessor accessor;

        /// <summary>
        /// The mode shown; it changes only after the gateway accepted a switch.
        /// </summary>
        private MNTMTMode currentMode;

        /// <summary>
        /// Set on the callback thread and read on the UI thread once the wait window closes.
        /// </summary>
        private bool changeSuccess;

        public MaintenanceMode(MNTMTMode currentMode, MNTAccessor accessor)
        {
            InitializeComponent();
            this.accessor = accessor;
            this.currentMode = currentMode;
            UpdateGUI();
        }

        /// <summary>
        /// The mode the Change button switches to: maintenance from normal, normal from
        /// maintenance.
        /// </summary>
        private MNTMTMode GetTargetMode()
        {
            if (this.currentMode == MNTMTMode.On)
            {
                return MNTMTMode.NormalMode;
            }
            return MNTMTMode.On;
        }

        private void OnButtonChange_Click(object sender, EventArgs e)
        {
            TurnOnMTMode_Invoke(GetTargetMode());
        }

        /// <summary>
        /// Sends the mode on a thread-pool thread while the wait window runs, as the other
        /// gateway commands do. YFGWLock.CommandSemaphore is released in TurnOnMTMode_GetResult.
        /// </summary>
        private void TurnOnMTMode_Invoke(MNTMTMode mode)
        {
            YFGWLock.CommandSemaphore.WaitOne();
            this.changeSuccess = false;
            TurnOnMTModeDelegate turnOnMTModeDelegate = new TurnOnMTModeDelegate(accessor.TurnOnMTMode);
            turnOnMTModeDelegate.BeginInvoke(mode, new AsyncCallback(TurnOnMTMode_GetResult), turnOnMTModeDelegate);
            WaittingWnd wWnd = new WaittingWnd();
            wWnd.ShowDialog();
            if (this.changeSuccess)
            {
                this.currentMode = mode;
                UpdateGUI();
            }
        }

        private void TurnOnMTMode_GetResult(IAsyncResult iar)
        {
            int result = ((TurnOnMTModeDelegate)(iar.AsyncState)).EndInvoke(iar);
            if (result == 0)
            {
                this.changeSuccess = true;
            }
            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(result, true, false);
        }

        private void UpdateGUI()
        {
            this.textBoxCurrentMode.Text = GetModeText(this.currentMode);
            this.buttonChange.Text = string.Format("Change to {0}", GetModeText(GetTargetMode()));
        }

        private static string GetModeText(MNTMTMode mode)
        {
            if (mode == MNTMTMode.On)
            {
                return "Maintenance Mode";
            }
            return "Normal Mode";
        }

        private delegate int TurnOnMTModeDelegate(MNTMTMode MTflag);
    }
}
