/*
 * Shows the configuration about to be downloaded as a tree of restart items and runs the download.
 * The tree has the 410 gateway at its root, then subnets sorted by ID, then BBRs and field devices
 * sorted by tag. On load, CompareMethodForDownload compares currentDataCopy with currentData to
 * fill the added, deleted and changed subnet, BBR and device lists. These lists then force or lock
 * the matching nodes, and ticking a root or subnet checkbox cascades to its children. On download,
 * the checked nodes become the subnet and device lists. accessor.DownloadConfig runs through an
 * asynchronous delegate while a waiting dialog is modal, and the completion callback returns to
 * the UI thread, releases YFGWLock.CommandSemaphore and sets DownLoadResult before closing with
 * OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class DownLoadWnd : Form
    {
        #region 変数
        /// <summary>
        /// Format string for labelDownloadTime; {0} receives the last download time converted to
        /// local time.
        /// </summary>
        public static string downloadTimeText = "Current Configuration :{0}";
        /// <summary>
        /// 対象のデータ
        /// </summary>
        LocalData currentData;

        /// <summary>
        /// CFGAccessor
        /// </summary>
        CFGAccessor accessor;

        /// <summary>
        /// ダウンロードの処理にて成功、失敗のマーカー
        /// </summary>
        public bool DownLoadResult;

        /// <summary>
        /// Matches the signature of accessor.DownloadConfig so that it can be started with
        /// BeginInvoke and completed with EndInvoke; the ref data parameter carries the updated
        /// LocalData back through EndInvoke.
        /// </summary>
        private delegate int DownloadDelegate(ref LocalData data,
                                       List<ushort> downloadSubnetList,
                                       List<String> downloadDevList,
                                       List<String> deletedBBRList,
                                       List<String> deletedDevList,
                                       List<ushort> changedSubentList);

        /// <summary>
        /// メインフォーム
        /// </summary>
        MainForm mainForm;

        /// <summary>
        /// Restart Items更新後の3段フラグ
        /// </summary>
        public bool is410NeedToRestart = false;

        /// <summary>
        /// Versions of LocalData and GateWay are disagree.
        /// </summary>
        public bool isVersionDisagree = false;

        /// <summary>
        /// When the CF file version between GW and LocalData is different, restart all devices. 
        /// </summary>
        public Boolean restartAll = false;
        /// <summary>
        /// These nine lists are filled once by GetRestartInfor during Load and are read afterwards
        /// by the node-locking methods and the download path; they stay empty until Load has run.
        /// </summary>
        List<ushort> deleteSubnetList = new List<ushort>();
        List<ushort> addSubnetList = new List<ushort>();
        List<ushort> changeSubnetList = new List<ushort>();
        List<String> deleteBBRList = new List<string>();
        List<String> addBBRList = new List<string>();
        List<String> changeBBRList = new List<string>();

        List<String> deleteDevList = new List<string>();
        List<String> addDevList = new List<string>();
        List<String> changeDevList = new List<string>();


        /// <summary>
        /// Baseline configuration that currentData is compared against to find what was added,
        /// deleted or changed.
        /// </summary>
        LocalData currentDataCopy;
        /// <summary>
        /// Marker stored in a node's Name to flag it as locked by the comparison; the cascade
        /// methods skip any node carrying it.
        /// </summary>
        const String unEnabledName = "unEnabled node";

        #endregion

        #region Public Methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="currentData"></param>
        /// <param name="currentDataCopy"></param>
        /// <param name="accessor"></param>
        /// <param name="form"></param>
        public DownLoadWnd(ref LocalData currentData, LocalData currentDataCopy, 
                                                    CFGAccessor accessor, MainForm form)
        {
            // Only stores references here; the tree and the comparison lists are built later, in
            // the Load handler.
            InitializeComponent();

            this.currentData = currentData;
            this.currentDataCopy = currentDataCopy;

            this.accessor = accessor;
            this.mainForm = form;
        }

        /// <summary>
        /// compare LocalData and download data
        /// </summary>
        private void GetRestartInfor()
        {
            // The copy is passed first and the edited data second; the results come back through
            // the ref lists and the restartAll flag.
            CompareMethodForDownload compareMethod = new CompareMethodForDownload(currentDataCopy, currentData);

            compareMethod.GetSubnetList(ref addSubnetList, ref deleteSubnetList, ref changeSubnetList);
            compareMethod.GetBBRList(ref addBBRList, ref deleteBBRList, ref changeBBRList);
            compareMethod.GetDevList(ref addDevList, ref deleteDevList, ref changeDevList);

            // When restartAll is true, UpdateGUIByRestartInfor locks the whole tree checked
            // instead of marking individual nodes.
            restartAll = compareMethod.restartAll;
        }

        /// <summary>
        /// Builds the tree from currentData with a root node for the 410 device, one child per
        /// subnet and, under each subnet, BBR and field-device nodes as siblings. Each node gets
        /// its own CheckBox control whose Tag points back to the node.
        /// </summary>
        private void UpdateGUI()
        {
            // 410
            YFGWTreeNode node410 = new YFGWTreeNode(currentData.YFGW410Settings.DeviceTag);
            CheckBox checkBox410 = new CheckBox();
            this.SetCheckBoxProperties(ref checkBox410, node410);
            treeViewRestartItem.Controls.Add(checkBox410);

            // network ID
            // sequence
            SortedDictionary<int, Subnet>
                networkSequence = new SortedDictionary<int, Subnet>() ;

            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                // Keyed by SubnetID, so subnets are listed in ascending ID order (for example IDs
                // 3, 1, 2 appear as 1, 2, 3). A duplicate ID makes Add throw ArgumentException.
                networkSequence.Add(subnet.SubnetInfor.SubnetID, subnet);
            }

            foreach (Subnet subnet in networkSequence.Values)
            {
                YFGWTreeNode node = new YFGWTreeNode("NetworkID: "
                                       + subnet.SubnetInfor.SubnetID.ToString());
                CheckBox checkBox = new CheckBox();
                this.SetCheckBoxProperties(ref checkBox, node);
                treeViewRestartItem.Controls.Add(checkBox);
                // GetSelectSubnetList and SetSubnetNodeByRestartInfor later unbox this Tag as
                // ushort, so SubnetID must be a ushort value.
                node.Tag = subnet.SubnetInfor.SubnetID;

                //BBR device
                SortedDictionary<string, Subnet.BBR>
                BBRSequence = new SortedDictionary<string, Subnet.BBR>();

                foreach (Subnet.BBR bbr in subnet.BBRList)
                {
                    // Sorted by tag; BBR tags must be unique within a subnet, or Add throws.
                    BBRSequence.Add(bbr.BBRTag, bbr) ;
                }

                foreach (Subnet.BBR bbr in BBRSequence.Values)
                {
                    YFGWTreeNode bbrNode = new YFGWTreeNode(bbr.BBRTag);
                    CheckBox bbrCheckBox = new CheckBox();
                    this.SetCheckBoxProperties(ref bbrCheckBox, bbrNode);
                    treeViewRestartItem.Controls.Add(bbrCheckBox);
                    node.Nodes.Add(bbrNode);
                }

                //field device
                SortedDictionary<string, Subnet.FieldDev>
                devSequence = new SortedDictionary<string, Subnet.FieldDev>();

                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    // Field devices are sorted separately, so within each subnet all BBR nodes
                    // come before all device nodes.
                    devSequence.Add(dev.DevTag, dev);
                }

                foreach (Subnet.FieldDev dev in devSequence.Values)
                {
                    YFGWTreeNode devNode = new YFGWTreeNode(dev.DevTag);
                    CheckBox devCheckBox = new CheckBox();
                    this.SetCheckBoxProperties(ref devCheckBox, devNode);
                    treeViewRestartItem.Controls.Add(devCheckBox);
                    node.Nodes.Add(devNode);
                }

                node410.Nodes.Add(node);
            }

            treeViewRestartItem.Nodes.Add(node410);
            treeViewRestartItem.ExpandAll();

            // DownloadTime.ToLocalTime leaves a Local-kind value unchanged and converts a UTC or
            // Unspecified value from UTC to local time.
            labelDownloadTime.Text = string.Format(downloadTimeText, currentData.GeneralInfor.DownloadTime.ToLocalTime().ToString());
        }

        private void UpdateGUIByRestartInfor()
        {
            // A full restart checks and disables only the root node, and marks it with
            // unEnabledName so the cascade never unchecks it.
            if(restartAll)
            {
                YFGWTreeNode node410 = treeViewRestartItem.Nodes[0] as YFGWTreeNode;
                if(node410!=null)
                {
                    node410.Checked = true;
                    node410.Enabled = false;
                    node410.Name = unEnabledName;
                }
            }
            else
            {
                this.SetSubnetNodeByRestartInfor();
                this.SetDeviceNodeByRestartInfor();
            }
        }

        /// <summary>
        /// Set updated subnet
        /// </summary>
        private void SetSubnetNodeByRestartInfor()
        {
            foreach (TreeNode node410 in treeViewRestartItem.Nodes)
            {
                foreach (TreeNode subnetNode in node410.Nodes)
                {
                    YFGWTreeNode yfgwNode = subnetNode as YFGWTreeNode;
                    if (yfgwNode != null)
                    {
                        // Changed subnets are forced checked, so they are always included in the
                        // download. Added subnets are forced unchecked, and both kinds are locked
                        // against user edits.
                        ushort subnetID = (ushort)yfgwNode.Tag;
                        if (changeSubnetList.Contains(subnetID))
                        {
                            yfgwNode.Checked = true;
                            yfgwNode.Enabled = false;
                            yfgwNode.Name = unEnabledName;
                        }
                        else if (addSubnetList.Contains(subnetID))
                        {
                            yfgwNode.Checked = false;
                            yfgwNode.Enabled = false;
                            yfgwNode.Name = unEnabledName;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Set updated device
        /// </summary>
        private void SetDeviceNodeByRestartInfor()
        {
            foreach (TreeNode node410 in treeViewRestartItem.Nodes)
            {
                foreach (TreeNode subnetNode in node410.Nodes)
                {
                    foreach (TreeNode devNode in subnetNode.Nodes)
                    {
                        YFGWTreeNode yfgwDevNode = devNode as YFGWTreeNode;
                        if (yfgwDevNode != null)
                        {
                            string devTag = yfgwDevNode.Text;
                            // BBR and device nodes are siblings under a subnet, and both kinds are
                            // matched by their tag text. Changed items are forced checked and
                            // added items forced unchecked, and both are locked.
                            if (changeBBRList.Contains(devTag) || changeDevList.Contains(devTag))
                            {
                                yfgwDevNode.Checked = true;
                                yfgwDevNode.Enabled = false;
                                yfgwDevNode.Name = unEnabledName;
                            }
                            else if (addBBRList.Contains(devTag) || addDevList.Contains(devTag))
                            {
                                yfgwDevNode.Checked = false;
                                yfgwDevNode.Enabled = false;
                                yfgwDevNode.Name = unEnabledName;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Download Button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnButtonDownload_Click(object sender, EventArgs e)
        {
            // Online mode is tested before the confirmation prompt and again after the semaphore
            // is acquired, because the mode can change while this thread waits.
            if (mainForm.isOnlineMode)
            {
                string message = CFGErrorHandler.GetErrorString(214);
                if (YFGWMessageBox.Show(MessageType.Question, message) == DialogResult.OK)
                {
                    // The semaphore taken here is released either just below when the mode went
                    // offline, or by Download_GetResult once the asynchronous download finishes.
                    YFGWLock.CommandSemaphore.WaitOne();
                    if (mainForm.isOnlineMode)
                    {
                        List<ushort> selectedSubnetList = GetSelectSubnetList();
                        List<string> selectedDevList = GetSelectDevList();

                        // The changed subnet IDs sent to the download come from
                        // ParameterFor410Commond, not from the comparison's changeSubnetList.
                        List<ushort> changedSubnetIDList = currentData.ParameterFor410Commond.ChangedSubnetIDList;

                        // The timestamp is written into the data before the download starts, so it
                        // travels with the downloaded configuration.
                        currentData.GeneralInfor.DownloadTime = DateTime.Now;

                        // The lock is held until Download_Invoke returns, which includes the whole
                        // time the modal waiting window is open.
                        lock (accessor)
                        {
                            Download_Invoke(currentData, selectedSubnetList, selectedDevList,
                                            deleteBBRList, deleteDevList,changedSubnetIDList);
                        }
                    }
                    else
                    {
                        YFGWLock.CommandSemaphore.Release();
                    }
                }
            }
        }

        /// <summary>
        /// Download Method
        /// </summary>
        /// <param name="data"></param>
        private void Download_Invoke(LocalData data,
                                     List<ushort> downloadSubnetList,
                                     List<String> downloadDevList,
                                     List<String> deletedBBRList,
                                     List<String> deletedDevList, 
                                     List<ushort> changedSubentList)
        {
            try
            {
                // The root node is the 410 device, so its checked state at download time decides
                // whether the caller restarts the 410.
                if (treeViewRestartItem.Nodes.Count > 0 && treeViewRestartItem.Nodes[0].Checked)
                {
                    this.is410NeedToRestart = true;
                }
                else
                {
                    this.is410NeedToRestart = false;
                }
            }
            catch
            {
                // not do anything
            }

            // Passing the delegate as the async state lets the callback cast it back and call
            // EndInvoke on the same instance.
            DownloadDelegate downloadDelegate = accessor.DownloadConfig;
            downloadDelegate.BeginInvoke(ref currentData, downloadSubnetList, downloadDevList, deletedBBRList, deletedDevList, changedSubentList,
                             new AsyncCallback(Download_GetResult), downloadDelegate);
            // ShowDialog blocks this method, but the UI thread keeps pumping messages, so the
            // callback's re-posted BeginInvoke can still run while the waiting window is open.
            WaittingWnd waitingWnd = new WaittingWnd();
            waitingWnd.ShowDialog();
        }

        /// <summary>
        /// Get download Result
        /// </summary>
        /// <param name="iar"></param>
        private void Download_GetResult(IAsyncResult iar)
        {
            // This callback runs on the thread that completed the asynchronous call and is
            // re-posted to the UI thread before the result is handled.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncCallback(Download_GetResult), iar);
                return;
            }
            // EndInvoke returns DownloadConfig's result code and writes the final value of its ref
            // argument back into the currentData field.
            int result = ((DownloadDelegate)iar.AsyncState).EndInvoke(ref currentData, iar);

            switch (result)
            {
                // Result 0 is the only success path. Result 901 also sets isVersionDisagree and
                // calls the error handler with false as its third argument. Every other code is a
                // plain failure. All three paths release the command semaphore.
                case 0:
                    DownLoadResult = true;

                    YFGWLock.CommandSemaphore.Release();

                    CFGErrorHandler.handle(result, mainForm, true);
                    break;

                case 901:
                    DownLoadResult = false;

                    isVersionDisagree = true;
                    YFGWLock.CommandSemaphore.Release();

                    CFGErrorHandler.handle(result, mainForm, false);
                    break;

                default:
                    DownLoadResult = false;

                    YFGWLock.CommandSemaphore.Release();

                    CFGErrorHandler.handle(result, mainForm, true);
                    break;
            }
            // The dialog closes with OK whatever the outcome, so callers must read DownLoadResult
            // and isVersionDisagree instead of the DialogResult.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Private Methods
        ///<summary>
        /// Set all the selected nodes' child nodes.
        ///</summary>
        private void SetChildNodesByParentNode(TreeNode parentNode)
        {
            // The parent's tag is looked up in currentData to find its child devices, which are
            // then matched by text among the parent's siblings under the same subnet node, since
            // the tree does not nest devices under BBRs.
            string strParentDevTag = parentNode.Text;

            List<string> childDevTagList = new List<string>();
            SubnetFunc.GetChildDevTagByParentDevTag(strParentDevTag, currentData, ref childDevTagList);

            TreeNode subnetNode = parentNode.Parent;
            for (int i = 0; i < subnetNode.Nodes.Count; i++)
            {
                if (subnetNode.Nodes[i].Name == unEnabledName)
                {
                    continue;
                }
                string devTag = subnetNode.Nodes[i].Text;
                if (childDevTagList.Contains(devTag))
                {
                    YFGWTreeNode yfgwChildTreeNode = subnetNode.Nodes[i] as YFGWTreeNode;
                    if (yfgwChildTreeNode != null)
                    {
                        // A checked parent forces its children checked and disables them, and an
                        // unchecked parent re-enables them; nodes locked by the comparison are
                        // left alone.
                        yfgwChildTreeNode.Checked = parentNode.Checked;
                        yfgwChildTreeNode.Enabled = !parentNode.Checked;
                    }
                }
            }
        }
        ///<summary>
        /// Recursive set checkBox
        ///</summary>
        private void CheckAllNodes(TreeNode node)
        {
            foreach (TreeNode childNode in node.Nodes)
            {
                YFGWTreeNode yfgwChildNode = childNode as YFGWTreeNode;
                // Locked nodes are skipped and are also not descended into, so their subtrees keep
                // the state the comparison set.
                if (yfgwChildNode != null && yfgwChildNode.Name != unEnabledName)
                {
                    // For example, checking a subnet checks and disables all of its unlocked BBR
                    // and device nodes, and unchecking it re-enables them unchecked.
                    yfgwChildNode.Checked = node.Checked;
                    yfgwChildNode.Enabled = !node.Checked;
                    if (yfgwChildNode.Nodes.Count > 0)
                    {
                        this.CheckAllNodes(yfgwChildNode);
                    }
                }
            }
        }
        /// <summary>
        /// Get selectd sunbet from TreeView
        /// </summary>
        /// <returns></returns>
        private List<ushort> GetSelectSubnetList()
        {
            List<ushort> selectSubnetList = new List<ushort>();
            if (treeViewRestartItem.Nodes.Count > 0)
            {
                foreach (TreeNode sunbetNode in treeViewRestartItem.Nodes[0].Nodes)
                {
                    if (sunbetNode.Checked)
                    {
                        // The Tag holds the boxed ushort SubnetID set in UpdateGUI.
                        ushort subnetID = (ushort)(sunbetNode).Tag;
                        selectSubnetList.Add(subnetID);
                    }
                }
            }
            // Deleted subnets are appended whatever the tree shows, without duplicates: checked
            // {1, 2} and deleted {2, 4} give {1, 2, 4}.
            foreach (ushort subnetID in deleteSubnetList)
            {
                if (!selectSubnetList.Contains(subnetID))
                {
                    selectSubnetList.Add(subnetID);
                }
            }

            return selectSubnetList;
        }
        /// <summary>
        /// Get selectd device from TreeView
        /// </summary>
        /// <returns></returns>
        private List<string> GetSelectDevList()
        {
            List<string> selectDevList = new List<string>() ;
            if (treeViewRestartItem.Nodes.Count > 0)
            {

                // The root's own text, the 410 device tag, is included when it is checked. Subnet
                // nodes are never added here, since they travel in the subnet list.
                if (treeViewRestartItem.Nodes[0].Checked)
                {
                    selectDevList.Add(treeViewRestartItem.Nodes[0].Text);
                }//410

                foreach (TreeNode subnetNode in treeViewRestartItem.Nodes[0].Nodes)
                {
                    foreach (TreeNode devNode in subnetNode.Nodes)
                    {
                        if (devNode.Checked)
                        {
                            selectDevList.Add(devNode.Text);
                        }
                    }
                }//sunbet
            }

            return selectDevList;
        }
        #region Event Procedures

        /// <summary>
        /// DrawMode for Restart Items updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTreeViewRestartItem_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // The tree is OwnerDrawAll, and DrawDefault asks the control to draw each node itself.
            e.DrawDefault = true;
            e.Node.Checked = e.Node.Checked;
        }
        private void SetCheckBoxProperties(ref CheckBox checkCtrl, TreeNode node)
        {
            checkCtrl.Text = "";
            // A blank, fixed-size box; the node text is drawn by the tree, not by the CheckBox.
            checkCtrl.Size = new Size(15, 14);
            // The Tag is how OnCheckBox_CheckedChanged finds the node this box controls.
            checkCtrl.Tag = node;
            checkCtrl.CheckedChanged += new EventHandler(OnCheckBox_CheckedChanged);
        }
        private void OnCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox != null)
            {
                TreeNode node = GetTreeNodeByCheckBox(checkBox);
                if (node != null)
                {
                    // The box's state is copied onto its node first, because the cascade reads the
                    // node's Checked value.
                    node.Checked = checkBox.Checked;
                    this.CheckAllChildNode(node);
                }
            }
        }
        /// <summary>
        /// set all the nodes checked which are child nodes of the given node.
        /// </summary>
        /// <param name="parentNode">node to be checked</param>
        private void CheckAllChildNode(TreeNode parentNode)
        {
            int level = parentNode.Level;
            // Only the root (level 0) and subnet nodes (level 1) have children in this tree, so
            // device nodes at level 2 never cascade.
            if (level == 0 || level == 1)
            {
                this.CheckAllNodes(parentNode);
            }
        }
        private TreeNode GetTreeNodeByCheckBox(CheckBox checkCtrl)
        {
            return checkCtrl.Tag as TreeNode;
        }
        private void OnDownLoadWnd_Load(object sender, EventArgs e)
        {
            // BeginUpdate stops the tree from repainting while nodes are added, and EndUpdate
            // below redraws it once.
            this.treeViewRestartItem.BeginUpdate();
            // Must run before UpdateGUIByRestartInfor, which reads the lists and the restartAll
            // flag it fills, and which needs the nodes UpdateGUI builds.
            this.GetRestartInfor();
            CFGWaitWnd.AddWaitingWnd();
            try
            {
                this.UpdateGUI();
                this.UpdateGUIByRestartInfor();
            }
            finally
            {
                // Done in finally, so the waiting window is removed and this form regains focus
                // even if building the tree throws.
                this.Activate();
                CFGWaitWnd.DeleteWaitingWnd();
            }
            this.treeViewRestartItem.EndUpdate();
        }
        #endregion

        #endregion


    }
}
