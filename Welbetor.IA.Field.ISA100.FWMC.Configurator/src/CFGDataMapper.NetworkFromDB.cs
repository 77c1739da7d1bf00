/*
 * Converts the configuration database tables (ISA networks, backbone routers, field devices, areas
 * and their icon, group and comment records, and group members) into the editor model held in a
 * LocalData. DBdataMapToISANetworkSettingAndGraphicEditor walks the network table and, for each
 * used network record, builds a Subnet from the BBR and device records linked to that record's
 * array position. It then calls copyAreaData to add the graphic-editor areas for the same
 * position, and builds the subnet's group list with copyRouters. Records refer to each other by
 * zero-based array index, while every indexForDB written to the editor model is that index plus
 * one. Results are appended to data.ISANetwork.SubnetList and data.GraphicEditor.AreaList, which
 * are never cleared here.
 */
using System;

using Welbetor.IA.Field.ISA100.FWMC.Common;


namespace  Welbetor.IA.Field.ISA100.FWMC.Configurator
{

    /// <summary>
    /// Data Mapper classs for Configurator Download/Upload.
    /// </summary>
    public partial class CFGDataMapper
    {
        /// <summary>
        /// Fill the entity from ISA network setting related table to ISA network setting editor form.
        /// </summary>
        /// <param name="entIsaNetwork"></param>
        /// <param name="entBBRs"></param>
        /// <param name="entDevice"></param>
        /// <param name="entArea"></param>
        /// <param name="entAreaBBRObj"></param>
        /// <param name="entAreaObj"></param>
        /// <param name="entAreaGroup"></param>
        /// <param name="entAreaComment"></param>
        /// <param name="data"></param>
        static void DBdataMapToISANetworkSettingAndGraphicEditor(
            Entity_F_ENT_ISA_NETWORKS_n entIsaNetwork,
            Entity_F_ENT_BBR_n entBBRs,
            Entity_F_ENT_DEVICE_n entDevice,
            Entity_F_ENT_AREA_n entArea,
            Entity_F_ENT_AREA_BBR_OBJECTS_n entAreaBBRObj,
            Entity_F_ENT_AREA_OBJECTS_n entAreaObj,
            Entity_F_ENT_AREA_GROUPS_n entAreaGroup,
            Entity_F_ENT_AREA_COMMENTS_n entAreaComment,
            Entity_F_ENT_AREA_GROUPMEMBER_n entAreaGroupMembers,
            ref LocalData data)
        {
            //ISA network Setting
            for (int ISAIndex = 0; ISAIndex < entIsaNetwork.head.headUsedRecordMax; ISAIndex++)
            {
                // A networkID of 0 marks an unused network slot. Skipping it here also skips
                // copyAreaData for that slot, so areas linked to an unused network are never
                // mapped.
                if (entIsaNetwork.isaNetworkInfo[ISAIndex].networkID == 0) 
                {
                    continue;
                }

                    Subnet isa = new Subnet();
                    // indexForDB is one-based: the record at array slot 3 is stored as 4. The
                    // BBRs, devices, groups, members, areas and comments below follow the same
                    // rule.
                    isa.SubnetInfor.indexForDB = ISAIndex + 1;
                    isa.SubnetInfor.SubnetID = entIsaNetwork.isaNetworkInfo[ISAIndex].networkID;
                    // Convert.ToBoolean on a numeric field gives true for any nonzero value, and
                    // the other flag conversions in this file work the same way.
                    isa.SubnetInfor.PresetJoinkeyEnabled = Convert.ToBoolean(entIsaNetwork.isaNetworkInfo[ISAIndex].enableFactoryJoinkey);
                    isa.SubnetInfor.CurrentBandIndex = entIsaNetwork.isaNetworkInfo[ISAIndex].hoppingPatternID;
                    // BytesToString writes its result through the ref argument straight into the
                    // Subnet's field.
                    YFGW410IFCommonlAlgorithm.BytesToString(entIsaNetwork.isaNetworkInfo[ISAIndex].description, ref isa.SubnetInfor.Description);
                    isa.SubnetInfor.ISA100Version = entIsaNetwork.isaNetworkInfo[ISAIndex].isa100Version;

                
                // Allocated only after the BBR, device and area passes for this network have
                // finished.
                Subnet.GroupDev[] groupDevs;

                //BBR Setting
                for (int bbrIndex = 0; bbrIndex < entBBRs.head.headUsedRecordMax; bbrIndex++)
                {
                    
                    // A modelMode of 0 marks an empty BBR slot.
                    if (entBBRs.BBRConfigInfos[bbrIndex].modelMode == 0)
                    {
                        continue;
                    }


                    // BBRs are tied to a network by the network record's array position, not by
                    // its networkID. The position is cast to byte before the comparison.
                    if (entBBRs.BBRConfigInfos[bbrIndex].networkRecID != ((byte)ISAIndex))
                    {
                        continue;
                    }


                    Subnet.BBR bbr = new Subnet.BBR();
                    bbr.indexForDB = bbrIndex + 1;
                    YFGW410IFCommonlAlgorithm.BytesToString(entBBRs.BBRConfigInfos[bbrIndex].deviceTag.deviceTag, ref bbr.BBRTag);

       
                    // Only mode 1 is mapped. Any other nonzero mode still adds the BBR, but leaves
                    // ModelType at whatever value a new Subnet.BBR starts with.
                    if (entBBRs.BBRConfigInfos[bbrIndex].modelMode == 1)
                    {
                        bbr.ModelType = CFGModelTypes.YFGW410;
                    }

                    bbr.DuocastGroupIndex = entBBRs.BBRConfigInfos[bbrIndex].duocastGroupID;
                    bbr.IPAddr = entBBRs.BBRConfigInfos[bbrIndex].ipAddress;
                    bbr.DefaultPasswordEnabled = Convert.ToBoolean(entBBRs.BBRConfigInfos[bbrIndex].useFactoryPassword);
                    YFGW410IFCommonlAlgorithm.BytesToString(entBBRs.BBRConfigInfos[bbrIndex].bbrConfigPassword, ref bbr.Password);
                    isa.BBRList.Add(bbr);
                }


                //Field Device Setting
                for (int devIndex = 0; devIndex < entDevice.head.headUsedRecordMax; devIndex++)
                {
                    // A role of 0 marks an empty device slot. Any nonzero role is later cast
                    // directly to CFGFieldDevRoles.
                    if (entDevice.configDeviceInfos[devIndex].role == 0)
                    {
                        continue;
                    }


                    if (entDevice.configDeviceInfos[devIndex].networkRecID != ((byte)ISAIndex))
                    {
                        continue;
                    }

                    // The catch is empty, so any exception while building a device drops only that
                    // device. For example, a router ID pointing outside its table does this, and
                    // the loop then continues with the next record.
                    try
                    {
                        Subnet.FieldDev dev = new Subnet.FieldDev();

                        dev.indexForDB = devIndex + 1;
                        YFGW410IFCommonlAlgorithm.BytesToString(entDevice.configDeviceInfos[devIndex].deviceTag.deviceTag, ref dev.DevTag);
                        // Exactly dev.EUI64.Length bytes are copied, so the stored array must be
                        // at least that long. A null array leaves the FieldDev's own array as it
                        // was created; the join key below follows the same rule.
                        if (entDevice.configDeviceInfos[devIndex].Eui64 != null)
                        {
                            Array.Copy(entDevice.configDeviceInfos[devIndex].Eui64, dev.EUI64, dev.EUI64.Length);
                        }

                        if (entDevice.configDeviceInfos[devIndex].joinKey != null)
                        {
                            Array.Copy(entDevice.configDeviceInfos[devIndex].joinKey, dev.Joinkey, dev.Joinkey.Length);
                        }

                        dev.DevRole = (CFGFieldDevRoles)entDevice.configDeviceInfos[devIndex].role;
                        YFGW410IFCommonlAlgorithm.BytesToString(entDevice.configDeviceInfos[devIndex].provisionName, ref dev.ProvisionerName);

                        // A time of 0 means the device was never provisioned and gives an empty
                        // string. Any other value is taken as UTC seconds, converted by TimeFunc,
                        // and formatted with ToString.
                        if (0 == entDevice.configDeviceInfos[devIndex].provisioningTime)
                        {
                            dev.ProvisioningTime = string.Empty;
                        }
                        else
                        {
                            dev.ProvisioningTime = TimeFunc.UTCSecondsToUTCTime(entDevice.configDeviceInfos[devIndex].provisioningTime).ToString();
                        }

                        dev.StackVersion = entDevice.configDeviceInfos[devIndex].stackVersion;

                        
                        // Router IDs are encoded as follows. 0xFFFF means no parent. If bit 15 is
                        // set, the low 15 bits index the BBR table, so 0x8002 gives the tag of
                        // BBRConfigInfos[2]. Otherwise the value indexes the device table, so
                        // 0x0005 gives the tag of configDeviceInfos[5]. The referenced slot is not
                        // checked for being enabled or in this network.
                        if (entDevice.configDeviceInfos[devIndex].primaryRouterID == 0xFFFF)
                        {
                            dev.PrimaryParentTag = "";
                        }
                        else if ((entDevice.configDeviceInfos[devIndex].primaryRouterID & 0x8000) == 0x8000) 
                        {
                            UInt16 id = (UInt16)(entDevice.configDeviceInfos[devIndex].primaryRouterID & 0x7FFF);
                            YFGW410IFCommonlAlgorithm.BytesToString(entBBRs.BBRConfigInfos[id].deviceTag.deviceTag, ref dev.PrimaryParentTag);
                        }
                        else
                        {
                            UInt16 id = (UInt16)entDevice.configDeviceInfos[devIndex].primaryRouterID;
                            YFGW410IFCommonlAlgorithm.BytesToString(entDevice.configDeviceInfos[id].deviceTag.deviceTag, ref dev.PrimaryParentTag);
                        }

                       

                        // The secondary parent uses the same encoding as the primary one above.
                        if (entDevice.configDeviceInfos[devIndex].secondaryRouterID == 0xFFFF)
                        {
                            dev.SecondaryParentTag = "";
                        }
                        else if ((entDevice.configDeviceInfos[devIndex].secondaryRouterID & 0x8000) == 0x8000)
                        {
                            UInt16 id = (UInt16)(entDevice.configDeviceInfos[devIndex].secondaryRouterID & 0x7FFF);
                            YFGW410IFCommonlAlgorithm.BytesToString(entBBRs.BBRConfigInfos[id].deviceTag.deviceTag, ref dev.SecondaryParentTag);
                        }
                        else
                        {
                            UInt16 id = (UInt16)entDevice.configDeviceInfos[devIndex].secondaryRouterID;
                            YFGW410IFCommonlAlgorithm.BytesToString(entDevice.configDeviceInfos[id].deviceTag.deviceTag, ref dev.SecondaryParentTag);
                        }

                        dev.DuocastEnabled = Convert.ToBoolean(entDevice.configDeviceInfos[devIndex].duocastEnable);
                        dev.NotJoinFlag = Convert.ToBoolean(entDevice.configDeviceInfos[devIndex].joinKeyDisable);
                        dev.AlertEnabled = Convert.ToBoolean(entDevice.configDeviceInfos[devIndex].alertEnable);
                        // A nonzero joinKeyType sets IsOTADevorUniqueDev.
                        dev.IsOTADevorUniqueDev = Convert.ToBoolean(entDevice.configDeviceInfos[devIndex].joinKeyType);

                        // Group membership is matched by the device's array index. The first
                        // enabled member record whose configDeviceID equals devIndex sets the flag
                        // and ends the scan.
                        for (int k = 0; k < entAreaGroupMembers.head.headUsedRecordMax; k++)
                        {
                            if (entAreaGroupMembers.groupMembers[k].groupmemberEnable == 0)
                            {
                                continue;
                            }
                            if (devIndex == entAreaGroupMembers.groupMembers[k].configDeviceID)
                            {
                                dev.IsBelongToSomeGroup = true;
                                break;
                            }
                        }

                        // The device is reached and added only when none of the lookups above
                        // threw.
                        isa.FieldDevList.Add(dev);
                    }
                    catch
                    {
                    }
                    finally
                    {
                    }
                }

                //Graphic Editor
                copyAreaData(
                    entIsaNetwork,
                    entBBRs,
                    entDevice,
                    entArea,
                    entAreaBBRObj,
                    entAreaObj,
                    entAreaGroup,
                    entAreaComment,
                    entAreaGroupMembers,
                    ref data,
                    ISAIndex);

                //Subnet's Devices, groups
                groupDevs = new Subnet.GroupDev[100];

                // There is one slot per zero-based group ID, so a member's groupID must be below
                // 100. Each slot starts with invalidateGroupID so that the slots never filled can
                // be dropped at the end.
                for (int i = 0; i < groupDevs.Length; i++)
                {
                    groupDevs[i] = new Subnet.GroupDev();
                    groupDevs[i].GroupID = invalidateGroupID;
                }

                // Member records from all networks are scanned on every pass of the outer loop. A
                // member's network is only found through the device it points to.
                for (int k = 0; k < entAreaGroupMembers.head.headUsedRecordMax; k++)
                {
                    if (entAreaGroupMembers.groupMembers[k].groupmemberEnable == 0)
                    {
                        continue;
                    }
                    
                        byte groupID = entAreaGroupMembers.groupMembers[k].groupID;
                        int devIDindex = entAreaGroupMembers.groupMembers[k].configDeviceID;
                        // The member's configDeviceID indexes the device table, and that device's
                        // networkRecID indexes the network table.
                        int netRecID = entDevice.configDeviceInfos[devIDindex].networkRecID;

                        // Unlike the BBR and device passes, members are matched by the networkID
                        // value itself, not by the network's array position.
                        if (entIsaNetwork.isaNetworkInfo[netRecID].networkID != isa.SubnetInfor.SubnetID)
                        {
                            continue;
                        }

                        // The stored group is one-based: a member with DB groupID 0 fills slot 0
                        // with GroupID 1 and indexForDB 1. These fields are rewritten for each
                        // member of the same group.
                        groupDevs[groupID].indexForDB = entAreaGroupMembers.groupMembers[k].groupID + 1;
                        groupDevs[groupID].GroupID = (byte)(entAreaGroupMembers.groupMembers[k].groupID + 1);
                        // copyRouters overwrites the slot's parent tags on every member. The group
                        // therefore ends up with the router tags of the last member processed.
                        copyRouters(entBBRs, entDevice, devIDindex, ref groupDevs[groupID]);

                        string devTag = string.Empty;

                        YFGW410IFCommonlAlgorithm.BytesToString(entDevice.configDeviceInfos[devIDindex].deviceTag.deviceTag, ref devTag);
                        Subnet.FieldDevDataForGroup dev = new Subnet.FieldDevDataForGroup();
                        dev.DevTag = devTag;
                        // This indexForDB is the member record's own position plus one, not the
                        // device's position.
                        dev.indexForDB = k + 1;
                        groupDevs[groupID].FieldDevList.Add(dev);

                        // The group name is looked up from the one-based ID, while the logged
                        // GroupIndex is the zero-based slot.
                        Logger.Putlog(string.Format(
                                                 "==Upload GroupMember, Group {0}, GroupIndex {1} , Device {2}, DeviceIndex {3}, network {4}",
                                                 CommonAlgorithm.GetGroupNameByGroupID((byte)(groupID + 1)),
                                                 groupID,
                                                 dev.DevTag,
                                                 dev.indexForDB,
                                                 isa.SubnetInfor.SubnetID),
                                                 LogLevel.INFORMATION);
                    
                }



                // Only slots that received at least one member are kept, and they are added in
                // ascending group ID order.
                for (int i = 0; i < groupDevs.Length; i++)
                {
                    if (groupDevs[i].GroupID != invalidateGroupID)
                    {
                        isa.GroupDevList.Add(groupDevs[i]);
                    }
                }

                // The subnet is appended after its BBRs, devices and groups are complete.
                data.ISANetwork.SubnetList.Add(isa);
            }
        }

        /// <summary>
        /// Resolves the primary and secondary parent tags of device devIDindex into the group,
        /// using the same router ID encoding as the device pass: 0xFFFF for none, bit 15 for the
        /// BBR table, otherwise the device table. The ref parameter makes the tags land in the
        /// caller's groupDevs element.
        /// </summary>
        private static void copyRouters(Entity_F_ENT_BBR_n entBBRs, Entity_F_ENT_DEVICE_n entDevice, int devIDindex, ref Subnet.GroupDev group)
        {
            if (entDevice.configDeviceInfos[devIDindex].primaryRouterID == 0xFFFF)
            {
                group.PrimaryParentTag = "";
            }
            else if ((entDevice.configDeviceInfos[devIDindex].primaryRouterID & 0x8000) == 0x8000)
            {
                UInt16 id = (UInt16)(entDevice.configDeviceInfos[devIDindex].primaryRouterID & 0x7FFF);
                YFGW410IFCommonlAlgorithm.BytesToString(entBBRs.BBRConfigInfos[id].deviceTag.deviceTag, ref group.PrimaryParentTag);
            }
            else
            {
                UInt16 id = entDevice.configDeviceInfos[devIDindex].primaryRouterID;
                YFGW410IFCommonlAlgorithm.BytesToString(entDevice.configDeviceInfos[id].deviceTag.deviceTag, ref group.PrimaryParentTag);
            }

            // With no secondary parent the method returns early. Only the BBR and device branches
            // remain below.
            if (entDevice.configDeviceInfos[devIDindex].secondaryRouterID == 0xFFFF)
            {
                group.SecondaryParentTag = "";
                return;
            }

            if ((entDevice.configDeviceInfos[devIDindex].secondaryRouterID & 0x8000) == 0x8000)
            {
                UInt16 id = (UInt16)(entDevice.configDeviceInfos[devIDindex].secondaryRouterID & 0x7FFF);
                YFGW410IFCommonlAlgorithm.BytesToString(entBBRs.BBRConfigInfos[id].deviceTag.deviceTag, ref group.SecondaryParentTag);
            }
            else
            {
                UInt16 id = entDevice.configDeviceInfos[devIDindex].secondaryRouterID;
                YFGW410IFCommonlAlgorithm.BytesToString(entDevice.configDeviceInfos[id].deviceTag.deviceTag, ref group.SecondaryParentTag);
            }
        }

        /// <summary>
        /// Copy the area data from DB entites to the editor related data.
        /// </summary>
        private static void copyAreaData(
            Entity_F_ENT_ISA_NETWORKS_n entIsaNetwork,
            Entity_F_ENT_BBR_n entBBRs,
            Entity_F_ENT_DEVICE_n entDevice,
            Entity_F_ENT_AREA_n entArea,
            Entity_F_ENT_AREA_BBR_OBJECTS_n entAreaBBRObj,
            Entity_F_ENT_AREA_OBJECTS_n entAreaObj,
            Entity_F_ENT_AREA_GROUPS_n entAreaGroup,
            Entity_F_ENT_AREA_COMMENTS_n entAreaComment,
            Entity_F_ENT_AREA_GROUPMEMBER_n entAreaGroupMembers,
            ref LocalData data,
            int netRecID)
        {
            //Area data
            for (int areaIndex = 0; areaIndex < entArea.head.headUsedRecordMax; areaIndex++)
            {
                // An areaEnable of 0 marks an unused area slot.
                if (entArea.areaInfos[areaIndex].areaEnable == 0)
                {
                    continue;
                }

                // netRecID is the network's array position passed in by the caller, so areas are
                // matched by position just like BBRs and devices.
                if (entArea.areaInfos[areaIndex].networkRecID != ((byte)netRecID))
                {
                    continue;
                }

                // Each area's lists are cleared before any icons are added, so only the records
                // matched below end up in them.
                Area area = new Area();
                area.BBRList.Clear();
                area.FieldDevList.Clear();
                area.GroupDevList.Clear();
                area.CommentList.Clear();
                YFGW410IFCommonlAlgorithm.BytesToString(entArea.areaInfos[areaIndex].areaName, ref area.AreaInfor.AreaName);
                area.AreaInfor.indexForDB = areaIndex + 1;
                // Since the check above has passed, the area's networkRecID equals netRecID, so
                // this finds the networkID of the subnet being built.
                area.AreaInfor.SubnetID = entIsaNetwork.isaNetworkInfo[entArea.areaInfos[areaIndex].networkRecID].networkID;
                // imageEntitySelect is copied as stored, with no index conversion.
                area.AreaInfor.imageIndexForDB = entArea.areaInfos[areaIndex].imageEntitySelect;
                YFGW410IFCommonlAlgorithm.BytesToString(entArea.areaInfos[areaIndex].description, ref area.AreaInfor.Description);

                //IconInfo for BBR
                for (int bbrIndex = 0; bbrIndex < entAreaBBRObj.head.headUsedRecordMax; bbrIndex++)
                {
                    // A BBR icon belongs to this area when it is enabled and its areaID equals the
                    // area's zero-based array index.
                    if (entAreaBBRObj.BBRObjects[bbrIndex].bbrObjectEnable == 0)
                    {
                        continue;
                    }
                                if (entAreaBBRObj.BBRObjects[bbrIndex].areaID != areaIndex)
                    {
                        continue;
                    }

                    Area.IconInfor info = new Area.IconInfor();
                    // configBbrID is a zero-based index into the BBR table. The tag is read from
                    // that slot without checking that the BBR is enabled.
                    YFGW410IFCommonlAlgorithm.BytesToString(entBBRs.BBRConfigInfos[entAreaBBRObj.BBRObjects[bbrIndex].configBbrID].deviceTag.deviceTag, ref info.DevTag);
                    info.indexForDB = bbrIndex + 1;
                    info.LocationX = entAreaBBRObj.BBRObjects[bbrIndex].x; 
                    info.LocationY = entAreaBBRObj.BBRObjects[bbrIndex].y;
                    area.BBRList.Add(info);
                }

                //ICONinfo for FieldDevice
                for (int objIndex = 0; objIndex < entAreaObj.head.headUsedRecordMax; objIndex++)
                {
                    // Field-device icons are selected with the same enabled and areaID checks as
                    // the BBR icons.
                    if (entAreaObj.objectsInfo[objIndex].objectEnable == 0)
                    {
                        continue;
                    }

                    if (entAreaObj.objectsInfo[objIndex].areaID != areaIndex)
                    {
                        continue;
                    }

                    Area.IconInfor info = new Area.IconInfor();

                    // configDeviceID is a zero-based index into the device table, and the icon is
                    // identified by that device's tag.
                    YFGW410IFCommonlAlgorithm.BytesToString(entDevice.configDeviceInfos[entAreaObj.objectsInfo[objIndex].configDeviceID].deviceTag.deviceTag, ref info.DevTag);
                    info.indexForDB = objIndex + 1;
                    info.LocationX = entAreaObj.objectsInfo[objIndex].x;
                    info.LocationY = entAreaObj.objectsInfo[objIndex].y;

                    // The device's raw array index and its resolved tag are logged together so
                    // that icon-to-device links can be traced.
                    Logger.Putlog(string.Format("==Upload FDevice icon: DevID {0}, DevTag {1}", entAreaObj.objectsInfo[objIndex].configDeviceID, info.DevTag),
                                                 LogLevel.INFORMATION);


                    area.FieldDevList.Add(info);
                }

                //IconInfo for Group
                for (int groupIndex = 0; groupIndex < entAreaGroup.head.headUsedRecordMax; groupIndex++)
                {
                    // Group icons are selected with the same enabled and areaID checks.
                    if (entAreaGroup.groups[groupIndex].groupEnable == 0)
                    {
                        continue;
                    }

                    if (entAreaGroup.groups[groupIndex].areaID != areaIndex)
                    {
                        continue;
                    }
                    
                    Area.IconInfor info = new Area.IconInfor();
                    // For group icons DevTag holds a group name, not a device tag. The record's
                    // groupID is passed here unchanged, whereas the member log in the caller adds
                    // 1 before making the same call.
                    info.DevTag = CommonAlgorithm.GetGroupNameByGroupID(entAreaGroup.groups[groupIndex].groupID);
                    info.indexForDB = groupIndex + 1;
                    info.LocationX = entAreaGroup.groups[groupIndex].x;
                    info.LocationY = entAreaGroup.groups[groupIndex].y;

                    area.GroupDevList.Add(info);

                    Logger.Putlog(string.Format(
                                             "==Upload Group, Area {0}, AreaIndex {1}, Group {2}, GroupIndex{3} , network{4}",
                                             area.AreaInfor.AreaName,
                                             areaIndex,
                                             info.DevTag,
                                             groupIndex,
                                             entIsaNetwork.isaNetworkInfo[netRecID].networkID),
                                             LogLevel.INFORMATION);
                }

                //Comment Area
                for (int commentIndex = 0; commentIndex < entAreaComment.head.headUsedRecordMax; commentIndex++)
                {
                    // Comments are selected with the same enabled and areaID checks as the icons.
                    if (entAreaComment.comments[commentIndex].commentEnable == 0)
                    {
                        continue;
                    }

                    if (entAreaComment.comments[commentIndex].areaID != areaIndex)
                    {
                        continue;
                    }

                    Area.Comment comment = new Area.Comment();
                    comment.indexForDB = commentIndex + 1;
                    comment.LocationX = entAreaComment.comments[commentIndex].x;
                    comment.LocationY = entAreaComment.comments[commentIndex].y;
                    // size and color are copied as stored into FontSize and FontColorIndex, with
                    // no conversion.
                    comment.FontSize = entAreaComment.comments[commentIndex].size;
                    YFGW410IFCommonlAlgorithm.BytesToString(entAreaComment.comments[commentIndex].comment, ref comment.Text);
                    comment.FontColorIndex = entAreaComment.comments[commentIndex].color;

                    area.CommentList.Add(comment);
                }

                // The area is appended after all four of its lists are filled.
                data.GraphicEditor.AreaList.Add(area);
            }
        }


        /// <summary>
        /// Get the array's array index from group id.
        /// </summary>
        /// <param name="groupDevs"></param>
        /// <param name="groupID"></param>
        /// <returns>Index is returned. If group not found, return MAX_ISA_GROUP_NUM in DB</returns>
        private static int GetIdFromGroupID(Subnet.GroupDev[] groupDevs, int groupID)
        {
            // Scans the array and returns the first slot that either already holds one-based ID
            // groupID+1 or is still unused. With slots holding 1, 3, invalid and so on, groupID 2
            // returns 1 and groupID 4 returns 2. If neither kind of slot is found, the loop ends
            // with i equal to groupDevs.Length, and that value is returned.
            int i = 0;

            for (i = 0; i < groupDevs.Length; i++)
            {
                if (groupDevs[i].GroupID == (groupID + 1))
                {
                    return i;
                }

                if (groupDevs[i].GroupID == invalidateGroupID)
                {
                    return i;
                }
            }
            //Index == MAX_ISA_GROUP_NUM;
            return i;
        }

    }
}
