using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

/// <summary>
/// Restarts one device. Field devices are restarted from the window (ShowDialog, Restart
/// button); gateways and BBRs are restarted by calling ResetDev directly, without showing the
/// window.
/// </summary>
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class RestartDev : Form
    {
        /// <summary>
        /// The reset command is sent through this accessor.
        /// </summary>
        private MNTAccessor accessor;

        private string devTag;
        private ushort subnetID;
        private bool isYFGW;

        public RestartDev(string devTag, MNTAccessor accessor, ushort subnetID, bool isYFGW)
        {
            InitializeComponent();
            this.accessor = accessor;
            this.devTag = devTag;
            this.subnetID = subnetID;
            this.isYFGW = isYFGW;
            this.textBoxDeviceTag.Text = devTag;
            this.textBoxNetworkID.Text = subnetID.ToString();
        }

        /// <summary>
        /// Restarts the device as a backbone device (gateway or BBR), after the same question the
        /// restart list asks. The reset mode is handed on to the accessor.
        /// </summary>
        public void ResetDev(MNTDevResetMode resetMode)
        {
            ResetDev(resetMode, true);
        }

        /// <summary>
        /// Restart button of the window: the device is a field device.
        /// </summary>
        private void OnButtonRestart_Click(object sender, EventArgs e)
        {
            if (ResetDev(MNTDevResetMode.Reboot, false))
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Asks for confirmation, then sends the request on a thread-pool thread while the wait
        /// window runs. Returns false when the user declined.
        /// </summary>
        private bool ResetDev(MNTDevResetMode resetMode, bool isBackboneDev)
        {
            if (YFGWMessageBox.Show(MessageType.Question, YFGWErrorHandler.GetErrorStringFromCode(Common.ErrCode.WarningWhenResetDev1012)) != DialogResult.OK)
            {
                return false;
            }
            List<string> fieldDevList = new List<string>();
            List<string> backboneDevList = new List<string>();
            byte YFGW410ResetNum = BuildResetRequest(isBackboneDev, fieldDevList, backboneDevList);
            ResetDev_Invoke(resetMode, fieldDevList, backboneDevList, YFGW410ResetNum);
            return true;
        }

        /// <summary>
        /// A field device goes into the field device list; a gateway or BBR into the backbone
        /// list. The returned count of gateways to reset is 1 for a gateway and 0 otherwise.
        /// </summary>
        private byte BuildResetRequest(bool isBackboneDev, List<string> fieldDevList, List<string> backboneDevList)
        {
            if (this.isYFGW || isBackboneDev)
            {
                backboneDevList.Add(this.devTag);
            }
            else
            {
                fieldDevList.Add(this.devTag);
            }
            if (this.isYFGW)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// YFGWLock.CommandSemaphore is taken here and released in ResetDev_GetResult.
        /// </summary>
        private void ResetDev_Invoke(MNTDevResetMode resetMode, List<string> fieldDevList, List<string> backboneDevList, byte YFGW410ResetNum)
        {
            YFGWLock.CommandSemaphore.WaitOne();
            ResetDevDelegate resetDevDelegate = new ResetDevDelegate(accessor.ResetDev);
            resetDevDelegate.BeginInvoke(resetMode, fieldDevList, backboneDevList, YFGW410ResetNum, new AsyncCallback(ResetDev_GetResult), resetDevDelegate);
            WaittingWnd waitWnd = new WaittingWnd();
            waitWnd.ShowDialog();
        }

        private void ResetDev_GetResult(IAsyncResult iar)
        {
            int result = ((ResetDevDelegate)(iar.AsyncState)).EndInvoke(iar);
            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(result, true, false);
        }

        private delegate int ResetDevDelegate(MNTDevResetMode resetMode, List<string> devList, List<string> BackBoneDevTag, byte YFGW410ResetNum);
    }
}
