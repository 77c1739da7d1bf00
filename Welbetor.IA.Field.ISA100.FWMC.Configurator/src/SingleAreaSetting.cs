/*
 * Edits one network area as a diagram. Template icons dragged from a palette become map nodes,
 * each bound by tag or group name to a device record in the subnet whose ID matches the area, and
 * directed lines show each device's primary and secondary parent. UpdateGUIFromData must run
 * before anything else, because it stores the LocalData that every tag, group and subnet lookup
 * searches; it then rebuilds the map from the area's icon, comment and group lists. Route tags are
 * held in the device records: drawing, deleting or editing a line writes the tags, and on load,
 * edit and auto-path the lines are redrawn from those tags. UpdateDataFromGUI rescans the map and
 * writes icon positions and comments back into the area.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Reflection;
using System.ComponentModel.Design;
using System.IO;
using Northwoods.Go;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Page control for one Area. UpdateGUIFromData fills the map from a LocalData snapshot and
    /// UpdateDataFromGUI writes the map's icon layout back into the same Area object that was
    /// passed to the constructor.
    /// </summary>
    public class SingleAreaSetting : UserControl, IUCPage
    {
        /// <summary>
        /// The area being edited. Its four lists (BBRList, FieldDevList, GroupDevList, CommentList)
        /// hold only icon positions and names, and its AreaInfor.SubnetID picks which subnet the
        /// lookups search.
        /// </summary>
        private Area currentArea = null;
        /// <summary>
        /// Set by UpdateGUIFromData; it stays null until then, so any lookup such as
        /// GetFieldDevByTag or GetGroupDevByID would fail before that call.
        /// </summary>
        private LocalData currentData;
        /// <summary>
        /// Mirrors what the Hide Tags button last did. It is reapplied to a node's label after an
        /// edit dialog, because that node's label may otherwise not match the rest of the map.
        /// </summary>
        private bool TagIsVisible = true;
        /// <summary>
        /// Mirrors what the Hide Paths button last did. It is reapplied to lines rebuilt after an
        /// edit, and reset to true when the map is rebuilt or auto-pathed, because new lines are
        /// created visible.
        /// </summary>
        private bool ConnectionLineIsVisible = true;

        /// <summary>
        /// InitializeComponent has to run first, since the palette setup and the picture box
        /// assignments below use controls that it creates.
        /// </summary>
        public SingleAreaSetting(Area currentArea)
        {
            InitializeComponent();
            this.currentArea = currentArea;
            // The palette needs only the designer controls, so it is filled here, before any
            // LocalData exists.
            InitGraphObjecSelectView();
            // Both picture boxes start with the SM_None image. Of the two, only the second one's
            // visibility is changed afterwards, in UpdateGUIFromData.
            pictureBoxYFGW1.Image = ISA100NodeImageLib.SM_None;
            pictureBoxYFGW2.Image = ISA100NodeImageLib.SM_None;
        }

        /// <summary>
        /// Fills the palette view with one template node per draggable kind. Dropping one of them
        /// onto the map raises OnGraphMapView_ExternalObjectsDropped, which reads the dropped
        /// node's NodeType to decide what to create.
        /// </summary>
        private void InitGraphObjecSelectView()
        {
            // All templates sit on y = 15, at x = 50, 190, 330, 470 and 610 (140 apart), with the
            // comment template at 770. Each has NullStatus and a fixed display name rather than a
            // device tag. The YFGW410 template fails CheckDevNumWhenDevNodeAdded, so dropping it
            // adds nothing.
            ISA100GraphNode yfgw410 = new ISA100GraphNode("YFGW410", NodeType.YFGW410, NodeStatus.NullStatus, new PointF(50, 15));
            ISA100GraphNode bbr = new ISA100GraphNode("Backbone Router", NodeType.BackBoneRounting, NodeStatus.NullStatus, new PointF(190, 15));
            ISA100GraphNode rd = new ISA100GraphNode("Routing Device", NodeType.RoutingDevice, NodeStatus.NullStatus, new PointF(330, 15));
            ISA100GraphNode io = new ISA100GraphNode("IO Device",NodeType.IODevice, NodeStatus.NullStatus, new PointF(470, 15));
            ISA100GraphNode group = new ISA100GraphNode("Device Group", NodeType.GROUP, NodeStatus.NullStatus, new PointF(610, 15));
            ISA100GraphNode comment = new ISA100GraphNode("Comment", NodeType.Comment, NodeStatus.NullStatus, new PointF(770, 15));
            // Transparent label backgrounds let the palette's white background show through under
            // each template's caption.
            yfgw410.Label.TransparentBackground = true;
            bbr.Label.TransparentBackground = true;
            rd.Label.TransparentBackground = true;
            io.Label.TransparentBackground = true;
            group.Label.TransparentBackground = true;
            comment.Label.TransparentBackground = true;
            GraphObjectSelectView.Document.Add(yfgw410);
            GraphObjectSelectView.Document.Add(bbr);
            GraphObjectSelectView.Document.Add(rd);
            GraphObjectSelectView.Document.Add(io);
            GraphObjectSelectView.Document.Add(group);
            GraphObjectSelectView.Document.Add(comment);
        }

        /// <summary>
        /// Entry point for showing the page. It stores the data, titles the tab, rebuilds the map
        /// and resets both hide toggles. Any exception is logged with its method, message and stack
        /// trace and then swallowed, so the page may stay partly filled.
        /// </summary>
        public void UpdateGUIFromData(LocalData data)
        {
            try
            {
                currentData = data;

                // The tab title is the area name followed by the subnet ID in parentheses; for
                // example, an area "Plant" with subnet 3 shows as "Plant(3)".
                tabPageArea.Text = currentArea.AreaInfor.AreaName+"("+ currentArea.AreaInfor.SubnetID.ToString()+")";
                // The background is set before the nodes are rebuilt, so the invalidate below
                // repaints both together.
                UpdateBackgroundImageForMapView();
                UpdateGraphMapView();
                GraphMapView.Invalidate();
                // The rebuilt nodes and lines are all visible, so the button captions and both
                // flags are put back to their "visible" state to match.
                buttonHidePath.Text = "Hide Paths";
                buttonHideTag.Text = "Hide Tags";
                TagIsVisible = true;
                ConnectionLineIsVisible = true;
                // The second picture box is shown only when YFGW410Settings.RDEnabled is set in
                // the loaded data.
                pictureBoxYFGW2.Visible = currentData.YFGW410Settings.RDEnabled;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
            }
        }

        /// <summary>
        /// 更新Backbone，现场设备和注释的位置
        /// </summary>
        private void UpdateGraphMapView()
        {
            // Builds the map in a fixed order: BackBoneRounting nodes, ungrouped field devices,
            // comments, groups, and only then lines. Lines come last because AddFromNodeLine finds
            // each parent by scanning the nodes already in the document, so a parent added later
            // would be missed.
            GraphMapView.Document.Clear();
            foreach (Area.IconInfor bbr in currentArea.BBRList)
            {
                ISA100GraphNode graphNode = CreateBBRIconNode(bbr);
                GraphMapView.Document.Add(graphNode);
            }
            // An icon is skipped when its tag no longer resolves to a field device in the subnet,
            // or when that device belongs to a group; grouped devices are shown through their
            // group node instead.
            foreach (Area.IconInfor fieldDev in currentArea.FieldDevList)
            {
                Subnet.FieldDev dev = GetFieldDevByTag(fieldDev.DevTag);
                if (dev != null)
                {
                    if (!dev.IsBelongToSomeGroup)
                    {
                        ISA100GraphNode graphNode = CreateFieldDevIconNode(fieldDev);
                        if (graphNode != null)
                        {
                            GraphMapView.Document.Add(graphNode);
                        }
                    }
                }
            }
            // Comments are not ISA100GraphNode objects, so the line pass below never treats them
            // as route ends. The colour is restored from the stored index through GetColorByIndex.
            foreach (Area.Comment comment in currentArea.CommentList)
            {
                ISA100CommentOnMap commentNode = new ISA100CommentOnMap(new PointF(comment.LocationX, comment.LocationY), comment.Text);
                if(commentNode!=null)
                {
                    commentNode.FontSize = comment.FontSize;
                    commentNode.TextColor = ISA100CommentOnMap.GetColorByIndex(comment.FontColorIndex);
                    GraphMapView.Document.Add(commentNode);
                }
            }
            // Group icons are added without checking that the group still exists in the subnet.
            // CreateGroupDevIconNode marks an unknown group as NotJoin, because
            // CheckGroupDevIsNotJoin returns true when no group is found.
            foreach (Area.IconInfor groupDev in currentArea.GroupDevList)
            {
                ISA100GraphNode devIconNode = CreateGroupDevIconNode(groupDev);
                if (devIconNode != null)
                {
                    GraphMapView.Document.Add(devIconNode);
                }
            }
            //edit primary and secondary for icon of type group and field device
            foreach (GoObject obj in GraphMapView.Document)
            {
                ISA100GraphNode isa100Node = obj as ISA100GraphNode;
                if (isa100Node != null)
                {
                    // Draws only outgoing lines, from each node to its own primary and secondary
                    // parents. Because every node takes a turn, each parent link in the data is
                    // drawn once, from its child.
                    AddFromNodeLine(isa100Node);
                }
            }
        }

        private void UpdateBackgroundImageForMapView()
        {
            // A null byte array leaves whatever background the view already had.
            if (currentArea.AreaInfor.ByteArrayForBackgroundImage != null)
            {
                Bitmap tempBmp = GetBitmapFromBytes(currentArea.AreaInfor.ByteArrayForBackgroundImage);
                GraphMapView.BackgroundImage = tempBmp;
            }
        }

        /// <summary>
        /// Builds the Bitmap straight from a MemoryStream over the stored bytes. The stream is left
        /// open, which the Bitmap(Stream) constructor needs for as long as the bitmap is used.
        /// </summary>
        private Bitmap GetBitmapFromBytes(byte[] byteBuf)
        {
            MemoryStream ms = new MemoryStream(byteBuf);
            Bitmap img = new Bitmap(ms);
            return img;
        }

        /// <summary>
        /// 将area中的backbone，现场设备，组设备，注释的信息更新到data中
        /// </summary>
        /// <param name="data"></param>
        public void UpdateDataFromGUI(ref LocalData data)
        {
            // Rebuilds all four area lists from scratch from the map's current contents, so
            // anything removed from the map disappears from the area. Lines are not stored here;
            // routes are already held in the device records. Exceptions are logged and swallowed,
            // which can leave the lists partly rebuilt.
            try
            {
                // The lists are cleared before the scan; without this, every save would append a
                // second copy of each icon.
                currentArea.BBRList.Clear();
                currentArea.FieldDevList.Clear();
                currentArea.CommentList.Clear();
                currentArea.GroupDevList.Clear();
                //update data
                foreach (GoObject obj in GraphMapView.Document)
                {
                    // One object is tested against both types because the document mixes device
                    // nodes, comments and lines. Lines match neither type and are ignored.
                    ISA100GraphNode node=obj as ISA100GraphNode;
                    if (node != null)
                    {
                        UpdateDevIconListByNode(node);
                    }
                    ISA100CommentOnMap comment = obj as ISA100CommentOnMap;
                    if (comment != null)
                    {
                        UpdateCommentList(comment);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(e.Message, LogLevel.ERROR);
                Logger.Putlog(e.StackTrace, LogLevel.ERROR);
            }
        }
        /// <summary>
        /// Turns one node into an IconInfor holding its name and document location, and files it by
        /// node type.
        /// </summary>
        private void UpdateDevIconListByNode(ISA100GraphNode graphNode)
        {
            Area.IconInfor iconInfor = new Area.IconInfor();
            iconInfor.DevTag = graphNode.ISA100NodeName;
            iconInfor.LocationX = graphNode.Location.X;
            iconInfor.LocationY = graphNode.Location.Y;
            // IODevice and RoutingDevice both go into FieldDevList, since CreateFieldDevIconNode
            // picks the node type from the device's DevRole on reload. Comment and YFGW410 nodes
            // fall to the default branch and are dropped.
            switch (graphNode.ISA100NodeType)
            {
                case NodeType.BackBoneRounting:
                    currentArea.BBRList.Add(iconInfor);
                    break;                
                case NodeType.GROUP:
                    currentArea.GroupDevList.Add(iconInfor);
                    break;
                case NodeType.IODevice:
                    currentArea.FieldDevList.Add(iconInfor);
                    break;
                case NodeType.RoutingDevice:
                    currentArea.FieldDevList.Add(iconInfor);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores a map comment's text, colour index, font size and location in the area.
        /// </summary>
        private void UpdateCommentList(ISA100CommentOnMap commentNode)
        {
            Area.Comment comment = new Area.Comment();
            comment.Text = commentNode.Text;
            comment.FontColorIndex = ISA100CommentOnMap.GetIndexByColor(commentNode.TextColor);
            uint tempData;
            // The font size passes through its text form. Text that is not a plain unsigned
            // integer, such as "9.5", fails the parse and leaves 0. A value over 255 wraps when
            // cast to byte in the default unchecked context; for example, 300 becomes 44.
            uint.TryParse(commentNode.FontSize.ToString(), out tempData);
            comment.FontSize = (byte)tempData;
            comment.LocationX = commentNode.Location.X;
            comment.LocationY = commentNode.Location.Y;
            currentArea.CommentList.Add(comment);
        }
        //更新现场设备双亲和备用路由父节点
        private void UpdatePrimaryAndSecondary(ISA100ConnectionLine line)
        {
            // Resolves the device record behind the line's start node and passes it on. A group is
            // found through the ID parsed from its name. For any other start type the fresh
            // placeholder object is passed on instead.
            Subnet.DevCommonData dev = new Subnet.DevCommonData();
            switch (line.StartNode.ISA100NodeType)
            {
                case NodeType.GROUP:
                    byte groupID = CommonAlgorithm.GetGroupIDByGroupName(line.StartNode.ISA100NodeName);
                    dev = GetGroupDevByID(groupID);
                    break;
                case NodeType.IODevice:
                    dev = GetFieldDevByTag(line.StartNode.ISA100NodeName);
                    break;
                case NodeType.RoutingDevice:
                    dev = GetFieldDevByTag(line.StartNode.ISA100NodeName);
                    break;
                default:
                    break;
            }
            // Unlike SetValueForPrimayAndSecondaryByLine, this path updates only the start device
            // itself and not the member devices of a group.
            SetPrimaryAndSecondaryForDev(dev, line);
        }

        /// <summary>
        /// Copies the line's end node name into the primary or secondary tag, chosen by the line
        /// type. A null device, or any other line type, leaves the data unchanged.
        /// </summary>
        private void SetPrimaryAndSecondaryForDev(Subnet.DevCommonData dev, ISA100ConnectionLine line)
        {
            if(dev!=null)
            {
                switch (line.ConnectionLineType)
                {
                    case ConnectionLineType.PrimaryRoute:
                        dev.PrimaryParentTag = line.EndNode.ISA100NodeName;
                        break;
                    case ConnectionLineType.SecondaryRoute:
                        dev.SecondaryParentTag = line.EndNode.ISA100NodeName;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 清除现场设备和组设备的备用路由以及主双亲路由
        /// </summary>
        private void ClearAllPrimaryAndSecondary()
        {
            // For every device or group node on the map, blanks whichever of its parent tags names
            // a node that is currently on the map. Tags naming nodes outside this area stay as
            // they are.
            Subnet.DevCommonData devSetting=new Subnet.DevCommonData();
            //set all primary and secondary route be empty
            foreach (GoObject obj in GraphMapView.Document)
            {
                ISA100GraphNode node = obj as ISA100GraphNode;
                if (node != null)
                {
                    switch (node.ISA100NodeType)
                    {
                        case NodeType.GROUP:
                            byte groupID = CommonAlgorithm.GetGroupIDByGroupName(node.ISA100NodeName);
                            devSetting = GetGroupDevByID(groupID);
                            break;
                        case NodeType.IODevice:
                            devSetting = GetFieldDevByTag(node.ISA100NodeName);
                            break;
                        case NodeType.RoutingDevice:
                            devSetting = GetFieldDevByTag(node.ISA100NodeName);
                            break;
                        default:
                            break;
                    }
                    // The inner loop compares the tags against every node name on the map, so a
                    // tag is cleared as soon as any node with that name is found.
                    foreach (GoObject targetObj in GraphMapView.Document)
                    {
                        ISA100GraphNode targetNode = targetObj as ISA100GraphNode;
                        if (targetNode != null)
                        {
                            if (devSetting.PrimaryParentTag == targetNode.ISA100NodeName)
                            {
                                devSetting.PrimaryParentTag = "";
                            }
                            else if (devSetting.SecondaryParentTag == targetNode.ISA100NodeName)
                            {
                                devSetting.SecondaryParentTag = "";
                            }
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// 检查输入的参数是否正确
        /// </summary>
        /// <returns></returns>
        public bool ErrorCheck()
        {
            return true;
        }

        //auto set '路由choice' for all devices on the web area
        private void OnButtonAutoPath_Click(object sender, EventArgs e)
        {
            // Collects the map's devices into an AreaInfo for the auto-path dialog. All
            // BackBoneRounting nodes go in, joined routing devices go in, and joined IO or group
            // nodes go in unless IsIOAuto is set. Each entry carries its current parent tags taken
            // from the device data.
            AreaInfo areaInfo = new AreaInfo();
            foreach (GoObject graphObj in GraphMapView.Document)
            {
                ISA100GraphNode graphNode = graphObj as ISA100GraphNode;
                if (graphNode != null)
                {
                    if (graphNode.ISA100NodeType == NodeType.BackBoneRounting)
                    {
                        DevIconInfo info = CreateBBRIconInfoForAutoPath(graphNode);
                        areaInfo.BBRDevList.Add(info);
                    }
                    else if (graphNode.ISA100NodeType == NodeType.RoutingDevice && graphNode.ISA100NodeStatus != NodeStatus.NotJoin)
                    {
                        DevIconInfo info = CreateRTIconInfoForAutoPath(graphNode);
                        areaInfo.RTDevList.Add(info);
                    }
                    else if ((graphNode.ISA100NodeType == NodeType.GROUP || graphNode.ISA100NodeType == NodeType.IODevice))
                    {
                        // IO_AUTO devices and NotJoin nodes are left out entirely, so the dialog
                        // never assigns them a route.
                        if (!graphNode.IsIOAuto && graphNode.ISA100NodeStatus != NodeStatus.NotJoin)
                        {
                            IODevInfo info = CreateIOIconInfoForAutoPath(graphNode);
                            areaInfo.IODevList.Add(info);
                        }
                    }
                }
            }
            // The dialog receives the live currentData and currentArea, not copies made here. The
            // lines are redrawn below from those same device records.
            AutoPathSettingWnd wnd = new AutoPathSettingWnd(areaInfo, currentData, currentArea);
            wnd.ShowDialog();
            if (wnd.AutoPathSeccess == true)
            {
                // Every line is removed first and then each node's outgoing lines are redrawn, so
                // the map matches the device data after the dialog instead of keeping stale lines.
                ClearAllPathOnMapView();
                foreach (GoObject graphObj in GraphMapView.Document)
                {
                    ISA100GraphNode graphNode = graphObj as ISA100GraphNode;
                    if (graphNode != null)
                    {
                        AddFromNodeLine(graphNode);
                    }
                }
                // The redrawn lines are visible, so the Hide Paths state is reset to match them.
                buttonHidePath.Text = "Hide Paths";
                ConnectionLineIsVisible = true;
            }

        }

        private void ClearAllPathOnMapView()
        {
            // Collects the lines into a separate list first and removes them afterwards, so the
            // document is not changed while it is being enumerated.
            List<ISA100ConnectionLine> list = new List<ISA100ConnectionLine>();
            foreach (GoObject graphObj in GraphMapView.Document)
            {
                ISA100ConnectionLine line = graphObj as ISA100ConnectionLine;
                if (line != null)
                {
                    list.Add(line);
                }
            }
            foreach (ISA100ConnectionLine line in list)
            {
                GraphMapView.Document.Remove(line);
            }
        }

        /// <summary>
        /// BackBoneRounting entries always get empty primary and secondary tags.
        /// </summary>
        private DevIconInfo CreateBBRIconInfoForAutoPath(ISA100GraphNode node)
        {
            DevIconInfo info = new DevIconInfo();
            info.DevTag = node.ISA100NodeName;
            info.LocationX = node.Location.X;
            info.LocationY = node.Location.Y;
            info.PrimaryDevTag = "";
            info.SecondlyDevTag = "";
            return info;
        }

        /// <summary>
        /// Reads the routing device's current parents from its field device record. The tag is
        /// expected to resolve, because the node was created from that record.
        /// </summary>
        private DevIconInfo CreateRTIconInfoForAutoPath(ISA100GraphNode node)
        {
            DevIconInfo info = new DevIconInfo();
            info.DevTag = node.ISA100NodeName;
            info.LocationX = node.Location.X;
            info.LocationY = node.Location.Y;
            Subnet.FieldDev fieldDev = GetFieldDevByTag(node.ISA100NodeName);
            info.PrimaryDevTag = fieldDev.PrimaryParentTag;
            info.SecondlyDevTag = fieldDev.SecondaryParentTag;
            return info;
        }

        /// <summary>
        /// A single IO device counts as one included device. A group counts as the number of
        /// members in its FieldDevList; for example, a group of 4 field devices gives
        /// IncludedDevNum = 4.
        /// </summary>
        private IODevInfo CreateIOIconInfoForAutoPath(ISA100GraphNode node)
        {
            IODevInfo info = new IODevInfo();
            info.DevTag = node.ISA100NodeName;
            info.LocationX = node.Location.X;
            info.LocationY = node.Location.Y;
            if (node.ISA100NodeType == NodeType.IODevice)
            {
                Subnet.FieldDev fieldDev = GetFieldDevByTag(node.ISA100NodeName);
                info.PrimaryDevTag = fieldDev.PrimaryParentTag;
                info.SecondlyDevTag = fieldDev.SecondaryParentTag;
                info.IncludedDevNum = 1;
            }
            else
            {
                byte groupID = CommonAlgorithm.GetGroupIDByGroupName(node.ISA100NodeName);
                Subnet.GroupDev devRoutingSettings = GetGroupDevByID(groupID);
                info.PrimaryDevTag = devRoutingSettings.PrimaryParentTag;
                info.SecondlyDevTag = devRoutingSettings.SecondaryParentTag;
                info.IncludedDevNum = devRoutingSettings.FieldDevList.Count;
            }
            return info;
        }
        /// <summary>
        /// Builds a four-slot row from the lines drawn on the map instead of from device data. Slot
        /// 1 holds the node name, slots 2 and 3 hold the end names of its outgoing primary and
        /// secondary lines, and slot 0 stays empty. Incoming lines are skipped by comparing start
        /// node names.
        /// </summary>
        private string[] CreateDevInforForAutoPath(ISA100GraphNode node)
        {
            string[] text = new string[4];
            text[0] = "";
            text[1] = node.ISA100NodeName;
            text[2] = "";
            text[3] = "";
            foreach (IGoLink link in node.Links)
            {
                ISA100ConnectionLine line = link as ISA100ConnectionLine;
                if (line != null)
                {
                    if (line.StartNode.ISA100NodeName != node.ISA100NodeName)
                    {
                        continue;
                    }
                    else
                    {
                        switch (line.ConnectionLineType)
                        {
                            case ConnectionLineType.PrimaryRoute:
                                text[2] = line.EndNode.ISA100NodeName;
                                break;
                            case ConnectionLineType.SecondaryRoute:
                                text[3] = line.EndNode.ISA100NodeName;
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            return text;
        }

        /// <summary>
        /// Flips the visibility of every GoLink on the map, including the ISA100ConnectionLine
        /// objects. The caption names the next action: when the lines are shown, hiding them
        /// changes the caption to "Show Paths". The flag is flipped last because the loop sets each
        /// line to its inverse.
        /// </summary>
        private void OnButtonHidePath_Click(object sender, EventArgs e)
        {
            if (ConnectionLineIsVisible)
            {
                buttonHidePath.Text = "Show Paths";
            }
            else
            {
                buttonHidePath.Text = "Hide Paths";
            }
            foreach (GoObject obj in GraphMapView.Document)
            {
                GoLink link = obj as GoLink;
                if (link != null)
                {
                    link.Visible = !ConnectionLineIsVisible;
                }
            }
            ConnectionLineIsVisible = !ConnectionLineIsVisible;
        }

        /// <summary>
        /// Works the same way as the path toggle, but applies only to the labels of ISA100GraphNode
        /// objects; comments and lines are untouched.
        /// </summary>
        private void OnButtonHideTag_Click(object sender, EventArgs e)
        {
            if (TagIsVisible)
            {
                buttonHideTag.Text = "Show Tags";
            }
            else
            {
                buttonHideTag.Text = "Hide Tags";
            }
            foreach (GoObject obj in GraphMapView.Document)
            {
                ISA100GraphNode node = obj as ISA100GraphNode;
                if (node != null)
                {
                    node.Label.Visible = !TagIsVisible;
                }
            }
            TagIsVisible = !TagIsVisible;
        }
   
        //draw a edge between two nodes
        private void OnGraphMapView_LinkCreated(object sender, GoSelectionEventArgs e)
        {
            // The library's plain link is always removed, so a line stays only if the rules below
            // accept it and an ISA100ConnectionLine is built in its place. An end node with
            // NotJoin status rejects the link.
            GoLink link = e.GoObject as GoLink;
            if (link != null)//when link created, replace it with isa100link
            {
                GraphMapView.Document.Remove(link);
                ISA100GraphNode node = link.FromNode as ISA100GraphNode;
                ISA100GraphNode targetNode = link.ToNode as ISA100GraphNode;
                if (node.ISA100NodeStatus == NodeStatus.NotJoin || targetNode.ISA100NodeStatus== NodeStatus.NotJoin)
                {
                    return;
                }
                // Only a node that is not BackBoneRounting and not IO_AUTO can start a route, and
                // only a BackBoneRounting or routing device can be its target.
                if (node.ISA100NodeType != NodeType.BackBoneRounting && !node.IsIOAuto)
                {
                    if (targetNode.ISA100NodeType == NodeType.BackBoneRounting || targetNode.ISA100NodeType == NodeType.RoutingDevice)
                    {
                        // Counts the node's outgoing lines. If one of them is already a primary
                        // route, the new line becomes secondary; otherwise it becomes primary. For
                        // example, with one outgoing primary line existNum is 1, so a secondary
                        // line is added; with two outgoing lines the new link is refused.
                        ConnectionLineType newLineType = ConnectionLineType.PrimaryRoute;
                        int existNum = 0;
                        foreach (IGoLink nodeLink in node.Links)
                        {
                            ISA100ConnectionLine existLink = nodeLink as ISA100ConnectionLine;
                            if (existLink.StartNode.ISA100NodeName == node.ISA100NodeName)
                            {
                                existNum++;
                                if (existLink.ConnectionLineType == ConnectionLineType.PrimaryRoute)
                                {
                                    newLineType = ConnectionLineType.SecondaryRoute;
                                }
                            }
                        }

                        if (existNum < 2)
                        {
                            ISA100ConnectionLine line=new ISA100ConnectionLine((ISA100GraphNode)link.FromNode, (ISA100GraphNode)link.ToNode, newLineType, ConnectionLineStatus.Normal);
                            GraphMapView.Document.Add(line);
                            // Marks this subnet as changed, adding its ID to ChangedSubnetIDList
                            // only if it is not already there.
                            if (!currentData.ParameterFor410Commond.ChangedSubnetIDList.Contains(currentArea.AreaInfor.SubnetID))
                            {
                                currentData.ParameterFor410Commond.ChangedSubnetIDList.Add(currentArea.AreaInfor.SubnetID);
                            }
                            // Writes the new parent into the device data. Without this step the
                            // line would vanish the next time lines are rebuilt from the tags.
                            AddPrimaryOrSecondaryWhenLinkCreated(line);
                        }
                    }
                }
            }
        }

        //auto add one connection line when new link created by user
        private void AddPrimaryOrSecondaryWhenLinkCreated(ISA100ConnectionLine connectionLine)
        {
            // Stores the line's end node name as the start device's primary or secondary parent,
            // according to the line type.
            SetValueForPrimayAndSecondaryByLine(connectionLine, connectionLine.EndNode.ISA100NodeName);
        }

        //create isa100node by iconInfor
        private ISA100GraphNode CreateFieldDevIconNode(Area.IconInfor iconInfor)
        {
            // Returns null when the tag has no field device in the subnet; callers skip or ignore
            // the icon in that case.
            Subnet.FieldDev fieldDev = GetFieldDevByTag(iconInfor.DevTag);
            if (fieldDev != null)
            {
                NodeStatus nodeStatus;
                // The device's NotJoinFlag becomes NotJoin status, which later keeps the node out
                // of line drawing and link creation.
                if (fieldDev.NotJoinFlag)
                {
                    nodeStatus = NodeStatus.NotJoin;
                }
                else
                {
                    nodeStatus = NodeStatus.Normal;
                }
                NodeType nodeType = NodeType.IODevice;
                // IO and IO_AUTO roles both show as IODevice, and both routing roles show as
                // RoutingDevice. Any other role keeps the IODevice default. IO_AUTO is marked
                // separately through IsIOAuto below.
                switch (fieldDev.DevRole)
                {
                    case CFGFieldDevRoles.ROLE_IO:
                        nodeType = NodeType.IODevice;
                        break;
                    case CFGFieldDevRoles.ROLE_IO_AUTO:
                        nodeType = NodeType.IODevice;
                        break;
                    case CFGFieldDevRoles.ROLE_GW_ROUTING:
                        nodeType = NodeType.RoutingDevice;
                        break;
                    case CFGFieldDevRoles.ROLE_ROUTING:
                        nodeType = NodeType.RoutingDevice;
                        break;
                    default:
                        break;
                }
                ISA100GraphNode graphNode = new ISA100GraphNode(iconInfor.DevTag, nodeType, nodeStatus, new PointF(iconInfor.LocationX, iconInfor.LocationY));
                if (fieldDev.DevRole == CFGFieldDevRoles.ROLE_IO_AUTO)
                {
                    graphNode.IsIOAuto = true;
                }
                else
                {
                    graphNode.IsIOAuto = false;
                }
                return graphNode;
            }
            return null;
        }

        /// <summary>
        /// Linear search limited to the subnet whose ID matches this area. It returns the first
        /// field device whose DevTag equals devTag exactly, or null if there is none.
        /// </summary>
        private Subnet.FieldDev GetFieldDevByTag(string devTag)
        {
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                if (subnet.SubnetInfor.SubnetID == currentArea.AreaInfor.SubnetID)
                {
                    foreach (Subnet.FieldDev field in subnet.FieldDevList)
                    {
                        if (field.DevTag == devTag)
                        {
                            return field;
                        }
                    }
                }
            }
            return null;
        }

        //create iso100node by iconInfor
        private ISA100GraphNode CreateGroupDevIconNode(Area.IconInfor groupDev)
        {
            // The group's tag is its group name; GetGroupDevByID works with the ID that
            // CommonAlgorithm parses from that name.
            string groupName = groupDev.DevTag;
            NodeStatus nodeStatus;
            if (CheckGroupDevIsNotJoin(groupName))
            {
                nodeStatus = NodeStatus.NotJoin;
            }            
            else
            {
                nodeStatus = NodeStatus.Normal;
            }
            ISA100GraphNode node = new ISA100GraphNode(groupName, NodeType.GROUP, nodeStatus, new PointF(groupDev.LocationX, groupDev.LocationY));
            return node;
        }

        //create iso100node by iconInfor
        private ISA100GraphNode CreateBBRIconNode(Area.IconInfor bbr)
        {
            // BackBoneRounting nodes are always created with Normal status; there is no join check
            // for them.
            ISA100GraphNode node = new ISA100GraphNode(bbr.DevTag, NodeType.BackBoneRounting, NodeStatus.Normal, new PointF(bbr.LocationX, bbr.LocationY));
            return node;
        }

        /// <summary>
        /// Returns false only when at least one member resolves to a field device whose NotJoinFlag
        /// is false. For example, members A (not joined) and B (joined) give false, while an
        /// unknown group, an empty group or all members not joined give true.
        /// </summary>
        private bool CheckGroupDevIsNotJoin(string groupName)
        {
            bool flag = true;
            byte groupID = CommonAlgorithm.GetGroupIDByGroupName(groupName);
            Subnet.GroupDev groupDev = GetGroupDevByID(groupID);
            if (groupDev != null)
            {
                foreach (Subnet.FieldDevDataForGroup fieldDevForGroup in groupDev.FieldDevList)
                {
                    Subnet.FieldDev fieldDev=GetFieldDevByTag(fieldDevForGroup.DevTag);
                    if (fieldDev != null)
                    {
                        if (fieldDev.NotJoinFlag == false)
                        {
                            flag = false;
                            break;
                        }
                    }
                }
            }
            return flag;
        }
        /// <summary>
        /// Same subnet-scoped search as GetFieldDevByTag, matched on GroupID. It returns null if
        /// there is no match.
        /// </summary>
        private Subnet.GroupDev GetGroupDevByID(byte groupID)
        {
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                if (subnet.SubnetInfor.SubnetID == currentArea.AreaInfor.SubnetID)
                {
                    foreach (Subnet.GroupDev groupDev in subnet.GroupDevList)
                    {
                        if (groupDev.GroupID == groupID)
                        {
                            return groupDev;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Matches BBRTag within this area's subnet and returns null when none matches.
        /// Double-click editing passes the result straight to BBRSettingWnd.
        /// </summary>
        private Subnet.BBR GetBBRByTag(string bbrTag)
        {
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                if (subnet.SubnetInfor.SubnetID == currentArea.AreaInfor.SubnetID)
                {
                    foreach (Subnet.BBR bbr in subnet.BBRList)
                    {
                        if (bbrTag == bbr.BBRTag)
                        {
                            return bbr;
                        }
                    }
                }
            }
            return null;
        }


        #region drag and drop
        /// <summary>
        /// The dropped copy of a palette template is the primary selection. It is removed at once
        /// and is used only for its type and drop point. The real node is then created from the
        /// device the user picks, after the count limit passes.
        /// </summary>
        private void OnGraphMapView_ExternalObjectsDropped(object sender, GoInputEventArgs e)//handle the drop event
        {
            //remove the icon if it can't be seted success
            ISA100GraphNode selectIcon = GraphMapView.Selection.Primary as ISA100GraphNode;
            if (selectIcon != null)
            {
                // The drop point is saved before the template is removed, because it seeds the new
                // node's position.
                float ix = selectIcon.Location.X;
                float iy = selectIcon.Location.Y;
                GraphMapView.Document.Remove(selectIcon);
                if (selectIcon != null && selectIcon.ISA100NodeType != NodeType.Comment)
                {
                    //show device selection dialog that user can select a device
                    if(CheckDevNumWhenDevNodeAdded(selectIcon))
                    {
                        // Passes the names of same-type nodes already on the map to the selection
                        // dialog together with this area's subnet ID.
                        List<string> existList = GetExistTagList(selectIcon);
                        SelectDevForGraphMapView selectDevForGraphMapView = new SelectDevForGraphMapView(currentArea.AreaInfor.SubnetID, currentData, selectIcon.ISA100NodeType, existList);
                        if (selectDevForGraphMapView.ShowDialog() == DialogResult.OK)
                        {
                            string selectTag = selectDevForGraphMapView.SelectTag;
                            // Only a confirmed selection adjusts the drop point toward the map
                            // bounds before the icon is built from it.
                            SetNodeLocation(selectIcon, ref ix, ref iy);
                            Area.IconInfor iconInfor = CreateIconInfor(selectTag, ix, iy);
                            Logger.Putlog(string.Format("==Add icon {0} to Position {1}.{2}", selectTag, e.DocPoint.X, iy), LogLevel.ERROR);
                            // BackBoneRounting nodes are added straight away with their lines.
                            // Groups and field devices open their settings dialog right after
                            // being added, and are removed again if that dialog is not confirmed.
                            switch (selectIcon.ISA100NodeType)
                            {
                                case NodeType.BackBoneRounting:
                                    AddIconNodeToMapView(CreateBBRIconNode(iconInfor));//here will add a few connections between icons
                                    break;
                                case NodeType.GROUP:
                                    ISA100GraphNode node = AddIconNodeToMapView(CreateGroupDevIconNode(iconInfor));
                                    if (!EditGroupDevWhenAddToView(node))
                                    {
                                        GraphMapView.Document.Remove(node);
                                    }
                                    break;
                                case NodeType.IODevice:
                                    AddFieldDevNodeToMapView(iconInfor);
                                    break;
                                case NodeType.RoutingDevice:
                                    AddFieldDevNodeToMapView(iconInfor);
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    
                }
                else if (selectIcon != null && selectIcon.ISA100NodeType == NodeType.Comment&&CheckCommentNum())
                {
                    // A comment is positioned from its template's label, shifted left by half the
                    // label width. SetCommentLocation then adds the same half width back when it
                    // checks the edges.
                    ix = selectIcon.Label.Location.X-selectIcon.Label.Width/2;
                    iy = selectIcon.Label.Location.Y;
                    SetCommentLocation(selectIcon, ref ix, ref iy);
                    AddCommentToMapView(new PointF(ix,iy));
                }
                // Repaints once, after whichever branch ran, including the case where the dialog
                // was cancelled and only the template was removed.
                GraphMapView.Invalidate();
            }
        }
        //if new node will exceed the border, and force it stay in the map view
        private void SetNodeLocation(ISA100GraphNode node, ref float px, ref float py)
        {
            // Tests the vertical bound using the node height minus half the icon height and half
            // the label height. For example, with height 60, icon 40 and label 20 that offset is
            // 30: a y of -50 gives -20 < 0, so y becomes -30; in a 450-high view, a y of 430 gives
            // 460 > 450, so y becomes 420.
            if (py + node.Height - node.Icon.Height / 2 - node.Label.Height / 2 < 0)
            {
                py = -node.Height + node.Icon.Height / 2 + node.Label.Height / 2;
                return;
            }
            if (py + node.Height - node.Icon.Height / 2 - node.Label.Height / 2 > GraphMapView.Height)
            {
                py = GraphMapView.Height  - node.Height + node.Icon.Height / 2 +node.Label.Height/2;
                return;
            }
            // The horizontal test uses the raw x only: a negative x becomes 0, and an x beyond the
            // view width becomes the width.
            if (px < 0)
            {
                px = 0;
                return;
            }
            if (px > GraphMapView.Width)
            {
                px = GraphMapView.Width ;
                return;
            }
        }

        //if new node will exceed the border, and force it stay in the map view
        private void SetCommentLocation(ISA100GraphNode node, ref float px, ref float py)
        {
            // Tests the edges through the label's half width and half height. For example, with a
            // label 80 wide, an x of -50 gives -10 < 0, so x becomes -40; in a 1000-wide view, an
            // x of 980 gives 1020, so x becomes 960.
            if (px + node.Label.Width / 2 < 0)
            {
                px = -node.Label.Width / 2;
                return;
            }
            if (px + node.Label.Width / 2 > GraphMapView.Width)
            {
                px = GraphMapView.Width - node.Label.Width / 2;
                return;
            }
            if (py + node.Label.Height / 2 < 0)
            {
                py = -node.Label.Height / 2;
                return;
            }
            if (py + node.Label.Height / 2 > GraphMapView.Height)
            {
                py = GraphMapView.Height - node.Label.Height / 2;
                return;
            }
        }

        /// <summary>
        /// The comment is added to the document before SetComment runs, and it is removed again
        /// when SetComment returns false.
        /// </summary>
        private void AddCommentToMapView(PointF p)
        {
            ISA100CommentOnMap node = new ISA100CommentOnMap(p, "Comment");
            GraphMapView.Document.Add(node);
            if (node.SetComment() == false)
            {
                node.Remove();
            }
        }

        /// <summary>
        /// A field device that belongs to a group gets no node of its own, so the drop adds nothing
        /// for it.
        /// </summary>
        private void AddFieldDevNodeToMapView(Area.IconInfor iconInfor)
        {
            Subnet.FieldDev fieldDev = GetFieldDevByTag(iconInfor.DevTag);
            if (fieldDev != null)
            {
                // The node is added, with its lines, before the settings dialog opens; a false
                // result from the dialog takes the node back out.
                if (!fieldDev.IsBelongToSomeGroup)
                {
                    ISA100GraphNode node = AddIconNodeToMapView(CreateFieldDevIconNode(iconInfor));
                    if (EditFieldDevWhenAddToView(node) == false)
                    {
                        GraphMapView.Document.Remove(node);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the node and then draws its lines in both directions, so a newly placed node
        /// connects to its parents and to any children already on the map.
        /// </summary>
        private ISA100GraphNode AddIconNodeToMapView(ISA100GraphNode node)
        {
            GraphMapView.Document.Add(node);
            AutoAddConnectionLineForIconNode(node);
            return node;
        }

        /// <summary>
        /// Collects the names of every node on the map with the same NodeType as n; duplicate names
        /// would appear more than once.
        /// </summary>
        private List<string> GetExistTagList(ISA100GraphNode n)
        {
            NodeType nt = n.ISA100NodeType;
            List<string> existList = new List<string>();
            foreach (GoObject obj in GraphMapView.Document)
            {
                ISA100GraphNode node = obj as ISA100GraphNode;
                if (node != null)
                {
                    if (node.ISA100NodeType == nt)
                    {
                        existList.Add(node.ISA100NodeName);
                    }
                }
            }
            return existList;
        }

        private Area.IconInfor CreateIconInfor(string tag, float locationX, float locationY)
        {
            Area.IconInfor icon = new Area.IconInfor();
            icon.DevTag = tag;
            icon.LocationX = locationX;
            icon.LocationY = locationY;
            return icon;
        }

        /// <summary>
        /// The order does not matter: AddFromNodeLine draws the lines where node is the child, and
        /// AddToNodeLine draws the lines where node is the parent.
        /// </summary>
        private void AutoAddConnectionLineForIconNode(ISA100GraphNode node)
        {
            AddFromNodeLine(node);
            AddToNodeLine(node);
        }
        /// <summary>
        /// Draws node's outgoing lines from its device or group record. For any other node type the
        /// placeholder record is used. When both tags are empty strings nothing is drawn.
        /// </summary>
        private void AddFromNodeLine(ISA100GraphNode node)
        {
            Subnet.DevCommonData devGroup = new Subnet.DevCommonData();
            string primaryDevTag,secondaryDevTag;
            switch (node.ISA100NodeType)
            {
                case NodeType.GROUP:
                    byte groupID = CommonAlgorithm.GetGroupIDByGroupName(node.ISA100NodeName);
                    devGroup = GetGroupDevByID(groupID);
                    break;
                case NodeType.IODevice:
                    devGroup = GetFieldDevByTag(node.ISA100NodeName);
                    break;
                case NodeType.RoutingDevice:
                    devGroup = GetFieldDevByTag(node.ISA100NodeName);
                    break;
                default:
                    break;
            }
            // A group ID or tag that no longer resolves gives null, and the node simply gets no
            // lines.
            if (devGroup == null)
            {
                return;
            }
            primaryDevTag = devGroup.PrimaryParentTag;
            secondaryDevTag = devGroup.SecondaryParentTag;
            if(primaryDevTag!=""||secondaryDevTag!="")
            {
                foreach (GoObject obj in GraphMapView.Document)
                {
                    ISA100GraphNode targetNode = obj as ISA100GraphNode;
                    // A node with NotJoin status gets no lines, and a NotJoin target is skipped,
                    // so routes to or from unjoined devices exist in the data but are not drawn.
                    if (node.ISA100NodeStatus != NodeStatus.NotJoin)
                    {
                        if (targetNode == null || targetNode.ISA100NodeStatus != NodeStatus.NotJoin)
                        {
                            if (targetNode != null && targetNode != node)
                            {
                                // Primary is tested first. A target whose name matches both tags
                                // gets only a primary line, and every node whose name matches gets
                                // its own line.
                                if (targetNode.ISA100NodeName == primaryDevTag)
                                {
                                    ISA100ConnectionLine line = new ISA100ConnectionLine(node, targetNode, ConnectionLineType.PrimaryRoute, ConnectionLineStatus.Normal);
                                    GraphMapView.Document.Add(line);
                                }
                                else if (targetNode.ISA100NodeName == secondaryDevTag)
                                {
                                    ISA100ConnectionLine line = new ISA100ConnectionLine(node, targetNode, ConnectionLineType.SecondaryRoute, ConnectionLineStatus.Normal);
                                    GraphMapView.Document.Add(line);
                                }
                            }
                        }
                    }
                }
            }
           
        }
        /// <summary>
        /// Draws the incoming lines: for each other joined device node on the map, if that node's
        /// primary or secondary parent tag names this node, a line is drawn from it to this node.
        /// For example, dropping BackBoneRounting "B1" while a device on the map has
        /// PrimaryParentTag "B1" adds a primary line from that device to B1.
        /// </summary>
        private void AddToNodeLine(ISA100GraphNode node)
        {
            if(node!=null)
            {
                foreach (GoObject obj in GraphMapView.Document)
                {
                    Subnet.DevCommonData devGroup = new Subnet.DevCommonData();
                    string primaryDevTag = "";
                    string secondaryDevTag = "";
                    ISA100GraphNode sourceNode = obj as ISA100GraphNode;
                    // A placeholder record is created on each pass, so a BackBoneRounting source
                    // reads that record's tags rather than data left over from the previous node.
                    if (sourceNode!=null && sourceNode.ISA100NodeStatus != NodeStatus.NotJoin && node.ISA100NodeStatus != NodeStatus.NotJoin)
                    {
                        if (sourceNode != node)
                        {
                            switch (sourceNode.ISA100NodeType)
                            {
                                case NodeType.GROUP:
                                    byte groupID = CommonAlgorithm.GetGroupIDByGroupName(sourceNode.ISA100NodeName);
                                    devGroup = GetGroupDevByID(groupID);
                                    break;
                                case NodeType.IODevice:
                                    devGroup = GetFieldDevByTag(sourceNode.ISA100NodeName);
                                    break;
                                case NodeType.RoutingDevice:
                                    devGroup = GetFieldDevByTag(sourceNode.ISA100NodeName);
                                    break;
                                default:
                                    break;
                            }
                            primaryDevTag = devGroup.PrimaryParentTag;
                            secondaryDevTag = devGroup.SecondaryParentTag;
                            if (primaryDevTag == node.ISA100NodeName)
                            {
                                ISA100ConnectionLine line = new ISA100ConnectionLine(sourceNode, node, ConnectionLineType.PrimaryRoute, ConnectionLineStatus.Normal);
                                GraphMapView.Document.Add(line);
                            }
                            else if (secondaryDevTag == node.ISA100NodeName)
                            {
                                ISA100ConnectionLine line = new ISA100ConnectionLine(sourceNode, node, ConnectionLineType.SecondaryRoute, ConnectionLineStatus.Normal);
                                GraphMapView.Document.Add(line);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only a left-button double-click opens an editor. ParentNode lets a click on an icon's
        /// label or image reach the whole node.
        /// </summary>
        private void OnGraphMapView_ObjectDoubleClicked(object sender, GoObjectEventArgs e)
        {  
            if(e.Buttons == MouseButtons.Left)
            {
                EditSingelNodeOnMapView(e.GoObject.ParentNode);
            } 
        }



        /// <summary>
        /// Opens the editor for the node's kind, or the path editor for a line. Comments and the
        /// YFGW410 node match no branch.
        /// </summary>
        private void EditSingelNodeOnMapView(GoObject o )
        {
            ISA100GraphNode node = o as ISA100GraphNode;
            if (node != null)
            {
                if (node.ISA100NodeType == NodeType.IODevice || node.ISA100NodeType == NodeType.RoutingDevice)
                {
                    EditFieldDev(GetFieldDevByTag(node.ISA100NodeName), false, node);
                }
                else if (node.ISA100NodeType == NodeType.GROUP)
                {
                    EditGroupDevWhenAddToView(node);
                }
                else if (node.ISA100NodeType == NodeType.BackBoneRounting)
                {
                    EditBBR(GetBBRByTag(node.ISA100NodeName), false);
                }
                // The editors may rebuild this node's lines or labels, so the current tag and path
                // visibility are applied to them again.
                node.Label.Visible = TagIsVisible;
                foreach (IGoLink link in node.Links)
                {
                    ((GoLink)link).Visible = ConnectionLineIsVisible;
                }
            }

            ISA100ConnectionLine line = o as ISA100ConnectionLine;
            if (line != null)
            {
                EditPath(line);
            }
        }

        /// <summary>
        /// Shows the settings window for a BackBoneRounting record and returns true only when it is
        /// confirmed. Only OutOfMemoryException is caught and logged; any other exception
        /// propagates.
        /// </summary>
        private bool EditBBR(Subnet.BBR bbr, bool isNewBBR)
        {
            try
            {
                Subnet subnet = GetSubnetBySubnetID(currentArea.AreaInfor.SubnetID);
                BBRSettingWnd wnd = new BBRSettingWnd(bbr, currentData, subnet, isNewBBR, true);
                if (wnd != null)
                {
                    if (wnd.ShowDialog() == DialogResult.OK)
                    {
                        return true;
                    }
                }
            }
            catch (OutOfMemoryException oex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(oex.Message, LogLevel.ERROR);
                Logger.Putlog(oex.StackTrace, LogLevel.ERROR);
            }
            return false;
        }

        /// <summary>
        /// On confirmation, a device whose role is now IO or IO_AUTO is removed as a parent from
        /// every field device and group in the subnet, because link creation only accepts
        /// BackBoneRounting and routing devices as targets. The node and its lines are then
        /// refreshed.
        /// </summary>
        private bool EditFieldDev(Subnet.FieldDev fieldDev,bool isNewFieldDev,ISA100GraphNode node)
        {
            try
            {
                FieldDevSettingWnd wnd = new FieldDevSettingWnd(fieldDev, currentData, GetSubnetBySubnetID(currentArea.AreaInfor.SubnetID), isNewFieldDev, true);
                if (wnd != null)
                {
                    if (wnd.ShowDialog() == DialogResult.OK)
                    {
                        if (fieldDev.DevRole == CFGFieldDevRoles.ROLE_IO || fieldDev.DevRole == CFGFieldDevRoles.ROLE_IO_AUTO)
                        { 
                            foreach(Subnet.FieldDev dev in GetSubnetBySubnetID(currentArea.AreaInfor.SubnetID).FieldDevList)
                            {
                                if(dev.PrimaryParentTag==fieldDev.DevTag)
                                {
                                    dev.PrimaryParentTag = "";
                                }
                                else if (dev.SecondaryParentTag==fieldDev.DevTag)
                                {
                                    dev.SecondaryParentTag =  "";
                                }
                            }
                            foreach (Subnet.GroupDev dev in GetSubnetBySubnetID(currentArea.AreaInfor.SubnetID).GroupDevList)
                            {
                                if (dev.PrimaryParentTag == fieldDev.DevTag)
                                {
                                    dev.PrimaryParentTag = "";
                                }
                                else if (dev.SecondaryParentTag == fieldDev.DevTag)
                                {
                                    dev.SecondaryParentTag = "";
                                }
                            }
                        }
                        // This refresh can move the node off the map entirely, if the edit placed
                        // the device into a group.
                        UpdateFieldDevIconOnMapView(fieldDev, node);
                        return true;
                    }
                }
            }
            catch (OutOfMemoryException oex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(oex.Message, LogLevel.ERROR);
                Logger.Putlog(oex.StackTrace, LogLevel.ERROR);
            }
            return false;
        }

        /// <summary>
        /// Edits the route behind a line. The start node's record is looked up as in the other
        /// route methods and passed to AreaPathSettingWnd together with both end names, the line
        /// type and the start type.
        /// </summary>
        private void EditPath(ISA100ConnectionLine line)
        {
            Subnet subnet = GetSubnetBySubnetID(currentArea.AreaInfor.SubnetID);
            Subnet.DevCommonData devRouteSetting = new Subnet.DevCommonData();
            switch (line.StartNode.ISA100NodeType)
            {
                case NodeType.GROUP:
                    byte groupID = CommonAlgorithm.GetGroupIDByGroupName(line.StartNode.ISA100NodeName);
                    devRouteSetting = GetGroupDevByID(groupID);
                    break;
                case NodeType.IODevice:
                    devRouteSetting = GetFieldDevByTag(line.StartNode.ISA100NodeName);
                    break;
                case NodeType.RoutingDevice:
                    devRouteSetting = GetFieldDevByTag(line.StartNode.ISA100NodeName);
                    break;
                default:
                    break;
            }
            AreaPathSettingWnd wnd = new AreaPathSettingWnd(devRouteSetting, subnet, line.StartNode.ISA100NodeName, line.EndNode.ISA100NodeName, line.ConnectionLineType, line.StartNode.ISA100NodeType, currentData);
            if (wnd.ShowDialog() == DialogResult.OK)
            {                
                // On confirmation every outgoing line of the start node is removed and redrawn
                // from the record, so a changed or cleared parent shows at once. Incoming lines
                // are kept.
                foreach (IGoLink existLink in line.StartNode.Links)
                {
                    ISA100ConnectionLine existLine = existLink as ISA100ConnectionLine;
                    if (existLine.StartNode.ISA100NodeName == line.StartNode.ISA100NodeName)
                    {
                        GraphMapView.Document.Remove(existLine);
                    }
                }
                AddFromNodeLine(line.StartNode);
            }
        }

        /// <summary>
        /// Returns the first subnet with the given ID, or null.
        /// </summary>
        private Subnet GetSubnetBySubnetID(UInt16 subnetID)
        {
            foreach (Subnet subnet in currentData.ISANetwork.SubnetList)
            {
                if (subnet.SubnetInfor.SubnetID == subnetID)
                {
                    return subnet;
                }
            }
            return null;
        }

        /// <summary>
        /// Opens the group settings window. On confirmation, every outgoing line of the group is
        /// removed and redrawn from the group record, and true is returned. An unknown group or
        /// subnet returns false without showing anything.
        /// </summary>
        private bool EditGroupDevWhenAddToView(ISA100GraphNode groupDevNode)
        {
            byte groupID = CommonAlgorithm.GetGroupIDByGroupName(groupDevNode.ISA100NodeName);
            Subnet.GroupDev groupDev = GetGroupDevByID(groupID);
            Subnet subnet = GetSubnetBySubnetID(currentArea.AreaInfor.SubnetID);
            if (subnet != null && groupDev != null)
            {
                if (new AreaGroupDevSettingWnd(groupDev, subnet, currentData).ShowDialog() == DialogResult.OK)
                {
                    // Lines whose start name differs from the group's name end at the group, and
                    // they are left in place.
                    foreach (IGoLink link in groupDevNode.Links)
                    {
                        ISA100ConnectionLine line = link as ISA100ConnectionLine;
                        if (line.StartNode.ISA100NodeName == groupDevNode.ISA100NodeName)
                        {
                            GraphMapView.Document.Remove(line);
                        }
                    }
                    AddFromNodeLine(groupDevNode);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns false without a dialog when the device or its subnet cannot be found. The drop
        /// path then removes the freshly added node.
        /// </summary>
        private bool EditFieldDevWhenAddToView(ISA100GraphNode fieldDevNode)
        {
            Subnet.FieldDev fieldDev = GetFieldDevByTag(fieldDevNode.ISA100NodeName);
            Subnet subnet = GetSubnetBySubnetID(currentArea.AreaInfor.SubnetID);
            if(subnet!=null&&fieldDev!=null)
            {
                if(new AreaFieldDevSettingWnd(fieldDev, subnet, currentData).ShowDialog() == DialogResult.OK)
                {
                    UpdateFieldDevIconOnMapView(fieldDev, fieldDevNode);
                    return true ;
                }
            }
            return false;
        }

        /// <summary>
        /// Brings an existing node in line with its device record after an edit: membership,
        /// IO_AUTO flag, join status, node type, lines, and finally the status of every group node.
        /// </summary>
        private void UpdateFieldDevIconOnMapView(Subnet.FieldDev dev, ISA100GraphNode node)
        {
            // Once a device is in a group its own node leaves the map; the group node stands for
            // it. The steps below still run on the detached node.
            if (dev.IsBelongToSomeGroup )
            {
                GraphMapView.Document.Remove(node);
            }
            if (dev.DevRole == CFGFieldDevRoles.ROLE_IO_AUTO)
            {
                node.IsIOAuto = true;
            }
            else
            {
                node.IsIOAuto = false;
            }
            if (dev.NotJoinFlag)
            {
                node.ISA100NodeStatus = NodeStatus.NotJoin;
            }
            else
            {
                node.ISA100NodeStatus = NodeStatus.Normal;
            }
            // Any other role leaves the node type unchanged.
            if (dev.DevRole == CFGFieldDevRoles.ROLE_IO || dev.DevRole == CFGFieldDevRoles.ROLE_IO_AUTO)
            {
                node.ISA100NodeType = NodeType.IODevice;
            }
            else if (dev.DevRole == CFGFieldDevRoles.ROLE_ROUTING || dev.DevRole == CFGFieldDevRoles.ROLE_GW_ROUTING)
            {
                node.ISA100NodeType = NodeType.RoutingDevice;
            }
            // All lines touching the node are removed and, if the node is still on the map,
            // rebuilt in both directions, since its role or join state may have changed.
            foreach (IGoLink link in node.Links)
            {
                ISA100ConnectionLine line = link as ISA100ConnectionLine;
                GraphMapView.Document.Remove(line);
            }
            if (!dev.IsBelongToSomeGroup)
            {
                AddFromNodeLine(node);
                AddToNodeLine(node);
            }
            // A member's join state decides its group's state, so every group node on the map has
            // its NotJoin or Normal status worked out again.
            foreach (GoObject obj in GraphMapView.Document)
            {
                ISA100GraphNode groupNode = obj as ISA100GraphNode;
                if (groupNode != null)
                {
                    if (groupNode.ISA100NodeType == NodeType.GROUP)
                    {
                        if (CheckGroupDevIsNotJoin(groupNode.ISA100NodeName))
                        {
                            groupNode.ISA100NodeStatus = NodeStatus.NotJoin;
                        }           
                        else
                        {
                            groupNode.ISA100NodeStatus = NodeStatus.Normal;
                        }
                    }
                }
            }
        }        
        #endregion

        /// <summary>
        /// Runs before the library deletes the selection. Only a line in the primary selection has
        /// its tag cleared; other selected lines and nodes are deleted without touching the device
        /// records.
        /// </summary>
        private void OnGraphMapView_SelectionDeleting(object sender, CancelEventArgs e)
        {
            // Clearing the tag here, before the line disappears, keeps the device data from
            // redrawing the deleted line on the next rebuild.
            ISA100ConnectionLine link = GraphMapView.Selection.Primary as ISA100ConnectionLine;
            if (link != null) 
            {
                DeletePrimaryOrSecondaryWhenPathDeleted(link);
                // Records the subnet as changed once, as link creation does.
                if (!currentData.ParameterFor410Commond.ChangedSubnetIDList.Contains(currentArea.AreaInfor.SubnetID))
                {
                    currentData.ParameterFor410Commond.ChangedSubnetIDList.Add(currentArea.AreaInfor.SubnetID);
                }
            }
        }

        /// <summary>
        /// Writes an empty string into the tag slot the line stood for.
        /// </summary>
        private void DeletePrimaryOrSecondaryWhenPathDeleted(ISA100ConnectionLine line)
        {
            SetValueForPrimayAndSecondaryByLine(line, "");
        }

        /// <summary>
        /// Sets the start device's primary or secondary tag, chosen by the line type, to
        /// endNodeName. For a group, the same tag is also written to each member field device that
        /// resolves, so the members follow the group's route.
        /// </summary>
        private void SetValueForPrimayAndSecondaryByLine(ISA100ConnectionLine line, string endNodeName)
        {
            // For a start node that is neither a group nor a device, the assignment lands on this
            // placeholder record, which nothing keeps.
            Subnet.DevCommonData dev = new Subnet.DevCommonData();
            switch (line.StartNode.ISA100NodeType)
            {
                case NodeType.GROUP:
                    byte groupID = CommonAlgorithm.GetGroupIDByGroupName(line.StartNode.ISA100NodeName);
                    dev = GetGroupDevByID(groupID);
                    break;
                case NodeType.IODevice:
                    dev = GetFieldDevByTag(line.StartNode.ISA100NodeName);
                    break;
                case NodeType.RoutingDevice:
                    dev = GetFieldDevByTag(line.StartNode.ISA100NodeName);
                    break;
                default:
                    break;
            }
            if (line.ConnectionLineType == ConnectionLineType.PrimaryRoute)
            {
                dev.PrimaryParentTag = endNodeName;
            }
            else if (line.ConnectionLineType == ConnectionLineType.SecondaryRoute)
            {
                dev.SecondaryParentTag = endNodeName;
            }
            // The cast to GroupDev gives null for a placeholder record, so the member loop only
            // runs for a real group.
            if (line.StartNode.ISA100NodeType == NodeType.GROUP)
            {
                Subnet.GroupDev devTemp = dev as Subnet.GroupDev;
                if (devTemp != null)
                {
                    foreach (Subnet.FieldDevDataForGroup groupDev in devTemp.FieldDevList)
                    {
                        Subnet.FieldDev fieldDev = GetFieldDevByTag(groupDev.DevTag);
                        if (fieldDev != null)
                        {
                            if (line.ConnectionLineType == ConnectionLineType.PrimaryRoute)
                            {
                                fieldDev.PrimaryParentTag = endNodeName;
                            }
                            else if (line.ConnectionLineType == ConnectionLineType.SecondaryRoute)
                            {
                                fieldDev.SecondaryParentTag = endNodeName;
                            }
                        }
                    }
                }
            }
        }




        #region rightKeyMenu
        /// <summary>
        /// Comments get no menu. Both menu items act on the view's primary selection, not directly
        /// on the clicked object.
        /// </summary>
        private void OnGraphMapView_ObjectContextClicked(object sender, GoObjectEventArgs e)
        {
            if(!(e.GoObject is ISA100CommentOnMap))
            {
                ContextMenu menu = new ContextMenu();
                MenuItem editMenu = new MenuItem("Properties", EditMenuItemClick);
                MenuItem deleteMenu = new MenuItem("Delete", DeleteMenuItemClick);
                menu.MenuItems.Add(editMenu);
                menu.MenuItems.Add(deleteMenu);
                menu.Show(GraphMapView, e.ViewPoint);
            }
        }

        private void EditMenuItemClick(object sender, EventArgs e)
        {
            EditSingelNodeOnMapView(GraphMapView.Selection.Primary);
        }

        /// <summary>
        /// A deleted line first clears its tag and marks the subnet as changed, like a keyboard
        /// delete. Other objects are removed from the document directly.
        /// </summary>
        private void DeleteMenuItemClick(object sender, EventArgs e)
        {
            GoObject m = GraphMapView.Selection.Primary;
            ISA100ConnectionLine line = m as ISA100ConnectionLine;
            if (line != null)
            {
                DeletePrimaryOrSecondaryWhenPathDeleted(line);
                if (!currentData.ParameterFor410Commond.ChangedSubnetIDList.Contains(currentArea.AreaInfor.SubnetID))
                {
                    currentData.ParameterFor410Commond.ChangedSubnetIDList.Add(currentArea.AreaInfor.SubnetID);
                }
                GraphMapView.Document.Remove(line);
            }
            else
            {
                // Removing a node from here leaves any route tags in other devices that name it
                // unchanged.
                GraphMapView.Document.Remove(m);
            }
        }

        /// <summary>
        /// Dispatches to the count check for the dropped type. Types without a case, such as
        /// YFGW410, get false, so their drop is refused.
        /// </summary>
        private bool CheckDevNumWhenDevNodeAdded(ISA100GraphNode node)
        {
            bool flag = false;
            switch (node.ISA100NodeType)
            {
                case NodeType.BackBoneRounting:
                    flag = CheckBBRNum();
                    break;
                case NodeType.GROUP:
                    flag = CheckGroupDevNum();
                    break;
                case NodeType.IODevice:
                    flag = CheckFieldDevNum();
                    break;
                case NodeType.RoutingDevice:
                    flag = CheckFieldDevNum();
                    break;
                default:
                    break;
            }
            return flag;
        }

        /// <summary>
        /// Counts the comments on this map plus the stored comment lists of every other area. Then
        /// it asks whether one more fits.
        /// </summary>
        private bool CheckCommentNum()
        {
            bool flag = true;
            int devNumInView = 0;
            foreach (GoObject obj in GraphMapView.Document)
            {
                ISA100CommentOnMap comment = obj as ISA100CommentOnMap;
                if ((comment)!=null)
                {
                    devNumInView++;
                }
            }
            //get number from data include dev already in web area, and dev in graphicEditor but not saved to web area
            foreach(Area a in currentData.GraphicEditor.AreaList)
            {
                // The current area is counted from the map, not from its list, because the list is
                // only rewritten by UpdateDataFromGUI and may be stale.
                if(a!=currentArea)
                {
                    devNumInView+=a.CommentList.Count;
                }
            }
            // A nonzero result is an error code; it is turned into a message, shown, and the drop
            // is refused.
            int result = ToolAndSysNumCheckFunc.CheckCommentIconToolNum(devNumInView,1);
            if (result != 0)
            {
                string errorString = CFGErrorHandler.GetErrorString(result);
                YFGWMessageBox.Show(MessageType.Error, errorString);
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// Same counting as CheckCommentNum for BackBoneRounting nodes. For example, 3 on this map
        /// and 2 stored in other areas pass 5, plus the 1 about to be added, to
        /// CheckBBRIconToolNum.
        /// </summary>
        private bool CheckBBRNum()
        {
            bool flag = true;
            int devNumInView = 0;
            foreach (GoObject obj in GraphMapView.Document)
            {
                ISA100GraphNode devNode = obj as ISA100GraphNode;
                if (devNode != null)
                {
                    if (devNode.ISA100NodeType == NodeType.BackBoneRounting)
                    {
                        devNumInView++;
                    }
                }
            }
            //get number from data include dev already in web area, and dev in graphicEditor but not saved to web area
            foreach (Area a in currentData.GraphicEditor.AreaList)
            {
                if (a != currentArea)
                {
                    devNumInView += a.BBRList.Count;
                }
            }
            int result = ToolAndSysNumCheckFunc.CheckBBRIconToolNum(devNumInView,1);
            if (result != 0)
            {
                string errorString = CFGErrorHandler.GetErrorString(result);
                YFGWMessageBox.Show(MessageType.Error, errorString);
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// IO and routing device nodes share one limit, matching the single FieldDevList they are
        /// saved into. Grouped devices have no node on the map and are not counted here.
        /// </summary>
        private bool CheckFieldDevNum()
        {
            bool flag = true;
            int devNumInView = 0;
            foreach (GoObject obj in GraphMapView.Document)
            {
                ISA100GraphNode devNode = obj as ISA100GraphNode;
                if (devNode != null)
                {
                    if (devNode.ISA100NodeType == NodeType.IODevice || devNode.ISA100NodeType == NodeType.RoutingDevice)
                    {
                        devNumInView++;
                    }
                }
            }
            //get number from data include dev already in web area, and dev in graphicEditor but not saved to web area
            foreach (Area a in currentData.GraphicEditor.AreaList)
            {
                if (a != currentArea)
                {
                    devNumInView += a.FieldDevList.Count;
                }
            }
            int result = ToolAndSysNumCheckFunc.CheckFieldDevIconToolNum(devNumInView,1);
            if (result != 0)
            {
                string errorString = CFGErrorHandler.GetErrorString(result);
                YFGWMessageBox.Show(MessageType.Error, errorString);
                flag = false;
            }
            return flag;

        }
        /// <summary>
        /// Counts group nodes on the map plus the stored group lists of the other areas against the
        /// group icon limit.
        /// </summary>
        private bool CheckGroupDevNum()
        {
            bool flag = true;
            int devNumInView = 0;
            foreach (GoObject obj in GraphMapView.Document)
            {
                ISA100GraphNode devNode = obj as ISA100GraphNode;
                if (devNode != null)
                {
                    if (devNode.ISA100NodeType == NodeType.GROUP)
                    {
                        devNumInView++;
                    }
                }
            }
            //get number from data include dev already in web area, and dev in graphicEditor but not saved to web area
            foreach (Area a in currentData.GraphicEditor.AreaList)
            {
                if (a != currentArea)
                {
                    devNumInView += a.GroupDevList.Count;
                }
            }
            int result = ToolAndSysNumCheckFunc.CheckGroupDevIconToolNum(devNumInView,1);
            if (result != 0)
            {
                string errorString = CFGErrorHandler.GetErrorString(result);
                YFGWMessageBox.Show(MessageType.Error, errorString);
                flag = false;
            }
            return flag;
        }
        #endregion

        /// <summary>
        /// When a line is selected while a different line is already in the selection, the new line
        /// is deselected again, so selecting one line after another keeps only the first.
        /// </summary>
        private void OnGraphMapView_ObjectGotSelection(object sender, GoSelectionEventArgs e)
        {
            ISA100ConnectionLine line = e.GoObject as ISA100ConnectionLine;
            if (line != null)
            {
                foreach (GoObject obj in GraphMapView.Selection)
                {
                    ISA100ConnectionLine selectedLine = obj as ISA100ConnectionLine;
                    if (selectedLine != null && selectedLine != line)
                    {
                        GraphMapView.Selection.Remove(line);
                        return;
                    }
                }
            }
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageArea;
        /// <summary>
        /// Palette view that holds the drag templates. The designer turns off editing, moving and
        /// linking in it.
        /// </summary>
        private ISA100GraphObjectSelectView GraphObjectSelectView;
        /// <summary>
        /// The map where nodes, comments and lines live. Its Width and Height at run time are the
        /// bounds that SetNodeLocation and SetCommentLocation clamp against.
        /// </summary>
        private ISA100GraphMapView GraphMapView;
        private System.Windows.Forms.Button buttonHideTag;
        private System.Windows.Forms.Button buttonHidePath;
        private System.Windows.Forms.Button buttonAutoPath;
        private System.Windows.Forms.PictureBox pictureBoxYFGW2;
        private System.Windows.Forms.PictureBox pictureBoxYFGW1;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Releases the designer's component container, if one was created, before the base control
        /// disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Besides layout, it wires the three buttons to their click handlers and
        /// the map's selection, context click, link creation, external drop, delete and
        /// double-click events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageArea = new System.Windows.Forms.TabPage();
            this.buttonHideTag = new System.Windows.Forms.Button();
            this.buttonHidePath = new System.Windows.Forms.Button();
            this.buttonAutoPath = new System.Windows.Forms.Button();
            this.pictureBoxYFGW2 = new System.Windows.Forms.PictureBox();
            this.pictureBoxYFGW1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.GraphObjectSelectView = new ISA100GraphObjectSelectView();
            this.GraphMapView = new ISA100GraphMapView();
            this.tabControl1.SuspendLayout();
            this.tabPageArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYFGW2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYFGW1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageArea);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1030, 660);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageArea
            // 
            this.tabPageArea.BackColor = System.Drawing.Color.Transparent;
            this.tabPageArea.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPageArea.Controls.Add(this.buttonHideTag);
            this.tabPageArea.Controls.Add(this.buttonHidePath);
            this.tabPageArea.Controls.Add(this.buttonAutoPath);
            this.tabPageArea.Controls.Add(this.pictureBoxYFGW2);
            this.tabPageArea.Controls.Add(this.pictureBoxYFGW1);
            this.tabPageArea.Controls.Add(this.label1);
            this.tabPageArea.Controls.Add(this.GraphObjectSelectView);
            this.tabPageArea.Controls.Add(this.GraphMapView);
            this.tabPageArea.Location = new System.Drawing.Point(4, 24);
            this.tabPageArea.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageArea.Name = "tabPageArea";
            this.tabPageArea.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPageArea.Size = new System.Drawing.Size(1022, 632);
            this.tabPageArea.TabIndex = 0;
            this.tabPageArea.Text = "tabPage1";
            // 
            // buttonHideTag
            // 
            this.buttonHideTag.Location = new System.Drawing.Point(404, 2);
            this.buttonHideTag.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonHideTag.Name = "buttonHideTag";
            this.buttonHideTag.Size = new System.Drawing.Size(100, 38);
            this.buttonHideTag.TabIndex = 2;
            this.buttonHideTag.Text = "Hide Tags";
            this.buttonHideTag.UseVisualStyleBackColor = true;
            this.buttonHideTag.Click += new System.EventHandler(this.OnButtonHideTag_Click);
            // 
            // buttonHidePath
            // 
            this.buttonHidePath.Location = new System.Drawing.Point(288, 2);
            this.buttonHidePath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonHidePath.Name = "buttonHidePath";
            this.buttonHidePath.Size = new System.Drawing.Size(100, 38);
            this.buttonHidePath.TabIndex = 1;
            this.buttonHidePath.Text = "Hide Paths";
            this.buttonHidePath.UseVisualStyleBackColor = true;
            this.buttonHidePath.Click += new System.EventHandler(this.OnButtonHidePath_Click);
            // 
            // buttonAutoPath
            // 
            this.buttonAutoPath.Location = new System.Drawing.Point(173, 2);
            this.buttonAutoPath.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonAutoPath.Name = "buttonAutoPath";
            this.buttonAutoPath.Size = new System.Drawing.Size(100, 38);
            this.buttonAutoPath.TabIndex = 0;
            this.buttonAutoPath.Text = "Auto Paths";
            this.buttonAutoPath.UseVisualStyleBackColor = true;
            this.buttonAutoPath.Click += new System.EventHandler(this.OnButtonAutoPath_Click);
            // 
            // pictureBoxYFGW2
            // 
            this.pictureBoxYFGW2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxYFGW2.Location = new System.Drawing.Point(124, 11);
            this.pictureBoxYFGW2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxYFGW2.Name = "pictureBoxYFGW2";
            this.pictureBoxYFGW2.Size = new System.Drawing.Size(19, 20);
            this.pictureBoxYFGW2.TabIndex = 3;
            this.pictureBoxYFGW2.TabStop = false;
            // 
            // pictureBoxYFGW1
            // 
            this.pictureBoxYFGW1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxYFGW1.Location = new System.Drawing.Point(91, 11);
            this.pictureBoxYFGW1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBoxYFGW1.Name = "pictureBoxYFGW1";
            this.pictureBoxYFGW1.Size = new System.Drawing.Size(19, 20);
            this.pictureBoxYFGW1.TabIndex = 3;
            this.pictureBoxYFGW1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "YFGW410";
            // 
            // GraphObjectSelectView
            // 
            this.GraphObjectSelectView.AllowCopy = false;
            this.GraphObjectSelectView.AllowDelete = false;
            this.GraphObjectSelectView.AllowEdit = false;
            this.GraphObjectSelectView.AllowInsert = false;
            this.GraphObjectSelectView.AllowLink = false;
            this.GraphObjectSelectView.AllowMove = false;
            this.GraphObjectSelectView.AllowReshape = false;
            this.GraphObjectSelectView.AllowResize = false;
            this.GraphObjectSelectView.ArrowMoveLarge = 10F;
            this.GraphObjectSelectView.ArrowMoveSmall = 1F;
            this.GraphObjectSelectView.AutomaticLayout = false;
            this.GraphObjectSelectView.AutoScrollRegion = new System.Drawing.Size(0, 0);
            this.GraphObjectSelectView.BackColor = System.Drawing.Color.White;
            this.GraphObjectSelectView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GraphObjectSelectView.GridCellSizeHeight = 60F;
            this.GraphObjectSelectView.GridCellSizeWidth = 60F;
            this.GraphObjectSelectView.GridOriginX = 20F;
            this.GraphObjectSelectView.GridOriginY = 5F;
            this.GraphObjectSelectView.Location = new System.Drawing.Point(0, 523);
            this.GraphObjectSelectView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GraphObjectSelectView.MaximumSelectionCount = 1;
            this.GraphObjectSelectView.Name = "GraphObjectSelectView";
            this.GraphObjectSelectView.ShowsNegativeCoordinates = false;
            this.GraphObjectSelectView.Size = new System.Drawing.Size(1000, 56);
            this.GraphObjectSelectView.TabIndex = 4;
            this.GraphObjectSelectView.Text = "isA100GraphObjectSelectView1";
            // 
            // GraphMapView
            // 
            this.GraphMapView.AllowCopy = false;
            this.GraphMapView.ArrowMoveLarge = 10F;
            this.GraphMapView.ArrowMoveSmall = 1F;
            this.GraphMapView.BackColor = System.Drawing.Color.White;
            this.GraphMapView.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.GraphMapView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GraphMapView.Location = new System.Drawing.Point(0, 46);
            this.GraphMapView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GraphMapView.Name = "GraphMapView";
            this.GraphMapView.Size = new System.Drawing.Size(1000, 450);
            this.GraphMapView.TabIndex = 3;
            this.GraphMapView.Text = "isA100GraphMapView1";
            this.GraphMapView.ObjectGotSelection += new Northwoods.Go.GoSelectionEventHandler(this.OnGraphMapView_ObjectGotSelection);
            this.GraphMapView.ObjectContextClicked += new Northwoods.Go.GoObjectEventHandler(this.OnGraphMapView_ObjectContextClicked);
            this.GraphMapView.LinkCreated += new Northwoods.Go.GoSelectionEventHandler(this.OnGraphMapView_LinkCreated);
            this.GraphMapView.ExternalObjectsDropped += new Northwoods.Go.GoInputEventHandler(this.OnGraphMapView_ExternalObjectsDropped);
            this.GraphMapView.SelectionDeleting += new System.ComponentModel.CancelEventHandler(this.OnGraphMapView_SelectionDeleting);
            this.GraphMapView.ObjectDoubleClicked += new Northwoods.Go.GoObjectEventHandler(this.OnGraphMapView_ObjectDoubleClicked);
            // 
            // SingleAreaSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "SingleAreaSetting";
            this.Size = new System.Drawing.Size(1030, 700);
            this.tabControl1.ResumeLayout(false);
            this.tabPageArea.ResumeLayout(false);
            this.tabPageArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYFGW2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxYFGW1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
