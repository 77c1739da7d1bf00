using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

/// <summary> 
/// This file is called when clicking the "Change A/S" button to open up this Change Active/Standby window.
/// In this file, the GUI about this window will be handled.
/// </summary>
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class ChangeAnS : Form
    {
        /// <summary>
        /// This provides the communication between backbone router and GUI.
        /// The functions about SWITCH command will be called by this accessor
        /// </summary>
        private MNTAccessor accessor;

        /// <summary>
        /// Tags as passed in at construction; they are not updated after a successful switch, only
        /// the text boxes are swapped.
        /// </summary>
        private string activeTag;
        private string standbyTag;
        /// <summary>
        /// Set on the callback thread and read on the UI thread once the wait window's modal loop
        /// returns.
        /// </summary>
        private bool changeSuccess;

        public ChangeAnS(MNTAccessor accessor, string acticeTag, string standbyTag)
        {
            InitializeComponent();
            this.accessor = accessor;
            this.activeTag = acticeTag;
            this.standbyTag = standbyTag;
            InitGUI();
        }

        /// <summary>
        /// Asks for confirmation first; any answer other than OK leaves the gateways untouched.
        /// </summary>
        private void OnButtonChange_Click(object sender, EventArgs e)
        {
            //Get question messages about switching Active/Standby
            string message = MNTErrorHandler.GetErrorString(Common.ErrCode.WarningCodeWhenChangeActiveStandby1016);
            if (YFGWMessageBox.Show(MessageType.Question, message) != DialogResult.OK)
            {
                return;
            }
            SwitchSM_Invoke();
        }

        /// <summary>
        /// Creating a Thread and call the SWITCH function in MNT to active the A/S function
        /// Consistency semaphore is added in this function (YFGWLock.CommandSemaphore)
        /// </summary>
        private void SwitchSM_Invoke()
        {
            // Blocks until no other command holds the shared semaphore. It is released in
            // SwitchSM_GetResult on the callback thread, not here, so every path through the async
            // call must reach that release.
            YFGWLock.CommandSemaphore.WaitOne();
            SwitchSMDelegate switchSMDelegate = new SwitchSMDelegate(accessor.SwitchSM);
            // The switch runs on a thread-pool thread so the UI thread can run the modal wait
            // window. The delegate is passed as state so the callback can call EndInvoke on it.
            switchSMDelegate.BeginInvoke(new AsyncCallback(SwitchSM_GetResult), switchSMDelegate);
            WaittingWnd wWnd = new WaittingWnd();
            wWnd.ShowDialog();
            // Reached only after the wait window closes; by then the callback has stored the
            // outcome.
            if (this.changeSuccess)
            {
                UpdateGUIAfterChange();
            }
        }

        /// <summary>
        /// Get the result of the A/S, show the dialogs on GUI
        /// </summary>
        /// <param name="iar"> result of the switch action</param>
        private void SwitchSM_GetResult(IAsyncResult iar)
        {
            // EndInvoke returns the SwitchSM result, where 0 means success. An exception thrown by
            // SwitchSM is rethrown here; it is logged, and the release below still runs.
            int result;
            try
            {
                result = ((SwitchSMDelegate)(iar.AsyncState)).EndInvoke(iar);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return;
            }
            finally
            {
                // Released before the result message is shown, so other commands are not held up
                // while the message is open.
                YFGWLock.CommandSemaphore.Release();
            }
            if (result == 0)
            {
                this.changeSuccess = true;
            }
            //Show the error/done messages
            MNTErrorHandler.handle(result, true, false);
        }

        /// <summary>
        /// Display the labels
        /// </summary>
        private void InitGUI()
        {
            this.textBoxActive.Text = this.activeTag;
            this.textBoxStandby.Text = this.standbyTag;
        }
        
        /// <summary>
        /// Update the label and button if the displayed content (Active, Standby) has been changed
        /// </summary>
        private void UpdateGUIAfterChange()
        {
            // The tags are shown crossed over, so the old standby now appears as active.
            this.textBoxActive.Text = this.standbyTag;
            this.textBoxStandby.Text = this.activeTag;
            // Only one switch per dialog; Cancel becomes OK and closes the dialog with
            // DialogResult.OK so the caller can tell a switch happened.
            this.buttonChange.Enabled = false;
            this.buttonCancel.Text = "OK";
            this.buttonCancel.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Delegate for the SWITCH command
        /// </summary>
        private delegate int SwitchSMDelegate();
    }
}
