using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

/// <summary>
/// Properties window of a gateway (YFGW410), opened from the backbone device list and from the
/// gateway icons of the graphic viewer. It shows the data it is handed and does not refresh it.
/// </summary>
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class YFGW_Detail : Form
    {
        private YFGWData data;

        public YFGW_Detail(YFGWData YFGWData)
        {
            InitializeComponent();
            this.data = YFGWData;
            Update(this.data);
        }

        /// <summary>
        /// The texts are the gateway row of the backbone device list in its full (parent) form, so
        /// the window and the list show the same values and dash the same ones when both the
        /// system manager and the gateway are disconnected.
        /// </summary>
        private void Update(YFGWData data)
        {
            // Cells: tag, vendor/model, role, EUI-64, version, SM join, GW join, start date,
            // B1-B4, C1-C3, M1, S1, status, working mode.
            string[] cells = DataConversionForDisplayFunc.buildLviYFGW(data, DataToStringType.ForParent);

            textBoxDeviceTag.Text = cells[0];
            textBoxVendorModel.Text = cells[1];
            textBoxDeviceRole.Text = cells[2];
            textBoxEUI64.Text = cells[3];
            textBoxVersion.Text = cells[4];
            textBoxSMJoinStatus.Text = cells[5];
            textBoxGWJoinStatus.Text = cells[6];
            textBoxStartDate.Text = cells[7];
            textBoxB1Status.Text = cells[8];
            textBoxB2Status.Text = cells[9];
            textBoxB3Status.Text = cells[10];
            textBoxB4Status.Text = cells[11];
            textBoxC1Status.Text = cells[12];
            textBoxC2Status.Text = cells[13];
            textBoxC3Status.Text = cells[14];
            textBoxM1Status.Text = cells[15];
            textBoxS1Status.Text = cells[16];
            textBoxDeviceStatus.Text = cells[17];
            textBoxWorkingMode.Text = cells[18];

            // S2 has no column in the list; it is dashed together with S1.
            if (cells[16] == "-")
            {
                textBoxS2Status.Text = "-";
            }
            else
            {
                textBoxS2Status.Text = data.IFStatus.SyncInterface.S2Status.ToString();
            }
        }
    }
}
