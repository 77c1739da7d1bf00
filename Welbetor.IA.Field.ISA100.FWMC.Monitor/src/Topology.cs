/*
 * Shows network devices as a graph in a Go view, grouped into rows by how many routing hops each
 * device is from the backbone, and lets the user filter by network ID and toggle tags and paths.
 * Every UpdateGUIFromData call throws away the whole map view and builds a new one from the
 * LocalData snapshot, then refills the network combo box. Selecting a network hides the nodes of
 * other networks and runs the row layout, which places nodes from shared static location tables
 * and draws a dividing line above each hop row. Scroll positions of both the map view and the form
 * itself are saved on scroll and put back after rebuilds, resizes and focus changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

using Welbetor.IA.Field.ISA100.FWMC.Common;

using Northwoods.Go;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class Topology : Form
    {
        #region Property
        /// <summary>
        /// Write-only. It changes only the view that exists at the time; UpdateGUIFromData replaces
        /// the view with a new one that is not given this cursor, so callers must set it again
        /// after each update.
        /// </summary>
        public System.Windows.Forms.Cursor GraphCursor
        {
            set
            {
                this.GraphMapView.DefaultCursor = value;
            }
        }
        #endregion
        #region Field
        /// <summary>
        /// Snapshot from the latest UpdateGUIFromData; every tag lookup in the layout, hop count
        /// and filter code reads it. It stays null until the first update, and it is not replaced
        /// when an update is skipped.
        /// </summary>
        public LocalData currentData;
        private GraphicCommonMethod commonMethod;
        /// <summary>
        /// Passed by ref to AddIconNodeToMapViewForTopology on every rebuild, so that method can
        /// carry changes to it across updates.
        /// </summary>
        public TabStatus tabstat;

        private const int yfgw410MaxNum = 2;
        private const int bbrMaxNum = 40;
        private const int fieldDevMaxNum = 100;
        /// <summary>
        /// These constants form the layout grid: origin (baseX, baseY), column pitch 160 for the
        /// hop 0 row and 100 for device rows, row pitch sdY, and maxNumForOneLine columns per row.
        /// For example, hop 0 slot 20 is column 20 % 18 = 2 and row 20 / 18 = 1, so it lands at (50
        /// + 2*160, 50 + 70) = (370, 120).
        /// </summary>
        private const float baseX = 50f;
        private const float baseY = 50f;
        private const float sdX_bbr = 160f;
        private const float sdX_dev = 100f;
        private const float sdY = 70f;
        private const int maxNumForOneLine = 18;

        /// <summary>
        /// Combo position taken right after InitializeComponent; InitializeGraphMapView offsets the
        /// view's left edge by how far the combo has moved from this point.
        /// </summary>
        private Point basePointCombo;
        /// <summary>
        /// Map view scroll bar values, kept in the form because the view itself is disposed and
        /// recreated on every data update.
        /// </summary>
        private Point mapViewScrollPnt;
        /// <summary>
        /// The form's own scroll position, saved on form scroll and written back on focus and
        /// activation events.
        /// </summary>
        private Point scrollPoint;

        /// <summary>
        /// Static, so every Topology instance shares them; each constructor refills them with the
        /// same values. The node count a level can place is capped by their lengths, 42 slots for
        /// hop 0 and 100 for each device hop.
        /// </summary>
        static PointF[] hop0LocationTable = new PointF[42];
        static PointF[] fieldDevLocationTable = new PointF[100];

        /// <summary>
        /// These toggles live on the form, not in the view, so they outlast view rebuilds;
        /// UpdateGUIFromData applies them again to the new nodes.
        /// </summary>
        private bool TagIsVisible = true;
        private bool ConnectionLineIsVisible = true;
        #endregion
        #region Public Method
        /// <summary>
        /// InitializeComponent must run first: the base point and InitializeGraphMapView read the
        /// combo and button positions it sets.
        /// </summary>
        public Topology()
        {
            InitializeComponent();
            basePointCombo = new Point(this.comboBoxSelectNetwork.Location.X, this.comboBoxSelectNetwork.Location.Y);
            InitializeGraphMapView();
            commonMethod = new GraphicCommonMethod();
            InitLocationTable();
        }
        #endregion
        #region Private Method
        //Initial locationTable.
        private void InitLocationTable()
        {
            for (int i = 0; i < hop0LocationTable.Length; i++)
            {
                // Integer division gives the row and the remainder gives the column, so slots wrap
                // to a new row every 18 entries.
                hop0LocationTable[i] = new PointF(baseX + i % maxNumForOneLine * sdX_bbr,
                    baseY + i / maxNumForOneLine * sdY);
            }
            for (int i = 0; i < fieldDevLocationTable.Length; i++)
            {
                fieldDevLocationTable[i] = new PointF(baseX + i % maxNumForOneLine * sdX_dev,
                    baseY + i / maxNumForOneLine * sdY);
            }
        }

        //Hide form.
        private void Topology_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user close only hides the form and cancels the close, so the same instance and its
            // data can be shown again; the form is really closed only when the MDI parent closes.
            // Resetting WindowState keeps the next show from coming back minimized or maximized.
            if (e.CloseReason != System.Windows.Forms.CloseReason.MdiFormClosing)
            {
                this.Visible = false;
                WindowState = FormWindowState.Normal;
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Rebuilds the graph in this order: save scroll, drop the old view, build a new one, add
        /// nodes, refill the combo (selecting index 0 filters and lays out), apply tag and path
        /// toggles, put back the previous network selection, restore scroll.
        /// </summary>
        public void UpdateGUIFromData(LocalData data, MNTAccessor accessor, UserGroup currGrp, AccessControlList acl)
        {
            // While the left button is down the update is dropped, not queued, so a click or drag
            // on the old view is not cut off; the form keeps showing the older snapshot until a
            // later call.
            if (MouseButtons == MouseButtons.Left)
            {
                return;
            }

            this.commonMethod.ACL = acl;
            currentData = data;
            this.commonMethod.currentData = data;
            this.commonMethod.accessor = accessor;
            #region Update Time
            string YFGW410SysTime = YFGWStr.ToMNTStr(currentData.GeneralInfor.YFGW410SysTime, StrType.SysTime);
            labelUpdateTime.Text = string.Format("Last update:{0}", YFGW410SysTime);
            #endregion
            // Read before InitCombBoxSelectNetwork clears the list, which would reset the
            // selection.
            int comboIndex = comboBoxSelectNetwork.SelectedIndex;

            try
            {
                // Must run before Dispose, because the values come from the old view's scroll
                // bars.
                PreserveScrollValueForMapView();
                this.GraphMapView.Document.Clear();
                this.GraphMapView.Dispose();
                InitializeGraphMapView();
                GraphicCommonMethod.AddIconNodeToMapViewForTopology(this.GraphMapView, currentData ,ref tabstat);
                InitCombBoxSelectNetwork();
                SetCtrlTagViseble();
                SetPathVisible();
                // The old index is kept only if the new list still has that many entries. Example:
                // index 2 was selected but only two networks remain, so the combo stays at index 0
                // as set by InitCombBoxSelectNetwork.
                if (comboIndex != -1)
                {
                    if (this.comboBoxSelectNetwork.Items.Count > comboIndex)
                    {
                        comboBoxSelectNetwork.SelectedIndex = comboIndex;
                    }
                    
                }
                // Runs after the nodes are added so the clamp uses the scroll ranges of the new
                // document.
                RestoreScrollValueForMapView();
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failure partway leaves whatever part of
                // the new view was already built on screen.
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }
        /// <summary>
        /// Items are the network IDs from currentData.NetworkList in decimal text, ordered by
        /// StringFunc.SortForNetworkID; the selection handler parses this text back with
        /// UInt16.Parse. A duplicate ID in the data gives a duplicate entry.
        /// </summary>
        private void InitCombBoxSelectNetwork()
        {
            try
            {
                this.comboBoxSelectNetwork.Items.Clear();
                List<UInt16> networkList = new List<UInt16>();
                foreach (NetworkMgrData netData in currentData.NetworkList)
                {
                    networkList.Add(netData.NetworkID);
                }
                StringFunc.SortForNetworkID(networkList);
                foreach (UInt16 id in networkList)
                {
                    this.comboBoxSelectNetwork.Items.Add(id.ToString());
                }
                // With no networks nothing is selected, so no filter or layout runs and nodes keep
                // the visibility given when they were added.
                if(comboBoxSelectNetwork.Items.Count>0)
                {
                    comboBoxSelectNetwork.SelectedIndex = 0;
                }
            }
            catch(Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        //Arrange icon on the GoView.
        private void ArrangeIconOnTheMapView()
        {
            // Rows are stacked from the top, hop 0 first; yOffset_num counts grid rows used so far
            // so each hop level starts below the last. Example: 20 hop 0 nodes take 2 rows, so hop
            // 1 starts at y = 50 + 2*70 = 190.
            List<ISA100GraphNode> hop0List = new List<ISA100GraphNode>();
            List<ISA100GraphNode> hop1List = new List<ISA100GraphNode>();
            List<ISA100GraphNode> hop2List = new List<ISA100GraphNode>();
            List<ISA100GraphNode> hop3List = new List<ISA100GraphNode>();
            List<ISA100GraphNode> hop4List = new List<ISA100GraphNode>();
            InitHopList(ref hop0List, ref hop1List, ref hop2List, ref hop3List, ref hop4List);

            int yOffset_num = 0;
            System.Drawing.PointF[] currTable = new System.Drawing.PointF[0];

            //Hop0 level
            currTable = GetHope0LocationTable(hop0List);
            yOffset_num += SetNodeLocationByLevel(hop0List, currTable, yOffset_num);

            //Hop1 level
            currTable = GetFieldDevLocationTable(hop1List);
            yOffset_num += SetNodeLocationByLevel(hop1List, currTable, yOffset_num);

            //Hop2 level
            currTable = GetFieldDevLocationTable(hop2List);
            yOffset_num += SetNodeLocationByLevel(hop2List, currTable, yOffset_num);

            //Hop3 level
            currTable = GetFieldDevLocationTable(hop3List);
            yOffset_num += SetNodeLocationByLevel(hop3List, currTable, yOffset_num);

            //Hop4 level
            currTable = GetFieldDevLocationTable(hop4List);
            yOffset_num += SetNodeLocationByLevel(hop4List, currTable, yOffset_num);

            //draw dividing line
            foreach (ISA100DevidingLine oldLine in this.GraphMapView.Document.OfType<ISA100DevidingLine>().ToList())
            {
                this.GraphMapView.Document.Remove(oldLine);
            }
            // Hop 0 gets no line; each non-empty deeper level gets one line above its first row.
            DrawDividingLineByHopList(hop1List);
            DrawDividingLineByHopList(hop2List);
            DrawDividingLineByHopList(hop3List);
            DrawDividingLineByHopList(hop4List);
        }

        /// <summary>
        /// Only visible nodes are grouped, so nodes hidden by the network filter keep their old
        /// positions. A hop count above 4, or a node type not listed here, puts the node in no
        /// list, and it is not moved.
        /// </summary>
        private void InitHopList(ref List<ISA100GraphNode> hop0List,
                                            ref List<ISA100GraphNode> hop1List, 
                                            ref List<ISA100GraphNode> hop2List,
                                            ref List<ISA100GraphNode> hop3List,
                                            ref List<ISA100GraphNode> hop4List)
        {
            List<ISA100GraphNode> gwList = new List<ISA100GraphNode>();
            foreach(var item in this.GraphMapView.Document)
            {
                ISA100GraphNode node = item as ISA100GraphNode;
                if (node != null && node.Visible)
                {
                    // Stays -1 for gateways and any other type not handled below, which keeps them
                    // out of the hop switch.
                    int hops = -1;
                    switch (node.ISA100NodeType)
                    {
                        case NodeType.Gateway:
                            gwList.Add(node);
                            break;
                        case NodeType.BackBoneRouter:
                            hops = 0;
                            break;
                        case NodeType.Device:
                            {
                                FieldDevData data = GraphicCommonMethod.GetFieldDevByTag(node.ISA100NodeName, currentData);
                                hops = GetHopsByDev(data, currentData);
                            }
                            break;
                        case NodeType.Router:
                            {
                                FieldDevData data = GraphicCommonMethod.GetFieldDevByTag(node.ISA100NodeName, currentData);
                                hops = GetHopsByDev(data, currentData);
                            }
                            break;
                        case NodeType.DeviceGroup:
                            {
                                GroupDevData data = GraphicCommonMethod.GetGroupDevByTag(node.ISA100NodeName, currentData);
                                // A group with no data is placed in the hop 1 row.
                                if (data == null)
                                {
                                    hops = 1;
                                }
                                else
                                {
                                    // The group is placed by its first member only; a member tag
                                    // that is not found gives hop 1 through GetHopsByDev's null
                                    // case.
                                    FieldDevData memberData = GraphicCommonMethod.GetFieldDevByTag(data.FieldDevList[0], currentData);//use just devs[0] info to indicates the device group
                                    hops = GetHopsByDev(memberData, currentData);
                                }
                                    
                            }
                            break;
                    }
                    switch (hops)
                    {
                        case 0:
                            hop0List.Add(node);
                            break;
                        case 1:
                            hop1List.Add(node);
                            break;
                        case 2:
                            hop2List.Add(node);
                            break;
                        case 3:
                            hop3List.Add(node);
                            break;
                        case 4:
                            hop4List.Add(node);
                            break;
                    }
                }
            }
            SortForNodeListByDevTag(gwList);
            SortForNodeListByDevTag(hop0List);
            SortForNodeListByDevTag(hop1List);
            SortForNodeListByDevTag(hop2List);
            SortForNodeListByDevTag(hop3List);
            SortForNodeListByDevTag(hop4List);
            // Walking gateways from the end and inserting each at index 0 keeps them in sorted
            // order ahead of the backbone routers. Example: gateways [A, B] insert B then A,
            // giving [A, B, bbr...].
            for(int i= gwList.Count-1; i>=0; i--)
            {
                hop0List.Insert(0, gwList[i]);
            }
        }

        /// <summary>
        /// The node list is ignored; the shared static table is returned as is.
        /// </summary>
        private System.Drawing.PointF[] GetHope0LocationTable(List<ISA100GraphNode> nodeList)
        {
            return hop0LocationTable;
        }

        /// <summary>
        /// Every device hop level uses this same table, offset downward by the yOffset rows passed
        /// to SetNodeLocationByLevel.
        /// </summary>
        private System.Drawing.PointF[] GetFieldDevLocationTable(List<ISA100GraphNode> nodeList)
        {
            return fieldDevLocationTable;
        }
        /// <summary>
        /// Node i goes to table slot i shifted down yOffset rows; nodes past the table's length are
        /// hidden instead of placed. The return value is the number of rows used, rounded up: 19
        /// nodes give 19 / 18 + 1 = 2, 18 nodes give 1, and an empty list gives 0, so an empty
        /// level takes no space.
        /// </summary>
        private int SetNodeLocationByLevel(System.Collections.Generic.List<ISA100GraphNode> nodeList,
                                                    PointF[] table, int yOffset)
        {
            int curNodesCount = 0;
            //Set the location of node while there have enough space in nued table.
            for (int i = 0; i < nodeList.Count; i++)
            {
                if (i < table.Length)
                {
                    nodeList[i].Location = new System.Drawing.PointF(
                                                 table[i].X,
                                                 table[i].Y + yOffset * sdY);
                    curNodesCount = i + 1;
                }
                else
                {
                    // The node stays hidden after this, so later groupings skip it until the next
                    // rebuild brings back fresh nodes.
                    nodeList[i].Visible = false;
                }
            }

            int lastLineNeeded = (curNodesCount % maxNumForOneLine == 0) ? 0 : 1;
            //Record the Y step for next hop.
            return curNodesCount / maxNumForOneLine + lastLineNeeded;
        }

        private void DrawDividingLineByHopList(List<ISA100GraphNode> nodeList)
        {
            if (nodeList.Count > 0)
            {
                // The first node in a sorted level sits in that level's top row, so its Y marks
                // where the level starts.
                float _hop_iconHeight = nodeList[0].Icon.Height / 2 + nodeList[0].Label.Height;
                DrawDividingLine(nodeList[0].Location.Y, sdY, _hop_iconHeight);
            }
        }
        
        private void DrawDividingLine(float hopStartY, float sdY, float nodeHeight)
        {
            // Puts the line midway in the vertical gap between rows. Example: start Y 190, row
            // pitch 70 and node height 30 give 190 - (70 - 30) / 2 = 170.
            float headPointLocY = hopStartY - (sdY - nodeHeight)/2;

            System.Drawing.PointF p1 = new System.Drawing.PointF(
                5 - 2, headPointLocY);
            // The line runs from x = 3 to 9 pixels short of the document's current width.
            System.Drawing.PointF p2 = new System.Drawing.PointF(
                this.GraphMapView.Document.Size.Width - 5 -2 - 2,
                headPointLocY);// 2: board width
            ISA100DevidingLine line = new ISA100DevidingLine(p1, p2);

            this.GraphMapView.Document.Add(line);
        }

        /// <summary>
        /// In-place swap sort by node name with ordinal comparison, so uppercase sorts before
        /// lowercase and equal names are not swapped. It costs O(n²) comparisons.
        /// </summary>
        private void SortForNodeListByDevTag(List<ISA100GraphNode> nodeList)
        {
            for (int j = 0; j < nodeList.Count; j++)
            {
                for (int i = j + 1; i < nodeList.Count; i++)
                {
                    String str1 = nodeList[j].ISA100NodeName;
                    String str2 = nodeList[i].ISA100NodeName;
                    if (String.Compare(str1, str2, StringComparison.Ordinal) > 0)
                    {
                        ISA100GraphNode tmp = nodeList[j];
                        nodeList[j] = nodeList[i];
                        nodeList[i] = tmp;
                    }
                }
            }
        }

        //Get the Father node type of FieldDevData.
        private CFGPrimaryOrSecondaryType GetFatherDevType(FieldDevData dev, LocalData currentData)
        {
            // Returns Secondary as soon as any field device's tag matches either router tag of
            // dev; Primary means neither router is a field device in the snapshot.
            foreach (FieldDevData tmp in currentData.FieldDevList)
            {
                if (tmp.General.DevTag == dev.PrimaryStatus.RouterTag
                    || tmp.General.DevTag == dev.SecondaryStatus.RouterTag)
                {
                    return CFGPrimaryOrSecondaryType.Secondary;
                }
            }
            return CFGPrimaryOrSecondaryType.Primary;
        }

        //Get the hops of field device, recursive.
        public int GetHopsByDev(FieldDevData dev, LocalData currentData)
        {
            if(dev == null)// for the device not exist in maintenanceAccessor,return 1
            {
                return 1;
            }

            int hops1 = 1;
            int hops2 = 1;

            FieldDevData father1 = GraphicCommonMethod.GetFieldDevByTag(dev.PrimaryStatus.RouterTag, currentData);
            FieldDevData father2 = GraphicCommonMethod.GetFieldDevByTag(dev.SecondaryStatus.RouterTag, currentData);

            if (father1 != null)
            {
                hops1 += GetHopsByDev(father1, currentData);
            }
            if (father2 != null)
            {
                hops2 += GetHopsByDev(father2, currentData);
            }

            if (hops1 >= hops2)
            {
                return hops1;
            }
            return hops2;
        }

        //Hide Unhide all tags
        private void OnButtonConTag_Click(object sender, EventArgs e)
        {
            // The button text names the action the next click will perform, so it is set to the
            // opposite of the current state before flipping it.
            if (TagIsVisible == true)
            {
                buttonConTag.Text = "Show Tags";
            }
            else
            {
                buttonConTag.Text = "Hide Tags";
            }
            TagIsVisible = !TagIsVisible;
            SetCtrlTagViseble();
        }

        //set tag visible
        private void SetCtrlTagViseble()
        {
            // Labels follow TagIsVisible only for visible nodes; a hidden node always has its
            // label hidden as well.
            foreach (GoObject go in this.GraphMapView.Document)
            {
                ISA100GraphNode node = go as ISA100GraphNode;
                if (node != null)
                {
                    if (node.Visible == true)
                    {
                        node.Label.Visible = TagIsVisible;
                    }
                    else
                    {
                        node.Label.Visible = false;
                    }
                }
            }

        }

        //Hide Unhide all connectionline
        private void buttonConRouter_Click(object sender, EventArgs e)
        {
            if (ConnectionLineIsVisible == true)
            {
                buttonConRouter.Text = "Show Paths";
            }
            else
            {
                buttonConRouter.Text = "Hide Paths";
            }
            ConnectionLineIsVisible = !ConnectionLineIsVisible;
            SetPathVisible();
        }
        //Set path visible.
        private void SetPathVisible()
        {
            // A path is shown only when the toggle is on and both end nodes are visible, so
            // filtered-out nodes never leave dangling lines.
            foreach (GoObject go in this.GraphMapView.Document)
            {
                ISA100ConnectionLine diagramLine = go as ISA100ConnectionLine;
                if (diagramLine != null)
                {
                    if (diagramLine.StartNode.Visible && diagramLine.EndNode.Visible)
                    {
                        diagramLine.Visible = ConnectionLineIsVisible;
                    }
                    else
                    {
                        diagramLine.Visible = false;
                    }
                }
            }
        }

        private void OnGraphMapView_ObjectDoubleClicked(object sender, GoObjectEventArgs e)
        {
            // The clicked object may be a part inside a node, so its parent node is what gets
            // edited.
            if (e.Buttons == System.Windows.Forms.MouseButtons.Left)
            {
                commonMethod.EditSingelNodeOnMapView(e.GoObject.ParentNode, currentData);
            }
        }

        private void OnGraphMapView_ObjectContextClicked(object sender, GoObjectEventArgs e)
        {
            commonMethod.CreateContexMenu(e.GoObject, currentData, e.ViewPoint, (Control)sender);
        }

        /// <summary>
        /// Backbone routers, groups, devices and routers are shown only if their data is found and
        /// belongs to the selected network; missing data hides them. Gateway nodes are not in the
        /// switch and keep their visibility.
        /// </summary>
        private void OnComboBoxSelectNetwork_SelectedIndexChanged(object sender, EventArgs e)
        {
            int layer = ((ComboBox)sender).SelectedIndex;
            UInt16 netID = UInt16.Parse(((ComboBox)sender).SelectedItem.ToString());
            foreach (GoObject go in this.GraphMapView.Document)
            {
                ISA100GraphNode node = go as ISA100GraphNode;
                if (node != null)
                {
                    switch (node.ISA100NodeType)
                    {
                        case NodeType.BackBoneRouter:
                            {
                                BBRData bbr = GraphicCommonMethod.GetBBRByTag(node.ISA100NodeName,currentData);
                                if(bbr!=null && bbr.General.NetworkID == netID)
                                {
                                    node.Visible = true;
                                }
                                else
                                {
                                    node.Visible = false;
                                }

                                break;
                            }
                        case NodeType.DeviceGroup:
                            {
                                GroupDevData data = GraphicCommonMethod.GetGroupDevByTag(node.ISA100NodeName, currentData);
                                if(data!=null && data.SubnetID == netID)
                                {
                                    node.Visible = true;
                                }
                                else
                                {
                                    node.Visible = false;
                                }
                                break;
                            }
                        case NodeType.Device:
                            {
                                FieldDevData data = GraphicCommonMethod.GetFieldDevByTag(node.ISA100NodeName,currentData);
                                if(data!=null && data.General.NetworkID ==netID)
                                {
                                    node.Visible = true;
                                }
                                else
                                {
                                    node.Visible = false;
                                }
                                break;
                            }
                        case NodeType.Router:
                            {
                                FieldDevData data = GraphicCommonMethod.GetFieldDevByTag(node.ISA100NodeName, currentData);
                                if (data != null && data.General.NetworkID == netID)
                                {
                                    node.Visible = true;
                                }
                                else
                                {
                                    node.Visible = false;
                                }
                                break;
                            }
                    }
                }
            }

            // Lines first follow their end nodes, then SetPathVisible applies the path toggle on
            // top of that.
            foreach (GoObject go in this.GraphMapView.Document)
            {
                ISA100ConnectionLine diagramLine = go as ISA100ConnectionLine;
                if (diagramLine != null)
                {
                    if (diagramLine.StartNode.Visible && diagramLine.EndNode.Visible)
                    {
                        diagramLine.Visible = true;
                    }
                    else
                    {
                        diagramLine.Visible = false;
                    }
                }
            }
            SetCtrlTagViseble();
            SetPathVisible();
            // Layout runs last so only nodes left visible by the filter are grouped and placed.
            ArrangeIconOnTheMapView();
        }

        //Init GraphMapView. 
        private void InitializeGraphMapView()
        {
            // The view is read-only for the user: copying, deleting, moving, linking and editing
            // are all turned off.
            this.GraphMapView = new ISA100GraphMapView();
            // 
            // GraphMapView
            // 
            this.GraphMapView.AllowCopy = false;
            this.GraphMapView.AllowDelete = false;
            this.GraphMapView.AllowDragOut = false;
            this.GraphMapView.AllowDrop = false;
            this.GraphMapView.AllowEdit = false;
            this.GraphMapView.AllowLink = false;
            this.GraphMapView.AllowMove = false;
            this.GraphMapView.ArrowMoveLarge = 10F;
            this.GraphMapView.ArrowMoveSmall = 1F;
            this.GraphMapView.BackColor = System.Drawing.Color.White;
            // Left edge moves with the combo box, top edge sits just under the tag button.
            this.GraphMapView.Location = new System.Drawing.Point(comboBoxSelectNetwork.Location.X - basePointCombo.X,buttonConTag.Bottom );
            this.GraphMapView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GraphMapView.Name = "GraphMapView";
            // Width is the client width less 18, but never narrower than the distance to the
            // combo's right edge, and never below 0. At 1027 client width this gives 1009.
            int cx = Math.Max(Math.Max(this.ClientSize.Width - maxNumForOneLine, this.comboBoxSelectNetwork.Right - this.GraphMapView.Left), 0); // system require: 1027 * 556
            // Leaves 30 pixels at the bottom for the update time label; clamped at 0 for very
            // short windows.
            int cy = Math.Max(this.ClientSize.Height - this.GraphMapView.Top - 30, 0); // 30: label height
            this.GraphMapView.Size = new System.Drawing.Size(cx, cy);
            GraphMapView.GotFocus += new EventHandler(MapView_GotFocus);
            this.GraphMapView.TabIndex = 0;
            this.GraphMapView.Text = "isA100GraphMapView1";
            this.GraphMapView.ObjectContextClicked += new Northwoods.Go.GoObjectEventHandler(this.OnGraphMapView_ObjectContextClicked);
            this.GraphMapView.ObjectDoubleClicked += new Northwoods.Go.GoObjectEventHandler(this.OnGraphMapView_ObjectDoubleClicked);
            // Lets the document grow as nodes are added instead of staying at a fixed size.
            this.GraphMapView.Document.FixedSize = false;
            this.GraphMapView.TabStop = false;
            // Scroll events keep mapViewScrollPnt current so a later rebuild can return to the
            // same place.
            this.GraphMapView.HorizontalScrollBar.Scroll += this.MapView_Scroll;
            this.GraphMapView.VerticalScrollBar.Scroll += this.MapView_Scroll;
            this.Controls.Add(this.GraphMapView);
        }
        private void PreserveScrollValueForMapView()
        {
            this.mapViewScrollPnt.X = this.GraphMapView.HorizontalScrollBar.Value;
            this.mapViewScrollPnt.Y = this.GraphMapView.VerticalScrollBar.Value;
        }

        /// <summary>
        /// Saved values are clamped to each bar's Maximum, since the new document may be smaller,
        /// and DocPosition is then moved to match the bars.
        /// </summary>
        public void RestoreScrollValueForMapView()
        {
            this.GraphMapView.HorizontalScrollBar.Value = Math.Min(this.mapViewScrollPnt.X, this.GraphMapView.HorizontalScrollBar.Maximum);
            this.GraphMapView.HorizontalScrollBar.Value = Math.Min(this.mapViewScrollPnt.X, this.GraphMapView.HorizontalScrollBar.Maximum);
            this.GraphMapView.VerticalScrollBar.Value = Math.Min(this.mapViewScrollPnt.Y, this.GraphMapView.VerticalScrollBar.Maximum);
            this.GraphMapView.VerticalScrollBar.Value = Math.Min(this.mapViewScrollPnt.Y, this.GraphMapView.VerticalScrollBar.Maximum);
            this.GraphMapView.DocPosition = new PointF(this.GraphMapView.HorizontalScrollBar.Value, this.GraphMapView.VerticalScrollBar.Value);
        }
        #endregion


        /// <summary>
        /// Called on every form scroll event so the last position the user chose is the one
        /// restored.
        /// </summary>
        private Point PreserveScrollValue()//before scroll, preserve current scroll value
        {
            scrollPoint.X = this.HorizontalScroll.Value;
            scrollPoint.Y = this.VerticalScroll.Value;
            return scrollPoint;
        }

        /// <summary>
        /// Called from the focus, enter and activation handlers, so the form returns to the saved
        /// scroll position after those events.
        /// </summary>
        public void ResotreScrollValue()//restore scroll value from scrollPoint
        {
            this.HorizontalScroll.Value = scrollPoint.X;
            this.HorizontalScroll.Value = scrollPoint.X;

            this.VerticalScroll.Value = scrollPoint.Y;
            this.VerticalScroll.Value = scrollPoint.Y;

        }

        #region Call Back
        //Store scrool value
        private void Topology_Scroll(object sender, ScrollEventArgs e)
        {
            PreserveScrollValue();
        }

        private void MapView_GotFocus(object sender, EventArgs e)
        {
            ResotreScrollValue();
        }

        private void Topology_Activated(object sender, EventArgs e)
        {
            ResotreScrollValue();
        }
        
        private void comboBoxSelectNetwork_Enter(object sender, EventArgs e)
        {
            ResotreScrollValue();
        }

        private void Topology_Enter(object sender, EventArgs e)
        {
            ResotreScrollValue();
        }

        /// <summary>
        /// Buttons are kept right-aligned and the label bottom-aligned. At 1027 x 556 this gives
        /// Paths at x 909, Tags at 796 and the label at y 527, the same as the designer layout.
        /// </summary>
        private void Topology_SizeChanged(object sender, EventArgs e)
        {
            // The map view is made after InitializeComponent; a resize inside it (font scaling
            // where the system font differs) has nothing to lay out yet.
            if (this.GraphMapView == null)
            {
                return;
            }
            int adaptWidth = Math.Max(Math.Max(this.ClientSize.Width - maxNumForOneLine, this.comboBoxSelectNetwork.Right - this.GraphMapView.Left), 0);// system require 1027 * 556
            int adaptheight = Math.Max(this.ClientSize.Height - this.GraphMapView.Top - 30, 0); // 30: label height
            this.GraphMapView.Size = new System.Drawing.Size(adaptWidth, adaptheight);
            buttonConRouter.Location = new System.Drawing.Point(this.ClientSize.Width - 118,3);
            buttonConTag.Location = new System.Drawing.Point(this.ClientSize.Width - 118 - 113,3);
            labelUpdateTime.Location = new System.Drawing.Point(this.GraphMapView.Left + 16, this.ClientSize.Height - 29);
            // The view's scroll range changes with its size, so the saved position is clamped
            // again here.
            RestoreScrollValueForMapView();
            SetControlsVisible();
        }

        private void MapView_Scroll(object sender, ScrollEventArgs e)
        {
            PreserveScrollValueForMapView();
        }
        #endregion

        /// <summary>
        /// Hides controls that would overlap the combo box when the window is made too narrow or
        /// too short, and shows them again once there is room.
        /// </summary>
        private void SetControlsVisible()
        {
            if (IsButtonNeedToHide(this.buttonConTag))
            {
                this.buttonConTag.Visible = false;
            }
            else
            {
                this.buttonConTag.Visible = true;
            }

            if (IsButtonNeedToHide(this.buttonConRouter))
            {
                this.buttonConRouter.Visible = false;
            }
            else
            {
                this.buttonConRouter.Visible = true;
            }
            if (IsTimeLabelNeedToHide())
            {
                this.labelUpdateTime.Visible = false;
            }
            else
            {
                this.labelUpdateTime.Visible = true;
            }
        }

        /// <summary>
        /// A button is hidden when its left edge is within 5 pixels of the combo's right edge. At
        /// design size the combo ends at 271, so Tags at width - 231 is hidden below a client width
        /// of 507.
        /// </summary>
        private bool IsButtonNeedToHide(Button btn)
        {
            bool result = false;
            if(btn.Left < this.comboBoxSelectNetwork.Right + 5)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// The label is hidden once its top rises above the combo's bottom edge, 34 at design size,
        /// so a client height below 63 hides it.
        /// </summary>
        private bool IsTimeLabelNeedToHide()
        {
            bool result = false;
            if(labelUpdateTime.Top < this.comboBoxSelectNetwork.Bottom)
            {
                result = true;
            }
            return result;
        }
    }
}
