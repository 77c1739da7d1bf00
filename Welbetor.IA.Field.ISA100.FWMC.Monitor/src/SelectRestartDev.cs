/*
 * Builds a check-box tree of gateways, network backbone routers and field devices from LocalData,
 * keeps the check marks consistent, and sends a reboot request for the checked items. The Load
 * handler builds the tree. A check made on a tree node, or on the CheckBox paired with it, is
 * mirrored to the other, then passed to ClickISANode or ClickYFGW410Node, which spread it up and
 * down the tree. Gateway choices and network choices exclude each other. Restart gathers the
 * checked tags, asks for confirmation, and calls MNTAccessor.ResetDev on a background delegate
 * while holding YFGWLock.CommandSemaphore. Much of the code finds nodes by position: Nodes[0] is
 * the root, and its LastNode is the networks node.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class SelectRestartDev : Form
    {
        /// <summary>
        /// This provides the communication between backbone router and GUI.
        /// The functions about Switch and Restart command will be called by this accessor
        /// </summary>
        private MNTAccessor accessor;
        public LocalData devlistdata;
        /// <summary>
        /// Prefix of every subnet node's text. Its length, 11, is hard-coded as Substring(11) in
        /// treeViewUpdate, and GetSubnetIDFromString derives its offset from it, so changing this
        /// text breaks both.
        /// </summary>
        private static string netNodeText = "Netwok ID: ";
        /// <summary>
        /// Type strings stored in each node's Tag. IsYFGW410Node compares YFGWType without regard
        /// to case, while NoteCheckedNodes compares BBRType exactly.
        /// </summary>
        private static string YFGWType = "YFGW";
        private static string BBRType = "BBR";
        private static string DevType = "DEV";
        private static string SubnetType = "Subnet";
        /// <summary>
        /// Text of the single root node. The root is tagged YFGWType too, so IsYFGW410Node is true
        /// for it.
        /// </summary>
        private static string rootNodeText = "YFGW410";
        private static string isaNodeText = "Field Wireless Networks";

        /// <summary>
        /// Only stores the data and the accessor. The tree is built later by the Load handler, so
        /// the data must be ready before the form is shown.
        /// </summary>
        public SelectRestartDev(LocalData data,MNTAccessor mntAccessor)
        {
            InitializeComponent();
            this.devlistdata = data;
            this.accessor = mntAccessor;
        }

        /// <summary>
        /// Rebuilds the whole tree. The root holds one node per gateway and then the networks node
        /// as its last child. The networks node holds one node per network ID, and each of those
        /// holds that network's BBRs and field devices, each group sorted by tag.
        /// </summary>
        private void treeViewUpdate()
        {
            treeViewRestartItem.BeginUpdate();
            treeViewRestartItem.Nodes.Clear();
            //Add the root node
            addNode(rootNodeText, null, YFGWType);
            //Add the YFGW410 ID list node
            foreach (YFGWData yfgwData in this.devlistdata.YFGWList)
            {
                addNode(yfgwData.General.YFGWTag, treeViewRestartItem.Nodes[0], YFGWType);
            }
            //Add the network ID list node
            addNode(isaNodeText, treeViewRestartItem.Nodes[0], SubnetType);
            List<ushort> subnetIDList = new List<ushort>();
            foreach (NetworkMgrData networkData in this.devlistdata.NetworkList)
            {
                subnetIDList.Add(networkData.NetworkID);
            }
            //Sort the network IDs
            StringFunc.SortForNetworkID(subnetIDList);
            foreach (ushort subnetID in subnetIDList)
            {
                // The networks node was added after every gateway node, so at this point it is the
                // root's LastNode.
                addNode(netNodeText + subnetID.ToString(), treeViewRestartItem.Nodes[0].LastNode, SubnetType);
            }
            //Add the device ID list node under the network ID
            SortedDictionary<string, BBRData> BbrList = new SortedDictionary<string, BBRData>();
            foreach (BBRData bbrdata in devlistdata.BBRList)
            {
                BbrList.Add(bbrdata.General.BBRTag, bbrdata);
            }
            foreach (BBRData bbrdata in BbrList.Values)
            {
                for (int i = 0; i < treeViewRestartItem.Nodes[0].LastNode.GetNodeCount(false); i++)
                {
                    // Substring(11) strips the prefix, so "Netwok ID: 3" gives "3". A BBR or
                    // device whose network ID has no matching subnet node is not added to the
                    // tree.
                    if (treeViewRestartItem.Nodes[0].LastNode.Nodes[i].Text.Substring(11) == bbrdata.General.NetworkID.ToString())
                    {
                        addNode(bbrdata.General.BBRTag, treeViewRestartItem.Nodes[0].LastNode.Nodes[i], BBRType);
                    }
                }
            }
            SortedDictionary<string, FieldDevData> FieldDevList = new SortedDictionary<string, FieldDevData>();
            foreach (FieldDevData fielddevdata in devlistdata.FieldDevList)
            {
                // As with BBRs, two field devices with the same tag make Add throw.
                FieldDevList.Add(fielddevdata.General.DevTag, fielddevdata);
            }
            foreach (FieldDevData fielddevdata in FieldDevList.Values)
            {
                for (int i = 0; i < treeViewRestartItem.Nodes[0].LastNode.GetNodeCount(false); i++)
                {
                    if (treeViewRestartItem.Nodes[0].LastNode.Nodes[i].Text.Substring(11) == fielddevdata.General.NetworkID.ToString())
                    {
                        addNode(fielddevdata.General.DevTag, treeViewRestartItem.Nodes[0].LastNode.Nodes[i], DevType);
                    }
                }
            }

            treeViewRestartItem.ExpandAll();
            treeViewRestartItem.EndUpdate();
        }

        /// <summary>
        /// Creates the node and a paired CheckBox whose Tag points back to the node.
        /// GetTreeNodeByCheckBox and GetCheckboxByTreeNode rely on this link. A null parent makes
        /// the node top-level.
        /// </summary>
        private void addNode(String nodeText, TreeNode parentNode, String nodeTag)
        {
            YFGWTreeNode childNode = new YFGWTreeNode(nodeText);
            childNode.Tag = nodeTag;
            CheckBox checkBoxNode = new CheckBox();
            SetCheckBoxProperties(ref checkBoxNode, childNode);

            if (parentNode != null)
            {
                parentNode.Nodes.Add(childNode);
            }
            else
            {
                treeViewRestartItem.Nodes.Add(childNode);
            }

            treeViewRestartItem.Controls.Add(checkBoxNode);
        }

        // Set the CheckBox
        private void SetCheckBoxProperties(ref CheckBox checkCtrl, YFGWTreeNode node)
        {
            checkCtrl.Text = "";
            checkCtrl.Size = new System.Drawing.Size(15, 14);
            checkCtrl.Tag = node;
            checkCtrl.Click += new EventHandler(OnCheckBox_Click);
        }

        private void OnSelectRestartDev_Load(object sender, EventArgs e)
        {
            treeViewUpdate();
        }

        private void OnTreeViewRestartItem_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            e.DrawDefault = true;
            e.Node.Checked = e.Node.Checked;
        }

        private void OnTreeViewRestartItem_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // When code sets Checked, AfterCheck reports TreeViewAction.Unknown. Skipping that
            // case keeps the cascades below, which set Checked on many nodes, from re-entering
            // this handler.
            if (e.Action != TreeViewAction.Unknown && e.Node != null)
            {
                CheckBox checkbox = GetCheckboxByTreeNode(e.Node);
                // The paired CheckBox is updated, and the cascade run, only when the two disagree.
                // A check that already matches does nothing.
                if (checkbox != null && checkbox.Checked != e.Node.Checked)
                {
                    checkbox.Checked = e.Node.Checked;
                    if (!IsYFGW410Node(e.Node))
                    {
                        ClickISANode(e.Node);
                    }
                    else
                    {
                        ClickYFGW410Node(e.Node);
                    }
                }
            }
        }

        /// <summary>
        /// After a double-click, the node under the pointer is compared with its CheckBox. If they
        /// disagree, the CheckBox is brought into line and the same cascade runs as for a check.
        /// </summary>
        private void OnTreeViewRestartItem_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Point p = new Point(e.X, e.Y); ;
            TreeNode node = treeViewRestartItem.GetNodeAt(p);
            if (node != null)
            {
                CheckBox checkbox = GetCheckboxByTreeNode(node);
                if (checkbox != null && checkbox.Checked != node.Checked)
                {
                    checkbox.Checked = node.Checked;
                    if (!IsYFGW410Node(node))
                    {
                        ClickISANode(node);
                    }
                    else
                    {
                        ClickYFGW410Node(node);
                    }
                }
            }
        }

        /// <summary>
        /// Works in the opposite direction to AfterCheck: the CheckBox state is copied to the node.
        /// Setting node.Checked here is a change made by code, so AfterCheck ignores it and the
        /// cascade runs only once.
        /// </summary>
        private void OnCheckBox_Click(object sender, EventArgs e)
        {
            CheckBox checkbox = sender as CheckBox;
            if (checkbox != null)
            {
                TreeNode node = GetTreeNodeByCheckBox(checkbox);
                if (node != null && node.Checked != checkbox.Checked)
                {
                    node.Checked = checkbox.Checked;
                    if (!IsYFGW410Node(node))
                    {
                        ClickISANode(node);

                    }
                    else
                    {
                        ClickYFGW410Node(node);
                    }
                }
            }
        }

        /// <summary>
        /// For network, subnet, BBR and device nodes. Unchecking clears every ancestor up to the
        /// root. Checking marks an ancestor only when all its enabled children are checked. The
        /// node's own state is then copied to every descendant.
        /// </summary>
        private void ClickISANode(TreeNode node)
        {
            if (!node.Checked)
            {
                CancelAllParentNodes(node);
            }
            else
            {
                CheckAllParentNodes(node);
            }

            if (node.Nodes.Count > 0)
            {
                CheckAllChildNodes(node, node.Checked);
            }
        }

        /// <summary>
        /// The root sets every gateway child to its own state. Checking the root disables and
        /// unchecks the whole networks subtree, and unchecking it re-enables that subtree, still
        /// unchecked. For a single gateway, checking disables the networks subtree. Unchecking
        /// re-enables the subtree only if no other gateway is still checked.
        /// </summary>
        private void ClickYFGW410Node(TreeNode node)
        {
            if (node == treeViewRestartItem.Nodes[0])
            {
                foreach (TreeNode yfgwNode in node.Nodes)
                {
                    if (IsYFGW410Node(yfgwNode))
                    {
                        yfgwNode.Checked = node.Checked;
                    }
                    else
                    {
                        CheckISAChildNodes(yfgwNode, !node.Checked);
                    }
                }
            }
            else
            {
                if (!node.Checked)
                {
                    CancelAllParentNodes(node);

                    // Example: with gateways A and B both checked, unchecking A finds B checked,
                    // so the networks subtree stays disabled.
                    bool isaNodeEnabled = true;
                    foreach (TreeNode yfgwNode in treeViewRestartItem.Nodes[0].Nodes)
                    {
                        if (IsYFGW410Node(yfgwNode) && yfgwNode != node && yfgwNode.Checked)
                        {
                            isaNodeEnabled = false;
                            break;
                        }
                    }

                    CheckISAChildNodes(treeViewRestartItem.Nodes[0].LastNode, isaNodeEnabled);
                }
                else
                {
                    CheckISAChildNodes(treeViewRestartItem.Nodes[0].LastNode, false);
                    // The networks node is disabled by now, so CheckAllParentNodes ignores it. The
                    // root becomes checked once every gateway is checked.
                    CheckAllParentNodes(node);
                }
            }
        }

        private TreeNode GetTreeNodeByCheckBox(CheckBox checkCtrl)
        {
            return checkCtrl.Tag as TreeNode;
        }

        /// <summary>
        /// Scans all controls inside the tree for the one whose Tag is this node. Returns null when
        /// no control has it.
        /// </summary>
        private CheckBox GetCheckboxByTreeNode(TreeNode node)
        {
            CheckBox checkbox = null;
            foreach (Control ctrl in treeViewRestartItem.Controls)
            {
                TreeNode tmpNode = ctrl.Tag as TreeNode;
                if (tmpNode != null && node == tmpNode)
                {
                    checkbox = ctrl as CheckBox;
                    break;
                }
            }
            return checkbox;
        }

        private bool IsYFGW410Node(TreeNode node)
        {
            if (node.Tag != null && String.Compare((String)node.Tag, YFGWType, true) == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Both branches uncheck the node; only Enabled differs. Recurses through the whole
        /// subtree. The cast holds because addNode creates only YFGWTreeNode instances.
        /// </summary>
        private void CheckISAChildNodes(TreeNode isaNode,bool isaNodeEnabled)
        {
            if (!isaNodeEnabled)
            {
                ((YFGWTreeNode)isaNode).Enabled = false;
                isaNode.Checked = false;
            }
            else
            {
                ((YFGWTreeNode)isaNode).Enabled = true;
                isaNode.Checked = false;
            }
            foreach (TreeNode subisaNode in isaNode.Nodes)
            {
                CheckISAChildNodes(subisaNode, isaNodeEnabled);
            }
        }

        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        // Cancel all branch node: set branch checkbox = unchecked
        private void CancelAllParentNodes(TreeNode treeNode)
        {
            if (treeNode.Parent != null)
            {
                treeNode.Parent.Checked = false;
                CancelAllParentNodes(treeNode.Parent);
            }
        }

        /// <summary>
        /// The node itself is assumed checked, so only its siblings are tested. Disabled siblings
        /// are ignored. Example: for a subnet holding devices X and Y, checking X checks the subnet
        /// only if Y is checked, and the rule then repeats one level up.
        /// </summary>
        private void CheckAllParentNodes(TreeNode treeNode)
        {
            if (treeNode.Parent != null)
            {
                bool childNodeChecked = true;
                foreach (TreeNode node in treeNode.Parent.Nodes)
                {
                    if ((node != treeNode) && ((YFGWTreeNode)node).Enabled && !node.Checked)
                    {
                        childNodeChecked = false;
                        break;
                    }
                }

                if (childNodeChecked)
                {
                    treeNode.Parent.Checked = true;
                    CheckAllParentNodes(treeNode.Parent);
                }
            }
        }

        /// <summary>
        /// Does nothing when nothing is checked or the user declines the confirmation. Otherwise it
        /// always requests a Reboot, and it passes the number of checked gateways along with the
        /// two tag lists.
        /// </summary>
        private void buttonRestart_Click(object sender, EventArgs e)
        {
            List<String> devList = new List<String>();
            List<String> backboneDevList = new List<String>();
            NoteCheckedNodes(ref devList, ref backboneDevList);
            if (devList.Count == 0 && backboneDevList.Count == 0)
            {
                return;
            }
            //Create the dialog and ask "are you sure..."
            if (YFGWMessageBox.Show(MessageType.Question, YFGWErrorHandler.GetErrorStringFromCode(Common.ErrCode.WarningWhenResetDev1012)) != DialogResult.OK)
            {
                return;
            }
            byte YFGW410RestartNum = GetYFGW410RestartNum(backboneDevList);
            ResetDevList_Invoke(MNTDevResetMode.Reboot, devList, backboneDevList, YFGW410RestartNum);
        }

        /// <summary>
        /// Checked gateway tags and checked BBR tags go into backboneDevList. Checked field devices
        /// go into devList. The root, the networks node and the subnet nodes are never added
        /// themselves.
        /// </summary>
        private void NoteCheckedNodes(ref List<String> devList, ref List<String> backboneDevList)
        {
            foreach (TreeNode node in treeViewRestartItem.Nodes[0].Nodes)
            {
                if (node != treeViewRestartItem.Nodes[0].LastNode && node.Checked)
                {
                    backboneDevList.Add(node.Text);
                }
            }
            foreach (TreeNode netNode in treeViewRestartItem.Nodes[0].LastNode.Nodes)
            {
                //Network ID: only for calc the Network ID
                ushort networkID = GetSubnetIDFromString(netNode.Text);
                foreach (TreeNode devNode in netNode.Nodes)
                    if (devNode.Checked)
                    {
                        if ((string)devNode.Tag == BBRType)
                        {
                            backboneDevList.Add(devNode.Text);
                        }
                        else
                        {
                            devList.Add(devNode.Text);
                        }
                    }
            }
        }

        /// <summary>
        /// Substring(10) keeps the space before the digits, so "Netwok ID: 5" gives " 5".
        /// ushort.Parse accepts leading white space under its default style and returns 5.
        /// </summary>
        private ushort GetSubnetIDFromString(String nodeText)
        {
            ushort subnetID = ushort.Parse(nodeText.Substring(netNodeText.Length - 1));
            return subnetID;
        }

        /// <summary>
        /// Counts the gateways in YFGWList whose tag matches any entry in backboneDevList, ignoring
        /// case. The break counts each gateway at most once.
        /// </summary>
        private byte GetYFGW410RestartNum(List<string> backboneDevList)
        {
            byte count = 0;
            foreach (YFGWData yfgwdata in devlistdata.YFGWList)
            {
                foreach (String backboneDev in backboneDevList)
                {
                    if (String.Compare(backboneDev, yfgwdata.General.YFGWTag,true) == 0)
                    {
                        ++count;
                        break;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// Waits on the command semaphore that other commands also take, so only one such command
        /// runs at a time. ResetDev runs through BeginInvoke while the modal wait window blocks
        /// this form. The callback releases the semaphore.
        /// </summary>
        private void ResetDevList_Invoke(MNTDevResetMode resetMode, List<String> devList, List<String> backboneDevList, byte YFGW410ResetNum)
        {
            YFGWLock.CommandSemaphore.WaitOne();
            ResetDevDelegate resetDevDelegate = new ResetDevDelegate(accessor.ResetDev);
            resetDevDelegate.BeginInvoke(resetMode, devList, backboneDevList, YFGW410ResetNum, new AsyncCallback(ResetDevList_GetResult), resetDevDelegate);
            WaittingWnd waitWnd = new WaittingWnd();
            waitWnd.ShowDialog();
        }

        /// <summary>
        /// Runs on the thread that ran ResetDev, not the UI thread. EndInvoke returns ResetDev's
        /// result code, and MNTErrorHandler.handle reports it. Setting DialogResult to OK then
        /// closes this dialog.
        /// </summary>
        private void ResetDevList_GetResult(IAsyncResult iar)
        {
            int result = ((ResetDevDelegate)(iar.AsyncState)).EndInvoke(iar);
            YFGWLock.CommandSemaphore.Release();
            MNTErrorHandler.handle(result, true, false);
            DialogResult = DialogResult.OK;
        }
        private delegate int ResetDevDelegate(MNTDevResetMode resetMode, List<string> devList, List<string> BackBoneDevTag, byte YFGW410ResetNum);
    }
}
