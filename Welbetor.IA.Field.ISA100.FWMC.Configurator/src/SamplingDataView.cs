/*
 * Lets the user choose which device parameters are sampled, using two tree views. The left tree
 * lists the available attributes, grouped first by UAP and then by object. The right tree lists CO
 * objects (on the read page) or DO objects (on the write page) under the same UAP roots, and each
 * object gets six fixed child nodes; the sixth, "Parameters", holds the chosen entries as
 * "object.attribute" text. A settings control, created for each object and hosted inside the right
 * tree view, is moved and shown by the draw, expand and collapse handlers. A caller optionally
 * switches to write mode, fills both trees with UpdateCFObject, validates with CheckParameterNum
 * and CheckConfigValue, and reads the result back with GetSettingObject. The field currentNode is
 * shared by every add and remove path as the "Parameters" node that receives new entries.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class SamplingDataView : UserControl
    {
        public delegate void DeleteParameter(List<string> parameters);//this is for delete function of the output ouput itme need to update
        /// <summary>
        /// Raised with one "UAP.object.attribute" string for each entry, before those nodes are
        /// removed from the right tree, so subscribers still see the data while it is being
        /// deleted.
        /// </summary>
        public event DeleteParameter OnDeleteParameter;
        /// <summary>
        /// The "Parameters" node (index 5 of an object node at level 1) that add operations write
        /// into. It is reset to null by UpdateCFObject, then pointed at the first object's list; a
        /// right-tree click moves it.
        /// </summary>
        private TreeNode currentNode =new TreeNode();
        /// <summary>
        /// Set to true whenever entries are added or removed; CheckValueChanged combines it with
        /// the Changed flags of the settings controls.
        /// </summary>
        private bool changed;
        /// <summary>
        /// Selects the initial type of the settings controls, the placeholder text for empty UAPs
        /// and the value type used when loading saved settings, so it must be set before
        /// UpdateCFObject runs.
        /// </summary>
        private bool isReadPage = true;
        /// <summary>
        /// Node whose colours were changed when the right tree lost focus; the click and leave
        /// handlers later restore it to white on black.
        /// </summary>
        private TreeNode rightFocusNode;
        private TreeNode leftFocusNode;
        public SamplingDataView()
        {
            InitializeComponent();
        }

        public void SetPropertiesForWritePage()//if this view is used in the write page,please set write property
        {
            // Call this before UpdateCFObject; settings controls already created keep the
            // read-page type they were given.
            labelParameterType.Text = "Write Parameters:";
            isReadPage = false;
        }

        #region for configuration GUI    //add the configuration dialog for each object node

        /// <summary>
        /// Add the configuration dialog for each object node
        /// </summary>
        private void AddInforConfigurationCtrl(TreeNode objNode,string yfgw410Tag)
        {
            // Only OutOfMemoryException is caught, and it is logged; any other exception
            // propagates to the caller.
            try
            {
                SamplingDataInforConfiguration infoConfigCtrl = new SamplingDataInforConfiguration();
                if (infoConfigCtrl != null)
                {
                    // The Tag links the control back to its object node; the draw, visibility,
                    // load and save code all find a control's object through this reference.
                    infoConfigCtrl.Tag = objNode;
                    // Starts hidden; SetConfigUCVisible shows it once the object node and its UAP
                    // node are both expanded.
                    infoConfigCtrl.Visible = false;
                    if (isReadPage)
                    {
                        infoConfigCtrl.InitValue(CFGSamplingDataType.ReadSamplingData);
                    }
                    else
                    {
                        infoConfigCtrl.InitValue(CFGSamplingDataType.WriteSamplingDataSetting);
                    }
                    // Adding it to the TreeView's own Controls collection makes it a child of the
                    // tree. It is therefore disposed by Clear, and the draw handler can place it
                    // using node bounds.
                    this.treeViewParameterConfig.Controls.Add(infoConfigCtrl);
                    infoConfigCtrl.BringToFront();
                }
            }
            catch (OutOfMemoryException ex)
            {
                // Writes the method name, message and stack trace to the error log.
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }
        #endregion

        #region operate parameterItem between the treeview
        //get Object node from right tree view based on the text
        private TreeNode GetObjNodeByText(string nodeText, string uapName)
        {
            // Matches the UAP by Text but the object by Name. Object nodes in the right tree show
            // a full display name and keep the raw object name in Name.
            foreach (TreeNode node in this.treeViewParameterConfig.Nodes)
            {
                if (node.Text == uapName)
                {
                    foreach (TreeNode objNode in node.Nodes)
                    {
                        if (objNode.Name == nodeText)
                        {
                            return objNode;
                        }
                    }
                }
            }
            return null;
        }

        //add the parameter to the right tree view while click the single add button
        private void OnButtonSingleAdd_Click(object sender, System.EventArgs e)
        {
            AddSingleObj();
        }

        private void AddSingleObj()
        {
            TreeNode selectNode = this.treeViewParameterSelect.SelectedNode;
            // Only a level-2 node (an attribute under an object under a UAP) can be added;
            // clicking a UAP or an object does nothing.
            if (selectNode != null && selectNode.Level == 2)//select object
            {
                // The attribute's UAP must match the UAP of the current target list; otherwise
                // CheckUAPIsMatch reports an error and nothing is added.
                if (!CheckUAPIsMatch(selectNode.Parent.Parent))
                {
                    return;
                }
                else
                {
                    string rootNodeText = selectNode.Parent.Parent.Text;
                    // Builds the entry text from the object and attribute names, e.g. object "X"
                    // and attribute "PV" give "X.PV", the same form that
                    // GetObjectByBlockDescription later splits on '.'.
                    string parameter = selectNode.Parent.Text + "." + selectNode.Text;
                    AddParameter(parameter, rootNodeText);
                }
            }
        }

        //add the parameter to the right tree view while click the all add button
        private void OnButtonAllAdd_Click(object sender, System.EventArgs e)
        {
            // AddAllObjForSelectNode only acts when a UAP root (level 0) is selected, and then it
            // adds every attribute of every object under it.
            TreeNode selectNode = this.treeViewParameterSelect.SelectedNode;
            AddAllObjForSelectNode(selectNode, false);
        }

        /// <summary>
        /// Fills the right tree with every Standard attribute of each UAP, placing each UAP's
        /// attributes in the "Parameters" list of its first object. It skips everything when any
        /// custom attribute exists.
        /// </summary>
        public void AddAllObjForDefault()
        {
            //if custom object exist ,so no defaultObj added
            if (IsContainsCustomObjInFile())
            {
                // A single Custom attribute anywhere in the left tree stops all default entries
                // from being added.
                return;
            }
            foreach (TreeNode node in this.treeViewParameterSelect.Nodes)
            {
                foreach (TreeNode configNode in this.treeViewParameterConfig.Nodes)
                {
                    if (node.Text == configNode.Text)
                    {
                        // A UAP that has no objects holds only a placeholder node with no
                        // children, and this check skips it so that Nodes[5] is reached only on a
                        // real object.
                        if (configNode.Nodes.Count > 0 && configNode.Nodes[0].Nodes.Count > 0)
                        {
                            // Aims the target at the first object's "Parameters" node, so that
                            // CheckUAPIsMatch passes for this UAP and AddParameter writes there.
                            currentNode = configNode.Nodes[0].Nodes[5];
                            AddAllObjForSelectNode(node, true);
                        }
                        break;
                    }
                }
            }
            // Puts the target back on the first UAP's first object, the same default that
            // UpdateCFObject sets.
            if (this.treeViewParameterConfig.Nodes.Count > 0 && this.treeViewParameterConfig.Nodes[0].Nodes.Count > 0 && this.treeViewParameterConfig.Nodes[0].Nodes[0].Nodes.Count > 0)
            {
                currentNode = this.treeViewParameterConfig.Nodes[0].Nodes[0].Nodes[5];
            }
        }

        private bool IsContainsCustomObjInFile()
        {
            bool flag = false;
            foreach (TreeNode node in this.treeViewParameterSelect.Nodes)
            {
                foreach (TreeNode objNode in node.Nodes)
                {
                    foreach (TreeNode node2 in objNode.Nodes)
                    {
                        // Returns true on the first attribute whose name is classed as Custom; the
                        // flag then breaks out of all three nested loops.
                        if (CFFunc.GetAttrTypeByAttrName(SamplingDataFunc.GetAttrNameFromString(node2.Text)) == CFGAttrType.Custom)
                        {
                            flag = true;
                            break;
                        }
                    }
                    if (flag)
                    {
                        break;
                    }
                }
                if (flag)
                {
                    break;
                }
            }
            return flag;
        }
        private void AddAllObjForSelectNode(TreeNode selectNode, bool isForDefault)
        {

            // Non-root selections are ignored. The UAP check runs once, before any attribute is
            // added.
            if (selectNode != null && selectNode.Level == 0)
            {
                if (!CheckUAPIsMatch(selectNode))
                {
                    return;
                }

                foreach (TreeNode objNode in selectNode.Nodes)
                {
                    foreach (TreeNode attrNode in objNode.Nodes)
                    {
                        // In default mode only Standard attributes are added; a manual ">>" adds
                        // every attribute, custom ones included.
                        if (isForDefault)
                        {
                            if (CFFunc.GetAttrTypeByAttrName(SamplingDataFunc.GetAttrNameFromString(attrNode.Text)) == CFGAttrType.Standard)
                            {
                                string parameter = objNode.Text + "." + attrNode.Text;
                                AddParameter(parameter, selectNode.Text);
                            }
                        }
                        else
                        {
                            string parameter = objNode.Text + "." + attrNode.Text;
                            AddParameter(parameter, selectNode.Text);
                        }
                    }
                }
            }
        }

        private bool CheckUAPIsMatch(TreeNode uapNode)
        {
            // Reports error 607 and returns false when the current target list lies under a
            // different UAP; with no target (null), every UAP passes.
            int errorId = 607;
            if (!isReadPage)
            {
                errorId = 607;
            }
            bool isSuccess = true;
            if (currentNode != null && currentNode.Parent.Parent.Text != uapNode.Text)
            {
                CFGErrorHandler.handle(errorId);
                isSuccess = false;
            }
            return isSuccess;
        }

        private void AddParameter(string parameter, string rootNodeText)
        {
            if (currentNode != null)
            {
                // Silently ignores an entry for another UAP; the single and all add paths have
                // already reported this through CheckUAPIsMatch.
                if (currentNode.Parent.Parent.Text != rootNodeText)
                {
                    return;
                }
                // Scans the "Parameters" list of every object in the same UAP, so an entry can
                // appear under only one object of that UAP and a repeated add changes nothing.
                foreach (TreeNode objNode in currentNode.Parent.Parent.Nodes)
                {
                    foreach (TreeNode node in objNode.Nodes[5].Nodes)
                    {
                        if (node.Text == parameter)
                        {
                            return;
                        }
                    }
                }
                
                // Adds a plain text node at level 3 with no Tag; saving looks the entry up again
                // by its text.
                currentNode.Nodes.Add(parameter);
                changed = true;
            }
            // Runs even when nothing was added, which keeps every node visible; the expand event
            // also updates which settings controls are shown.
            this.treeViewParameterConfig.ExpandAll();
        }

        //remove the parameter from the right tree view while click the all remove button
        private void OnButtonAllRemove_Click(object sender, System.EventArgs e)
        {
            if (currentNode != null)
            {
                List<string> parameters = new List<string>();
                //get the list of parameters and update to datatable
                foreach (TreeNode node in currentNode.Nodes)
                {
                    // Goes up three levels from entry to Parameters to object to UAP, so the event
                    // receives "UAP.object.attribute".
                    parameters.Add(node.Parent.Parent.Parent.Text + "." + node.Text);
                }
                // The event fires before Clear, and only when a subscriber exists.
                if (OnDeleteParameter != null)
                {
                    OnDeleteParameter(parameters);
                }
                currentNode.Nodes.Clear();
                changed = true;
            }
        }

        //remove the parameter from the right tree view while click the single remove button
        private void OnButtonSingleRemove_Click(object sender, System.EventArgs e)
        {
            TreeNode selectNode = this.treeViewParameterConfig.SelectedNode;
            DeleteNode(selectNode);
        }

        private void DeleteNode(TreeNode node)
        {
            // Only level-3 entry nodes are removable; double-clicking a UAP, an object or a fixed
            // child does nothing.
            if (node != null && node.Level == 3)
            {
                List<string> parameters = new List<string>();
                // A list with one element, in the same "UAP.object.attribute" form used by the
                // remove-all path.
                parameters.Add(node.Parent.Parent.Parent.Text + "." + node.Text);
                if (OnDeleteParameter != null)
                {
                    OnDeleteParameter(parameters);
                }
                node.Remove();
                changed = true;
            }
        }
        #endregion

        #region update controls by CFFileObject

        //parse the cf file info to the 2 tree view
        public void UpdateCFObject(List<cfObjsForDB> CFFileObjectList, List<SamplingConfigurationSettingData.SettingObjectData> settingDataList, LocalData currentData, CFGSamplingDataType dataType)
        {
            // Cleared first so that no add or remove in the rebuild can target a node from the old
            // tree that is about to be discarded.
            currentNode = null;
            // Clear removes every node from both trees and disposes every settings control, so
            // each call rebuilds the view from scratch.
            this.Clear();
            //add readside tree view
            switch (dataType)
            {
                case CFGSamplingDataType.ReadSamplingData:
                    AddReadData(CFFileObjectList, currentData.YFGW410Settings.DeviceTag);
                    break;
                case CFGSamplingDataType.WriteSamplingDataSetting:
                    AddWriteData(CFFileObjectList, currentData.YFGW410Settings.DeviceTag);
                    break;
            }

            //add configuration information for object in the settingdataList
            AddSettingObject(settingDataList, currentData);

            //set the currentnode
            if (this.treeViewParameterConfig.Nodes.Count > 0 && this.treeViewParameterConfig.Nodes[0].Nodes.Count > 0 && this.treeViewParameterConfig.Nodes[0].Nodes[0].Nodes.Count > 0)
            {
                // Default target is the "Parameters" node (index 5) of the first object in the
                // first UAP; when the tree has no objects it stays null.
                currentNode = this.treeViewParameterConfig.Nodes[0].Nodes[0].Nodes[5];
            }
            AddInforForEmptyUAP();
            this.treeViewParameterConfig.ExpandAll();
            this.treeViewParameterSelect.ExpandAll();
        }

        /// <summary>
        /// Gives each UAP that has no objects a single placeholder node. The node has no children,
        /// so the object-level code that checks for children skips it.
        /// </summary>
        private void AddInforForEmptyUAP()
        {
            string text = "";
            if (isReadPage)
            {
                text = "No Concentrator Object exist";
            }
            else
            {
                text = "No Dispersion Object exist";
            }
            foreach (TreeNode configNode in this.treeViewParameterConfig.Nodes)
            {
                if (configNode.Nodes.Count == 0)
                {
                    TreeNode tmp = new TreeNode(text);
                    configNode.Nodes.Add(tmp);
                }
            }
        }

        //add the object and custom attribute to the tree view in readside
        private void AddReadData(List<cfObjsForDB> CFFileObjectList, string yfgw410Tag)
        {
            //add the uap
            AddRootNodeForTreeView(CFFileObjectList);
            foreach (cfObjsForDB cfInfo in CFFileObjectList)
            {

                //find ai and listed command object add to left
                if (cfInfo.Attrname.Contains("DIAG_STATUS")
                    || cfInfo.Attrname.Contains("PV")
                    || cfInfo.Attrname.Contains("PV_B")
                    || cfInfo.Attrname.Contains("READBACK")
                    || cfInfo.Attrname.Contains("READBACK_B"))
                {
                    // Each matching record makes a new object node holding one attribute, so an
                    // object with several such attributes shows up as several nodes with the same
                    // name.
                    TreeNode objNode = new TreeNode(cfInfo.objName);
                    objNode.Tag = cfInfo.nObjID;
                    TreeNode paraNode = new TreeNode(cfInfo.Attrname);
                    paraNode.Tag = cfInfo.nAttrID;
                    objNode.Nodes.Add(paraNode);
                    objNode.Tag = cfInfo.nObjID;
                    AddObjNodeForTreeView(objNode, cfInfo.nTSAPID, this.treeViewParameterSelect);
                    continue;
                }

                //find co object and add to the right treeview
                if (cfInfo.nObjtype == 4)
                {
                    // The node shows the full CO name but keeps the raw object name in Name, which
                    // GetObjNodeByText and GetSettingObject rely on.
                    TreeNode objNode = new TreeNode(CFFunc.GetFullNameOfCO(cfInfo));
                    // Object-type 4 records go to the right tree only when their attribute name
                    // did not match the left-tree filter above, because that branch ends with
                    // continue.
                    objNode.Name = cfInfo.objName;
                    AddChildNodeForCOAndDONode(objNode);
                    AddInforConfigurationCtrl(objNode,yfgw410Tag);
                    AddObjNodeForTreeView(objNode, cfInfo.nTSAPID, this.treeViewParameterConfig);
                    continue;
                }
            }
            SortAllTreeViewObjNode();
            foreach (cfObjsForDB cfInfo in CFFileObjectList)
            {
                // This pass only makes sure an object node exists for every object that has a
                // Custom attribute, so that the next pass has a parent to attach to.
                if (CFFunc.GetAttrTypeByAttrName(cfInfo.Attrname) == CFGAttrType.Custom)
                {
                    //if custom F0XXX not add, add it first
                    if (!CheckObjNodeIsAddedOnSelectTreeView(cfInfo.objName))
                    {
                        TreeNode objNode = new TreeNode(cfInfo.objName);
                        objNode.Tag = cfInfo.nObjID;
                        AddObjNodeForTreeView(objNode, cfInfo.nTSAPID, this.treeViewParameterSelect);
                    }
                }
            }
            //add custom object
            foreach (cfObjsForDB cfInfo in CFFileObjectList)
            {
                if (CFFunc.GetAttrTypeByAttrName(cfInfo.Attrname) == CFGAttrType.Custom)
                {
                    // Custom attributes show their size in brackets, e.g. an attribute "X" of size
                    // 4 appears as "X(4)".
                    TreeNode attrNode = new TreeNode(cfInfo.Attrname + "(" + cfInfo.nAttrSize.ToString() + ")");
                    attrNode.Tag = cfInfo.nAttrID;
                    AddCustomAttrNodeForSelectTreeView(attrNode, cfInfo.nTSAPID, cfInfo.nObjID);
                }
            }
        }

        private void SortAllTreeViewObjNode()
        {
            SortTreeViewObjNode(this.treeViewParameterSelect);
            SortTreeViewObjNode(this.treeViewParameterConfig);
        }

        private void SortTreeViewObjNode(TreeView tvCtrl)
        {
        }
        //add the object and custom attribute to the tree view in writeside
        private void AddWriteData(List<cfObjsForDB> CFFileObjectList, string yfgw410Tag)
        {
            //add the uap
            AddRootNodeForTreeView(CFFileObjectList);

            // Write-side version of AddReadData: OP attributes go to the left tree and object-type
            // 5 (DO) records to the right tree, and custom attributes follow the same two-pass
            // process.
            foreach (cfObjsForDB cfInfo in CFFileObjectList)
            {

                //find listed command object add to left
                if (cfInfo.Attrname.Contains("OP")
                    || cfInfo.Attrname.Contains("OP_B"))
                {
                    TreeNode objNode = new TreeNode(cfInfo.objName);
                    TreeNode paraNode = new TreeNode(cfInfo.Attrname);
                    objNode.Nodes.Add(paraNode);
                    objNode.Tag = cfInfo.nObjID;
                    paraNode.Tag = cfInfo.nAttrID;
                    AddObjNodeForTreeView(objNode, cfInfo.nTSAPID, this.treeViewParameterSelect);
                    continue;
                }

                //find do object and add to the right treeview
                if (cfInfo.nObjtype == 5)
                {
                    // Displays the full DO name and keeps the raw name in Name for lookups, as on
                    // the read side.
                    TreeNode objNode = new TreeNode(CFFunc.GetFullNameOfDO(cfInfo));
                    objNode.Name = cfInfo.objName;
                    AddChildNodeForCOAndDONode(objNode);
                    AddInforConfigurationCtrl(objNode,yfgw410Tag);
                    AddObjNodeForTreeView(objNode, cfInfo.nTSAPID, this.treeViewParameterConfig);
                    continue;

                }
            }
            SortAllTreeViewObjNode();
            // Makes sure an object node exists for every object that has a Custom attribute before
            // the attributes are attached.
            foreach (cfObjsForDB cfInfo in CFFileObjectList)
            {
                if (CFFunc.GetAttrTypeByAttrName(cfInfo.Attrname) == CFGAttrType.Custom)
                {
                    //if custom F0XXX not add, add it first
                    if (!CheckObjNodeIsAddedOnSelectTreeView(cfInfo.objName))
                    {
                        TreeNode objNode = new TreeNode(cfInfo.objName);
                        objNode.Tag = cfInfo.nObjID;
                        AddObjNodeForTreeView(objNode, cfInfo.nTSAPID, this.treeViewParameterSelect);
                    }
                }
            }
            //add custom object
            foreach (cfObjsForDB cfInfo in CFFileObjectList)
            {
                if (CFFunc.GetAttrTypeByAttrName(cfInfo.Attrname) == CFGAttrType.Custom)
                {
                    TreeNode attrNode = new TreeNode(cfInfo.Attrname + "(" + cfInfo.nAttrSize.ToString() + ")");
                    attrNode.Tag = cfInfo.nAttrID;
                    AddCustomAttrNodeForSelectTreeView(attrNode, cfInfo.nTSAPID, cfInfo.nObjID);
                }
            }
        }


        //add the object information ,the select parameter to the right tree view
        private void AddSettingObject(List<SamplingConfigurationSettingData.SettingObjectData> settingDataList, LocalData currentData)
        {
            foreach (SamplingConfigurationSettingData.SettingObjectData obj in settingDataList)
            {
                // Resolves each saved object to its file record, then finds its node through the
                // UAP name and the raw object name.
                cfObjsForDB temObj = SamplingDataFunc.GetObjectInfoFormSettingOBJ(obj, currentData);
                // Saved objects with no matching node in the right tree are skipped, together with
                // their parameters and settings.
                TreeNode objNode = GetObjNodeByText(temObj.objName, CommonAlgorithm.GetStringFromTSAPID(temObj.nTSAPID));
                if (objNode != null)
                {
                    foreach (SamplingConfigurationSettingData.ParameterData para in obj.ParameterList)
                    {
                        cfObjsForDB temPara = SamplingDataFunc.GetObjectInfoFormPara(obj, para, currentData);
                        // Restored entries are added straight to the "Parameters" node and bypass
                        // the duplicate check in AddParameter.
                        objNode.Nodes[5].Nodes.Add(temPara.objName + "." + temPara.Attrname);
                    }

                    foreach (Control conl in this.treeViewParameterConfig.Controls)
                    {
                        // Finds the settings control that AddInforConfigurationCtrl tagged with
                        // this object node, loads the saved values into it, and stops at the first
                        // match.
                        if ((TreeNode)conl.Tag == objNode)
                        {
                            if (isReadPage)
                            {
                                ((SamplingDataInforConfiguration)conl).UpdateValue(
                                    obj.UpdatePolicy, obj.PublicationPeriod,
                                    obj.StaleLimit, obj.RetryMode, CFGSamplingDataType.ReadSamplingData);
                            }
                            else
                            {
                                ((SamplingDataInforConfiguration)conl).UpdateValue(
                                    obj.UpdatePolicy, obj.PublicationPeriod,
                                    obj.StaleLimit, obj.RetryMode, CFGSamplingDataType.WriteSamplingDataSetting);
                            }
                            break;
                        }
                    }
                }
            }
        }

        //add child node for co or do node
        private void AddChildNodeForCOAndDONode(TreeNode objNode)
        {
            // The order of these six children is fixed: index 0 positions the settings control and
            // index 5 is the "Parameters" list used throughout this class.
            objNode.Nodes.Add("Update Policy");
            objNode.Nodes.Add("Publication Period (Sec)");
            objNode.Nodes.Add("Stale Limit (Times)");
            objNode.Nodes.Add("Retry Mode");
            objNode.Nodes.Add("Destination for data");
            objNode.Nodes.Add("Parameters");

        }


        //add the object node to the tree view
        private void AddObjNodeForTreeView(TreeNode objNode, ushort tsapID, TreeView ctrl)
        {
            // The node goes to the first root whose text equals the UAP name; if no root matches,
            // it is not added to the tree.
            foreach (TreeNode node in ctrl.Nodes)
            {
                string uapName = CommonAlgorithm.GetStringFromTSAPID(tsapID);
                if (node.Text == uapName)
                {
                    node.Nodes.Add(objNode);
                    break;
                }
            }
        }

        //add the custom attribute node to the tree view
        private void AddCustomAttrNodeForSelectTreeView(TreeNode attrNode, ushort tsapID, ushort objID)
        {
            string uapName = CommonAlgorithm.GetStringFromTSAPID(tsapID);
            foreach (TreeNode node in treeViewParameterSelect.Nodes)
            {
                if (node.Text == uapName)
                {
                    foreach (TreeNode objNode in node.Nodes)
                    {
                        // Needs both the object ID stored in Tag and a display name that starts
                        // with "Custom" in any letter case; only the first matching object in the
                        // UAP receives the attribute.
                        if ((ushort)objNode.Tag == objID && objNode.Text.ToUpper().StartsWith("Custom".ToUpper()))
                        {
                            objNode.Nodes.Add(attrNode);
                            break;
                        }
                    }
                    break;
                }
            }
        }

        //get all the uap object from perticular file
        private List<string> GetAllTSAPName(List<cfObjsForDB> CFFileObjectList)
        {
            // Returns each UAP name once, in the order it first appears in the records.
            List<string> tSAPNameList = new List<string>();
            foreach (cfObjsForDB cfInfo in CFFileObjectList)
            {
                string tSAPName = CommonAlgorithm.GetStringFromTSAPID(cfInfo.nTSAPID);
                if (!tSAPNameList.Contains(tSAPName))
                {
                    tSAPNameList.Add(tSAPName);
                }
            }
            return tSAPNameList;
        }

        //if ,check the custom attr is already added
        private bool CheckObjNodeIsAddedOnSelectTreeView(string objName)
        {
            // Looks through every UAP and matches object names only, so a name found under any UAP
            // counts as present.
            foreach (TreeNode uapNode in treeViewParameterSelect.Nodes)
            {
                foreach (TreeNode objNode in uapNode.Nodes)
                {
                    if (objNode.Text == objName)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        //add the uap root node to the treeview
        private void AddRootNodeForTreeView(List<cfObjsForDB> CFFileObjectList)
        {
            // Both trees get the same set of UAP root nodes, one for each distinct name.
            List<string> listUap = GetAllTSAPName(CFFileObjectList);

            foreach (string uapName in listUap)
            {
                this.treeViewParameterSelect.Nodes.Add(uapName);
                this.treeViewParameterConfig.Nodes.Add(uapName);
            }
            // Copies the roots into a list, sorts them with SortTreeViewForUAPNode, clears the
            // tree and adds them back in the sorted order; this is done for the left tree and then
            // the right tree.
            List<TreeNode> nodeList = new List<TreeNode>();
            foreach (TreeNode node in this.treeViewParameterSelect.Nodes)
            {
                nodeList.Add(node);
            }
            CommonAlgorithm.SortTreeViewForUAPNode(nodeList);
            this.treeViewParameterSelect.Nodes.Clear();
            foreach (TreeNode node in nodeList)
            {
                this.treeViewParameterSelect.Nodes.Add(node);
            }

            nodeList.Clear();
            foreach (TreeNode node in this.treeViewParameterConfig.Nodes)
            {
                nodeList.Add(node);
            }
            CommonAlgorithm.SortTreeViewForUAPNode(nodeList);
            this.treeViewParameterConfig.Nodes.Clear();
            foreach (TreeNode node in nodeList)
            {
                this.treeViewParameterConfig.Nodes.Add(node);
            }
        }

        #endregion

        #region othe events

        //remove the parameter with double click
        private void OnTreeViewParameterConfig_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Double-clicking an entry removes it the same way as the "<" button.
            TreeNode selectNode = e.Node;
            DeleteNode(selectNode);
        }

        //select the parameter in the right tree view to add parameter in the left tree view
        private void OnTreeViewRight_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            TreeNode selectNode = e.Node;
            if (selectNode != null)
            {
                // Whatever level is clicked inside an object, the target becomes that object's
                // "Parameters" list; clicking a UAP root leaves the target unchanged.
                switch (selectNode.Level)
                {
                    // The child check skips placeholder nodes, which sit at level 1 but have no
                    // children.
                    case 1:
                        if (selectNode.Nodes.Count > 0)
                        {
                            currentNode = selectNode.Nodes[5];
                        }
                        break;
                    // A fixed child node such as "Update Policy" points to its sibling at index 5.
                    case 2:
                        currentNode = selectNode.Parent.Nodes[5];
                        break;
                    // Clicking an entry targets the list that holds it.
                    case 3:
                        currentNode = selectNode.Parent;
                        break;
                    default:
                        break;
                }
            }

            //focus
            if (rightFocusNode!=null)
            {
                // Clears the highlight that the leave handler set, so the tree's normal selection
                // drawing takes over again.
                rightFocusNode.BackColor = Color.White;
                rightFocusNode.ForeColor = Color.Black;
            }
        }

        
        //get the setting Object from right tree view
        public List<SamplingConfigurationSettingData.SettingObjectData> GetSettingObject(List<cfObjsForDB> CFFileObjectList)
        {
            // Builds one settings record for each object in the right tree that has at least one
            // entry, in tree order.
            List<SamplingConfigurationSettingData.SettingObjectData> settingDataList = new List<SamplingConfigurationSettingData.SettingObjectData>();
            foreach (TreeNode node in this.treeViewParameterConfig.Nodes)
            {
                foreach (TreeNode objNode in node.Nodes)
                {
                    // Skips the childless placeholder nodes of empty UAPs.
                    if (objNode.Nodes.Count > 0)
                    {
                        //generate object node
                        cfObjsForDB cfInfo = GetCoDoByBlockDescription(objNode.Name, node.Text, CFFileObjectList);

                        // Takes the identity fields from the file record found by the raw object
                        // name and UAP. If nothing matches, these come from a default-constructed
                        // record.
                        SamplingConfigurationSettingData.SettingObjectData temSetttingDataObj = new SamplingConfigurationSettingData.SettingObjectData();
                        temSetttingDataObj.CF_Model = cfInfo.CF_Model;
                        temSetttingDataObj.CF_Vendor = cfInfo.CF_Vendor;
                        temSetttingDataObj.ObjectID = cfInfo.nObjID;
                        temSetttingDataObj.nTSAPID = cfInfo.nTSAPID;
                        temSetttingDataObj.nCfRev = cfInfo.nCfRev;
                        temSetttingDataObj.nDevRev = cfInfo.nDevRev;
                        foreach (Control conl in this.treeViewParameterConfig.Controls)
                        {
                            // Reads the policy, period, stale limit and retry mode back out of the
                            // settings control tagged with this object node.
                            if ((TreeNode)conl.Tag == objNode)
                            {
                                ((SamplingDataInforConfiguration)conl).GetValue(ref temSetttingDataObj.UpdatePolicy, ref temSetttingDataObj.PublicationPeriod, ref temSetttingDataObj.StaleLimit, ref temSetttingDataObj.RetryMode);
                                break;
                            }
                        }
                        //add parameter node
                        foreach (TreeNode paramenterNode in objNode.Nodes[5].Nodes)
                        {
                            // Each entry text "object.attribute" is looked up in the file records
                            // again to get its object and attribute IDs.
                            cfObjsForDB tempCFInfo=GetObjectByBlockDescription(paramenterNode.Text, node.Text, CFFileObjectList);

                            SamplingConfigurationSettingData.ParameterData tempParameterData = new SamplingConfigurationSettingData.ParameterData();
                            tempParameterData.ObjectID = tempCFInfo.nObjID;
                            tempParameterData.nAttrID = tempCFInfo.nAttrID;
                            temSetttingDataObj.ParameterList.Add(tempParameterData);
                        }

                        // Objects with an empty "Parameters" list are left out of the result.
                        if (temSetttingDataObj.ParameterList.Count != 0 && !settingDataList.Contains(temSetttingDataObj))
                        {
                            settingDataList.Add(temSetttingDataObj);
                        }
                    }
                }
            }
            return settingDataList;
        }



        //get object by blockdescription
        private cfObjsForDB GetCoDoByBlockDescription(string blockDescription, string uapName, List<cfObjsForDB> CFFileObjectList)
        {
            // Returns the first record that matches both the object name and the UAP name, or a
            // new default record when none match.
            cfObjsForDB cfInfo = new cfObjsForDB();
            foreach (cfObjsForDB temInfo in CFFileObjectList)
            {
                if (temInfo.objName == blockDescription && CommonAlgorithm.GetStringFromTSAPID(temInfo.nTSAPID) == uapName)
                {
                    cfInfo = temInfo;
                    break;
                }
            }
            return cfInfo;
        }

        //get object by blockdescription and parameter
        private cfObjsForDB GetObjectByBlockDescription(string text, string uapName, List<cfObjsForDB> CFFileObjectList)
        {
            cfObjsForDB cfInfo = new cfObjsForDB();

            // Splits the entry on '.'. For "X.PV" the object part is "X", and "PV" is passed
            // through GetAttrNameFromString before it is compared with Attrname.
            string[] temps = text.Split(new char[] { '.' });
            string blockDescription = temps[0];
            string parameter = SamplingDataFunc.GetAttrNameFromString(temps[1]);

            foreach (cfObjsForDB temInfo in CFFileObjectList)
            {
                if (temInfo.objName == blockDescription && temInfo.Attrname == parameter && CommonAlgorithm.GetStringFromTSAPID(temInfo.nTSAPID) == uapName)
                {
                    cfInfo = temInfo;
                    break;
                }
            }
            return cfInfo;
        }
        #endregion

        #region clear data
        public void Clear()
        {
            // Removes all nodes first, then disposes the hosted settings controls, and finally
            // clears the left tree.
            this.treeViewParameterConfig.Nodes.Clear();
            // Runs backwards because disposing a child control removes it from its parent's
            // Controls collection, which would shift the indices of a forward loop.
            for (int i = this.treeViewParameterConfig.Controls.Count - 1; i >= 0; i--)
            {
                this.treeViewParameterConfig.Controls[i].Visible = false;
                this.treeViewParameterConfig.Controls[i].Dispose();
            }
            this.treeViewParameterConfig.Controls.Clear();
            this.treeViewParameterSelect.Nodes.Clear();
        }
        #endregion


        #region move the controls when the size change
        private void OnTreeViewParameterConfig_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            // The system still draws each node; this handler only uses each redraw to move every
            // settings control along with its object.
            e.DrawDefault = true;
            foreach (Control tcl in this.treeViewParameterConfig.Controls)
            {
                if (tcl.GetType() == typeof(SamplingDataInforConfiguration))
                {
                    // Places the control 200 pixels to the right of the object's first fixed child
                    // ("Update Policy"), on the same row, so it follows scrolling and expanding.
                    TreeNode parentNode = ((TreeNode)tcl.Tag).Nodes[0];
                    tcl.Location = new System.Drawing.Point(parentNode.Bounds.X + 200, parentNode.Bounds.Y);
                }
            }
        }

        //perform after click the [-/+] buttone
        private void OnTreeViewParameterConfig_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            SetConfigUCVisible();
        }

        private void OnTreeViewParameterConfig_AfterExpand(object sender, TreeViewEventArgs e)
        {
            SetConfigUCVisible();
        }

        private void SetConfigUCVisible()
        {
            // A control is visible only while its object node and that object's UAP node are both
            // expanded.
            foreach (Control ctl in this.treeViewParameterConfig.Controls)
            {
                if (ctl.GetType() == typeof(SamplingDataInforConfiguration))
                {
                    TreeNode objNode = (TreeNode)ctl.Tag;
                    if (objNode.IsExpanded && objNode.Parent.IsExpanded)
                    {
                        ctl.Visible = true;
                    }
                    else
                    {
                        ctl.Visible = false;
                    }
                }
            }
        }
        #endregion  

        //check if the value changed
        public bool CheckValueChanged()
        {
            // Returns true as soon as any settings control reports a change; otherwise it falls
            // back to the view's own add and remove flag.
            foreach (Control ctl in this.treeViewParameterConfig.Controls)
            {
                SamplingDataInforConfiguration temCtrl = ctl as SamplingDataInforConfiguration;
                //only check the infoconfigctrl
                if (temCtrl != null)
                {
                    if (temCtrl.Changed)
                    {
                        return true;
                    }
                }
            }
            return this.changed;
        }

        private void treeViewParameterSelect_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a left-button double click adds the attribute, following the same path as the
            // ">" button.
            if (e.Button == MouseButtons.Left)
            {
                AddSingleObj();
            }
        }

        public bool CheckParameterNum()
        {
            bool isSuccess = true;
            foreach (TreeNode uapNode in treeViewParameterConfig.Nodes)
            {
                foreach (TreeNode objNode in uapNode.Nodes)
                {
                    // Nodes with fewer than six children, such as placeholders, are skipped.
                    if (objNode.Nodes.Count >= 6)
                    {
                        // A list of up to 34 entries is accepted; a 35th entry reports error 602
                        // and stops the scan.
                        if (objNode.Nodes[5].Nodes.Count > 34)
                        {
                            CFGErrorHandler.handle(602);
                            isSuccess = false;
                            break;
                        }
                    }
                }
                if (!isSuccess)
                {
                    break;
                }
            }

            return isSuccess;
        }

        private void treeViewParameterSelect_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            //clear the focus
            if (leftFocusNode!=null)
            {
                // A click in the left tree restores the node highlighted when the tree last lost
                // focus.
                leftFocusNode.BackColor = Color.White;
                leftFocusNode.ForeColor = Color.Black;
            }
        }

        private void treeViewLeft_Leave(object sender, EventArgs e)
        {
            //clear the focus
            if (leftFocusNode!=null)
            {
                // Restores the previously highlighted node before a new one is highlighted.
                leftFocusNode.BackColor = Color.White;
                leftFocusNode.ForeColor = Color.Black;
            }
            //set the focus
            if (((TreeView)sender).SelectedNode!=null)
            {
                // Paints the selected node in white on midnight blue so it stays visible after
                // focus moves to the buttons; a click in this tree later clears it.
                leftFocusNode = ((TreeView)sender).SelectedNode;
                leftFocusNode.BackColor = Color.MidnightBlue;
                leftFocusNode.ForeColor = Color.White;
            }
            
        }

        private void treeViewRight_Leave(object sender, EventArgs e)
        {
            //clear the focus
            if (rightFocusNode!=null)
            {
                rightFocusNode.BackColor = Color.White;
                rightFocusNode.ForeColor = Color.Black;
            }
            //set the focus
            if (((TreeView)sender).SelectedNode!=null)
            {
                // Same as the left tree: keeps the right tree's selection visible after focus
                // leaves, for example when a remove button is clicked.
                rightFocusNode = ((TreeView)sender).SelectedNode;
                rightFocusNode.BackColor = Color.MidnightBlue;
                rightFocusNode.ForeColor = Color.White;
            }

        }

        public int CheckConfigValue()
        {
            // Returns 0 when every settings control passes InputValueCheck; otherwise it returns
            // the first non-zero code in Controls order and stops checking.
            int error = 0;
            foreach (Control cl in treeViewParameterConfig.Controls)
            {
                SamplingDataInforConfiguration temCl = cl as SamplingDataInforConfiguration;
                if (temCl != null)
                {
                    error = temCl.InputValueCheck();
                }
                if(error!=0)
                {
                    break;
                }
            }
            return error;
        }
    }
}
