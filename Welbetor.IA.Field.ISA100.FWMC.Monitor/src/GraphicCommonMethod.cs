/*
 * Builds and serves the network map views. Static helpers turn the lists in a LocalData snapshot
 * into graph nodes, route lines and time-sync lines on an ISA100GraphMapView. Instance methods
 * open detail dialogs and context menus for whatever the user picks. In both builders, nodes are
 * added before lines, because line drawing searches the document for nodes whose names match the
 * router or sync master tags. Each add step folds its status into a ref TabStatus so the caller
 * ends with one combined status. The instance fields currentData, accessor and ACL must be set
 * before menus are shown, and CreateContexMenu stores the clicked node in currentObject for the
 * click handlers that run later.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using Northwoods.Go;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class GraphicCommonMethod
    {
        /// <summary>
        /// Snapshot read by the menu click handlers, by the group case of the context menu and by
        /// EditFieldDev. It is assigned from outside and is separate from the currentData
        /// parameters that the static methods take.
        /// </summary>
        public LocalData currentData;
        
        /// <summary>
        /// Connection handed to the dialogs that read from or act on devices: group and field
        /// device details, restart, attribute read and active/standby change.
        /// </summary>
        public MNTAccessor accessor;
        /// <summary>
        /// Parent node of the object last right-clicked, set by CreateContexMenu. The node-level
        /// click handlers and GetSubnetID read it, so they act on the node whose menu was shown
        /// last.
        /// </summary>
        private GoObject currentObject;
        /// <summary>
        /// Decides menu item visibility by item Name in SetMenuItemVisibleByACL; it must be set
        /// before CreateContexMenu runs.
        /// </summary>
        public AccessControlList ACL;

        /// <summary>
        /// Fixed map positions for the first and second YFGW, indexed by the entry's position in
        /// YFGWList. Only two positions exist, so an index of 2 or more is out of range.
        /// </summary>
        private static PointF[] yfgwLocation = new PointF[] { new PointF(100, 60), new PointF(180, 60) };
        /// <summary>
        /// Shared start point for every node in the topology view: a Point converted to PointF.
        /// </summary>
        private static PointF topologyIconInitLocation = new Point(50, 50);

        public GraphicCommonMethod()
        {
        }

        /// <summary>
        /// Handler shape for the UpdateFDevPro event, which passes one field device's data to
        /// subscribers.
        /// </summary>
        public delegate void UpdateFDevProtensec(FieldDevData fdData);
        public event UpdateFDevProtensec UpdateFDevPro;

        /// <summary>
        /// Linear scan that does not stop at a hit, so if two devices share a tag the last one
        /// wins. Returns null when none matches or the list is empty.
        /// </summary>
        public static FieldDevData GetFieldDevByTag(string tag, LocalData currentData)
        {
            FieldDevData fieldDevData = null;
            foreach (FieldDevData dev in currentData.FieldDevList)
            {
                if (dev.General.DevTag == tag)
                    fieldDevData = dev;
            }
            return fieldDevData;
        }
        /// <summary>
        /// Same scan over BBRList: the last match wins and null is returned when there is none.
        /// </summary>
        public static BBRData GetBBRByTag(string tag, LocalData currentData)
        {
            BBRData bbrData = null;
            foreach (BBRData bbr in currentData.BBRList)
            {
                if (bbr.General.BBRTag == tag)
                    bbrData = bbr;
            }
            return bbrData;
        }
        /// <summary>
        /// Matches on GroupName rather than a tag field; the last match wins and null is returned
        /// when there is none.
        /// </summary>
        public static GroupDevData GetGroupDevByTag(string tag, LocalData currentData)
        {
            GroupDevData groupDevData = null;
            foreach (GroupDevData dev in currentData.GroupDevList)
            {
                if (dev.GroupName == tag)
                    groupDevData = dev;
            }
            return groupDevData;
        }
        /// <summary>
        /// Same scan over YFGWList: the last match wins and null is returned when there is none.
        /// </summary>
        public static YFGWData GetYFGWByTag(string tag, LocalData currentData)
        {
            YFGWData yfgwData = null;
            foreach (YFGWData yfgw in currentData.YFGWList)
            {
                if (yfgw.General.YFGWTag == tag)
                    yfgwData = yfgw;
            }
            return yfgwData;
        }
        /// <summary>
        /// 从数据中获取设备路由器信息
        /// </summary>
        /// <param name="node"></param>
        /// <param name="primary"></param>
        /// <param name="secondary"></param>
        /// <param name="currentData"></param>
        private static void GetPrimaryAndSecondaryRouterName(ISA100GraphNode node, ref string primary, ref string secondary, LocalData currentData)
        {
            // Field devices and routers read the router tags from their primary and secondary
            // status, and group nodes use the group's parent tags. For any other node type, or
            // when no data matches, both refs keep what the caller passed in.
            if (node.ISA100NodeType == NodeType.FieldDev || node.ISA100NodeType == NodeType.FieldRouter)
            {
                FieldDevData dev = GetFieldDevByTag(node.ISA100NodeName, currentData);
                if (dev != null)
                {
                    primary = dev.PrimaryStatus.RouterTag;
                    secondary = dev.SecondaryStatus.RouterTag;
                }
            }
            else if (node.ISA100NodeType == NodeType.GroupDev)
            {
                GroupDevData groupDev = GetGroupDevByTag(node.ISA100NodeName, currentData);
                if (groupDev != null)
                {
                    primary = groupDev.PrimaryParentTag;
                    secondary = groupDev.SecondaryParentTag;
                }
            }
        }

        /// <summary>
        /// Gets the parent routers of a device group.
        /// On Device group, route line is grey if any of member of device group is disconnect. Else, route line keep notmal.
        /// </summary>
        /// <param name="groupDev"></param>
        /// <param name="currentData"></param>
        /// <param name="primary"></param>
        /// <param name="secondary"></param>
        public static void GetGroupDevPrimaryAndSecondary(GroupDevData groupDev, LocalData currentData, ref string primary, ref string secondary)
        {
            // A null group leaves both refs as passed in.
            if (groupDev != null)
            {
                // Parents are copied only when every member is found and none is judged
                // Disconnected. One missing or disconnected member stops the scan and leaves both
                // refs unchanged. Example: members A, B and C with B disconnected stops at B, so
                // no parents are copied. An empty member list copies the parents.
                bool isHaveDeviceDisconnect = false;
                foreach (string fieldDevTag in groupDev.FieldDevList)
                {
                    FieldDevData fieldDev = GetFieldDevByTag(fieldDevTag, currentData);
                    if (fieldDev == null || (StatusJudge.JoinStatusJudge(fieldDev.General.JoinStatus) == "Disconnected"))
                    {
                        isHaveDeviceDisconnect = true;
                        break;
                    }
                }

                if (!isHaveDeviceDisconnect)
                {
                    primary = groupDev.PrimaryParentTag;
                    secondary = groupDev.SecondaryParentTag;
                }
            }
        }

        public static void AddPrimayrAndSecondaryToMapViewByNode(ISA100GraphNode node, ISA100GraphMapView ctrl, LocalData currentData, ref TabStatus tabstat)
        {
            // Empty names match no node, because nodes with empty names are skipped in the scan
            // below.
            string primary = "";
            string secondary = "";
            Common.ConnectionLineStatus primaryStat = ConnectionLineStatus.OK;
            Common.ConnectionLineStatus secondaryStat = ConnectionLineStatus.OK;
            // Names are looked up first, then the two line statuses; both are filled in place.
            GetPrimaryAndSecondaryRouterName(node, ref primary, ref secondary, currentData);
            GetPrimaryAndSecondaryConnectionLineStatus(node, currentData, ref primaryStat, ref secondaryStat);

            // A status whose value is zero draws no line for that side. If both are zero, the
            // document is not scanned at all.
            if (primaryStat != 0 || secondaryStat != 0)
            {
                foreach (GoObject o in ctrl.Document)
                {
                    ISA100GraphNode tmpNode = o as ISA100GraphNode;
                    if ((tmpNode != null) && (tmpNode.ISA100NodeName != ""))
                    {
                        // Because of the else-if, a node that is both primary and secondary gets
                        // only the primary line.
                        if ((tmpNode.ISA100NodeName == primary) && (primaryStat != 0))
                        {
                            ISA100ConnectionLine line = new ISA100ConnectionLine(node, tmpNode, ConnectionLineType.Primary, primaryStat);
                            ctrl.Document.Add(line);
                            // Each drawn line folds its status into the tab status.
                            tabstat = StatusJudge.JudgeTabStat(tabstat, primaryStat);
                        }
                        else if ((tmpNode.ISA100NodeName == secondary) && (secondaryStat != 0))
                        {
                            ISA100ConnectionLine line = new ISA100ConnectionLine(node, tmpNode, ConnectionLineType.Secondary, secondaryStat);
                            ctrl.Document.Add(line);
                            tabstat = StatusJudge.JudgeTabStat(tabstat, secondaryStat);
                        }
                    }
                }
            }
        }

        public static void AddBBRTimeSyneLine(ISA100GraphNode node, ISA100GraphMapView ctrl, LocalData currentData, ref TabStatus tabstat)
        {
            // Non-BBR nodes leave tabstat unchanged and draw nothing.
            Common.ConnectionLineStatus stat = ConnectionLineStatus.OK;
            if (node.ISA100NodeType == NodeType.BBR)
            {
                BBRData bbrData = GetBBRByTag(node.ISA100NodeName, currentData);
                // A BBR node with no matching data counts as Error for the tab but draws no line.
                if (bbrData == null)
                {
                    stat = ConnectionLineStatus.Error;
                    tabstat = StatusJudge.JudgeTabStat(tabstat, stat);
                    return;
                }

                // An empty sync master tag means this BBR gets no time-sync line.
                if (bbrData.General.SyncMasterTag != "")
                {
                    // The line status is worked out once and shared by every matching end node.
                    GetBBRTimeSyneLineStatus(bbrData, ref stat);
                    foreach (GoObject o in ctrl.Document)
                    {
                        ISA100GraphNode tmpNode = o as ISA100GraphNode;
                        // Only BBR nodes can be the sync master end, and a line is added for each
                        // node that matches.
                        if ((tmpNode != null) && (tmpNode.ISA100NodeType == NodeType.BBR) && (tmpNode.ISA100NodeName == bbrData.General.SyncMasterTag))
                        {
                            ISA100ConnectionLine line = new ISA100ConnectionLine(node, tmpNode, ConnectionLineType.BBR, stat);
                            ctrl.Document.Add(line);
                            tabstat = StatusJudge.JudgeTabStat(tabstat, stat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills one area's map from its stored icon lists, at their saved positions. YFGW entries
        /// are not added to the document; their images and tags go to the two picture boxes in list
        /// order. BBR, field and group nodes are each added once by name, followed by route and
        /// time-sync lines and then the text comments.
        /// </summary>
        public static void AddIconNodeToMapViewForGraphicView(ISA100GraphMapView ctrl, AreaData area, LocalData currentData, PictureBox yfgw1, PictureBox yfgw2,ref TabStatus tabstat)
        {
            NodeStatus stat;
            bool isWarning;
            for (int i = 0; i < currentData.YFGWList.Count; i++)
            {
                // YFGW data is looked up by its own tag, so with duplicate tags the last entry's
                // data is judged.
                isWarning = StatusJudge.YFGWWarningStatusJudge(GetYFGWByTag(currentData.YFGWList[i].General.YFGWTag, currentData));
                stat = StatusJudge.YFGWJudge(GetYFGWByTag(currentData.YFGWList[i].General.YFGWTag, currentData), isWarning);
                // The node is built only to supply its image and name, yet yfgwLocation[i] is
                // still indexed.
                ISA100GraphNode yfgwNode = new ISA100GraphNode(currentData.YFGWList[i].General.YFGWTag, NodeType.YFGW, stat, yfgwLocation[i]);
                switch (i)
                {
                    case 0:
                        // Case 0 fills the first picture box and case 1 the second; the status
                        // reaches tabstat in either case.
                        yfgw1.Image = yfgwNode.Image.Image;
                        yfgw1.Tag = yfgwNode.ISA100NodeName;
                        break;
                    case 1:
                        yfgw2.Image = yfgwNode.Image.Image;
                        yfgw2.Tag = yfgwNode.ISA100NodeName;
                        break;
                }
                tabstat = StatusJudge.JudgeTabStat(tabstat, stat);
            }

            foreach (AreaData.IconInfoData bbrIcon in area.BBRIconList)
            {
                // A null lookup result is passed straight to the status judges.
                isWarning = StatusJudge.BBRWarningStatusJudge(GetBBRByTag(bbrIcon.iconName, currentData));
                stat = StatusJudge.BBRJudge(GetBBRByTag(bbrIcon.iconName, currentData), isWarning);
                ISA100GraphNode bbrNode = new ISA100GraphNode(bbrIcon.iconName, NodeType.BBR, stat, new PointF(bbrIcon.x, bbrIcon.y));

                // Name-only check: if the name already exists on any node, the icon is skipped and
                // does not affect tabstat.
                if (!CheckIconIsExit(bbrNode, ctrl))
                {
                    ctrl.Document.Add(bbrNode);
                    tabstat = StatusJudge.JudgeTabStat(tabstat, stat);
                }
            }

            foreach (AreaData.IconInfoData fieldIcon in area.FieldIconList)
            {
                FieldDevData dev = GetFieldDevByTag(fieldIcon.iconName, currentData);
                if (dev != null)
                {
                    isWarning = StatusJudge.DevWarningStatusJudge(dev);
                    stat = StatusJudge.DevJudge(dev, isWarning);
                    ISA100GraphNode fieldNode = new ISA100GraphNode(fieldIcon.iconName, NodeType.FieldDev, stat, new PointF(fieldIcon.x, fieldIcon.y));

                    // Field routers and backbone devices get the FieldRouter type. When lines are
                    // drawn, that type still reads router tags from device data.
                    if ((dev.General.DevRole == MNTDevRoles.fieldRouter) || (dev.General.DevRole == MNTDevRoles.backbone))
                    {
                        fieldNode.ISA100NodeType = NodeType.FieldRouter;
                    }

                    if (!CheckIconIsExit(fieldNode, ctrl))
                    {
                        ctrl.Document.Add(fieldNode);
                        tabstat = StatusJudge.JudgeTabStat(tabstat, stat);
                    }
                }
                else
                {
                    // An icon with no device data is shown in the iconUnused state, and that state
                    // is folded into tabstat.
                    ISA100GraphNode fieldNode = new ISA100GraphNode(fieldIcon.iconName, NodeType.FieldDev, NodeStatus.iconUnused, new PointF(fieldIcon.x, fieldIcon.y));

                    if (!CheckIconIsExit(fieldNode, ctrl))
                    {
                        ctrl.Document.Add(fieldNode);
                        tabstat = StatusJudge.JudgeTabStat(tabstat, NodeStatus.iconUnused);
                    }
                }

            }

            foreach (AreaData.IconInfoData groupIcon in area.GroupIconList)
            {
                // Group status is judged from the whole snapshot by group name.
                stat = StatusJudge.GroupJudge(currentData, groupIcon.iconName);
                ISA100GraphNode groupNode = new ISA100GraphNode(groupIcon.iconName, NodeType.GroupDev, stat, new PointF(groupIcon.x, groupIcon.y));
                if (!CheckIconIsExit(groupNode, ctrl))
                {
                    ctrl.Document.Add(groupNode);
                    tabstat = StatusJudge.JudgeTabStat(tabstat, stat);
                }
            }

            // Lines are drawn only after all nodes exist, because each line needs both of its end
            // nodes already in the document.
            foreach (GoObject o in ctrl.Document)
            {
                ISA100GraphNode tmpNode = o as ISA100GraphNode;
                if (tmpNode != null)
                {
                    AddPrimayrAndSecondaryToMapViewByNode(tmpNode, ctrl, currentData, ref tabstat);
                    AddBBRTimeSyneLine(tmpNode, ctrl, currentData, ref tabstat);
                }
            }

            foreach (AreaData.Comment comment in area.CommentList)
            {
                // Each comment keeps its saved position, text, font size and indexed colour.
                ISA100CommentOnMap node = new ISA100CommentOnMap(new PointF(comment.LocationX, comment.LocationY), comment.Text, true);
                if (node != null)
                {
                    node.FontSize = comment.FontSize;
                    node.TextColor = ISA100CommentOnMap.GetColorByIndex(comment.FontColorIndex);
                    ctrl.Document.Add(node);
                }
            }
        }

        /// <summary>
        /// Builds the topology view from the whole snapshot instead of from an area. Every node
        /// starts at the same point, and only route lines are drawn, with no time-sync lines.
        /// </summary>
        public static void AddIconNodeToMapViewForTopology(ISA100GraphMapView ctrl, LocalData currentData,ref TabStatus tabstat)
        {
            NodeStatus stat;
            bool isWarning;

            for (int i = 0; i < currentData.YFGWList.Count; i++)
            {
                // Unlike the graphic view, YFGW entries become document nodes here, placed by list
                // index.
                YFGWData yfgw = GetYFGWByTag(currentData.YFGWList[i].General.YFGWTag, currentData);
                isWarning = StatusJudge.YFGWWarningStatusJudge(yfgw);
                stat = StatusJudge.YFGWJudge(yfgw, isWarning);
                ISA100GraphNode yfgwNode = new ISA100GraphNode(currentData.YFGWList[i].General.YFGWTag, NodeType.YFGW, stat, yfgwLocation[i]);
                if (!CheckIconIsExit(yfgwNode, ctrl)){
                    ctrl.Document.Add(yfgwNode);
                    tabstat = StatusJudge.JudgeTabStat(tabstat, stat);
                }
            }

            foreach (BBRData bbrData in currentData.BBRList)
            {
                isWarning = StatusJudge.BBRWarningStatusJudge(bbrData);
                stat = StatusJudge.BBRJudge(bbrData, isWarning);
                // BBRs come straight from BBRList, all placed at topologyIconInitLocation.
                ISA100GraphNode bbrNode = new ISA100GraphNode(bbrData.General.BBRTag, NodeType.BBR, stat, topologyIconInitLocation);
                
                if(!CheckIconIsExit(bbrNode,ctrl)){
                    ctrl.Document.Add(bbrNode);
                    tabstat = StatusJudge.JudgeTabStat(tabstat, stat);
                }
            }

            foreach (FieldDevData fieldDev in currentData.FieldDevList)
            {
                // Devices that belong to a group are left out; the group node stands for them.
                if (CheckFieldDevIsNotBeloneToAnyGroup(fieldDev,currentData))
                {
                    isWarning = StatusJudge.DevWarningStatusJudge(fieldDev);
                    stat = StatusJudge.DevJudge(fieldDev, isWarning);
                    ISA100GraphNode fieldNode = new ISA100GraphNode(fieldDev.General.DevTag, NodeType.FieldDev, stat, topologyIconInitLocation);

                    if ((fieldDev.General.DevRole == MNTDevRoles.fieldRouter) || (fieldDev.General.DevRole == MNTDevRoles.backbone))
                    {
                        fieldNode.ISA100NodeType = NodeType.FieldRouter;
                    }

                    if (!CheckIconIsExit(fieldNode,ctrl))
                    {
                        ctrl.Document.Add(fieldNode);
                        tabstat = StatusJudge.JudgeTabStat(tabstat, stat);
                    }
                }
            }

            foreach (GroupDevData groupDev in currentData.GroupDevList)
            {
                stat = StatusJudge.GroupJudge(currentData, groupDev.GroupName);
                // One node per group; a name already used by another node is skipped.
                ISA100GraphNode groupNode = new ISA100GraphNode(groupDev.GroupName, NodeType.GroupDev, stat, topologyIconInitLocation);
                if (!CheckIconIsExit(groupNode,ctrl))
                {
                    ctrl.Document.Add(groupNode);
                    tabstat = StatusJudge.JudgeTabStat(tabstat, stat);
                }
            }

            // Route lines come after all nodes, for the same reason as in the graphic view.
            foreach (GoObject o in ctrl.Document)
            {
                ISA100GraphNode tmpNode = o as ISA100GraphNode;
                if (tmpNode != null)
                {
                    AddPrimayrAndSecondaryToMapViewByNode(tmpNode, ctrl, currentData, ref tabstat);
                }
            }
        }
        /// <summary>
        /// Returns false if the tag appears in any group's list. The break leaves only the inner
        /// loop, so the remaining groups are still scanned, but the result cannot turn back to
        /// true.
        /// </summary>
        public static bool CheckFieldDevIsNotBeloneToAnyGroup(FieldDevData dev, LocalData currentData)
        {
            bool isNotBeloneToAnyGroup = true;
            foreach (GroupDevData groupDev in currentData.GroupDevList)
            {
                foreach (string devTag in groupDev.FieldDevList)
                {
                    if (devTag == dev.General.DevTag)
                    {
                        isNotBeloneToAnyGroup = false;
                        break;
                    }
                }
            }
            return isNotBeloneToAnyGroup;
        }
        /// <summary>
        /// Matches by ISA100NodeName only and ignores node type; lines and comments are skipped.
        /// Example: with BBR "A" on the map, a field device tagged "A" counts as present.
        /// </summary>
        public static bool CheckIconIsExit(ISA100GraphNode node, ISA100GraphMapView ctrl)
        {
            foreach ( GoObject o in ctrl.Document)
            {
                ISA100GraphNode tmpNode = o as ISA100GraphNode;
                if (tmpNode != null)
                {
                    if (tmpNode.ISA100NodeName == node.ISA100NodeName)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the detail dialog for a node or a line. Node type chooses the lookup, and a node
        /// with no matching data opens nothing. For lines, Primary and Secondary open the router
        /// dialog and every other line type opens the time-sync dialog.
        /// </summary>
        public void EditSingelNodeOnMapView(GoObject o, LocalData currentData)
        {
            ISA100GraphNode tmpNode = o as ISA100GraphNode;
            if (tmpNode != null)
            {
                if ((tmpNode.ISA100NodeType == NodeType.FieldDev) || (tmpNode.ISA100NodeType == NodeType.FieldRouter))
                {
                    FieldDevData fdData = GetFieldDevByTag(tmpNode.ISA100NodeName, currentData);
                    if (fdData != null)
                    {
                        EditFieldDev(fdData);
                    }
                }
                if (tmpNode.ISA100NodeType == NodeType.GroupDev)
                {
                    GroupDevData groupData = GetGroupDevByTag(tmpNode.ISA100NodeName, currentData);
                    if (groupData != null)
                    {
                        EditGroupDev(groupData, currentData);
                    }
                }
                if (tmpNode.ISA100NodeType == NodeType.BBR)
                {
                    BBRData bbrData = GetBBRByTag(tmpNode.ISA100NodeName, currentData);
                    if (bbrData != null)
                    {
                        // The BBR dialog also gets the operation mode from the snapshot's general
                        // info.
                        EditBBR(bbrData, currentData.GeneralInfor.OperationMode);
                    }
                }
                if (tmpNode.ISA100NodeType == NodeType.YFGW)
                {
                    YFGWData yfgwData = GetYFGWByTag(tmpNode.ISA100NodeName, currentData);
                    if (yfgwData != null)
                    {
                        EditYFGW(yfgwData);
                    }
                }
            }
            else
            {
                ISA100ConnectionLine line = o as ISA100ConnectionLine;
                if(line != null)
                {
                    if((line.ConnectionLineType == ConnectionLineType.Primary) || (line.ConnectionLineType == ConnectionLineType.Secondary))
                    {
                        EditPrimaryAndSecondary(line, currentData);
                    }
                    else
                    {
                        EditTimeSyncLine(line, currentData);
                    }
                }
            }
        }

        /// <summary>
        /// Each Edit method shows a modal dialog. Any exception is logged as method name, message
        /// and stack trace and then swallowed, so the caller continues.
        /// </summary>
        private void EditYFGW(YFGWData yfgwData)
        {
            try
            {
                YFGW_Detail fdDetailWindows = new YFGW_Detail(yfgwData);
                fdDetailWindows.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        private void EditGroupDev(GroupDevData devData,LocalData currentData)
        {
            try
            {
                // The group dialog receives the accessor field, so accessor must be set before
                // this runs.
                Group_Detail groupDetialWindow = new Group_Detail(devData, currentData,accessor);
                groupDetialWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        private void EditPrimaryAndSecondary(ISA100ConnectionLine line, LocalData currentData)
        {
            try
            {
                Router_Detail linkDetailWindow = new Router_Detail(line, currentData);
                linkDetailWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        private void EditTimeSyncLine(ISA100ConnectionLine line, LocalData currentData)
        {
            try
            {
                TimeSyncLine_Detail linkDetailWindow = new TimeSyncLine_Detail(line, currentData);
                linkDetailWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        private void EditBBR(BBRData bbrData, OperationModeTypes mode)
        {
            try
            {
                BBR_Detail BBRDetailWindow = new BBR_Detail(bbrData, mode);
                BBRDetailWindow.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        private void EditFieldDev(FieldDevData FDData)
        {
            try
            {
                // Uses the currentData field, not a parameter, so the dialog sees the instance
                // snapshot.
                FDev_Detail fdDetailWindows = new FDev_Detail(FDData, currentData, accessor);
                fdDetailWindows.ShowDialog();
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        private void UpdateFDevtensec(FieldDevData fdData)
        {
            // Raises UpdateFDevPro only when at least one handler is attached.
            if (UpdateFDevPro != null)
                UpdateFDevPro(fdData);
        }

        public void CreateContexMenu(GoObject o, LocalData currentData, Point p, Control ctrl)
        {
            // Builds and shows a context menu for the node that owns the clicked object, keeping
            // that node in currentObject for the click handlers. If the parent is not a graph
            // node, no menu is shown.
            currentObject = o.ParentNode;
            ISA100GraphNode tmpNode = o.ParentNode as ISA100GraphNode;
            if (tmpNode != null)
            {
                ContextMenu menu = new ContextMenu();
                switch (tmpNode.ISA100NodeType)
                {
                    case NodeType.YFGW:
                        AddMenuItemForYFGW(menu);
                        break;
                    case NodeType.BBR:
                        AddMenuItemForBBR(menu);
                        break;
                    case NodeType.FieldDev:
                        AddMenuItemForFieldDev(menu);
                        break;
                    case NodeType.FieldRouter:
                        AddMenuItemForFieldDev(menu);
                        break;
                    case NodeType.GroupDev:
                        // The group lookup uses the currentData field, not the parameter. A
                        // missing group leaves the menu empty, but it is still shown.
                        GroupDevData groupDev = GetGroupDevByTag(tmpNode.ISA100NodeName, this.currentData);
                        if (groupDev != null)
                        {
                            AddMenuItemForGroupDev(menu, groupDev);
                        }
                        break;
                }

                // ACL visibility is applied to top-level items and their direct sub-items only.
                // This covers group member entries and the three actions under each.
                foreach (MenuItem item in menu.MenuItems)
                {
                    SetMenuItemVisibleByACL(ACL, item);
                    foreach (MenuItem subItem in item.MenuItems)
                    {
                        SetMenuItemVisibleByACL(ACL, subItem);
                    }
                }

                menu.Show(ctrl, p);
            }
        }

        public void SetMenuItemVisibleByACL(AccessControlList currentACL, MenuItem item)
        {
            // Items without a Name are hidden, and the others are shown only if the ACL grants
            // that name. The Name set on each item therefore acts as its permission key.
            if (item.Name != null)
                item.Visible = currentACL.ACLJudge(item.Name);
            else
                item.Visible = false;
        }

        public void SetMenuItemVisibleByACL(AccessControlList currentACL, ToolStripMenuItem item)
        {
            // Same rule as the MenuItem overload, for ToolStripMenuItem.
            if (item.Name != null)
                item.Visible = currentACL.ACLJudge(item.Name);
            else
                item.Visible = false;
        }

        private void AddMenuItemForYFGW(ContextMenu menu)
        {
            MenuItem devPropertyYFGWToolStripMenuItem = new MenuItem("Device Properties", OnDevPropertyMenuItem_Click);
            devPropertyYFGWToolStripMenuItem.Name = "devicePropertyYFGWToolStripMenuItem";
            MenuItem changeAsActiveYFGWToolMenuStrip = new MenuItem("Change Active/Standby status", OnChangeActiveAndStandby_Click);
            changeAsActiveYFGWToolMenuStrip.Name = "changeActiveStandbyYFGWToolStripMenuItem";
            MenuItem resetDeviceYFGWToolStripMenuItem = new MenuItem("Restart Device", OnResDeviceMenuItem_Click);
            resetDeviceYFGWToolStripMenuItem.Name = "restartDeviceYFGWToolStripMenuItem";

            menu.MenuItems.Add(devPropertyYFGWToolStripMenuItem);
            menu.MenuItems.Add(changeAsActiveYFGWToolMenuStrip);
            menu.MenuItems.Add(resetDeviceYFGWToolStripMenuItem);

            // Enabled states follow the global online flag; visibility is decided later by the
            // ACL.
            devPropertyYFGWToolStripMenuItem.Enabled = GlobalSysData.isOnline;
            // Switching active and standby also needs the isRD_Status_OK flag.
            changeAsActiveYFGWToolMenuStrip.Enabled = GlobalSysData.isOnline & GlobalSysData.isRD_Status_OK;
            resetDeviceYFGWToolStripMenuItem.Enabled = GlobalSysData.isOnline;
       }

        private void AddMenuItemForBBR(ContextMenu menu)
        {
            MenuItem devPropertyBBRToolStripMenuItem = new MenuItem("Device Properties", OnDevPropertyMenuItem_Click);
            devPropertyBBRToolStripMenuItem.Name = "devicePropertyBBRToolStripMenuItem";
            MenuItem candidateNeighborsToolStripMenuItem = new MenuItem("Candidate Neighbors", OnCanNeighborsMenuItem_Click);
            candidateNeighborsToolStripMenuItem.Name = "candidateNeighborsBBRToolStripMenuItem";
            MenuItem resetDeviceBBRToolStripMenuItem = new MenuItem("Restart Device", OnResDeviceMenuItem_Click);
            resetDeviceBBRToolStripMenuItem.Name = "restartDeviceBBRToolStripMenuItem";

            menu.MenuItems.Add(devPropertyBBRToolStripMenuItem);
            menu.MenuItems.Add(candidateNeighborsToolStripMenuItem);
            menu.MenuItems.Add(resetDeviceBBRToolStripMenuItem);

            devPropertyBBRToolStripMenuItem.Enabled = GlobalSysData.isOnline;
            candidateNeighborsToolStripMenuItem.Enabled = GlobalSysData.isOnline;
            resetDeviceBBRToolStripMenuItem.Enabled = GlobalSysData.isOnline;
        }

        private void AddMenuItemForFieldDev(ContextMenu menu)
        {
            // Field devices reuse the BBR items, including their ACL names and handlers, and add
            // attribute reading.
            AddMenuItemForBBR(menu);
            MenuItem readObjectAttributetoolStripMenuItem = new MenuItem("Read Object Attribute", OnReadObjAttri_Click);
            readObjectAttributetoolStripMenuItem.Name = "readObjectAttributetoolStripMenuItem";
            menu.MenuItems.Add(readObjectAttributetoolStripMenuItem);
            readObjectAttributetoolStripMenuItem.Enabled = GlobalSysData.isOnline;
        }

        private void AddMenuItemForGroupDev(ContextMenu menu, GroupDevData groupDev)
        {
            MenuItem devGroupPropertyToolStripMenuItem = new MenuItem("Device List", OnDevPropertyMenuItem_Click);
            // The list item and every member entry share the BBR device-property name, so one ACL
            // key governs them all.
            devGroupPropertyToolStripMenuItem.Name = "devicePropertyBBRToolStripMenuItem";

            menu.MenuItems.Add(devGroupPropertyToolStripMenuItem);
            // Each member gets a submenu titled with its tag, and GetDevTag later reads that title
            // back.
            foreach (string devTag in groupDev.FieldDevList)
            {
                MenuItem devMenu = CreateMenuItemForDevInGroupDev(devTag);
                devMenu.Name = "devicePropertyBBRToolStripMenuItem";
                menu.MenuItems.Add(devMenu);
            }
            // Only the list item is switched by the online flag here; member actions are set in
            // CreateMenuItemForDevInGroupDev.
            devGroupPropertyToolStripMenuItem.Enabled = GlobalSysData.isOnline;
        }

        private MenuItem CreateMenuItemForDevInGroupDev(string devTag)
        {
            // The submenu text must be the bare device tag, because the handlers recover the
            // device from it.
            MenuItem tmpMenu = new MenuItem(devTag);
            MenuItem devPropertyBBRToolStripMenuItem = new MenuItem("Device Properties", OnDevInGroupPropertyMenuItem_Click);
            devPropertyBBRToolStripMenuItem.Name = "devicePropertyBBRToolStripMenuItem";
            MenuItem candidateNeighborsToolStripMenuItem = new MenuItem("Candidate Neighbors", OnDevInGroupCanNeighborsMenuItem_Click);
            candidateNeighborsToolStripMenuItem.Name = "candidateNeighborsBBRToolStripMenuItem";
            MenuItem resetDeviceBBRToolStripMenuItem = new MenuItem("Restart Device", OnDevInGroupResDeviceMenuItem_Click);
            resetDeviceBBRToolStripMenuItem.Name = "restartDeviceBBRToolStripMenuItem";

            tmpMenu.MenuItems.Add(devPropertyBBRToolStripMenuItem);
            tmpMenu.MenuItems.Add(candidateNeighborsToolStripMenuItem);
            tmpMenu.MenuItems.Add(resetDeviceBBRToolStripMenuItem);

            devPropertyBBRToolStripMenuItem.Enabled = GlobalSysData.isOnline;
            candidateNeighborsToolStripMenuItem.Enabled = GlobalSysData.isOnline;
            resetDeviceBBRToolStripMenuItem.Enabled = GlobalSysData.isOnline;
            return tmpMenu;
        }

        private void OnDevPropertyMenuItem_Click(object sender, EventArgs e)
        {
            // Uses currentObject, so it opens the dialog for the node whose menu was shown; for a
            // group, this is the group dialog.
            EditSingelNodeOnMapView(currentObject, currentData);
        }

        private void OnCanNeighborsMenuItem_Click(object sender, EventArgs e)
        {
            ISA100GraphNode tmpNode = currentObject as ISA100GraphNode;
            if (tmpNode != null)
            {
                // YFGW and group nodes fall through with no action.
                switch (tmpNode.ISA100NodeType)
                {
                    case NodeType.BBR:
                        EditNeighborsForBBR(tmpNode.ISA100NodeName);
                        break;
                    case NodeType.FieldDev:
                        EditNeighborsForFieldDev(tmpNode.ISA100NodeName);
                        break;
                    case NodeType.FieldRouter:
                        EditNeighborsForFieldDev(tmpNode.ISA100NodeName);
                        break;
                }
            }
        }

        private void EditNeighborsForBBR(string bbrTag)
        {
            // A null lookup result is passed straight to the dialog.
            Neighbors nbr = new Neighbors(GetBBRByTag(bbrTag,currentData),bbrTag);
            nbr.ShowDialog();
        }

        private void EditNeighborsForFieldDev(string devTag)
        {
            Neighbors nbr = new Neighbors(GetFieldDevByTag(devTag, currentData), devTag);
            nbr.ShowDialog();
        }

        private void OnResDeviceMenuItem_Click(object sender, EventArgs e)
        {
            ISA100GraphNode tmpNode = currentObject as ISA100GraphNode;
            if (tmpNode == null){
                return;
            }
            // YFGW and BBR nodes restart at once with a standard restart and subnet 0, and only
            // the YFGW call sets the last flag to true. Other nodes open the restart dialog with
            // the subnet ID found for currentObject.
            switch (tmpNode.ISA100NodeType)
            {
                case NodeType.YFGW:
                    RestartDev resSpeYO = new RestartDev(tmpNode.ISA100NodeName, accessor,0,true);
                    resSpeYO.ResetDev(MNTDevResetMode.standardRestart);
                    break;
                case NodeType.BBR:
                    RestartDev resSpe = new RestartDev(tmpNode.ISA100NodeName, accessor, 0,false);
                    resSpe.ResetDev(MNTDevResetMode.standardRestart);
                    break;
                default:
                    UInt16 tmpSubnetID = GetSubnetID();
                    RestartDev resGen = new RestartDev(tmpNode.ISA100NodeName, accessor, tmpSubnetID,false);
                    resGen.ShowDialog();
                    break;
            }
        }

        private void OnReadObjAttri_Click(object sender, EventArgs e)
        {
            ISA100GraphNode tmpNode = currentObject as ISA100GraphNode;

            if (tmpNode != null)
            {
                ReadObjAttribute readObjAtrri = new ReadObjAttribute(tmpNode.ISA100NodeName, accessor);

                readObjAtrri.ShowDialog();
            }
        }

        private void OnChangeActiveAndStandby_Click(object sender, EventArgs e)
        {
            string activeYFGWTag = "";
            string standbyYFGWTag = "";

            // Active and standby tags are read from the snapshot, and the dialog opens only when
            // both come back non-empty.
            MNTStringFunc.GetYFGWTagFromData(currentData, ref activeYFGWTag, ref standbyYFGWTag);

            if ((activeYFGWTag != "") && (standbyYFGWTag != ""))
            {
                ChangeAnS changeAnS = new ChangeAnS(accessor, activeYFGWTag, standbyYFGWTag);
                changeAnS.ShowDialog();
            }
        }

        private void OnDevInGroupPropertyMenuItem_Click(object sender, EventArgs e)
        {
            // The device tag comes from the parent submenu's text.
            FieldDevData targetDev = GetFieldDevByTag(GetDevTag((MenuItem)sender), currentData);
            EditFieldDev(targetDev);
        }

        private void OnDevInGroupCanNeighborsMenuItem_Click(object sender, EventArgs e)
        {
            string devTag = GetDevTag((MenuItem)sender);
            EditNeighborsForFieldDev(devTag);
        }

        private void OnDevInGroupResDeviceMenuItem_Click(object sender, EventArgs e)
        {
            // The tag names the member device, but GetSubnetID looks at currentObject, which is
            // the group node. So the group's SubnetID is used unless a BBR or field device shares
            // its name.
            RestartDev resSpe = new RestartDev(GetDevTag((MenuItem)sender), accessor, GetSubnetID(),false);
            resSpe.ShowDialog();
        }

        private string GetDevTag(MenuItem item)
        {
            string deviceTag = "";
            // Sub-items sit under a submenu titled with the device tag. A sender without a
            // MenuItem parent yields an empty tag.
            MenuItem deviceGroupMenuItem = item.Parent as MenuItem;
            if (deviceGroupMenuItem != null)
            {
                deviceTag = deviceGroupMenuItem.Text;
            }
            return deviceTag;
        }

        private UInt16 GetSubnetID()
        {
            // Searches BBRs, then field devices, then groups for currentObject's name and returns
            // the first match's network or subnet ID. Returns 0 when currentObject is not a node
            // or nothing matches. Example: a group "G1" with SubnetID 5 gives 5 unless a BBR or
            // field device is also named "G1".
            ISA100GraphNode tmpNode = currentObject as ISA100GraphNode;
            if (tmpNode != null)
            {
                foreach (BBRData dev in currentData.BBRList)
                {
                    if (dev.General.BBRTag == tmpNode.ISA100NodeName)
                    {
                        return dev.General.NetworkID;
                    }
                }
                foreach (FieldDevData dev in currentData.FieldDevList)
                {
                    if (dev.General.DevTag == tmpNode.ISA100NodeName)
                    {
                        return dev.General.NetworkID;
                    }
                }
                foreach (GroupDevData dev in currentData.GroupDevList)
                {
                    if (dev.GroupName == tmpNode.ISA100NodeName)
                    {
                        return dev.SubnetID;
                    }
                }
            }
            return 0;
        }

    }
}
