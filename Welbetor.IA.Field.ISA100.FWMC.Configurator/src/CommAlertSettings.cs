/*
 * Dialog for editing one alert threshold set in place. The constructor keeps the caller's
 * threshold object, fills the check boxes and text boxes from it, and hides the
 * publication-quality group unless asked to show it. Ticking a check box enables its text box, and
 * each text box filters keystrokes through InputCheckFunc. Pressing OK writes every control back
 * into the same object and closes the dialog with OK. Cancel closes it without writing, so the
 * object stays as it was.
 */
using System;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class CommAlertSettings : Form
    {
        /// <summary>
        /// Reference to the caller's object rather than a copy, so SaveData's writes are what the
        /// caller sees after the dialog closes.
        /// </summary>
        private AlertConfigurationSettingData.AlertThreshold alertThreshold = null;
        private bool isDefaultAlert = true;
        private bool isMntPubQuality = false;

        public CommAlertSettings(bool isDefAlert, bool isMntPubQuality, ref AlertConfigurationSettingData.AlertThreshold alert)
        {
            InitializeComponent();
            this.alertThreshold = alert;
            this.isDefaultAlert = isDefAlert;
            this.isMntPubQuality = isMntPubQuality;
            // OpenGUI must run after InitializeComponent, because it reads and sets the controls
            // created there.
            OpenGUI();
        }

        private void OpenGUI()
        {
            if (isDefaultAlert == false)
            {
                // Appends to the designer text "Threshold ", giving for example "Threshold
                // B(Advanced)".
                this.labelThreshold.Text += "B(Advanced)";
            }
            else
            {
                this.labelThreshold.Text += "A(Default)";
            }

            // The text boxes start disabled in the designer, and CheckedChanged fires only when
            // Checked changes, so setting true here enables the matching box and leaving false
            // keeps it disabled.
            checkBoxPER.Checked = alertThreshold.PEREnabled;
            checkBoxRSSI.Checked = alertThreshold.RSSIEnabled;
            checkBoxPubLoss.Checked = alertThreshold.PublicationLossEnabled;
            checkBoxInterval.Checked = alertThreshold.IntervalEnabled;
            checkBoxLatency.Checked = alertThreshold.LatencyEnabled;
            textBoxPER.Text = alertThreshold.PER.ToString();
            textBoxRSSI.Text = alertThreshold.RSSI.ToString();
            textBoxPubLoss.Text = alertThreshold.PublicationLoss.ToString();
            // Interval and Latency are stored in tenths of a second, so 25 is shown as "2.5".
            double temp = (double)alertThreshold.Interval * 0.1;
            textBoxInterval.Text = temp.ToString();
            temp = (double)alertThreshold.Latency * 0.1;
            textBoxLatency.Text = temp.ToString();
            this.SetGUIVisible();
        }

        private void SetGUIVisible()
        {
            if (isMntPubQuality == true)
            {
                this.groupBoxPubQuality.Visible = true;
            }
            else
            {
                // Hiding the group does not stop SaveData from writing its controls' values.
                this.groupBoxPubQuality.Visible = false;
            }
        }

        private bool ErrorCheck()
        {
            return true;
        }

        private void SaveData()
        {
            // Values are written whether or not their check box is ticked.
            alertThreshold.PEREnabled = checkBoxPER.Checked;
            alertThreshold.RSSIEnabled = checkBoxRSSI.Checked;
            alertThreshold.PublicationLossEnabled = checkBoxPubLoss.Checked;
            alertThreshold.IntervalEnabled = checkBoxInterval.Checked;
            alertThreshold.LatencyEnabled = checkBoxLatency.Checked;
            // If the text does not parse, TryParse stores 0 in the field, so an empty box saves 0.
            byte.TryParse(textBoxPER.Text, out alertThreshold.PER);
            short.TryParse(textBoxRSSI.Text, out alertThreshold.RSSI);
            ushort.TryParse(textBoxPubLoss.Text, out alertThreshold.PublicationLoss);
            double temp = 0;
            double.TryParse(textBoxInterval.Text, out temp);
            // Converts seconds back to tenths; the cast drops any remaining fraction, so "2.57"
            // gives 25.7 and is stored as 25.
            alertThreshold.Interval = (byte)(10 * temp);
            temp = 0;
            double.TryParse(textBoxLatency.Text, out temp);
            alertThreshold.Latency = (byte)(10 * temp);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this.ErrorCheck())
            {
                this.SaveData();
                // The OK button has no DialogResult of its own, so the dialog closes only when
                // this is set.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        private void checkBoxPER_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPER.Checked)
            {
                // Keeps each text box's Enabled state equal to its check box.
                textBoxPER.Enabled = true;
            }
            else
            {
                textBoxPER.Enabled = false;
            }
        }

        private void checkBoxRSSI_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxRSSI.Checked)
            {
                textBoxRSSI.Enabled = true;
            }
            else
            {
                textBoxRSSI.Enabled = false;
            }
        }

        private void checkBoxPubLoss_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxPubLoss.Checked)
            {
                textBoxPubLoss.Enabled = true;
            }
            else
            {
                textBoxPubLoss.Enabled = false;
            }
        }

        private void checkBoxInterval_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxInterval.Checked)
            {
                textBoxInterval.Enabled = true;
            }
            else
            {
                textBoxInterval.Enabled = false;
            }
        }

        private void checkBoxLatency_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxLatency.Checked)
            {
                textBoxLatency.Enabled = true;
            }
            else
            {
                textBoxLatency.Enabled = false;
            }
        }

        private void textBoxPER_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.AlertPERCheck(sender,e))
            {
                // Marking the key as handled stops the character from reaching the text box.
                e.Handled = true;
            }
        }

        private void textBoxRSSI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.AlertRSSICheck(sender, e))
            {
                e.Handled = true;
            }
        }

        private void textBoxPubLoss_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.PublicationLossCheck(sender, e))
            {
                e.Handled = true;
            }
        }

        private void textBoxInterval_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.IntervalCheck(sender, e))
            {
                e.Handled = true;
            }
        }

        private void textBoxLatency_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.LatencyCheck(sender, e))
            {
                e.Handled = true;
            }
        }
    }
}
