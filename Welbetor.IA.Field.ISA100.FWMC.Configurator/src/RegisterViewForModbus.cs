/*
 * Assigns tree parameters to Modbus input or holding register addresses and shows the result in a
 * virtual list of all 65536 registers. UpdateView stores the LocalData and rebuilds the tree of
 * gateway, BBR, device, UAP and object nodes, then rebuilds the per-address array from the active
 * register list. Dropping a tree node or a list row onto the list validates the target and appends
 * a RegisterData entry to that list. The array is rebuilt from the list and the tree labels get an
 * "[i:start-end]" or "[h:start-end]" suffix. isInputRegister, set by UpdateView, picks which of
 * the two lists every later call reads and changes, and currentData is null until UpdateView has
 * run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class RegisterViewForModbus : UserControl
    {
        /// <summary>
        /// One slot per register address. Flag holds the parameter path on every register the
        /// parameter occupies, and an empty Flag marks a free register. Text is the label shown in
        /// the list and is set only on the value register and, outside PureValue mapping, on the
        /// status register.
        /// </summary>
        public class ItemDataForListView
        {
            public string Text = "";
            public string Flag = "";
        }

        /// <summary>
        /// Multiplier for the gap auto mapping leaves after an object parameter when the next one
        /// belongs to a different object. For example, if the previous parameter took 3 registers,
        /// the next start moves 3 * 10 = 30 registers further.
        /// </summary>
        private const int NumBetweenTwoParemetersWhenAutoMapping = 10;
        /// <summary>
        /// Fixed auto-mapping base addresses: the gateway status starts at 0, BBR statuses at 30,
        /// and device objects followed by device statuses at 500. They are static, so every
        /// instance of this control shares them.
        /// </summary>
        private static int YFGWAutoMappingBaseAddr = 0;
        private static int BBRAutoMappingBaseAddr = 30;
        private static int DEVAutoMappingBaseAddr = 500;

        /// <summary>
        /// Assigned only in UpdateView, and nearly every other method dereferences it.
        /// </summary>
        private LocalData currentData;
        /// <summary>
        /// Indexed directly by register address. The constructor fills it with 65536 entries, and
        /// later code only resets their Text and Flag and never adds or removes entries.
        /// </summary>
        private List<ItemDataForListView> parameterListForRegisterView = new List<ItemDataForListView>();
        /// <summary>
        /// True maps into InputRegisterList and labels nodes with "i:". False uses
        /// HoldingRegisterList and "h:".
        /// </summary>
        private bool isInputRegister;
        /// <summary>
        /// The filter window shown in the list. List row n shows register startAddr + n, and the
        /// defaults 0..65535 show every register.
        /// </summary>
        private ushort endAddr = UInt16.MaxValue;
        private ushort startAddr;

        #region Consructor

        /// <summary>
        /// The loop runs up to and including UInt16.MaxValue, so it creates 65536 entries and any
        /// ushort address is a valid index.
        /// </summary>
        public RegisterViewForModbus()
        {
            InitializeComponent();
            for (int i = 0; i <= UInt16.MaxValue; i++)
            {
                ItemDataForListView itemData = new ItemDataForListView();
                parameterListForRegisterView.Add(itemData);
            }
        }

        /// <summary>
        /// Only relabels the list header and caption for holding registers; for input registers the
        /// designer text stays. It does not set isInputRegister, which UpdateView sets.
        /// </summary>
        public void InitControl(bool isInputRegisters)
        {
            if (isInputRegisters == false)
            {
                labelRegistersName.Text = "Holding Registers";
                columnRegisterName.Text = "Holding Registers";
            }
        }

        #endregion

        #region method for update view

        /// <summary>
        /// Writing the filter values back into the text boxes raises their TextChanged handler. The
        /// tree is rebuilt before the address array, and its labels come straight from the register
        /// lists, not from the array. The outer BeginUpdate/EndUpdate pair wraps the pair inside
        /// UpdateSelectTreeView.
        /// </summary>
        public void UpdateView(LocalData currentData, bool isInputRegister)
        {
            this.currentData = currentData;
            textBoxStartAddr.Text = startAddr.ToString();
            textBoxEndAddr.Text = endAddr.ToString();
            this.isInputRegister = isInputRegister;
            treeViewSettingObjView.BeginUpdate();
            UpdateSelectTreeView();
            UpdateConfigListView();
            treeViewSettingObjView.EndUpdate();
        }

        /// <summary>
        /// Checks the tool limit for one more entry than the active list holds, because
        /// AddRegisterData calls it just before appending. With 99 input entries, 100 is checked. A
        /// non-zero code shows an error box and returns false, which blocks the addition.
        /// </summary>
        public bool ErrorCheck()
        {
            int parameterMaxNum = 1;
            if (isInputRegister)
            {
                parameterMaxNum += currentData.ModebusConfiguration.InputRegisterList.Count;
                int toolLimitErrCode = ToolAndSysNumCheckFunc.CheckInputRegisterParameterToolNum(parameterMaxNum, 0);
                if (toolLimitErrCode != 0)
                {
                    string errorStr = CFGErrorHandler.GetErrorString(toolLimitErrCode);
                    YFGWMessageBox.Show(MessageType.Error, errorStr);
                    return false;
                }
            }
            else
            {
                parameterMaxNum += currentData.ModebusConfiguration.HoldingRegisterList.Count;
                int toolLimitErrCode = ToolAndSysNumCheckFunc.CheckHoldingRegisterParameterToolNum(parameterMaxNum, 0);
                if (toolLimitErrCode != 0)
                {
                    string errorStr = CFGErrorHandler.GetErrorString(toolLimitErrCode);
                    YFGWMessageBox.Show(MessageType.Error, errorStr);
                    return false;
                }
            }
            return true;
        }

        private void UpdateConfigListView()
        {
            if (isInputRegister)
            {
                UpdateParameterListFromData(currentData.ModebusConfiguration.InputRegisterList);
            }
            else
            {
                UpdateParameterListFromData(currentData.ModebusConfiguration.HoldingRegisterList);
            }
        }

        /// <summary>
        /// Rebuilds the address array from scratch: all 65536 slots are blanked, then each entry
        /// flags its registers. The entry's rawSize registers from its startAddr are flagged, plus
        /// the address that SamplingDataFunc.GetParameterStartAddr returns for the current mapping
        /// type and StartStatus. Ends by resizing and repainting the list.
        /// </summary>
        private void UpdateParameterListFromData(List<ModebusConfigurationSettingData.RegisterData> dataList)
        {
            //Reset parameterListForRegisterView
            for (int i = 0; i < parameterListForRegisterView.Count; i++)
            {
                parameterListForRegisterView[i].Text = "";
                parameterListForRegisterView[i].Flag = "";
            }

            foreach (ModebusConfigurationSettingData.RegisterData data in dataList)
            {
                // For example, an entry at 500 with a raw size of 2 flags registers 500 and 501
                // with its path before the status address is added.
                UInt16 rawSize = SamplingDataFunc.GetParameterRawSize(data.parameter);
                //Update all registers
                for (int i = 0; i < rawSize; i++)
                {
                    parameterListForRegisterView[data.startAddr + i].Flag = data.parameter;
                }
                UInt16 instartAddr = SamplingDataFunc.GetParameterStartAddr(data.parameter, data.startAddr, currentData.ModebusConfiguration.MappingType, currentData.ModebusConfiguration.StartStatus);
                parameterListForRegisterView[instartAddr].Flag = data.parameter;
                //Update first registers
                if (currentData.ModebusConfiguration.MappingType == CFGModbusMappingType.PureValue)
                {
                    parameterListForRegisterView[data.startAddr].Text = data.parameter;
                    parameterListForRegisterView[instartAddr].Text = "";
                }
                else
                {
                    parameterListForRegisterView[data.startAddr].Text =  data.parameter + ".value";
                    parameterListForRegisterView[instartAddr].Text = data.parameter + ".status";
                }
            }
            UpdateRegisterListView();
        }

        /// <summary>
        /// Clears and rebuilds the whole tree, so any expansion state or custom node text is lost.
        /// Register suffixes are restored from the register lists during the rebuild.
        /// </summary>
        private void UpdateSelectTreeView()
        {
            treeViewSettingObjView.BeginUpdate();
            //Reset treeview
            treeViewSettingObjView.Nodes.Clear();

            if (isInputRegister)
            {
                UpdateSelectTreeViewForInputPage();
            }
            else
            {
                // update SelectTreeView
                UpdateSelectTreeViewForHoldingPage();
            }
            // The update block is closed before ExpandAll so the expansion is laid out on the
            // finished tree.
            treeViewSettingObjView.EndUpdate();
            treeViewSettingObjView.ExpandAll();
            treeViewSettingObjView.ExpandAll(); // This is not a mistake! Without following the first one, some nodes will initially be collapsed
        }
        #region method for update input tree view

        /// <summary>
        /// On the input page the tree is filled only under OldestDevMapping; with any other
        /// assignment the input tree stays empty, and so auto mapping has nothing to place.
        /// </summary>
        private void UpdateSelectTreeViewForInputPage()
        {
            if(currentData.ModebusConfiguration.ReadParamAssignment == CFGModbusReadParamAssign.OldestDevMapping)
            {
                UpdateTVForInputOrHoldingPage();
            }
            
        }

        /// <summary>
        /// Adds the gateway, then the BBRs, then the devices as top-level nodes.
        /// InitParameterForAutoMapping and GetAllParameters walk the tree in this order.
        /// </summary>
        private void UpdateTVForInputOrHoldingPage()
        {
            AddYFGWNode();
            AddBBRNode();
            AddDevNode();
        }

        /// <summary>
        /// Text, Name and Tag all start as the plain tag. Text later gets an address suffix, while
        /// Tag is used to build parameter paths and Name is used as the collection key and to
        /// restore the text. ToolTipText works as the node kind ("YFGW", "STATUS") that other
        /// methods test.
        /// </summary>
        private void AddYFGWNode()
        {
            TreeNode gwNode = new TreeNode(currentData.YFGW410Settings.DeviceTag);
            TreeNode gwStatusNode = new TreeNode("GW_STATUS");
            gwNode.Name = currentData.YFGW410Settings.DeviceTag;
            gwStatusNode.Name = "GW_STATUS";
            gwNode.ToolTipText = "YFGW";
            gwNode.Tag = gwNode.Text;
            gwStatusNode.ToolTipText = "STATUS";
            gwStatusNode.Tag = gwStatusNode.Text;
            gwNode.Nodes.Add(gwStatusNode);
            treeViewSettingObjView.Nodes.Add(gwNode);

            // Called after the node is in the tree, because AddRegisterInforToTreeNode needs
            // node.Level and node.Parent to build "gatewayTag.GW_STATUS".
            AddRegisterInforToTreeNode(gwStatusNode);
        }

        /// <summary>
        /// Collects every BBR of every subnet and sorts them with CommonAlgorithm.SortTreeView
        /// before each one gets its single BBR_STATUS child. Each node is then added to the tree
        /// and its status label is refreshed from the register list.
        /// </summary>
        private void AddBBRNode()
        {
            List<TreeNode> bbrNodeList = new List<TreeNode>();
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbr in subnet.BBRList)
                {
                    TreeNode bbrNode = new TreeNode(bbr.BBRTag);
                    bbrNode.Name = bbr.BBRTag;
                    bbrNode.ToolTipText = "BBR";
                    bbrNode.Tag = bbrNode.Text;
                    bbrNodeList.Add(bbrNode);
                }
            }
            CommonAlgorithm.SortTreeView(bbrNodeList);
            foreach (TreeNode node in bbrNodeList)
            {
                TreeNode bbrStatusNode = new TreeNode("BBR_STATUS");
                bbrStatusNode.Name = "BBR_STATUS";
                bbrStatusNode.ToolTipText = "STATUS";
                bbrStatusNode.Tag = bbrStatusNode.Text;
                node.Nodes.Add(bbrStatusNode);
                treeViewSettingObjView.Nodes.Add(node);

                AddRegisterInforToTreeNode(bbrStatusNode);
            }
        }

        /// <summary>
        /// Builds one node per field device of every subnet, sorted, each with a DEV_STATUS child
        /// as child 0. Then adds UAP and object children for the parameter names listed below and
        /// colours the objects that the sampling configuration selects.
        /// </summary>
        private void AddDevNode()
        {
            List<TreeNode> devNodeList = new List<TreeNode>();
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (Subnet.FieldDev dev in subnet.FieldDevList)
                {
                    TreeNode devNode = new TreeNode(dev.DevTag);
                    devNode.Name = dev.DevTag;
                    devNode.ToolTipText = "DEV";
                    devNode.Tag = devNode.Text;
                    devNodeList.Add(devNode);
                }
            }
            CommonAlgorithm.SortTreeView(devNodeList);
            foreach (TreeNode node in devNodeList)
            {
                TreeNode devStatusNode = new TreeNode("DEV_STATUS");
                devStatusNode.Name = "DEV_STATUS";
                devStatusNode.ToolTipText = "STATUS";
                devStatusNode.Tag = devStatusNode.Text;
                node.Nodes.Add(devStatusNode);
                treeViewSettingObjView.Nodes.Add(node);

                AddRegisterInforToTreeNode(devStatusNode);
            }

            List<string> parameterList = new List<string>();
            parameterList.Add("STATUS");
            parameterList.Add("PV");
            parameterList.Add("READBACK");
            // OP attributes are offered only on the holding page under NewestDevMapping. The input
            // page and OldestDevMapping offer STATUS, PV and READBACK.
            if ((currentData.ModebusConfiguration.ReadParamAssignment == CFGModbusReadParamAssign.NewestDevMapping) &&
                (!isInputRegister))
            {
                parameterList.Add("OP");
            }
            AddObjNode(parameterList);
            SetParameterNodeStatus();
        }

        #endregion

        #region method for update holding tree view

        /// <summary>
        /// On the holding page, OldestDevMapping offers only OP attributes of the sampled devices.
        /// Any other assignment gives the same gateway/BBR/device tree as the input page.
        /// </summary>
        private void UpdateSelectTreeViewForHoldingPage()
        {
            if (currentData.ModebusConfiguration.ReadParamAssignment == CFGModbusReadParamAssign.OldestDevMapping)
            {
                UpdateTVForHoldingPageIfInputRegUsed();
            }
            else
            {
                UpdateTVForInputOrHoldingPage();
            }
        }

        /// <summary>
        /// Builds one node per distinct valid device tag in the sampling configuration, with no
        /// status children. Duplicate tags are detected by comparing node text, and the surplus
        /// node is discarded. It then adds UAP children holding OP objects only.
        /// </summary>
        private void UpdateTVForHoldingPageIfInputRegUsed()
        {
            List<TreeNode> devNodeList = new List<TreeNode>();
            foreach (SamplingConfigurationSettingData.SettingObjectData data in currentData.SamplingConfiguration.SettingObjectList)
            { 
                string devTag = data.DevTag;
                if (SamplingDataFunc.CheckDevTagIsValidForSamplingDataGUI(devTag, currentData))
                {
                    TreeNode devNode = new TreeNode(devTag);
                    devNode.Name = devTag;
                    devNode.ToolTipText = "DEV";
                    devNode.Tag = devNode.Text;

                    bool isExist = false;
                    foreach (TreeNode node in devNodeList)
                    {
                        if (node.Text == devTag)
                        {
                            isExist = true;
                            break;
                        }
                    }

                    if (isExist == false)
                    {
                        devNodeList.Add(devNode);       
                    }
                }
            }

            CommonAlgorithm.SortTreeView(devNodeList);
            foreach (TreeNode node in devNodeList)
            {
                treeViewSettingObjView.Nodes.Add(node);
            }

            List<string> parameterList = new List<string>();
            parameterList.Add("OP");
            AddObjNode(parameterList);
            SetParameterNodeStatus();
        }

        #endregion

        #region method for Tree view UI operation

        /// <summary>
        /// Adds UAP and object nodes under every top-level node. The first SettingObjectData whose
        /// DevTag equals the node text and passes the validity check supplies vendor, model and
        /// revisions. Only when both vendor and model are non-empty are the distinct UAPs of the
        /// matching CF objects added, sorted, followed by each object attribute that matches a
        /// parameter name.
        /// </summary>
        private void AddObjNode(List<string> parameterList)
        {
            foreach (TreeNode node in treeViewSettingObjView.Nodes)
            {
                SamplingConfigurationSettingData.SettingObjectData devInfo = new SamplingConfigurationSettingData.SettingObjectData();
                foreach (SamplingConfigurationSettingData.SettingObjectData data in currentData.SamplingConfiguration.SettingObjectList)
                {
                    if(data.DevTag == node.Text &&
                        SamplingDataFunc.CheckDevTagIsValidForSamplingDataGUI(data.DevTag, currentData))
                    {
                        devInfo = data;
                        break;
                    }
                }

                // Nodes with no matching entry, or with an empty vendor or model, get no UAP
                // children; the gateway and BBR nodes keep only their status child.
                if((devInfo.CF_Model != null)&&(devInfo.CF_Model != "") && (devInfo.CF_Vendor != "") && (devInfo.CF_Vendor != null))
                {
                    List<string> uapList = new List<string>();

                    foreach (cfObjsForDB obj in currentData.SamplingConfiguration.CFFileObjectList)
                    {
                        // CF objects of the same CF can repeat a TSAP ID, so the Contains check
                        // keeps one UAP node per UAP string.
                        string uap_Str = CommonAlgorithm.GetStringFromTSAPID(obj.nTSAPID);
                        if ((CFFunc.IsObjBelongToSameCF(obj, devInfo.CF_Vendor, devInfo.CF_Model, devInfo.nDevRev, devInfo.nCfRev)) &&
                            (!uapList.Contains(uap_Str)))
                        {
                            uapList.Add(uap_Str);
                        }
                    }


                    List<TreeNode> uapNodeList = new List<TreeNode>();
                    foreach (string uap in uapList)
                    {
                        TreeNode uapNode = new TreeNode(uap);
                        uapNode.Name = uap;
                        uapNode.ToolTipText = "UAP";
                        uapNode.Tag = uapNode.Text;
                        uapNodeList.Add(uapNode);
                    }
                    CommonAlgorithm.SortTreeViewForUAPNode(uapNodeList);
                    foreach (TreeNode node_uap in uapNodeList)
                    {
                        node.Nodes.Add(node_uap);
                    }

                    foreach (cfObjsForDB obj in currentData.SamplingConfiguration.CFFileObjectList)
                    {
                        string uap_Str = CommonAlgorithm.GetStringFromTSAPID(obj.nTSAPID);
                        foreach (string parameter in parameterList)
                        {
                            // This is a substring match: "PV" also takes "PV_B", and "STATUS"
                            // takes attributes such as "DIAG_STATUS". The break stops after the
                            // first name that matches, so an object attribute is added only once
                            // even if several names occur in it.
                            if ((obj.Attrname.Contains(parameter)) &&
                                   (CFFunc.IsObjBelongToSameCF(obj, devInfo.CF_Vendor, devInfo.CF_Model, devInfo.nDevRev, devInfo.nCfRev)))
                            {
                                TreeNode objNode = new TreeNode(obj.objName + "." + obj.Attrname);
                                // The object goes under the UAP child whose text equals its own
                                // UAP string. The DEV_STATUS child never matches.
                                foreach (TreeNode uapNode in node.Nodes)
                                {
                                    if (uapNode.Text == uap_Str)
                                    {
                                        objNode.Name = obj.objName + "." + obj.Attrname;
                                        objNode.ToolTipText = "OBJ";
                                        objNode.Tag = objNode.Text;
                                        // New object nodes start in the invalid colour.
                                        // SetParameterNodeStatus turns the selected ones black,
                                        // and only non-invalid objects can be dragged, auto-mapped
                                        // or returned by GetAllParameters.
                                        objNode.ForeColor = AppConst.invalidNodeColor;
                                        uapNode.Nodes.Add(objNode);
                                    }
                                }
                                break;
                            }
                        }
                    }
                }
            }
            // Sorting runs before the register labels are applied, so the labels land on the nodes
            // in their final order.
            SortForObjNode();
            AddRegisterInforForAllTreeNode();
        }

        /// <summary>
        /// Sorts the object nodes under each UAP child of every device node with
        /// CommonAlgorithm.SortTreeViewForModbusObjNode, then moves UAPMO.DIAG_STATUS nodes to the
        /// front. The index starts at 1 because on the input-style tree child 0 of a device is its
        /// DEV_STATUS node.
        /// </summary>
        private void SortForObjNode()
        {
            List<TreeNode> objNodeList = new List<TreeNode>();
            foreach (TreeNode node in treeViewSettingObjView.Nodes)
            {
                if ((node.ToolTipText == "DEV") &&
                    (node.Nodes.Count > 1))
                {
                    for(int i = 1; i < node.Nodes.Count; i++)
                    {
                        objNodeList.Clear();
                        foreach (TreeNode objNode in node.Nodes[i].Nodes)
                        {
                            objNodeList.Add(objNode);
                        }
                        CommonAlgorithm.SortTreeViewForModbusObjNode(objNodeList);

                        //Move DIAG Node to the peak
                        List<TreeNode> diagNodeList = new List<TreeNode>();
                        foreach (TreeNode objNode in objNodeList)
                        {
                            if (objNode.Text.Contains("UAPMO.DIAG_STATUS"))
                            {
                                diagNodeList.Add(objNode);
                            }
                        }
                        foreach (TreeNode objNode in diagNodeList)
                        {
                            objNodeList.Remove(objNode);
                        }
                        // Each diagnostic node is inserted at index 0 in turn. If several match,
                        // they end up in the reverse of their sorted order, ahead of all other
                        // objects.
                        foreach (TreeNode objNode in diagNodeList)
                        {
                            objNodeList.Insert(0, objNode);
                        }

                        // A TreeNodeCollection has no in-place reorder, so the children are
                        // removed and re-added in list order.
                        node.Nodes[i].Nodes.Clear();
                        foreach (TreeNode objNode in objNodeList)
                        {
                            node.Nodes[i].Nodes.Add(objNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks device → UAP → object and turns an object black when its "dev.uap.obj.attr" path,
        /// built from Tags, is configured in the sampling settings. Status children have no
        /// grandchildren, so they stay in their default colour.
        /// </summary>
        private void SetParameterNodeStatus()
        {
            foreach (TreeNode devNode in treeViewSettingObjView.Nodes)
            {
                foreach (TreeNode uapNode in devNode.Nodes)
                {
                    foreach (TreeNode objNode in uapNode.Nodes)
                    {
                        if (CheckParameterIsSelected(((string)objNode.Parent.Parent.Tag + "." + (string)objNode.Parent.Tag + "." + (string)objNode.Tag)) == true)
                        {
                            objNode.ForeColor = Color.Black;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree-style path for every configured parameter of every device and compares
        /// it with the given one. The cost is one pass over all configured parameters for each
        /// object node checked.
        /// </summary>
        private bool CheckParameterIsSelected(string parameter)
        {
            foreach(SamplingConfigurationSettingData.SettingObjectData devData in currentData.SamplingConfiguration.SettingObjectList)
            {
                foreach(SamplingConfigurationSettingData.ParameterData parameterData in devData.ParameterList)
                {
                    cfObjsForDB objInfo = SamplingDataFunc.GetObjectInfoFormPara(devData, parameterData, currentData);
                    string parameterInTreeView = devData.DevTag + "." +
                        CommonAlgorithm.GetStringFromTSAPID(devData.nTSAPID) + "." +
                        objInfo.objName + "." + objInfo.Attrname;
                    if(parameter == parameterInTreeView)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region method for Item view UI operation

        /// <summary>
        /// Row index is translated to register address through the filter start. With a filter of
        /// 100..199, row 5 shows register 105 and its slot. The row colour comes from the last dot
        /// segment of Flag: PV, READBACK, OP and their _B forms are light blue, any other mapped
        /// register is light pink, and free registers keep the default colour.
        /// </summary>
        private void OnlistViewRegisterView_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
        {
            ListViewItem item = new ListViewItem((startAddr + e.ItemIndex).ToString());
            item.SubItems.Add(parameterListForRegisterView[startAddr + e.ItemIndex].Text);
            item.Tag = parameterListForRegisterView[startAddr + e.ItemIndex].Flag;
            if ((string)item.Tag != "")
            {
                string[] para = ((string)item.Tag).Split('.');
                string lastPara = para[para.Length - 1];
                if ((lastPara == "PV") || (lastPara == "PV_B") ||
                    (lastPara == "READBACK") || (lastPara == "READBACK_B") ||
                    (lastPara == "OP") || (lastPara == "OP_B"))
                {
                    item.BackColor = Color.LightBlue;
                }
                else
                {
                    item.BackColor = Color.LightPink;
                }
            }

            e.Item = item;
        }

        /// <summary>
        /// The row count is the inclusive window size: 0..65535 gives 65536 rows, and 100..100
        /// gives 1. The ushort fields are promoted to int before subtracting, so the result cannot
        /// wrap.
        /// </summary>
        private void UpdateRegisterListView()
        {
            listViewRegisterView.VirtualListSize = endAddr - startAddr + 1;
            listViewRegisterView.Invalidate();
        }

        private void OnButtonFilterON_Click(object sender, EventArgs e)
        {
            EnableFilter(true);
        }

        private void OnButtonFilterOFF_Click(object sender, EventArgs e)
        {
            EnableFilter(false);
        }

        /// <summary>
        /// Enabling applies the two text boxes as the window. The length-versus-byte-count test
        /// lets through only text whose characters each take one byte in Encoding.Default, and
        /// empty text also returns silently. Disabling restores 0..65535 without changing the text
        /// boxes. The list is resized only when the window actually changes.
        /// </summary>
        private void EnableFilter(bool enable)
        {
            if (enable == true)
            {
                if ((textBoxStartAddr.Text.Length >= Encoding.Default.GetByteCount(textBoxStartAddr.Text)) &&
                    (textBoxStartAddr.Text != "") &&
                    (textBoxEndAddr.Text.Length >= Encoding.Default.GetByteCount(textBoxEndAddr.Text)) &&
                    (textBoxEndAddr.Text != ""))
                {
                    UInt16 tempStart = UInt16.Parse(textBoxStartAddr.Text);
                    UInt16 tempEnd = UInt16.Parse(textBoxEndAddr.Text);
                    // Equal start and end are accepted and show a single register.
                    if (tempEnd >= tempStart)
                    {
                        startAddr = tempStart;
                        endAddr = tempEnd;
                    }
                    else
                    {
                        //End Address must be greater than Start Address
                        CFGErrorHandler.handle(615);
                        return;
                    }
                }
                else
                {
                    return;
                }
            }
            else
            {
                startAddr = 0;
                endAddr = 65535;
            }
            UpdateRegisterListView();
        }

        /// <summary>
        /// Shared by both address boxes. Any keystroke that InputCheckFunc.NumberCheck rejects is
        /// marked handled, so it never reaches the text.
        /// </summary>
        private void OnTextBoxStartAddr_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(InputCheckFunc.NumberCheck(sender, e) == false)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Only status nodes and non-invalid object nodes start a drag. Device, UAP and unselected
        /// object nodes are ignored.
        /// </summary>
        private void OnTreeViewSettingObjView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeNode node = e.Item as TreeNode;
            if (node != null)
            {
                if ((node.ToolTipText == "STATUS") || (node.ToolTipText == "OBJ"))
                {
                    if (node.ForeColor != AppConst.invalidNodeColor)
                    {
                        this.DoDragDrop(e.Item, DragDropEffects.Move);
                    }
                }
            }
        }

        /// <summary>
        /// Accepts every drag as a move; the type of the dragged data is checked only on drop.
        /// </summary>
        private void OnListViewRegisterView_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// The drop point arrives in screen coordinates and is converted for GetItemAt. A TreeNode
        /// adds a new mapping. A ListViewItem comes from this list's own ItemDrag and moves an
        /// existing mapping.
        /// </summary>
        private void OnListViewRegisterView_DragDrop(object sender, DragEventArgs e)
        {
            Point pt = listViewRegisterView.PointToClient(new Point(e.X, e.Y));
            if(e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false))
            {
                TreeNode endNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
                if (endNode != null)
                {
                    AddParameterFromTreeNode(endNode, pt);
                }
            }
            else if (e.Data.GetDataPresent("System.Windows.Forms.ListViewItem", false))
            {
                ListViewItem endLVItem = (ListViewItem)e.Data.GetData("System.Windows.Forms.ListViewItem");
                if (endLVItem != null)
                {
                    AddParameterFromListViewItem(endLVItem, pt);
                }
            }
        }

        /// <summary>
        /// Builds the path from Tags, so address suffixes in Text do not leak in. A level-1 status
        /// node gives "dev.DEV_STATUS" (2 parts), and a level-2 object gives "dev.uap.obj.attr" (4
        /// parts). The system-count warning comes first, then the row, duplicate and fit checks,
        /// and finally the node's own label is refreshed.
        /// </summary>
        private void AddParameterFromTreeNode(TreeNode node, Point pt)
        {
            if (CheckParameterNum(1) == false)
            {
                return;
            }

            string parameter = "";
            if(node.Level == 1)
            {
                parameter = (string)node.Parent.Tag + "." + (string)node.Tag;
            }
            else
            {
                parameter = (string)node.Parent.Parent.Tag + "." + (string)node.Parent.Tag + "." + (string)node.Tag;
            }
            
            ListViewItem  item = listViewRegisterView.GetItemAt(pt.X, pt.Y);
            if (ErrorCheck(item, parameter) == false)
            {
                return;
            }
            // The register is the filter start plus the row index. With the filter starting at 100
            // and a drop on row 3, the parameter is mapped at 103.
            AddRegisterData(parameter, (UInt16)((UInt16)startAddr + item.Index));

            
            AddRegisterInforToTreeNode(node);
        }

        /// <summary>
        /// Checks against the entry count of the active register list.
        /// </summary>
        private bool CheckParameterNum(int addNum)
        {
            int currnetNum = 0;
            if (isInputRegister)
            {
                currnetNum = currentData.ModebusConfiguration.InputRegisterList.Count;
            }
            else
            {
                currnetNum = currentData.ModebusConfiguration.HoldingRegisterList.Count;
            }
            return CheckParameterNum(addNum, currnetNum);
        }

        /// <summary>
        /// Unlike the tool limit in ErrorCheck, a system-limit breach only warns. The operation
        /// goes ahead if the user answers OK and is cancelled otherwise.
        /// </summary>
        private bool CheckParameterNum(int addNum, int currentNum)
        {
            bool ret = true;
            int sysLimitErrCode = 0;
            if (isInputRegister)
            {
                sysLimitErrCode = ToolAndSysNumCheckFunc.CheckInputRegisterParameterSysNum(currentNum, addNum);
            }
            else
            {
                sysLimitErrCode = ToolAndSysNumCheckFunc.CheckHoldingRegisterParameterSysNum(currentNum, addNum);
            }

            if (sysLimitErrCode != 0)
            {
                string errorStr = CFGErrorHandler.GetErrorString(sysLimitErrCode);
                if (YFGWMessageBox.Show(MessageType.Warning, errorStr) != DialogResult.OK)
                {
                    ret = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Moves an existing mapping. The backward scan finds the nearest register at or before the
        /// dragged row that has a label, which is the mapping's first register even when a middle
        /// row was dragged. For example, a parameter at 500..501 dragged by row 501 gives 500. The
        /// mapping is deleted before validation so the duplicate and occupancy checks do not see
        /// it. If the target fails, it is re-added at its old address.
        /// </summary>
        private void AddParameterFromListViewItem(ListViewItem dragItem, Point pt)
        {
            string parameter = parameterListForRegisterView[(UInt16)startAddr + dragItem.Index].Flag;
            int startAddrTemp = (UInt16)startAddr + dragItem.Index;
            
            int loopStart = startAddrTemp;
            for(int i = startAddrTemp; i >= 0; i--)
            {
                if(parameterListForRegisterView[i].Text != "")
                {
                    loopStart = i;
                    break;
                }
            }
           
            ListViewItem item = listViewRegisterView.GetItemAt(pt.X, pt.Y);

            DeleteParameter(dragItem);
            if (ErrorCheck(item, parameter) == false)
            {
                AddRegisterData(parameter, (UInt16)loopStart);
                AddRegisterInforForAllTreeNode();
                return;
            }

            AddRegisterData(parameter, (UInt16)((UInt16)startAddr + item.Index));
            AddRegisterInforForAllTreeNode();
        }

        /// <summary>
        /// The one place that appends a register entry. The tool-count check and the fit check must
        /// both pass, otherwise it returns false and changes nothing. After appending, the whole
        /// address array and list view are rebuilt, so the new entry appears at once. Auto mapping
        /// stops at the first false.
        /// </summary>
        private bool AddRegisterData(string parameter, UInt16 addr)
        {
            if (ErrorCheck() == false)
            {
                return false;
            }

            if (CheckStartAddrIsValaidByMappingType(addr, parameter) == false)
            {
                return false;
            }
            ModebusConfigurationSettingData.RegisterData data = new ModebusConfigurationSettingData.RegisterData();
            data.parameter = parameter;
            data.startAddr = addr;
            if (isInputRegister)
            {
                currentData.ModebusConfiguration.InputRegisterList.Add(data);
                UpdateParameterListFromData(currentData.ModebusConfiguration.InputRegisterList);
            }
            else
            {
                currentData.ModebusConfiguration.HoldingRegisterList.Add(data);
                UpdateParameterListFromData(currentData.ModebusConfiguration.HoldingRegisterList);
            }

            return true;
        }

        /// <summary>
        /// Rejects a drop that missed every row, a parameter already mapped anywhere in the 65536
        /// registers, or a target where the parameter does not fit.
        /// </summary>
        private bool ErrorCheck(ListViewItem item, string parameter)
        {
            if (item == null)
            {
                return false;
            }
            if (CheckParameterIsExist(parameter) == true)
            {
                return false;
            }
            if (CheckStartAddrIsValaidByMappingType(item.Index + startAddr, parameter) == false)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the last register against the tool limit, then requires every register from addr
        /// to addr + len to be free. With a raw size of 2, PureValue checks addr..addr+2 (3
        /// registers). Other mapping types subtract 1 and check addr..addr+1. A limit error shows a
        /// message box; an occupied register fails silently.
        /// </summary>
        private bool CheckStartAddrIsValaidByMappingType(int addr, string parameter)
        {
            UInt16 parameterLen = SamplingDataFunc.GetParameterRawSize(parameter);
            
            if (currentData.ModebusConfiguration.MappingType != CFGModbusMappingType.PureValue)
            {
                parameterLen = (UInt16)(parameterLen - 1);
            }
            int errCode = ToolAndSysNumCheckFunc.CheckRegisterToolNum(addr + parameterLen, 0, currentData.ModebusConfiguration.MappingType, currentData.ModebusConfiguration.StartStatus);
            if (errCode == 0)
            {
                for (int i = 0; i <= parameterLen; i++)
                {
                    if (parameterListForRegisterView[addr + i].Flag != "")
                    {
                        return false;
                    }
                }
                return true;
            }
            else
            {
                string errorStr = CFGErrorHandler.GetErrorString(errCode);
                YFGWMessageBox.Show(MessageType.Error, errorStr);
                return false;
            }
        }

        /// <summary>
        /// A linear scan over all 65536 slots with an exact match on Flag.
        /// </summary>
        private bool CheckParameterIsExist(string parameter)
        {
            foreach(ItemDataForListView registerData in parameterListForRegisterView)
            {
                if(registerData.Flag == parameter)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Delete removes the mapping of the focused row only when that row is mapped and
        /// CFGErrorHandler.handle(612) returns true. Because of the order of the conditions, the
        /// prompt is never shown for a free row. Afterwards the list is repainted and the tree
        /// node's address suffix is removed.
        /// </summary>
        private void listViewRegisterView_KeyDown(object sender, KeyEventArgs e)
        {
            ListViewItem item = listViewRegisterView.FocusedItem;
            if ((e.KeyCode == Keys.Delete) &&
                (item != null)&&
                (parameterListForRegisterView[startAddr + item.Index].Flag != "")&&
                (CFGErrorHandler.handle(612)))
            {
                //delete parameter from listview
                string deletedParameter = DeleteParameter(item);
                UpdateRegisterListView();
                SetRegAddrToNode(deletedParameter, true, 0);
            }
        }

        /// <summary>
        /// Removes the first list entry whose path equals the row's Flag. It then blanks every
        /// register carrying that Flag, including the value and status registers on other rows, and
        /// returns the path. It does not repaint the list, so callers refresh it.
        /// </summary>
        private string DeleteParameter(ListViewItem item)
        {
            if (isInputRegister)
            {
                //delete parameter from local data
                RemoveInforFromLocalData(parameterListForRegisterView[(UInt16)startAddr + item.Index].Flag,
                    currentData.ModebusConfiguration.InputRegisterList);
            }
            else
            {
                RemoveInforFromLocalData(parameterListForRegisterView[(UInt16)startAddr + item.Index].Flag,
                    currentData.ModebusConfiguration.HoldingRegisterList);
            }

            string deletedParameterFlag = parameterListForRegisterView[(UInt16)startAddr + item.Index].Flag;
            for (int i = 0; i < parameterListForRegisterView.Count; i++)
            {
                if (parameterListForRegisterView[i].Flag == deletedParameterFlag)
                {
                    parameterListForRegisterView[i].Text = "";
                    parameterListForRegisterView[i].Flag = "";
                }
            }
            return deletedParameterFlag;
        }

        /// <summary>
        /// Applies each mapped entry's start address to its tree node. Nodes with no entry keep
        /// whatever text they have. An exception, such as a path whose node is not in the current
        /// tree, is logged and ends the loop, so later entries stay unlabelled.
        /// </summary>
        private void AddRegisterInforForAllTreeNode()
        {
            try
            {
                List<ModebusConfigurationSettingData.RegisterData> list;
                if (isInputRegister)
                {
                    list = currentData.ModebusConfiguration.InputRegisterList;
                }
                else
                {
                    list = currentData.ModebusConfiguration.HoldingRegisterList;
                }

                treeViewSettingObjView.BeginUpdate();
                foreach (ModebusConfigurationSettingData.RegisterData data in list)
                {
                    // This local shadows the filter field; here it is the entry's own start
                    // address.
                    UInt16 startAddr = data.startAddr;
                    string fullPath = data.parameter;
                    SetRegAddrToNode(fullPath, false, startAddr);
                }
                treeViewSettingObjView.EndUpdate();
            }
            catch (System.Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Finds the node for a path by Name keys. Two parts give the status node under the
        /// top-level node, and four or five parts give the "obj.attr" node under its UAP. With
        /// clear true the label is reset to the bare Name. Otherwise a range is appended, for
        /// example "TAG.UAP.AI.PV" at 500 becomes "AI.PV[i:500-502]" in PureValue mode and
        /// "AI.PV[i:500-501]" otherwise. Any other part count updates only a detached node, so
        /// nothing visible changes.
        /// </summary>
        private void SetRegAddrToNode(string fullPath, bool clear, UInt16 start)
        {
            try
            {
                string[] sep = { "." };
                string[] paraArr = fullPath.Split(sep, StringSplitOptions.None);
                TreeNode updateNode = new TreeNode();
                UInt16 reg4Size = 0;

                switch (paraArr.Length)
                {
                    case 2:
                        updateNode = treeViewSettingObjView.Nodes[paraArr[0]].Nodes[paraArr[1]];
                        reg4Size = 8;  // fixed length 8
                        break;
                    case 4:
                    case 5:
                        updateNode = treeViewSettingObjView.Nodes[paraArr[0]].Nodes[paraArr[1]].Nodes[paraArr[2] + "." + paraArr[3]];
                        if (string.Compare(paraArr[3], "OP_B") == 0 ||
                            string.Compare(paraArr[3], "PV_B") == 0 ||
                            string.Compare(paraArr[3], "READBACK_B") == 0)
                        {
                            reg4Size = 1; // physical data size (1 register)
                        }
                        else
                        {
                            reg4Size = 2; // physical data size
                        }
                        break;
                    default:
                        break;
                }

                if (clear)
                {
                    // clear stored register address on the node
                    updateNode.Text = updateNode.Name;
                }
                else
                {
                    if (isInputRegister)
                    {
                        updateNode.Text = updateNode.Name + String.Format("[i:{0}-{1}]", start, getEndAddr_new(start, reg4Size));
                    }else{
                        updateNode.Text = updateNode.Name + String.Format("[h:{0}-{1}]", start, getEndAddr_new(start, reg4Size));
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// PureValue gives start + size and other mapping types start + size - 1. For example,
        /// start 40 with size 8 gives 48 or 47. The cast wraps if the sum passes 65535.
        /// </summary>
        private UInt16 getEndAddr_new(UInt16 start, UInt16 size)
        {
            if (currentData.ModebusConfiguration.MappingType == CFGModbusMappingType.PureValue)
            {
                return (UInt16)(start + size);
            }
            else
            {
                return (UInt16)(start + size - 1);
            }
        }

        /// <summary>
        /// The break is required: removing from the list during foreach would make the next
        /// iteration throw. Only the first matching entry is removed.
        /// </summary>
        private void RemoveInforFromLocalData(string parameter, List<ModebusConfigurationSettingData.RegisterData> dataList)
        {
            foreach(ModebusConfigurationSettingData.RegisterData data in dataList)
            {
                if(data.parameter == parameter)
                {
                    dataList.Remove(data);
                    break;
                }
            }
        }

        /// <summary>
        /// Clears all mappings only after the confirmation from CFGErrorHandler.handle(614) returns
        /// true.
        /// </summary>
        private void OnButtonClearMapping_Click(object sender, EventArgs e)
        {
            if (CFGErrorHandler.handle(614))
            {
                ClearMapping(true);
            }
        }

        /// <summary>
        /// Empties the active list and rebuilds the array from the empty list, which blanks every
        /// register and the list view. AutoMapping passes false and relabels the nodes itself once
        /// the new layout is in place.
        /// </summary>
        private void ClearMapping(bool updateTree)
        {
            //delete parameter from local data
            if (isInputRegister)
            {
                currentData.ModebusConfiguration.InputRegisterList.Clear();
                UpdateParameterListFromData(currentData.ModebusConfiguration.InputRegisterList);
            }
            else
            {
                currentData.ModebusConfiguration.HoldingRegisterList.Clear();
                UpdateParameterListFromData(currentData.ModebusConfiguration.HoldingRegisterList);
            }

            // update treeView
            if (updateTree)
            {
                treeViewSettingObjView.BeginUpdate();
                EraseTreeNodes(treeViewSettingObjView.Nodes);
                treeViewSettingObjView.EndUpdate();
            }
        }

        private void EraseTreeNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                EraseTreeNode(node);
            }
        }

        /// <summary>
        /// Only leaf nodes are reset, because only leaves (status and object nodes) carry address
        /// suffixes. Branches recurse into their children.
        /// </summary>
        private void EraseTreeNode(TreeNode node)
        {
            if (node.GetNodeCount(true) == 0)
            {
                // set text
                node.Text = node.Name;
            }
            else
            {
                EraseTreeNodes(node.Nodes);
            }
        }

        /// <summary>
        /// Refreshes one node's label from the active register list. The path is built from Tags
        /// for level 1 (status) or level 2 (object); other levels give an empty path that matches
        /// nothing. The text is reset to the Tag first, and a "[i:a - b]" or "[h:a - b]" range is
        /// appended only when the computed end is non-zero.
        /// </summary>
        private void AddRegisterInforToTreeNode(TreeNode node)
        {
            string parameter = "";
            switch (node.Level)
            {
                case 1:
                    parameter = (string)node.Parent.Tag + "." + (string)node.Tag;
                    break;
                case 2:
                    parameter = (string)node.Parent.Parent.Tag + "." + (string)node.Parent.Tag + "." + (string)node.Tag;
                    break;
            }

            UInt16 start = 0;
            UInt16 end = 0;
            if (isInputRegister)
            {
                GetParameterStartAddrAndEndAddr(parameter, currentData.ModebusConfiguration.InputRegisterList, ref start, ref end);
            }
            else
            {
                GetParameterStartAddrAndEndAddr(parameter, currentData.ModebusConfiguration.HoldingRegisterList, ref start, ref end);
            }
            node.Text = (string)node.Tag;
            if (end != 0)
            {
                string strRegisterInfor;
                if (isInputRegister)
                {
                    strRegisterInfor = String.Format("[i:{0} - {1}]", start, end);
                }
                else
                {
                    strRegisterInfor = String.Format("[h:{0} - {1}]", start, end);
                }
                node.Text += strRegisterInfor;
            }
        }

        /// <summary>
        /// Uses the first entry with the same path. PureValue gives end = start + raw size, and
        /// StatusAndValue gives start + raw size - 1. If no entry matches, start and end keep the
        /// caller's values, 0 from AddRegisterInforToTreeNode.
        /// </summary>
        private void GetParameterStartAddrAndEndAddr(string parameter, List<ModebusConfigurationSettingData.RegisterData> dataList, ref UInt16 start, ref UInt16 end)
        {
            foreach (ModebusConfigurationSettingData.RegisterData data in dataList)
            {
                if (parameter == data.parameter)
                {
                    start = data.startAddr;
                    UInt16 size = SamplingDataFunc.GetParameterRawSize(parameter);
                    switch (currentData.ModebusConfiguration.MappingType)
                    {
                        case CFGModbusMappingType.PureValue:
                            end = (UInt16)(start + size);
                            break;
                        case CFGModbusMappingType.StatusAndValue:
                            end = (UInt16)(start + size - 1);
                            break;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// True when any top-level node has a STATUS child, or a UAP child holding at least one
        /// non-invalid object. The inner break leaves only the child loop, so the outer test on ret
        /// stops the device loop.
        /// </summary>
        private bool CheckHaveValidDataInSelectedTreeView()
        {
            bool ret = false;
            foreach (TreeNode devNode in treeViewSettingObjView.Nodes)
            {
                foreach (TreeNode uapNode in devNode.Nodes)
                {
                    if (uapNode.ToolTipText == "STATUS")
                    {
                        ret = true;
                        break;
                    }
                    else if (uapNode.ToolTipText == "UAP")
                    {
                        foreach (TreeNode objNode in uapNode.Nodes)
                        {
                            if (objNode.ForeColor != AppConst.invalidNodeColor)
                            {
                                ret = true;
                                break;
                            }        
                        }
                    }
                }
                if (ret)
                {
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns without any message when the tree has nothing to map. Otherwise it asks for
        /// confirmation with CFGErrorHandler.handle(613) before replacing all mappings.
        /// </summary>
        private void OnButtonAutoMapping_Click(object sender, EventArgs e)
        {
            if (CheckHaveValidDataInSelectedTreeView() == false)
            {
                return;
            }

            if (CFGErrorHandler.handle(613))
            {
                AutoMapping();
            }
        }

        #endregion

        #region method for auto mapping

        /// <summary>
        /// Collects the mappable tree entries, warns on the system count, then clears the active
        /// list and lays everything out again. The order is gateway status from 0, BBR statuses
        /// from 30, sorted device objects from 500, then device statuses. The finally block
        /// restores the cursor and removes the wait window even if a step throws.
        /// </summary>
        private void AutoMapping()
        {
            List<string> devStatusParameterList = new List<string>();
            List<string> objParameterList = new List<string>();
            List<string> yfgwParameterList = new List<string>();
            List<string> bbrParameterList = new List<string>();

            InitParameterForAutoMapping(ref yfgwParameterList, ref bbrParameterList, ref devStatusParameterList, ref objParameterList);

            int parameterNum = yfgwParameterList.Count + bbrParameterList.Count + devStatusParameterList.Count + objParameterList.Count;
            // The current count is 0 because ClearMapping drops all existing entries before the
            // new ones are added.
            if (CheckParameterNum(parameterNum, 0) == false)
            {
                return;
            }

            CFGWaitWnd.AddWaitingWnd();
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ClearMapping(false);
                SortForObjParameterList_new(ref objParameterList);
                AddYFGWParameterForAutoMapping(yfgwParameterList);
                AddBBRParameterForAutoMapping(bbrParameterList);
                AddObjParameterForAutoMapping(objParameterList, devStatusParameterList);
                AddRegisterInforForAllTreeNode();
            }
            finally
            {
                this.Cursor = Cursors.Default;
                CFGWaitWnd.DeleteWaitingWnd();
            }
        }


        /// <summary>
        /// Sorts top-level nodes into four path lists by ToolTipText. Gateway and BBR nodes use
        /// Nodes[0], their only child, which is the status node. Device nodes add "dev.DEV_STATUS"
        /// for the status child and "dev.uap.obj.attr" for each non-invalid object, the same path
        /// forms the drag paths produce.
        /// </summary>
        private void InitParameterForAutoMapping(ref List<string> yfgwParameterList, ref List<string> bbrParameterList, ref List<string> devStatusParameterList, ref List<string> objParameterList)
        {
            foreach (TreeNode devfNode in treeViewSettingObjView.Nodes)
            {
                if(devfNode.ToolTipText == "YFGW")
                {
                    string yfgwST = (string)devfNode.Tag + "." + (string)devfNode.Nodes[0].Tag;
                    yfgwParameterList.Add(yfgwST);
                }
                else if(devfNode.ToolTipText == "BBR")
                {
                    string bbrST = (string)devfNode.Tag + "." + (string)devfNode.Nodes[0].Tag;
                    bbrParameterList.Add(bbrST);
                }

                else if (devfNode.ToolTipText == "DEV")
                {
                    foreach (TreeNode uapNode in devfNode.Nodes)
                    {
                        if (uapNode.ToolTipText == "STATUS")
                        {
                            string devST = (string)devfNode.Tag + "." + (string)uapNode.Tag;
                            devStatusParameterList.Add(devST);
                        }
                        else
                        {
                            foreach (TreeNode objNode in uapNode.Nodes)
                            {
                                if (objNode.ForeColor != AppConst.invalidNodeColor)
                                {
                                    string para = (string)devfNode.Tag + "." + (string)uapNode.Tag + "." + objNode.Tag;
                                    objParameterList.Add(para);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Places gateway statuses one after another from YFGWAutoMappingBaseAddr. PureValue adds
        /// one register to the stride. If GetParameterRawSize returned 8, the starts would be 0, 9,
        /// 18 in PureValue mode and 0, 8, 16 otherwise. AddYFGWNode adds one gateway node, so
        /// normally one entry is placed.
        /// </summary>
        private void AddYFGWParameterForAutoMapping(List<string> yfgwParameterList)
        {
            int addr = 0;
            foreach (string parameter in yfgwParameterList)
            {
                int size = SamplingDataFunc.GetParameterRawSize(parameter);
                if (currentData.ModebusConfiguration.MappingType == CFGModbusMappingType.PureValue)
                {
                    size = size + 1;
                }
                UInt16 tempStart = (UInt16)(YFGWAutoMappingBaseAddr + (addr * size));
                if (AddRegisterData(parameter, tempStart) == false)
                {
                    return;
                }
                addr++;
            }
        }

        /// <summary>
        /// Same stride rule from BBRAutoMappingBaseAddr. With three BBRs of raw size 8 in PureValue
        /// mode, the starts are 30, 39 and 48. The first failing AddRegisterData stops the
        /// remaining BBRs.
        /// </summary>
        private void AddBBRParameterForAutoMapping(List<string> bbrParameterList)
        {
            int addr = 0;
            foreach (string parameter in bbrParameterList)
            {
                int size = SamplingDataFunc.GetParameterRawSize(parameter);
                if (currentData.ModebusConfiguration.MappingType == CFGModbusMappingType.PureValue)
                {
                    size = size + 1;
                }
                UInt16 tempStart = (UInt16)(BBRAutoMappingBaseAddr + (addr * size));
                if (AddRegisterData(parameter, tempStart) == false)
                {
                    return;
                }
                addr++;
            }
        }

        /// <summary>
        /// Packs the sorted object parameters from DEVAutoMappingBaseAddr. A parameter follows the
        /// previous one directly when only the device tag (segment 0) differs. Otherwise a gap of
        /// the previous size times NumBetweenTwoParemetersWhenAutoMapping is inserted first. The
        /// device statuses are then placed one after another, after one more gap.
        /// </summary>
        private void AddObjParameterForAutoMapping(List<string> objParameterList, List<string> devStatusParameterList)
        {
            int startAddr = DEVAutoMappingBaseAddr;
            int pSize = 0;
            foreach (string parameter in objParameterList)
            {
                int size = SamplingDataFunc.GetParameterRawSize(parameter);
                if (currentData.ModebusConfiguration.MappingType == CFGModbusMappingType.PureValue)
                {
                    size = size + 1;
                }

                //Calc start addr
                if(objParameterList.IndexOf(parameter)>=1)
                {
                    string[] paraArr = parameter.Split('.');
                    string[] paraArr_temp = objParameterList[objParameterList.IndexOf(parameter)-1].Split('.');
                    bool isSameObj = true;
                    for(int i = 1; i < paraArr.Length; i++)
                    {
                        if(paraArr[i] != paraArr_temp[i])
                        {
                            isSameObj = false;
                        }
                    }

                    // For example, with PureValue size 3, A.U1.AI.PV goes to 500 and B.U1.AI.PV to
                    // 503. A.U1.AI.READBACK differs from the previous entry beyond the device tag,
                    // so it goes to 506 + 3 * 10 = 536.
                    if(isSameObj == false)
                    {
                        startAddr = startAddr + pSize * NumBetweenTwoParemetersWhenAutoMapping;
                    }
                }

                if (AddRegisterData(parameter, (UInt16)startAddr) == false)
                {
                    return;
                }
                startAddr = startAddr + size;
                pSize = size;
            }

            // The gap uses the size of the last object placed, or 0 if there were none, in which
            // case the statuses start at 500.
            startAddr = startAddr + pSize * NumBetweenTwoParemetersWhenAutoMapping;

            foreach (string parameter in devStatusParameterList)
            {
                int size = SamplingDataFunc.GetParameterRawSize(parameter);
                if (currentData.ModebusConfiguration.MappingType == CFGModbusMappingType.PureValue)
                {
                    size = size + 1;
                }
                if (AddRegisterData(parameter, (UInt16)startAddr) == false)
                {
                    return;
                }
                startAddr = startAddr + size;
            }
        }

        /// <summary>
        /// Orders the object paths in passes. First they are grouped by CF vendor and model in
        /// order of first appearance. Then, inside each contiguous group, they are sorted by TSAP
        /// ID, then object ID, then attribute ID (NewestDevMapping only), and finally by device
        /// tag. Each later pass swaps only within the run the earlier passes made contiguous, and
        /// the inner loop breaks at the first neighbour outside that run.
        /// </summary>
        private void SortForObjParameterList_new(ref List<string> objParameterList)
        {
            List<string> sortedObjList = new List<string>();
            List<int> idList = new List<int>();

            //Sort by Vendor and Model
            for (int i = 0; i < objParameterList.Count; i++)
            {
                // idList holds the indices already copied as part of an earlier group, so each
                // path is copied exactly once.
                if (idList.Contains(i) == false)
                {
                    sortedObjList.Add(objParameterList[i]);
                    cfFiles para = SamplingDataFunc.GetCFFileFromParameter(objParameterList[i], currentData);

                    for (int j = i+1; j < objParameterList.Count; j++)
                    {
                        if (idList.Contains(j) == false)
                        {
                            cfFiles para_temp = SamplingDataFunc.GetCFFileFromParameter(objParameterList[j], currentData);
                            if ((string.Compare(para.vendor, para_temp.vendor) == 0) && (string.Compare(para.model, para_temp.model) == 0))
                            {
                                sortedObjList.Add(objParameterList[j]);
                                idList.Add(j);
                            }
                        }
                    }
                }
            }
            // Assigning the ref parameter hands the regrouped list back to AutoMapping.
            objParameterList = sortedObjList;

            //Sort by UAP
            for (int i = 0; i < objParameterList.Count; i++)
            {
                cfObjsForDB para = SamplingDataFunc.GetCFObjFromParameter(objParameterList[i], currentData);
                for (int j = i+1; j < objParameterList.Count; j++)
                {
                    cfObjsForDB para_temp = SamplingDataFunc.GetCFObjFromParameter(objParameterList[j], currentData);
                    if (string.Compare(para.CF_Model, para_temp.CF_Model) != 0||
                        string.Compare(para.CF_Vendor, para_temp.CF_Vendor) != 0)
                    {
                        break; 
                    }

                    // After a swap, para is reloaded so later comparisons use the new occupant of
                    // position i. The pass works like a selection sort within the run.
                    if (para.nTSAPID > para_temp.nTSAPID)
                    {
                        string temp = objParameterList[j];
                        objParameterList[j] = objParameterList[i];
                        objParameterList[i] = temp;
                        para  = SamplingDataFunc.GetCFObjFromParameter(objParameterList[i], currentData);
                    }
                }
            }

            //Sort by OBJ
            for (int i = 0; i < objParameterList.Count; i++)
            {
                cfObjsForDB para = SamplingDataFunc.GetCFObjFromParameter(objParameterList[i], currentData);
                for (int j = i+1; j < objParameterList.Count; j++)
                {
                    cfObjsForDB para_temp = SamplingDataFunc.GetCFObjFromParameter(objParameterList[j], currentData);
                    
                    if (string.Compare(para.CF_Vendor, para_temp.CF_Vendor) != 0 ||
                        string.Compare(para.CF_Model, para_temp.CF_Model) != 0 ||
                        para.nTSAPID != para_temp.nTSAPID)
                    {
                        break;
                    }

                    if (para.nObjID > para_temp.nObjID)
                    {
                        string temp = objParameterList[j];
                        objParameterList[j] = objParameterList[i];
                        objParameterList[i] = temp;
                        para=SamplingDataFunc.GetCFObjFromParameter(objParameterList[i], currentData);
                    }
                }
            }

            //Sort by PARA if para == newest
            if (currentData.ModebusConfiguration.ReadParamAssignment == CFGModbusReadParamAssign.NewestDevMapping)
            {
                for (int i = 0; i < objParameterList.Count; i++)
                {
                    cfObjsForDB para = SamplingDataFunc.GetCFObjFromParameter(objParameterList[i], currentData);
                    for (int j = i+1; j < objParameterList.Count; j++)
                    {
                        cfObjsForDB para_temp = SamplingDataFunc.GetCFObjFromParameter(objParameterList[j], currentData);

                        if (string.Compare(para.CF_Vendor, para_temp.CF_Vendor) != 0 ||
                            string.Compare(para.CF_Model, para_temp.CF_Model) != 0 ||
                            para.nTSAPID != para_temp.nTSAPID ||
                            para.nObjID != para_temp.nObjID)
                        {
                            break;
                        }

                        if (para.nAttrID > para_temp.nAttrID)
                        {
                            string temp = objParameterList[j];
                            objParameterList[j] = objParameterList[i];
                            objParameterList[i] = temp;
                            para=SamplingDataFunc.GetCFObjFromParameter(objParameterList[i], currentData);
                        }
                    }
                }
            }

            //Sort by PARA name
            for (int i = 0; i < objParameterList.Count; i++)
            {
                cfObjsForDB para = SamplingDataFunc.GetCFObjFromParameter(objParameterList[i], currentData);
                for (int j = i+1; j < objParameterList.Count; j++)
                {
                    cfObjsForDB para_temp = SamplingDataFunc.GetCFObjFromParameter(objParameterList[j], currentData);
                    // Segment 0 of a path is the device tag. Under NewestDevMapping this pass
                    // orders devices that share an attribute ID; under OldestDevMapping it orders
                    // them within the same object. The comparison is ordinal.
                    string intextPara = objParameterList[i].Split('.')[0];
                    string intextPara_temp = objParameterList[j].Split('.')[0];

                    if (string.Compare(para.CF_Vendor, para_temp.CF_Vendor) != 0 ||
                        string.Compare(para.CF_Model, para_temp.CF_Model) != 0 ||
                        para.nTSAPID != para_temp.nTSAPID ||
                        para.nObjID != para_temp.nObjID)
                    {
                        break;
                    }

                        if (((currentData.ModebusConfiguration.ReadParamAssignment == CFGModbusReadParamAssign.NewestDevMapping) &&
                             (para.nAttrID == para_temp.nAttrID)) || (currentData.ModebusConfiguration.ReadParamAssignment == CFGModbusReadParamAssign.OldestDevMapping))
                        {
                            if (String.Compare(intextPara, intextPara_temp, StringComparison.Ordinal) > 0) //para[i] > para[j]
                            {
                            string temp = objParameterList[j];
                            objParameterList[j] = objParameterList[i];
                            objParameterList[i] = temp;
                            para =  SamplingDataFunc.GetCFObjFromParameter(objParameterList[i], currentData);
                        }
                    }
                }
            }
        }


        #endregion


        #endregion

        #region For interface between FWMC
        /// <summary>
        /// Lists every selectable entry in the tree, whether it is mapped or not. A status child
        /// gives one entry whose Paratype is its tag, compared case-insensitively. A UAP child
        /// gives one "PUBLISH" entry per non-invalid object, carrying the UAP and "obj.attr" tags.
        /// IsInput follows the page only under OldestDevMapping and is false otherwise.
        /// </summary>
        public List<ModbusParameter> GetAllParameters()
        {
            List<ModbusParameter> paraList = new List<ModbusParameter>();
            foreach (TreeNode slaveNode in treeViewSettingObjView.Nodes) // Slave Nodes
            {
                foreach (TreeNode obj in slaveNode.Nodes) // Objs
                {
                    if (String.Compare((string)obj.Tag, "GW_STATUS", true) == 0 ||
                        String.Compare((string)obj.Tag, "BBR_STATUS", true) == 0 ||
                        String.Compare((string)obj.Tag, "DEV_STATUS", true) == 0)
                    {
                        ModbusParameter para = new ModbusParameter();
                        if (currentData.ModebusConfiguration.ReadParamAssignment == CFGModbusReadParamAssign.OldestDevMapping)
                        {
                            para.IsInput = isInputRegister;
                        }else{
                            para.IsInput = false;
                        }
                        para.TagID = (string)slaveNode.Tag;
                        para.Paratype = (string)obj.Tag;
                        paraList.Add(para);
                    }
                    else
                    {
                        foreach (TreeNode attr in obj.Nodes) // Attributes
                        {
                            if (attr.ForeColor != AppConst.invalidNodeColor)
                            {
                                ModbusParameter para = new ModbusParameter();
                                if (currentData.ModebusConfiguration.ReadParamAssignment == CFGModbusReadParamAssign.OldestDevMapping)
                                {
                                    para.IsInput = isInputRegister;
                                }
                                else
                                {
                                    para.IsInput = false;
                                }
                                para.TagID = (string)slaveNode.Tag;
                                para.Paratype = "PUBLISH";
                                para.UapID = (string)obj.Tag;
                                para.ParaName = (string)attr.Tag;
                                paraList.Add(para);
                            }
                        }
                    }
                }
            }
            return paraList;
        }
        #endregion

        /// <summary>
        /// A row can start a move only if it is mapped and its label does not contain ".status".
        /// Value rows and unlabelled middle registers of a mapping can be dragged.
        /// </summary>
        private void OnListViewRegisterView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            ListViewItem item = e.Item as ListViewItem;
            if (item != null)
            {
                if ((parameterListForRegisterView[(UInt16)startAddr + item.Index].Flag != "") &&
                    parameterListForRegisterView[(startAddr + item.Index)].Text.Contains(".status") == false)
                {
                    this.DoDragDrop(e.Item, DragDropEffects.Move);
                }
            }
        }

        /// <summary>
        /// Keeps each box within 0..65535 as the user types. Text that parses but is out of range,
        /// such as "70000" (five digits fit MaxLength), is replaced by the current window value for
        /// that box. The check applies only to non-empty text made of single-byte characters.
        /// </summary>
        private void OnTextBoxStartAddr_TextChanged(object sender, EventArgs e)
        {
            TextBox textbox = sender as TextBox;
            if (textbox != null)
            {
                if ((textbox.Text.Length == Encoding.Default.GetByteCount(textbox.Text)) && (textbox.Text != ""))
                {
                    int address = int.Parse(textbox.Text);
                    if (address < 0 || address > UInt16.MaxValue)
                    {
                        if (textbox == textBoxStartAddr)
                        {
                            textbox.Text = startAddr.ToString();
                        }
                        else if (textbox == textBoxEndAddr)
                        {
                            textbox.Text = endAddr.ToString();
                        }
                    }
                }
            }
        }

        // config window TreeView's node mouse double click event handler
        private void treeViewSettingObjView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only nodes whose label ends in "]", meaning they carry an address range, are
            // handled. Reading Items[0] and the last item makes the virtual list raise
            // RetrieveVirtualItem to supply them. If the address lies outside the filter window,
            // confirming warning 616 switches the filter off first; any other answer aborts.
            if (e.Node.Text.EndsWith("]"))
            {
                // This local shadows the filter field for the rest of the method and holds the
                // node's own start address.
                UInt16 startAddr = getAddrFromNodeText(e.Node.Text);
                // check parameter's address out of View's start and end address.
                UInt16 topAddr = UInt16.Parse(listViewRegisterView.Items[0].SubItems[0].Text);
                UInt16 bottomAddr = UInt16.Parse(listViewRegisterView.Items[listViewRegisterView.Items.Count - 1].SubItems[0].Text);
                if (startAddr < topAddr || startAddr > bottomAddr)
                {
                    if (DialogResult.OK == YFGWMessageBox.Show(MessageType.Warning, CFGErrorHandler.GetErrorString(616)))
                    {
                        EnableFilter(false);
                    }
                    else
                    {
                        return;
                    }
                }
                // get register[start addr] list item
                ListViewItem listItem = null;
                // A linear search over the rows that can visit up to 65536 virtual items, each
                // built on demand by RetrieveVirtualItem.
                for (int i = 0; i < listViewRegisterView.Items.Count; i++)
                {
                    if (UInt16.Parse(listViewRegisterView.Items[i].SubItems[0].Text) == startAddr)
                    {
                        listItem = listViewRegisterView.Items[i];
                        break;
                    }
                }
                // show parameter on top of Modbus register view.
                if (listItem != null)
                {
                    listViewRegisterView.EnsureVisible(0);
                    listViewRegisterView.TopItem = listItem;
                }
            }
        }

        /// <summary>
        /// Splitting on ':', '-' and ']' makes element 1 the start address. "AI.PV[h:500 - 501]"
        /// splits into "AI.PV[h", "500 ", " 501" and "", so the result is 500, and the trailing
        /// space is accepted by UInt16.TryParse. When parsing fails, 0 is returned.
        /// </summary>
        private UInt16 getAddrFromNodeText(string strNodeText)
        {
            UInt16 startAddr = 0;
            UInt16.TryParse(strNodeText.Split(new char[]{':', '-', ']'})[1], out startAddr);
            return startAddr;
        }


    }
}
