using System;
using System.Collections.Generic;
using System.Reflection;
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

        /// <summary>
        /// Versions in the order of the combo box.
        /// </summary>
        private List<CFGVersionType> versionList = new List<CFGVersionType>();

        /// <param name="licenseMode">license of the activation file; the PROFINET option is a
        /// custom-order option and is offered only with a custom license</param>
        public NewProject(YFGW410LicenseMode licenseMode)
        {
            InitializeComponent();

            // Every version the enum knows except 0 (unknown), once each, shown by the first name
            // the enum gives it (its other names are spellings of other files).
            foreach (FieldInfo field in typeof(CFGVersionType).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                CFGVersionType ver = (CFGVersionType)field.GetValue(null);
                if (ver != 0 && !versionList.Contains(ver))
                {
                    versionList.Add(ver);
                    comboBoxVersion.Items.Add(field.Name);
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
            if (comboBoxVersion.SelectedIndex < 0)
            {
                return;
            }
            VersionType = versionList[comboBoxVersion.SelectedIndex];
            ProfinetOption = checkBoxProfinet.Enabled && checkBoxProfinet.Checked;
            DialogResult = DialogResult.OK;
        }
    }
}
