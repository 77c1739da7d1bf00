/*
 * Monitor-side gateway operations: each public method fills a request field of the accessor, calls
 * SendRecvDataToYFGW410 (which picks the message-processor call and the request or reply field by
 * operation type and code), then casts the reply field and passes it to MNTDataMapper to fill the
 * caller's ref data. The all-devices status and shared configuration replies stay in
 * ulMonAllDevsInfo and ulShareEntities after a refresh and are reused by the object read, the
 * provisioning methods, the history update and FillDeviceUniques, so those rely on an earlier read
 * having filled them. Firmware commands reuse one parameter field per command for every subnet.
 * The history update keeps the trend cache write pointers from call to call in trendInfo_old and
 * trendInfo_new.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using static Welbetor.IA.Field.ISA100.FWMC.Common.CommonDef;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// The Monitor's gateway operations built on the accessor's request buffers (allocated in
    /// ReInitAfterLogin) and on MNTDataMapper: the periodic refresh, the trend history, one
    /// device's details, the radio transmission state and the firmware download.
    /// </summary>
    public partial class MNTAccessor
    {
        /// <summary>
        /// Entity index of the minutely trend cache; it is both requested and passed to the mapper
        /// as the index of the records read from it.
        /// </summary>
        private const ushort MinutelyTrendCacheEntity = 890;
        /// <summary>
        /// Entity index of the hourly trend cache, used in the same two ways as the minutely one.
        /// </summary>
        private const ushort HourlyTrendCacheEntity = 891;
        /// <summary>
        /// Bytes at the start of each cache entity before the first record; a whole-cache read
        /// starts mapping after them, and GetCacheRecords cuts them off.
        /// </summary>
        private const uint TrendCacheHeaderSize = 16;

        /// <summary>
        /// Sends the request of this operation type and code with the request buffer the
        /// operation uses, and for reads stores the reply in the field kept for it. A pair not
        /// listed goes to the base accessor.
        /// </summary>
        protected override int SendRecvDataToYFGW410(byte opType, byte opCode)
        {
            // Stays 0 only if the chosen call returns 0; every branch assigns it.
            int ret = 0;
            // The outer switch picks the kind of exchange and the inner one the field used: reads
            // return their reply through ref into a kept field, writes and commands send a field
            // that the caller filled beforehand.
            switch (opType)
            {
                case (byte)OperationType.DataFromYFGW410:
                    switch (opCode)
                    {
                        case (byte)OperationCodeRead.UlCfgMonShareEntities:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulShareEntities);
                            break;
                        case (byte)OperationCodeRead.UlMonOneDevInfoEnts:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulMonOneDevInfo);
                            break;
                        case (byte)OperationCodeRead.UlMonAllDevsInfoEnts:
                            // The only read that sends a payload; trigeredByHand holds what
                            // GetMNT_AllInfo last set, so a read from GetFirmDownloadStatus sends
                            // that same value again.
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, this.trigeredByHand, ref this.ulMonAllDevsInfo);
                            break;
                        case (byte)OperationCodeRead.UlMonDownloadBFirmStatus:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulEntDeliveryService);
                            break;
                        case (byte)OperationCodeRead.UlMonDownloadSFirmStatus:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulEntUapDownStatus);
                            break;
                        case (byte)OperationCodeRead.UlMonDownloadRFirmStatus:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulEntDevDownStatus);
                            break;
                        case (byte)OperationCodeRead.READ_MON_DS_DEV_VERSION:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulDsVersion);
                            break;
                        case (byte)OperationCodeRead.MNTReadRadioStatus:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulMntReadRadioStatus);
                            break;
                        default:
                            // Read codes not handled here are passed to the base accessor.
                            ret = base.SendRecvDataToYFGW410(opType, opCode);
                            break;
                    }
                    break;
                case (byte)OperationType.DataToYFGW410:
                    switch (opCode)
                    {
                        case (byte)OperationCodeWrite.DlCfgMonShareEntities:
                            // Sends the whole shared-entities field back to the gateway; the
                            // provisioning methods change its device list through the mapper
                            // before calling this.
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.ulShareEntities);
                            break;
                        default:
                            ret = base.SendRecvDataToYFGW410(opType, opCode);
                            break;
                    }
                    break;
                case (byte)OperationType.CommandExecToYFGW410:
                    switch (opCode)
                    {
                        case (byte)OperationCodeCommandToYFGW410.ExecUploadTechInfo:
                            // Each command below sends the parameter field for that command, so a
                            // caller must set the field's members before asking for the command.
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.dsLoggetPara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecClearAllRecord:
                        case (byte)OperationCodeCommandToYFGW410.ExecSwitchActiveOrStandby:
                        case (byte)OperationCodeCommandToYFGW410.ExecResetGwCounter:
                        case (byte)OperationCodeCommandToYFGW410.ExecResetSmCounter:
                            // These four commands carry no payload.
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, null);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecChangeMaintenance:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.smonMaintenancePara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecReadGwObject:
                            // The only command whose reply is kept; ReadObjAttribute takes the
                            // attribute bytes from readObjAttr.
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, this.gwReadObjectPara, ref this.readObjAttr);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecDownloadGwFirmware:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.gwDownloadPara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecApplyGwFirmware:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.gwApplyPara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecDownloadDsFirmware:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.dsDownloadPara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecApplyDsFirmware:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.dsApplyPara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecReadDsVersion:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.dsVersionReadPara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecResetDs:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.dsResetPara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecResetSm:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.smResetPara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecSmOta:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.smOtaPara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecApplySmFirmware:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.smApplyPara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecDownloadSmFirmware:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.smDownloadPara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecGetLogInfo:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.logReadStart);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecOTACmd:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.smOtaPorvPara);
                            break;
                        case (byte)OperationCodeCommandToYFGW410.ExecEnableProv:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.smOtaEnablePara);
                            break;
                        default:
                            // Command codes not handled here are passed to the base accessor.
                            ret = base.SendRecvDataToYFGW410(opType, opCode);
                            break;
                    }
                    break;
                default:
                    // Unknown operation types are passed to the base accessor whole.
                    ret = base.SendRecvDataToYFGW410(opType, opCode);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// The refresh: the gateway time, the configuration shared with the Configurator, the
        /// status of every device and the concentrator objects are read and mapped into data,
        /// then the backbone devices' versions and the log page shown. The first failing read
        /// ends the refresh and its code is returned; data keeps what was mapped before.
        /// </summary>
        public int GetMNT_AllInfo(bool isTriggeredByHand, ref LocalData data, byte logPageNum, ref uint totalLogNum)
        {
            // Each public entry point logs its own name at debug level before doing anything.
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            int ret = 0;
            try
            {
                // Convert.ToByte gives 1 for true and 0 for false; the value goes out as the
                // payload of the all-devices read below.
                this.trigeredByHand.trigeredByHand = Convert.ToByte(isTriggeredByHand);

                // Status and time are read first; the gateway time and time offset are taken only
                // when that succeeds.
                ret = GetStatusAndTime();
                if (ret == 0)
                {
                    this.currYFGW410Time = GetUTCTime();
                    this.currTimeOffset = GetTimeOffset();
                    // Each later read runs only while ret is still 0, so the first failure skips
                    // the remaining reads.
                    ret = SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.UlCfgMonShareEntities);
                }
                if (ret == 0)
                {
                    ret = SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.UlMonAllDevsInfoEnts);
                }
                if (ret == 0)
                {
                    ret = MNTReadConcentratorEnt();
                }
                // Returning here skips every mapping step, so data is untouched when any of the
                // reads fails.
                if (ret != 0)
                {
                    return ret;
                }

                MonUploadAllDevsInfo allDevs = (MonUploadAllDevsInfo)this.ulMonAllDevsInfo;
                // The reply is passed through filterEntities before it is mapped, the same as in
                // GetFirmDownloadStatus.
                filterEntities(allDevs);
                CfgDownUploadMonShareEntities shared = (CfgDownUploadMonShareEntities)this.ulShareEntities;
                CfgDownUploadConcentratorObjects concen = (CfgDownUploadConcentratorObjects)this.ulMntConcenObj;
                // A single mapper call builds the whole local view from the device status reply,
                // the shared configuration and the concentrator objects; mntDataUnchanged is
                // passed along with them.
                MNTDataMapper.DBdataMapToLocalData(allDevs.yfgw410Status, allDevs.devJoinStatus, allDevs.devStatus, shared.config,
                    shared.isaNetworks, shared.area, shared.areaBBRObjects, shared.bbr,
                    shared.areaObjects, shared.device, shared.areaGroup, shared.areaGroupMember,
                    shared.areaComments, allDevs.yfgw510Status, allDevs.candidates, allDevs.devUapStatus, allDevs.establishTopology, allDevs.neighborStatus, allDevs.gwDispersionStatus, allDevs.ctrlSystemMode,
                    allDevs.dailyreport, allDevs.guiStatus, concen.concentratorObject, this.mntDataUnchanged, ref data);

                // The versions are shown where known; a failed version read does not fail the
                // refresh.
                if (Exec_ReadBBDevVersion(data) == 0 && GetResult_ReadBBDevVersion(ref data) == 0)
                {
                    // Runs only when both the version request and its result read return 0;
                    // otherwise the versions already held in data stay as they were.
                    MNTDataMapper.DbDataToBBDevVersion((Entity_L_ENT_DELIVERY_SERVICE)this.ulDsVersion, ref data);
                }

                // The method's result now comes from the log read, so a failed log page read is
                // returned even though data was refreshed.
                ret = GetLog(logPageNum, ref data.LogViewerList, ref totalLogNum);
            }
            catch (Exception e)
            {
                // An exception is logged and not rethrown; the method then returns the code held
                // at that moment, which is 0 if every read had already succeeded.
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
                Logger.Putlog(e.Message, LogLevel.DEBUG);
                Logger.Putlog(e.StackTrace, LogLevel.DEBUG);
            }
            return ret;
        }

        /// <summary>
        /// Reads the details of the device data names (by its tag) and replaces data with them.
        /// </summary>
        public int GetDevInfo(ref FieldDevData data)
        {
            // The exchange and mapping below run without any try block, so exceptions reach the
            // caller.
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            // The read sends no payload; only the reply is used.
            int ret = SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.UlMonOneDevInfoEnts);
            // On a failed read data is left as passed in.
            if (ret == 0)
            {
                MonUploadOneDevInfo oneDev = (MonUploadOneDevInfo)this.ulMonOneDevInfo;
                MNTDataMapper.DBdataMapToOneFieldDev(oneDev.devJoinStatus, oneDev.devStatus, oneDev.devUapStatus, oneDev.establishTopology,
                    oneDev.neighborStatus, oneDev.gwDispersionStatus, ref data);
            }
            // The code from the one-device read is returned as is.
            return ret;
        }

        /// <summary>
        /// Reads the radio transmission state of every subnet.
        /// </summary>
        public int GetProhibitRadioTransmissionData(ref RadioTransmissionData data)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            // No payload is sent; the state of all subnets comes back in one reply.
            int ret = SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.MNTReadRadioStatus);
            if (ret == 0)
            {
                Entity_SUBNET_RF_TRANSMISSION rfStatus = (Entity_SUBNET_RF_TRANSMISSION)this.ulMntReadRadioStatus;
                // A new list replaces any earlier one, so entries from a previous call never
                // remain.
                data.RadioTransmissionList = new List<RadioTransmissionData.RadioTransmissionNetworkData>();
                foreach (Entity_SUBNET_RF_TRANSMISSION.SubnetRF subnet in rfStatus.subnets)
                {
                    // Subnet entries with network ID 0 are skipped; for example IDs 1, 0 and 2
                    // give a list of two entries, for networks 1 and 2.
                    if (subnet.networkID == 0)
                    {
                        continue;
                    }
                    RadioTransmissionData.RadioTransmissionNetworkData netData = new RadioTransmissionData.RadioTransmissionNetworkData();
                    netData.usNetworkID = subnet.networkID;
                    // The gateway's status code is converted to the display value by
                    // GetRFStatusFromDBCode.
                    netData.radioTransmission = GetRFStatusFromDBCode(subnet.rfStatus);
                    data.RadioTransmissionList.Add(netData);
                }
            }
            // On a failed read the list in data is left as it was.
            return ret;
        }

        /// <summary>
        /// Sends the firmware file to the gateway, then asks it to download the firmware to the
        /// devices: radio firmware through the system manager and sensor firmware through the
        /// gateway (one request per subnet of devList), backbone firmware to the listed gateways
        /// and backbone routers.
        /// </summary>
        public int DownloadFirm(MNTFirmType firmType, ushort tsapID, ushort objectID, List<ResetDevData> devList, List<string> BackBoneDevTag, string LocalFirmFilePath)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            // The firmware file is transferred first; if that fails no download command is sent.
            int ret = msgProcessor.DownloadFile(LocalFirmFilePath);
            if (ret != 0)
            {
                return ret;
            }

            // A firmware type not listed sends no command and returns the 0 from the file
            // transfer.
            switch (firmType)
            {
                case MNTFirmType.FIRM_TYPE_ISA_RADIO:
                    // One request per subnet, all through the same smDownloadPara field; for an
                    // empty devList nothing is sent and 0 is returned.
                    foreach (ResetDevData subnet in devList)
                    {
                        // The network ID and the device slots are overwritten on each pass, so
                        // each request carries only its own subnet's devices.
                        this.smDownloadPara.networkID = subnet.subnetID;
                        FillDeviceUniques(subnet.devTagList, this.smDownloadPara.deviceUniqA);
                        ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecDownloadSmFirmware);
                        if (ret != 0)
                        {
                            // Leaves the foreach at the first failing subnet, so the remaining
                            // subnets get no request and that failure code is returned.
                            break;
                        }
                    }
                    break;
                case MNTFirmType.FIRM_TYPE_SENSOR:
                    foreach (ResetDevData subnet in devList)
                    {
                        this.gwDownloadPara.networkID = subnet.subnetID;
                        // Only sensor firmware requests carry the target TSAP and object IDs given
                        // by the caller.
                        this.gwDownloadPara.tsapID = tsapID;
                        this.gwDownloadPara.objectID = objectID;
                        FillDeviceUniques(subnet.devTagList, this.gwDownloadPara.deviceUniqA);
                        ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecDownloadGwFirmware);
                        if (ret != 0)
                        {
                            break;
                        }
                    }
                    break;
                case MNTFirmType.FIRM_TYPE_BB:
                    // Backbone devices are given by tag text, not by unique ID, and all of them go
                    // in one request.
                    FillDeviceTags(BackBoneDevTag, this.dsDownloadPara.deviceTagA);
                    ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecDownloadDsFirmware);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Applies (isCancel false) or cancels (isCancel true) a firmware download on the devices,
        /// per subnet for radio and sensor firmware, for the listed backbone devices otherwise.
        /// </summary>
        private int ApplyOrCancelDownload(MNTFirmType firmType, List<ResetDevData> devList, List<string> BackBoneDevTag, bool isCancel)
        {
            // A firmware type not listed sends nothing and returns 0.
            int ret = 0;
            // 1 asks the gateway to cancel the download and 0 to apply it; the same byte goes into
            // every request of this call.
            byte downloadCancel = Convert.ToByte(isCancel);
            switch (firmType)
            {
                case MNTFirmType.FIRM_TYPE_ISA_RADIO:
                    // Per subnet as in DownloadFirm: the shared smApplyPara is refilled each time
                    // and the loop stops at the first nonzero code.
                    foreach (ResetDevData subnet in devList)
                    {
                        this.smApplyPara.networkID = subnet.subnetID;
                        this.smApplyPara.downloadCancel = downloadCancel;
                        FillDeviceUniques(subnet.devTagList, this.smApplyPara.deviceUniqA);
                        ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecApplySmFirmware);
                        if (ret != 0)
                        {
                            break;
                        }
                    }
                    break;
                case MNTFirmType.FIRM_TYPE_SENSOR:
                    // Same per-subnet loop for sensor firmware, using gwApplyPara.
                    foreach (ResetDevData subnet in devList)
                    {
                        this.gwApplyPara.networkID = subnet.subnetID;
                        this.gwApplyPara.downloadCancel = downloadCancel;
                        FillDeviceUniques(subnet.devTagList, this.gwApplyPara.deviceUniqA);
                        ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecApplyGwFirmware);
                        if (ret != 0)
                        {
                            break;
                        }
                    }
                    break;
                case MNTFirmType.FIRM_TYPE_BB:
                    // Backbone devices again go by tag in a single request.
                    this.dsApplyPara.downloadCancel = downloadCancel;
                    FillDeviceTags(BackBoneDevTag, this.dsApplyPara.deviceTagA);
                    ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecApplyDsFirmware);
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Reads the devices of every firmware type with their versions, then the download state
        /// of the given type, into fwData.
        /// </summary>
        public int GetFirmDownloadStatus(MNTFirmType firmType, ref FwDownloadMgrData fwData)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            // A fresh all-devices read; it also replaces the ulMonAllDevsInfo reply that the other
            // methods reuse.
            int ret = SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.UlMonAllDevsInfoEnts);
            if (ret != 0)
            {
                return ret;
            }

            MonUploadAllDevsInfo allDevs = (MonUploadAllDevsInfo)this.ulMonAllDevsInfo;
            filterEntities(allDevs);
            // The device list is filled before the type-specific read, so fwData keeps it even
            // when that read fails.
            MNTDataMapper.GetDownloadDevList(allDevs.yfgw410Status, allDevs.yfgw510Status, allDevs.devJoinStatus, allDevs.devStatus, allDevs.devUapStatus, ref fwData);

            // A firmware type not listed leaves fwData with only the device list and returns 0.
            switch (firmType)
            {
                case MNTFirmType.FIRM_TYPE_ISA_RADIO:
                    ret = SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.UlMonDownloadRFirmStatus);
                    if (ret == 0)
                    {
                        // Radio download state is matched to devices through their join and status
                        // data.
                        MNTDataMapper.DBdataMapToDownloadMgr_Radio(allDevs.devJoinStatus, allDevs.devStatus, (Entity_L_ENT_DEVICE_DOWNLOAD_STATUS)this.ulEntDevDownStatus, ref fwData);
                    }
                    break;
                case MNTFirmType.FIRM_TYPE_SENSOR:
                    ret = SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.UlMonDownloadSFirmStatus);
                    if (ret == 0)
                    {
                        // Sensor download state also uses the devices' UAP status.
                        MNTDataMapper.DBdataMapToDownloadMgr_Sensor(allDevs.devJoinStatus, allDevs.devStatus, allDevs.devUapStatus, (Entity_L_ENT_UAP_DOWNLOAD_STATUS)this.ulEntUapDownStatus, ref fwData);
                    }
                    break;
                case MNTFirmType.FIRM_TYPE_BB:
                    ret = SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.UlMonDownloadBFirmStatus);
                    if (ret == 0)
                    {
                        Entity_L_ENT_DELIVERY_SERVICE delivery = (Entity_L_ENT_DELIVERY_SERVICE)this.ulEntDeliveryService;
                        // For backbone firmware the versions are mapped first, then the download
                        // state of the gateways and backbone routers.
                        MNTDataMapper.DbDataToDownloadBBDevVersion(delivery, ref fwData);
                        MNTDataMapper.DBdataMapToDownloadMgr_Backbone(allDevs.devJoinStatus, allDevs.devStatus, delivery, allDevs.yfgw510Status, ref fwData);
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Reads one attribute of an object of a field device into objAttr.
        /// </summary>
        public int ReadObjAttribute(string devTag, ushort tsapID, ushort objectID, ushort attributeID, ref byte[] objAttr)
        {
            // No refresh happens here, so the lookup below uses the device status reply from the
            // last all-devices read.
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            // The device is addressed by the unique ID found for its tag in the join status of
            // that reply.
            this.gwReadObjectPara.deviceUniq = MNTDataMapper.GetDevUniqByDevTag(((MonUploadAllDevsInfo)this.ulMonAllDevsInfo).devJoinStatus, devTag);
            this.gwReadObjectPara.tsapID = tsapID;
            this.gwReadObjectPara.objectID = objectID;
            this.gwReadObjectPara.attribute = attributeID;
            int ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecReadGwObject);
            if (ret == 0)
            {
                // objAttr is replaced by the reply's attribute array; on failure it keeps what the
                // caller passed in.
                objAttr = ((ReadObjectAttrData)this.readObjAttr).objAttr;
            }
            return ret;
        }

        /// <summary>
        /// Reads the OTA provisioning state and maps it, with the configured devices and the join
        /// state of the last refresh, into data.
        /// </summary>
        public int ReadProvData(ushort networkID, ref ProvsioningData data)
        {
            // Uses the configured devices and join state from earlier reads, as the summary notes.
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            // This read leaves its result in dlOTAInfo, which is cast below.
            int ret = MNTReadOTAInfo();
            if (ret == 0)
            {
                CfgDownUploadMonShareEntities shared = (CfgDownUploadMonShareEntities)this.ulShareEntities;
                // The networkID given is only stored in data; it is not sent with the read.
                data.NetworkID = networkID;
                MNTDataMapper.DBdataMapToProvData((Entity_ENT_PROVISIONING_NETWORK)this.dlOTAInfo, shared.device,
                    ((MonUploadAllDevsInfo)this.ulMonAllDevsInfo).devJoinStatus, shared.isaNetworks, ref data);
            }
            return ret;
        }

        /// <summary>
        /// Adds the checked devices of data to the configured devices, writes them to the gateway
        /// and starts their OTA provisioning. A refusal of the mapping (a tag already used) is
        /// returned without anything being sent.
        /// </summary>
        public int ApplyProvData(ref ProvsioningData data)
        {
            // Starts from the shared configuration of the last refresh, with no new read.
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            CfgDownUploadMonShareEntities shared = (CfgDownUploadMonShareEntities)this.ulShareEntities;
            List<ProvsioningData.ProvNetwork> applyList = new List<ProvsioningData.ProvNetwork>();
            // The mapper checks the chosen devices, adds them to the configured device list and
            // returns in applyList the devices to provision.
            int ret = MNTDataMapper.PorvApplyDataMapToDBData(ref data, shared.device, ref applyList);
            if (ret == 0)
            {
                // Writes the changed shared configuration back before provisioning, so the gateway
                // knows the devices when the OTA command arrives.
                ret = SendRecvDataToYFGW410((byte)OperationType.DataToYFGW410, (byte)OperationCodeWrite.DlCfgMonShareEntities);
            }
            if (ret == 0)
            {
                // Prepares the OTA command's parameters from the network ID of data and applyList;
                // the command then sends smOtaPorvPara.
                FillParameterForProv(data.NetworkID, applyList);
                ret = SendRecvDataToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommandToYFGW410.ExecOTACmd);
            }
            // The first nonzero code of the mapping, the write or the command is returned.
            return ret;
        }

        /// <summary>
        /// Clears the join keys of the checked devices of data in the configured devices and
        /// writes them to the gateway.
        /// </summary>
        public int ResetProvData(ref ProvsioningData data)
        {
            // Uses the device status and shared configuration of the last refresh; nothing is read
            // here.
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            CfgDownUploadMonShareEntities shared = (CfgDownUploadMonShareEntities)this.ulShareEntities;
            MonUploadAllDevsInfo allDevs = (MonUploadAllDevsInfo)this.ulMonAllDevsInfo;
            // A nonzero result from the mapper is returned without writing anything.
            int ret = MNTDataMapper.PorvResetDataMapToDBData(ref data, allDevs.devJoinStatus, allDevs.devStatus, shared.device);
            if (ret == 0)
            {
                // The cleared join keys reach the gateway only through this write of the whole
                // shared configuration.
                ret = SendRecvDataToYFGW410((byte)OperationType.DataToYFGW410, (byte)OperationCodeWrite.DlCfgMonShareEntities);
            }
            return ret;
        }

        /// <summary>
        /// Unique IDs of the tagged devices (from the last status read) into the request's slots;
        /// the other slots are cleared.
        /// </summary>
        private void FillDeviceUniques(List<string> devTagList, ushort[] deviceUniqA)
        {
            // The same request field is reused for each subnet, so all slots are zeroed first and
            // no ID from the previous subnet stays.
            Array.Clear(deviceUniqA, 0, deviceUniqA.Length);
            // The unique IDs come from the last all-devices reply, not from a new read.
            MonUploadAllDevsInfo allDevs = (MonUploadAllDevsInfo)this.ulMonAllDevsInfo;
            // Bounded by both lengths: with 5 slots and 2 tags, slots 0 and 1 get IDs and slots 2
            // to 4 stay 0; tags beyond the slot count are dropped.
            for (int i = 0; i < devTagList.Count && i < deviceUniqA.Length; i++)
            {
                deviceUniqA[i] = MNTDataMapper.GetDevUniqByDevTag(allDevs.devJoinStatus, devTagList[i]);
            }
        }

        /// <summary>
        /// Tags into the request's tag slots; the other slots are cleared.
        /// </summary>
        private void FillDeviceTags(List<string> devTagList, DeviceTag[] deviceTagA)
        {
            // Every tag slot's bytes are zeroed first, so a shorter list leaves no tag from an
            // earlier request.
            for (int i = 0; i < deviceTagA.Length; i++)
            {
                Array.Clear(deviceTagA[i].deviceTag, 0, deviceTagA[i].deviceTag.Length);
            }
            // Tags beyond the number of slots are not sent.
            for (int i = 0; i < devTagList.Count && i < deviceTagA.Length; i++)
            {
                // StringToBytes writes each tag into that slot's byte array.
                YFGW410IFCommonlAlgorithm.StringToBytes(devTagList[i], ref deviceTagA[i].deviceTag);
            }
        }

        /// <summary>
        /// Brings the trend history up to date. The trend cache pointers, trend tags and daily
        /// report are read; the daily report gives the sequence range kept (GetMinMaxSeqNo).
        /// When only the caches grew since the last update, only the new cache bytes are read and
        /// only records outside the range held are added; otherwise both caches are read whole
        /// and the history is rebuilt. Records outside the range are then dropped.
        /// GlobalSysData.isTrendDataUpdateDone is false while this runs.
        /// </summary>
        public int UpdateHistoryDetailData(ref HistoryDetailData histDetailData)
        {
            // The flag below is set false before anything else and set back to true in the finally
            // block, even after a failure or exception.
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
            int ret = 0;
            GlobalSysData.isTrendDataUpdateDone = false;
            try
            {
                // Held as an object so it can be passed by ref to the read and cast back
                // afterwards.
                object dailyReport = new Entity_ENT_DAILY_REPORT();
                // The command semaphore is held only across the three reads below, so other
                // gateway commands wait during them, and it is released even if a read throws.
                YFGWLock.CommandSemaphore.WaitOne();
                try
                {
                    ret = MNTReadTrendCache();
                    if (ret == 0)
                    {
                        ret = MNTReadTrendTag(ref this.ulEntTrendTag);
                    }
                    if (ret == 0)
                    {
                        ret = MNTReadDailyReport(ref dailyReport);
                    }
                }
                finally
                {
                    YFGWLock.CommandSemaphore.Release();
                }
                // A failed read returns before the history or the kept pointers are touched.
                if (ret != 0)
                {
                    return ret;
                }

                MNTReadTrendCacheStruct cacheInfo = (MNTReadTrendCacheStruct)this.ulMntReadTrendCache;
                Entity_F_ENT_TRENDTAG entTrendTag = (Entity_F_ENT_TRENDTAG)this.ulEntTrendTag;
                // The gateway status comes from the last all-devices read, not from a read made
                // here.
                Entity_ENT_YFGW410_STATUS entYFGW410Sts = ((MonUploadAllDevsInfo)this.ulMonAllDevsInfo).yfgw410Status;
                uint minSeqNo = 0;
                uint maxSeqNo = 0;
                // The range kept comes from the daily report together with the cache pointers just
                // read.
                GetMinMaxSeqNo((Entity_ENT_DAILY_REPORT)dailyReport, cacheInfo, ref minSeqNo, ref maxSeqNo);

                // The new write pointers are recorded first; trendInfo_old holds those of the last
                // successful update.
                this.trendInfo_new.LastPtrOfMinuCache = cacheInfo.lastPTRofMinutely;
                this.trendInfo_new.LastPtrOfHourCache = cacheInfo.lastPTRofHourly;
                List<ushort> updateMinuEntIndexList = new List<ushort>();
                List<ushort> updateHourEntIndexList = new List<ushort>();
                // A cache is listed for reading only when its write pointer moved since that
                // update; an unchanged cache is left out.
                if (this.trendInfo_new.LastPtrOfMinuCache != this.trendInfo_old.LastPtrOfMinuCache)
                {
                    updateMinuEntIndexList.Add(MinutelyTrendCacheEntity);
                }
                if (this.trendInfo_new.LastPtrOfHourCache != this.trendInfo_old.LastPtrOfHourCache)
                {
                    updateHourEntIndexList.Add(HourlyTrendCacheEntity);
                }

                List<uint> minAddSeqNoList = new List<uint>();
                List<uint> maxAddSeqNoList = new List<uint>();
                // Decides between adding only the new records to the history held and rebuilding
                // it from both whole caches.
                if (IsOnlyPartOfTrendCacheNeeded(histDetailData, updateMinuEntIndexList, updateHourEntIndexList))
                {
                    // Compares the sequence range held with the new one to get the ranges still to
                    // be added; only the minutely mapping uses them.
                    GetAddSeqNoList(histDetailData.GetMinSeqNo(), histDetailData.GetMaxSeqNo(), minSeqNo, maxSeqNo, ref minAddSeqNoList, ref maxAddSeqNoList);

                    // Has one slot per cache listed, so 0 or 1; with none listed the loops below
                    // do nothing.
                    byte[][] minuRecArray = new byte[updateMinuEntIndexList.Count][];
                    List<TrendRecordsInfo> minuRecsInfoList = new List<TrendRecordsInfo>();
                    if (updateMinuEntIndexList.Count > 0)
                    {
                        ret = GetMinuTrendRecords(updateMinuEntIndexList, ref minuRecArray, ref minuRecsInfoList);
                    }
                    // The loop runs only while ret is 0, so a failed cache read maps nothing.
                    for (int i = 0; ret == 0 && i < minuRecArray.Length; i++)
                    {
                        MNTDataMapper.DBDataMapToMinutelyHistDetailData(entYFGW410Sts, entTrendTag, minuRecArray[i], minuRecsInfoList[i].EntityIndex, minuRecsInfoList[i].StartOffset,
                            minAddSeqNoList, maxAddSeqNoList, ref histDetailData);
                    }

                    byte[][] hourRecArray = new byte[updateHourEntIndexList.Count][];
                    List<TrendRecordsInfo> hourRecsInfoList = new List<TrendRecordsInfo>();
                    // The hourly cache is read only if the minutely step succeeded.
                    if (ret == 0 && updateHourEntIndexList.Count > 0)
                    {
                        ret = GetHourTrendRecords(updateHourEntIndexList, ref hourRecArray, ref hourRecsInfoList);
                    }
                    for (int i = 0; ret == 0 && i < hourRecArray.Length; i++)
                    {
                        // Each hourly block is mapped from the offset where its new records start.
                        MNTDataMapper.DBDataMapToHourlyHistDetailData(entTrendTag, hourRecArray[i], hourRecsInfoList[i].EntityIndex, hourRecsInfoList[i].StartOffset, ref histDetailData);
                    }
                }
                else
                {
                    // For a rebuild the whole kept range, minSeqNo to maxSeqNo, is the single
                    // range added.
                    minAddSeqNoList.Add(minSeqNo);
                    maxAddSeqNoList.Add(maxSeqNo);
                    List<ushort> minuEntIndexList = new List<ushort> { MinutelyTrendCacheEntity };
                    List<ushort> hourEntIndexList = new List<ushort> { HourlyTrendCacheEntity };
                    byte[][] minuEntArray = new byte[1][];
                    byte[][] hourEntArray = new byte[1][];
                    // Both whole caches are read before anything is cleared.
                    ret = GetMinuTrendEntities(minuEntIndexList, ref minuEntArray);
                    if (ret == 0)
                    {
                        ret = GetHourTrendEntities(hourEntIndexList, ref hourEntArray);
                    }
                    if (ret == 0)
                    {
                        // Cleared only after both reads succeed, so a failed read leaves the old
                        // history in place.
                        histDetailData.Clear();
                        // Records are taken from after the header up to the write pointer and
                        // mapped from offset TrendCacheHeaderSize.
                        MNTDataMapper.DBDataMapToMinutelyHistDetailData(entYFGW410Sts, entTrendTag,
                            GetCacheRecords(minuEntArray[0], this.trendInfo_new.LastPtrOfMinuCache), MinutelyTrendCacheEntity, TrendCacheHeaderSize,
                            minAddSeqNoList, maxAddSeqNoList, ref histDetailData);
                        MNTDataMapper.DBDataMapToHourlyHistDetailData(entTrendTag,
                            GetCacheRecords(hourEntArray[0], this.trendInfo_new.LastPtrOfHourCache), HourlyTrendCacheEntity, TrendCacheHeaderSize, ref histDetailData);
                    }
                }

                if (ret == 0)
                {
                    // Records outside the kept range are dropped and the minutely lists sorted, on
                    // both paths.
                    histDetailData.DeleteSeqNoOutOfRange(minSeqNo, maxSeqNo);
                    histDetailData.SortYFGWMinutelyData();
                    histDetailData.SortBBRMinutelyData();
                    histDetailData.SortDevMinutelyData();
                    // The pointers are saved only on success, so after a failure the next call
                    // compares against the last good pointers and retries the same records.
                    this.trendInfo_old.LastPtrOfMinuCache = this.trendInfo_new.LastPtrOfMinuCache;
                    this.trendInfo_old.LastPtrOfHourCache = this.trendInfo_new.LastPtrOfHourCache;
                }
            }
            catch (Exception e)
            {
                // An exception is logged and swallowed; the method returns the code held at that
                // moment.
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.DEBUG);
                Logger.Putlog(e.Message, LogLevel.DEBUG);
                Logger.Putlog(e.StackTrace, LogLevel.DEBUG);
            }
            finally
            {
                // Set back to true whatever the outcome, so readers of the flag do not wait
                // forever after a failure.
                GlobalSysData.isTrendDataUpdateDone = true;
            }
            return ret;
        }

        /// <summary>
        /// The records of a whole cache entity: the bytes after its 16-byte header up to the
        /// cache's write pointer.
        /// </summary>
        private static byte[] GetCacheRecords(byte[] cacheEntity, uint lastPtr)
        {
            // The end is clamped to the buffer: with lastPtr 100 and a 120-byte entity, end is 100
            // and 84 bytes of records are copied; with lastPtr 200 and 80 bytes, end is 80 and 64
            // bytes are copied.
            uint end = Math.Min(lastPtr, (uint)cacheEntity.Length);
            // A pointer at or inside the header, for example 10, means there are no records yet,
            // so an empty array is returned.
            if (end <= TrendCacheHeaderSize)
            {
                return new byte[0];
            }
            byte[] records = new byte[end - TrendCacheHeaderSize];
            // The records start right after the 16-byte header and are copied to the start of the
            // new array.
            Array.Copy(cacheEntity, TrendCacheHeaderSize, records, 0, records.Length);
            return records;
        }
    }
}
