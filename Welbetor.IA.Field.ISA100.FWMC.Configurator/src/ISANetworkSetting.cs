/*
 * A WinForms page that lists the subnets of a LocalData object and lets the user add or delete
 * them. UpdateGUIFromData stores the data object and rebuilds the rows. Adding and deleting then
 * change that same object and the list view together, so UpdateDataFromGUI only hands the stored
 * object back. Deleting a subnet also removes the Modbus register and Profinet parameter entries
 * tagged with each of its BBRs and field devices. After each change, a warning label is refreshed
 * from a check of the subnet count against the hopping pattern depth.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Class for configuring ISA network.
    /// </summary>
    public class ISANetworkSetting : UserControl, IUCPage
    {
        public delegate void SubnetDeleted(Subnet net);
        public delegate void SunbnetAdded(Subnet net);
        /// <summary>
        /// Raised after a subnet created through the dialog has been put into both the data and the
        /// list view. Handlers receive the new Subnet.
        /// </summary>
        public event SunbnetAdded OnSubnetAdded;
        /// <summary>
        /// Raised only when a subnet with the given ID was found and removed. By then its tags have
        /// already been purged from the Modbus and Profinet settings.
        /// </summary>
        public event SubnetDeleted OnSubnetDeleted;
        /// <summary>
        /// Stays null until UpdateGUIFromData runs, so that call has to come before any add, delete
        /// or warning refresh, since they all read it.
        /// </summary>
        LocalData currentData;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControlNetSetting;
        private System.Windows.Forms.TabPage tabPage1;
        private MultiSelectListView listViewSubnetView;
        private System.Windows.Forms.ColumnHeader columnHeaderID;
        private System.Windows.Forms.ColumnHeader columnHeaderBand;
        private System.Windows.Forms.ColumnHeader columnHeaderDescription;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Label labelWarningMsg;
        private System.Windows.Forms.ColumnHeader columnHeaderProtocol;

        /// <summary>
        /// Constructor
        /// </summary>
        public ISANetworkSetting()
        {
            InitializeComponent();
            int[] iniColIndexes = { 0 };
            bool[] completeArglst = { true };
            // Sorts the list view by its first column, the network ID. The one-element arrays pair
            // column index 0 with a true flag.
            ListViewFunc.SortByColumn(iniColIndexes, this.listViewSubnetView, completeArglst);
        }
        
        /// <summary>
        /// Update GUI from data
        /// </summary>
        /// <param name="data">Data</param>
        public void UpdateGUIFromData(LocalData data)
        {
            try
            {
                // Stored before the rebuild because both the row builder and the warning check
                // read currentData rather than the parameter.
                currentData = data;
                UpdateSubnetListViewFromData(currentData);
                SetWarningMsgVisible();
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failure part way through can leave the
                // list only partly filled.
                Logger.Putlog(@"Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        private void UpdateSubnetListViewFromData(LocalData data)
        {
            // Clearing first keeps a repeated call from duplicating rows.
            listViewSubnetView.Items.Clear();
            foreach (Subnet net in data.ISANetwork.SubnetList)
            {
                LoadSingleItemForSubnetListView(net);
            }
        }

        /// <summary>
        /// Update data from GUI.
        /// </summary>
        /// <param name="data">Data.</param>
        public void UpdateDataFromGUI(ref LocalData data)
        {
            try
            {
                // Add and delete have already written their changes into currentData, so nothing
                // is read back from the controls here.
                data = currentData;
            }
            catch (Exception ex)
            {
                Logger.Putlog(@"Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// Error check of ISA network
        /// </summary>
        public bool ErrorCheck()
        {
            // Check whether there is any network settings?
            if (listViewSubnetView.Items.Count == 0)
            {
                // Error 401 is reported through the shared handler, and the page fails the check.
                // The list view mirrors the data, so an empty list means no subnets exist.
                CFGErrorHandler.handle(401);
                return false;
            }

            return true;
        }

        private void SetWarningMsgVisible()
        {
            int errorIndex = 0;

            // A result of 0 means the subnet count is acceptable for the hopping pattern depth.
            // Any other value is an error code, and its text is shown in the red label.
            errorIndex = ToolAndSysNumCheckFunc.CheckSubnetSysNum(currentData.HoppingPattern.HoppingPatternDepth, currentData.ISANetwork.SubnetList.Count, 0);
            if (errorIndex == 0)
            {
                labelWarningMsg.Visible = false;
                return;
            }

            string str = CFGErrorHandler.GetErrorString(errorIndex);
            labelWarningMsg.Text = str;
            labelWarningMsg.Visible = true;
        }

        private void OnButtonAdd_Click(object sender, EventArgs e)
        {
            AddSubnet();
        }

        private void OnButtonDelete_Click(object sender, EventArgs e)
        {
            if (this.listViewSubnetView.SelectedItems.Count > 0)
            {
                // The confirmation text is message 410, with Environment.NewLine filled into its
                // placeholder.
                string sMsg = string.Format(CFGErrorHandler.GetErrorString(410), Environment.NewLine);
                if (YFGWMessageBox.Show(MessageType.Confirm, sMsg) == DialogResult.OK)
                {
                    // Before Remove, get the network id.
                    foreach (ListViewItem item in this.listViewSubnetView.SelectedItems)
                    {
                        ushort id = 0;
                        id = UInt16.Parse(this.listViewSubnetView.SelectedItems[0].SubItems[0].Text);
                        DeleteSubnet(id);
                    }
                    listViewSubnetView.SelectedItems.Clear();
                }
            }
        }

        /// <summary>
        /// To add new subnet.
        /// </summary>
        public void AddSubnet()
        {
            // The IDs already in use are collected before the dialog opens so they can be passed
            // to SubnetAddWnd along with the data.
            List<UInt16> allSubnetID = GetAllSubnetID();

            try
            {
                SubnetAddWnd wnd = new SubnetAddWnd(allSubnetID, currentData);
                if (wnd != null)
                {
                    if (wnd.ShowDialog() == DialogResult.OK)
                    {
                        // Only the ID chosen in the dialog is set. Every other subnet field keeps
                        // the defaults of a new Subnet.
                        Subnet newNet = CreatSubnet(wnd.subnetID);
                        // The subnet goes into the data first, then the row is added, then the
                        // event is raised, so handlers see it in both places.
                        AddSubnetToData(newNet);
                        AddSubnetToSubnetListView(newNet);
                        if (OnSubnetAdded != null)
                        {
                            OnSubnetAdded(newNet);
                        }
                    }
                }
            }
            catch (OutOfMemoryException ex)
            {
                Logger.Putlog(@"Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
            // Runs whether the dialog was accepted or cancelled.
            SetWarningMsgVisible();
        }

        private List<ushort> GetAllSubnetID()
        {
            try
            {
                List<ushort> idList = new List<ushort>();
                if (idList != null)
                {
                    foreach (Subnet net in currentData.ISANetwork.SubnetList)
                    {
                        // IDs are collected in list order, with duplicates kept.
                        ushort id = net.SubnetInfor.SubnetID;
                        idList.Add(id);
                    }
                    return idList;
                }

                return null;
            }
            catch (OutOfMemoryException ex)
            {
                Logger.Putlog(@"Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
                return null;
            }
        }

        /// <summary>
        /// Delete a subnet.
        /// </summary>
        /// <param name="id">Id of subnet.</param>
        public void DeleteSubnet(ushort id)
        {
            // The data is changed first. If no subnet has this ID, nothing happens except the
            // warning refresh.
            Subnet net = DeleteSubnetFromData(id);
            if (null != net)
            {
                // Remove the modbus setting and profinet settings about this device.
                foreach(Subnet.BBR bbr in net.BBRList)
                {
                    // Each tag is removed from both Modbus register lists and from the Profinet
                    // parameter list, so no sampling entries stay behind for devices of the
                    // deleted subnet.
                    this.RemoveParameterFromModbusSetting(bbr.BBRTag);

                    this.RemoveParameterFromProfinetSetting(bbr.BBRTag);
                }

                foreach (Subnet.FieldDev dev in net.FieldDevList)
                {
                    this.RemoveParameterFromModbusSetting(dev.DevTag);

                    this.RemoveParameterFromProfinetSetting(dev.DevTag);
                }

                // The row is removed only after the data no longer holds the subnet.
                DeleteSubnetFromSubnetListView(id);
                if (OnSubnetDeleted != null)
                {
                    OnSubnetDeleted(net);
                }
            }

            // The warning is refreshed even when no subnet matched, because the count check reads
            // the current data each time.
            SetWarningMsgVisible();

        }

        private void AddSubnetToSubnetListView(Subnet net)
        {
            LoadSingleItemForSubnetListView(net);
        }

        private void AddSubnetToData(Subnet net)
        {
            currentData.ISANetwork.SubnetList.Add(net);
        }

        private void DeleteSubnetFromSubnetListView(ushort id)
        {
            foreach (ListViewItem item in listViewSubnetView.Items)
            {
                // The first column's text is parsed back to ushort and compared. Only the first
                // matching row is removed.
                if (id == UInt16.Parse(item.SubItems[0].Text))
                {
                    item.Remove();
                    break;
                }
            }
        }

        private Subnet DeleteSubnetFromData(ushort id)
        {
            // A null result leaves the list unchanged and is returned to DeleteSubnet, which then
            // skips the cleanup and the event.
            Subnet net = SubnetFunc.GetSubnetByID(id, currentData);
            if (null != net)
            {
                currentData.ISANetwork.SubnetList.Remove(net);
            }
            return net;
        }

        private Subnet CreatSubnet(ushort id)
        {
            Subnet net = new Subnet();
           
            net.SubnetInfor.SubnetID = id;
            return net;
        }

        private bool CheckBandON(int index)
        {
            return currentData.HoppingPattern.BandList[index].Enabled;
        }

        private void LoadSingleItemForSubnetListView(Subnet net)
        {

            string[] lvTagDescItems = new string[0];
            // Builds the four cells in the order ID, protocol, hopping pattern, description. The
            // protocol text is looked up in AppConst.Protocols by the ISA100Version value cast to
            // int. The band text comes from the current band index and the hopping pattern.
            lvTagDescItems = BalePropertiesForSingleItem(net.SubnetInfor.SubnetID.ToString(), AppConst.Protocols[(int)net.SubnetInfor.ISA100Version], CFGStringFunc.GetBandTypeFromIndex(net.SubnetInfor.CurrentBandIndex, currentData.HoppingPattern), net.SubnetInfor.Description);

            // When the band index is 100, the hopping pattern cell (index 2) is left empty instead
            // of showing the text that was looked up.
            if (net.SubnetInfor.CurrentBandIndex == 100)
            {
                lvTagDescItems[2] = "";
            }

            ListViewItem lvItem = ListViewFunc.CreateItem(lvTagDescItems);
            listViewSubnetView.Items.Add(lvItem);
        }
        
        /// <summary>
        /// To bale list view items. 
        /// </summary>
        /// <param name="id">The nework id.</param>
        /// <param name="protocol">The protocol.</param>
        /// <param name="bandType">The hopping pattern.</param>
        /// <param name="description">The description.</param>
        private string[] BalePropertiesForSingleItem(string id, string protocol, string bandType, string description)
        {
            // The order of the array has to match the column headers added in InitializeComponent,
            // since each string fills the column at the same position.
            string[] items = { id, protocol, bandType, description };
            return items;
        }

        private void RemoveParameterFromModbusSetting(string devTag)
        {            
            // The input register list is purged first, then the holding register list, both for
            // the same device tag.
            SamplingDataFunc.DeleteModbusPageInfoByDevTag(devTag, this.currentData.ModebusConfiguration.InputRegisterList, false);
            SamplingDataFunc.DeleteModbusPageInfoByDevTag(devTag, this.currentData.ModebusConfiguration.HoldingRegisterList, false);
        }

        /// <summary>
        /// To delete a tag setting corespond to the delete device
        /// </summary>
        /// <param name="devTag">The tag of the deleted device</param>
        private void RemoveParameterFromProfinetSetting(string devTag)
        {                        
            // Entries for the tag are removed from the Profinet parameter list held in
            // currentData.
            SamplingDataFunc.DeleteProfinetSettingInfoByDevTag(devTag, this.currentData.ProfinetSetting.ParameterList, false);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, and only if it was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: one tab page holding Add and Delete buttons, a four-column details list
        /// view with full-row selection, and a hidden red warning label whose text
        /// SetWarningMsgVisible replaces at runtime.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControlNetSetting = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.labelWarningMsg = new System.Windows.Forms.Label();
            this.listViewSubnetView = new MultiSelectListView();
            this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProtocol = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBand = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDescription = new System.Windows.Forms.ColumnHeader();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.tabControlNetSetting.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControlNetSetting
            // 
            this.tabControlNetSetting.Controls.Add(this.tabPage1);
            this.tabControlNetSetting.Location = new System.Drawing.Point(0, 0);
            this.tabControlNetSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControlNetSetting.Name = "tabControlNetSetting";
            this.tabControlNetSetting.SelectedIndex = 0;
            this.tabControlNetSetting.Size = new System.Drawing.Size(1030, 660);
            this.tabControlNetSetting.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.labelWarningMsg);
            this.tabPage1.Controls.Add(this.listViewSubnetView);
            this.tabPage1.Controls.Add(this.buttonDelete);
            this.tabPage1.Controls.Add(this.buttonAdd);
            this.tabPage1.Location = new System.Drawing.Point(4, 24);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(1022, 632);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Field Wireless Networks";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // labelWarningMsg
            // 
            this.labelWarningMsg.AutoSize = true;
            this.labelWarningMsg.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelWarningMsg.ForeColor = System.Drawing.Color.Red;
            this.labelWarningMsg.Location = new System.Drawing.Point(93, 552);
            this.labelWarningMsg.Name = "labelWarningMsg";
            this.labelWarningMsg.Size = new System.Drawing.Size(186, 15);
            this.labelWarningMsg.TabIndex = 3;
            this.labelWarningMsg.Text = "Can't add over 20 Network IDs !";
            this.labelWarningMsg.Visible = false;
            // 
            // listViewSubnetView
            // 
            this.listViewSubnetView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderID,
            this.columnHeaderProtocol,
            this.columnHeaderBand,
            this.columnHeaderDescription});
            this.listViewSubnetView.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listViewSubnetView.ForeColor = System.Drawing.Color.Black;
            this.listViewSubnetView.FullRowSelect = true;
            this.listViewSubnetView.GridLines = true;
            this.listViewSubnetView.Location = new System.Drawing.Point(86, 138);
            this.listViewSubnetView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewSubnetView.Name = "listViewSubnetView";
            this.listViewSubnetView.Size = new System.Drawing.Size(788, 389);
            this.listViewSubnetView.TabIndex = 2;
            this.listViewSubnetView.UseCompatibleStateImageBehavior = false;
            this.listViewSubnetView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderID
            // 
            this.columnHeaderID.Text = "Network ID";
            this.columnHeaderID.Width = 83;
            // 
            // columnHeaderProtocol
            // 
            this.columnHeaderProtocol.Text = "Protocol";
            this.columnHeaderProtocol.Width = 100;
            // 
            // columnHeaderBand
            // 
            this.columnHeaderBand.Text = "Hopping Pattern";
            this.columnHeaderBand.Width = 135;
            // 
            // columnHeaderDescription
            // 
            this.columnHeaderDescription.Text = "Description";
            this.columnHeaderDescription.Width = 565;
            // 
            // buttonDelete
            // 
            this.buttonDelete.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDelete.Location = new System.Drawing.Point(208, 76);
            this.buttonDelete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size(100, 38);
            this.buttonDelete.TabIndex = 1;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new System.EventHandler(this.OnButtonDelete_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonAdd.Location = new System.Drawing.Point(86, 76);
            this.buttonAdd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(100, 38);
            this.buttonAdd.TabIndex = 0;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.OnButtonAdd_Click);
            // 
            // ISANetworkSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControlNetSetting);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ISANetworkSetting";
            this.Size = new System.Drawing.Size(1030, 700);
            this.tabControlNetSetting.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
