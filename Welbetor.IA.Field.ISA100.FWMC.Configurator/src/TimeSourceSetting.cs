using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Tree page "Time Source": which time server the gateway follows (none, SNTP or NTP) and the
    /// server's address. Edits LocalData.TimeSource.
    /// </summary>
    public partial class TimeSourceSetting : UserControl, IUCPage
    {
        /// <summary>
        /// Message id shown on an address box holding no valid IP address.
        /// </summary>
        private const int InvalidAddressMsgID = 213;

        public TimeSourceSetting()
        {
            InitializeComponent();
        }

        #region IUCPage
        public void UpdateGUIFromData(LocalData data)
        {
            radioButtonNotUse.Checked = data.TimeSource.ServerTypeFlag == CFGTimeSourceServerTypes.NotUse;
            radioButtonSNTP.Checked = data.TimeSource.ServerTypeFlag == CFGTimeSourceServerTypes.SNTP;
            radioButtonNTP.Checked = data.TimeSource.ServerTypeFlag == CFGTimeSourceServerTypes.NTP;
            ipAddrBoxSNTP.IPCode = data.TimeSource.SNTPServerAddr;
            ipAddrBoxNTP.IPCode = data.TimeSource.NTPServerAddr;
            SetAddressBoxEnabled();
        }

        public void UpdateDataFromGUI(ref LocalData data)
        {
            if (radioButtonSNTP.Checked)
            {
                data.TimeSource.ServerTypeFlag = CFGTimeSourceServerTypes.SNTP;
            }
            else if (radioButtonNTP.Checked)
            {
                data.TimeSource.ServerTypeFlag = CFGTimeSourceServerTypes.NTP;
            }
            else if (radioButtonNotUse.Checked)
            {
                data.TimeSource.ServerTypeFlag = CFGTimeSourceServerTypes.NotUse;
            }
            // An address is kept only when it is valid; the page does not let an invalid one go.
            if (ipAddrBoxSNTP.IsLegal)
            {
                data.TimeSource.SNTPServerAddr = ipAddrBoxSNTP.IPCode;
            }
            if (ipAddrBoxNTP.IsLegal)
            {
                data.TimeSource.NTPServerAddr = ipAddrBoxNTP.IPCode;
            }
        }

        /// <summary>
        /// The address of the selected server must be a valid IP address.
        /// </summary>
        public bool ErrorCheck()
        {
            if (radioButtonSNTP.Checked && !ipAddrBoxSNTP.IsLegal)
            {
                ipAddrBoxSNTP.setWarning(InvalidAddressMsgID);
                return false;
            }
            if (radioButtonNTP.Checked && !ipAddrBoxNTP.IsLegal)
            {
                ipAddrBoxNTP.setWarning(InvalidAddressMsgID);
                return false;
            }
            return true;
        }
        #endregion

        private void SetAddressBoxEnabled()
        {
            ipAddrBoxSNTP.Enabled = radioButtonSNTP.Checked;
            ipAddrBoxNTP.Enabled = radioButtonNTP.Checked;
        }

        private void OnRadioButtonServerType_CheckedChanged(object sender, EventArgs e)
        {
            SetAddressBoxEnabled();
        }
    }
}
