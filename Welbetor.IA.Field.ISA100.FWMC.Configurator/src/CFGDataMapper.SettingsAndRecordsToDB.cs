/*
 * Copies the configurator's in-memory settings (LocalData) into the fixed-slot database entity
 * records: interface, ACL, time source, operation mode, hopping pattern, alert, network, BBR,
 * field device and area layout. Scalar settings are written straight into the config entity. The
 * ACL, field device and BBR lists are reconciled against slots already in the entity. A slot
 * counts as occupied when its marker field (aclTarget, role or modelMode) is nonzero, and each
 * local item remembers its slot as a 1-based indexForDB, with 0 meaning not yet stored. The device
 * and BBR passes match subnets to network slots by networkID, and the area object helpers find
 * device and BBR slots by tag, so those entities must already be filled when they run.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Reflection;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public partial class CFGDataMapper
    {
        /// <summary>
        /// Writes the backbone interface and the three control interfaces into the config entity.
        /// B0 and C1 are enabled unconditionally, while C2 and C3 follow their own Enabled flags.
        /// Each IPAddr's X, Y and Z parts go to ipAddress, rip1 and rip2.
        /// </summary>
        private static void InterfaceSettingMapToDBdata( LocalData data ,ref Entity_F_ENT_CONFIG_n entConfig )
        {
            entConfig.backboneAuto = Convert.ToByte(data.Interface.BackboneIF.AutoAllocAddrEnabled);

            //B0
            entConfig.B0.enable = 1;
            entConfig.B0.netmask = data.Interface.BackboneIF.SubnetMask;
            entConfig.B0.ipAddress = data.Interface.BackboneIF.IPAddr.X;
            entConfig.B0.rip1 = data.Interface.BackboneIF.IPAddr.Y;
            entConfig.B0.rip2 = data.Interface.BackboneIF.IPAddr.Z;

            //C1
            entConfig.C1.ipAddress = data.Interface.ControlIF1.IPAddr.X;
            entConfig.C1.rip1 = data.Interface.ControlIF1.IPAddr.Y;
            entConfig.C1.rip2 = data.Interface.ControlIF1.IPAddr.Z;
            entConfig.C1.netmask = data.Interface.ControlIF1.SubnetMask;
            entConfig.C1.enable = 1;
            // The single gateway address is taken from ControlIF1. C2 and C3 carry no gateway of
            // their own in this record.
            entConfig.gwAddress = data.Interface.ControlIF1.GatewayAddr;

            //C2
            entConfig.C2.enable = Convert.ToByte(data.Interface.ControlIF2.Enabled);
            entConfig.C2.ipAddress = data.Interface.ControlIF2.IPAddr.X;
            entConfig.C2.rip1 = data.Interface.ControlIF2.IPAddr.Y;
            entConfig.C2.rip2 = data.Interface.ControlIF2.IPAddr.Z;
            entConfig.C2.netmask = data.Interface.ControlIF2.SubnetMask;

            //C3
            entConfig.C3.enable = Convert.ToByte(data.Interface.ControlIF3.Enabled);
            entConfig.C3.ipAddress = data.Interface.ControlIF3.IPAddr.X;
            entConfig.C3.rip1 = data.Interface.ControlIF3.IPAddr.Y;
            entConfig.C3.rip2 = data.Interface.ControlIF3.IPAddr.Z;
            entConfig.C3.netmask = data.Interface.ControlIF3.SubnetMask;
        }

        /// <summary>
        /// Writes one whitelist node into ACL slot aclID. aclTarget holds the node's list type, and
        /// a nonzero value is what later passes treat as an occupied slot. A host entry gets an
        /// all-ones mask, so it matches only its exact address. A subnet entry takes its own
        /// address and mask.
        /// </summary>
        private static void CopyAclNodeRecord( AccessControlListSettingData.Node node, ref Entity_F_ENT_ACl_n entAcl,int aclID )
        {
            entAcl.acls[aclID].aclTarget = (byte)node.NodeListTypeFlag;
            entAcl.acls[aclID].aclType = (byte)node.NodeTypeFlag;
            if (node.NodeTypeFlag == CFGACLNodeTypes.HOST)
            {
                entAcl.acls[aclID].address = node.Host.IPAddr;
                entAcl.acls[aclID].mask = 0xFFFFFFFF;
            }
            else
            {
                entAcl.acls[aclID].address = node.Subnet.SubnetAddr;
                entAcl.acls[aclID].mask = node.Subnet.SubnetMask;
            }
        }

        /// <summary>
        /// Reconciles the ACL entity with the local whitelist. When the uploaded ACL has records, a
        /// deep copy of it replaces entAcl, so the edits below do not touch the uploaded object.
        /// Otherwise the entAcl passed in is reused as the base. The four feature flags are written
        /// to the config entity before the list pass.
        /// </summary>
        private static void AccessControlListMapToDBdata(LocalData localDada, ref Entity_F_ENT_CONFIG_n entConfig, Entity_F_ENT_ACl_n upLoadEntAcl, ref Entity_F_ENT_ACl_n entAcl)
        {
            if(upLoadEntAcl.acls != null)
               entAcl = (Entity_F_ENT_ACl_n)CommonFileIO.ObjDeepCopy(upLoadEntAcl);

            entConfig.aclFwmcEnable = System.Convert.ToByte(localDada.AccessConList.FWMCEnabled);
            entConfig.aclGsapEnable = System.Convert.ToByte(localDada.AccessConList.ApplicationIFEnabled);
            entConfig.aclModbusEnable = System.Convert.ToByte(localDada.AccessConList.ModbusClientEnabled);
            entConfig.aclProfinetEnable = System.Convert.ToByte(localDada.AccessConList.ProfinetControllerEnabled);

            // Update the records that are still in the white list, remove the others
           
            for (int i = 0; i < entAcl.head.headUsedRecordMax; i++)
            {
                // A zero aclTarget means the slot is free, so only occupied slots are checked
                // against the whitelist.
                if (entAcl.acls[i].aclTarget != 0)
                {
                    bool findIndex = false;
                    for (int j = 0; j < localDada.AccessConList.WhiteList.Count; j++)
                    {
                        // indexForDB is the 1-based slot number where the node was stored earlier.
                        // For example, indexForDB 3 refreshes slot i = 2.
                        if (localDada.AccessConList.WhiteList[j].indexForDB == i + 1)
                        {
                            CopyAclNodeRecord(localDada.AccessConList.WhiteList[j], ref entAcl, i);
                            findIndex = true;
                            break;
                        }
                    }

                    // The slot is occupied but no whitelist node claims it, so the node was
                    // dropped and the slot is freed.
                    if (findIndex == false)
                        entAcl.acls[i].aclTarget = 0;
                }
            }

            // recount the used list count.
            UInt16 updateUsedCount = 0;
            // The new used count is the index of the highest occupied slot plus one, so free holes
            // below it stay inside the range. For example, if slots 0 and 3 are occupied the count
            // is 4.
            for (int i = 0; i < entAcl.head.headUsedRecordMax; i++)
            {
                if (entAcl.acls[i].aclTarget != 0)
                    updateUsedCount = (UInt16)(i + 1);
            }
            // After shrinking, the range is widened to the whitelist size when that is larger, so
            // every new node has room to find a free slot. For example, 2 used slots and 5
            // whitelist nodes give a count of 5.
            entAcl.head.headUsedRecordMax = updateUsedCount;

            //DownLoadAreaGroups Increase the array to save the new added data.
            if (updateUsedCount < localDada.AccessConList.WhiteList.Count)
                entAcl.head.headUsedRecordMax = (UInt16)localDada.AccessConList.WhiteList.Count;

            //Loop whitelist to Download all new record
            for (int i = 0; i < localDada.AccessConList.WhiteList.Count; i++)
            {
                for (int j = 0; j < entAcl.head.headUsedRecordMax; j++)
                {
                    // Only nodes with indexForDB 0 are new, and each takes the first free slot in
                    // range. The copy writes aclTarget from the node, which marks the slot taken
                    // for the next node when that value is nonzero. A node that finds no free slot
                    // is not stored.
                    if ((entAcl.acls[j].aclTarget == 0) && (localDada.AccessConList.WhiteList[i].indexForDB == 0))
                    {
                        CopyAclNodeRecord(localDada.AccessConList.WhiteList[i], ref entAcl, j);
                        break;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Writes the time server type and both the NTP and SNTP addresses, whichever mode is
        /// selected.
        /// </summary>
        private static void TimeSourceSettingMapToDBdata(LocalData data, ref Entity_F_ENT_CONFIG_n entConfig)
        {
            entConfig.tmMode = (byte)data.TimeSource.ServerTypeFlag;
            entConfig.tmNtpIp0 = data.TimeSource.NTPServerAddr;
            entConfig.tmSntpIp = data.TimeSource.SNTPServerAddr;
        }

        private static void OperationModeSettingMapToDBdata(LocalData data, ref Entity_F_ENT_CONFIG_n entConfig)
        {
            entConfig.operationMode = (byte)data.OperationMode.ModeTypeFlag;
        }

        /// <summary>
        /// Fills the hopping settings in the config entity and the per-band hopping pattern entity.
        /// When the uploaded pattern has bands, a deep copy replaces entHPattern first. The depth
        /// is stored as the index returned by GetHPIndexFromDepth, not as the raw depth.
        /// </summary>
        private static void HoppingPatternSettingToDBdata( LocalData data, ref Entity_F_ENT_CONFIG_n entConfig, Entity_F_ENT_HOPPING_PATTERN_n uploadEntHPattern, ref Entity_F_ENT_HOPPING_PATTERN_n entHPattern )
        {
            if (uploadEntHPattern.hoppingPattern != null)
                entHPattern = (Entity_F_ENT_HOPPING_PATTERN_n)CommonFileIO.ObjDeepCopy(uploadEntHPattern);

            entConfig.hptUseDefault = System.Convert.ToByte( data.HoppingPattern.DefaultChannelEnabled );
            entConfig.hpDepth = CFGStringFunc.GetHPIndexFromDepth(data.HoppingPattern.HoppingPatternDepth);
            entConfig.provType = data.HoppingPattern.HPProvType;

            for (int i = 0; i < 16; i++)
            {
                // Each of the 16 advertisement channel flags becomes bit i of the ushort. This
                // needs AdvChannels to hold at least 16 entries.
                YFGW410IFCommonlAlgorithm.SetUshortBitValue(ref entConfig.hptAdvChannels, (ushort)i, data.HoppingPattern.AdvChannels[i]);
            }

                // Selected channels are written only when the list is non-empty, and it must then
                // hold 16 entries. When the list is empty, hpAdvChannelSelected keeps its previous
                // value.
                if (data.HoppingPattern.AdvChannelselected.Count > 0)
                {
                    for (int i = 0; i < 16; i++)
                    {
                        YFGW410IFCommonlAlgorithm.SetUshortBitValue(ref entConfig.hpAdvChannelSelected, (ushort)i, data.HoppingPattern.AdvChannelselected[i]);
                    }
                }

            // The number of bands is taken from the entity array, and BandList is read at the same
            // index. BandList therefore needs at least hoppingPattern.Length entries, and each
            // ChannelList needs 16.
            for (int i = 0; i < entHPattern.hoppingPattern.Length; i++)
            {
                entHPattern.hoppingPattern[i].enable = Convert.ToByte(data.HoppingPattern.BandList[i].Enabled);
                for (int j = 0; j < 16; j++)
                {
                    YFGW410IFCommonlAlgorithm.SetUshortBitValue(ref entHPattern.hoppingPattern[i].enableChannels, (ushort)j, data.HoppingPattern.BandList[i].ChannelList[j]);
                }

                // The pattern length also comes from the entity, so hoppPatternList must be at
                // least that long.
                for (int j = 0; j < entHPattern.hoppingPattern[i].hoppingPaternA.Length; j++)
                {
                    entHPattern.hoppingPattern[i].hoppingPaternA[j] = data.HoppingPattern.BandList[i].hoppPatternList[j];
                }
            }

            // The used count is the index of the last enabled band plus one. For example, if bands
            // 0 and 2 are enabled the count is 3.
            UInt16 usedCount = 0;
            for (int i = 0; i < entHPattern.hoppingPattern.Length; i++)
            {
                if (entHPattern.hoppingPattern[i].enable != 0)
                    usedCount = (UInt16)(i + 1);
            }

            entHPattern.head.headUsedRecordMax = usedCount;
            return;
        }

        private static void AlertCfgSettingMapToDBdata(LocalData data, ref Entity_F_ENT_CONFIG_n entConfig)
        {
            // RSSI thresholds are stored offset by +64 before the cast to SByte. For example, an
            // RSSIMin of -90 is stored as -26.
            entConfig.altIsaRssi = (SByte)(data.AlertConfiguration.ISARadio.RSSIMin + 64);
            entConfig.altIsaPer = data.AlertConfiguration.ISARadio.PERMax;
            entConfig.altWifiRssi = (SByte)(data.AlertConfiguration.WiFiRadio.RSSIMin + 64);
            entConfig.altWifiPer = data.AlertConfiguration.WiFiRadio.PERMax;
            entConfig.altLowBait = data.AlertConfiguration.BatteryLife;
        }

     
        /// <summary>
        /// Writes one subnet into network slot netRecID. The description string is turned into the
        /// slot's fixed byte buffer by StringToBytes.
        /// </summary>
        private static void CopyNetworkRecord(Subnet.SubnetInforData subnetInfor ,ref Entity_F_ENT_ISA_NETWORKS_n entIsaNetwork, int netRecID)
        {
            entIsaNetwork.isaNetworkInfo[netRecID].networkID = subnetInfor.SubnetID;
            entIsaNetwork.isaNetworkInfo[netRecID].enableFactoryJoinkey = System.Convert.ToByte(subnetInfor.PresetJoinkeyEnabled);
            entIsaNetwork.isaNetworkInfo[netRecID].hoppingPatternID = subnetInfor.CurrentBandIndex;
            YFGW410IFCommonlAlgorithm.StringToBytes( subnetInfor.Description, ref entIsaNetwork.isaNetworkInfo[netRecID].description);
            entIsaNetwork.isaNetworkInfo[netRecID].isa100Version = subnetInfor.ISA100Version;
        }

        /// <summary>
        /// Writes one BBR into slot bbrID. modelMode is 1 for the ISA100 model and 2 for any other
        /// model, so a written slot always has a nonzero modelMode, which the reconcile and area
        /// lookups treat as occupied. networkRecID links the BBR to its network slot.
        /// </summary>
        private static void CopyBBRRecord( Subnet.BBR subnetBBR, ref Entity_F_ENT_BBR_n entBBR, int bbrID, int netRecID  )
        {
            YFGW410IFCommonlAlgorithm.StringToBytes(subnetBBR.BBRTag, ref entBBR.BBRConfigInfos[bbrID].deviceTag.deviceTag);
            if (subnetBBR.ModelType == CFGModelTypes.ISA100)
                entBBR.BBRConfigInfos[bbrID].modelMode = 1;
            else
                entBBR.BBRConfigInfos[bbrID].modelMode = 2;
            entBBR.BBRConfigInfos[bbrID].duocastGroupID = subnetBBR.DuocastGroupIndex;
            entBBR.BBRConfigInfos[bbrID].networkRecID = (byte)netRecID;
            entBBR.BBRConfigInfos[bbrID].ipAddress = subnetBBR.IPAddr;
            entBBR.BBRConfigInfos[bbrID].useFactoryPassword = Convert.ToByte(subnetBBR.DefaultPasswordEnabled);
            YFGW410IFCommonlAlgorithm.StringToBytes(subnetBBR.Password, ref entBBR.BBRConfigInfos[bbrID].bbrConfigPassword);
        }

        /// <summary>
        /// Writes one field device into slot fieldDvID and links it to network slot netRecID. EUI64
        /// and Joinkey are copied for the destination's length, so the source arrays must be at
        /// least that long. The role is written from DevRole, and a nonzero role is what marks the
        /// slot as occupied.
        /// </summary>
        private static void CopyFieldDeviceRecord(Subnet.FieldDev fieldDevInfor, ref Entity_F_ENT_DEVICE_n entDev, int fieldDvID, int netRecID)
        {
            entDev.configDeviceInfos[fieldDvID].networkRecID = (byte)netRecID;
            YFGW410IFCommonlAlgorithm.StringToBytes(fieldDevInfor.DevTag, ref entDev.configDeviceInfos[fieldDvID].deviceTag.deviceTag);
            Array.Copy(fieldDevInfor.EUI64, entDev.configDeviceInfos[fieldDvID].Eui64, entDev.configDeviceInfos[fieldDvID].Eui64.Length);
            Array.Copy(fieldDevInfor.Joinkey, entDev.configDeviceInfos[fieldDvID].joinKey, entDev.configDeviceInfos[fieldDvID].joinKey.Length);
            entDev.configDeviceInfos[fieldDvID].role = (UInt16)fieldDevInfor.DevRole;
            YFGW410IFCommonlAlgorithm.StringToBytes(fieldDevInfor.ProvisionerName, ref entDev.configDeviceInfos[fieldDvID].provisionName);
            // A null or empty provisioning time is stored as 0. A text that fails to parse is
            // logged, and the initial DateTime value set below is converted instead.
            if (fieldDevInfor.ProvisioningTime != null && fieldDevInfor.ProvisioningTime != "")
            {
                DateTime dtime = new DateTime(1970, 1, 1, 0, 0, 0);
                try
                {
                   dtime = DateTime.Parse(fieldDevInfor.ProvisioningTime);
                }
                catch (Exception exception)
                {
                    Logger.Putlog( "Exception in " + MethodBase.GetCurrentMethod(), (LogLevel)CFGLogLevel.ERR);
                    Logger.Putlog( exception.Message, (LogLevel)CFGLogLevel.ERR);
                    Logger.Putlog( exception.StackTrace, (LogLevel)CFGLogLevel.ERR);
                }

                entDev.configDeviceInfos[fieldDvID].provisioningTime = TimeFunc.GetUTCSecond(dtime, false);
            }
            else
                entDev.configDeviceInfos[fieldDvID].provisioningTime = 0;
            entDev.configDeviceInfos[fieldDvID].stackVersion = fieldDevInfor.StackVersion;
            entDev.configDeviceInfos[fieldDvID].duocastEnable = Convert.ToByte(fieldDevInfor.DuocastEnabled);
            entDev.configDeviceInfos[fieldDvID].joinKeyDisable = Convert.ToByte(fieldDevInfor.NotJoinFlag);
            entDev.configDeviceInfos[fieldDvID].alertEnable = Convert.ToByte(fieldDevInfor.AlertEnabled);
            entDev.configDeviceInfos[fieldDvID].joinKeyType = Convert.ToByte(fieldDevInfor.IsOTADevorUniqueDev);
        }

        /// <summary>
        /// Marks area slot areaID as enabled and links it to network slot netRecID. It also stores
        /// the image selection index, the area name and the description.
        /// </summary>
        private static void CopyAreaRecord(Area.AreaInforData areaInfor , byte netRecID, Entity_F_ENT_AREA_n entArea, int areaID)
        {
            entArea.areaInfos[areaID].areaEnable = 1;
            entArea.areaInfos[areaID].networkRecID = netRecID;
            entArea.areaInfos[areaID].imageEntitySelect = (byte)areaInfor.imageIndexForDB;
            YFGW410IFCommonlAlgorithm.StringToBytes(areaInfor.AreaName, ref entArea.areaInfos[areaID].areaName);
            YFGW410IFCommonlAlgorithm.StringToBytes(areaInfor.Description, ref entArea.areaInfos[areaID].description);
        }

        /// <summary>
        /// Places a BBR icon in area object slot bbrObjID. The icon's tag is turned into a 20-byte
        /// buffer and compared with every occupied BBR slot within the used range.
        /// </summary>
        private static void CopyAreaBBRObjectRecord(Area.IconInfor bbrObjIconInfor, Entity_F_ENT_BBR_n entBBR, ref Entity_F_ENT_AREA_BBR_OBJECTS_n entAreaBBRObj, int areaID, int bbrObjID)
        {
            entAreaBBRObj.BBRObjects[bbrObjID].bbrObjectEnable = 1;
            entAreaBBRObj.BBRObjects[bbrObjID].areaID = (byte)areaID;

            //set configBbrID
            byte[] iconDevTag = new byte[20];
            YFGW410IFCommonlAlgorithm.StringToBytes(bbrObjIconInfor.DevTag, ref iconDevTag);
            for (int j = 0; j < entBBR.head.headUsedRecordMax; j++)
            {
                // The loop does not stop at a match, so the last matching slot wins when tags
                // repeat. When nothing matches, configBbrID keeps whatever value it had.
                if (entBBR.BBRConfigInfos[j].modelMode != 0 && YFGW410IFCommonlAlgorithm.BytesEqual(iconDevTag, entBBR.BBRConfigInfos[j].deviceTag.deviceTag))
                {
                    entAreaBBRObj.BBRObjects[bbrObjID].configBbrID = (byte)j;
                }
            }

            entAreaBBRObj.BBRObjects[bbrObjID].x = (Int16)bbrObjIconInfor.LocationX;
            entAreaBBRObj.BBRObjects[bbrObjID].y = (Int16)bbrObjIconInfor.LocationY;
        }

        /// <summary>
        /// Places a device icon in area object slot objID and links it to the device slot whose tag
        /// matches. The tag is compared as a 20-byte buffer against occupied slots within the used
        /// range.
        /// </summary>
        private static void CopyAreaObjectRecord(Area.IconInfor objIconInfor, Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_AREA_OBJECTS_n entAreaObj, int areaID, int objID)
        {
            entAreaObj.objectsInfo[objID].objectEnable = 1;
            entAreaObj.objectsInfo[objID].areaID = (byte)areaID;

            //set configDeviceID
            byte[] iconDevTag = new byte[20];
            YFGW410IFCommonlAlgorithm.StringToBytes(objIconInfor.DevTag, ref iconDevTag);

            for (int j = 0; j < entDev.head.headUsedRecordMax; j++)
            {
                // There is no break, so the last matching slot wins. When nothing matches,
                // configDeviceID is left unchanged.
                if (entDev.configDeviceInfos[j].role != 0 && YFGW410IFCommonlAlgorithm.BytesEqual(iconDevTag, entDev.configDeviceInfos[j].deviceTag.deviceTag))
                {
                    entAreaObj.objectsInfo[objID].configDeviceID = (ushort)j;
                }
            }
            entAreaObj.objectsInfo[objID].x = (Int16)objIconInfor.LocationX;
            entAreaObj.objectsInfo[objID].y = (Int16)objIconInfor.LocationY;
        }

        /// <summary>
        /// groupObjIndex picks the slot and groupID is the value stored in it. The two are
        /// separate, so many slots can carry the same group.
        /// </summary>
        private static void CopyAreaGroupRecord(Area.IconInfor groupIconInfor, ref Entity_F_ENT_AREA_GROUPS_n  entAreaGroup, int areaID, byte groupID, int groupObjIndex )
        {
            entAreaGroup.groups[groupObjIndex].groupEnable = 1;
            entAreaGroup.groups[groupObjIndex].areaID = (byte)areaID;
            entAreaGroup.groups[groupObjIndex].x = (Int16)groupIconInfor.LocationX;
            entAreaGroup.groups[groupObjIndex].y = (Int16)groupIconInfor.LocationY;
            entAreaGroup.groups[groupObjIndex].groupID = (Byte)groupID;
        }

        /// <summary>
        /// Writes one area comment with its color index, font size, position and text.
        /// </summary>
        private static void CopyAreaCommentRecord(Area.Comment comment,ref Entity_F_ENT_AREA_COMMENTS_n entAreaComment, int areaID, int commentID)
        {
            entAreaComment.comments[commentID].commentEnable = 1;
            entAreaComment.comments[commentID].areaID = (byte)areaID;
            entAreaComment.comments[commentID].color = (byte)comment.FontColorIndex;
            entAreaComment.comments[commentID].size = comment.FontSize;
            entAreaComment.comments[commentID].x = (Int16)comment.LocationX;
            entAreaComment.comments[commentID].y = (Int16)comment.LocationY;
            YFGW410IFCommonlAlgorithm.StringToBytes(comment.Text, ref entAreaComment.comments[commentID].comment);
        }

        /// <summary>
        /// Adds a device to a group in slot grougMemberID. Unlike the area object lookups, this
        /// search scans the whole configDeviceInfos array, not just the used range, and stops at
        /// the first matching occupied slot.
        /// </summary>
        private static void CopyGroupMemberRecord( Subnet.FieldDevDataForGroup groupMemberInfo, Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_AREA_GROUPMEMBER_n entGroupMember, byte groupID, int grougMemberID)
        {
            entGroupMember.groupMembers[grougMemberID].groupmemberEnable = 1;
            entGroupMember.groupMembers[grougMemberID].groupID = groupID;

            byte[] iconDevTag = new byte[20];
            YFGW410IFCommonlAlgorithm.StringToBytes(groupMemberInfo.DevTag, ref iconDevTag);
            for (int j = 0; j < entDev.configDeviceInfos.Length; j++)
            {
                if (entDev.configDeviceInfos[j].role != 0 && YFGW410IFCommonlAlgorithm.BytesEqual(iconDevTag, entDev.configDeviceInfos[j].deviceTag.deviceTag))
                {
                    entGroupMember.groupMembers[grougMemberID].configDeviceID = (Int16)j;
                    break;
                }
            }

            // The group name is looked up with groupID + 1, while groupID itself is what the
            // record stores.
            Logger.Putlog( String.Format("==DownLoad GroupMember, Group {0}, GroupIndex {1} , Device {2}, DeviceIndex {3}",
                                                        CommonAlgorithm.GetGroupNameByGroupID((byte)(groupID + 1)), groupID, groupMemberInfo.DevTag, entGroupMember.groupMembers[grougMemberID].configDeviceID), (LogLevel)CFGLogLevel.ACT);
        }

        /// <summary>
        /// Reconciles the device entity with the field devices of every subnet. An existing slot j
        /// is kept only when some device has indexForDB j + 1 and its subnet matches an occupied
        /// network slot k. The slot is then refreshed with k as its networkRecID. Unclaimed slots
        /// are freed, the used range is recounted and widened, and then new devices are placed.
        /// data is passed by ref because new devices get their slot written back into indexForDB.
        /// </summary>
        private static void CopyFieldDeviceToEntDevice(ref LocalData data, Entity_F_ENT_ISA_NETWORKS_n entISANetwork, ref Entity_F_ENT_DEVICE_n entDev )
        {
            //Loop the entDev field device record,check whether the device is in Subnet setting. if the device not use ,remove it.
            for (int j = 0; j < entDev.head.headUsedRecordMax; j++)
            {
                if (entDev.configDeviceInfos[j].role != 0)
                {
                    bool findIndex = false;
                    for (int subnetIndex = 0; subnetIndex < data.ISANetwork.SubnetList.Count; subnetIndex++)
                    { 
                        for (int i = 0; i < data.ISANetwork.SubnetList[subnetIndex].FieldDevList.Count; i++)
                        {
                            for (int k = 0; k < entISANetwork.head.headUsedRecordMax; k++)
                            {
                                // Copy the exist user config record first
                                if (entISANetwork.isaNetworkInfo[k].networkID != 0 && 
                                    data.ISANetwork.SubnetList[subnetIndex].SubnetInfor.SubnetID == entISANetwork.isaNetworkInfo[k].networkID &&
                                    data.ISANetwork.SubnetList[subnetIndex].FieldDevList[i].indexForDB == j + 1 )
                                {
                                    Logger.Putlog( string.Format("==Changed FieldDev {0}, networkID {1}, fieldDvID{2}, netRecID{3}", 
                                            data.ISANetwork.SubnetList[subnetIndex].FieldDevList[i].DevTag ,data.ISANetwork.SubnetList[subnetIndex].SubnetInfor.SubnetID,j,k ), (LogLevel)CFGLogLevel.ACT);

                                    CopyFieldDeviceRecord(data.ISANetwork.SubnetList[subnetIndex].FieldDevList[i], ref entDev, j, k);
                                    findIndex = true;
                                    // This break leaves only the network-slot loop. The device and
                                    // subnet loops keep running.
                                    break;
                                }
                            }
                        }
                    }
                    // No subnet device claims this occupied slot, so setting role to 0 frees it.
                    if (findIndex == false)
                        entDev.configDeviceInfos[j].role = 0;
                }
            }
            
            // recount the used list count.
            UInt16 updateUsedCount = 0;
            // The used range ends just after the last occupied slot. For example, occupied slots 0
            // and 4 give a count of 5.
            for (int j = 0; j < entDev.head.headUsedRecordMax; j++)
            {
                if (entDev.configDeviceInfos[j].role != 0)
                    updateUsedCount = (UInt16)(j + 1);
            }
            entDev.head.headUsedRecordMax = updateUsedCount;

            //DownLoadAreaGroups Increase the array to save the new added data.
            int TotalDevNum = 0;
            for (int subnetIndex = 0; subnetIndex < data.ISANetwork.SubnetList.Count; subnetIndex++)
            {
                TotalDevNum = TotalDevNum + data.ISANetwork.SubnetList[subnetIndex].FieldDevList.Count;
            }
            // The range is widened to the total number of devices across all subnets when the
            // recount is not larger. For example, 3 used slots and 7 devices give 7, so new
            // devices fit inside the range.
            if (updateUsedCount <= TotalDevNum)
                entDev.head.headUsedRecordMax = (UInt16)TotalDevNum;

            //Loop new add User Config.Id = 0.
            for (int subnetIndex = 0; subnetIndex < data.ISANetwork.SubnetList.Count; subnetIndex++)
            {
                //Loop FieldDevList
                for (int i = 0; i < data.ISANetwork.SubnetList[subnetIndex].FieldDevList.Count; i++)
                {
                    // A device is placed only when its subnet's SubnetID matches an occupied
                    // network slot, so devices of subnets with no network record are not stored.
                    for (int j = 0; j < entISANetwork.head.headUsedRecordMax; j++)
                    {
                        //find a exist network record.
                        if (entISANetwork.isaNetworkInfo[j].networkID != 0 && data.ISANetwork.SubnetList[subnetIndex].SubnetInfor.SubnetID == entISANetwork.isaNetworkInfo[j].networkID)
                        {
                            for (int k = 0; k < entDev.head.headUsedRecordMax; k++)
                            {
                                // A new device takes the first free slot. Setting indexForDB to k
                                // + 1 marks it as stored, so the indexForDB == 0 check stops it
                                // from being placed again under another matching network slot.
                                if ((entDev.configDeviceInfos[k].role == 0) && (data.ISANetwork.SubnetList[subnetIndex].FieldDevList[i].indexForDB == 0))
                                {
                                    data.ISANetwork.SubnetList[subnetIndex].FieldDevList[i].indexForDB = k + 1;
                                    CopyFieldDeviceRecord(data.ISANetwork.SubnetList[subnetIndex].FieldDevList[i], ref entDev, k, j);
                                    Logger.Putlog( string.Format("==New Add FieldDev {0}, networkID {1}, fieldDvID{2}, netRecID{3}",  
                                            data.ISANetwork.SubnetList[subnetIndex].FieldDevList[i].DevTag,data.ISANetwork.SubnetList[subnetIndex].SubnetInfor.SubnetID, k, j ), (LogLevel)CFGLogLevel.ACT);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reconciles the BBR entity with the BBR lists of every subnet, in the same steps as the
        /// device pass. Existing slots are kept only when a BBR's indexForDB and its subnet's
        /// network slot both match. Unclaimed slots are freed, the used range is recounted and
        /// widened to the total BBR count, and then new BBRs fill free slots.
        /// </summary>
        private static void CopyBBRToEntBBR(ref LocalData data, Entity_F_ENT_ISA_NETWORKS_n entISANetwork, ref Entity_F_ENT_BBR_n entBBR)
        {
            // Remove the old BBR info..
            for (int j = 0; j < entBBR.head.headUsedRecordMax; j++)
            {
                if (entBBR.BBRConfigInfos[j].modelMode != 0)
                {
                    bool findIndex = false;
                    for (int subnetIndex = 0; subnetIndex < data.ISANetwork.SubnetList.Count; subnetIndex++)
                    {
                        for (int i = 0; i < data.ISANetwork.SubnetList[subnetIndex].BBRList.Count; i++)
                        {
                            for (int k = 0; k < entISANetwork.head.headUsedRecordMax; k++)
                            {
                                if (entISANetwork.isaNetworkInfo[k].networkID != 0 && 
                                     data.ISANetwork.SubnetList[subnetIndex].SubnetInfor.SubnetID == entISANetwork.isaNetworkInfo[k].networkID && 
                                     data.ISANetwork.SubnetList[subnetIndex].BBRList[i].indexForDB == j + 1)
                                {
                                    CopyBBRRecord(data.ISANetwork.SubnetList[subnetIndex].BBRList[i], ref entBBR, j, k);
                                    findIndex = true;
                                    break;
                                }
                            }
                        }
                    }
                    // No BBR claims this occupied slot, so setting modelMode to 0 frees it.
                    if (findIndex == false)
                        entBBR.BBRConfigInfos[j].modelMode = 0;
                }
            }

            // The used range ends just after the last slot whose modelMode is nonzero.
            UInt16 updateUsedCount = 0;
            for (int j = 0; j < entBBR.head.headUsedRecordMax; j++)
            {
                if (entBBR.BBRConfigInfos[j].modelMode != 0)
                    updateUsedCount = (UInt16)(j + 1);
            }
            entBBR.head.headUsedRecordMax = updateUsedCount;

            //DownLoadAreaGroups Increase the array to save the new added data.
            int TotalDevNum = 0;
            for (int subnetIndex = 0; subnetIndex < data.ISANetwork.SubnetList.Count; subnetIndex++)
            {
                TotalDevNum = TotalDevNum + data.ISANetwork.SubnetList[subnetIndex].BBRList.Count;
            }
            // The range is widened to the number of BBRs across all subnets when the recount is
            // not larger.
            if (updateUsedCount <= TotalDevNum)
                entBBR.head.headUsedRecordMax = (UInt16)TotalDevNum;

            // Copy BBR info..
            for (int subnetIndex = 0; subnetIndex < data.ISANetwork.SubnetList.Count; subnetIndex++)
            {
                for (int i = 0; i < data.ISANetwork.SubnetList[subnetIndex].BBRList.Count; i++)
                {
                    for (int j = 0; j < entISANetwork.head.headUsedRecordMax; j++)
                    {
                        // BBRs of subnets without an occupied network slot with a matching
                        // networkID are skipped.
                        if (entISANetwork.isaNetworkInfo[j].networkID != 0 && data.ISANetwork.SubnetList[subnetIndex].SubnetInfor.SubnetID == entISANetwork.isaNetworkInfo[j].networkID)
                        {
                            for (int k = 0; k < entBBR.head.headUsedRecordMax; k++)
                            {
                                if ((entBBR.BBRConfigInfos[k].modelMode == 0) && (data.ISANetwork.SubnetList[subnetIndex].BBRList[i].indexForDB == 0))
                                {
                                    // Writing k + 1 into indexForDB marks the BBR as stored, so it
                                    // is not placed again under another matching network slot, and
                                    // the next reconcile can find its slot.
                                    data.ISANetwork.SubnetList[subnetIndex].BBRList[i].indexForDB = k + 1;
                                    CopyBBRRecord(data.ISANetwork.SubnetList[subnetIndex].BBRList[i], ref entBBR, k, j);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
