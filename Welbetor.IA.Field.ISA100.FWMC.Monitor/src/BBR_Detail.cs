using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

/// <summary>
/// Properties window of a backbone router, opened from the backbone device list and from the
/// BBR icons of the graphic viewer. It shows the data it is handed and does not refresh it.
/// </summary>
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class BBR_Detail : Form
    {
        private BBRData data;
        private OperationModeTypes operationMode;

        public BBR_Detail(BBRData BBRData, OperationModeTypes operationMode)
        {
            InitializeComponent();
            this.data = BBRData;
            this.operationMode = operationMode;
            Update(this.data);
        }

        /// <summary>
        /// The texts are the BBR row of the backbone device list in its full (parent) form, with
        /// the time synchronization values and the gateway's operation mode added.
        /// </summary>
        private void Update(BBRData data)
        {
            // Cells: tag, network ID, ISA100 version, vendor/model, role, interface type, EUI-64,
            // version, join, start date, Wi-Fi 1 SSID/RSSI/type/channel, Wi-Fi 2 SSID/RSSI/type/
            // channel, status.
            string[] cells = DataConversionForDisplayFunc.buildLviBBR(data, DataToStringType.ForParent);

            textBoxDeviceTag.Text = cells[0];
            textBoxNetworkID.Text = cells[1];
            textBoxProtocol.Text = cells[2];
            textBoxVendorModel.Text = cells[3];
            textBoxDeviceRole.Text = cells[4];
            textBoxIFType.Text = cells[5];
            textBoxEUI64.Text = cells[6];
            textBoxVersion.Text = cells[7];
            textBoxJoinStatus.Text = cells[8];
            textBoxStartDate.Text = cells[9];
            textBoxWiFi1SSID.Text = cells[10];
            textBoxWiFi1RSSI.Text = cells[11];
            textBoxWiFi1Type.Text = cells[12];
            textBoxWiFi1Channel.Text = cells[13];
            textBoxWiFi2SSID.Text = cells[14];
            textBoxWiFi2RSSI.Text = cells[15];
            textBoxWiFi2Type.Text = cells[16];
            textBoxWiFi2Channel.Text = cells[17];
            textBoxDeviceStatus.Text = cells[18];
            textBoxOperationMode.Text = operationMode.ToString();

            TimeSyncLine_Detail.SetSyncTexts(data, textBoxSyncMasterTag, textBoxSyncRSSI, textBoxSyncPER);
        }
    }
}
