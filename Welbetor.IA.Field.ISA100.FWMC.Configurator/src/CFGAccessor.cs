/*
 * Moves a LocalData configuration to and from a gateway through the base class's msgProcessor,
 * using request and reply records that are built once and then reused. ReInitAfterLogin has to run
 * first, because it allocates every download record with its nested buffers and sets each upload
 * slot to an empty record. UploadConfig reads five records in a fixed order and maps them into
 * LocalData. DownloadConfig reads general info, maps LocalData over the last uploaded records into
 * the download records, notes which entity indices changed, writes the five records and then sends
 * the apply command that CMDApplyCofig builds. The apply stage and its result flags can be read
 * afterwards, and the remaining methods read time, status and license data. Every call returns the
 * transport's int result, and the code treats 0 as success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Holds both halves of each transfer: the dl fields are filled locally and sent, and the ul
    /// fields are overwritten by replies. The ul fields also serve as the comparison baseline for
    /// the next download, so an upload normally comes before a download.
    /// </summary>
    public class CFGAccessor : RmtAccessor
    {
        /// <summary>
        /// Download records are created only in ReInitAfterLogin and then refilled in place by the
        /// mapper on every download, so their nested arrays keep the lengths given there.
        /// </summary>
        private CfgDownUploadEntitySet dlCfgEntitySet;
        private CfgDownUploadInputReg dlInputRegister;
        private CfgDownUploadConcentratorObjects dlConcenObj;
        private CfgDownUploadDispersionAndCFObjects dlDisAndCFObj;
        private CfgDownUploadMonShareEntities dlShareEntities;
        private YFGW410UTCTime dlYfgw410SysTime;
        private CmdAllCfgApplyPara allCfgApplyPara;
        /// <summary>
        /// Typed as object so they can be passed by ref to SendRecvPayloadToYFGW410, which fills
        /// them with the reply. Callers cast them back to the concrete record type they were
        /// created with.
        /// </summary>
        private object ulCfgEntitySet;
        private object ulDisAndCFObj;
        private object ulInputReg;
        private object ulConcenObj;
        private object ulShareEntities;
        private object ulCfgApplyStage;
        //for OTA
        private object ulCFGReadRDLicenseResult;
        private Entity_F_ENT_DEVICE_n deviceEntBakForOTA;
        private List<int> imageDBExisting = new List<int>();
        private List<int> imageEntityChanged = new List<int>();
        /// <summary>
        /// Filled by CFGDataMapper.RecordChangedEntityIndex during DownloadConfig, then shifted and
        /// copied into the apply command by CMDApplyCofig. It is cleared before each recording.
        /// </summary>
        private List<ushort> changedEntityIndex = new List<ushort>();
        private uint lastUpdateTimeForOTA;
        /// <summary>
        /// Set from the gateway's general info in DownloadConfig. CMDApplyCofig uses it to choose
        /// the direction of the entity index shift.
        /// </summary>
        private bool newerConfig;
        private object ulCfgReadGeneralInfo;
        private object ulCfgReadReserved2;
        private CFGWriteReservedStruct dlCfgWriteReserved;
        private CFGExecCmdReservedStruct dlCfgExecCmdReserved;
        private object dlCFGReadReserved;
        public CFGAccessor()
        {

        }

        /// <summary>
        /// Must be called before any transfer, since every record field is null until this runs.
        /// Calling it again replaces all records, which discards the last upload baseline. Every
        /// nested array is allocated here so that mapping and sending later find fixed-length
        /// buffers in place.
        /// </summary>
        public void ReInitAfterLogin()
        {
            dlCfgEntitySet = new CfgDownUploadEntitySet();
            // Struct elements of these arrays start with null inner arrays, which is why each of
            // the loops below allocates the byte or UInt16 buffers one element at a time.
            dlCfgEntitySet.acl.acls = new Entity_F_ENT_ACl_n.AclItems[30];
            dlCfgEntitySet.hoppingPattern.hoppingPattern = new Entity_F_ENT_HOPPING_PATTERN_n.HoppingPatterns[8];
            for (int i = 0; i < dlCfgEntitySet.hoppingPattern.hoppingPattern.Length; ++i)
            {
                dlCfgEntitySet.hoppingPattern.hoppingPattern[i].hoppingPaternA = new byte[11];
            }
            dlCfgEntitySet.cfFiles.cfInfos = new Entity_F_ENT_CF_FILES_n.CFInfo[100];
            for (int i = 0; i < 100; ++i)
            {
                dlCfgEntitySet.cfFiles.cfInfos[i].deviceName = new byte[33];
                dlCfgEntitySet.cfFiles.cfInfos[i].vendorID = new byte[17];
                dlCfgEntitySet.cfFiles.cfInfos[i].modelID = new byte[17];
                dlCfgEntitySet.cfFiles.cfInfos[i].softwareRev = new byte[17];
            }
            dlCfgEntitySet.holdingRegister.holdingReg = new RegItem[5000];
            dlCfgEntitySet.profinetMapping.itemList = new Entity_F_ENT_PROFI_MAPPING_n.ProfinetInputItem[520];

            dlInputRegister = new CfgDownUploadInputReg();
            dlInputRegister.inputRegister.inputReg = new RegItem[6500];

            dlConcenObj = new CfgDownUploadConcentratorObjects();
            dlConcenObj.concentratorObject.concentratorInfos = new Entity_F_ENT_CONCENTRATOR_OBJECTS_n.ConcentratorInfo[1000];
            for (int i = 0; i < 1000; ++i)
            {
                dlConcenObj.concentratorObject.concentratorInfos[i].parametersA = new UInt16[34];
            }
            dlDisAndCFObj = new CfgDownUploadDispersionAndCFObjects();
            dlDisAndCFObj.dispersionObject.dispersionInfos = new Entity_F_ENT_DISPERSION_OBJECTS_n.DispersionInfo[500];
            dlDisAndCFObj.cfObject.cfObjects = new Entity_F_ENT_CF_OBJECTS_n.CfObject[1000];
            // Both arrays are handled in this one loop up to 500, the dispersion array's length.
            // The loop after it finishes the cfObjects buffers for indices 500 to 999.
            for (int i = 0; i < 500; ++i)
            {
                dlDisAndCFObj.cfObject.cfObjects[i].blockDescription = new byte[33];

                dlDisAndCFObj.dispersionObject.dispersionInfos[i].parametersA = new UInt16[34];
            }
            for (int i = 500; i < dlDisAndCFObj.cfObject.cfObjects.Length; ++i)
            {
                dlDisAndCFObj.cfObject.cfObjects[i].blockDescription = new byte[33];
            }
            dlShareEntities = new CfgDownUploadMonShareEntities();
            dlShareEntities.config.deviceTag.deviceTag = new byte[20];
            dlShareEntities.bbr.BBRConfigInfos = new Entity_F_ENT_BBR_n.ConfigBBRInfo[40];
            for (int i = 0; i < dlShareEntities.bbr.BBRConfigInfos.Length; i++)
            {
                dlShareEntities.bbr.BBRConfigInfos[i].bbrConfigPassword = new byte[17];
                dlShareEntities.bbr.BBRConfigInfos[i].deviceTag.deviceTag = new byte[20];
            }

            dlShareEntities.device.configDeviceInfos = new Entity_F_ENT_DEVICE_n.ConfigDeviceInfo[500];
            for (int i = 0; i < dlShareEntities.device.configDeviceInfos.Length; i++)
            {
                dlShareEntities.device.configDeviceInfos[i].deviceTag.deviceTag = new byte[20];
                dlShareEntities.device.configDeviceInfos[i].Eui64 = new byte[8];
                dlShareEntities.device.configDeviceInfos[i].joinKey = new byte[16];
                dlShareEntities.device.configDeviceInfos[i].provisionName = new byte[33];
            }

            dlShareEntities.area.areaInfos = new Entity_F_ENT_AREA_n.AreaInfo[20];
            for (int i = 0; i < dlShareEntities.area.areaInfos.Length; i++)
            {
                dlShareEntities.area.areaInfos[i].areaName = new byte[17];
                dlShareEntities.area.areaInfos[i].description = new byte[201];
            }

            dlShareEntities.areaBBRObjects.BBRObjects = new Entity_F_ENT_AREA_BBR_OBJECTS_n.BBRObject[50];
            dlShareEntities.areaObjects.objectsInfo = new Entity_F_ENT_AREA_OBJECTS_n.Object[600];
            dlShareEntities.areaComments.comments = new Entity_F_ENT_AREA_COMMENTS_n.Comment[100];
            for (int i = 0; i < dlShareEntities.areaComments.comments.Length; i++)
            {
                dlShareEntities.areaComments.comments[i].comment = new byte[17];
            }
            dlShareEntities.areaGroup.groups = new Entity_F_ENT_AREA_GROUPS_n.Group[100];
            dlShareEntities.areaGroupMember.groupMembers = new Entity_F_ENT_AREA_GROUPMEMBER_n.GroupMember[500];

            dlShareEntities.isaNetworks.isaNetworkInfo = new Entity_F_ENT_ISA_NETWORKS_n.NetworkInfo[20];
            for (int i = 0; i < dlShareEntities.isaNetworks.isaNetworkInfo.Length; i++)
            {
                dlShareEntities.isaNetworks.isaNetworkInfo[i].description = new byte[201];
            }

            // The apply parameters hold 1000 device tag slots, 80 BBR tag slots and 2 gateway tag
            // slots. CMDApplyCofig clears exactly these counts, so the sizes here and the clearing
            // loops there must stay equal.
            allCfgApplyPara = new CmdAllCfgApplyPara();
            allCfgApplyPara.updatedEntityIdsA = new UInt16[100];
            allCfgApplyPara.restartNetworkIdA = new UInt16[20];
            allCfgApplyPara.routerChangedNetworkIdA = new UInt16[20];
            allCfgApplyPara.deviceTag = new DeviceTag[1000];
            for (int i = 0; i < 1000; ++i)
            {
                allCfgApplyPara.deviceTag[i].deviceTag = new byte[20];
            }
            allCfgApplyPara.bbrTag = new DeviceTag[80];
            for (int i = 0; i < 80; ++i)
            {
                allCfgApplyPara.bbrTag[i].deviceTag = new byte[20];
            }
            allCfgApplyPara.yfgw410Tag = new DeviceTag[2];
            for (int i = 0; i < 2; ++i)
            {
                allCfgApplyPara.yfgw410Tag[i].deviceTag = new byte[20];
            }
            dlYfgw410SysTime = new YFGW410UTCTime();
            // Empty upload records act as the baseline when DownloadConfig runs before any
            // successful upload.
            ulCfgEntitySet = new CfgDownUploadEntitySet();
            ulInputReg = new CfgDownUploadInputReg();
            ulConcenObj = new CfgDownUploadConcentratorObjects();
            ulDisAndCFObj = new CfgDownUploadDispersionAndCFObjects();
            ulShareEntities = new CfgDownUploadMonShareEntities();
            ulCfgApplyStage = new CfgUpStageNumber();
            ulCfgReadGeneralInfo = new CFGReadGeneralInfo();
            ulCfgReadReserved2 = new CFGReadReserved2Struct();
            dlCfgWriteReserved = new CFGWriteReservedStruct();
            dlCfgExecCmdReserved = new CFGExecCmdReservedStruct();
            //for OTA
            ulCFGReadRDLicenseResult = new L_ENT_DB_PUBLIC();
            dlCFGReadReserved = new CFGReadReservedStruct();
        }

        /// <summary>
        /// Classifies a tag by lookup order. It first compares the tag with the gateway's own tag,
        /// then with every BBR tag in every subnet. Any other tag, including one not found
        /// anywhere, counts as an ordinary device. For example, a tag that matches a BBR in the
        /// second subnet returns CDMT_BBR, and a misspelled tag returns CDMT_DEV.
        /// </summary>
        private CFGDevMacroType GetDevType(LocalData data, string tag)
        {
            if (tag == data.YFGW410Settings.DeviceTag)
            {
                return CFGDevMacroType.CDMT_YFGW;
            }
            foreach (Subnet subnet in data.ISANetwork.SubnetList)
            {
                foreach (Subnet.BBR bbr in subnet.BBRList)
                {
                    if (bbr.BBRTag == tag)
                    {
                        return CFGDevMacroType.CDMT_BBR;
                    }
                }
            }
            return CFGDevMacroType.CDMT_DEV;
        }

        /// <summary>
        /// Rebuilds the reused apply record from scratch and sends it without waiting for a
        /// response. Gateway tags, downloaded BBRs and downloaded devices go into their own tag
        /// arrays in list order. Deleted BBRs and deleted devices are then appended after them in
        /// the same arrays. The caller must keep the totals within 2 gateway, 80 BBR and 1000
        /// device slots, or the array index throws.
        /// </summary>
        private int CMDApplyCofig(List<UInt16> downloadSubnetList, List<string> downloadDevList, List<string> deletedBBRList, List<string> deletedDevList, List<UInt16> changedSubentList, LocalData data)
        {
            Logger.Putlog(string.Format("Invoke operation: {0}", System.Reflection.MethodBase.GetCurrentMethod()), LogLevel.Info);
            Logger.Putlog(String.Format("==Download Reset Para0 downNetNum {0}, downDevNum {1}, delBBrNum {2}, delDevNum {3}, chanNetNum{4}", downloadSubnetList.Count, downloadDevList.Count, deletedBBRList.Count, deletedDevList.Count, changedSubentList.Count), LogLevel.Info);

            // Clearing is needed because the record persists between downloads. Without it, tags
            // and ids from an earlier apply would stay in the trailing slots.
            allCfgApplyPara.yfgw410Restart = 0;
            System.Array.Clear(allCfgApplyPara.updatedEntityIdsA, 0, 100);
            System.Array.Clear(allCfgApplyPara.restartNetworkIdA, 0, 20);
            System.Array.Clear(allCfgApplyPara.routerChangedNetworkIdA, 0, 20);
            for (int i = 0; i < 1000; ++i)
            {
                System.Array.Clear(allCfgApplyPara.deviceTag[i].deviceTag, 0, allCfgApplyPara.deviceTag[i].deviceTag.Length);
            }
            for (int i = 0; i < 80; ++i)
            {
                System.Array.Clear(allCfgApplyPara.bbrTag[i].deviceTag, 0, allCfgApplyPara.bbrTag[i].deviceTag.Length);
            }
            for (int i = 0; i < 2; ++i)
            {
                System.Array.Clear(allCfgApplyPara.yfgw410Tag[i].deviceTag, 0, allCfgApplyPara.yfgw410Tag[i].deviceTag.Length);
            }

            // At most 100 changed entity indices are carried, and extras are dropped. The index is
            // shifted by 20 upward when newerConfig is true and by 20 downward otherwise. For
            // example, with newerConfig true, index 5 is sent as 25. With newerConfig false, index
            // 25 is sent as 5.
            for (int i = 0; i < this.changedEntityIndex.Count && i < allCfgApplyPara.updatedEntityIdsA.Length; i++)
            {
                if (this.newerConfig)
                {
                    allCfgApplyPara.updatedEntityIdsA[i] = (UInt16)(this.changedEntityIndex[i] + 20);
                }
                if (!this.newerConfig)
                {
                    allCfgApplyPara.updatedEntityIdsA[i] = (UInt16)(this.changedEntityIndex[i] - 20);
                }
                Logger.Putlog(string.Format("Updated Entity index Org->Mod " + this.changedEntityIndex[i] + "->" + allCfgApplyPara.updatedEntityIdsA[i]), LogLevel.Info);
            }
            // The count check applies to the whole list. With up to 20 subnets all of them are
            // copied, and with 21 or more none are.
            for (int i = 0; i < downloadSubnetList.Count; i++)
            {
                if (downloadSubnetList.Count <= allCfgApplyPara.restartNetworkIdA.Length)
                {
                    allCfgApplyPara.restartNetworkIdA[i] = downloadSubnetList[i];
                }
            }
            // These counters double as write positions and as the counts reported in devNum,
            // bbrNum and yfgw410Num.
            UInt16 index_yfg = 0, index_bbr = 0, index_dev = 0;

            // A gateway tag in the download list also sets yfgw410Restart to 1. For example, the
            // list [gatewayTag, "B1", "D1"] where B1 is a BBR gives yfgw410Num 1, bbrNum 1 and
            // devNum 1.
            foreach (String s in downloadDevList)
            {
                switch (GetDevType(data, s))
                {
                    case CFGDevMacroType.CDMT_YFGW:
                        YFGW410IFCommonlAlgorithm.StringToBytes(s, ref allCfgApplyPara.yfgw410Tag[index_yfg++].deviceTag);
                        allCfgApplyPara.yfgw410Restart = 1;
                        break;

                    case CFGDevMacroType.CDMT_BBR:
                        YFGW410IFCommonlAlgorithm.StringToBytes(s, ref allCfgApplyPara.bbrTag[index_bbr++].deviceTag);
                        break;

                    case CFGDevMacroType.CDMT_DEV:
                        YFGW410IFCommonlAlgorithm.StringToBytes(s, ref allCfgApplyPara.deviceTag[index_dev++].deviceTag);
                        break;
                }
            }

            // Deleted tags continue from the counters left by the download list. For example, 2
            // downloaded BBRs plus 1 deleted BBR give bbrNum 3, with the deleted tag in slot 2.
            foreach (String s in deletedBBRList)
            {
                YFGW410IFCommonlAlgorithm.StringToBytes(s, ref allCfgApplyPara.bbrTag[index_bbr++].deviceTag);
            }
            foreach (String s in deletedDevList)
            {
                YFGW410IFCommonlAlgorithm.StringToBytes(s, ref allCfgApplyPara.deviceTag[index_dev++].deviceTag);
            }
            allCfgApplyPara.devNum = index_dev;
            allCfgApplyPara.bbrNum = index_bbr;
            allCfgApplyPara.yfgw410Num = index_yfg;
            // Unlike the restart list, this check uses a strict less-than: lists of up to 19
            // subnets are copied, and longer ones leave the array zeroed.
            for (int i = 0; i < changedSubentList.Count; i++)
            {
                if (changedSubentList.Count < allCfgApplyPara.routerChangedNetworkIdA.Length)
                {
                    allCfgApplyPara.routerChangedNetworkIdA[i] = changedSubentList[i];
                }
            }
            // Goes through the OT_WRITE_NO_RESPONSE branch of the dispatcher, which sends
            // allCfgApplyPara.
            return SendRecvDataToYFGW410((byte)OperationType.OT_WRITE_NO_RESPONSE, (byte)OperationCodeCommand.WOCC_CFG_APPLY_CMD);
        }

        /// <summary>
        /// Maps an operation type and code to the record that is sent or filled. Writes send a dl
        /// record or the apply record, and reads pass a ul field by ref so the reply replaces it. A
        /// code with no matching case sends nothing and returns 0.
        /// </summary>
        private int SendRecvDataToYFGW410(byte opType, byte opCode)
        {
            int ret = 0;
            switch ((OperationType)opType)
            {
                case OperationType.OT_WRITE:
                    switch ((OperationCodeWrite)opCode)
                    {
                        case OperationCodeWrite.WOCW_CFG_ENTITY_SET_DATA:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.dlCfgEntitySet);
                            break;
                        case OperationCodeWrite.WOCW_INPUT_REG_DATA:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.dlInputRegister);
                            break;
                        case OperationCodeWrite.WOCN_SHARE_ENTITY_DATA:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.dlShareEntities);
                            break;
                        case OperationCodeWrite.WOCW_DISPERSION_AND_CF_OBJECTS:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.dlDisAndCFObj);
                            break;
                        case OperationCodeWrite.WOCN_CONCENTRATOR_OBJECTS:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.dlConcenObj);
                            break;
                        case OperationCodeWrite.WOCN_YFGW410_UTC_TIME:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.dlYfgw410SysTime);
                            break;
                    }
                    break;
                case OperationType.OT_READ:
                    switch ((OperationCodeRead)opCode)
                    {
                        case OperationCodeRead.ROCR_CFG_ENTITY_SET_DATA:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulCfgEntitySet);
                            break;

                        case OperationCodeRead.ROCR_CONCENTRATOR_OBJECTS:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulConcenObj);
                            break;
                        case OperationCodeRead.ROCR_DISPERSION_AND_CF_OBJECTS:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulDisAndCFObj);
                            break;
                        case OperationCodeRead.ROCN_SHARE_ENTITY_DATA:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulShareEntities);
                            break;
                        case OperationCodeRead.ROCR_INPUT_REG_DATA:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulInputReg);
                            break;
                        case OperationCodeRead.ROCR_CFG_APPLY_STATUS:
                            ret = msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulCfgApplyStage);
                            break;

                    }
                    break;
                case OperationType.OT_WRITE_NO_RESPONSE:
                    switch ((OperationCodeCommand)opCode)
                    {
                        case OperationCodeCommand.WOCC_CFG_APPLY_CMD:
                            ret = msgProcessor.SendPayloadToYFGW410(opType, opCode, this.allCfgApplyPara);
                            break;
                    }
                    break;
                default:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Reads the whole configuration from the gateway (entity set, input registers,
        /// concentrator objects, dispersion and CF objects, shared entities) and maps it into data.
        /// Returns 906 when the gateway holds no configuration yet; data then carries what the
        /// empty records give.
        /// </summary>
        public int UploadConfig(ref LocalData data)
        {
            Logger.Putlog(string.Format("Invoke operation: {0}", System.Reflection.MethodBase.GetCurrentMethod()), LogLevel.Info);
            byte[] readCodes = { (byte)OperationCodeRead.ROCR_CFG_ENTITY_SET_DATA, (byte)OperationCodeRead.ROCR_INPUT_REG_DATA,
                                 (byte)OperationCodeRead.ROCR_CONCENTRATOR_OBJECTS, (byte)OperationCodeRead.ROCR_DISPERSION_AND_CF_OBJECTS,
                                 (byte)OperationCodeRead.ROCN_SHARE_ENTITY_DATA };
            int ret = 0;
            // Stops at the first nonzero result. Mapping then never runs, and data stays as it
            // was, although the records read before the failure are already overwritten.
            foreach (byte opCode in readCodes)
            {
                ret = SendRecvDataToYFGW410((byte)OperationType.OT_READ, opCode);
                if (ret != 0)
                {
                    return ret;
                }
            }
            // Mapping runs before the empty check, so data is filled even when 906 is returned.
            CFGDataMapper.DBdataToLocalData((CfgDownUploadEntitySet)ulCfgEntitySet, (CfgDownUploadInputReg)ulInputReg,
                                            (CfgDownUploadConcentratorObjects)ulConcenObj, (CfgDownUploadDispersionAndCFObjects)ulDisAndCFObj,
                                            (CfgDownUploadMonShareEntities)ulShareEntities, ref data);
            if (((CfgDownUploadMonShareEntities)ulShareEntities).config.headUsedRecordMax == 0)
            {
                return 906;
            }
            return ret;
        }

        /// <summary>
        /// Maps data into the download records, records which entities differ from the uploaded
        /// ones (in the entity series the gateway does not run now), writes all records and sends
        /// the apply command for the given subnets and devices.
        /// </summary>
        public int DownloadConfig(ref LocalData data, List<ushort> downloadSubnetList, List<string> downloadDevList,
                                  List<string> deletedBBRList, List<string> deletedDevList, List<ushort> changedSubentList)
        {
            Logger.Putlog(string.Format("Invoke operation: {0}", System.Reflection.MethodBase.GetCurrentMethod()), LogLevel.Info);
            // General info must be read first, because its entity series value decides how changes
            // are recorded and how indices are shifted in the apply command.
            int ret = CFGReadGeneralInfo();
            if (ret != 0)
            {
                return ret;
            }
            // A series value of 0 sets active and newerConfig to true, and any other value sets
            // both to false.
            bool active = ((CFGReadGeneralInfo)ulCfgReadGeneralInfo).byEntitySeries == 0;
            this.newerConfig = active;

            // These casts read the last uploaded records, or the empty records from
            // ReInitAfterLogin if no upload has succeeded since then.
            CfgDownUploadEntitySet upEntitySet = (CfgDownUploadEntitySet)ulCfgEntitySet;
            CfgDownUploadInputReg upInputReg = (CfgDownUploadInputReg)ulInputReg;
            CfgDownUploadConcentratorObjects upConcenObj = (CfgDownUploadConcentratorObjects)ulConcenObj;
            CfgDownUploadDispersionAndCFObjects upDisAndCFObj = (CfgDownUploadDispersionAndCFObjects)ulDisAndCFObj;
            CfgDownUploadMonShareEntities upShareEntities = (CfgDownUploadMonShareEntities)ulShareEntities;
            CFGDataMapper.LocalDataMapToDBData(ref data, upEntitySet, ref dlCfgEntitySet, upInputReg, ref dlInputRegister,
                                               upConcenObj, ref dlConcenObj, upDisAndCFObj, ref dlDisAndCFObj,
                                               upShareEntities, ref dlShareEntities);
            // Cleared so that the indices from an earlier download are not sent again.
            // RecordChangedEntityIndex then compares each uploaded record with its freshly mapped
            // download counterpart.
            this.changedEntityIndex.Clear();
            CFGDataMapper.RecordChangedEntityIndex(upEntitySet, dlCfgEntitySet, upInputReg, dlInputRegister, upConcenObj, dlConcenObj,
                                                   upDisAndCFObj, dlDisAndCFObj, upShareEntities, dlShareEntities,
                                                   active, imageEntityChanged, ref changedEntityIndex);

            // The records are written in the same order as UploadConfig reads them. The first
            // failure returns at once, and the apply command is then not sent.
            byte[] writeCodes = { (byte)OperationCodeWrite.WOCW_CFG_ENTITY_SET_DATA, (byte)OperationCodeWrite.WOCW_INPUT_REG_DATA,
                                  (byte)OperationCodeWrite.WOCN_CONCENTRATOR_OBJECTS, (byte)OperationCodeWrite.WOCW_DISPERSION_AND_CF_OBJECTS,
                                  (byte)OperationCodeWrite.WOCN_SHARE_ENTITY_DATA };
            foreach (byte opCode in writeCodes)
            {
                ret = SendRecvDataToYFGW410((byte)OperationType.OT_WRITE, opCode);
                if (ret != 0)
                {
                    return ret;
                }
            }
            // Apply is sent only after all five writes succeed, and its result becomes the
            // method's result.
            return CMDApplyCofig(downloadSubnetList, downloadDevList, deletedBBRList, deletedDevList, changedSubentList, data);
        }

        /// <summary>
        /// Reads the stage the gateway has reached applying a download (0xff: failed).
        /// </summary>
        public int GetStageNumberFromDB(ref byte stage)
        {
            // stage keeps the caller's value when the read fails.
            int ret = SendRecvDataToYFGW410((byte)OperationType.OT_READ, (byte)OperationCodeRead.ROCR_CFG_APPLY_STATUS);
            if (ret == 0)
            {
                stage = ((CfgUpStageNumber)ulCfgApplyStage).stageNumber;
            }
            return ret;
        }

        /// <summary>
        /// Reads the result flags of an applied download.
        /// </summary>
        public int CFGReadStageResult(ref ulong stageResult)
        {
            Logger.Putlog(string.Format("Invoke operation: {0}", System.Reflection.MethodBase.GetCurrentMethod()), LogLevel.Info);
            int ret = msgProcessor.SendRecvPayloadToYFGW410(
                (Byte)OperationType.OT_READ,
                (Byte)OperationCodeRead.CFGReadStageResults,
                null,
                ref this.ulCfgReadReserved2);
            // On failure stageResult is left unchanged. On success it receives the 64-bit value
            // from the reserved read record.
            if (ret == 0)
            {
                stageResult = ((CFGReadReserved2Struct)ulCfgReadReserved2).ul64Data;
            }
            return ret;
        }

        /// <summary>
        /// Fills ulCfgReadGeneralInfo, which DownloadConfig reads only when this returns 0.
        /// </summary>
        private int CFGReadGeneralInfo()
        {
            Logger.Putlog(string.Format("Invoke operation: {0}", System.Reflection.MethodBase.GetCurrentMethod()), LogLevel.Info);
            return (msgProcessor.SendRecvPayloadToYFGW410(
                (Byte)OperationType.OT_READ,
                (Byte)(OperationCodeRead.ROCR_READ_GENERAL_INFO),
                null,
                ref this.ulCfgReadGeneralInfo));
        }

        /// <summary>
        /// Converts the given time with TimeFunc.GetUTCSecond into the reused time record, then
        /// sends it as a write through the dispatcher.
        /// </summary>
        public int ChangeTime(DateTime systime)
        {
            Logger.Putlog(string.Format("Invoke operation: {0}", System.Reflection.MethodBase.GetCurrentMethod()), LogLevel.Info);
            this.dlYfgw410SysTime.yfgw410UTCTime = TimeFunc.GetUTCSecond(systime, true);
            return (SendRecvDataToYFGW410((byte)OperationType.OT_WRITE, (byte)OperationCodeWrite.WOCN_YFGW410_UTC_TIME));
        }

        /// <summary>
        /// These three wrappers only log and then defer to the base class's status and time reads.
        /// </summary>
        public int GetYFGW410Status()
        {
            Logger.Putlog(string.Format("Invoke operation: {0}", System.Reflection.MethodBase.GetCurrentMethod()), LogLevel.Info);
            return base.GetStatusAndTime();
        }

        public UInt32 GetYFGW410UTCTime()
        {
            Logger.Putlog(string.Format("Invoke operation: {0}", System.Reflection.MethodBase.GetCurrentMethod()), LogLevel.Info);
            return base.GetUTCTime();
        }

        public int GetYFGW410TimeOffset()
        {
            Logger.Putlog(string.Format("Invoke operation: {0}", System.Reflection.MethodBase.GetCurrentMethod()), LogLevel.Info);
            return base.GetTimeOffset();
        }
        /// <summary>
        /// Both license outputs are filled by CFGDataMapper from one reply. They are left untouched
        /// when the read fails.
        /// </summary>
        public int CFGReadRDLicense(ref LicenseInfo YFGW_1_License, ref LicenseInfo YFGW_2_License)
        {
            Logger.Putlog(string.Format("Invoke operation: {0}", System.Reflection.MethodBase.GetCurrentMethod()), LogLevel.Info);
            int sendresult = 0;
            sendresult = msgProcessor.SendRecvPayloadToYFGW410(
                (Byte)OperationType.OT_READ,
                (Byte)OperationCodeRead.ROCR_READ_RD_LICENSE,
                null,
                ref this.ulCFGReadRDLicenseResult);
            if (sendresult == 0)
            {
                CFGDataMapper.DBDataMapToLicenseInfo((L_ENT_DB_PUBLIC)this.ulCFGReadRDLicenseResult, ref YFGW_1_License, ref YFGW_2_License);
            }
            return sendresult;
        }
        /// <summary>
        /// These three helpers send or read fixed reserved records directly through msgProcessor,
        /// bypassing the dispatcher.
        /// </summary>
        private int CFGWriteReservedFunc()
        {
            return msgProcessor.SendPayloadToYFGW410(
                (Byte)OperationType.OT_WRITE,
                (Byte)OperationCodeWrite.WOCW_CFG_WRITE_RESERVED,
                this.dlCfgWriteReserved);
        }
        private int CFGExecReservedFunc()
        {
            return msgProcessor.SendPayloadToYFGW410(
                (Byte)OperationType.OT_WRITE_NO_RESPONSE,
                (Byte)OperationCodeCommand.WOCC_CFG_EXEC_CMD_RESERVED,
                this.dlCfgExecCmdReserved);
        }
        private int CFGReadReservedFunc()
        {
            return msgProcessor.SendRecvPayloadToYFGW410(
                (Byte)OperationType.OT_READ,
                (Byte)OperationCodeRead.ROCR_CFG_READ_RESERVED,
                null,
                ref this.dlCFGReadReserved);
        }

    }
}
