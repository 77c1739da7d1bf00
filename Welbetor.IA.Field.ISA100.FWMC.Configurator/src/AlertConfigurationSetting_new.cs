/*
 * Edits the alert part of a LocalData object on a single WinForms page. UpdateGUIFromData keeps a
 * reference to the data and fills the RSSI, packet and battery text boxes, the one-row threshold
 * grid and the per-device alert grid. ErrorCheck range-checks the text boxes, and
 * UpdateDataFromGUI writes the text box and check box values back. The grids act on uiData
 * directly: the threshold row opens an edit dialog, Select and Delete change DevAlertList, and
 * combo edits in the device grid write into the DevAlertInfo held in each row's Tag.
 * UpdateGUIFromData must run before the grid handlers, because they all read uiData.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class AlertConfigurationSetting_new : UserControl, IUCPage
    {
        /// <summary>
        /// Labels which kind of value is being range-checked; ErrorCheck passes one of these with
        /// each range it tests.
        /// </summary>
        private enum valueType
        {
            RSSI,
            PER,
            BatteryLife,
            PacketNum,
        }

        /// <summary>
        /// Inclusive bounds for the WLAN RSSI box in dBm, as ErrorCheck applies them: -80 passes,
        /// while -193 or 64 fails.
        /// </summary>
        private const int RSSIMin = -192;
        private const int RSSIMax = 63;
        private const int PERMin = 0;
        private const int PERMax = 100;
        /// <summary>
        /// Battery life in days and packet count share the upper bound 32767, which is
        /// short.MaxValue and also fits the ushort that UpdateDataFromGUI parses into.
        /// </summary>
        private const int BatteryAlertMin = 0;
        private const int BatteryAlertMax = 32767;
        private const int PacketNumMin = 0;
        private const int PacketNumMax = 32767;

        /// <summary>
        /// Suffixes are appended to threshold values with no space, so a publication loss of 3
        /// shows as "3times" and a PER of 10 shows as "10%".
        /// </summary>
        private string PublicationLossUnit = "times";
        private string IntervalUnit = "times";
        private string LatencyUnit = "sec";
        private string PERUnit = "%";
        private string RSSIUnit = "dBm";

        /// <summary>
        /// Set by UpdateGUIFromData to the object it is given; the threshold dialog, Select, Delete
        /// and the device grid all read and change it in place.
        /// </summary>
        LocalData uiData;

        /// <summary>
        /// True while UpdateGridViewDevFromData fills the rows, so that the CellValueChanged events
        /// raised by setting combo values in code are not written back into the DevAlertInfo
        /// objects.
        /// </summary>
        bool eventLock;

        /// <summary>
        /// Positions of the Communication Alert and Battery Alert columns in the device grid,
        /// matching the order in SetColsNameForDataGridViewDev; the cell-changed handler compares
        /// e.ColumnIndex against these values.
        /// </summary>
        private const int CommAlertColIndex = 5;
        private const int BatAlertColIndex = 6;

        public AlertConfigurationSetting_new()
        {
            InitializeComponent();
        }

        public void UpdateGUIFromData(LocalData data)
        {
            try
            {
                // Icons left by an earlier ErrorCheck are cleared, so a reloaded page starts with
                // no error marks.
                ClearAllWarningIcon();

                /* copy data from data */
                uiData = data;
                /* set GUI element value from local data */
                textBoxWiFiRSSI.Text = uiData.AlertConfiguration.WiFiRadio.RSSIMin.ToString();

                // uiData must already be assigned here, because changing Checked raises
                // CheckedChanged and its handler rebuilds the threshold grid from uiData. The
                // explicit rebuild on the next line covers the case where Checked keeps its value
                // and no event fires.
                checkBoxMonitorPubQuality.Checked = uiData.AlertConfiguration.IsMntPublishQuality;
                UpdateGridViewCommAlertFromData();

                textBoxPacket.Text = uiData.AlertConfiguration.PacketNumForPERAlert.ToString();

                // The battery text must be set before the device grid is built, because each row's
                // Battery Alert choices embed it; "30" gives the choice "30days or 25-0%".
                textBoxBatteryAlert.Text = uiData.AlertConfiguration.BatteryLife.ToString();

                // Clearing the items and then selecting index 0 raises SelectedIndexChanged, which
                // builds the device grid once with the "All" filter; the next call builds it
                // again.
                SetComboBoxNetworkID();

                UpdateGridViewDevFromData();

                // The page opens with the advanced controls hidden: the publication-quality check
                // box, the advanced target group and the packet-count entry.
                SetGUIVisibleByIsShowAdvSettings(false);
            }
            catch (System.Exception ex)
            {
                // Any exception is logged and swallowed, so the page can be left partly filled.
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Shows or hides the seven advanced controls together. Hidden controls keep their text,
        /// and ErrorCheck still checks the hidden packet box.
        /// </summary>
        private void SetGUIVisibleByIsShowAdvSettings(bool isShowAdvSettings)
        {
            if (!isShowAdvSettings)
            {
                checkBoxMonitorPubQuality.Visible = false;
                groupBoxAdvAlertTarget.Visible = false;
                labelPacketNum.Visible = false;
                this.textBoxPacket.Visible = false;
                this.labelPackets.Visible = false;
                this.labelAdvSettings.Visible = false;
                this.warningIconPacketNum.Visible = false;
            }
            else
            {
                checkBoxMonitorPubQuality.Visible = true;
                groupBoxAdvAlertTarget.Visible = true;
                labelPacketNum.Visible = true;
                this.textBoxPacket.Visible = true;
                this.labelPackets.Visible = true;
                this.labelAdvSettings.Visible = true;
                this.warningIconPacketNum.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds the threshold grid as a single row for uiData's DefaultThreshold. The
        /// publication loss, interval and latency columns are hidden whenever the monitor check box
        /// is clear.
        /// </summary>
        private void UpdateGridViewCommAlertFromData()
        {
            int row = 0;

            try
            {
                dataGridViewCommAlert.Visible = false;
                SetColsNameForDataGridViewCommAlert();

                dataGridViewCommAlert.Rows.Clear();

                row = dataGridViewCommAlert.Rows.Add();
                DataGridViewRow gridViewRow = dataGridViewCommAlert.Rows[row];
                // The Tag holds the threshold object itself; the double-click handler casts it
                // back and hands it to the edit dialog.
                gridViewRow.Tag = uiData.AlertConfiguration.DefaultThreshold;
                AddOneRowToDataGridViewCommAlert(uiData.AlertConfiguration.DefaultThreshold, true, ref gridViewRow);

                if (this.checkBoxMonitorPubQuality.Checked == false)
                {
                    dataGridViewCommAlert.Columns["PublicationLoss"].Visible = false;
                    dataGridViewCommAlert.Columns["Interval"].Visible = false;
                    dataGridViewCommAlert.Columns["Latency"].Visible = false;
                }
                else
                {
                    dataGridViewCommAlert.Columns["PublicationLoss"].Visible = true;
                    dataGridViewCommAlert.Columns["Interval"].Visible = true;
                    dataGridViewCommAlert.Columns["Latency"].Visible = true;
                }
                dataGridViewCommAlert.Visible = true;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Re-applies the column names by position so that the name lookups in
        /// AddOneRowToDataGridViewCommAlert and the Columns[...] visibility lines find their cells.
        /// The order must match the column order set in the designer.
        /// </summary>
        private void SetColsNameForDataGridViewCommAlert()
        {
            dataGridViewCommAlert.Columns[0].Name = "AlertThreshold";
            dataGridViewCommAlert.Columns[1].Name = "PublicationLoss";
            dataGridViewCommAlert.Columns[2].Name = "Interval";
            dataGridViewCommAlert.Columns[3].Name = "Latency";
            dataGridViewCommAlert.Columns[4].Name = "PER";
            dataGridViewCommAlert.Columns[5].Name = "RSSI";
        }

        /// <summary>
        /// Writes a label and five threshold texts into the row. Each value shows with its unit
        /// when its Enabled flag is set and as "Disable" otherwise; an enabled RSSI of -85 gives
        /// "-85dBm". The double-click handler reads the "B(Advanced)" label to open the dialog
        /// read-only.
        /// </summary>
        private void AddOneRowToDataGridViewCommAlert(AlertConfigurationSettingData.AlertThreshold alert, 
                                                      bool defaultAlert, 
                                                      ref DataGridViewRow dataRow)
        {
            try
            {
                if (defaultAlert)
                {
                    dataRow.Cells["AlertThreshold"].Value = "A(Default)";
                }
                else
                {
                    dataRow.Cells["AlertThreshold"].Value = "B(Advanced)";
                }

                if (alert.PublicationLossEnabled)
                {
                    dataRow.Cells["PublicationLoss"].Value = alert.PublicationLoss.ToString() + PublicationLossUnit;
                }
                else
                {
                    dataRow.Cells["PublicationLoss"].Value = "Disable";
                }

                if (alert.IntervalEnabled)
                {
                    dataRow.Cells["Interval"].Value = alert.Interval.ToString() + IntervalUnit;
                }
                else
                {
                    dataRow.Cells["Interval"].Value = "Disable";
                }

                if (alert.LatencyEnabled)
                {
                    dataRow.Cells["Latency"].Value = alert.Latency.ToString() + LatencyUnit;
                }
                else
                {
                    dataRow.Cells["Latency"].Value = "Disable";
                }

                if (alert.PEREnabled)
                {
                    dataRow.Cells["PER"].Value = alert.PER.ToString() + PERUnit;
                }
                else
                {
                    dataRow.Cells["PER"].Value = "Disable";
                }

                if (alert.RSSIEnabled)
                {
                    dataRow.Cells["RSSI"].Value = alert.RSSI.ToString() + RSSIUnit;
                }
                else
                {
                    dataRow.Cells["RSSI"].Value = "Disable";
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Fills the filter list with "All" at index 0 followed by each subnet ID in uiData as
        /// text, in the order StringFunc.SortForNetworkID leaves them. UpdateGridViewDevFromData
        /// treats index 0 as no filter and parses the ID strings back with UInt16.Parse.
        /// </summary>
        private void SetComboBoxNetworkID()
        {
            this.comboBoxNetworkID.Items.Clear();
            this.comboBoxNetworkID.Items.Add("All");

            List<UInt16> listSubnetID = new List<UInt16>();
            foreach (Subnet subnet in uiData.ISANetwork.SubnetList)
            {
                listSubnetID.Add(subnet.SubnetInfor.SubnetID);
            }

            StringFunc.SortForNetworkID(listSubnetID);

            foreach (UInt16 id in listSubnetID)
            {
                this.comboBoxNetworkID.Items.Add(id.ToString());
            }

            comboBoxNetworkID.SelectedIndex = 0;
        }

        /// <summary>
        /// Rebuilds the device grid from DevAlertList under the current network filter. Rows are
        /// cleared first, so every rebuild starts the numbering and combo items afresh.
        /// </summary>
        private void UpdateGridViewDevFromData()
        {
            int row = 0;

            try
            {
                eventLock = true;
                dataGridViewDev.Visible = false;
                SetColsNameForDataGridViewDev();

                dataGridViewDev.Rows.Clear();

                // With "All" selected, every DevAlertInfo gets a row, even when no device with its
                // tag exists; such a row shows only the tag and is drawn in red bold.
                if (this.comboBoxNetworkID.SelectedIndex == 0)
                {
                    foreach (AlertConfigurationSettingData.DevAlertInfo devInfo in uiData.AlertConfiguration.DevAlertList)
                    {
                        row = dataGridViewDev.Rows.Add();
                        DataGridViewRow gridViewRow = dataGridViewDev.Rows[row];

                        Subnet.FieldDev dev = FindDevByTag(devInfo.DevTag);

                        // The Tag keeps the DevAlertInfo itself, so Delete and the cell-changed
                        // handler act on the list entry without searching by tag.
                        gridViewRow.Tag = devInfo;
                        AddOneRowToDataGridViewDev(dev, devInfo, row + 1, ref gridViewRow);
                    }
                }
                else
                {
                    // With a network ID chosen, only entries whose tag matches a device in that
                    // subnet get a row, and sequence numbers stay contiguous: of three entries
                    // with the middle one in another subnet, the two shown are numbered 1 and 2.
                    foreach (AlertConfigurationSettingData.DevAlertInfo devInfo in uiData.AlertConfiguration.DevAlertList)
                    {
                        UInt16 netID = UInt16.Parse((string)this.comboBoxNetworkID.SelectedItem);
                        Subnet.FieldDev dev = FindDevByTagAndNetID(devInfo.DevTag, netID);
                        if (dev != null)
                        {
                            row = dataGridViewDev.Rows.Add();
                            DataGridViewRow gridViewRow = dataGridViewDev.Rows[row];

                            gridViewRow.Tag = devInfo;
                            AddOneRowToDataGridViewDev(dev, devInfo, row + 1, ref gridViewRow);
                        }
                    }
                }
               
                dataGridViewDev.Visible = true;
                eventLock = false;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Finds a device by tag, ignoring case, across every subnet, and returns null when none
        /// matches. The break leaves only the inner loop, so when two subnets hold the same tag,
        /// the device in the later subnet is returned.
        /// </summary>
        private Subnet.FieldDev FindDevByTag(string devTag)
        {
            Subnet.FieldDev dev = null;

            foreach (Subnet subnet in uiData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev1 in subnet.FieldDevList)
                {
                    if (0 == string.Compare(devTag, dev1.DevTag, true))
                    {
                        dev = dev1;
                        break;
                    }
                }
            }

            return dev;
        }

        /// <summary>
        /// Performs the same case-insensitive tag lookup, limited to subnets whose ID equals netID.
        /// It returns null when none matches, and the filtered rebuild then skips that entry.
        /// </summary>
        private Subnet.FieldDev FindDevByTagAndNetID(string devTag, UInt16 netID)
        {
            Subnet.FieldDev dev = null;

            foreach (Subnet subnet in uiData.ISANetwork.SubnetList)
            {
                if (subnet.SubnetInfor.SubnetID == netID)
                {
                    foreach (Subnet.FieldDev dev1 in subnet.FieldDevList)
                    {
                        if (0 == string.Compare(devTag, dev1.DevTag, true))
                        {
                            dev = dev1;
                            break;
                        }
                    }
                }
            }

            return dev;
        }

        /// <summary>
        /// The fifth column is renamed "DevRole" here, which differs from its designer name.
        /// AddOneRowToDataGridViewDev looks the cell up by this name, so the two must stay in step.
        /// </summary>
        private void SetColsNameForDataGridViewDev()
        {
            dataGridViewDev.Columns[0].Name = "Sequence";
            dataGridViewDev.Columns[1].Name = "DeviceTag";
            dataGridViewDev.Columns[2].Name = "EUI64";
            dataGridViewDev.Columns[3].Name = "NetworkID";
            dataGridViewDev.Columns[4].Name = "DevRole";
            dataGridViewDev.Columns[5].Name = "CommAlert";
            dataGridViewDev.Columns[6].Name = "BatteryAlert";
        }

        /// <summary>
        /// rowIndex is the 1-based sequence number shown in the first column. Device details come
        /// from the found device; when dev is null, only the entry's tag is shown and the EUI-64,
        /// network and role cells are blank.
        /// </summary>
        private void AddOneRowToDataGridViewDev(Subnet.FieldDev dev, 
                                                 AlertConfigurationSettingData.DevAlertInfo alert, 
                                                 int rowIndex, ref DataGridViewRow dataRow)
        {
            try
            {
                dataRow.Cells["Sequence"].Value = rowIndex.ToString();
                if (dev != null)
                {
                    dataRow.Cells["DeviceTag"].Value = dev.DevTag;
                    dataRow.Cells["EUI64"].Value = StringFunc.GetStringFromEUI64(dev.EUI64);
                    dataRow.Cells["NetworkID"].Value = SubnetFunc.GetDevSunetID(dev.DevTag, uiData).ToString();
                    dataRow.Cells["DevRole"].Value = StringFunc.GetStringFromFieldDevRole(dev.DevRole);
                }
                else
                {
                    dataRow.Cells["DeviceTag"].Value = alert.DevTag;
                    dataRow.Cells["EUI64"].Value = string.Empty;
                    dataRow.Cells["NetworkID"].Value = string.Empty;
                    dataRow.Cells["DevRole"].Value = string.Empty;
                }

                // Items are added to each new row because Rows.Clear ran beforehand. The Value is
                // set from the stored type through CFGStringFunc, and the cell-changed handler
                // converts the chosen text back.
                DataGridViewComboBoxCell outputCell = (DataGridViewComboBoxCell)dataRow.Cells["CommAlert"];
                outputCell.Items.Add("A(Default)");
                outputCell.Items.Add("B(Advanced)");
                outputCell.Items.Add("Disable");
                outputCell.Value = CFGStringFunc.GetStringFromCommAlerType(alert.CommAlertType);

                DataGridViewComboBoxCell drtypeCell = (DataGridViewComboBoxCell)dataRow.Cells["BatteryAlert"];
                // The first battery choice embeds the battery text box value as it was when the
                // grid was last built.
                drtypeCell.Items.Add(string.Format("{0}days or 25-0%", this.textBoxBatteryAlert.Text));
                drtypeCell.Items.Add("25-0%");
                drtypeCell.Items.Add("Disable");
                drtypeCell.Value = CFGStringFunc.GetStringFromBatteryAlertType(alert.BatAlertType);

                // Red bold marks an entry whose tag was not found in any subnet; regular black
                // marks a found device.
                if (dev != null)
                {
                    dataRow.Cells["DeviceTag"].Style.ForeColor = Color.Black;
                    dataRow.Cells["DeviceTag"].Style.Font = new Font("Segoe UI", 9F, 
                        System.Drawing.FontStyle.Regular);

                    dataRow.Cells["CommAlert"].Style.ForeColor = Color.Black;
                    dataRow.Cells["CommAlert"].Style.Font = new Font("Segoe UI", 9F, 
                        System.Drawing.FontStyle.Regular);

                    dataRow.Cells["BatteryAlert"].Style.ForeColor = Color.Black;
                    dataRow.Cells["BatteryAlert"].Style.Font = new Font("Segoe UI", 9F, 
                        System.Drawing.FontStyle.Regular);
                }
                else
                {
                    dataRow.Cells["DeviceTag"].Style.ForeColor = Color.Red;
                    dataRow.Cells["DeviceTag"].Style.Font = new Font("Segoe UI",
                        9F, FontStyle.Bold);

                    dataRow.Cells["CommAlert"].Style.ForeColor = Color.Red;
                    dataRow.Cells["CommAlert"].Style.Font = new Font("Segoe UI",
                        9F, FontStyle.Bold);

                    dataRow.Cells["BatteryAlert"].Style.ForeColor = Color.Red;
                    dataRow.Cells["BatteryAlert"].Style.Font = new Font("Segoe UI",
                        9F, FontStyle.Bold);
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Writes the text box and check box values into the given data. Text that does not parse
        /// leaves the TryParse result at zero, so "", "abc" or "-5" for a ushort store 0;
        /// ErrorCheck rejects each of these inputs.
        /// </summary>
        public void UpdateDataFromGUI(ref LocalData data)
        {
            try
            {
                /* local data */

                /* update WiFiRadio rssi */
                int rssiMax;
                int.TryParse(this.textBoxWiFiRSSI.Text, out rssiMax);
                data.AlertConfiguration.WiFiRadio.RSSIMin = rssiMax;

                /* update IsMntPublishQuality */
                data.AlertConfiguration.IsMntPublishQuality = this.checkBoxMonitorPubQuality.Checked;

                UpdateDataFromDataGridViewCommAlert(ref data);  

                /* update PacketNumForPERAlert */
                ushort packetNumForPERAlert;
                ushort.TryParse(this.textBoxPacket.Text, out packetNumForPERAlert);
                data.AlertConfiguration.PacketNumForPERAlert = packetNumForPERAlert;

                /* update BatteryLife */
                ushort batteryLife;
                ushort.TryParse(this.textBoxBatteryAlert.Text, out batteryLife);
                data.AlertConfiguration.BatteryLife = batteryLife;

                UpdateDataFromDataGridViewDev(ref data);  
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        private void UpdateDataFromDataGridViewCommAlert(ref LocalData data)
        {
        }

        private void UpdateDataFromDataGridViewDev(ref LocalData data)
        {
        }

        /// <summary>
        /// Checks the three text boxes in the order RSSI, battery life, packet count and stops at
        /// the first failure, so one call sets at most one warning icon. It returns true only when
        /// all three parse and fall within range.
        /// </summary>
        public bool ErrorCheck()
        {
            ClearAllWarningIcon();

            /* Input parameters error check */
            /* Input check of RSSI */
            if (!CheckInputValue(this.textBoxWiFiRSSI.Text, RSSIMax, RSSIMin, valueType.RSSI))
            {
                this.warningIconWiFiRSSI.Set(WarningIcon.AlertType.ERROR);
                return false;
            }

            /* Input check of BatteryAlert */
            if (!CheckInputValue(this.textBoxBatteryAlert.Text,
                                 BatteryAlertMax, BatteryAlertMin, valueType.BatteryLife))
            {
                this.warningIconBatteryAlert.Set(WarningIcon.AlertType.ERROR);
                return false;
            }

            /* Input check of Packet */
            if (!CheckInputValue(this.textBoxPacket.Text, PacketNumMax, PacketNumMin, valueType.PacketNum))
            {
                this.warningIconPacketNum.Set(WarningIcon.AlertType.ERROR);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false for text that int.TryParse cannot read, including empty text, and for
        /// values outside the inclusive range. With the battery bounds, "40000" fails against 32767
        /// while "0" passes.
        /// </summary>
        private bool CheckInputValue(string strValue, int maxvalue, int minvalue, valueType typeFlag)
        {
            int value;
            if (!int.TryParse(strValue, out value))
            {
                return false;
            }

            if ((value > maxvalue) || (value < minvalue))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs at the start of both loading and checking, so only the latest check's result is
        /// shown.
        /// </summary>
        private void ClearAllWarningIcon()
        {
            this.warningIconBatteryAlert.Clear();
            this.warningIconWiFiRSSI.Clear();
            this.warningIconPacketNum.Clear();
        }

        #region GUI Event
        /// <summary>
        /// Each key-press handler sets Handled when its InputCheckFunc test fails, which keeps that
        /// character out of the box. Text set in code, such as values loaded from data, is not
        /// filtered.
        /// </summary>
        private void OnTextBoxRSSI_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.AlertRSSICheck(sender, e))
            {
                e.Handled = true;
            }
        }

        private void OnTextBoxPER_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.AlertPERCheck(sender, e))
            {
                e.Handled = true;
            }
        }

        private void OnTextBoxBatteryAlert_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.AlertBatteryCheck(sender, e))
            {
                e.Handled = true;
            }
        }

        private void OnTextBoxPacket_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.NumberCheck(sender, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Rebuilds the threshold grid so the three publication columns appear or disappear with
        /// the check box.
        /// </summary>
        private void OnCheckBoxMonitorPubQuality_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateGridViewCommAlertFromData();
        }

        /// <summary>
        /// A double-click on the header row has RowIndex -1 and is ignored.
        /// </summary>
        private void OnDataGridViewCommAlert_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            bool alertEditable = true;
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewRow dataRow = dataGridViewCommAlert.Rows[e.RowIndex];
            // A row labelled "B(Advanced)" opens the dialog read-only; the only row built here is
            // the default "A(Default)" row.
            if (0 == string.Compare((string)dataRow.Cells["AlertThreshold"].Value, "B(Advanced)", true))
            {
                alertEditable = false;
            }
            if (dataRow.Tag != null)
            {
                /* Get AlertConfigurationSettingData.AlertThreshold from Tag */
                AlertConfigurationSettingData.AlertThreshold alert
                   = (AlertConfigurationSettingData.AlertThreshold)dataRow.Tag;

                // The dialog receives the threshold from the row Tag and the monitor flag. After
                // it closes, the grid is rebuilt from uiData's DefaultThreshold to show what the
                // dialog left there.
                CommAlertSettings dialog = new CommAlertSettings(alertEditable, 
                                        this.checkBoxMonitorPubQuality.Checked, ref alert);
                dialog.ShowDialog();

                UpdateGridViewCommAlertFromData();
            }
        }

        private void OnButtonSelect_Click(object sender, EventArgs e)
        {
            // The dialog receives uiData by ref along with the battery text. The device grid is
            // rebuilt afterwards under the current network filter.
            AlertTargetSettings dialog = new AlertTargetSettings(textBoxBatteryAlert.Text, ref uiData);
            dialog.ShowDialog();

            /* update alert list */
            UpdateGridViewDevFromData();
        }

        /// <summary>
        /// Collecting the entries first and removing them afterwards keeps list changes out of the
        /// loop over SelectedRows; rows without a Tag are skipped.
        /// </summary>
        private void OnButtonDelete_Click(object sender, EventArgs e)
        {
            /* delete selected alert in alert list */

            /* List hold DevAlertInfo that need to be deleted */
            List<AlertConfigurationSettingData.DevAlertInfo> listDevAlertInfoDel
                = new List<AlertConfigurationSettingData.DevAlertInfo>();

            /* first find devs need to be delete */
            foreach (DataGridViewRow row in this.dataGridViewDev.SelectedRows)
            {
                if (row.Tag != null)
                {
                    AlertConfigurationSettingData.DevAlertInfo devInfo
                        = (AlertConfigurationSettingData.DevAlertInfo)row.Tag;

                    /* add to list */
                    listDevAlertInfoDel.Add(devInfo);
                }
            }

            /* delete devs */
            foreach (AlertConfigurationSettingData.DevAlertInfo dev in listDevAlertInfoDel)
            {
                // Only entries still present in DevAlertList are removed; the rebuild that follows
                // renumbers the remaining rows.
                if (uiData.AlertConfiguration.DevAlertList.Contains(dev))
                {
                    uiData.AlertConfiguration.DevAlertList.Remove(dev);
                }
            }

            UpdateGridViewDevFromData();
        }

        /// <summary>
        /// Rebuilds the grid under the new filter. This handler also runs when SetComboBoxNetworkID
        /// selects "All".
        /// </summary>
        private void OnComboBoxNetworkID_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateGridViewDevFromData();
        }

        /// <summary>
        /// Writes a combo choice back into the row's DevAlertInfo. It is ignored while eventLock is
        /// set and for header cells, and only the two combo columns are acted on.
        /// </summary>
        private void OnDataGridViewDev_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (eventLock || e.RowIndex < 0)
            {
                return;
            }

            DataGridViewRow dataRow = dataGridViewDev.Rows[e.RowIndex];
            if (dataRow.Tag != null)
            {
                /* Get AlertConfigurationSettingData.DevAlertInfo from Tag */
                AlertConfigurationSettingData.DevAlertInfo alert
                    = (AlertConfigurationSettingData.DevAlertInfo)dataRow.Tag;

                /* update AlertConfigurationSettingData.DevAlertInfo based on DataGridViewRow */
                if (e.ColumnIndex == CommAlertColIndex)
                {
                    // Converts the displayed text back to the stored type through CFGStringFunc,
                    // reversing the conversion used when the row was built.
                    alert.CommAlertType = CFGStringFunc.GetCommAlerTypeFromString(
                                  (string)(dataRow.Cells[e.ColumnIndex].Value));
                }
                else if (e.ColumnIndex == BatAlertColIndex)
                {
                    alert.BatAlertType = CFGStringFunc.GetBatteryAlertTypeFromString(
                                  (string)(dataRow.Cells[e.ColumnIndex].Value));
                }
            }
        }
        #endregion GUI Event
    }
}
