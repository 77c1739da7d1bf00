/*
 * Writes the configurator's in-memory network and graphic-editor model into fixed-size record
 * tables. Each table has a head whose headUsedRecordMax bounds the slots in use, and each record
 * has an enable field. Most tables are reconciled in the same steps: refresh each enabled record
 * that an item still claims through its 1-based indexForDB, disable the unclaimed ones, widen
 * headUsedRecordMax, then give the first free slot to each item still at indexForDB 0. The entry
 * method first replaces the working tables with uploaded copies, then rebuilds networks, field
 * devices, BBRs and areas, and the area step goes on to BBR objects, device objects, groups, group
 * members and comments. Parent router IDs are filled in last, after the device and BBR records are
 * in place.
 */
using System.Collections.Concurrent;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class CFGDataMapper
    {
        /// <summary>
        /// Sets primaryRouterID and secondaryRouterID on the record of each field device that has a
        /// slot (indexForDB not 0). Parent tags are matched first against device records with a
        /// nonzero role, giving that record's slot index. They are then matched against BBR records
        /// with a nonzero modelMode, giving the BBR slot index with bit 15 set. Example: primary
        /// parent is BBR slot 2, giving 0x8002; secondary parent is device slot 5, giving 5.
        /// </summary>
        static void FillInPath(ref LocalData data, ref Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_BBR_n entBBR)
        {
            for (int subnetIndex = 0; subnetIndex < data.ISANetwork.SubnetList.Count; subnetIndex++)
            {
                for (int fieldDevIndex = 0; fieldDevIndex < data.ISANetwork.SubnetList[subnetIndex].FieldDevList.Count; fieldDevIndex++)
                {
                    // These flags record whether either scan matched each parent, so the 0xFFFF
                    // fallback below is written only when neither did.
                    bool p_idx_found, s_idx_found;
                    p_idx_found = s_idx_found = false;

                    // Bounded by headUsedRecordMax, so only slots counted by the device table's
                    // head are searched.
                    for (int entDevIndex = 0; entDevIndex < entDev.head.headUsedRecordMax; entDevIndex++)
                    {
                        if (entDev.configDeviceInfos[entDevIndex].role != 0)//used routers
                        {
                            // Each parent tag is converted into a new zeroed 20-byte buffer and
                            // compared with the record's deviceTag bytes.
                            byte[] byteTag = new byte[20];

                            YFGW410IFCommonlAlgorithm.StringToBytes(data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].PrimaryParentTag, ref byteTag);
                            // The indexForDB test keeps a field device without a slot from writing
                            // to configDeviceInfos[-1].
                            if (YFGW410IFCommonlAlgorithm.BytesEqual(entDev.configDeviceInfos[entDevIndex].deviceTag.deviceTag, byteTag) && data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].indexForDB != 0)
                            {
                                // The record written is the child's own slot (indexForDB - 1), and
                                // the value stored is the parent's slot. Example: child indexForDB
                                // 4 with its parent at slot 7 sets
                                // configDeviceInfos[3].primaryRouterID = 7.
                                entDev.configDeviceInfos[data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].indexForDB - 1].primaryRouterID = (ushort)entDevIndex;
                                p_idx_found = true;
                            }
                            // A new buffer for the secondary tag, so no bytes of the primary tag
                            // remain in it.
                            byteTag = new byte[20];
                            YFGW410IFCommonlAlgorithm.StringToBytes(data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].SecondaryParentTag, ref byteTag);
                            if (YFGW410IFCommonlAlgorithm.BytesEqual(entDev.configDeviceInfos[entDevIndex].deviceTag.deviceTag, byteTag) && data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].indexForDB != 0)
                            {
                                entDev.configDeviceInfos[data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].indexForDB - 1].secondaryRouterID = (ushort)entDevIndex;
                                s_idx_found = true;
                            }
                        }
                    }

                    // The BBR scan runs after the device scan, so when a tag matches both a device
                    // record and a BBR record, the BBR value is the one that stays.
                    for (int entBBRIndex = 0; entBBRIndex < entBBR.head.headUsedRecordMax; entBBRIndex++)
                    {
                        if (entBBR.BBRConfigInfos[entBBRIndex].modelMode != 0)//BBR used
                        {
                            byte[] byteTag = new byte[20];

                            YFGW410IFCommonlAlgorithm.StringToBytes(data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].PrimaryParentTag, ref byteTag);
                            if (YFGW410IFCommonlAlgorithm.BytesEqual(entBBR.BBRConfigInfos[entBBRIndex].deviceTag.deviceTag, byteTag) && data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].indexForDB != 0)
                            {
                                // 0x8000 is ORed onto the BBR slot index, so a BBR ID is kept
                                // apart from the plain device slot indexes written above. Slot 3
                                // becomes 0x8003.
                                entDev.configDeviceInfos[data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].indexForDB - 1].primaryRouterID = (ushort)(( ushort)entBBRIndex | 0x8000);
                                p_idx_found = true;
                            }
                            byteTag = new byte[20];

                            YFGW410IFCommonlAlgorithm.StringToBytes(data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].SecondaryParentTag, ref byteTag);
                            if (YFGW410IFCommonlAlgorithm.BytesEqual(entBBR.BBRConfigInfos[entBBRIndex].deviceTag.deviceTag, byteTag) && data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].indexForDB != 0)
                            {
                                entDev.configDeviceInfos[data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].indexForDB - 1].secondaryRouterID = (ushort)((ushort)entBBRIndex | 0x8000);
                                s_idx_found = true;
                            }
                        }
                    }
                    // A parent tag that matched no used router or BBR gets 0xFFFF, which also
                    // overwrites any ID left from an earlier call.
                    if (!p_idx_found && data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].indexForDB != 0)
                    {
                        entDev.configDeviceInfos[data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].indexForDB - 1].primaryRouterID = 0xFFFF;
                    }
                    if (!s_idx_found && data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].indexForDB != 0)
                    {
                        entDev.configDeviceInfos[data.ISANetwork.SubnetList[subnetIndex].FieldDevList[fieldDevIndex].indexForDB - 1].secondaryRouterID = 0xFFFF;
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles the area table with the editor's area list and then runs the BBR-object,
        /// device-object, group and comment steps, which read the area enable flags and indexForDB
        /// values settled here. An area record is kept only while an editor area claims it and that
        /// area's SubnetID matches an in-use network record. The network's slot position, not its
        /// networkID, is what gets stored.
        /// </summary>
        static void CopyAreaToEntArea(ref LocalData data, Entity_F_ENT_ISA_NETWORKS_n entISANetwork, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_BBR_n entBBR, ref Entity_F_ENT_AREA_n entArea, ref Entity_F_ENT_AREA_BBR_OBJECTS_n entAreaBBRObj,
            ref Entity_F_ENT_AREA_OBJECTS_n entAreaObj, ref Entity_F_ENT_AREA_GROUPS_n entAreaGroup, ref Entity_F_ENT_AREA_COMMENTS_n entAreaComment, ref Entity_F_ENT_AREA_GROUPMEMBER_n entGroupMember)
        {
            for (int entIndex = 0; entIndex < entArea.head.headUsedRecordMax; entIndex++)
            {
                // Only enabled records are checked; disabled ones are already free for the
                // assignment pass below.
                if (entArea.areaInfos[entIndex].areaEnable != 0)
                {
                    bool area_found_flag = false;

                    for (int dataIndex = 0; dataIndex < data.GraphicEditor.AreaList.Count; dataIndex++)
                    {
                        // The break below leaves only this network loop, and the outer area loop
                        // keeps scanning. A second area claiming the same slot would be copied
                        // over the first.
                        for (int entISANetworkIndex = 0; entISANetworkIndex < entISANetwork.head.headUsedRecordMax; entISANetworkIndex++)
                        {
                            if (entISANetwork.isaNetworkInfo[entISANetworkIndex].networkID != 0 && data.GraphicEditor.AreaList[dataIndex].AreaInfor.indexForDB == entIndex + 1
                                  && data.GraphicEditor.AreaList[dataIndex].AreaInfor.SubnetID == entISANetwork.isaNetworkInfo[entISANetworkIndex].networkID)
                            {
                                // Passes the matching network's slot position, cast to byte,
                                // rather than its networkID.
                                CopyAreaRecord(data.GraphicEditor.AreaList[dataIndex].AreaInfor, (byte)entISANetworkIndex, entArea, entIndex);
                                area_found_flag = true;
                                break;
                            }
                        }
                    }
                    // Frees the record and resets to 0 the indexForDB of any area still pointing
                    // at it. The assignment pass can then give such an area a new slot if its
                    // subnet still matches a network.
                    if (!area_found_flag)
                    {
                        entArea.areaInfos[entIndex].areaEnable = 0;
                        for (int dataIndex = 0; dataIndex < data.GraphicEditor.AreaList.Count; dataIndex++)
                        {
                            if (data.GraphicEditor.AreaList[dataIndex].AreaInfor.indexForDB == entIndex + 1)
                            {
                                data.GraphicEditor.AreaList[dataIndex].AreaInfor.indexForDB = 0;
                            }
                        }
                    }
                }
            }

            // headUsedRecordMax becomes one past the highest enabled slot, raised to the number of
            // editor areas, so the search below has at least as many slots as areas. Example:
            // slots 0 and 3 enabled with 3 areas gives 4; with 5 areas it gives 5.
            ushort areaCnt = 0;
            for (int entIndex = 0; entIndex < entArea.head.headUsedRecordMax; entIndex++)
            {
                if (entArea.areaInfos[entIndex].areaEnable != 0)
                {
                    areaCnt = (ushort)(entIndex + 1);
                }
            }
            entArea.head.headUsedRecordMax = areaCnt;
            if (areaCnt <= data.GraphicEditor.AreaList.Count)
            {
                entArea.head.headUsedRecordMax = (ushort)(data.GraphicEditor.AreaList.Count);
            }
            // Assignment pass: each area with indexForDB 0 whose SubnetID matches an in-use
            // network takes the first disabled slot and stores slot+1. Areas whose subnet matches
            // no network keep indexForDB 0 and get no record.
            for (int dataIndex = 0; dataIndex < data.GraphicEditor.AreaList.Count; dataIndex++)
            {
                for (int entISANetworkIndex = 0; entISANetworkIndex < entISANetwork.head.headUsedRecordMax; entISANetworkIndex++)
                {
                    if (entISANetwork.isaNetworkInfo[entISANetworkIndex].networkID != 0 && data.GraphicEditor.AreaList[dataIndex].AreaInfor.SubnetID == entISANetwork.isaNetworkInfo[entISANetworkIndex].networkID)
                    {
                        for (int entIndex = 0; entIndex < entArea.head.headUsedRecordMax; entIndex++)
                        {
                            // Once an area is given a slot, its indexForDB is nonzero, so a later
                            // match in the network loop cannot hand it a second slot.
                            if (entArea.areaInfos[entIndex].areaEnable == 0 && data.GraphicEditor.AreaList[dataIndex].AreaInfor.indexForDB == 0)
                            {
                                data.GraphicEditor.AreaList[dataIndex].AreaInfor.indexForDB = entIndex + 1;
                                CopyAreaRecord(data.GraphicEditor.AreaList[dataIndex].AreaInfor, (byte)entISANetworkIndex, entArea, entIndex);
                                break;
                            }
                        }
                    }
                }
            }

            // These must run after the area pass, since each one matches its items through enabled
            // area records and area indexForDB values.
            CopyBBRObjOfArea(ref data, entArea, entBBR, ref entAreaBBRObj);
            CopyObjOfArea(ref data, entArea, entDev, ref entAreaObj);
            CopyGroupOfArea(ref data, entISANetwork, entArea, entDev, ref entAreaGroup, ref entGroupMember);
            CopyCommentOfArea(ref data, entArea, ref entAreaComment);
        }

        /// <summary>
        /// Reconciles the BBR-object table with the BBRs placed in editor areas. An object record
        /// is kept only if a BBR in an area that holds an enabled area record still claims it, and
        /// it is refreshed with that area's slot. Unlike the area pass, an item whose record is
        /// disabled here keeps its indexForDB, and the assignment pass only takes items at 0.
        /// </summary>
        static void CopyBBRObjOfArea(ref LocalData data, Entity_F_ENT_AREA_n entArea, Entity_F_ENT_BBR_n entBBR, ref Entity_F_ENT_AREA_BBR_OBJECTS_n entAreaBBRObj)
        {
            for (int entIndex = 0; entIndex < entAreaBBRObj.head.headUsedRecordMax; entIndex++)
            {
                if (entAreaBBRObj.BBRObjects[entIndex].bbrObjectEnable != 0)
                {
                    bool BBRObj_found_flag = false;

                    for (int dataGraphicAreaIndex = 0; dataGraphicAreaIndex < data.GraphicEditor.AreaList.Count; dataGraphicAreaIndex++)
                    {
                        for (int entAreaIndex = 0; entAreaIndex < entArea.head.headUsedRecordMax; entAreaIndex++)
                        {
                            // An area qualifies when its own record is enabled and its indexForDB
                            // points at that slot. Areas dropped by CopyAreaToEntArea fail this
                            // test, so their BBR objects lose their records.
                            if (entArea.areaInfos[entAreaIndex].areaEnable != 0 && data.GraphicEditor.AreaList[dataGraphicAreaIndex].AreaInfor.indexForDB == entAreaIndex + 1)
                            {
                                for (int dataBBRObjIndex = 0; dataBBRObjIndex < data.GraphicEditor.AreaList[dataGraphicAreaIndex].BBRList.Count; dataBBRObjIndex++)
                                {
                                    if (data.GraphicEditor.AreaList[dataGraphicAreaIndex].BBRList[dataBBRObjIndex].indexForDB == entIndex + 1)
                                    {
                                        CopyAreaBBRObjectRecord(data.GraphicEditor.AreaList[dataGraphicAreaIndex].BBRList[dataBBRObjIndex], entBBR, ref entAreaBBRObj, entAreaIndex, entIndex);
                                        BBRObj_found_flag = true;
                                        // The break leaves only the BBR list loop; the other areas
                                        // are still scanned.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    if (!BBRObj_found_flag)
                    {
                        entAreaBBRObj.BBRObjects[entIndex].bbrObjectEnable = 0;
                    }
                }
            }

            // Sizes the table to one past the highest enabled slot, raised to the total number of
            // BBRs over all areas. Example: highest enabled slot 1 with 2 and 3 BBRs in two areas
            // gives 5.
            ushort bbrObjCnt = 0;
            for (int entIndex = 0; entIndex < entAreaBBRObj.head.headUsedRecordMax; entIndex++)
            {
                if (entAreaBBRObj.BBRObjects[entIndex].bbrObjectEnable != 0)
                {
                    bbrObjCnt = (ushort)(entIndex + 1);
                }
            }
            entAreaBBRObj.head.headUsedRecordMax = bbrObjCnt;

            // The total is summed in a ushort, so totals past 65535 wrap around.
            ushort BBRCnt = 0;
            for (int dataAreaIndex = 0; dataAreaIndex < data.GraphicEditor.AreaList.Count; dataAreaIndex++)
            {
                BBRCnt += (ushort)data.GraphicEditor.AreaList[dataAreaIndex].BBRList.Count;
            }
            if (bbrObjCnt < BBRCnt)
            {
                entAreaBBRObj.head.headUsedRecordMax = BBRCnt;
            }

            // Walks areas in list order and BBRs within each area in list order, giving each one
            // still at indexForDB 0 the first disabled slot.
            for (int dataGraphicAreaIndex = 0; dataGraphicAreaIndex < data.GraphicEditor.AreaList.Count; dataGraphicAreaIndex++)
            {
                for (int entAreaIndex = 0; entAreaIndex < entArea.head.headUsedRecordMax; entAreaIndex++)
                {
                    if (entArea.areaInfos[entAreaIndex].areaEnable != 0 && data.GraphicEditor.AreaList[dataGraphicAreaIndex].AreaInfor.indexForDB == entAreaIndex + 1)
                    {
                        for (int dataBBRObjIndex = 0; dataBBRObjIndex < data.GraphicEditor.AreaList[dataGraphicAreaIndex].BBRList.Count; dataBBRObjIndex++)
                        {
                            for (int entBBRObjIndex = 0; entBBRObjIndex < entAreaBBRObj.head.headUsedRecordMax; entBBRObjIndex++)
                            {
                                // Once a BBR is given a slot, its indexForDB is nonzero, so later
                                // iterations of the outer loops skip it.
                                if (entAreaBBRObj.BBRObjects[entBBRObjIndex].bbrObjectEnable == 0 && data.GraphicEditor.AreaList[dataGraphicAreaIndex].BBRList[dataBBRObjIndex].indexForDB == 0)
                                {
                                    data.GraphicEditor.AreaList[dataGraphicAreaIndex].BBRList[dataBBRObjIndex].indexForDB = entBBRObjIndex + 1;
                                    CopyAreaBBRObjectRecord(data.GraphicEditor.AreaList[dataGraphicAreaIndex].BBRList[dataBBRObjIndex], entBBR, ref entAreaBBRObj, entAreaIndex, entBBRObjIndex);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same reconcile, size and assign steps as the BBR objects, applied to the field devices
        /// in each area's FieldDevList and the object table. The device table is passed through to
        /// the record copy.
        /// </summary>
        static void CopyObjOfArea(ref LocalData data, Entity_F_ENT_AREA_n entArea, Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_AREA_OBJECTS_n entAreaObj)
        {
            for (int entIndex = 0; entIndex < entAreaObj.head.headUsedRecordMax; entIndex++)
            {
                if (entAreaObj.objectsInfo[entIndex].objectEnable != 0)
                {
                    bool objectFound_flag = false;

                    for (int dataGraphicAreaIndex = 0; dataGraphicAreaIndex < data.GraphicEditor.AreaList.Count; dataGraphicAreaIndex++)
                    {
                        for (int entAreaIndex = 0; entAreaIndex < entArea.head.headUsedRecordMax; entAreaIndex++)
                        {
                            if (entArea.areaInfos[entAreaIndex].areaEnable != 0 && data.GraphicEditor.AreaList[dataGraphicAreaIndex].AreaInfor.indexForDB == entAreaIndex + 1)
                            {
                                for (int dataAreaDevIndex = 0; dataAreaDevIndex < data.GraphicEditor.AreaList[dataGraphicAreaIndex].FieldDevList.Count; dataAreaDevIndex++)
                                {
                                    // A device object is refreshed only when it sits in an area
                                    // holding an enabled area record and its indexForDB names this
                                    // slot; otherwise the record is disabled below.
                                    if (data.GraphicEditor.AreaList[dataGraphicAreaIndex].FieldDevList[dataAreaDevIndex].indexForDB == entIndex + 1)
                                    {
                                        CopyAreaObjectRecord(data.GraphicEditor.AreaList[dataGraphicAreaIndex].FieldDevList[dataAreaDevIndex], entDev, ref entAreaObj, entAreaIndex, entIndex);
                                        objectFound_flag = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (!objectFound_flag)
                    {
                        entAreaObj.objectsInfo[entIndex].objectEnable = 0;
                    }
                }
            }

            // One past the highest object slot still enabled, 0 if none.
            ushort objCnt = 0;
            for (int entIndex = 0; entIndex < entAreaObj.head.headUsedRecordMax; entIndex++)
            {
                if (entAreaObj.objectsInfo[entIndex].objectEnable != 0)
                {
                    objCnt = (ushort)(entIndex + 1);
                }
            }
            entAreaObj.head.headUsedRecordMax = objCnt;

            // The total field-device count over all areas, summed in a ushort, becomes the minimum
            // headUsedRecordMax. Example: highest kept slot 2 with 4 devices in total gives 4.
            ushort AreaObjIndexMax = 0;
            for (int DataAreaIndex = 0; DataAreaIndex < data.GraphicEditor.AreaList.Count; DataAreaIndex++)
            {
                AreaObjIndexMax += (ushort)data.GraphicEditor.AreaList[DataAreaIndex].FieldDevList.Count;
            }
            if (objCnt < AreaObjIndexMax)
            {
                entAreaObj.head.headUsedRecordMax = AreaObjIndexMax;
            }

            // Assignment pass in area order, then device order; each device at indexForDB 0 in an
            // enabled area takes the first disabled object slot.
            for (int dataAreaIndex = 0; dataAreaIndex < data.GraphicEditor.AreaList.Count; dataAreaIndex++)
            {
                for (int entAreaIndex = 0; entAreaIndex < entArea.head.headUsedRecordMax; entAreaIndex++)
                {
                    if (entArea.areaInfos[entAreaIndex].areaEnable != 0 && data.GraphicEditor.AreaList[dataAreaIndex].AreaInfor.indexForDB == entAreaIndex + 1)
                    {
                        for (int dataAreaDeviceIndex = 0; dataAreaDeviceIndex < data.GraphicEditor.AreaList[dataAreaIndex].FieldDevList.Count; dataAreaDeviceIndex++)
                        {
                            for (int entAreaObjIndex = 0; entAreaObjIndex < entAreaObj.head.headUsedRecordMax; entAreaObjIndex++)
                            {
                                if (entAreaObj.objectsInfo[entAreaObjIndex].objectEnable == 0 && data.GraphicEditor.AreaList[dataAreaIndex].FieldDevList[dataAreaDeviceIndex].indexForDB == 0)
                                {
                                    data.GraphicEditor.AreaList[dataAreaIndex].FieldDevList[dataAreaDeviceIndex].indexForDB = entAreaObjIndex + 1;
                                    CopyAreaObjectRecord(data.GraphicEditor.AreaList[dataAreaIndex].FieldDevList[dataAreaDeviceIndex], entDev, ref entAreaObj, entAreaIndex, entAreaObjIndex);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other tables, groups are rebuilt from scratch. The first 100 records are
        /// disabled, and the groups of each enabled area are packed into consecutive slots from 0
        /// in list order, regardless of any earlier slot. Each group's ID comes from its DevTag
        /// name through GetGroupIDByGroupName, not from its position. The group-member table is
        /// reconciled afterwards.
        /// </summary>
        static void CopyGroupOfArea(ref LocalData data, Entity_F_ENT_ISA_NETWORKS_n entIsaNetwork, Entity_F_ENT_AREA_n entArea, Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_AREA_GROUPS_n entAreaGroup, ref Entity_F_ENT_AREA_GROUPMEMBER_n entGroupMember)
        {
            // A fixed bound of 100, not headUsedRecordMax, clears every slot the rebuild can fill,
            // so groups removed in the editor do not stay enabled. The groups array must hold at
            // least 100 records.
            for (int entIndex = 0; entIndex < 100; entIndex++)
            {
                entAreaGroup.groups[entIndex].groupEnable = 0;
            }

            // The slot counter runs across all areas. Example: area A with two groups and area B
            // with one fill slots 0, 1 and 2.
            int entGroupIndex = 0;
            for (int dataAreaIndex = 0; dataAreaIndex < data.GraphicEditor.AreaList.Count; dataAreaIndex++)
            {
                for (int entAreaIndex = 0; entAreaIndex < entArea.head.headUsedRecordMax; entAreaIndex++)
                {
                    if (entArea.areaInfos[entAreaIndex].areaEnable != 0 && data.GraphicEditor.AreaList[dataAreaIndex].AreaInfor.indexForDB == entAreaIndex + 1)
                    {
                        for (int dataGroupDevIndex = 0; dataGroupDevIndex < data.GraphicEditor.AreaList[dataAreaIndex].GroupDevList.Count; dataGroupDevIndex++)
                        {
                            byte groupId;

                            groupId = CommonAlgorithm.GetGroupIDByGroupName(data.GraphicEditor.AreaList[dataAreaIndex].GroupDevList[dataGroupDevIndex].DevTag);                            
                            // Logs each group written, with its area name, area slot, group tag,
                            // group slot and subnet ID.
                            Logger.Putlog(string.Format("==DownLoad Group, Area {0}, AreaIndex {1}, Group {2}, GroupIndex{3} , network{4}",
                                data.GraphicEditor.AreaList[dataAreaIndex].AreaInfor.AreaName,
                                entAreaIndex,
                                data.GraphicEditor.AreaList[dataAreaIndex].GroupDevList[dataGroupDevIndex].DevTag,
                                entGroupIndex,
                                data.GraphicEditor.AreaList[dataAreaIndex].AreaInfor.SubnetID));

                            // The post-increment passes the current slot and then advances the
                            // counter for the next group.
                            CopyAreaGroupRecord(data.GraphicEditor.AreaList[dataAreaIndex].GroupDevList[dataGroupDevIndex], ref entAreaGroup, entAreaIndex, groupId, entGroupIndex++);
                        }
                    }
                }
            }

            // Reset to 0, then set to one past the highest slot among the first 100 whose
            // groupEnable is nonzero after the rebuild.
            entAreaGroup.head.headUsedRecordMax = 0;
            for (int entIndex = 0; entIndex < 100; entIndex++)
            {
                if (entAreaGroup.groups[entIndex].groupEnable != 0)
                {
                    entAreaGroup.head.headUsedRecordMax = (ushort)(entIndex + 1);
                }
            }

            CopyGroupMemberToEntGroupMember(ref data, entDev, ref entGroupMember);
        }

        /// <summary>
        /// Same reconcile, size and assign steps as the object tables, applied to the CommentList
        /// of each area and the comment table.
        /// </summary>
        static void CopyCommentOfArea(ref LocalData data, Entity_F_ENT_AREA_n entArea, ref Entity_F_ENT_AREA_COMMENTS_n entAreaComment)
        {
            for (int entIndex = 0; entIndex < entAreaComment.head.headUsedRecordMax; entIndex++)
            {
                if (entAreaComment.comments[entIndex].commentEnable != 0)
                {
                    bool found_flag = false;

                    for (int dataAreaIndex = 0; dataAreaIndex < data.GraphicEditor. AreaList.Count; dataAreaIndex++)
                    {
                        for (int entAreaIndex = 0; entAreaIndex < entArea.head.headUsedRecordMax; entAreaIndex++)
                        {
                            if (entArea.areaInfos[entAreaIndex].areaEnable != 0 && data.GraphicEditor.AreaList[dataAreaIndex].AreaInfor.indexForDB == entAreaIndex + 1)
                            {
                                for (int dataAreaObjIndex = 0; dataAreaObjIndex < data.GraphicEditor.AreaList[dataAreaIndex].CommentList.Count; dataAreaObjIndex++)
                                {
                                    // A comment record is refreshed only when a comment in an area
                                    // holding an enabled area record still claims this slot.
                                    if (data.GraphicEditor.AreaList[dataAreaIndex].CommentList[dataAreaObjIndex].indexForDB == entIndex + 1)
                                    {
                                        CopyAreaCommentRecord(data.GraphicEditor.AreaList[dataAreaIndex].CommentList[dataAreaObjIndex], ref entAreaComment, entAreaIndex, entIndex);                                        
                                        found_flag = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }

                    if (!found_flag)
                    {
                        entAreaComment.comments[entIndex].commentEnable = 0;
                    }
                }
            }

            // One past the highest comment slot still enabled; 0 when none are.
            ushort commCnt = 0;
            for (int entIndex = 0; entIndex < entAreaComment.head.headUsedRecordMax; entIndex++)
            {
                if (entAreaComment.comments[entIndex].commentEnable != 0)
                {
                    commCnt = (ushort)(entIndex + 1);
                }
            }
            entAreaComment.head.headUsedRecordMax = commCnt;

            // The total comment count over all areas, summed in a ushort, is the minimum size used
            // by the assignment pass.
            ushort commIndexMax = 0;
            for (int dataAreaIndex = 0; dataAreaIndex < data.GraphicEditor.AreaList.Count; dataAreaIndex++)
            {
                commIndexMax += (ushort)data.GraphicEditor.AreaList[dataAreaIndex].CommentList.Count;
            }
            if (commCnt < commIndexMax)
            {
                entAreaComment.head.headUsedRecordMax = commIndexMax;
            }

            for (int dataAreaIndex = 0; dataAreaIndex < data.GraphicEditor.AreaList.Count; dataAreaIndex++)
            {
                for (int entAreaIndex = 0; entAreaIndex < entArea.head.headUsedRecordMax; entAreaIndex++)
                {
                    if (entArea.areaInfos[entAreaIndex].areaEnable != 0 && data.GraphicEditor.AreaList[dataAreaIndex].AreaInfor.indexForDB == entAreaIndex + 1)
                    {
                        for (int dataAreaObjIndex = 0; dataAreaObjIndex < data.GraphicEditor.AreaList[dataAreaIndex].CommentList.Count; dataAreaObjIndex++)
                        {
                            for (int entAreaObjIndex = 0; entAreaObjIndex < entAreaComment.head.headUsedRecordMax; entAreaObjIndex++)
                            {
                                // A comment takes a slot only if the slot is disabled and the
                                // comment has none yet; afterwards its nonzero indexForDB keeps
                                // later iterations from assigning it again.
                                if (entAreaComment.comments[entAreaObjIndex].commentEnable == 0 && data.GraphicEditor.AreaList[dataAreaIndex].CommentList[dataAreaObjIndex].indexForDB == 0)
                                {
                                    data.GraphicEditor.AreaList[dataAreaIndex].CommentList[dataAreaObjIndex].indexForDB = entAreaObjIndex + 1;
                                    CopyAreaCommentRecord(data.GraphicEditor.AreaList[dataAreaIndex].CommentList[dataAreaObjIndex], ref entAreaComment, entAreaIndex, entAreaObjIndex);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles the group-member table with the field devices listed under each subnet's
        /// groups in the network model, not under editor areas, so area enable flags play no part
        /// here. Each member record is written with its group's GroupID minus one, so GroupID 3
        /// gives 2. It uses the same reconcile, size and assign steps as the object tables.
        /// </summary>
        static void CopyGroupMemberToEntGroupMember(ref LocalData data, Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_AREA_GROUPMEMBER_n entGroupMember)
        {
            //reset enable bit
            for (int entIndex = 0; entIndex < entGroupMember.head.headUsedRecordMax; entIndex++)
            {
                // Only enabled member records are checked; each is kept if any grouped field
                // device in any subnet claims it through indexForDB.
                if (entGroupMember.groupMembers[entIndex].groupmemberEnable != 0)
                {
                    bool found_flag = false;

                    for (int dataSubnetIndex = 0; dataSubnetIndex < data.ISANetwork.SubnetList.Count; dataSubnetIndex++)
                    {
                        for (int dataGroupDevIndex = 0; dataGroupDevIndex < data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList.Count; dataGroupDevIndex++)
                        {
                            for (int dataFieldDevIndex = 0; dataFieldDevIndex < data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList[dataGroupDevIndex].FieldDevList.Count; dataFieldDevIndex++)
                            {
                                // The break leaves only the innermost device loop; other groups
                                // and subnets are still scanned.
                                if (data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList[dataGroupDevIndex].FieldDevList[dataFieldDevIndex].indexForDB == entIndex + 1)
                                {
                                    CopyGroupMemberRecord(data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList[dataGroupDevIndex].FieldDevList[dataFieldDevIndex],
                                        entDev, ref entGroupMember, (byte)(data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList[dataGroupDevIndex].GroupID - 1), entIndex);
                                    found_flag = true;
                                    break;
                                }
                            }
                        }
                    }

                    // No grouped device claims this slot any more, so it is freed for reuse by the
                    // assignment pass.
                    if (!found_flag)
                    {
                        entGroupMember.groupMembers[entIndex].groupmemberEnable = 0;
                    }
                }
            }

            // update max index
            ushort gMemIndexMax = 0;
            // gMemIndexMax is one past the highest member slot still enabled.
            for (int entIndex = 0; entIndex < entGroupMember.head.headUsedRecordMax; entIndex++)
            {
                if (entGroupMember.groupMembers[entIndex].groupmemberEnable != 0)
                {
                    gMemIndexMax = (ushort)(entIndex + 1);
                }
            }
            entGroupMember.head.headUsedRecordMax = gMemIndexMax;

            // The number of grouped field devices over all subnets and groups, summed in a ushort,
            // is compared next with the kept high-water mark.
            ushort gMemIndexMax_End = 0;
            for (int dataSubnetIndex = 0; dataSubnetIndex < data.ISANetwork.SubnetList.Count; dataSubnetIndex++)
            {
                for (int dataGroupDevIndex = 0; dataGroupDevIndex < data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList.Count; dataGroupDevIndex++)
                {
                    gMemIndexMax_End += (ushort)data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList[dataGroupDevIndex].FieldDevList.Count;
                }
            }

            // With `<=`, the head is set to the device total whenever it is at least the kept
            // high-water mark. Example: highest kept slot 5 (mark 6) with 8 grouped devices gives
            // 8.
            if (gMemIndexMax <= gMemIndexMax_End)
            {
                entGroupMember.head.headUsedRecordMax = gMemIndexMax_End;
            }

            // rewirte enable bit
            for (int dataSubnetIndex = 0; dataSubnetIndex < data.ISANetwork.SubnetList.Count; dataSubnetIndex++)
            {
                for (int dataGroupDevIndex = 0; dataGroupDevIndex < data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList.Count; dataGroupDevIndex++)
                {
                    for (int dataFieldDevIndex = 0; dataFieldDevIndex < data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList[dataGroupDevIndex].FieldDevList.Count; dataFieldDevIndex++)
                    {
                        for (int entIndex = 0; entIndex < entGroupMember.head.headUsedRecordMax; entIndex++)
                        {
                            // A grouped device takes the first disabled member slot only while its
                            // indexForDB is 0; the nonzero value written next stops any
                            // reassignment.
                            if (entGroupMember.groupMembers[entIndex].groupmemberEnable == 0 && data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList[dataGroupDevIndex].FieldDevList[dataFieldDevIndex].indexForDB == 0)
                            {
                                data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList[dataGroupDevIndex].FieldDevList[dataFieldDevIndex].indexForDB = entIndex + 1;

                                CopyGroupMemberRecord(data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList[dataGroupDevIndex].FieldDevList[dataFieldDevIndex],
                                    entDev, ref entGroupMember, (byte)(data.ISANetwork.SubnetList[dataSubnetIndex].GroupDevList[dataGroupDevIndex].GroupID - 1), entIndex);
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Entry point. It copies the uploaded tables over the working ones, reconciles the network
        /// table, and then rebuilds devices, BBRs and areas, with the area step handling the area
        /// sub-tables. It fills in the parent router paths last. The networks go first because the
        /// area pass needs the networkID values settled here, and the path step goes last because
        /// it reads the device and BBR records and writes into device records.
        /// </summary>
        static void ISANetworkSettingAndGraphicInforMapToDBdata(ref LocalData data, Entity_F_ENT_ISA_NETWORKS_n upLoadEntIsaNetwork, ref Entity_F_ENT_ISA_NETWORKS_n entIsaNetwork, Entity_F_ENT_DEVICE_n upLoadEntDev,
                                                                        ref Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_BBR_n upLoadEntBBR, ref Entity_F_ENT_BBR_n entBBR, Entity_F_ENT_AREA_n upLoadEntArea, ref Entity_F_ENT_AREA_n entArea,
                                                                        Entity_F_ENT_AREA_BBR_OBJECTS_n upLoadEntAreaBBRObj, ref Entity_F_ENT_AREA_BBR_OBJECTS_n entAreaBBRObj, Entity_F_ENT_AREA_OBJECTS_n upLoadEntAreaObj, ref Entity_F_ENT_AREA_OBJECTS_n entAreaObj,
                                                                        Entity_F_ENT_AREA_GROUPS_n upLoadEntGroup, ref Entity_F_ENT_AREA_GROUPS_n entGroup, Entity_F_ENT_AREA_COMMENTS_n upLoadEntAreaComment, ref Entity_F_ENT_AREA_COMMENTS_n entAreaComment,
                                                                        Entity_F_ENT_AREA_GROUPMEMBER_n upLoadEntGroupMember, ref Entity_F_ENT_AREA_GROUPMEMBER_n entGroupMember)
        {
            #region Synchronize online edit mode parameters

            // Each uploaded table replaces its working table with the result of
            // CommonFileIO.ObjDeepCopy, but only when the uploaded record array is non-null;
            // otherwise the working table is kept as passed in.
            if (upLoadEntIsaNetwork.isaNetworkInfo != null)
                entIsaNetwork = (Entity_F_ENT_ISA_NETWORKS_n)CommonFileIO.ObjDeepCopy(upLoadEntIsaNetwork);

            if (upLoadEntDev.configDeviceInfos != null)
                entDev = (Entity_F_ENT_DEVICE_n)CommonFileIO.ObjDeepCopy(upLoadEntDev);

            if (upLoadEntBBR.BBRConfigInfos != null)
                entBBR = (Entity_F_ENT_BBR_n)CommonFileIO.ObjDeepCopy(upLoadEntBBR);

            if (upLoadEntGroup.groups != null)
                entGroup = (Entity_F_ENT_AREA_GROUPS_n)CommonFileIO.ObjDeepCopy(upLoadEntGroup);

            if (upLoadEntGroupMember.groupMembers != null)
                entGroupMember = (Entity_F_ENT_AREA_GROUPMEMBER_n)CommonFileIO.ObjDeepCopy(upLoadEntGroupMember);

            if (upLoadEntArea.areaInfos != null)
                entArea = (Entity_F_ENT_AREA_n)CommonFileIO.ObjDeepCopy(upLoadEntArea);

            if (upLoadEntAreaBBRObj.BBRObjects != null)
                entAreaBBRObj = (Entity_F_ENT_AREA_BBR_OBJECTS_n)CommonFileIO.ObjDeepCopy(upLoadEntAreaBBRObj);

            if (upLoadEntAreaObj.objectsInfo != null)
                entAreaObj = (Entity_F_ENT_AREA_OBJECTS_n)CommonFileIO.ObjDeepCopy(upLoadEntAreaObj);

            if (upLoadEntGroup.groups != null)
                entGroup = (Entity_F_ENT_AREA_GROUPS_n)CommonFileIO.ObjDeepCopy(upLoadEntGroup);

            if (upLoadEntAreaComment.comments != null)
                entAreaComment = (Entity_F_ENT_AREA_COMMENTS_n)CommonFileIO.ObjDeepCopy(upLoadEntAreaComment);

            #endregion

            #region FieldDevice,BBR,Area=>DB

            //ISA settting
            for (int entIndex = 0; entIndex < entIsaNetwork.head.headUsedRecordMax; entIndex++)
            {
                // A networkID of 0 marks a free network slot, so only occupied slots are checked
                // against the subnets.
                if (entIsaNetwork.isaNetworkInfo[entIndex].networkID != 0)
                {
                    bool found_flag = false;

                    for (int dataIndex = 0; dataIndex < data.ISANetwork.SubnetList.Count; dataIndex++)
                    {
                        if (data.ISANetwork.SubnetList[dataIndex].SubnetInfor.indexForDB == entIndex + 1)
                        {
                            CopyNetworkRecord(data.ISANetwork.SubnetList[dataIndex].SubnetInfor, ref entIsaNetwork, entIndex);
                            found_flag = true;
                            break;
                        }
                    }

                    if (!found_flag)
                    {
                        // Freeing a network slot by zeroing networkID also makes areas on that
                        // subnet fail their network match in CopyAreaToEntArea.
                        entIsaNetwork.isaNetworkInfo[entIndex].networkID = 0;
                    }
                }
            }

            // The head becomes one past the highest occupied network slot, raised to the subnet
            // count. Example: slots 0 and 2 occupied with 2 subnets gives 3; with 4 subnets it
            // gives 4.
            ushort netCnt = 0;
            for (int entIndex = 0; entIndex < entIsaNetwork.head.headUsedRecordMax; entIndex++)
            {
                if (entIsaNetwork.isaNetworkInfo[entIndex].networkID != 0)
                {
                    netCnt = (ushort)(entIndex + 1);
                }
            }
            entIsaNetwork.head.headUsedRecordMax = netCnt;
            if (netCnt <= data.ISANetwork.SubnetList.Count)
            {
                entIsaNetwork.head.headUsedRecordMax = (ushort)(data.ISANetwork.SubnetList.Count);
            }

            for (int dataIndex = 0; dataIndex < data.ISANetwork.SubnetList.Count; dataIndex++)
            {
                for (int entIndex = 0; entIndex < entIsaNetwork.head.headUsedRecordMax; entIndex++)
                {
                    // Each subnet still at indexForDB 0 takes the first slot whose networkID is 0,
                    // and stores slot+1.
                    if (entIsaNetwork.isaNetworkInfo[entIndex].networkID == 0 && data.ISANetwork.SubnetList[dataIndex].SubnetInfor.indexForDB == 0)
                    {
                        // The list element is read into a local, changed and stored back, which
                        // keeps the new indexForDB in the list whether Subnet is a reference type
                        // or a value type.
                        Subnet s1 = data.ISANetwork.SubnetList[dataIndex];
                        s1.SubnetInfor.indexForDB = entIndex + 1;
                        data.ISANetwork.SubnetList[dataIndex] = s1;
                        CopyNetworkRecord(data.ISANetwork.SubnetList[dataIndex].SubnetInfor, ref entIsaNetwork, entIndex);
                        break;
                    }
                }
            }

            // field device
            CopyFieldDeviceToEntDevice(ref data, entIsaNetwork, ref entDev);

            // BBR
            CopyBBRToEntBBR(ref data, entIsaNetwork, ref entBBR);

            // area information            
            CopyAreaToEntArea(ref data, entIsaNetwork, entDev, entBBR, ref entArea, ref entAreaBBRObj, ref entAreaObj, ref entGroup, ref entAreaComment, ref entGroupMember);

            #endregion

            #region Supplement PID value

            //fill in primary/secondary parent redundancy path
            FillInPath(ref data, ref entDev, ref entBBR);

            #endregion
        }
    }
}
