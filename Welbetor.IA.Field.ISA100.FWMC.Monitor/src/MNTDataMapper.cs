/*
 * Turns the fixed-size status, configuration, report and trend tables read from the gateway
 * database into the monitor's view objects, and writes provisioning changes back into the device
 * configuration table. The join-status table is the hub: most other status tables are tied to it
 * by a nonzero deviceUnique, and tags move between 20-byte buffers and strings through the common
 * conversion helpers. DBdataMapToLocalData rebuilds the general, area, gateway, backbone-router,
 * field-device, group, network and daily-overview data in one pass, and fills in candidate vendor
 * details last. The firmware-download lists are first built by GetDownloadDevList and only then
 * refined in place by the DBdataMapToDownloadMgr and version methods. Hourly trend data can only
 * enrich minutely history entries that already exist. Every lookup is a linear scan over a fixed
 * slot count, and in the device tables deviceUnique 0 marks an empty slot.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Summary description for MNTDataMapper
    /// </summary>
    partial class MNTDataMapper
    {
        /// <summary>
        /// Offset added to every raw signal-strength byte read from the database to get the
        /// displayed value: a stored 20 shows as -44, a stored 0 as -64, and a stored sbyte -128 as
        /// -192.
        /// </summary>
        private const int RSSI_BASE = -64;

        #region DB Data Map to Object List

        /// <summary>
        /// Copies the six general settings and the configured device tag with no conditions, so
        /// every call overwrites all of them. For a numeric field, System.Convert.ToBoolean returns
        /// true for any nonzero value, so a timeZone of 2 still selects local time. The enum casts
        /// do no range check. A stored value that the enum does not name is kept as that raw number
        /// instead of raising an error, and the screen then has to cope with an unnamed mode.
        /// </summary>
        private static void DBdataMapToGeneralInfor(Entity_F_ENT_CONFIG_n entConfig, Entity_ENT_GW_DISPERSION_STATUS entGWDisperStatus, Entity_L_CTRL_SYSTEM_MODE ctrlSystemMode, Entity_ENT_GUI_STATUS entGUIStatus, ref LocalData data)
        {
            data.GeneralInfor.isLocalTime = System.Convert.ToBoolean(entConfig.timeZone);
            // The counter-clear date goes through the UTC-seconds conversion, the same one used
            // for gateway start dates. It does not use the TAI conversion that is applied to join
            // and update times of backbone routers and field devices. The isLocalTime flag set
            // just above plays no part in this conversion.
            data.GeneralInfor.CounterClearDate = TimeFunc.UTCSecondsToUTCTime(entGWDisperStatus.counterClearDate);
            data.GeneralInfor.MaintenanceMode = (MNTMTMode)ctrlSystemMode.ctrlMaintenanceMode;
            data.GeneralInfor.OperationMode = (OperationModeTypes)entConfig.operationMode;
            data.GeneralInfor.TrialModeEnabled = System.Convert.ToBoolean(entConfig.trialMode);
            data.GeneralInfor.SSHPortEnabled = System.Convert.ToBoolean(entGUIStatus.enableSSHPort);
            // BytesToString writes into the ref field, so after this call DeviceTagInConf holds
            // the text form of the configured tag buffer and replaces whatever text the previous
            // refresh left there.
            YFGW410IFCommonlAlgorithm.BytesToString(entConfig.deviceTag.deviceTag, ref data.GeneralInfor.DeviceTagInConf);
        }

        /// <summary>
        /// Rebuilds the three provisioning lists in a fixed order: devices seen by the provisioning
        /// scan, devices that are currently joined, and configuration records still free to be
        /// bound. Each list is cleared just before its own pass, not all together at the start. All
        /// three passes stop at head.headUsedRecordMax of the table they read, and that count must
        /// not exceed the length of the slot array it bounds. Otherwise the scan throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static void DBdataMapToProvData(Entity_ENT_PROVISIONING_NETWORK entProv, Entity_F_ENT_DEVICE_n entDev, Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_F_ENT_ISA_NETWORKS_n entIsaNetwork, ref ProvsioningData data)
        {
            // Clearing first stops repeated refreshes from stacking up duplicate rows for the same
            // scanned device. The list then holds only the slots found in this call, in slot
            // order.
            data.ProvNetList.Clear();
            // Only the first headUsedRecordMax records are read. Slots with deviceRoleCapability 0
            // are empty.
            for (int ii = 0; ii < entProv.head.headUsedRecordMax; ii++)
            {
                if (entProv.provDevList[ii].deviceRoleCapability != 0)
                {
                    // One object is created for each occupied slot and is added only after all its
                    // fields are set. An entry dropped by the EUI test below therefore never
                    // reaches the list half-filled.
                    ProvsioningData.ProvNetwork tmp=new ProvsioningData.ProvNetwork();

                    tmp.EUI64str = StringFunc.GetStringFromEUI64(entProv.provDevList[ii].eui64);
                    YFGW410IFCommonlAlgorithm.BytesToString(entProv.provDevList[ii].currentDeviceTag.deviceTag, ref tmp.CurDevTag);
                    // The last-found time uses the UTC-seconds conversion. foundCount is copied
                    // unchanged from the slot.
                    tmp.LastDetected = TimeFunc.UTCSecondsToUTCTime(entProv.provDevList[ii].lastFoundUtc);
                    tmp.FoundCount = entProv.provDevList[ii].foundCount;
                    // otaProgress is cast straight to ProvisioningStatus, so the stored numbers
                    // and the enum values must stay aligned. A number the enum does not list
                    // becomes an unnamed enum value and does not raise an error.
                    tmp.ProvSts = (ProvisioningStatus)entProv.provDevList[ii].otaProgress;

                    // Entries whose EUI-64 text comes out empty are dropped.
                    if (tmp.EUI64str.Length > 0)
                    {
                        data.ProvNetList.Add(tmp);
                    }
                }
            }

            data.OperNetList.Clear();
            // Joined devices come from the join-status table, bounded by that table's own
            // headUsedRecordMax, which can differ from the provisioning table's count used above.
            // Slots whose deviceUnique is 0 are empty and are skipped.
            for (int ii = 0; ii < entDevJoinStatus.head.headUsedRecordMax; ii++)
            {
                if (entDevJoinStatus.joinDevices[ii].deviceUnique != 0)
                {
                    // Roles above 3 are left out of the operational list, so gateway and backbone
                    // entries are not offered for provisioning.
                    if (entDevJoinStatus.joinDevices[ii].role > 3)
                        continue;

                    // A new row starts unticked. No joined device is selected for a key update or
                    // a key reset until the user ticks it, because both
                    // UpdateJoinKeyDataMapToDBData and PorvResetDataMapToDBData act only on rows
                    // with Checked set.
                    ProvsioningData.OperNetwork tmp = new ProvsioningData.OperNetwork();
                    tmp.Checked = false;
                    tmp.DevRole = (MNTDevRoles)entDevJoinStatus.joinDevices[ii].role;
                    tmp.EUI64str = StringFunc.GetStringFromEUI64(entDevJoinStatus.joinDevices[ii].Eui64);
                    tmp.JoinStatus = (MNTDevJoinStatus)entDevJoinStatus.joinDevices[ii].joinStatus;
                    // NetworkID is kept so that GetDevJoinStsByTag can later match a target tag on
                    // one particular network when a provisioning batch is applied. The same tag on
                    // another network does not count as in use.
                    tmp.NetworkID = entDevJoinStatus.joinDevices[ii].networkID;
                    // The tag text is the key for everything that follows: the config-record check
                    // below, and the GetDevIdxFromDBByTag and isOTAOperational lookups made when
                    // keys are written or reset. A tag that fails to convert therefore breaks all
                    // of those lookups for this device.
                    YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[ii].deviceTag.deviceTag, ref tmp.DeviceTag);
                    // A joinKeyType of 1 marks a device with no join-key hash on record, so it can
                    // only be provisioned over the air and has to be ticked for a key update.
                    if (1 == entDevJoinStatus.joinDevices[ii].joinKeyType)
                    {
                        //a) Hash code of the join key is not specified.
                        //==>Provisioning is necessary.
                        tmp.isFilelessOOBDev = true;
                    }
                    else
                    {
                        // Any joinKeyType other than 1, including values not named anywhere in
                        // this method, counts as having a key on record. Such a device cannot be
                        // updated by UpdateJoinKeyDataMapToDBData.
                        tmp.isFilelessOOBDev = false;
                    }

                    // Every joined device has to have a config record with the same tag. A missing
                    // one aborts the whole mapping with an exception, and the caller sees the
                    // lists as they were left, with OperNetList partly filled.
                    if (GetDevIdxFromDBByTag(tmp.DeviceTag, entDev) >= 0)
                    {
                        // Devices with an empty tag are matched in config but not listed.
                        if (tmp.DeviceTag.Length > 0)
                        {
                            data.OperNetList.Add(tmp);
                        }
                    }
                    else
                    {
                        // The exception is not caught in this method. AvailableTagList is only
                        // cleared in the next pass, so a throw leaves it holding the tags from the
                        // previous call, while ProvNetList has already been rebuilt from the
                        // current data.
                        throw new System.Exception("!!!! ERROR!!!! we found a device out of F_ENT_DEV:: "
                            + tmp.DeviceTag);                        
                    }
                }
            }

            // The third pass reads the configuration table itself and never consults the join
            // table. A record can be offered here even when no device with that tag has ever
            // joined, provided it passes the role, key-type, disable and EUI tests below.
            data.AvailableTagList.Clear();
            for (int ii = 0; ii < entDev.head.headUsedRecordMax; ii++)
            {
                // isEui64Empty is declared inside the loop and set to true before each scan below,
                // so a result from the previous record cannot carry over into the next one.
                bool isEui64Empty;
                // Only config records for real devices that are waiting for a key, and whose key
                // is not user-disabled, can be picked as provisioning targets.
                if (entDev.configDeviceInfos[ii].role == 0)//should not be a device
                {
                    continue;
                }
                if (entDev.configDeviceInfos[ii].joinKeyType != 1)//This config has its join key
                {
                    continue;
                }
                if (entDev.configDeviceInfos[ii].joinKeyDisable!=0)//user disabled this config
                {
                    continue;
                }
                
                //current device have not joined yet.
                isEui64Empty = true;
                // An all-zero EUI-64 means no physical device has been bound to this config record
                // yet. Any nonzero byte excludes the record.
                for (int ik = 0; ik < entDev.configDeviceInfos[ii].Eui64.Length; ik++)
                {
                    if (entDev.configDeviceInfos[ii].Eui64[ik] != 0)
                    {
                        isEui64Empty = false;
                        break;
                    }                        
                }
               //it's ready to join 
                if (isEui64Empty)
                
                {
                    // devTag starts empty and is filled from the record's tag buffer. If that
                    // buffer converts to an empty string, the entry still appears as just "@"
                    // followed by the network ID, because no check is made on the tag text here.
                    string devTag=string.Empty ;
                    // networkRecID indexes isaNetworkInfo. Entries read "tag@networkID", for
                    // example "FT-101@2".
                    ushort devNetID=entIsaNetwork.isaNetworkInfo[entDev.configDeviceInfos[ii].networkRecID].networkID;
                    YFGW410IFCommonlAlgorithm.BytesToString(entDev.configDeviceInfos[ii].deviceTag.deviceTag, ref devTag);
                    // The network ID is appended in decimal through string concatenation. Two
                    // records with the same tag on different networks give separate entries, such
                    // as "FT-101@1" and "FT-101@2", so the network part is what tells them apart.
                    data.AvailableTagList.Add(devTag+"@"+devNetID);
                }
            }
        }

        /// <summary>
        /// Rebuilds AreaList from the enabled area slots. For each area, the whole BBR-icon,
        /// device-icon, group and comment tables are scanned, and rows whose areaID equals the
        /// area's slot index are kept, about 850 row checks per area. Stored IDs such as
        /// networkRecID, configBbrID and configDeviceID are used directly as array indexes. An
        /// out-of-range value throws IndexOutOfRangeException out of this method. Areas finished
        /// before that point stay in AreaList, and the failing one is left out.
        /// </summary>
        private static void DBdataMapToAreaList(Entity_F_ENT_ISA_NETWORKS_n entIsaNetwork, Entity_F_ENT_AREA_n entArea, Entity_F_ENT_AREA_BBR_OBJECTS_n entAreaBBRObj, Entity_F_ENT_BBR_n entBBR, Entity_F_ENT_AREA_OBJECTS_n entAreaObj, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_AREA_GROUPS_n entAreaGroup, Entity_F_ENT_AREA_COMMENTS_n entAreaComment, ref LocalData data)
        {
            // AreaList is emptied first, so it holds only the areas rebuilt by this call, in slot
            // order. An area whose areaEnable is now 0 disappears from the layout.
            data.AreaList.Clear();
            
            // The fixed bounds (20 areas, 50 BBR icons, 600 device icons, 100 groups, 100
            // comments) are the record counts of the area tables. The area index ii is what areaID
            // refers to.
            for (int ii = 0; ii < 20; ii++)
            {
                if (entArea.areaInfos[ii].areaEnable != 0)
                {
                    // The four icon and comment lists of the new area are emptied before filling,
                    // so each starts from nothing and receives only rows that point at this slot
                    // index.
                    AreaData areaData = new AreaData();
                    areaData.BBRIconList.Clear();
                    areaData.FieldIconList.Clear();
                    areaData.GroupIconList.Clear();
                    areaData.CommentList.Clear();
                    // The area name is converted twice: once as the display name and once, just
                    // below, as the stem of the background image name.
                    YFGW410IFCommonlAlgorithm.BytesToString(entArea.areaInfos[ii].areaName, ref areaData.currentAreaInfo.AreaName);

                    // The background image name is the area name plus "BackgroundImage". Example:
                    // area "Plant1" gives "Plant1BackGroundImage".
                    YFGW410IFCommonlAlgorithm.BytesToString(entArea.areaInfos[ii].areaName, ref areaData.currentAreaInfo.BackgroundImageName);
                    areaData.currentAreaInfo.BackgroundImageName += "BackGroundImage";
                    // networkRecID is a slot index into isaNetworkInfo, not a network ID. The
                    // network ID stored on the area is read from that slot and must be a valid
                    // index of that table.
                    areaData.currentAreaInfo.NetworkID = entIsaNetwork.isaNetworkInfo[entArea.areaInfos[ii].networkRecID].networkID;
                    
                    // BBR icons take their text from the tag of the BBR config record the icon
                    // refers to, and their position from the icon row's own x and y.
                    for (int jj = 0; jj < 50; jj++)
                    {
                        if (entAreaBBRObj.BBRObjects[jj].bbrObjectEnable != 0)
                        {
                            if (entAreaBBRObj.BBRObjects[jj].areaID == ii)
                            {
                                AreaData.IconInfoData iconData = new AreaData.IconInfoData();
                                // configBbrID indexes BBRConfigInfos directly and must be a valid
                                // slot of that table. A stale ID pointing at an empty config slot
                                // gives an icon with whatever tag text that slot holds.
                                int configBbrID = entAreaBBRObj.BBRObjects[jj].configBbrID;
                                YFGW410IFCommonlAlgorithm.BytesToString(entBBR.BBRConfigInfos[configBbrID].deviceTag.deviceTag, ref iconData.iconName);
                                iconData.x = entAreaBBRObj.BBRObjects[jj].x;
                                iconData.y = entAreaBBRObj.BBRObjects[jj].y;

                                areaData.BBRIconList.Add(iconData);
                            }
                        }
                    }
                    // Device icons work the same way, with configDeviceID indexing
                    // configDeviceInfos. The icon name is the device's configured tag, not the tag
                    // currently reported by the join table.
                    for (int jj = 0; jj < 600; jj++)
                    {
                        if (entAreaObj.objectsInfo[jj].objectEnable != 0)
                        {
                            if (entAreaObj.objectsInfo[jj].areaID == ii)
                            {
                                AreaData.IconInfoData iconData = new AreaData.IconInfoData();
                                int configDeviceID = entAreaObj.objectsInfo[jj].configDeviceID;
                                YFGW410IFCommonlAlgorithm.BytesToString(entDev.configDeviceInfos[configDeviceID].deviceTag.deviceTag, ref iconData.iconName);
                                iconData.x = entAreaObj.objectsInfo[jj].x;
                                iconData.y = entAreaObj.objectsInfo[jj].y;

                                areaData.FieldIconList.Add(iconData);
                                // One log line is written for each device icon on every rebuild at
                                // level CLINT_FAULT. Large layouts therefore produce many log
                                // entries each time the area data changes.
                                Logger.Putlog(string.Format("==Upload FDevice icon: DevID {0}, DevTag {1}", configDeviceID, iconData.iconName), LogLevel.CLINT_FAULT);
                            }
                        }
                    }

                    for (int jj = 0; jj < 100; jj++)
                    {
                        if (entAreaGroup.groups[jj].groupEnable != 0)
                        {
                            if (entAreaGroup.groups[jj].areaID == ii)
                            {
                                AreaData.IconInfoData iconData = new AreaData.IconInfoData();
                                // Group icons have no tag of their own. The name is computed from
                                // the stored groupID by the common helper, so renaming is only
                                // possible through that helper's rule.
                                iconData.iconName = CommonAlgorithm.GetGroupNameByGroupID(entAreaGroup.groups[jj].groupID);
                                iconData.x = entAreaGroup.groups[jj].x;
                                iconData.y = entAreaGroup.groups[jj].y;

                                areaData.GroupIconList.Add(iconData);
                                Logger.Putlog(string.Format("==Upload Group icon: GroupIndex {0}, GroupTag {1}", jj, iconData.iconName), LogLevel.CLINT_FAULT);
                            }
                        }
                    }
                    for (int jj = 0; jj < 100; jj++)
                    {
                        if (entAreaComment.comments[jj].commentEnable != 0)
                        {
                            if (entAreaComment.comments[jj].areaID == ii)
                            {
                                AreaData.Comment comment = new AreaData.Comment();

                                comment.LocationX = entAreaComment.comments[jj].x;
                                comment.LocationY = entAreaComment.comments[jj].y;
                                // Colour index and font size are copied unchanged, with no range
                                // check. Any value stored in the table reaches the comment object
                                // as it is.
                                comment.FontColorIndex = entAreaComment.comments[jj].color;
                                comment.FontSize = entAreaComment.comments[jj].size;
                                YFGW410IFCommonlAlgorithm.BytesToString(entAreaComment.comments[jj].comment, ref comment.Text);

                                areaData.CommentList.Add(comment);
                            }
                        }
                    }
                    // The area is added only after all four scans have finished. An exception
                    // inside them never leaves a half-built area in the list.
                    data.AreaList.Add(areaData);
                }
            }
        }
        //copy yfgw410 data
        private static void CopyYFGW410ToLocalData(Entity_ENT_YFGW410_STATUS.YFGW410 yfgw410, Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, ref LocalData data)
        {
            // Builds one gateway entry from one gateway status block. Both the first and the
            // second block are paired with join slot 0, so the two entries share role, join
            // details, EUI and tags from that slot. They differ only in the fields read from the
            // block itself: tag, status, mode, start date and link states. The entry is appended
            // at the end, so list order follows the order of the calls.
            YFGWData yfgwInfo = new YFGWData();

            YFGW410IFCommonlAlgorithm.BytesToString(yfgw410.deviceTag.deviceTag, ref yfgwInfo.General.YFGWTag);
            // Vendor and model are fixed strings and are not read from the database, so every
            // gateway entry shows the same two values.
            yfgwInfo.General.YFGWVendor = "WELBETOR";
            yfgwInfo.General.YFGWModel = "YFGW410";
            // Both gateway entries take their role, join status and EUI from join slot 0.
            yfgwInfo.General.DevRole = (MNTDevRoles)entDevJoinStatus.joinDevices[0].role;
            // The join details are only read from the database once the gateway reports status 2.
            // Otherwise fixed standby values are shown.
            if (2 == yfgw410.yfgw410Status)  //2: IB_JOINED
            {
                // While joined, yfgw410Error is shown as the status code. In the other branch the
                // code is forced to a fixed value.
                yfgwInfo.General.YFGWStatus = yfgw410.yfgw410Error;
                yfgwInfo.General.Gateway.JoinStatus = (MNTDevJoinStatus)entDevJoinStatus.joinDevices[0].joinStatus;
                // The working mode is taken from the database only in the joined case. The other
                // branch forces StandBy whatever the stored mode is.
                yfgwInfo.General.YFGWWorkingMode = (MNTYFGWWorkingModes)yfgw410.yfgw410OperationMode;
                yfgwInfo.General.SystemManager.JoinStatus = (MNTDevJoinStatus)entDevJoinStatus.joinDevices[0].joinStatus;
            }
            else //not JOINED always MON_UNDER_NMO according to protocol

            {
                // Status 2 is shown while the gateway is not joined.
                yfgwInfo.General.YFGWStatus = 2;
                yfgwInfo.General.YFGWWorkingMode = MNTYFGWWorkingModes.StandBy;
                yfgwInfo.General.Gateway.JoinStatus = MNTDevJoinStatus.NotRequired;
                yfgwInfo.General.SystemManager.JoinStatus = MNTDevJoinStatus.NotRequired;
            }
            // The EUI and all fields below are set in both branches. A gateway that is not joined
            // still shows slot 0's EUI, tag and join count, with only its join status replaced by
            // NotRequired.
            yfgwInfo.General.YFGWEUI64 = entDevJoinStatus.joinDevices[0].Eui64;
            // Gateway start dates use the UTC-seconds conversion, whereas backbone routers and
            // field devices convert their join start dates from TAI.
            yfgwInfo.General.StartDate = TimeFunc.UTCSecondsToUTCTime(yfgw410.startDate);
            // SystemManager and Gateway get identical tag, EUI and join count, each read again
            // from join slot 0.
            YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[0].deviceTag.deviceTag, ref yfgwInfo.General.SystemManager.Tag);
            yfgwInfo.General.SystemManager.EUI64 = entDevJoinStatus.joinDevices[0].Eui64;
            yfgwInfo.General.SystemManager.JoinCount = entDevJoinStatus.joinDevices[0].joinCount;
            YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[0].deviceTag.deviceTag, ref yfgwInfo.General.Gateway.Tag);
            yfgwInfo.General.Gateway.EUI64 = entDevJoinStatus.joinDevices[0].Eui64;
            yfgwInfo.General.Gateway.JoinCount = entDevJoinStatus.joinDevices[0].joinCount;

            // Each of the ten link states is cast to MNTInterfaceStatus with no range check, so
            // the stored numbers must match the enum's values one for one.
            yfgwInfo.IFStatus.BackboneInterface.B1Status = (MNTInterfaceStatus)yfgw410.b1LinkStatus;
            yfgwInfo.IFStatus.BackboneInterface.B2Status = (MNTInterfaceStatus)yfgw410.b2LinkStatus;
            yfgwInfo.IFStatus.BackboneInterface.B3Status = (MNTInterfaceStatus)yfgw410.b3LinkStatus;
            yfgwInfo.IFStatus.BackboneInterface.B4Status = (MNTInterfaceStatus)yfgw410.b4LinkStatus;
            yfgwInfo.IFStatus.ControlInterface.C1Status = (MNTInterfaceStatus)yfgw410.c1LinkStatus;
            yfgwInfo.IFStatus.ControlInterface.C2Status = (MNTInterfaceStatus)yfgw410.c2LinkStatus;
            yfgwInfo.IFStatus.ControlInterface.C3Status = (MNTInterfaceStatus)yfgw410.c3LinkStatus;
            yfgwInfo.IFStatus.MaintenanceInterface.M1Status = (MNTInterfaceStatus)yfgw410.m1LinkStatus;
            yfgwInfo.IFStatus.SyncInterface.S1Status = (MNTInterfaceStatus)yfgw410.s1LinkStatus;
            yfgwInfo.IFStatus.SyncInterface.S2Status = (MNTInterfaceStatus)yfgw410.s2LinkStatus;

            data.YFGWList.Add(yfgwInfo);
        }


        /// <summary>
        /// Rebuilds YFGWList from the two gateway status blocks. With both slots in use the list
        /// holds two entries, the first gateway before the second. With neither in use it ends
        /// empty, and code that indexes the list must allow for zero, one or two entries.
        /// </summary>
        private static void DBdataMapToYFGWList(Entity_ENT_YFGW410_STATUS entYFGW410Status, Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, ref LocalData data)
        {
            data.YFGWList.Clear();

            // A yfgw410Status of 0 means the gateway slot is unused. Up to two entries are added,
            // the first gateway before the second.
            if (0 != entYFGW410Status.firstYFGW410.yfgw410Status)
            {
                CopyYFGW410ToLocalData(entYFGW410Status.firstYFGW410, entDevJoinStatus, entDevStatus, ref data);
            }

            if (0 != entYFGW410Status.secondYFGW410.yfgw410Status)
            {
                CopyYFGW410ToLocalData(entYFGW410Status.secondYFGW410, entDevJoinStatus, entDevStatus, ref data);
            }
        }

        /// <summary>
        /// Used by every sync-data path in FindAndCpySync. Only RSSI is shifted. PER and both alert
        /// flags are stored as read, and the flags are cast to MNTAlertTypes without a range check.
        /// </summary>
        private static void CopyBBRSyncInfor(sbyte rssi, byte rssiAlert, byte per, byte perAlert, ref BBRData bbrData)
        {
            // Example: a raw sync RSSI of 10 shows as -54.
            bbrData.General.SyncRSSI = (short)(rssi + RSSI_BASE);
            bbrData.General.SyncRSSIAlertFlag = (MNTAlertTypes)rssiAlert;
            bbrData.General.SyncPER = per;
            bbrData.General.SyncPERAlertFlag = (MNTAlertTypes)perAlert;
        }

        /// <summary>
        /// Rebuilds BBRList by pairing each occupied slot of the 40-slot BBR status table with
        /// every join entry from slot 1 on that has the same deviceUnique. Each pair produces one
        /// BBRData, so a deviceUnique repeated in the join table lists the BBR twice. A BBR with no
        /// join entry, or whose only entry is slot 0, is not listed. Identity and join fields come
        /// from the join entry, status, interface, model and WiFi fields from the status slot, and
        /// sync and candidate details from the helper searches.
        /// </summary>
        private static void DBdataMapToBBRList(Entity_ENT_YFGW510_STATUS entYFGW510Status, Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_ENT_NEIGHBOR_STATUS entNeighborStatus, Entity_ENT_CANDIDATES entCandidate, Entity_F_ENT_BBR_n entBBR, ref LocalData data)
        {
            data.BBRList.Clear();

            for (int ii = 0; ii < 40; ii++)
            {
                if (entYFGW510Status.yfgw510s[ii].deviceUnique != 0)
                {
                    // Index 0 of joinDevices is skipped. Elsewhere it is read as this gateway's
                    // own entry, and no BBR is matched against it.
                    for (int jj = 1; jj < 550; jj++)  //from index 1, item at index0 is blank
                    {
                        // Without the nonzero test, an empty join slot would match an empty BBR
                        // slot, because both have deviceUnique 0.
                        if (entDevJoinStatus.joinDevices[jj].deviceUnique != 0
                            && entDevJoinStatus.joinDevices[jj].deviceUnique == entYFGW510Status.yfgw510s[ii].deviceUnique)
                        {
                            // The nested records and the candidate list are created here, before
                            // anything is written into them, because the lines and helpers below
                            // assign straight into General, the two WiFi records and
                            // CandidateNeighborList.
                            BBRData bbrData = new BBRData();
                            bbrData.General = new BBRData.BBRGeneralData();
                            bbrData.WiFi1Status = new BBRData.WiFiStatusData();
                            bbrData.WiFi2Status = new BBRData.WiFiStatusData();
                            bbrData.CandidateNeighborList = new System.Collections.Generic.List<BBRData.CandidateNeighborBBRData>();

                            YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[jj].deviceTag.deviceTag, ref bbrData.General.BBRTag);
                            bbrData.General.DevRole = (MNTDevRoles)entDevJoinStatus.joinDevices[jj].role;
                            // deviceStatus here, and heartBeatError below, are copied as raw
                            // numbers with no mapping to an enum, so their meaning is left to the
                            // display side of BBRData.
                            bbrData.General.BBRStatus = entYFGW510Status.yfgw510s[ii].deviceStatus;
                            bbrData.General.IFType = (MNTBackboneIFType)entYFGW510Status.yfgw510s[ii].interfaceType;
                            bbrData.General.BBREUI64 = entDevJoinStatus.joinDevices[jj].Eui64;
                            bbrData.General.NetworkID = entDevJoinStatus.joinDevices[jj].networkID;
                            bbrData.General.BBRVendor = "WELBETOR";
                            // Unlike the fixed vendor string, the model text is read from the
                            // status slot's modelID buffer, so it can differ between BBRs.
                            YFGW410IFCommonlAlgorithm.BytesToString(entYFGW510Status.yfgw510s[ii].modelID, ref bbrData.General.BBRModel);
                            bbrData.General.JoinStatus = (MNTDevJoinStatus)entDevJoinStatus.joinDevices[jj].joinStatus;
                            bbrData.General.JoinCount = entDevJoinStatus.joinDevices[jj].joinCount;

                            // Sync data is filled before the WiFi fields and candidates. Both
                            // helpers write only into the record passed by ref, so the order does
                            // not change the result.
                            FindAndCpySyncMaster(entYFGW510Status, entDevJoinStatus, entBBR, ref bbrData, jj);
                            FindAndCpySync(entYFGW510Status, entNeighborStatus, ref bbrData, ii);

                            // The join start date is stored in TAI and converted to UTC here,
                            // unlike the gateway start date, which is already in UTC seconds.
                            bbrData.General.StartDate = TimeFunc.SwitchToUTCTimeFromTAI(entDevJoinStatus.joinDevices[jj].startDate);
                            bbrData.General.BBRHeartBeatStatus = entYFGW510Status.yfgw510s[ii].heartBeatError;
                            bbrData.General.ISA100Version = entDevJoinStatus.joinDevices[jj].isa100Version;

                            YFGW410IFCommonlAlgorithm.BytesToString(entYFGW510Status.yfgw510s[ii].wifi1Ssid, ref bbrData.WiFi1Status.SSID);
                            bbrData.WiFi1Status.Standard = (MNTWiFiTypes)entYFGW510Status.yfgw510s[ii].wifi1Type;
                            bbrData.WiFi1Status.Channel = entYFGW510Status.yfgw510s[ii].wifi1Channel;
                            // WiFi RSSI values get the same RSSI_BASE shift as the radio links, so
                            // a raw 30 shows as -34. Channel, standard and PER are stored as read.
                            bbrData.WiFi1Status.RSSI = (short)(entYFGW510Status.yfgw510s[ii].wifi1Rssi + RSSI_BASE);
                            bbrData.WiFi1Status.RSSIAlertFlag = (MNTAlertTypes)entYFGW510Status.yfgw510s[ii].wifi1RssiAlert;
                            bbrData.WiFi1Status.PER = entYFGW510Status.yfgw510s[ii].wifi1Per;
                            bbrData.WiFi1Status.PERAlertFlag = (MNTAlertTypes)entYFGW510Status.yfgw510s[ii].wifi1PerAlert;

                            YFGW410IFCommonlAlgorithm.BytesToString(entYFGW510Status.yfgw510s[ii].wifi2Ssid, ref bbrData.WiFi2Status.SSID);
                            bbrData.WiFi2Status.Standard = (MNTWiFiTypes)entYFGW510Status.yfgw510s[ii].wifi2Type;
                            bbrData.WiFi2Status.Channel = entYFGW510Status.yfgw510s[ii].wifi2Channel;
                            bbrData.WiFi2Status.RSSI = (short)(entYFGW510Status.yfgw510s[ii].wifi2Rssi + RSSI_BASE);
                            bbrData.WiFi2Status.RSSIAlertFlag = (MNTAlertTypes)entYFGW510Status.yfgw510s[ii].wifi2RssiAlert;
                            bbrData.WiFi2Status.PER = entYFGW510Status.yfgw510s[ii].wifi2Per;
                            bbrData.WiFi2Status.PERAlertFlag = (MNTAlertTypes)entYFGW510Status.yfgw510s[ii].wifi2PerAlert;

                            // Candidates are looked up with jj, the join index, because
                            // FindAndCpyCandicate matches the join entry's deviceUnique.
                            // FindAndCpySync above was given ii, the status-table index, instead.
                            // Swapping the two would read unrelated rows.
                            FindAndCpyCandicate(entDevJoinStatus, entDevStatus, entCandidate, ref bbrData, jj);

                            data.BBRList.Add(bbrData);
                        }

                    }
                }
            }
        }

        //index means index in deviceUnique
        private static void FindAndCpySyncMaster(Entity_ENT_YFGW510_STATUS entYFGW510Status, Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_F_ENT_BBR_n entBBR, ref BBRData bbrData, int devJoinID)
        {
            // devJoinID is used as an index into joinDevices, and its tag selects the starting BBR
            // config record. If no partner qualifies, SyncMasterTag is not written, so a new
            // BBRData keeps its initial value for that field.
            for (int ii = 0; ii < 40; ii++)
            {
                // Walks from this BBR's config record to a second config record sharing its
                // duocastGroupID, then to that record's join entry and status entry. The partner's
                // tag is reported only when its BBRGroupStatus is 1. Each inner search returns at
                // its first hit, so only the first partner found is checked.
                if (entBBR.BBRConfigInfos[ii].modelMode != 0 && YFGW410IFCommonlAlgorithm.BytesEqual(entDevJoinStatus.joinDevices[devJoinID].deviceTag.deviceTag, entBBR.BBRConfigInfos[ii].deviceTag.deviceTag))
                {
                    // jj != ii stops the record from pairing with itself. Unlike the starting
                    // record, the partner is not required to have a nonzero modelMode to be
                    // picked.
                    for (int jj = 0; jj < 40; jj++)
                    {
                        if (jj != ii && entBBR.BBRConfigInfos[ii].duocastGroupID == entBBR.BBRConfigInfos[jj].duocastGroupID)
                        {
                            // This scan starts at join slot 0, unlike DBdataMapToBBRList, and
                            // needs the partner's tag bytes to equal an occupied join entry's tag
                            // exactly.
                            for (int kk = 0; kk < 550; kk++)
                            {
                                if (entDevJoinStatus.joinDevices[kk].deviceUnique != 0 && YFGW410IFCommonlAlgorithm.BytesEqual(entDevJoinStatus.joinDevices[kk].deviceTag.deviceTag, entBBR.BBRConfigInfos[jj].deviceTag.deviceTag))
                                {
                                    for (int nn = 0; nn < 40; nn++)
                                    {
                                        if (entDevJoinStatus.joinDevices[kk].deviceUnique == entYFGW510Status.yfgw510s[nn].deviceUnique && entYFGW510Status.yfgw510s[nn].BBRGroupStatus == 1)
                                        {
                                            YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[kk].deviceTag.deviceTag, ref bbrData.General.SyncMasterTag);
                                            return;
                                        }
                                    }
                                    // The partner is joined, but no status slot holds its
                                    // deviceUnique together with BBRGroupStatus 1. The search ends
                                    // here without a tag and does not try other records in the
                                    // same duocast group.
                                    return;
                                }
                            }
                            return;
                        }
                    }
                    return;
                }
            }
        }


        /// <summary>
        /// yfgw510ID is an index into the BBR status table, unlike the join index the other helpers
        /// take. A BBRGroupStatus other than 1 or 2 copies nothing, so the sync fields keep their
        /// initial values. Each of the 550 neighbour rows is checked on its primary side first and
        /// then on its secondary side.
        /// </summary>
        private static void FindAndCpySync(Entity_ENT_YFGW510_STATUS entYFGW510Status, Entity_ENT_NEIGHBOR_STATUS entNeighborStatus, ref BBRData bbrData, int yfgw510ID)
        {
            for (int ii = 0; ii < 550; ii++)
            {
                if (entNeighborStatus.neighborDevices[ii].primaryDevice.deviceUnique != 0
                    && entNeighborStatus.neighborDevices[ii].primaryDevice.deviceUnique == entYFGW510Status.yfgw510s[yfgw510ID].deviceUnique)
                {
                    // For a BBRGroupStatus of 1 the link stats of the matching neighbour entry are
                    // used directly. For 2, the stats are taken from the neighbour entry of the
                    // partner that has status 1.
                    if (entYFGW510Status.yfgw510s[yfgw510ID].BBRGroupStatus == 1)
                    {
                        CopyBBRSyncInfor(entNeighborStatus.neighborDevices[ii].primaryDevice.rssi, entNeighborStatus.neighborDevices[ii].primaryDevice.rssiAlert, entNeighborStatus.neighborDevices[ii].primaryDevice.perLong, entNeighborStatus.neighborDevices[ii].primaryDevice.perAlert, ref bbrData);
                        // Returns at the first direct match, so later neighbour rows for the same
                        // BBR are never read, and values copied from an earlier partner path are
                        // overwritten.
                        return;
                    }
                    else if (entYFGW510Status.yfgw510s[yfgw510ID].BBRGroupStatus == 2)
                    {
                        // Looks for the status slot of the partner this neighbour row points to.
                        // That slot must be occupied and must itself hold BBRGroupStatus 1.
                        for (int jj = 0; jj < 40; jj++)
                        {
                            if (entYFGW510Status.yfgw510s[jj].deviceUnique != 0
                                && entNeighborStatus.neighborDevices[ii].primaryDevice.neighborDeviceUnique == entYFGW510Status.yfgw510s[jj].deviceUnique
                                && entYFGW510Status.yfgw510s[jj].BBRGroupStatus == 1)
                            {
                                // Searches neighbour entries for the partner as either primary or
                                // secondary device and copies the first match. The break leaves
                                // only this inner loop.
                                for (int kk = 0; kk < 550; kk++)
                                {
                                    // The filter tests row kk's own neighbour field, while the
                                    // comparisons below test row ii's neighbour against row kk's
                                    // primary and secondary devices.
                                    if (entNeighborStatus.neighborDevices[kk].primaryDevice.neighborDeviceUnique != 0)
                                    {
                                        if (entNeighborStatus.neighborDevices[ii].primaryDevice.neighborDeviceUnique == entNeighborStatus.neighborDevices[kk].primaryDevice.deviceUnique)
                                        {
                                            CopyBBRSyncInfor(entNeighborStatus.neighborDevices[kk].primaryDevice.rssi, entNeighborStatus.neighborDevices[kk].primaryDevice.rssiAlert, entNeighborStatus.neighborDevices[kk].primaryDevice.perLong, entNeighborStatus.neighborDevices[kk].primaryDevice.perAlert, ref bbrData);
                                            // After this copy the jj and ii loops keep running, so
                                            // a later qualifying row can overwrite these values.
                                            // This path has no return.
                                            break;
                                        }
                                        else if (entNeighborStatus.neighborDevices[ii].primaryDevice.neighborDeviceUnique == entNeighborStatus.neighborDevices[kk].secondaryDevice.deviceUnique)
                                        {
                                            CopyBBRSyncInfor(entNeighborStatus.neighborDevices[kk].secondaryDevice.rssi, entNeighborStatus.neighborDevices[kk].secondaryDevice.rssiAlert, entNeighborStatus.neighborDevices[kk].secondaryDevice.perLong, entNeighborStatus.neighborDevices[kk].secondaryDevice.perAlert, ref bbrData);
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The same search repeated for entries where this BBR appears as the secondary
                // device. A later match here can overwrite the values copied above.
                if (entNeighborStatus.neighborDevices[ii].secondaryDevice.deviceUnique != 0
                    && entNeighborStatus.neighborDevices[ii].secondaryDevice.deviceUnique == entYFGW510Status.yfgw510s[yfgw510ID].deviceUnique)
                {
                    // A direct match on the secondary side also returns at once. This ends the
                    // whole search, even when the primary-side partner path has already copied
                    // values for this or an earlier row.
                    if (entYFGW510Status.yfgw510s[yfgw510ID].BBRGroupStatus == 1)
                    {
                        CopyBBRSyncInfor(entNeighborStatus.neighborDevices[ii].secondaryDevice.rssi, entNeighborStatus.neighborDevices[ii].secondaryDevice.rssiAlert, entNeighborStatus.neighborDevices[ii].secondaryDevice.perLong, entNeighborStatus.neighborDevices[ii].secondaryDevice.perAlert, ref bbrData);
                        return;
                    }
                    else if (entYFGW510Status.yfgw510s[yfgw510ID].BBRGroupStatus == 2)
                    {
                        for (int jj = 0; jj < 40; jj++)
                        {
                            if (entYFGW510Status.yfgw510s[jj].deviceUnique != 0
                                && entNeighborStatus.neighborDevices[ii].secondaryDevice.neighborDeviceUnique == entYFGW510Status.yfgw510s[jj].deviceUnique
                                && entYFGW510Status.yfgw510s[jj].BBRGroupStatus == 1)
                            {
                                // Mirror of the primary-side partner search. Here the filter is on
                                // row kk's secondary neighbour field, and the target is row ii's
                                // secondary neighbour.
                                for (int kk = 0; kk < 550; kk++)
                                {
                                    if (entNeighborStatus.neighborDevices[kk].secondaryDevice.neighborDeviceUnique != 0)
                                    {
                                        if (entNeighborStatus.neighborDevices[ii].secondaryDevice.neighborDeviceUnique == entNeighborStatus.neighborDevices[kk].primaryDevice.deviceUnique)
                                        {
                                            CopyBBRSyncInfor(entNeighborStatus.neighborDevices[kk].primaryDevice.rssi, entNeighborStatus.neighborDevices[kk].primaryDevice.rssiAlert, entNeighborStatus.neighborDevices[kk].primaryDevice.perLong, entNeighborStatus.neighborDevices[kk].primaryDevice.perAlert, ref bbrData);
                                            break;
                                        }
                                        else if (entNeighborStatus.neighborDevices[ii].secondaryDevice.neighborDeviceUnique == entNeighborStatus.neighborDevices[kk].secondaryDevice.deviceUnique)
                                        {
                                            CopyBBRSyncInfor(entNeighborStatus.neighborDevices[kk].secondaryDevice.rssi, entNeighborStatus.neighborDevices[kk].secondaryDevice.rssiAlert, entNeighborStatus.neighborDevices[kk].secondaryDevice.perLong, entNeighborStatus.neighborDevices[kk].secondaryDevice.perAlert, ref bbrData);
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

        /// <summary>
        /// Lists the candidate neighbours of the BBR at join index devJoinID. The candidate row is
        /// found by the join entry's deviceUnique, and each candidate ID is turned into a tag by
        /// scanning the whole join table. No loop breaks, so two candidate rows for the same BBR
        /// both contribute, and a candidate ID found in two join slots is listed twice. Vendor,
        /// model and role are not set here. FillCandidateInfo fills them once all lists exist.
        /// </summary>
        private static void FindAndCpyCandicate(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_ENT_CANDIDATES entCandidate, ref BBRData bbrData, int devJoinID)
        {
            for (int ii = 0; ii < 550; ii++)
            {
                if (entCandidate.devices[ii].deviceUnique != 0
                && entCandidate.devices[ii].deviceUnique == entDevJoinStatus.joinDevices[devJoinID].deviceUnique)
                {
                    // Every candidate with a nonzero ID that is present in the join table is
                    // listed. Candidates unknown to the join table are skipped.
                    for (int jj = 0; jj < entCandidate.devices[ii].candidates.Length; jj++)
                    {
                        for (int mm = 0; mm < 550; mm++)
                        {
                            if (entCandidate.devices[ii].candidates[jj].candidateDeviceUnique != 0
                        && entCandidate.devices[ii].candidates[jj].candidateDeviceUnique == entDevJoinStatus.joinDevices[mm].deviceUnique)
                            {
                                BBRData.CandidateNeighborBBRData tmp = new BBRData.CandidateNeighborBBRData();
                                YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[mm].deviceTag.deviceTag, ref tmp.DevTag);
                                tmp.RSQI = entCandidate.devices[ii].candidates[jj].rsqi;
                                // Candidate RSSI is shifted by RSSI_BASE like link RSSI, so a raw
                                // -10 shows as -74. RSQI is copied as stored, without any offset.
                                tmp.RSSI = (short)(entCandidate.devices[ii].candidates[jj].rssi + RSSI_BASE);
                                bbrData.CandidateNeighborList.Add(tmp);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Rebuilds FieldDevList with one entry per occupied join slot from 1 to 549 whose role is
        /// not 4. Each entry is put together by matching deviceUnique against the status, UAP,
        /// dispersion, topology, neighbour and candidate tables. A device missing from one table
        /// keeps the initial values for that table's fields. Candidate vendor and model stay unset
        /// until FillCandidateInfo runs.
        /// </summary>
        private static void DBdataMapToFieldDevList(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_ENT_DEVICE_UAP_STATUS entDevUapStatus, Entity_ENT_ESTABLISHED_TOPOLOGY entEstTopology, Entity_ENT_NEIGHBOR_STATUS entNeighborStatus, Entity_ENT_GW_DISPERSION_STATUS entDispersionStatus, Entity_ENT_CANDIDATES entCandidate, ref LocalData data)
        {
            data.FieldDevList.Clear();

            // Index 0 is left out, and role 4 is excluded, so the gateway and backbone routers do
            // not appear as field devices.
            for (int ii = 1; ii < 550; ii++)
            {
                if (entDevJoinStatus.joinDevices[ii].deviceUnique != 0 && entDevJoinStatus.joinDevices[ii].role != 4)
                {
                    // The nested records and the candidate list are created before use, because
                    // the loops and helpers below write straight into their fields.
                    FieldDevData fieldDevData = new FieldDevData();
                    fieldDevData.General = new FieldDevData.FieldDevGeneralData();
                    fieldDevData.PrimaryStatus = new FieldDevData.RouteInfoData();
                    fieldDevData.SecondaryStatus = new FieldDevData.RouteInfoData();
                    fieldDevData.DetailInfo = new FieldDevData.DetailInfoData();
                    fieldDevData.CandidateNeighborList = new System.Collections.Generic.List<FieldDevData.CandidateNeighborDevData>();

                    YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[ii].deviceTag.deviceTag, ref fieldDevData.General.DevTag);
                    fieldDevData.General.DevEUI64 = entDevJoinStatus.joinDevices[ii].Eui64;
                    fieldDevData.General.NetworkID = entDevJoinStatus.joinDevices[ii].networkID;

                    // No break: if several status rows share the deviceUnique, the last one wins.
                    for (int jj = 0; jj < 550; jj++)
                    {
                        // Excluding deviceUnique 0 stops empty status slots from matching. The
                        // join slot itself is already known to be occupied.
                        if (entDevStatus.devicesStatus[jj].deviceUnique != 0 && entDevStatus.devicesStatus[jj].deviceUnique == entDevJoinStatus.joinDevices[ii].deviceUnique)
                        {
                            // Sets the sensor firmware version from the UAP table. The next loop
                            // sets it again from the same table and also sets OpStatus.
                            GetFdevVendorAndModel((int)entDevStatus.devicesStatus[jj].deviceUnique, entDevUapStatus, ref fieldDevData.General.DevVendor, ref fieldDevData.General.DevModelID, ref fieldDevData.General.SensorFirmwareVersion);
                            YFGW410IFCommonlAlgorithm.BytesToString(entDevStatus.devicesStatus[jj].revision, ref fieldDevData.General.RadioFirmwareVersion);
                            // Battery and power fields are copied together with their alert flags.
                            // The flags and the power status are cast to enums without range
                            // checks.
                            fieldDevData.General.BatteryLife = entDevStatus.devicesStatus[jj].batteryLife;
                            fieldDevData.General.BatteryLifeAlertFlag = (MNTAlertTypes)entDevStatus.devicesStatus[jj].batteryLifeAlert;
                            fieldDevData.General.PowerSupplyStatus = (MNTPowerSupplyStatus)entDevStatus.devicesStatus[jj].powerStatus;
                            fieldDevData.General.PowerSupplyStatusAlertFlag = (MNTAlertTypes)entDevStatus.devicesStatus[jj].powerStatusAlert;
                            // The latency values in the detail view come from the status table's
                            // hrco fields, not from the dispersion table used for the update
                            // intervals below.
                            fieldDevData.DetailInfo.MinLatency = entDevStatus.devicesStatus[jj].hrcoLatencyMin;
                            fieldDevData.DetailInfo.AvgLatency = entDevStatus.devicesStatus[jj].hrcoLatencyAve;
                            fieldDevData.DetailInfo.MaxLatency = entDevStatus.devicesStatus[jj].hrcoLatencyMax;
                        }
                    }

                    fieldDevData.General.DevRole = (MNTDevRoles)entDevJoinStatus.joinDevices[ii].role;
                    // Unlike the status loop above, this one breaks at the first UAP row. The
                    // earliest matching row supplies the sensor version and OpStatus.
                    for (int jj = 0; jj < 550; jj++)
                    {
                        if (entDevUapStatus.devUapStatus[jj].deviceUnique != 0 && entDevUapStatus.devUapStatus[jj].deviceUnique == entDevJoinStatus.joinDevices[ii].deviceUnique)
                        {
                            YFGW410IFCommonlAlgorithm.BytesToString(entDevUapStatus.devUapStatus[jj].VERSION, ref fieldDevData.General.SensorFirmwareVersion);
                            // If no UAP row matches, OpStatus keeps the initial value of the new
                            // record, and SensorFirmwareVersion keeps whatever the status loop
                            // left.
                            fieldDevData.General.OpStatus = (MNTOpStatus)entDevUapStatus.devUapStatus[jj].publishStatus;
                            break;
                        }
                    }

                    fieldDevData.General.JoinStatus = (MNTDevJoinStatus)entDevJoinStatus.joinDevices[ii].joinStatus;
                    fieldDevData.General.JoinCount = entDevJoinStatus.joinDevices[ii].joinCount;
                    // The join start date is converted from TAI, the same as for BBR entries.
                    fieldDevData.General.StartDate = TimeFunc.SwitchToUTCTimeFromTAI(entDevJoinStatus.joinDevices[ii].startDate);
                    fieldDevData.General.ISA100Version = entDevJoinStatus.joinDevices[ii].isa100Version;

                    // The dispersion table has 1200 slots, more than the 550 device slots. The
                    // last matching row wins.
                    for (int jj = 0; jj < 1200; jj++)
                    {
                        // srcDeviceUnique ties a dispersion row to the device. A device with no
                        // row keeps the initial interval, count and time values.
                        if (entDispersionStatus.gwDispersions[jj].srcDeviceUnique != 0 && entDispersionStatus.gwDispersions[jj].srcDeviceUnique == entDevJoinStatus.joinDevices[ii].deviceUnique)
                        {
                            fieldDevData.DetailInfo.MinUpdateInterval = entDispersionStatus.gwDispersions[jj].updateIntervalMin;
                            fieldDevData.DetailInfo.MaxUpdateInterval = entDispersionStatus.gwDispersions[jj].updateIntervalMax;
                            fieldDevData.DetailInfo.AvgUpdateInterval = entDispersionStatus.gwDispersions[jj].updateIntervalAve;
                            fieldDevData.DetailInfo.PublishCount = entDispersionStatus.gwDispersions[jj].updateCount;
                            // The last update time is stored in TAI and converted to UTC, like the
                            // start date.
                            fieldDevData.DetailInfo.LastUpdateTime = TimeFunc.SwitchToUTCTimeFromTAI(entDispersionStatus.gwDispersions[jj].lastUpdate);
                        }
                    }

                    // All three helpers take ii, the join index, and locate their own rows by that
                    // entry's deviceUnique. They write into the fieldDevData record passed by ref.
                    FindandCopyTopology(entDevJoinStatus, entEstTopology, ref fieldDevData, ii);
                    FindandCopyNeighbor(entDevJoinStatus, entNeighborStatus, ref fieldDevData, ii);
                    FindandCopyCandidate(entDevJoinStatus, entDevStatus, entCandidate, ref fieldDevData, ii);

                    data.FieldDevList.Add(fieldDevData);
                }
            }
        }
        //
        // Summary:
        //     Based on Entity in P-deleted DB.
        //////////////////////////////////////////////////
        private static void FindandCopyTopology(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_ESTABLISHED_TOPOLOGY entEstTopology, ref FieldDevData fieldDevData, int devJoinID)
        {
            // Fills hop count, duocast flag and parent router tags from the device's topology row.
            // The outer loop does not break, so if two rows share the deviceUnique the later one
            // overwrites. A parent ID not found among occupied join slots leaves that RouterTag
            // unchanged. A parent ID of 0 never matches, because empty join slots are skipped.
            for (int jj = 0; jj < 550; jj++)
            {
                if (entEstTopology.devicesTopology[jj].deviceUnique != 0 && entEstTopology.devicesTopology[jj].deviceUnique == entDevJoinStatus.joinDevices[devJoinID].deviceUnique)
                {                    
                    fieldDevData.General.HopCount = entEstTopology.devicesTopology[jj].hopCount;
                    fieldDevData.General.DuocastEnabled = System.Convert.ToBoolean(entEstTopology.devicesTopology[jj].duocastEnable);

                    for (int kk = 0; kk < 550; kk++)
                    {
                        if (entDevJoinStatus.joinDevices[kk].deviceUnique != 0)
                        {
                            // Both parent checks run for every join entry, so one entry can fill
                            // both the primary and the secondary tag when the two parent IDs are
                            // equal.
                            if (entEstTopology.devicesTopology[jj].primaryDeviceUnique == entDevJoinStatus.joinDevices[kk].deviceUnique)
                            {
                                YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[kk].deviceTag.deviceTag, ref fieldDevData.PrimaryStatus.RouterTag);
                            }

                            if (entEstTopology.devicesTopology[jj].secondaryDeviceUnique == entDevJoinStatus.joinDevices[kk].deviceUnique)
                            {
                                YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[kk].deviceTag.deviceTag, ref fieldDevData.SecondaryStatus.RouterTag);
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Fills per-link radio statistics for the device at join index devJoinID. A neighbour row
        /// describes one device on its primary side and another on its secondary side. A match on
        /// the primary side fills PrimaryStatus, and a match on the secondary side fills
        /// SecondaryStatus. No break: a later matching row overwrites an earlier one.
        /// </summary>
        private static void FindandCopyNeighbor(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_NEIGHBOR_STATUS entNeighborStatus, ref FieldDevData fieldDevData, int devJoinID)
        {
            for (int jj = 0; jj < 550; jj++)
            {
                if (entNeighborStatus.neighborDevices[jj].primaryDevice.deviceUnique != 0 && entNeighborStatus.neighborDevices[jj].primaryDevice.deviceUnique == entDevJoinStatus.joinDevices[devJoinID].deviceUnique)
                {  
                    fieldDevData.PrimaryStatus.RSQI = entNeighborStatus.neighborDevices[jj].primaryDevice.rsqi;
                    // A raw RSSI of 15 becomes -49 after the RSSI_BASE shift. RSQI and the
                    // counters are copied as stored.
                    fieldDevData.PrimaryStatus.RSSI = (short)(entNeighborStatus.neighborDevices[jj].primaryDevice.rssi + RSSI_BASE);
                    fieldDevData.PrimaryStatus.RSSIAlertFlag = (MNTAlertTypes)entNeighborStatus.neighborDevices[jj].primaryDevice.rssiAlert;
                    fieldDevData.PrimaryStatus.PER = entNeighborStatus.neighborDevices[jj].primaryDevice.perLong;
                    fieldDevData.PrimaryStatus.PERAlertFlag = (MNTAlertTypes)entNeighborStatus.neighborDevices[jj].primaryDevice.perAlert;
                    // TotalPER, Error and Success are taken from the fields counted since the last
                    // counter reset, not from the long-term PER shown above.
                    fieldDevData.PrimaryStatus.TotalPER = entNeighborStatus.neighborDevices[jj].primaryDevice.perAfterCounterReset;
                    fieldDevData.PrimaryStatus.Error = entNeighborStatus.neighborDevices[jj].primaryDevice.dpduTxerrAfterCounterReset;
                    fieldDevData.PrimaryStatus.Success = entNeighborStatus.neighborDevices[jj].primaryDevice.dpduTxAfterCounterReset;
                }
                if (entNeighborStatus.neighborDevices[jj].secondaryDevice.deviceUnique != 0 && entNeighborStatus.neighborDevices[jj].secondaryDevice.deviceUnique == entDevJoinStatus.joinDevices[devJoinID].deviceUnique)
                {  
                    fieldDevData.SecondaryStatus.RSQI = entNeighborStatus.neighborDevices[jj].secondaryDevice.rsqi;
                    fieldDevData.SecondaryStatus.RSSI = (short)(entNeighborStatus.neighborDevices[jj].secondaryDevice.rssi + RSSI_BASE);
                    fieldDevData.SecondaryStatus.RSSIAlertFlag = (MNTAlertTypes)entNeighborStatus.neighborDevices[jj].secondaryDevice.rssiAlert;
                    fieldDevData.SecondaryStatus.PER = entNeighborStatus.neighborDevices[jj].secondaryDevice.perLong;
                    fieldDevData.SecondaryStatus.PERAlertFlag = (MNTAlertTypes)entNeighborStatus.neighborDevices[jj].secondaryDevice.perAlert;
                    fieldDevData.SecondaryStatus.TotalPER = entNeighborStatus.neighborDevices[jj].secondaryDevice.perAfterCounterReset;
                    fieldDevData.SecondaryStatus.Error = entNeighborStatus.neighborDevices[jj].secondaryDevice.dpduTxerrAfterCounterReset;
                    fieldDevData.SecondaryStatus.Success = entNeighborStatus.neighborDevices[jj].secondaryDevice.dpduTxAfterCounterReset;
                }
            }
        }

        /// <summary>
        /// Field-device counterpart of FindAndCpyCandicate. It uses the same row match, the same
        /// full join scan for each candidate and the same RSSI shift, and it has no breaks, so
        /// duplicates in either table repeat entries.
        /// </summary>
        private static void FindandCopyCandidate(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_ENT_CANDIDATES entCandidate, ref FieldDevData fieldDevData, int devJoinID)
        {
            for (int ii = 0; ii < 550; ii++)
            {
                if (entCandidate.devices[ii].deviceUnique != 0
                    && entCandidate.devices[ii].deviceUnique == entDevJoinStatus.joinDevices[devJoinID].deviceUnique)
                {
                    for (int jj = 0; jj < entCandidate.devices[ii].candidates.Length; jj++)
                    {
                        for (int mm = 0; mm < 550; mm++)
                        {
                            if (entCandidate.devices[ii].candidates[jj].candidateDeviceUnique != 0
                                && entCandidate.devices[ii].candidates[jj].candidateDeviceUnique == entDevJoinStatus.joinDevices[mm].deviceUnique)
                            {
                                FieldDevData.CandidateNeighborDevData tmp = new FieldDevData.CandidateNeighborDevData();
                                YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[mm].deviceTag.deviceTag, ref tmp.DevTag);
                                tmp.RSQI = entCandidate.devices[ii].candidates[jj].rsqi;
                                tmp.RSSI = (short)(entCandidate.devices[ii].candidates[jj].rssi + RSSI_BASE);
                                fieldDevData.CandidateNeighborList.Add(tmp);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds GroupDevList in two phases. First, every enabled member of the 500-slot member
        /// table is sorted into one of 100 buckets by groupID. Then the buckets that received a
        /// network are published in groupID order. Each phase has its own try block, so an
        /// exception while sorting still lets the buckets filled so far be published. Group name,
        /// subnet and parent routers all come from the members, not from a group table.
        /// </summary>
        private static void DBdataMapToGroupDevList(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_F_ENT_ISA_NETWORKS_n entIsaNetwork, Entity_F_ENT_BBR_n entBBRs, Entity_F_ENT_DEVICE_n entDevice, Entity_F_ENT_AREA_GROUPMEMBER_n entAreaGroupMembers, ref LocalData data)
        {
            data.GroupDevList.Clear();
            // One slot per possible group ID, 0 to 99. A member with a groupID of 100 or more
            // raises IndexOutOfRange, which the catch below logs, and any groups filled so far are
            // still published.
            GroupDevData[] groupTmpData = new GroupDevData[100];
            // Each bucket starts with SubnetID 0 and an empty tag list, which is how the
            // publishing phase tells unused buckets apart.
            for (int ii = 0; ii < groupTmpData.Length; ii++)
            {
                groupTmpData[ii] = new GroupDevData();
                groupTmpData[ii].SubnetID = 0;
                groupTmpData[ii].FieldDevList = new System.Collections.Generic.List<string>();
            }
            try
            {
                // The member table is read as 500 slots. A groupmemberEnable of 0 marks an unused
                // slot.
                for (int ii = 0; ii < 500; ii++)
                {
                    if (entAreaGroupMembers.groupMembers[ii].groupmemberEnable != 0)
                    {
                        int groupId = entAreaGroupMembers.groupMembers[ii].groupID;
                        // configDeviceID indexes configDeviceInfos and is used for the network,
                        // the routers and the member tag, so it must be a valid slot of that
                        // table.
                        int configDevId = entAreaGroupMembers.groupMembers[ii].configDeviceID;
                        // Group IDs in the member table are zero-based, but GetGroupNameByGroupID
                        // is called with ID+1. The area-group icons call it with the stored
                        // groupID unchanged.
                        groupTmpData[groupId].GroupName=CommonAlgorithm.GetGroupNameByGroupID((byte)(entAreaGroupMembers.groupMembers[ii].groupID+1));

                        // networkRecID is a slot index into isaNetworkInfo. If the last member's
                        // network slot holds networkID 0, SubnetID ends at 0 and the group is not
                        // published, even though it has members.
                        int configNetworkID = entDevice.configDeviceInfos[configDevId].networkRecID;
                        // Every member overwrites the group's subnet and routers, so the group
                        // shows the network and parents of its last enabled member.
                        groupTmpData[groupId].SubnetID = entIsaNetwork.isaNetworkInfo[configNetworkID].networkID;
                        // copyRouters writes this member's parent tags into the bucket and
                        // replaces those of any earlier member.
                        copyRouters(entBBRs, entDevice, configDevId, ref groupTmpData[groupId]);

                        string devTag=string.Empty;
                        YFGW410IFCommonlAlgorithm.BytesToString(entDevice.configDeviceInfos[configDevId].deviceTag.deviceTag, ref devTag);
                        // Member tags are appended in member-table order. A device listed twice in
                        // the member table appears twice in the group.
                        groupTmpData[groupId].FieldDevList.Add(devTag);
                    }
                }
            }
            catch (System.Exception exc)
            {
                // The loop stops at the first exception, so members in slots after the failing one
                // are not sorted into any bucket.
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.Message, LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.StackTrace, LogLevel.CLINT_FAULT);
            }

            try
            {
                for (int ii = 0; ii < groupTmpData.Length; ii++)
                {
                    // A SubnetID of 0 marks a slot that no enabled member wrote into, so empty
                    // groups are left out of GroupDevList.
                    if (groupTmpData[ii].SubnetID != 0)
                    {
                        // Groups are added in bucket order, so GroupDevList ends up sorted by
                        // groupID.
                        data.GroupDevList.Add(groupTmpData[ii]);
                        // One log line per published group records its name, subnet, both parents
                        // and member count.
                        Logger.Putlog(string.Format("==Upload GroupMember: GroupName {0}, SubNetID {1}, P {2}, S {3}, MemberNum {4}",
                            groupTmpData[ii].GroupName,
                            groupTmpData[ii].SubnetID,
                            groupTmpData[ii].PrimaryParentTag,
                            groupTmpData[ii].SecondaryParentTag,
                            groupTmpData[ii].FieldDevList.Count), LogLevel.CLINT_FAULT);
                    }
                }
            }
            catch (System.Exception exc)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.Message, LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.StackTrace, LogLevel.CLINT_FAULT);
            }
        }

        /// <summary>
        /// Turns a member's primary and secondary router IDs into tags. Each ID is ushort.MaxValue
        /// for none, a BBR reference with bit 15 set, or a direct index into configDeviceInfos. The
        /// resulting index must be a valid slot of the table it selects.
        /// </summary>
        private static void copyRouters(Entity_F_ENT_BBR_n entBBRs, Entity_F_ENT_DEVICE_n entDevice, int devIDindex, ref GroupDevData group)
        {
            // ushort.MaxValue (0xFFFF) means no router is assigned. It has to be tested before the
            // bit-15 check, because 0xFFFF also has bit 15 set.
            if (entDevice.configDeviceInfos[devIDindex].primaryRouterID == ushort.MaxValue)
            {
                // An empty string marks that there is no primary router. It also replaces any tag
                // left in the bucket by a previous member.
                group.PrimaryParentTag = "";
            }
            else
            {

                // Bit 15 of a router ID marks a backbone router, and the low 15 bits index
                // BBRConfigInfos. Example: 0x8005 gives BBR record 5, and 0x0005 gives
                // configDeviceInfos record 5.
                if ((entDevice.configDeviceInfos[devIDindex].primaryRouterID & 0x8000) == 0x8000)   //High bit of us is invalid, so the ID is a BBR
                {
                    ushort bbrID = (ushort)(entDevice.configDeviceInfos[devIDindex].primaryRouterID & 0x7fff);  //low 15 bit is ID
                    YFGW410IFCommonlAlgorithm.BytesToString(entBBRs.BBRConfigInfos[bbrID].deviceTag.deviceTag, ref group.PrimaryParentTag);
                }
                else
                {
                    ushort ID = entDevice.configDeviceInfos[devIDindex].primaryRouterID;
                    // Without bit 15 the ID is used unmasked as a slot index into
                    // configDeviceInfos, the same table the member itself comes from.
                    YFGW410IFCommonlAlgorithm.BytesToString(entDevice.configDeviceInfos[ID].deviceTag.deviceTag, ref group.PrimaryParentTag);
                }
            }

            // The secondary router is decoded exactly like the primary: ushort.MaxValue first,
            // then bit 15, then a direct index. Example: 0x8002 names BBR record 2.
            if (entDevice.configDeviceInfos[devIDindex].secondaryRouterID == ushort.MaxValue)
            {
                group.SecondaryParentTag = "";
            }
            else
            {
                if ((entDevice.configDeviceInfos[devIDindex].secondaryRouterID & 0x8000) == 0x8000)   //High bit of us is invalid, so the ID is a BBR
                {
                    ushort bbrID = (ushort)(entDevice.configDeviceInfos[devIDindex].secondaryRouterID & 0x7fff);  //low 15 bit is ID
                    YFGW410IFCommonlAlgorithm.BytesToString(entBBRs.BBRConfigInfos[bbrID].deviceTag.deviceTag, ref group.SecondaryParentTag);
                }
                else
                {
                    ushort ID = entDevice.configDeviceInfos[devIDindex].secondaryRouterID;

                    YFGW410IFCommonlAlgorithm.BytesToString(entDevice.configDeviceInfos[ID].deviceTag.deviceTag, ref group.SecondaryParentTag);
                }
            }
        }

        /// <summary>
        /// Rebuilds NetworkList from the 20 network slots in slot order. Every slot whose networkID
        /// is nonzero is kept, and only the ID is filled.
        /// </summary>
        private static void DBdataMapToNetworkList(Entity_F_ENT_ISA_NETWORKS_n entIsaNetwork, ref LocalData data)
        {
            try
            {
                data.NetworkList.Clear();

                for (int ii = 0; ii < 20; ii++)
                {
                    if (entIsaNetwork.isaNetworkInfo[ii].networkID != 0)
                    {
                        NetworkMgrData tmp = new NetworkMgrData();

                        tmp.NetworkID = entIsaNetwork.isaNetworkInfo[ii].networkID;
                        data.NetworkList.Add(tmp);
                    }
                }
            }
            catch (System.Exception exc)
            {
                // On an exception NetworkList keeps the entries added before it. The exception is
                // not rethrown, so the caller's remaining steps still run.
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.Message, LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.StackTrace, LogLevel.CLINT_FAULT);
            }
        }

        /// <summary>
        /// Fills the daily-overview block: the report window, the subscription flag, both
        /// alert-threshold sets, and then one overview row per reported device.
        /// </summary>
        private static void DBDataMapToDailyReports(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_ENT_DEVICE_UAP_STATUS entDevUapStatus, Entity_ENT_ESTABLISHED_TOPOLOGY entEstTopology, Entity_ENT_YFGW410_STATUS entYFGW410Status, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_CONFIG_n entConfig, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConceObj, Entity_ENT_DAILY_REPORT entDailyReport, ref LocalData data)
        {
            //Time of Report
            data.HistOverviewInfo.BeginTime = TimeFunc.UTCSecondsToUTCTime((long)entDailyReport.reportList[0].begin_UTC);
            // Begin and end times are taken from report entry 0 only, so all devices share that
            // window.
            data.HistOverviewInfo.EndTime = TimeFunc.UTCSecondsToUTCTime((long)entDailyReport.reportList[0].end_UTC);
            //whether subcribe quality data;
            data.HistOverviewInfo.IsMntPubQuality = true;
            //Alert Threshold
            DBDataMapToAlertThreshold(entConfig, ref data);

            // The alert thresholds must be loaded before this call, because the field-device
            // states below are judged against them.
            DBDataMapToHistOverviewData(entDevJoinStatus, entDevStatus, entDevUapStatus, entEstTopology, entYFGW410Status, entDev, entConfig, entConceObj, entDailyReport, ref data);
        }

        /// <summary>
        /// Copies both alert-threshold sets from the config entity. Each set gets five thresholds
        /// and five enable flags. An exception part way through is logged and leaves the fields not
        /// yet reached at their previous values.
        /// </summary>
        private static void DBDataMapToAlertThreshold(Entity_F_ENT_CONFIG_n entConfig, ref LocalData data)
        {
            try
            {   //GW Default
                // The publication-loss, interval, latency and PER thresholds are copied
                // unconverted. Only the RSSI threshold is shifted below.
                data.HistOverviewInfo.DefaultAlert.PublicationLoss = entConfig.publoss;
                data.HistOverviewInfo.DefaultAlert.Interval = entConfig.altInterval;
                data.HistOverviewInfo.DefaultAlert.Latency = entConfig.altLatency;
                data.HistOverviewInfo.DefaultAlert.PER = entConfig.altIsaPer;
                // Thresholds are stored in the same raw form as the measurements and shifted by
                // RSSI_BASE, so they compare directly with the shifted report values.
                data.HistOverviewInfo.DefaultAlert.RSSI = (short)(entConfig.altIsaRssi + RSSI_BASE);

                // In altGWEn, bits 0x04, 0x02 and 0x01 enable the default loss, interval and
                // latency alerts, and bits 0x40, 0x20 and 0x10 enable the advanced ones. Example:
                // 0x45 enables default loss and latency plus advanced loss.
                if ((entConfig.altGWEn & 0x04) == 0x04)     data.HistOverviewInfo.DefaultAlert.PublicationLossEnabled = true;
                else                                        data.HistOverviewInfo.DefaultAlert.PublicationLossEnabled = false;
                if ((entConfig.altGWEn & 0x02) == 0x02)     data.HistOverviewInfo.DefaultAlert.IntervalEnabled = true;
                else                                        data.HistOverviewInfo.DefaultAlert.IntervalEnabled = false;
                if ((entConfig.altGWEn & 0x01) == 0x01)     data.HistOverviewInfo.DefaultAlert.LatencyEnabled = true;
                else                                        data.HistOverviewInfo.DefaultAlert.LatencyEnabled = false;
                // altSMAPDis works the other way round: a set bit disables the alert. Bits 0x01
                // and 0x02 are default PER and RSSI, and 0x10 and 0x20 are advanced.
                if ((entConfig.altSMAPDis & 0x01) == 0x01)  data.HistOverviewInfo.DefaultAlert.PEREnabled = false;
                else                                        data.HistOverviewInfo.DefaultAlert.PEREnabled = true;
                if ((entConfig.altSMAPDis & 0x02) == 0x02)  data.HistOverviewInfo.DefaultAlert.RSSIEnabled = false;
                else                                        data.HistOverviewInfo.DefaultAlert.RSSIEnabled = true;

                //GW Advanced
                data.HistOverviewInfo.AdvancedAlert.PublicationLoss = entConfig.publoss2;
                // The advanced set reads the fields with the 2 suffix and the upper bits of the
                // same two flag bytes.
                data.HistOverviewInfo.AdvancedAlert.Interval = entConfig.altInterval2;
                data.HistOverviewInfo.AdvancedAlert.Latency = entConfig.altLatency2;
                data.HistOverviewInfo.AdvancedAlert.PER = entConfig.altIsaPer2;
                data.HistOverviewInfo.AdvancedAlert.RSSI = (short)(entConfig.altIsaRssi2 + RSSI_BASE);

                if ((entConfig.altGWEn & 0x40) == 0x40)     data.HistOverviewInfo.AdvancedAlert.PublicationLossEnabled = true;
                else                                        data.HistOverviewInfo.AdvancedAlert.PublicationLossEnabled = false;
                if ((entConfig.altGWEn & 0x20) == 0x20)     data.HistOverviewInfo.AdvancedAlert.IntervalEnabled = true;
                else                                        data.HistOverviewInfo.AdvancedAlert.IntervalEnabled = false;
                if ((entConfig.altGWEn & 0x10) == 0x10)     data.HistOverviewInfo.AdvancedAlert.LatencyEnabled = true;
                else                                        data.HistOverviewInfo.AdvancedAlert.LatencyEnabled = false;
                if ((entConfig.altSMAPDis & 0x10) == 0x10)  data.HistOverviewInfo.AdvancedAlert.PEREnabled = false;
                else                                        data.HistOverviewInfo.AdvancedAlert.PEREnabled = true;
                if ((entConfig.altSMAPDis & 0x20) == 0x20)  data.HistOverviewInfo.AdvancedAlert.RSSIEnabled = false;
                else                                        data.HistOverviewInfo.AdvancedAlert.RSSIEnabled = true;
            }
            catch (System.Exception exc)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.Message, LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.StackTrace, LogLevel.CLINT_FAULT);
            }
        }

        /// <summary>
        /// Rebuilds OverviewHistList from the 550 daily-report rows, with one dispatch per occupied
        /// row. The role comes from the join table. A row whose device is no longer joined gets
        /// Unknown, which is routed to the field-device path, so such a row is still listed with an
        /// empty tag. Gateway-role rows go to the gateway helper, which adds rows for the gateways
        /// themselves. An exception stops the loop and keeps the rows added so far.
        /// </summary>
        private static void DBDataMapToHistOverviewData(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_ENT_DEVICE_UAP_STATUS entDevUapStatus, Entity_ENT_ESTABLISHED_TOPOLOGY entEstTopology, Entity_ENT_YFGW410_STATUS entYFGW410Status, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_CONFIG_n entConfig, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConceObj, Entity_ENT_DAILY_REPORT entDailyReport, ref LocalData data)
        {
            try
            {
                data.HistOverviewInfo.OverviewHistList.Clear();

                //Fetch dev
                for (int ii = 0; ii < 550; ii++)
                {
                    // report is the row handed to the per-role helpers. The occupancy test below
                    // reads the table directly.
                    Entity_ENT_DAILY_REPORT.Report report = entDailyReport.reportList[ii];

                    if (entDailyReport.reportList[ii].deviceUnique != 0)
                    {
                        // GetDevRoleByDevUnique writes a log line only for deviceUnique 0, which
                        // cannot reach this call because of the test above.
                        MNTDevRoles devRole = GetDevRoleByDevUnique(entDevJoinStatus, report.deviceUnique);
                        // Manager roles, the gateway role and any role not listed fall through to
                        // continue, so no overview row is added for them.
                        switch (devRole)
                        {
                            case MNTDevRoles.SMgr:
                            case MNTDevRoles.NMgr:
                            case MNTDevRoles.Gateway:
                            // default is grouped with the skipped roles on purpose. A role value
                            // that is not listed produces no row instead of being treated as a
                            // field device.
                            default:
                                continue;

                            case MNTDevRoles.BBR:
                                // BBR rows get a 24-hour status but no metric or power evaluation.
                                DBDataMapToBBRHistOverviewData(entDevJoinStatus, entDevStatus, entConfig, report, ref data);
                                break;

                            case MNTDevRoles.YFGW410:
                            case MNTDevRoles.YFGW410_AsPeerAP:
                            case MNTDevRoles.YFGW609:
                                // Each gateway-role report row produces up to two overview rows,
                                // one per present gateway. Several such rows therefore repeat the
                                // gateways.
                                DBDataMapToYFGWHistOverviewData(entDevJoinStatus, entDevStatus, entConfig, report, entYFGW410Status, ref data);
                                break;

                            case MNTDevRoles.Unknown:
                            case MNTDevRoles.FieldRouter:
                            case MNTDevRoles.NormalPE:
                            case MNTDevRoles.PEAsPeerAP:
                                // Unknown is grouped with the field-device roles, so devices
                                // missing from the join table are still judged as field devices.
                                DBDataMapToFDHistOverviewData(entDevJoinStatus, entDevStatus, entDevUapStatus, entEstTopology, entDev, entConfig, entConceObj, report, ref data);
                                break;
                        }
                    }
                }
            }
            catch (System.Exception exc)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.Message, LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.StackTrace, LogLevel.CLINT_FAULT);
            }
        }

        /// <summary>
        /// Adds one overview row per present gateway. Each row is named by the tag in that
        /// gateway's status block, not by the report's deviceUnique.
        /// </summary>
        private static void DBDataMapToYFGWHistOverviewData(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_F_ENT_CONFIG_n entConfig, Entity_ENT_DAILY_REPORT.Report report, Entity_ENT_YFGW410_STATUS entYFGW410Status, ref LocalData data)
        {
            // Called once per gateway-role report row. Each call adds a row for every present
            // gateway, both using this row's status values.
            if (entYFGW410Status.firstYFGW410.yfgw410Status != 0)
            {
                HistOverviewDataForOne devOverviewHistInfoYFGW1 = new HistOverviewDataForOne();

                // Power is fixed at Normal for gateways, and no battery check is made.
                devOverviewHistInfoYFGW1.PowerState = HistoryViewerAlerTypes.Normal;
                YFGW410IFCommonlAlgorithm.BytesToString(entYFGW410Status.firstYFGW410.deviceTag.deviceTag, ref devOverviewHistInfoYFGW1.TagName);
                //The first YFGW410 is treated as a normal device.Use status_24H to evaluate Device Unreachable/ Device Alert.
                devOverviewHistInfoYFGW1.Status = GetOverviewDeviceStatus(report.status_24H);

                data.HistOverviewInfo.OverviewHistList.Add(devOverviewHistInfoYFGW1);
            }

            if (entYFGW410Status.secondYFGW410.yfgw410Status != 0)
            {
                HistOverviewDataForOne devOverviewHistInfoYFGW2 = new HistOverviewDataForOne();

                devOverviewHistInfoYFGW2.PowerState = HistoryViewerAlerTypes.Normal;
                YFGW410IFCommonlAlgorithm.BytesToString(entYFGW410Status.secondYFGW410.deviceTag.deviceTag, ref devOverviewHistInfoYFGW2.TagName);
                //The scond YFGW410 is regarded as a peer G/W. Use alert_24H to evaluate Device Alert only.
                devOverviewHistInfoYFGW2.Status = GetOverviewDeviceStatus(report.alert_24H);

                data.HistOverviewInfo.OverviewHistList.Add(devOverviewHistInfoYFGW2);
            }
        }

        /// <summary>
        /// operate BBR
        /// </summary>
        private static void DBDataMapToBBRHistOverviewData(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_F_ENT_CONFIG_n entConfig, Entity_ENT_DAILY_REPORT.Report report, ref LocalData data)
        {
            // BBR overview rows carry only a tag, a 24-hour status and a fixed Normal power state.
            // Publication period and the metric blocks keep their initial values.
            HistOverviewDataForOne devOverviewHistInfo = new HistOverviewDataForOne();
            devOverviewHistInfo.TagName = GetDevTagByDevUnique(entDevJoinStatus, report.deviceUnique);
            devOverviewHistInfo.Status = GetOverviewDeviceStatus(report.status_24H);
            devOverviewHistInfo.PowerState = HistoryViewerAlerTypes.Normal;
            data.HistOverviewInfo.OverviewHistList.Add(devOverviewHistInfo);
        }

        /// <summary>
        /// operate field device
        /// </summary>
        private static void DBDataMapToFDHistOverviewData(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_ENT_DEVICE_UAP_STATUS entDevUapStatus, Entity_ENT_ESTABLISHED_TOPOLOGY entEstTopology, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_CONFIG_n entConfig, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConceObj, Entity_ENT_DAILY_REPORT.Report report, ref LocalData data)
        {
            // Builds one field-device overview row. Tag and publication period are filled first.
            // Each metric block is then filled from the report and judged by its Set*State helper
            // against the default or advanced thresholds, and the power state comes last. The
            // thresholds must already be in HistOverviewInfo when this runs.
            string devTag = GetDevTagByDevUnique(entDevJoinStatus, report.deviceUnique);
            HistOverviewDataForOne devOverviewHistInfo = new HistOverviewDataForOne();
            devOverviewHistInfo.TagName = devTag;

            Entity_F_ENT_CONCENTRATOR_OBJECTS_n.ConcentratorInfo concenObj;
            concenObj = new Entity_F_ENT_CONCENTRATOR_OBJECTS_n.ConcentratorInfo();
            // If the device has no enabled concentrator object, concenObj stays the newly created
            // default, and its publication period and stale limit are used as they are.
            GetConcenObjWithMinPubPeriod(devTag, entDev, entConceObj, ref concenObj);
            devOverviewHistInfo.PublicationPeriod = concenObj.publicationPeriod;

            //Device Info & status
            devOverviewHistInfo.Status = GetOverviewDeviceStatus(report.status_24H);

            //Publication Loss
            devOverviewHistInfo.PubLossInfo.PublicationLoss = report.pub_loss;
            // The loss value is stored before SetPubLossState runs, because the helper reads it
            // from the same block, which is passed by ref.
            SetPubLossState(ref devOverviewHistInfo.PubLossInfo, devOverviewHistInfo.CommAlertType,
                            data.HistOverviewInfo.DefaultAlert, data.HistOverviewInfo.AdvancedAlert);

            //Interval
            devOverviewHistInfo.IntervalInfo.MinInterval = report.pub_interval_min;
            devOverviewHistInfo.IntervalInfo.AvgInterval = report.pub_interval_average;
            devOverviewHistInfo.IntervalInfo.MaxInterval = report.pub_interval_max;
            // StaleLimit comes from the chosen concentrator object, not from the report.
            devOverviewHistInfo.IntervalInfo.StaleLimit = concenObj.staleLimit;
            SetIntervalState(ref devOverviewHistInfo.IntervalInfo, devOverviewHistInfo.CommAlertType,
                            data.HistOverviewInfo.DefaultAlert, data.HistOverviewInfo.AdvancedAlert);

            //Latency
            devOverviewHistInfo.LatencyInfo.MinLatency = report.pub_latency_min;
            devOverviewHistInfo.LatencyInfo.AvgLatency = report.pub_latency_average;
            devOverviewHistInfo.LatencyInfo.MaxLatency = report.pub_latency_max;
            SetLatencyState(ref devOverviewHistInfo.LatencyInfo, devOverviewHistInfo.CommAlertType,
                            data.HistOverviewInfo.DefaultAlert, data.HistOverviewInfo.AdvancedAlert);

            //PER
            devOverviewHistInfo.PrimaryPERInfo.MinPER = report.per_pri_min;
            devOverviewHistInfo.PrimaryPERInfo.AvgPER = report.per_pri_average;
            devOverviewHistInfo.PrimaryPERInfo.MaxPER = report.per_pri_max;
            // Primary and secondary PER are judged separately against the same threshold, so each
            // link gets its own state.
            SetPERState(ref devOverviewHistInfo.PrimaryPERInfo, devOverviewHistInfo.CommAlertType,
                            data.HistOverviewInfo.DefaultAlert, data.HistOverviewInfo.AdvancedAlert);
            devOverviewHistInfo.SecondaryPERInfo.MinPER = report.per_sec_min;
            devOverviewHistInfo.SecondaryPERInfo.AvgPER = report.per_sec_average;
            devOverviewHistInfo.SecondaryPERInfo.MaxPER = report.per_sec_max;
            SetPERState(ref devOverviewHistInfo.SecondaryPERInfo, devOverviewHistInfo.CommAlertType,
                            data.HistOverviewInfo.DefaultAlert, data.HistOverviewInfo.AdvancedAlert);

            //RSSI
            devOverviewHistInfo.PrimaryRSSIInfo.MinRSSI = (short)(report.rssi_pri_min + RSSI_BASE);
            devOverviewHistInfo.PrimaryRSSIInfo.AvgRSSI = (short)(report.rssi_pri_average + RSSI_BASE);
            devOverviewHistInfo.PrimaryRSSIInfo.MaxRSSI = (short)(report.rssi_pri_max + RSSI_BASE);
            // Runs only after all three values are shifted, because the thresholds and the no-data
            // marker that SetRSSIState compares against are both on the shifted scale. Example: a
            // raw -20 becomes -84.
            SetRSSIState(ref devOverviewHistInfo.PrimaryRSSIInfo, devOverviewHistInfo.CommAlertType,
                            data.HistOverviewInfo.DefaultAlert, data.HistOverviewInfo.AdvancedAlert);
            devOverviewHistInfo.SecondaryRSSIInfo.MinRSSI = (short)(report.rssi_sec_min + RSSI_BASE);
            devOverviewHistInfo.SecondaryRSSIInfo.AvgRSSI = (short)(report.rssi_sec_average + RSSI_BASE);
            devOverviewHistInfo.SecondaryRSSIInfo.MaxRSSI = (short)(report.rssi_sec_max + RSSI_BASE);
            SetRSSIState(ref devOverviewHistInfo.SecondaryRSSIInfo, devOverviewHistInfo.CommAlertType,
                            data.HistOverviewInfo.DefaultAlert, data.HistOverviewInfo.AdvancedAlert);

            //CCABackoff
            devOverviewHistInfo.CCABackoffInfo.MinCCABackoff = (byte)report.cca_min;
            devOverviewHistInfo.CCABackoffInfo.AvgCCABackoff = (byte)report.cca_average;
            devOverviewHistInfo.CCABackoffInfo.MaxCCABackoff = (byte)report.cca_max;
            // The CCA figures were narrowed to byte above. SetCCABackoffState only checks whether
            // all three are zero.
            SetCCABackoffState(ref devOverviewHistInfo.CCABackoffInfo, devOverviewHistInfo.CommAlertType,
                            data.HistOverviewInfo.DefaultAlert, data.HistOverviewInfo.AdvancedAlert);

            //Power
            SetPowerState(ref devOverviewHistInfo, report.deviceUnique, entDevStatus, entConfig);

            // The row is added only after the power state, the last field set.
            data.HistOverviewInfo.OverviewHistList.Add(devOverviewHistInfo);
        }

        /// <summary>
        /// pass <paramref name="devTag"/> & <paramref name="entDev"/> & entConceObj
        /// return the CO with minimum publicationPeriod in ref <paramref name="CO"/> 
        /// </summary>
        private static void GetConcenObjWithMinPubPeriod(string devTag, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConceObj,
            ref Entity_F_ENT_CONCENTRATOR_OBJECTS_n.ConcentratorInfo CO)
        {
            // Picks the enabled concentrator object with the smallest publicationPeriod for a
            // device tag. The comparison is strict, so on a tie the earlier object in table order
            // wins. Example: periods 10, 5 and 5, in that order, give the first 5.
            System.Collections.Generic.List<Entity_F_ENT_CONCENTRATOR_OBJECTS_n.ConcentratorInfo> concenObjList = new System.Collections.Generic.List<Entity_F_ENT_CONCENTRATOR_OBJECTS_n.ConcentratorInfo>();
            GetConcenObjListByDevTag(devTag, entDev, entConceObj, ref concenObjList);
            // Only enabled objects are in the list. The one with the shortest publication period
            // is returned. With an empty list, CO keeps the default the caller passed in.
            if (concenObjList.Count > 0)
            {
                CO = concenObjList[0];
                short minPubPeriod = concenObjList[0].publicationPeriod;
                //Looking for the CO with mininum PublicationPeriod
                foreach (Entity_F_ENT_CONCENTRATOR_OBJECTS_n.ConcentratorInfo item in concenObjList)
                {
                    if (item.enable != 0)
                    {
                        if (item.publicationPeriod < minPubPeriod)
                        {
                            CO = item;
                            minPubPeriod = item.publicationPeriod;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Find all the CO objects with tag == <paramref name="devTag"/>
        /// </summary>
        private static void GetConcenObjListByDevTag(string devTag, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConceObj, ref System.Collections.Generic.List<Entity_F_ENT_CONCENTRATOR_OBJECTS_n.ConcentratorInfo> conceObjList)
        {
            // Collects every enabled concentrator object whose configDeviceID equals the device's
            // config slot index, scanning the 1000-slot table. The list is appended to, not
            // cleared. An unknown tag gives -1 and adds nothing.
            int devIndexInConfig = GetConfigDeviceIDByDevTag(devTag, entDev);
            if (devIndexInConfig != -1)
            {
                for (int mm = 0; mm < 1000; mm++)
                {
                    if (entConceObj.concentratorInfos[mm].enable != 0 && entConceObj.concentratorInfos[mm].configDeviceID == devIndexInConfig)
                    {
                        conceObjList.Add(entConceObj.concentratorInfos[mm]);
                    }
                }
            }
        }

        /// <summary>
        /// Find the index of the device with tag ==<paramref name="devTag"/> 
        /// in F_ent_device.
        /// if not found return -1
        /// </summary>
        private static int GetConfigDeviceIDByDevTag(string devTag, Entity_F_ENT_DEVICE_n entDev)
        {
            // Finds the config slot of a tag by comparing 20-byte buffers. Slots with role 0 are
            // skipped, the scan stops at the first match, and it runs only up to
            // headUsedRecordMax.
            int devIDinConfig = -1;
            // Tags are compared as 20-byte buffers, so the string is converted the same way the
            // stored tags are.
            byte[] tmpTag = new byte[20];
            YFGW410IFCommonlAlgorithm.StringToBytes(devTag, ref tmpTag);
            for (int mm = 0; mm < entDev.head.headUsedRecordMax; mm++)
            {
                if (entDev.configDeviceInfos[mm].role != 0)
                {
                    if (YFGW410IFCommonlAlgorithm.BytesEqual(tmpTag, entDev.configDeviceInfos[mm].deviceTag.deviceTag))
                    {
                        devIDinConfig = mm;
                        break;
                    }
                }
            }
            return devIDinConfig;
        }

        private static HistoryViewerAlerTypes GetOverviewDeviceStatus(ushort status_24H)
        {
            /*  status_24H    HistoryViewer
             * 1: Normal  ==> 0: Normal
             * 0: No_Comm ==> 2: Device Unreachable
             * 2+: Alert        5: Device Alert       
             */
            HistoryViewerAlerTypes devStatus = HistoryViewerAlerTypes.Normal;
            // Mapping: 0 gives Unreachable, 1 gives Normal, and any value of 2 or more gives
            // DeviceAlert.
            if (status_24H == 0)
            {
                devStatus = HistoryViewerAlerTypes.Unreachable;
            }
            else if (status_24H == 1)
            {
                devStatus = HistoryViewerAlerTypes.Normal;
            }
            else
            {
                devStatus = HistoryViewerAlerTypes.DeviceAlert;
            }

            return devStatus;
        }

        /// <summary>
        /// Picks the threshold set, then sets PublicationLossState to Unconfigured,
        /// UnknownIndication, CommunicationAlert or Normal. The comparison is strict: with a
        /// threshold of 5, a loss of 5 is Normal and a loss of 6 is CommunicationAlert.
        /// </summary>
        private static void SetPubLossState(ref PubLossInfoDef pubLoss, CommunicationAlertType alertType, AlertThreshold defaultAlert, AlertThreshold advancedAlert)
        {
            AlertThreshold alertTh = defaultAlert;
            // Devices whose alert type is Advanced are judged against the second threshold set;
            // every other type uses the default set.
            if (alertType == CommunicationAlertType.Advanced)
                alertTh = advancedAlert;

            // A disabled alert type, or the single metric being switched off in the chosen
            // threshold set, both give Unconfigured. No value comparison is done in that case.
            if ((alertType == CommunicationAlertType.Disabled)
                || (alertType != CommunicationAlertType.Disabled && !alertTh.PublicationLossEnabled))
            {
                // No threshold is read in this branch. A device with alerts disabled shows
                // Unconfigured even for a very large loss.
                pubLoss.PublicationLossState = HistoryViewerAlerTypes.Unconfigured;
            }
            else
            {
                // UInt32.MaxValue in pub_loss means no loss figure was collected, and it is tested
                // before the threshold so it never counts as a huge loss.
                if (pubLoss.PublicationLoss == System.UInt32.MaxValue)
                {
                    pubLoss.PublicationLossState = HistoryViewerAlerTypes.UnknownIndication;
                }
                else if (pubLoss.PublicationLoss > alertTh.PublicationLoss)
                {
                    pubLoss.PublicationLossState = HistoryViewerAlerTypes.CommunicationAlert;
                }
                else
                {
                    pubLoss.PublicationLossState = HistoryViewerAlerTypes.Normal;
                }
            }
        }

        /// <summary>
        /// The average is checked before the maximum, so a bad average gives the stronger
        /// IntervalAlert. Example with a threshold of 30: average 25 and maximum 40 give
        /// CommunicationAlert, average 35 gives IntervalAlert whatever the maximum, and average 25
        /// with maximum 30 gives Normal.
        /// </summary>
        private static void SetIntervalState(ref IntervalInfoDef interval, CommunicationAlertType alertType, AlertThreshold defaultAlert, AlertThreshold advancedAlert)
        {
            AlertThreshold alertTh = defaultAlert;
            if (alertType == CommunicationAlertType.Advanced)
                alertTh = advancedAlert;
            if ((alertType == CommunicationAlertType.Disabled)
                || (alertType != CommunicationAlertType.Disabled && !alertTh.IntervalEnabled))
            {
                interval.IntervalState = HistoryViewerAlerTypes.Unconfigured;
            }
            else
            {
                // 255 in all of min, average and max is read as "no data". Only when all three
                // match is the state UnknownIndication, so a single real 255 still gets compared
                // with the threshold.
                if ((interval.MinInterval == AppConst.UnmeasurableIntervalVaue)
                    && (interval.AvgInterval == AppConst.UnmeasurableIntervalVaue)
                    && (interval.MaxInterval == AppConst.UnmeasurableIntervalVaue))
                {
                    interval.IntervalState = HistoryViewerAlerTypes.UnknownIndication;
                }
                else if (interval.AvgInterval > alertTh.Interval)
                {
                    interval.IntervalState = HistoryViewerAlerTypes.IntervalAlert;
                }
                else if (interval.MaxInterval > alertTh.Interval)
                {
                    interval.IntervalState = HistoryViewerAlerTypes.CommunicationAlert;
                }
                else
                {
                    interval.IntervalState = HistoryViewerAlerTypes.Normal;
                }
            }
        }

        /// <summary>
        /// Same scheme as for intervals, with LatencyAlert for a high average. Example with a
        /// threshold of 100: average 120 gives LatencyAlert, and average 80 with maximum 150 gives
        /// CommunicationAlert.
        /// </summary>
        private static void SetLatencyState(ref LatencyInfoDef latency, CommunicationAlertType alertType, AlertThreshold defaultAlert, AlertThreshold advancedAlert)
        {
            AlertThreshold alertTh = defaultAlert;
            if (alertType == CommunicationAlertType.Advanced)
                alertTh = advancedAlert;
            if ((alertType == CommunicationAlertType.Disabled)
                || (alertType != CommunicationAlertType.Disabled && !alertTh.LatencyEnabled))
            {
                latency.LatencyState = HistoryViewerAlerTypes.Unconfigured;
            }
            else
            {
                if ((latency.MinLatency == AppConst.UnmeasurableLatencyValue)
                    && (latency.AvgLatency == AppConst.UnmeasurableLatencyValue)
                    && (latency.MaxLatency == AppConst.UnmeasurableLatencyValue))
                {
                    latency.LatencyState = HistoryViewerAlerTypes.UnknownIndication;
                }
                else if (latency.AvgLatency > alertTh.Latency)
                {
                    latency.LatencyState = HistoryViewerAlerTypes.LatencyAlert;
                }
                else if (latency.MaxLatency > alertTh.Latency)
                {
                    latency.LatencyState = HistoryViewerAlerTypes.CommunicationAlert;
                }
                else
                {
                    latency.LatencyState = HistoryViewerAlerTypes.Normal;
                }
            }
        }

        /// <summary>
        /// Same scheme again for PER. Example with a threshold of 10: average 12 gives
        /// MediumPERAlert, average 4 with maximum 15 gives CommunicationAlert, and average 4 with
        /// maximum 10 gives Normal.
        /// </summary>
        private static void SetPERState(ref PERInfoDef per, CommunicationAlertType alertType, AlertThreshold defaultAlert, AlertThreshold advancedAlert)
        {
            AlertThreshold alertTh = defaultAlert;
            if (alertType == CommunicationAlertType.Advanced)
                alertTh = advancedAlert;
            if ((alertType == CommunicationAlertType.Disabled)
                || (alertType != CommunicationAlertType.Disabled && !alertTh.PEREnabled))
            {
                per.PERState = HistoryViewerAlerTypes.Unconfigured;
            }
            else
            {
                if ((per.MinPER == AppConst.UnmeasurablePERValue)
                    && (per.AvgPER == AppConst.UnmeasurablePERValue)
                    && (per.MaxPER == AppConst.UnmeasurablePERValue))
                {
                    per.PERState = HistoryViewerAlerTypes.UnknownIndication;
                }
                else if (per.AvgPER > alertTh.PER)
                {
                    per.PERState = HistoryViewerAlerTypes.MediumPERAlert;
                }
                else if (per.MaxPER > alertTh.PER)
                {
                    per.PERState = HistoryViewerAlerTypes.CommunicationAlert;
                }
                else
                {
                    per.PERState = HistoryViewerAlerTypes.Normal;
                }
            }
        }


        /// <summary>
        /// RSSI is worse when lower, so the tests use &lt; and look at the minimum instead of the
        /// maximum. Example with a threshold of -80: average -82 gives MediumRSSIAlert, average -75
        /// with minimum -85 gives CommunicationAlert, and average -75 with minimum -80 gives
        /// Normal.
        /// </summary>
        private static void SetRSSIState(ref RSSIInfoDef rssi, CommunicationAlertType alertType, AlertThreshold defaultAlert, AlertThreshold advancedAlert)
        {
            AlertThreshold alertTh = defaultAlert;
            if (alertType == CommunicationAlertType.Advanced)
                alertTh = advancedAlert;
            if ((alertType == CommunicationAlertType.Disabled)
                || (alertType != CommunicationAlertType.Disabled && !alertTh.RSSIEnabled))
            {
                rssi.RSSIState = HistoryViewerAlerTypes.Unconfigured;
            }
            else
            {
                // -192 is what -128 becomes after adding RSSI_BASE, so all three values at -192
                // mean the report holds no RSSI sample for this link.
                if ((rssi.MinRSSI == AppConst.UnmeasurableRSSIValue)
                    && (rssi.AvgRSSI == AppConst.UnmeasurableRSSIValue)
                    && (rssi.MaxRSSI == AppConst.UnmeasurableRSSIValue))
                {
                    rssi.RSSIState = HistoryViewerAlerTypes.UnknownIndication;
                }
                else if (rssi.AvgRSSI < alertTh.RSSI)
                {
                    rssi.RSSIState = HistoryViewerAlerTypes.MediumRSSIAlert;
                }
                else if (rssi.MinRSSI < alertTh.RSSI)
                {
                    rssi.RSSIState = HistoryViewerAlerTypes.CommunicationAlert;
                }
                else
                {
                    rssi.RSSIState = HistoryViewerAlerTypes.Normal;
                }
            }
        }

        /// <summary>
        /// Tells whether the device's topology row names a parent on the requested side. A matching
        /// row whose chosen parent is 0 is passed over and the scan goes on, so any matching row
        /// with a nonzero parent gives true. An unknown device, or a devUnique of 0, gives false.
        /// </summary>
        private static bool IsParentExist(ushort devUnique, Entity_ENT_ESTABLISHED_TOPOLOGY entEstTopology, bool isPrimary)
        {
            bool parentExist = false;
            for (int jj = 0; jj < 550; jj++)
            {
                if (entEstTopology.devicesTopology[jj].deviceUnique != 0
                    && entEstTopology.devicesTopology[jj].deviceUnique == devUnique)
                {
                    if (isPrimary && entEstTopology.devicesTopology[jj].primaryDeviceUnique != 0)
                    {
                        parentExist = true;
                        break;
                    }
                    else if (!isPrimary && entEstTopology.devicesTopology[jj].secondaryDeviceUnique != 0)
                    {
                        parentExist = true;
                        break;
                    }
                }
            }
            return parentExist;
        }

        private static void SetCCABackoffState(ref CCABackoffInfoDef ccaBackoff, CommunicationAlertType alertType, AlertThreshold defaultAlert, AlertThreshold advancedAlert)
        {

            // Only all-zero CCA values are treated as "unknown". The alert type and thresholds are
            // passed in but take no part in the result.
            if ((ccaBackoff.MinCCABackoff == 0)
                && (ccaBackoff.AvgCCABackoff == 0)
                && (ccaBackoff.MaxCCABackoff == 0))
            {
                ccaBackoff.CCABackoffState = HistoryViewerAlerTypes.UnknownIndication;
            }
            else
            {
                ccaBackoff.CCABackoffState = HistoryViewerAlerTypes.Normal;
            }
        }

        /// <summary>
        /// Sets PowerState from the first device-status row with this deviceUnique and stops there.
        /// Without such a row, PowerState keeps its current value. Example with altLowBait 20 and a
        /// power status that is neither unmeasurable nor Unknown: battery 15 gives BatteryAlert,
        /// and 20 gives Normal. The short battery value and the ushort threshold are compared as
        /// int, so a negative battery value always counts as low.
        /// </summary>
        private static void SetPowerState(ref HistOverviewDataForOne devOverviewHistInfo, ushort devUnique, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_F_ENT_CONFIG_n entConfig)
        {
            for (int jj = 0; jj < 550; jj++)
            {
                // No nonzero test on deviceUnique here, so a devUnique of 0 matches the first
                // empty status slot.
                if (entDevStatus.devicesStatus[jj].deviceUnique == devUnique)
                {
                    short devBattery = entDevStatus.devicesStatus[jj].batteryLife;
                    byte devPowerStatus = entDevStatus.devicesStatus[jj].powerStatus;
                    ushort battThresHold = entConfig.altLowBait;
                    // A power status of 255 means unknown. A status equal to
                    // MNTPowerSupplyStatus.Unknown counts as Normal without a battery check.
                    // Otherwise, a battery below altLowBait raises BatteryAlert.
                    if (devPowerStatus == AppConst.UnmeasurablePowerStsValue)
                    {
                        devOverviewHistInfo.PowerState = HistoryViewerAlerTypes.PowerUnknown;
                    }
                    else if (devPowerStatus == ((byte)MNTPowerSupplyStatus.Unknown))
                    {
                        devOverviewHistInfo.PowerState = HistoryViewerAlerTypes.Normal;
                    }
                    else
                    {
                        if (devBattery < battThresHold)
                        {
                            devOverviewHistInfo.PowerState = HistoryViewerAlerTypes.BatteryAlert;
                        }
                        else
                        {
                            devOverviewHistInfo.PowerState = HistoryViewerAlerTypes.Normal;
                        }
                    }
                    break;
                }
            }
        }
        #endregion

        #region DB Data Map to Method Construct
        /// <summary>
        /// filter <paramref name="recordSeqNo"/> by <paramref name="minSeqNoList"/> & <paramref name="maxSeqNoList"/>
        /// </summary>
        /// <returns>True means "within the range",False means "out of the range"</returns>
        private static bool IsTrendRecordInRange(uint recordSeqNo, System.Collections.Generic.List<uint> minSeqNoList, System.Collections.Generic.List<uint> maxSeqNoList)
        {
            // Example with the ranges [10,20] and [50,60]: 15 and 60 are in range, 30 is not.
            // Ranges are tried in order, and the first hit ends the loop.
            bool inRng = false;
            // minSeqNoList and maxSeqNoList are parallel lists of inclusive ranges. maxSeqNoList
            // must be at least as long as minSeqNoList. Empty lists mean no record is in range.
            int recNoSpan = minSeqNoList.Count;
            for (int mm = 0; mm < recNoSpan; mm++)
            {
                uint minSeqNo = minSeqNoList[mm];
                uint maxSeqNo = maxSeqNoList[mm];

                if (recordSeqNo >= minSeqNo && recordSeqNo <= maxSeqNo)
                {
                    inRng = true;
                    break;
                }
            }
            return inRng;
        }

        private static void DBDataMapToOneDevMinuHistDetailData(Entity_ENT_YFGW410_STATUS entYFGW410Sts, Entity_F_ENT_TRENDTAG entTrendTag
            , TrendRecordHeader trendRecHead, MinutelyDeviceRecord minuDevRec, ref HistoryDetailData histData)
        {
            // Routes one minutely device record by the role the trend-tag table gives its
            // trendDeviceID. BBR and field roles are filed under the tag from that table. Gateway
            // roles are filed once for each present gateway. Unknown, managers and any other role
            // are ignored.
            MNTDevRoles devRole = GetDevRoleByTrendDevID(entTrendTag, minuDevRec.trendDeviceID);
            switch (devRole)
            {
                case MNTDevRoles.BBR:
                    DBDataMapToBBRMinutelyData(entTrendTag, trendRecHead, minuDevRec, ref histData);
                    break;
                // The same minutely record is added once for each present gateway, each under that
                // gateway's own tag.
                case MNTDevRoles.YFGW410:
                case MNTDevRoles.YFGW410_AsPeerAP:
                case MNTDevRoles.YFGW609:
                    string devTag;
                    if (entYFGW410Sts.firstYFGW410.yfgw410Status != 0)
                    {
                        devTag = string.Empty;
                        YFGW410IFCommonlAlgorithm.BytesToString(entYFGW410Sts.firstYFGW410.deviceTag.deviceTag, ref devTag);
                        // true selects the status word for the first gateway. The second call
                        // passes false, so the alert word is decoded instead.
                        DBDataMapToYFGWMinutelyData(trendRecHead, minuDevRec, true, devTag, ref histData);
                    }

                    if (entYFGW410Sts.secondYFGW410.yfgw410Status != 0)
                    {
                        devTag = string.Empty;
                        YFGW410IFCommonlAlgorithm.BytesToString(entYFGW410Sts.secondYFGW410.deviceTag.deviceTag, ref devTag);
                        DBDataMapToYFGWMinutelyData(trendRecHead, minuDevRec, false, devTag, ref histData);
                    }
                    break;
                case MNTDevRoles.FieldRouter:
                case MNTDevRoles.NormalPE:
                case MNTDevRoles.PEAsPeerAP:
                    DBDataMapToFDMinutelyData(entTrendTag, trendRecHead, minuDevRec, ref histData);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// get join status; status format = bHH 5/24.adoc
        /// </summary>
        private static HistoryJoinStatus GetJoinStatus(ushort status)
        {
            // Status word bit layout as decoded below: 0x8000 hardware OK, 0x4000 joined, 0x2000
            // read publish configured, 0x1000 write publish configured, bits 0x0C00 read path,
            // bits 0x0300 write path, 0x0020 gateway active. Example: 0xC000 gives joined with
            // hardware OK.
            if ((status & 0x4000) == 0x4000)
            {
                // Only bit 0x4000 decides. For example, 0x4000 and 0x7FFF both give Joined, while
                // 0x8000 gives Unjoin.
                return HistoryJoinStatus.Joined;
            }
            else
            {
                return HistoryJoinStatus.Unjoin;
            }
        }

        /// <summary>
        /// get joind status; status format = bHH 5/24.adoc
        /// </summary>
        private static HistoryHWStatus GetHWStatus(ushort status)
        {
            // Only bit 0x8000 decides. 0x8000 gives Ok, and 0x7FFF gives Error.
            if ((status & 0x8000) == 0x8000)
            {
                return HistoryHWStatus.Ok;
            }
            else
            {
                return HistoryHWStatus.Error;
            }
        }

        /// <summary>
        /// get redundant status(Only for YFGW); status format = bHH 5/24.adoc
        /// </summary>
        private static History410Active GetYFGWRedunStatus(ushort status)
        {
            // Bit 0x0020 alone decides between Active and Idle. It is read only for gateway
            // records.
            if ((status & 0x0020) == 0x0020)
            {
                return History410Active.Active;
            }
            else
            {
                return History410Active.Idle;
            }
        }

        /// <summary>
        /// get 'Read' Operaion status; status format = bHH 5/24.adoc
        /// </summary>
        private static HistoryIBPublishStatus GetReadOperationStatus(ushort status)
        {
            // Two-bit field: 00 gives no path, 01 gives pending, and both 10 and 11 map to
            // backbone traffic.
            if ((status & 0x0C00) == 0x0000)
            {
                // Example: 0x0400 gives IB_Pending, while 0x0800 and 0x0C00 both give
                // Backbone_Traffic.
                return HistoryIBPublishStatus.No_CommPath;
            }
            else if ((status & 0x0C00) == 0x0400)
            {
                return HistoryIBPublishStatus.IB_Pending;
            }
            else
            {
                return HistoryIBPublishStatus.Backbone_Traffic;
            }
        }

        /// <summary>
        /// get 'Read' publishConfig; status format = bHH 5/24.adoc
        /// </summary>
        private static HistoryIBPublishConfig GetReadPublishConfig(ushort status)
        {
            // Bit 0x2000 alone decides. 0x2000 gives Configured, and 0 gives Idle.
            if ((status & 0x2000) == 0x2000)
            {
                return HistoryIBPublishConfig.Configured;
            }
            else
            {
                return HistoryIBPublishConfig.Idle;
            }
        }

        /// <summary>
        /// get 'Write' Operaion status; status format = bHH 5/24.adoc
        /// </summary>
        private static HistoryOBPublishStatus GetWriteOperationStatus(ushort status)
        {
            // Same two-bit decoding as the read path, but on bits 8 and 9. Example: 0x0100 gives
            // OB_Pending.
            if ((status & 0x0300) == 0x0000)
            {
                // On the write path, 0x0200 and 0x0300 both give Backbone_Traffic.
                return HistoryOBPublishStatus.No_CommPath;
            }
            else if ((status & 0x0300) == 0x0100)
            {
                return HistoryOBPublishStatus.OB_Pending;
            }
            else
            {
                return HistoryOBPublishStatus.Backbone_Traffic;
            }
        }

        /// <summary>
        /// get 'Write' publishConfig; status format = bHH 5/24.adoc
        /// </summary>
        private static HistoryOBPublishConfig GetWritePublishConfig(ushort status)
        {
            // Bit 0x1000 alone decides. For example, 0x1000 gives Configured, and 0x2000 gives
            // Idle.
            if ((status & 0x1000) == 0x1000)
            {
                return HistoryOBPublishConfig.Configured;
            }
            else
            {
                return HistoryOBPublishConfig.Idle;
            }
        }

        private static void DBDataMapToYFGWMinutelyData(TrendRecordHeader trendRecHead, MinutelyDeviceRecord minuDevRec, bool yfgw410_1, string yfgw410TagName, ref HistoryDetailData histData)
        {
            // Builds one gateway minutely entry and files it under the given tag. Sequence number
            // and time come from the header passed in, and the three flags all come from one
            // 16-bit word.
            HistDetail_YFGW_Minutely yfgwHistDetail = new HistDetail_YFGW_Minutely();
            yfgwHistDetail.SequenceNo = trendRecHead.seq;
            yfgwHistDetail.Time = TimeFunc.UTCSecondsToUTCTime(trendRecHead.utc);
            // The first gateway's flags come from the status word and the peer gateway's from the
            // alert word, matching the daily-report handling where the peer uses alert_24H.
            if (yfgw410_1)
            {
                yfgwHistDetail.JoinStatus = GetJoinStatus(minuDevRec.status);
                yfgwHistDetail.HWStatus = GetHWStatus(minuDevRec.status);
                yfgwHistDetail.YFGWRedunStatus = GetYFGWRedunStatus(minuDevRec.status);
            }
            else
            {
                yfgwHistDetail.JoinStatus = GetJoinStatus(minuDevRec.alert);
                yfgwHistDetail.HWStatus = GetHWStatus(minuDevRec.alert);
                yfgwHistDetail.YFGWRedunStatus = GetYFGWRedunStatus(minuDevRec.alert);
            }
            // A null result is treated as "no container for this tag yet". The first entry for a
            // new tag creates the container, and later entries for that tag accumulate in call
            // order.
            YFGWHistDetailData yfgwhdd = histData.FindYFGWHistData(yfgw410TagName);
            if (yfgwhdd != null)
            {
                yfgwhdd.YFGWMinuHistDetailList.Add(yfgwHistDetail);
            }
            else
            {
                yfgwhdd = new YFGWHistDetailData();
                yfgwhdd.YFGWTag = yfgw410TagName;
                yfgwhdd.YFGWMinuHistDetailList.Add(yfgwHistDetail);
                histData.YFGWHistDetailList.Add(yfgwhdd);
            }
        }

        private static void DBDataMapToBBRMinutelyData(Entity_F_ENT_TRENDTAG entTrendTag, TrendRecordHeader trendRecHead, MinutelyDeviceRecord minuDevRec, ref HistoryDetailData histData)
        {
            // BBR entries take their join and hardware flags from the status word only, and no
            // redundancy flag is kept.
            HistDetail_BBR_Minutely bbrHistDetail = new HistDetail_BBR_Minutely();
            bbrHistDetail.SequenceNo = trendRecHead.seq;
            bbrHistDetail.Time = TimeFunc.UTCSecondsToUTCTime(trendRecHead.utc);
            bbrHistDetail.JoinStatus = GetJoinStatus(minuDevRec.status);
            bbrHistDetail.HWStatus = GetHWStatus(minuDevRec.status);

            // The tag is looked up in the trend-tag table. An unknown trend ID gives an empty tag,
            // and such entries are gathered under that empty tag.
            string devTag = GetDevTagByTrendDevID(entTrendTag, minuDevRec.trendDeviceID);
            BBRHistDetailData bbdd = histData.FindBBRHistData(devTag);
            if (bbdd != null)
            {
                bbdd.BBRMinuHistDetailList.Add(bbrHistDetail);
            }
            else
            {
                bbdd = new BBRHistDetailData();
                bbdd.BBRTag = devTag;
                bbdd.BBRMinuHistDetailList.Add(bbrHistDetail);
                histData.BBRHistDetailList.Add(bbdd);
            }
        }

        private static void DBDataMapToFDMinutelyData(Entity_F_ENT_TRENDTAG entTrendTag, TrendRecordHeader trendRecHead, MinutelyDeviceRecord minuDevRec, ref HistoryDetailData histData)
        {
            // Builds one field-device minutely entry. Role and router tags come from the trend-tag
            // table, five flags are decoded from the status word, and the link and publication
            // figures come from the record.
            HistDetail_Dev_Minutely devHistDetail = new HistDetail_Dev_Minutely();
            devHistDetail.SequenceNo = trendRecHead.seq;
            devHistDetail.Time = TimeFunc.UTCSecondsToUTCTime(trendRecHead.utc);
            devHistDetail.DevRole = GetDevRoleByTrendDevID(entTrendTag, minuDevRec.trendDeviceID);
            // A trend ID of 0 means no router on that path, so the tag is left empty instead of
            // being looked up.
            if (minuDevRec.pri_trend_dev_id != 0)
            {
                // Looked up only for nonzero IDs, because GetDevTagByTrendDevID treats 0 as an
                // empty slot.
                devHistDetail.PrimaryRouterTag = GetDevTagByTrendDevID(entTrendTag, minuDevRec.pri_trend_dev_id);
            }
            else
            {
                devHistDetail.PrimaryRouterTag = string.Empty;
            }
            if (minuDevRec.sec_trend_dev_id != 0)
            {
                devHistDetail.SecondaryRouterTag = GetDevTagByTrendDevID(entTrendTag, minuDevRec.sec_trend_dev_id);
            }
            else
            {
                devHistDetail.SecondaryRouterTag = string.Empty;
            }
            devHistDetail.JoinStatus = GetJoinStatus(minuDevRec.status);
            devHistDetail.ReadOperStatus = GetReadOperationStatus(minuDevRec.status);
            devHistDetail.ReadPubConfig = GetReadPublishConfig(minuDevRec.status);
            devHistDetail.WriteOperStatus = GetWriteOperationStatus(minuDevRec.status);
            devHistDetail.WritePubConfig = GetWritePublishConfig(minuDevRec.status);
            devHistDetail.PrimaryPER = minuDevRec.pri_PER;
            // RSSI is shifted by RSSI_BASE as in the daily overview, and PER is copied as stored.
            devHistDetail.PrimaryRSSI = (short)(minuDevRec.pri_RSSI + RSSI_BASE);
            devHistDetail.SecondaryPER = minuDevRec.sec_PER;
            devHistDetail.SecondaryRSSI = (short)(minuDevRec.sec_RSSI + RSSI_BASE);
            // Only the loss count and the maxima of interval and latency are kept per minute. No
            // minimum or average is stored.
            devHistDetail.PubLoss = minuDevRec.pub_loss_count_u8;
            devHistDetail.Interval = minuDevRec.pub_interval_max;
            devHistDetail.Latency = minuDevRec.pub_latency_max;

            string devTag = GetDevTagByTrendDevID(entTrendTag, minuDevRec.trendDeviceID);
            DevHistDetailData ddhd = histData.FindDevHistData(devTag);
            if (ddhd != null)
            {
                ddhd.DevMinuHistDetailList.Add(devHistDetail);
            }
            else
            {
                ddhd = new DevHistDetailData();
                ddhd.DevTag = devTag;
                ddhd.DevMinuHistDetailList.Add(devHistDetail);
                histData.DevHistDetailList.Add(ddhd);
            }
        }

        /// <param name="trendDevID">vNId of ISA device</param>
        private static string GetDevTagByTrendDevID(Entity_F_ENT_TRENDTAG entTrendTag, ushort trendDevID)
        {
            // Returns the tag of the first trend-tag slot with this ID, or an empty string when
            // the list is null or no slot matches.
            string devTag = string.Empty;
            if (entTrendTag.trendTagRecList != null)
            {
                // The trend-tag table is scanned as 5000 slots. ID 0 marks an empty slot, so a
                // lookup with trendDevID 0 always returns an empty tag.
                for (int mm = 0; mm < 5000; mm++)
                {
                    if (entTrendTag.trendTagRecList[mm].trend_dev_id != 0
                      && entTrendTag.trendTagRecList[mm].trend_dev_id == trendDevID)
                    {
                        YFGW410IFCommonlAlgorithm.BytesToString(entTrendTag.trendTagRecList[mm].tag_name.deviceTag, ref devTag);
                        break;
                    }
                }
            }
            return devTag;
        }

        private static MNTDevRoles GetDevRoleByTrendDevID(Entity_F_ENT_TRENDTAG entTrendTag, ushort trendDevID)
        {
            MNTDevRoles devRole = MNTDevRoles.Unknown;
            if (entTrendTag.trendTagRecList != null)
            {
                // Returns Unknown when the table is null or the ID is not found. Callers then
                // reach their default branch and ignore the record.
                for (int mm = 0; mm < 5000; mm++)
                {
                    if (entTrendTag.trendTagRecList[mm].trend_dev_id != 0
                      && entTrendTag.trendTagRecList[mm].trend_dev_id == trendDevID)
                    {
                        devRole = (MNTDevRoles)entTrendTag.trendTagRecList[mm].device_type;
                        break;
                    }
                }
            }
            return devRole;
        }

        /// <summary>
        /// Walks a raw buffer of hourly trend records. Each step needs a full header, which is
        /// decoded with BytesToStruct, and the record body is handed to
        /// OneHourTrendRecMapToHourlyHistDetailData along with the shared index. Parsing ends at
        /// the end of the buffer, at an incomplete header or at the first exception, and entries
        /// already added to histData stay. hourlyTrendIndex and lastPtr_old only label the
        /// incomplete-record log line here and are passed on.
        /// </summary>
        public static void DBDataMapToHourlyHistDetailData(Entity_F_ENT_TRENDTAG entTrendTag, byte[] hourlyTrendRecords, ushort hourlyTrendIndex, uint lastPtr_old, ref HistoryDetailData histData)
        {
            try
            {
                uint tempTrendBufferIndex = 0;
                uint trendRecordsLen = (uint)hourlyTrendRecords.Length;
                while (tempTrendBufferIndex < trendRecordsLen)
                {
                    byte[] trendRecHeadBytes = new byte[TrendRecordHeaderSize];
                    // A record needs its full 16-byte header inside the buffer. Example: with 40
                    // bytes and the index at 32, 32+15=47 is not below 40, so the tail is logged
                    // as incomplete and parsing stops.
                    if ((tempTrendBufferIndex + TrendRecordHeaderSize - 1) < trendRecordsLen)
                    {
                        System.Array.Copy(hourlyTrendRecords, tempTrendBufferIndex, trendRecHeadBytes, 0, trendRecHeadBytes.Length);
                        tempTrendBufferIndex += TrendRecordHeaderSize;
                        // If the header fails to convert, the 16 bytes are already consumed and
                        // the loop goes on with the next 16 bytes.
                        object rcObj = Common.YFGW410IFCommonlAlgorithm.BytesToStruct(trendRecHeadBytes, typeof(Common.TrendRecordHeader));
                        if (rcObj != null)
                        {
                            TrendRecordHeader trendRecHead = (TrendRecordHeader)rcObj;
                            // The callee advances tempTrendBufferIndex through the record body by
                            // ref. If it never moved the index, the loop would read the next
                            // header from the wrong offset.
                            OneHourTrendRecMapToHourlyHistDetailData(entTrendTag, hourlyTrendRecords, hourlyTrendIndex, trendRecHead, trendRecordsLen, lastPtr_old, ref tempTrendBufferIndex, ref histData);
                        }
                    }
                    else
                    {
                        Logger.Putlog(
                            string.Format("Trend minutely entity:{0},offset in entity:{1},uncompleted trend record.", hourlyTrendIndex, lastPtr_old + tempTrendBufferIndex),
                            LogLevel.CLINT_FAULT);
                        break;
                    }
                }
            }
            catch (System.Exception exc)
            {
                // The exception ends the walk, and records after the failing one are not parsed.
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.Message, LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.StackTrace, LogLevel.CLINT_FAULT);
            }
        }

        private static void DBDataMapToOneDevHourHistDetailData(Entity_F_ENT_TRENDTAG entTrendTag, TrendRecordHeader trendRecHead, HourlyDeviceRecord hourDevRec, ref HistoryDetailData histData)
        {
            // Hourly device records only enrich existing minutely entries of field devices. For
            // every other role, including Unknown, nothing happens.
            string devTag = GetDevTagByTrendDevID(entTrendTag, hourDevRec.trendDeviceID);
            MNTDevRoles devRole = GetDevRoleByTrendDevID(entTrendTag, hourDevRec.trendDeviceID);
            switch (devRole)
            {
                case MNTDevRoles.FieldRouter:
                case MNTDevRoles.NormalPE:
                case MNTDevRoles.PEAsPeerAP:
                    // Hourly records do not create entries of their own. They only add CCA data to
                    // the minutely entry with the same tag and sequence number, so the minutely
                    // data must be mapped first, or the hourly data is dropped.
                    HistDetail_Dev_Minutely devMinu = histData.FindDevMinutelyData(devTag, trendRecHead.seq);
                    if (devMinu != null)
                    {
                        // The CCA rate is stored signed. Abs keeps the magnitude before it is
                        // narrowed to a byte.
                        devMinu.CCABackoff = (byte)System.Math.Abs(hourDevRec.cca_err_max_rate);
                        // The channel number from cca_err_max_ch is copied as stored.
                        devMinu.WorstChNo = hourDevRec.cca_err_max_ch;
                    }
                    break;
                case MNTDevRoles.BBR://do nothing
                case MNTDevRoles.Gateway:
                case MNTDevRoles.NMgr:
                case MNTDevRoles.SMgr:
                case MNTDevRoles.YFGW410:
                case MNTDevRoles.YFGW410_AsPeerAP:
                case MNTDevRoles.YFGW609:
                default:
                    break;
            }
        }
        #endregion

        #region FillCandidateInfo
        /// <summary>
        /// fill Vendor / ModelID / Role into <paramref name="data"/>.BBRList & FieldDevList
        /// ( including localGW, yfgw410 )
        /// </summary>
        private static void FillCandidateInfo(ref LocalData data)
        {
            // Looks up vendor, model and role for every candidate neighbour by tag, using the
            // lists already in LocalData. Passing a field of the foreach variable by ref only
            // compiles when the element is a class, so the values land in the objects held by the
            // lists.
            foreach (BBRData bbr in data.BBRList)
            {
                foreach (BBRData.CandidateNeighborBBRData candid in bbr.CandidateNeighborList)
                {
                    GetVendorAndModelFromLocalData(candid.DevTag, data, ref candid.DevVendor, ref candid.DevModelID, ref candid.Role);
                }
            }

            foreach (FieldDevData dev in data.FieldDevList)
            {
                foreach (FieldDevData.CandidateNeighborDevData candid in dev.CandidateNeighborList)
                {
                    GetVendorAndModelFromLocalData(candid.DevTag, data, ref candid.DevVendor, ref candid.DevModelID, ref candid.Role);
                }
            }
        }
        #endregion

        #region DownloadManager Data Map To Method Construct

        /// <summary>
        /// According to devId, find the item(in<paramref name="entDevUapStatus"/>) which has same devId
        /// then copy vendor and model to <paramref name="vendor"/> & <paramref name="model"/>
        /// </summary>
        private static void GetFdevVendorAndModel(int devId, Entity_ENT_DEVICE_UAP_STATUS entDevUapStatus, ref string vendor, ref string model, ref string revision)
        {
            // Returns vendor, model and revision text from the first UAP row with this nonzero
            // deviceUnique. With no match, all three ref strings keep whatever the caller passed
            // in.
            for (int mm = 0; mm < 550; mm++)
            {
                if (entDevUapStatus.devUapStatus[mm].deviceUnique != 0
                    && (entDevUapStatus.devUapStatus[mm].deviceUnique == devId))
                {
                    YFGW410IFCommonlAlgorithm.BytesToString(entDevUapStatus.devUapStatus[mm].MANUFACTURER, ref vendor);
                    YFGW410IFCommonlAlgorithm.BytesToString(entDevUapStatus.devUapStatus[mm].MODEL, ref model);
                    YFGW410IFCommonlAlgorithm.BytesToString(entDevUapStatus.devUapStatus[mm].VERSION, ref revision);
                    break;
                }
            }
        }

        //get field device's vendor and model, exclude bbr and yfgw510, yfgw410
        private static void GetFdevVendorAndModel(int devId, Entity_ENT_DEVICE_UAP_STATUS entDevUapStatus, ref string vendor, ref string model)
        {
            // Overload for callers that do not need the revision. The revision is read into a
            // local and discarded.
            string revision = string.Empty;
            GetFdevVendorAndModel(devId, entDevUapStatus, ref vendor, ref model, ref revision);
        }

        //get yfgw510 model
        private static void GetYFGW510Model(Entity_ENT_YFGW510_STATUS entYFGW510Status, ushort devID, ref string model)
        {
            // Copies the model text from the first occupied BBR status slot with this ID. An ID of
            // 0, or an unknown ID, leaves model unchanged.
            for (int ii = 0; ii < 40; ii++)
            {
                if (entYFGW510Status.yfgw510s[ii].deviceUnique != 0)
                {
                    if (entYFGW510Status.yfgw510s[ii].deviceUnique == devID)
                    {
                        YFGW410IFCommonlAlgorithm.BytesToString(entYFGW510Status.yfgw510s[ii].modelID, ref model);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// map ent into <paramref name="fwData"/>.DranotroBbDevFwList & ISARadioFwList & SensorBoardFwList
        /// </summary>
        public static void GetDownloadDevList(Entity_ENT_YFGW410_STATUS entYFGW410Status, Entity_ENT_YFGW510_STATUS entYFGW510Status, Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_ENT_DEVICE_UAP_STATUS devUapStatus, ref FwDownloadMgrData fwData)
        {
            //ENT for YKGW and BB
            fwData.DranotroBbDevFwList.Clear();
            // Rebuilds the three firmware-download lists from the join table, slot 0 included. BBR
            // rows go to the backbone list. Gateway-role rows only record the role and join status
            // used below. Every other occupied row goes into both the radio list and the sensor
            // list. Up to two gateway entries are then appended to the backbone list, after all
            // the BBRs.
            fwData.ISARadioFwList.Clear();
            fwData.SensorBoardFwList.Clear();
            byte selfYfgwRole = (byte)MNTDevRoles.YFGW410;
            // Defaults used when no join row carries a gateway role.
            byte selfYfgwJoinSts = (byte)MNTDevJoinStatus.FullJoin;
            for (int mm = 0; mm < 550; mm++)
            {
                if (entDevJoinStatus.joinDevices[mm].deviceUnique != 0)
                {
                    // The gateway's own role and join status are remembered here and later applied
                    // to both gateway entries. FullJoin with YFGW410 are the defaults if no such
                    // row exists.
                    if ((entDevJoinStatus.joinDevices[mm].role == (byte)MNTDevRoles.YFGW410_AsPeerAP)
                        || (entDevJoinStatus.joinDevices[mm].role == (byte)MNTDevRoles.YFGW410)
                        || (entDevJoinStatus.joinDevices[mm].role == (byte)MNTDevRoles.YFGW609))
                    {
                        // No break: if several rows carry a gateway role, the last one decides.
                        selfYfgwRole = (byte)entDevJoinStatus.joinDevices[mm].role;
                        selfYfgwJoinSts = entDevJoinStatus.joinDevices[mm].joinStatus;
                    }
                    else if (entDevJoinStatus.joinDevices[mm].role == (byte)MNTDevRoles.BBR)
                    {
                        FwDownloadMgrData.FwDownloadMgrDevInforData yfgw510Inf;
                        yfgw510Inf = new FwDownloadMgrData.FwDownloadMgrDevInforData();
                        YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[mm].deviceTag.deviceTag, ref yfgw510Inf.DevTag);
                        yfgw510Inf.DevVendor = "WELBETOR";//YFGW510_Vendor
                        // The BBR model comes from the status table by deviceUnique. Version and
                        // download status are filled by DBdataMapToDownloadMgr_Backbone and
                        // DbDataToDownloadBBDevVersion, which only update entries already in this
                        // list.
                        GetYFGW510Model(entYFGW510Status, entDevJoinStatus.joinDevices[mm].deviceUnique, ref yfgw510Inf.DevModelID);//YFGW510_Model
                        yfgw510Inf.DevRole = (MNTDevRoles)entDevJoinStatus.joinDevices[mm].role;
                        yfgw510Inf.JoinStatus = (MNTDevJoinStatus)entDevJoinStatus.joinDevices[mm].joinStatus;
                        yfgw510Inf.JoinCount = entDevJoinStatus.joinDevices[mm].joinCount;

                        fwData.DranotroBbDevFwList.Add(yfgw510Inf);
                    }
                    else
                    {
                        FwDownloadMgrData.FwDownloadMgrDevInforData fieldDev;
                        fieldDev = new FwDownloadMgrData.FwDownloadMgrDevInforData();
                        YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[mm].deviceTag.deviceTag, ref fieldDev.DevTag);
                        // Vendor and model come from the UAP table. A device without a UAP row
                        // keeps the record's initial values.
                        GetFdevVendorAndModel(entDevJoinStatus.joinDevices[mm].deviceUnique, devUapStatus, ref fieldDev.DevVendor, ref fieldDev.DevModelID);
                        fieldDev.DevRole = (MNTDevRoles)entDevJoinStatus.joinDevices[mm].role;
                        fieldDev.JoinStatus = (MNTDevJoinStatus)entDevJoinStatus.joinDevices[mm].joinStatus;
                        fieldDev.JoinCount = entDevJoinStatus.joinDevices[mm].joinCount;

                        // The same record object goes into both the radio list and the sensor
                        // list. Any later change to the shared object appears in both lists.
                        fwData.ISARadioFwList.Add(fieldDev);
                        fwData.SensorBoardFwList.Add(fieldDev);
                    }
                }
            }

            // Gateway entries take their tag from the gateway status block and their role and join
            // status from the values remembered from the join table. Both gateways get the same
            // two values.
            if (entYFGW410Status.firstYFGW410.yfgw410Status != 0)
            {
                FwDownloadMgrData.FwDownloadMgrDevInforData yfgw410Inf;
                yfgw410Inf = new FwDownloadMgrData.FwDownloadMgrDevInforData();
                YFGW410IFCommonlAlgorithm.BytesToString(entYFGW410Status.firstYFGW410.deviceTag.deviceTag, ref yfgw410Inf.DevTag);
                // Model and vendor are fixed strings here. DBdataMapToDownloadMgr_Backbone may
                // later replace the model.
                yfgw410Inf.DevModelID = "YFGW410";
                yfgw410Inf.DevVendor = "WELBETOR";
                yfgw410Inf.DevRole = (MNTDevRoles)selfYfgwRole;
                yfgw410Inf.JoinStatus = (MNTDevJoinStatus)selfYfgwJoinSts;
                fwData.DranotroBbDevFwList.Add(yfgw410Inf);
            }

            if (entYFGW410Status.secondYFGW410.yfgw410Status != 0)
            {
                FwDownloadMgrData.FwDownloadMgrDevInforData yfgw410Inf;
                yfgw410Inf = new FwDownloadMgrData.FwDownloadMgrDevInforData();
                YFGW410IFCommonlAlgorithm.BytesToString(entYFGW410Status.secondYFGW410.deviceTag.deviceTag, ref yfgw410Inf.DevTag);
                yfgw410Inf.DevModelID = "YFGW410";
                yfgw410Inf.DevVendor = "WELBETOR";
                yfgw410Inf.DevRole = (MNTDevRoles)selfYfgwRole;
                yfgw410Inf.JoinStatus = (MNTDevJoinStatus)selfYfgwJoinSts;
                fwData.DranotroBbDevFwList.Add(yfgw410Inf);
            }
        }

        public static void DBdataMapToDownloadMgr_Radio(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_L_ENT_DEVICE_DOWNLOAD_STATUS devDownStatus, ref FwDownloadMgrData fwData)
        {
            // Refreshes version, firmware status and progress for each radio-list entry already
            // built by GetDownloadDevList. The tag is turned back into a deviceUnique, each of the
            // two lookups takes the first matching row, and the entry is written back to its slot.
            for (int dataMapCnt = 0; dataMapCnt < fwData.ISARadioFwList.Count; dataMapCnt++)
            {
                FwDownloadMgrData.FwDownloadMgrDevInforData dataTmp;
                dataTmp = new FwDownloadMgrData.FwDownloadMgrDevInforData();
                // The new instance is replaced right away by the list element. The element is
                // updated and written back to its slot.
                dataTmp = fwData.ISARadioFwList[dataMapCnt];
                // A tag that is no longer joined gives 0 and is logged by GetDevUniqByDevTag.
                ushort devUnique = GetDevUniqByDevTag(entDevJoinStatus, dataTmp.DevTag);
                // Devices whose tag is no longer in the join table keep their old version and
                // status.
                if (devUnique != 0)//find devUnique
                {
                    for (int jj = 0; jj < 550; jj++)
                    {
                        // No empty-slot test is needed here. devUnique is nonzero inside this
                        // branch, and empty slots hold 0.
                        if (entDevStatus.devicesStatus[jj].deviceUnique == devUnique)
                        {
                            // The radio version is the revision text from the device-status table.
                            YFGW410IFCommonlAlgorithm.BytesToString(entDevStatus.devicesStatus[jj].revision, ref dataTmp.DevVersion);
                            break;
                        }
                    }

                    for (int jj = 0; jj < 550; jj++)
                    {
                        if (devDownStatus.deviceDownloadStatus[jj].devUniq == devUnique)
                        {
                            // downStatus is cast to MNTFirmwareStatus with no range check.
                            dataTmp.FirmStatus = (MNTFirmwareStatus)devDownStatus.deviceDownloadStatus[jj].downStatus;
                            dataTmp.FwDLProgress = devDownStatus.deviceDownloadStatus[jj].downProgress;
                            break;
                        }
                    }

                    fwData.ISARadioFwList[dataMapCnt] = dataTmp;
                }
            }
        }

        public static void DBdataMapToDownloadMgr_Sensor(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_ENT_DEVICE_UAP_STATUS devUapStatus, Entity_L_ENT_UAP_DOWNLOAD_STATUS uapDownLoadStatus, ref FwDownloadMgrData fwData)
        {
            // Same refresh for the sensor list, except that the version is the UAP VERSION text
            // and the status comes from the UAP download table.
            for (int dataMapCnt = 0; dataMapCnt < fwData.SensorBoardFwList.Count; dataMapCnt++)
            {
                FwDownloadMgrData.FwDownloadMgrDevInforData dataTmp;
                dataTmp = new FwDownloadMgrData.FwDownloadMgrDevInforData();
                dataTmp = fwData.SensorBoardFwList[dataMapCnt];
                ushort devUnique = GetDevUniqByDevTag(entDevJoinStatus, dataTmp.DevTag);
                if (devUnique != 0)
                {
                    for (int jj = 0; jj < 550; jj++)
                    {
                        if (devUapStatus.devUapStatus[jj].deviceUnique == devUnique)
                        {
                            YFGW410IFCommonlAlgorithm.BytesToString(devUapStatus.devUapStatus[jj].VERSION, ref dataTmp.DevVersion);
                            break;
                        }
                    }

                    for (int jj = 0; jj < 550; jj++)
                    {
                        if (uapDownLoadStatus.uapDownloadStatus[jj].devUniq == devUnique)
                        {
                            dataTmp.FirmStatus = (MNTFirmwareStatus)uapDownLoadStatus.uapDownloadStatus[jj].downStatus;
                            dataTmp.FwDLProgress = uapDownLoadStatus.uapDownloadStatus[jj].downProgress;
                            break;
                        }
                    }

                    fwData.SensorBoardFwList[dataMapCnt] = dataTmp;
                }
            }
        }//DBdataMapToDownloadMgr_Sensor


        public static void DBdataMapToDownloadMgr_Backbone(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_L_ENT_DELIVERY_SERVICE entDeliveryStatus, Entity_ENT_YFGW510_STATUS entYFGW510Status, ref FwDownloadMgrData fwData)
        {
            // Refreshes model, firmware status and progress of each backbone-list entry from the
            // first enabled delivery record with the same tag bytes. Entries with no such record
            // are written back unchanged.
            for (int dataMapCnt = 0; dataMapCnt < fwData.DranotroBbDevFwList.Count; dataMapCnt++)
            {
                FwDownloadMgrData.FwDownloadMgrDevInforData dataTmp;
                dataTmp = new FwDownloadMgrData.FwDownloadMgrDevInforData();
                dataTmp = fwData.DranotroBbDevFwList[dataMapCnt];
                byte[] tmpTag = new byte[20];
                // The tag is converted into a 20-byte buffer so it can be compared byte by byte
                // with the stored tag buffers.
                YFGW410IFCommonlAlgorithm.StringToBytes(dataTmp.DevTag, ref tmpTag);
                for (int jj = 0; jj < 50; jj++)
                {
                    if (entDeliveryStatus.records[jj].enable != 0 && YFGW410IFCommonlAlgorithm.BytesEqual(tmpTag, entDeliveryStatus.records[jj].deviceTag.deviceTag))
                    {
                        ushort devID = 0;
                        // A backbone router is looked up by tag. Any other entry is the local
                        // gateway, which uses ID 1 for the model lookup.
                        if (dataTmp.DevRole == MNTDevRoles.BBR)
                        {
                            devID = GetDevUniqByDevTag(entDevJoinStatus, dataTmp.DevTag);
                        }
                        else//local GW
                        {
                            devID = 1;
                        }

                        // For BBRs the model is looked up by deviceUnique, and the 0 returned for
                        // an unknown tag leaves it unchanged. For gateway entries the fixed model
                        // string stays unless a status slot has deviceUnique 1.
                        GetYFGW510Model(entYFGW510Status, devID, ref dataTmp.DevModelID);

                        dataTmp.FirmStatus = (MNTFirmwareStatus)entDeliveryStatus.records[jj].downStatus;
                        dataTmp.FwDLProgress = entDeliveryStatus.records[jj].downProgress;
                        break;
                    }
                }
                fwData.DranotroBbDevFwList[dataMapCnt] = dataTmp;
            }
        }

        public static void DbDataToBBDevVersion(Entity_L_ENT_DELIVERY_SERVICE entBBDevVersion, ref LocalData data)
        {
            // Copies the revision of each enabled delivery record into the gateway or BBR entry
            // with the same tag. string.Compare with ignoreCase set to true uses the current
            // culture's case rules. Only the first matching entry in each list is updated, and
            // records that match nothing are ignored.
            for (int ii = 0; ii < 50; ii++)
            {
                if (entBBDevVersion.records[ii].enable != 0)
                {
                    string devTag = string.Empty;
                    YFGW410IFCommonlAlgorithm.BytesToString(entBBDevVersion.records[ii].deviceTag.deviceTag, ref devTag);

                    //YFGW
                    foreach (YFGWData yfgw in data.YFGWList)
                    {
                        // Tags are matched without regard to case.
                        if (string.Compare(yfgw.General.YFGWTag, devTag, true) == 0)
                        {
                            YFGW410IFCommonlAlgorithm.BytesToString(entBBDevVersion.records[ii].revision, ref yfgw.General.YFGWVersion);
                            break;
                        }
                    }

                    //BBR
                    foreach (BBRData bbr in data.BBRList)
                    {
                        if (string.Compare(bbr.General.BBRTag, devTag, true) == 0)
                        {
                            YFGW410IFCommonlAlgorithm.BytesToString(entBBDevVersion.records[ii].revision, ref bbr.General.BBRVersion);
                            break;
                        }
                    }
                }
            }
        }

        public static void DbDataToDownloadBBDevVersion(Entity_L_ENT_DELIVERY_SERVICE entBBDevVersion, ref FwDownloadMgrData fwData)
        {
            // Same version copy for the firmware-download backbone list. The updated entry is
            // written back to its slot.
            for (int ii = 0; ii < 50; ii++)
            {
                if (entBBDevVersion.records[ii].enable != 0)
                {
                    string devTag = string.Empty;
                    YFGW410IFCommonlAlgorithm.BytesToString(entBBDevVersion.records[ii].deviceTag.deviceTag, ref devTag);

                    int listIndex;
                    for (listIndex = 0; listIndex < fwData.DranotroBbDevFwList.Count; listIndex++)
                    {
                        FwDownloadMgrData.FwDownloadMgrDevInforData current;
                        current = fwData.DranotroBbDevFwList[listIndex];
                        if (string.Compare(current.DevTag, devTag, true) == 0)
                        {
                            YFGW410IFCommonlAlgorithm.BytesToString(entBBDevVersion.records[ii].revision, ref current.DevVersion);
                            fwData.DranotroBbDevFwList[listIndex] = current;
                            break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Returns the OTA status of the first status row with this nonzero deviceUnique, or None
        /// when no row matches. Unlike the tag-based overload, the first row wins.
        /// </summary>
        private static MNTDevOTAStatus GetOTAStatus(int devID, Entity_ENT_DEVICE_STATUS entDevStatus)
        {
            for (int mm = 0; mm < 550; mm++)
            {
                if (entDevStatus.devicesStatus[mm].deviceUnique != 0
                  && (entDevStatus.devicesStatus[mm].deviceUnique == devID))
                {
                    return (MNTDevOTAStatus)(entDevStatus.devicesStatus[mm].otaStatus);
                }
            }

            return MNTDevOTAStatus.None;
        }
        #endregion

        #region DB Data Map to Local Data Entry
        public static void DBdataMapToLocalData(Entity_ENT_YFGW410_STATUS entYFGW410Status, Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_F_ENT_CONFIG_n entConfig,
                                                Entity_F_ENT_ISA_NETWORKS_n entIsaNetwork, Entity_F_ENT_AREA_n entArea, Entity_F_ENT_AREA_BBR_OBJECTS_n entAreaBBRObj, Entity_F_ENT_BBR_n entBBR,
                                                Entity_F_ENT_AREA_OBJECTS_n entAreaObj, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_AREA_GROUPS_n entAreaGroup, Entity_F_ENT_AREA_GROUPMEMBER_n entAreaGroupMember,
                                                Entity_F_ENT_AREA_COMMENTS_n entAreaComment, Entity_ENT_YFGW510_STATUS entYFGW510Status, Entity_ENT_CANDIDATES entCandidate, Entity_ENT_DEVICE_UAP_STATUS entDevUapStatus, Entity_ENT_ESTABLISHED_TOPOLOGY entEstTopology, Entity_ENT_NEIGHBOR_STATUS entNeighborStatus, Entity_ENT_GW_DISPERSION_STATUS entDispersionStatus, Entity_L_CTRL_SYSTEM_MODE ctrlSystemMode,
                                                Entity_ENT_DAILY_REPORT entDailyReport, Entity_ENT_GUI_STATUS entGUIStatus, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConceObj, bool unChanged, ref LocalData data)
        {
            try
            {
                // Any exception that reaches this level stops the remaining steps and is logged,
                // not rethrown. Lists built before it are fresh, while later ones keep their
                // earlier or partial contents.
                DBdataMapToGeneralInfor(entConfig, entDispersionStatus, ctrlSystemMode, entGUIStatus, ref data);

                // Area layout is rebuilt only when the caller reports a change. All other lists
                // are rebuilt on every call.
                if (!unChanged)
                {
                    DBdataMapToAreaList(entIsaNetwork, entArea, entAreaBBRObj, entBBR, entAreaObj, entDev, entAreaGroup, entAreaComment, ref data);
                }

                DBdataMapToYFGWList(entYFGW410Status, entDevJoinStatus, entDevStatus, ref data);
                DBdataMapToBBRList(entYFGW510Status, entDevJoinStatus, entDevStatus, entNeighborStatus, entCandidate, entBBR, ref data);
                DBdataMapToFieldDevList(entDevJoinStatus, entDevStatus, entDevUapStatus, entEstTopology, entNeighborStatus, entDispersionStatus, entCandidate, ref data);
                DBdataMapToGroupDevList(entDevJoinStatus, entIsaNetwork, entBBR, entDev, entAreaGroupMember, ref data);
                DBdataMapToNetworkList(entIsaNetwork, ref data);
                DBDataMapToDailyReports(entDevJoinStatus, entDevStatus, entDevUapStatus, entEstTopology, entYFGW410Status, entDev, entConfig, entConceObj, entDailyReport, ref data);
                // Must run last: candidate vendor and model are filled in from the BBR and
                // field-device lists built above.
                FillCandidateInfo(ref data);
            }
            catch (System.Exception exc)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.Message, LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.StackTrace, LogLevel.CLINT_FAULT);
            }
        }

        /// <summary>
        /// find index in ent-device-join-status according to DevTag.
        /// </summary>
        /// <returns>return valid deviceUnique(Not 0, because 0 is invalid) when found, else return 0</returns>
        public static ushort GetDevUniqByDevTag(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, string devTag)
        {
            // Converts the tag into a 20-byte buffer and returns the deviceUnique of the first
            // occupied join slot whose tag bytes match. A null tag returns 0 without a log line,
            // and an unknown tag returns 0 and is logged.
            ushort devUnique = 0;
            // 0 is the "not found" value, because deviceUnique 0 marks an empty slot.
            if (null == devTag)
                return devUnique;
            byte[] tmpTag = new byte[20];
            YFGW410IFCommonlAlgorithm.StringToBytes(devTag, ref tmpTag);

            for (int jj = 0; jj < 550; jj++)
            {
                if (entDevJoinStatus.joinDevices[jj].deviceUnique != 0 && YFGW410IFCommonlAlgorithm.BytesEqual(entDevJoinStatus.joinDevices[jj].deviceTag.deviceTag, tmpTag))
                {
                    devUnique = entDevJoinStatus.joinDevices[jj].deviceUnique;
                    break;
                }
            }
            if (devUnique == 0)
            {
                Logger.Putlog("MNDB==Unknown Device found. UniqueID = 0; Device Tag : " + devTag, LogLevel.CLINT_FAULT);
            }
            return devUnique;
        }

        /// <summary>
        /// get devTag by devUnique.
        /// </summary>
        /// <returns>returns devTag when found, else returns 
        /// string.Empty</returns>
        public static string GetDevTagByDevUnique(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, ushort devUnique)
        {
            // An unknown nonzero ID returns an empty string without a log line. Only 0 is logged.
            string devTag = string.Empty;

            for (int mm = 0; mm < 550; mm++)
            {
                if (entDevJoinStatus.joinDevices[mm].deviceUnique != 0 && entDevJoinStatus.joinDevices[mm].deviceUnique == devUnique)
                {
                    YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[mm].deviceTag.deviceTag, ref devTag);
                    break;
                }
            }
            // A lookup of 0 returns an empty tag and is also logged as invalid.
            if (devUnique == 0)
            {
                Logger.Putlog("Invalid Device Unique:0", LogLevel.CLINT_FAULT);
            }
            return devTag;
        }

        /// <summary>
        /// get devRole by devUnique.
        /// </summary>
        /// <returns>returns devRole when found, else returns MNTDevRoles.Unknown</returns>
        public static MNTDevRoles GetDevRoleByDevUnique(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, ushort devUnique)
        {
            // The null test on joinDevices guards the scan. An unknown ID returns Unknown, which
            // DBDataMapToHistOverviewData sends down the field-device path.
            MNTDevRoles devRole = MNTDevRoles.Unknown;
            if (entDevJoinStatus.joinDevices != null)
                for (int mm = 0; mm < 550; mm++)
                {
                    if (entDevJoinStatus.joinDevices[mm].deviceUnique != 0 && entDevJoinStatus.joinDevices[mm].deviceUnique == devUnique)
                    {
                        devRole = (MNTDevRoles)entDevJoinStatus.joinDevices[mm].role;
                        break;
                    }
                }
            if (devUnique == 0)
            {
                Logger.Putlog("Invalid Device Unique:0", LogLevel.CLINT_FAULT);
            }
            return devRole;
        }

        //update one fdev, 
        public static void DBdataMapToOneFieldDev(Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_ENT_DEVICE_UAP_STATUS entDevUapStatus, Entity_ENT_ESTABLISHED_TOPOLOGY entEstTopology, Entity_ENT_NEIGHBOR_STATUS entNeighborStatus, Entity_ENT_GW_DISPERSION_STATUS entDispersionStatus, ref FieldDevData oldFieldDevData)
        {
            try
            {
                // Rebuilds one field device by tag from the same tables as
                // DBdataMapToFieldDevList, except candidates, which are not filled. Role 4 is not
                // excluded here. The inner scans have no empty-slot test, and none is needed
                // because devUnique is nonzero inside this branch.
                FieldDevData fieldDevData = new FieldDevData();
                // Only the tag is carried over from the old record. If the tag is no longer
                // joined, the caller gets a record with just the tag.
                fieldDevData.General.DevTag = oldFieldDevData.General.DevTag;

                ushort devUnique = GetDevUniqByDevTag(entDevJoinStatus, fieldDevData.General.DevTag);
                if (devUnique != 0)
                {
                    // Scans join slots 1 to 549 with no break. A repeated deviceUnique is
                    // processed once per slot, and the last slot's values win.
                    for (int jj = 1; jj < 550; jj++)
                    {
                        if (entDevJoinStatus.joinDevices[jj].deviceUnique == devUnique)
                        {
                            fieldDevData.General.DevEUI64 = entDevJoinStatus.joinDevices[jj].Eui64;
                            fieldDevData.General.NetworkID = entDevJoinStatus.joinDevices[jj].networkID;

                            // No break: the last status row for the device decides these fields.
                            for (int kk = 0; kk < 550; kk++)
                            {
                                if (entDevStatus.devicesStatus[kk].deviceUnique == devUnique)
                                {
                                    YFGW410IFCommonlAlgorithm.BytesToString(entDevStatus.devicesStatus[kk].revision, ref fieldDevData.General.RadioFirmwareVersion);
                                    GetFdevVendorAndModel((int)devUnique, entDevUapStatus, ref fieldDevData.General.DevVendor, ref fieldDevData.General.DevModelID, ref fieldDevData.General.SensorFirmwareVersion);
                                    fieldDevData.General.BatteryLife = entDevStatus.devicesStatus[kk].batteryLife;
                                    fieldDevData.General.BatteryLifeAlertFlag = (MNTAlertTypes)entDevStatus.devicesStatus[kk].batteryLifeAlert;
                                    fieldDevData.General.PowerSupplyStatus = (MNTPowerSupplyStatus)entDevStatus.devicesStatus[kk].powerStatus;
                                    fieldDevData.General.PowerSupplyStatusAlertFlag = (MNTAlertTypes)entDevStatus.devicesStatus[kk].powerStatusAlert;
                                    fieldDevData.DetailInfo.MinLatency = entDevStatus.devicesStatus[kk].hrcoLatencyMin;
                                    fieldDevData.DetailInfo.AvgLatency = entDevStatus.devicesStatus[kk].hrcoLatencyAve;
                                    fieldDevData.DetailInfo.MaxLatency = entDevStatus.devicesStatus[kk].hrcoLatencyMax;
                                }
                            }

                            fieldDevData.General.DevRole = (MNTDevRoles)entDevJoinStatus.joinDevices[jj].role;
                            for (int kk = 0; kk < 550; kk++)
                            {
                                if (entDevUapStatus.devUapStatus[kk].deviceUnique != 0 && entDevUapStatus.devUapStatus[kk].deviceUnique == devUnique)
                                {
                                    YFGW410IFCommonlAlgorithm.BytesToString(entDevUapStatus.devUapStatus[kk].VERSION, ref fieldDevData.General.SensorFirmwareVersion);
                                    fieldDevData.General.OpStatus = (MNTOpStatus)entDevUapStatus.devUapStatus[kk].publishStatus;
                                    break;
                                }
                            }

                            fieldDevData.General.JoinStatus = (MNTDevJoinStatus)entDevJoinStatus.joinDevices[jj].joinStatus;
                            fieldDevData.General.JoinCount = entDevJoinStatus.joinDevices[jj].joinCount;
                            fieldDevData.General.StartDate = TimeFunc.SwitchToUTCTimeFromTAI(entDevJoinStatus.joinDevices[jj].startDate);
                            fieldDevData.General.ISA100Version = entDevJoinStatus.joinDevices[jj].isa100Version;

                            // No break here either, so the last dispersion row for the device
                            // wins.
                            for (int kk = 0; kk < 1200; kk++)
                            {
                                if (entDispersionStatus.gwDispersions[kk].srcDeviceUnique == devUnique)
                                {
                                    fieldDevData.DetailInfo.MinUpdateInterval = entDispersionStatus.gwDispersions[kk].updateIntervalMin;
                                    fieldDevData.DetailInfo.MaxUpdateInterval = entDispersionStatus.gwDispersions[kk].updateIntervalMax;
                                    fieldDevData.DetailInfo.AvgUpdateInterval = entDispersionStatus.gwDispersions[kk].updateIntervalAve;
                                    fieldDevData.DetailInfo.PublishCount = entDispersionStatus.gwDispersions[kk].updateCount;
                                    fieldDevData.DetailInfo.LastUpdateTime = TimeFunc.SwitchToUTCTimeFromTAI(entDispersionStatus.gwDispersions[kk].lastUpdate);
                                }
                            }

                            // Parent tags are looked up as in FindandCopyTopology.
                            for (int kk = 0; kk < 550; kk++)
                            {
                                if (entEstTopology.devicesTopology[kk].deviceUnique == devUnique)
                                {
                                    fieldDevData.General.HopCount = entEstTopology.devicesTopology[kk].hopCount;
                                    fieldDevData.General.DuocastEnabled = System.Convert.ToBoolean(entEstTopology.devicesTopology[kk].duocastEnable);

                                    for (int mm = 0; mm < 550; mm++)
                                    {
                                        if (entDevJoinStatus.joinDevices[mm].deviceUnique != 0)
                                        {
                                            if (entEstTopology.devicesTopology[kk].primaryDeviceUnique == entDevJoinStatus.joinDevices[mm].deviceUnique)
                                            {
                                                YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[mm].deviceTag.deviceTag, ref fieldDevData.PrimaryStatus.RouterTag);
                                            }
                                            if (entEstTopology.devicesTopology[kk].secondaryDeviceUnique == entDevJoinStatus.joinDevices[mm].deviceUnique)
                                            {
                                                YFGW410IFCommonlAlgorithm.BytesToString(entDevJoinStatus.joinDevices[mm].deviceTag.deviceTag, ref fieldDevData.SecondaryStatus.RouterTag);
                                            }
                                        }
                                    }
                                }
                            }


                            // Primary and secondary link statistics are filled as in
                            // FindandCopyNeighbor, with the same RSSI_BASE shift.
                            for (int kk = 0; kk < 550; kk++)
                            {
                                if (entNeighborStatus.neighborDevices[kk].primaryDevice.deviceUnique == devUnique)
                                {
                                    fieldDevData.PrimaryStatus.RSQI = entNeighborStatus.neighborDevices[kk].primaryDevice.rsqi;
                                    fieldDevData.PrimaryStatus.RSSI = (short)(entNeighborStatus.neighborDevices[kk].primaryDevice.rssi + RSSI_BASE);
                                    fieldDevData.PrimaryStatus.RSSIAlertFlag = (MNTAlertTypes)entNeighborStatus.neighborDevices[kk].primaryDevice.rssiAlert;
                                    fieldDevData.PrimaryStatus.PER = entNeighborStatus.neighborDevices[kk].primaryDevice.perLong;
                                    fieldDevData.PrimaryStatus.PERAlertFlag = (MNTAlertTypes)entNeighborStatus.neighborDevices[kk].primaryDevice.perAlert;
                                    fieldDevData.PrimaryStatus.TotalPER = entNeighborStatus.neighborDevices[kk].primaryDevice.perAfterCounterReset;
                                    fieldDevData.PrimaryStatus.Error = entNeighborStatus.neighborDevices[kk].primaryDevice.dpduTxerrAfterCounterReset;
                                    fieldDevData.PrimaryStatus.Success = entNeighborStatus.neighborDevices[kk].primaryDevice.dpduTxAfterCounterReset;
                                }
                                if (entNeighborStatus.neighborDevices[kk].secondaryDevice.deviceUnique == devUnique)
                                {
                                    fieldDevData.SecondaryStatus.RSQI = entNeighborStatus.neighborDevices[kk].secondaryDevice.rsqi;
                                    fieldDevData.SecondaryStatus.RSSI = (short)(entNeighborStatus.neighborDevices[kk].secondaryDevice.rssi + RSSI_BASE);
                                    fieldDevData.SecondaryStatus.RSSIAlertFlag = (MNTAlertTypes)entNeighborStatus.neighborDevices[kk].secondaryDevice.rssiAlert;
                                    fieldDevData.SecondaryStatus.PER = entNeighborStatus.neighborDevices[kk].secondaryDevice.perLong;
                                    fieldDevData.SecondaryStatus.PERAlertFlag = (MNTAlertTypes)entNeighborStatus.neighborDevices[kk].secondaryDevice.perAlert;
                                    fieldDevData.SecondaryStatus.TotalPER = entNeighborStatus.neighborDevices[kk].secondaryDevice.perAfterCounterReset;
                                    fieldDevData.SecondaryStatus.Error = entNeighborStatus.neighborDevices[kk].secondaryDevice.dpduTxerrAfterCounterReset;
                                    fieldDevData.SecondaryStatus.Success = entNeighborStatus.neighborDevices[kk].secondaryDevice.dpduTxAfterCounterReset;
                                }
                            }
                        }
                    }
                }
                // The old record is replaced only if no exception occurred. On failure it is kept
                // unchanged.
                oldFieldDevData = fieldDevData;
            }
            catch (System.Exception exc)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.Message, LogLevel.CLINT_FAULT);
                Logger.Putlog(exc.StackTrace, LogLevel.CLINT_FAULT);
            }
        }
        #endregion

        #region Provisiong Apply
        /// <summary>
        /// busk provisiong:
        /// for every prepared device, copy EUI & JoinKey & vendorName & ProvisioningTime fron {@link ProvsioningData}  to {@link Entity_F_ENT_DEVICE_n}
        /// update <paramref name="entDevData"/> by <paramref name="pData"/>
        /// </summary>
        /// <returns>True:return 0 ; False:return -99</returns>
        public static int UpdateJoinKeyDataMapToDBData(ProvsioningData pData, Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_F_ENT_DEVICE_n entDevData)
        {
            // Returns 0 if at least one device was updated, otherwise -99. Devices not ticked, not
            // key-less or busy with OTA are skipped.
            int setRsp = -99;//99 "Unknown_Error"
            // Each ticked, key-less device that is not in an OTA phase gets its EUI, join key,
            // provisioner name and provisioning time written into its config record in entDevData.
            // Only that object is changed here.
            foreach (ProvsioningData.OperNetwork oitem in pData.OperNetList)
            {
                // A device is updated only while no over-the-air update is armed, started or
                // guarded for it.
                if (oitem.Checked && oitem.isFilelessOOBDev
                    && isOTAOperational(oitem.DeviceTag, entDevJoinStatus, entDevStatus))
                {
                    // The config record is found by exact tag. A missing tag is logged by
                    // GetDevIdxFromDBByTag, and the device is skipped.
                    int firstEmpty = GetDevIdxFromDBByTag(oitem.DeviceTag, entDevData);
                    if (firstEmpty >= 0)
                    {
                        // Copies exactly as many bytes as the config EUI and key arrays hold. The
                        // source arrays must be at least that long.
                        System.Array.Copy(Common.StringFunc.GetEUI64FromString(oitem.EUI64str), entDevData.configDeviceInfos[firstEmpty].Eui64, entDevData.configDeviceInfos[firstEmpty].Eui64.Length);
                        // A shorter Joinkey makes Array.Copy throw ArgumentException, and records
                        // written before this one stay changed.
                        System.Array.Copy(oitem.Joinkey, entDevData.configDeviceInfos[firstEmpty].joinKey, entDevData.configDeviceInfos[firstEmpty].joinKey.Length);
                        YFGW410IFCommonlAlgorithm.StringToBytes(oitem.ProvisionerName, ref entDevData.configDeviceInfos[firstEmpty].provisionName);
                        // ProvisionTime is converted to seconds by TimeFunc.GetUTCSecond before it
                        // is stored.
                        entDevData.configDeviceInfos[firstEmpty].provisioningTime = TimeFunc.GetUTCSecond(oitem.ProvisionTime, false);
                        setRsp = 0;
                    }
                }
            }

            return setRsp;
        }

        /// <summary>
        /// From applyList to DB correspondence item.
        /// </summary>
        public static int PorvApplyDataMapToDBData(ref ProvsioningData pData, Entity_F_ENT_DEVICE_n entDevData, ref System.Collections.Generic.List<ProvsioningData.ProvNetwork> applyList)
        {
            // Checks every ticked entry that has a target tag first, then writes EUI, key,
            // provisioner and time into the target config records. applyList is appended to, not
            // cleared. Every entry is checked against the single pData.NetworkID.
            int setRsp = 0;
            int firstEmpty = 0;

            foreach (ProvsioningData.ProvNetwork tmp in pData.ProvNetList)
            {
                if (tmp.Checked && tmp.TargDevTag.Length > 0)
                {
                    // Any nonzero join status for the target tag on this network counts as "tag in
                    // use". The whole batch is then refused before anything is written.
                    if (GetDevJoinStsByTag(tmp.TargDevTag, pData.NetworkID, pData.OperNetList) != 0)
                    {
                        // The first tag found in use ends the check. Later ticked entries are
                        // neither checked nor added to applyList.
                        setRsp = (int)MNTProvApplyResult.DeviceTagUsed;
                        break;
                    }
                    else
                    {
                        applyList.Add(tmp);
                    }

                }
            }
            // Writing happens only after every ticked entry has passed the check, so a rejected
            // batch leaves the config untouched. applyList is still filled up to the entry that
            // failed.
            if (setRsp == 0)
            {
                foreach (ProvsioningData.ProvNetwork u in applyList)
                {
                    // A target tag missing from the config table is logged and skipped, and the
                    // result stays 0.
                    firstEmpty = GetDevIdxFromDBByTag(u.TargDevTag, entDevData);
                    if (firstEmpty >= 0)
                    {
                        System.Array.Copy(Common.StringFunc.GetEUI64FromString(u.EUI64str), entDevData.configDeviceInfos[firstEmpty].Eui64, entDevData.configDeviceInfos[firstEmpty].Eui64.Length);
                        System.Array.Copy(u.Joinkey, entDevData.configDeviceInfos[firstEmpty].joinKey, entDevData.configDeviceInfos[firstEmpty].joinKey.Length);
                        YFGW410IFCommonlAlgorithm.StringToBytes(u.ProvisionerName, ref entDevData.configDeviceInfos[firstEmpty].provisionName);
                        entDevData.configDeviceInfos[firstEmpty].provisioningTime = TimeFunc.GetUTCSecond(u.ProvisionTime, false);
                    }
                }
            }

            return setRsp;
        }

        public static int PorvResetDataMapToDBData(ref ProvsioningData data, Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus, Entity_F_ENT_DEVICE_n entDevData)
        {
            // Clears the key data of every ticked joined device that is not in an OTA phase.
            // Unlike UpdateJoinKeyDataMapToDBData, it does not require isFilelessOOBDev. Returns 0
            // when at least one record was cleared, otherwise -99.
            int setRsp = -99;//99 "Unknown_Error"
            foreach (ProvsioningData.OperNetwork oitem in data.OperNetList)
            {
                if (oitem.Checked && isOTAOperational(oitem.DeviceTag, entDevJoinStatus, entDevStatus))
                {
                    int firstEmpty = GetDevIdxFromDBByTag(oitem.DeviceTag, entDevData);
                    if (firstEmpty >= 0)
                    {
                        // Clearing EUI, key, time and provisioner name turns the record back into
                        // an unbound slot. An all-zero EUI makes it available again in the tag
                        // list.
                        for (int j = 0; j < entDevData.configDeviceInfos[firstEmpty].Eui64.Length; j++)
                        {
                            entDevData.configDeviceInfos[firstEmpty].Eui64[j] = 0;
                        }

                        for (int j = 0; j < entDevData.configDeviceInfos[firstEmpty].joinKey.Length; j++)
                        {
                            entDevData.configDeviceInfos[firstEmpty].joinKey[j] = 0;
                        }

                        entDevData.configDeviceInfos[firstEmpty].provisioningTime = 0;
                        for (int j = 0; j < entDevData.configDeviceInfos[firstEmpty].provisionName.Length; j++)
                        {
                            entDevData.configDeviceInfos[firstEmpty].provisionName[j] = 0;
                        }
                        // joinKeyType is set to the Reinitialize reason for the cleared record.
                        entDevData.configDeviceInfos[firstEmpty].joinKeyType = (byte)MNTJoinKeyModificationReason.Reinitialize;
                        setRsp = 0;
                    }
                }
            }

            return setRsp;
        }
        #endregion

        #region Anciliary Jobs
        public static bool isOTAOperational(string devTagName, Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus)
        {
            // Example: a found status equal to Armed, Started or Guarded gives false, and any
            // other found status gives true.
            int otaStatus = GetOTAStatus(devTagName, entDevJoinStatus, entDevStatus);
            // -1 means the tag is not joined or has no status row. It is treated as not
            // operational.
            if (otaStatus == -1)
            {
                Logger.Putlog("!!!!Error!!!! when isOTAOperational, no found:: " + devTagName, LogLevel.CLINT_CRITI);
                return false;
            }
            else
            {
                // Both sides are compared as bytes, so only the low byte of otaStatus counts.
                if ((((byte)MNTDevOTAStatus.Armed == (byte)otaStatus)) || ((byte)MNTDevOTAStatus.Started == (byte)otaStatus)
                    || ((byte)MNTDevOTAStatus.Guarded == (byte)otaStatus))
                {
                    return false;
                }
            }
            return true;

        }

        private static int GetOTAStatus(string devTagName, Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus, Entity_ENT_DEVICE_STATUS entDevStatus)
        {
            // Returns the OTA status of the last status row with the tag's deviceUnique, or -1
            // when the tag is not joined or has no row.
            int rst = -1;
            ushort devUnique = GetDevUniqByDevTag(entDevJoinStatus, devTagName);
            if (devUnique != 0)
            {
                // No break: the last status row with this deviceUnique decides the result.
                for (int ii = 0; ii < 550; ii++)
                {
                    if (entDevStatus.devicesStatus[ii].deviceUnique == devUnique)
                    {
                        rst = entDevStatus.devicesStatus[ii].otaStatus;
                    }
                }
            }
            return rst;
        }

        private static int GetJoinStsFromDBByEui(ref byte[] eui, Entity_ENT_DEVICE_JOIN_STATUS entDevJoinStatus)
        {
            // Returns the join status of the first join slot below headUsedRecordMax whose EUI
            // equals eui, or -1 when none matches.
            int joinStatus = -1;

            for (int ii = 0; ii < entDevJoinStatus.head.headUsedRecordMax; ii++)
            {
                if (CompareEui(ref eui, ref entDevJoinStatus.joinDevices[ii].Eui64))
                {
                    joinStatus = entDevJoinStatus.joinDevices[ii].joinStatus;
                    break;
                }
            }
            return joinStatus;
        }

        private static bool CompareEui(ref byte[] eui1, ref byte[] eui2)
        {
            // Only 8-byte EUI-64 arrays can match. Any other length compares as different.
            if (eui1.Length != 8 || eui2.Length != 8)
            {
                // Example: a 6-byte array never compares equal, not even to an identical 6-byte
                // array.
                return false;
            }

            // Compares byte by byte and returns at the first difference.
            for (int ii = 0; ii < 8; ii++)
            {
                if (eui1[ii] != eui2[ii])
                {
                    return false;
                }
            }
            return true;
        }

        //find first item in list F_ENT_DEVICE with tagname, return the index; if not found return -1
        private static int GetDevIdxFromDBByTag(string devTagName, Entity_F_ENT_DEVICE_n entDevData)
        {
            // Returns the first config slot below headUsedRecordMax that has a nonzero role and
            // whose tag text equals devTagName. Otherwise it returns -1, which is logged at
            // CLINT_CRITI.
            int firstEmpty = -1;
            string configDevTag = "";

            for (int ii = 0; ii < entDevData.head.headUsedRecordMax; ii++)
            {
                if (entDevData.configDeviceInfos[ii].role != 0)
                {
                    YFGW410IFCommonlAlgorithm.BytesToString(entDevData.configDeviceInfos[ii].deviceTag.deviceTag, ref configDevTag);
                    // Matches the exact tag string, case-sensitive, and stops at the first config
                    // record found.
                    if ((configDevTag == devTagName) && (entDevData.configDeviceInfos[ii].role != 0))
                    {
                        firstEmpty = ii;
                        break;
                    }
                }
            }
            if (firstEmpty == -1)
            {
                Logger.Putlog("!!!!Error!!!! when GetDevIdxFromDBByTag, no found:: " + devTagName, LogLevel.CLINT_CRITI);
            }
            return firstEmpty;
        }

        //find first item in list F_ENT_DEVICE with eui, return the index; if not found return -1
        private static int GetDevIdxFromDBByEui(string DevEUI64str, Entity_F_ENT_DEVICE_n entDevData)
        {
            // Each config EUI is formatted with StringFunc.GetStringFromEUI64 and compared as
            // text, so DevEUI64str must be in exactly that format. A miss returns -1 without a log
            // line.
            int firstEmpty = -1;

            for (int ii = 0; ii < entDevData.head.headUsedRecordMax; ii++)
            {
                if (entDevData.configDeviceInfos[ii].role != 0 && DevEUI64str == Common.StringFunc.GetStringFromEUI64(entDevData.configDeviceInfos[ii].Eui64))
                {
                    firstEmpty = ii;
                    break;
                }
            }
            return firstEmpty;
        }

        //find DevStatus by devTagName
        private static int GetDevJoinStsByTag(string devTagName, ushort networkID, System.Collections.Generic.List<ProvsioningData.OperNetwork> OPdata)
        {
            // Matches tag and network ID exactly, case included, and returns the join status of
            // the first matching row.
            int rst = 0;
            foreach (ProvsioningData.OperNetwork oitem in OPdata)
            {
                if ((devTagName == oitem.DeviceTag) && (networkID == oitem.NetworkID))
                {
                    // Returns 0 when the tag is not on that network's list, which the caller reads
                    // as "free".
                    rst = (int)oitem.JoinStatus;
                    break;
                }
            }
            return rst;
        }
        #endregion
    }
}
