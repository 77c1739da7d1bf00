using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// File > New Project: choose the gateway version the project is made for and, with a
    /// custom license, the PROFINET option.
    /// </summary>
    public partial class NewProject : Form
    {
        /// <summary>
        /// Version chosen with OK.
        /// </summary>
        public CFGVersionType VersionType
        {
            get;
            private set;
        }

        /// <summary>
        /// PROFINET option chosen with OK.
        /// </summary>
        public bool ProfinetOption
        {
            get;
            private set;
        }

        /// <param name="licenseMode">license of the activation file; the PROFINET option is a
        /// custom-order option and is offered only with a custom license</param>
        public NewProject(YFGW410LicenseMode licenseMode)
        {
            InitializeComponent();

            // Every version the enum knows except 0 (unknown); a value named twice is listed once.
            foreach (CFGVersionType ver in Enum.GetValues(typeof(CFGVersionType)))
            {
                if (ver != 0 && !comboBoxVersion.Items.Contains(ver))
                {
                    comboBoxVersion.Items.Add(ver);
                }
            }
            if (comboBoxVersion.Items.Count > 0)
            {
                comboBoxVersion.SelectedIndex = 0;
            }

            checkBoxProfinet.Enabled = (licenseMode == YFGW410LicenseMode.Custom);
        }

        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            if (comboBoxVersion.SelectedItem == null)
            {
                return;
            }
            VersionType = (CFGVersionType)comboBoxVersion.SelectedItem;
            ProfinetOption = checkBoxProfinet.Enabled && checkBoxProfinet.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
