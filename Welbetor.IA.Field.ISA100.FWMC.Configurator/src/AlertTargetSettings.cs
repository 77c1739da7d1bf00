using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Alert Settings page, "Select": adds field devices to the advanced alert targets
    /// (AlertConfiguration.DevAlertList) with the chosen communication and battery alerts.
    /// </summary>
    public partial class AlertTargetSettings : Form
    {
        /// <summary>
        /// Battery alert texts as CFGStringFunc reads them; the first one is shown with the
        /// day count filled in.
        /// </summary>
        private static readonly string[] batteryAlertTexts = { "{0}days or 25-0%", "25-0%", "Disable" };

        private LocalData currentData;

        /// <param name="batteryDays">day count of the battery alert, shown in its text</param>
        /// <param name="data">project data; DevAlertList gets the new targets on OK</param>
        public AlertTargetSettings(string batteryDays, ref LocalData data)
        {
            InitializeComponent();
            currentData = data;

            comboBoxCommAlert.Items.Add("A(Default)");
            comboBoxCommAlert.Items.Add("B(Advanced)");
            comboBoxCommAlert.Items.Add("Disable");
            comboBoxCommAlert.SelectedIndex = 0;

            comboBoxBatteryAlert.Items.Add(string.Format(batteryAlertTexts[0], batteryDays));
            comboBoxBatteryAlert.Items.Add(batteryAlertTexts[1]);
            comboBoxBatteryAlert.Items.Add(batteryAlertTexts[2]);
            comboBoxBatteryAlert.SelectedIndex = 0;

            LoadDevices();
        }

        /// <summary>
        /// Lists every field device that is not a target yet (tags compared ignoring case, as
        /// the page does).
        /// </summary>
        private void LoadDevices()
        {
            listViewDev.Items.Clear();
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    if (IsAlertTarget(dev.DevTag))
                    {
                        continue;
                    }
                    ListViewItem item = ListViewFunc.CreateItem(new string[] {
                        "",
                        dev.DevTag,
                        StringFunc.GetStringFromEUI64(dev.EUI64),
                        subnet.SubnetInfor.SubnetID.ToString(),
                        StringFunc.GetStringFromFieldDevRole(dev.DevRole) });
                    listViewDev.Items.Add(item);
                }
            }
        }

        private bool IsAlertTarget(string devTag)
        {
            foreach (AlertConfigurationSettingData.DevAlertInfo info in currentData.AlertConfiguration.DevAlertList)
            {
                if (0 == string.Compare(info.DevTag, devTag, true))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds each checked device with the selected alerts.
        /// </summary>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            CommunicationAlertType commAlert = CFGStringFunc.GetCommAlerTypeFromString((string)comboBoxCommAlert.SelectedItem);
            BatteryAlertType batteryAlert = CFGStringFunc.GetBatteryAlertTypeFromString(batteryAlertTexts[comboBoxBatteryAlert.SelectedIndex]);

            foreach (ListViewItem item in listViewDev.CheckedItems)
            {
                AlertConfigurationSettingData.DevAlertInfo info = new AlertConfigurationSettingData.DevAlertInfo();
                info.DevTag = item.SubItems[1].Text;
                info.CommAlertType = commAlert;
                info.BatAlertType = batteryAlert;
                currentData.AlertConfiguration.DevAlertList.Add(info);
            }
            DialogResult = DialogResult.OK;
        }

        private void OnCheckBoxAllDev_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listViewDev.Items)
            {
                item.Checked = checkBoxAllDev.Checked;
            }
        }
    }
}
