/*
 * Converts gateway configuration between the editor's LocalData model and the database entity sets
 * used for upload and download, and works out which entity indexes differ between an uploaded set
 * and the set about to be downloaded. LocalDataMapToDBData fills the download sets from LocalData
 * and hands each helper the uploaded counterpart as well, while DBdataToLocalData runs the other
 * way and sends the shared config entity and the other entity sets to one helper per settings
 * group. RecordChangedEntityIndex compares each uploaded entity with its download counterpart and
 * collects one index per differing entity, choosing an active or a standby number.
 * DBDataMapToLicenseInfo fills two LicenseInfo records from one public DB record, one for the
 * local unit and one for its pair, and assigns them master or standby roles from the system type.
 */
using System;
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    #region  class CFGDataMapper
    public partial class CFGDataMapper
    {
        /// <summary>
        /// Builds the list of entity indexes to send by comparing each uploaded entity with its
        /// download counterpart through CommonFileIO.ObjValueCompare. Each entity has a pair of
        /// numbers, and the standby number is always the active number plus 20 (10/30 through
        /// 29/49, and 120/140 for the two Profinet entities). The active flag decides which number
        /// of the pair is recorded. EntityChanged is not cleared, so indexes already in it stay
        /// there and are not added a second time by the comparisons. The comparisons run in a fixed
        /// order, and that order is the order in which new indexes appear in the list.
        /// </summary>
        public static void RecordChangedEntityIndex(CfgDownUploadEntitySet upLoadCfgEntitySet,CfgDownUploadEntitySet downCfgEntitySet,
                                                    CfgDownUploadInputReg uploadCfgUsrAccAndInputReg, CfgDownUploadInputReg downCfgInputReg,
                                                    CfgDownUploadConcentratorObjects upLoadCfgConcenObj, CfgDownUploadConcentratorObjects downCfgConcenObj,
                                                    CfgDownUploadDispersionAndCFObjects upLoadCfgDispersionAndCFObj, CfgDownUploadDispersionAndCFObjects downCfgDispersionAndCFObj,
                                                    CfgDownUploadMonShareEntities upLoadCfgShareEntities, CfgDownUploadMonShareEntities downCfgShareEntities,
                                                    bool active,List<int> imageChanged, ref List<UInt16> EntityChanged)
        {
            // The verbose log entries only mark the start and end of the comparison pass. They
            // record nothing about individual entities.
            FWMC.Common.Logger.Putlog("compare Start ", FWMC.Common.LogLevel.VERBOSE);
            // The shared config entity gets index 10 or 30. A change in any of the settings groups
            // written into config (device, interface, ACL switches, time source, mode, hopping
            // defaults, alerts) therefore shows up as this single index.
            if (!CommonFileIO.ObjValueCompare(upLoadCfgShareEntities.config, downCfgShareEntities.config))
            {
                AddchangeEntityIndex(active, 10, 30,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgEntitySet.acl, downCfgEntitySet.acl))
            {
                AddchangeEntityIndex(active, 11, 31,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgEntitySet.hoppingPattern, downCfgEntitySet.hoppingPattern))
            {
                AddchangeEntityIndex(active, 12, 32,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgShareEntities.isaNetworks, downCfgShareEntities.isaNetworks))
            {
                AddchangeEntityIndex(active, 13, 33
                    ,ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgEntitySet.cfFiles, downCfgEntitySet.cfFiles))
            {
                AddchangeEntityIndex(active, 29, 49,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgEntitySet.holdingRegister,downCfgEntitySet.holdingRegister))
            {
                AddchangeEntityIndex(active, 25, 45,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgEntitySet.modbusGlobal, downCfgEntitySet.modbusGlobal))
            {
                AddchangeEntityIndex(active, 23, 43,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(uploadCfgUsrAccAndInputReg.inputRegister, downCfgInputReg.inputRegister))
            {
                AddchangeEntityIndex(active, 24, 44,
                    ref EntityChanged);
            }
            // Here the whole concentrator object set is compared, not one member of it as in the
            // other checks. Any difference anywhere in that set records 26 or 46.
            if (!CommonFileIO.ObjValueCompare(upLoadCfgConcenObj, downCfgConcenObj))
            {
                AddchangeEntityIndex(active, 26, 46,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgDispersionAndCFObj.dispersionObject, downCfgDispersionAndCFObj.dispersionObject))
            {
                AddchangeEntityIndex(active, 27, 47,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgDispersionAndCFObj.cfObject, downCfgDispersionAndCFObj.cfObject))
            {
                AddchangeEntityIndex(active, 28, 48,
                   ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgShareEntities.area, downCfgShareEntities.area))
            {
                AddchangeEntityIndex(active, 17, 37,
                    ref EntityChanged);
            }      
            if (!CommonFileIO.ObjValueCompare(upLoadCfgShareEntities.areaBBRObjects, downCfgShareEntities.areaBBRObjects))
            {
                AddchangeEntityIndex(active, 18, 38, 
                    ref EntityChanged);
            }
			if (!CommonFileIO.ObjValueCompare(upLoadCfgShareEntities.areaComments, downCfgShareEntities.areaComments))
            {
                AddchangeEntityIndex(active, 20, 40,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgShareEntities.areaGroup, downCfgShareEntities.areaGroup))
            {
                AddchangeEntityIndex(active, 21, 41,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgShareEntities.areaGroupMember, downCfgShareEntities.areaGroupMember))
            {
                AddchangeEntityIndex(active, 22, 42,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgShareEntities.areaObjects, downCfgShareEntities.areaObjects))
            {
                AddchangeEntityIndex(active, 19, 39,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgShareEntities.bbr, downCfgShareEntities.bbr))
            {
                AddchangeEntityIndex(active, 14, 34,
                    ref EntityChanged);
            }            
            if (!CommonFileIO.ObjValueCompare(upLoadCfgShareEntities.device, downCfgShareEntities.device))
            {
                AddchangeEntityIndex(active, 15, 35,
                    ref EntityChanged);
            }
            // The two Profinet entities use the 120/140 and 121/141 pairs. These lie outside the
            // 10–49 range used by the other entities.
            if (!CommonFileIO.ObjValueCompare(upLoadCfgEntitySet.profinetConfig, downCfgEntitySet.profinetConfig))
            {
                AddchangeEntityIndex(active, 120, 140,
                    ref EntityChanged);
            }
            if (!CommonFileIO.ObjValueCompare(upLoadCfgEntitySet.profinetMapping, downCfgEntitySet.profinetMapping))
            {
                AddchangeEntityIndex(active, 121, 141,
                    ref EntityChanged);
            }
            FWMC.Common.Logger.Putlog("compare end", FWMC.Common.LogLevel.VERBOSE);

            // Image indexes are appended after all entity indexes. They bypass the Contains check
            // in AddchangeEntityIndex, so a value already present is added again. Each int is cast
            // to UInt16.
            for (int i = 0; i < imageChanged.Count; i++)
            {
                EntityChanged.Add((UInt16)imageChanged[i]);
            }

            // The logged count covers entity indexes and image indexes together, including any
            // entries that were in the list before the call.
            FWMC.Common.Logger.Putlog("Updated Entities Number:" + EntityChanged.Count, FWMC.Common.LogLevel.VERBOSE);
        }

        /// <summary>
        /// Adds exactly one of the two candidate indexes, and only if it is not already listed. For
        /// example, with active false and the pair 12/32, the method adds 32 unless 32 is already
        /// in the list. It leaves the list unchanged if 32 is present, and it never adds 12 on this
        /// call.
        /// </summary>
        private static void AddchangeEntityIndex(bool active, UInt16 indexActive,UInt16 indexStandBy,
                                        ref List<UInt16> changedEntityIndex)
        {
            if(active)
            {
                if (!changedEntityIndex.Contains(indexActive))
                {
                    changedEntityIndex.Add(indexActive);
                }
            }
            else
            {
                if (!changedEntityIndex.Contains(indexStandBy))
                {
                    changedEntityIndex.Add(indexStandBy);
                }
            }
        }
        /// <summary>
        /// Writes LocalData into the download entity sets. Each helper receives the uploaded
        /// version of an entity next to the ref download version it fills. The order of the calls
        /// matters: later helpers are given download entities that earlier helpers received by ref,
        /// so they see whatever those earlier steps wrote into them.
        /// </summary>
        public static void LocalDataMapToDBData(ref LocalData data, 
                                                CfgDownUploadEntitySet upLoadCfgEntitySet,
                                                ref CfgDownUploadEntitySet downcfgEntitySet,
                                                CfgDownUploadInputReg uploadCfgUsrAccAndInputReg, 
                                                ref CfgDownUploadInputReg downcfgInputReg,
                                                CfgDownUploadConcentratorObjects upLoadCfgConcenObj,
                                                ref CfgDownUploadConcentratorObjects downcfgConcenObj,
                                                CfgDownUploadDispersionAndCFObjects upLoadCfgDispersionAndCFObj,
                                                ref CfgDownUploadDispersionAndCFObjects downcfgDispersionAndCFObj,
                                                CfgDownUploadMonShareEntities upLoadCfgShareEntities,
                                                ref CfgDownUploadMonShareEntities downcfgShareEntities)
        {
            // The first seven helpers all write into the same downcfgShareEntities.config. The ACL
            // helper and the hopping pattern helper also fill their own download tables, using the
            // uploaded tables alongside.
            YFGW410SettingMapToDBdata(data, ref downcfgShareEntities.config);
            InterfaceSettingMapToDBdata(data, ref downcfgShareEntities.config);
            AccessControlListMapToDBdata(data, ref downcfgShareEntities.config, upLoadCfgEntitySet.acl, ref downcfgEntitySet.acl);
            TimeSourceSettingMapToDBdata(data, ref downcfgShareEntities.config);
            OperationModeSettingMapToDBdata(data, ref downcfgShareEntities.config);
            HoppingPatternSettingToDBdata(data, ref downcfgShareEntities.config, upLoadCfgEntitySet.hoppingPattern, ref downcfgEntitySet.hoppingPattern);
            AlertCfgSettingMapToDBdata(data, ref downcfgShareEntities.config);

            // This step fills the network, device, bbr and area download entities. The sampling,
            // Modbus and Profinet steps below read the device and bbr entities that come out of
            // it.
            ISANetworkSettingAndGraphicInforMapToDBdata(ref data,
                                                        upLoadCfgShareEntities.isaNetworks, ref downcfgShareEntities.isaNetworks,
                                                        upLoadCfgShareEntities.device, ref downcfgShareEntities.device,
                                                        upLoadCfgShareEntities.bbr, ref downcfgShareEntities.bbr,
                                                        upLoadCfgShareEntities.area, ref downcfgShareEntities.area,
                                                        upLoadCfgShareEntities.areaBBRObjects, ref downcfgShareEntities.areaBBRObjects,
                                                        upLoadCfgShareEntities.areaObjects, ref downcfgShareEntities.areaObjects,
                                                        upLoadCfgShareEntities.areaGroup, ref downcfgShareEntities.areaGroup,
                                                        upLoadCfgShareEntities.areaComments, ref downcfgShareEntities.areaComments,
                                                        upLoadCfgShareEntities.areaGroupMember, ref downcfgShareEntities.areaGroupMember);
            // Sampling configuration takes downcfgShareEntities.device only as input. It fills the
            // download cfFiles, cfObject, concentratorObject and dispersionObject by ref, and the
            // Modbus and Profinet steps that follow then read those entities.
            SamplingConfigurationMapToDBdata(ref data,
                                            downcfgShareEntities.device, upLoadCfgEntitySet.cfFiles, 
                                            ref downcfgEntitySet.cfFiles,upLoadCfgDispersionAndCFObj.cfObject,
                                            ref downcfgDispersionAndCFObj.cfObject,upLoadCfgConcenObj.concentratorObject,
                                            ref downcfgConcenObj.concentratorObject,upLoadCfgDispersionAndCFObj.dispersionObject,
                                            ref downcfgDispersionAndCFObj.dispersionObject);
            // The Modbus step reads the download object sets and the device/bbr entities produced
            // above. It writes only modbusGlobal, inputRegister and holdingRegister. Moving it
            // above the sampling step would hand it entities that step has not yet filled.
            ModebusConfigurationMapToDBdata(ref data,
                                            downcfgEntitySet.cfFiles,
                                            downcfgDispersionAndCFObj.cfObject, downcfgConcenObj.concentratorObject,
                                            downcfgDispersionAndCFObj.dispersionObject, downcfgShareEntities.bbr, downcfgShareEntities.device,
                                            upLoadCfgEntitySet.modbusGlobal, ref downcfgEntitySet.modbusGlobal,
                                            uploadCfgUsrAccAndInputReg.inputRegister, ref downcfgInputReg.inputRegister,
                                            upLoadCfgEntitySet.holdingRegister, ref downcfgEntitySet.holdingRegister);
            // profinetConfig is passed by ref without an uploaded counterpart. profinetMapping
            // gets both its uploaded and its download version.
            ProfinetSettingMapToDBData(ref data,
                                        downcfgEntitySet.cfFiles,
                                        downcfgDispersionAndCFObj.cfObject, downcfgConcenObj.concentratorObject,
                                        downcfgDispersionAndCFObj.dispersionObject, downcfgShareEntities.bbr, downcfgShareEntities.device,
                                        ref downcfgEntitySet.profinetConfig, upLoadCfgEntitySet.profinetMapping, ref downcfgEntitySet.profinetMapping);

        }
        /// <summary>
        /// Reads the DB entity sets into LocalData, the reverse of LocalDataMapToDBData. The shared
        /// config entity feeds the first seven helpers, and the other entity sets go to the
        /// network, sampling, Modbus and Profinet helpers.
        /// </summary>
        public static void DBdataToLocalData(CfgDownUploadEntitySet cfgEntitySet, 
                                            CfgDownUploadInputReg cfgUsrAccAndInputReg,
                                            CfgDownUploadConcentratorObjects cfgConcenObj,
                                            CfgDownUploadDispersionAndCFObjects cfgDispersionAndCFObj,
                                            CfgDownUploadMonShareEntities cfgShareEntities,
                                            ref LocalData data)
        {
            // The helpers shown in this class assign LocalData fields directly. The exception is
            // the ACL helper, which appends its entries to the existing WhiteList.
            DBdataMapToYFGW410Setting(cfgShareEntities.config, ref data);
            DBdataMapToInterfaceSetting(cfgShareEntities.config, ref data);
            DBdataMapToAccessControlList(cfgShareEntities.config, cfgEntitySet.acl, ref data);
            DBdataMapToTimeSourceSetting(cfgShareEntities.config, ref data);
            DBdataMapToOperationModeSetting(cfgShareEntities.config, ref data);
            DBdataMapToHoppingPatternSetting(cfgShareEntities.config, cfgEntitySet.hoppingPattern, ref data);
            DBdataMapToAlertCfgSetting(cfgShareEntities.config, ref data);
            DBdataMapToISANetworkSettingAndGraphicEditor(cfgShareEntities.isaNetworks,
                                                        cfgShareEntities.bbr,cfgShareEntities.device,
                                                         cfgShareEntities.area,cfgShareEntities.areaBBRObjects,
                                                         cfgShareEntities.areaObjects, cfgShareEntities.areaGroup,
                                                         cfgShareEntities.areaComments, cfgShareEntities.areaGroupMember,
                                                         ref data);
            DBdataMapToSamplingConfiguration(cfgEntitySet.cfFiles, cfgDispersionAndCFObj.cfObject,
                                            cfgShareEntities.device, cfgConcenObj.concentratorObject,
                                            cfgDispersionAndCFObj.dispersionObject, ref data);
            DBdataMapToModebusConfiguration(cfgEntitySet.modbusGlobal, cfgUsrAccAndInputReg.inputRegister,
                                            cfgEntitySet.holdingRegister, cfgConcenObj.concentratorObject,
                                            cfgDispersionAndCFObj.dispersionObject,cfgShareEntities.bbr,
                                            cfgShareEntities.device, cfgDispersionAndCFObj.cfObject,
                                            ref data);
            DBdataMapToProfinetSetting(cfgEntitySet.profinetConfig, cfgEntitySet.profinetMapping,
                                        cfgDispersionAndCFObj.cfObject, cfgConcenObj.concentratorObject,
                                        cfgDispersionAndCFObj.dispersionObject, cfgShareEntities.bbr,
                                        cfgShareEntities.device, ref data);
        }
        /// <summary>
        /// Fills one LicenseInfo for the local unit (my* fields) and one for the pair unit (pair*
        /// fields) from a single DB record. It also updates the global current version from both
        /// license codes.
        /// </summary>
        public static void DBDataMapToLicenseInfo(L_ENT_DB_PUBLIC dbData, 
                                                    ref LicenseInfo YFGW_1_License, 
                                                    ref LicenseInfo YFGW_2_License)
        {
            // The global version is set from both raw license codes before either record is
            // filled, using the same casts to CFGVersionType that are applied to each record
            // below.
            GlobalSysData.SetCurrVerByPairVers((CFGVersionType)dbData.myLicense,
                                                (CFGVersionType)dbData.pairLicense);

            // Every address field, including MainCPUIP and SubCPUIP, is produced by
            // StringFunc.GetStringFromMACAddr from the corresponding byte field of the record.
            YFGW_1_License.MainCPUIP = StringFunc.GetStringFromMACAddr(dbData.myAddr);
            YFGW_1_License.LANC1     = StringFunc.GetStringFromMACAddr(dbData.myAddr_LANC1);
            YFGW_1_License.LANC2 = StringFunc.GetStringFromMACAddr(dbData.macAddr_LANC2);
            YFGW_1_License.LANC3 = StringFunc.GetStringFromMACAddr(dbData.macAddr_LANC3);
            YFGW_1_License.SubCPUIP = StringFunc.GetStringFromMACAddr(dbData.macAddr_SubCPU);
            YFGW_1_License.ver = (CFGVersionType)dbData.myLicense;
            // SetMaxNumByVer fills sNum, bNum, fNum and rd by ref from the version. The system
            // type branch below then overwrites rd: it becomes true on both records for SINGLE and
            // REDUN, and false only on the first record otherwise.
            GlobalSysData.SetMaxNumByVer(YFGW_1_License.ver,
                                        ref YFGW_1_License.sNum,
                                        ref YFGW_1_License.bNum,
                                        ref YFGW_1_License.fNum,
                                        ref YFGW_1_License.rd);
            // Each record gets its own firmware version string: the local unit's from
            // YFGW410FirmVersion and the pair's from YFGW410FirmVersion_Standby.
            YFGW410IFCommonlAlgorithm.BytesToString(dbData.YFGW410FirmVersion, ref YFGW_1_License.YFGW410FirmVersion);

            YFGW_2_License.MainCPUIP = StringFunc.GetStringFromMACAddr(dbData.pairAddr);
            YFGW_2_License.LANC1     = StringFunc.GetStringFromMACAddr(dbData.pairADDR_LANC1);
            YFGW_2_License.LANC2 = StringFunc.GetStringFromMACAddr(dbData.pairADDR_LANC2);
            YFGW_2_License.LANC3 = StringFunc.GetStringFromMACAddr(dbData.pairADDR_LANC3);
            YFGW_2_License.SubCPUIP = StringFunc.GetStringFromMACAddr(dbData.pairADDR_SubCPU);
            YFGW_2_License.ver = (CFGVersionType)dbData.pairLicense;
            GlobalSysData.SetMaxNumByVer(YFGW_2_License.ver,
                                        ref YFGW_2_License.sNum,
                                        ref YFGW_2_License.bNum,
                                        ref YFGW_2_License.fNum,
                                        ref YFGW_2_License.rd);
            YFGW410IFCommonlAlgorithm.BytesToString(dbData.YFGW410FirmVersion_Standby, ref YFGW_2_License.YFGW410FirmVersion);

            // SINGLE makes the local unit MASTER and the pair STANDBY. REDUN swaps the two roles.
            // Any other system type leaves both records UNKNOWN.
            if(dbData.sysType == System_type.SINGLE)
            {
                YFGW_1_License.rd = true;
                YFGW_2_License.rd = true;
                YFGW_1_License.YFGW410_type = YGFW410Type.MASTER;
                YFGW_2_License.YFGW410_type = YGFW410Type.STANDBY;
                // The role name is appended to whatever tag already holds. Calling this again on
                // the same records adds a second suffix, for example turning "GW-MASTER" into
                // "GW-MASTER-MASTER".
                YFGW_1_License.tag += "-" + YFGW_1_License.YFGW410_type;
                YFGW_2_License.tag += "-" + YFGW_2_License.YFGW410_type;
                // The error string follows the role, not the unit: the MASTER record always gets
                // CONFIGURATION_201_1_ERROR and the STANDBY record gets CONFIGURATION_201_2_ERROR,
                // in both branches.
                YFGW_1_License.errString = CFGErrorHandler.GetErrorString(CFGErrorID.CONFIGURATION_201_1_ERROR);
                YFGW_2_License.errString = CFGErrorHandler.GetErrorString(CFGErrorID.CONFIGURATION_201_2_ERROR);
            }
            else if (dbData.sysType == System_type.REDUN)
            {
                YFGW_1_License.rd = true;
                YFGW_2_License.rd = true;
                YFGW_1_License.YFGW410_type = YGFW410Type.STANDBY;
                YFGW_2_License.YFGW410_type = YGFW410Type.MASTER;
                YFGW_1_License.tag += "-" + YFGW_1_License.YFGW410_type;
                YFGW_2_License.tag += "-" + YFGW_2_License.YFGW410_type;
                YFGW_1_License.errString = CFGErrorHandler.GetErrorString(CFGErrorID.CONFIGURATION_201_2_ERROR);
                YFGW_2_License.errString = CFGErrorHandler.GetErrorString(CFGErrorID.CONFIGURATION_201_1_ERROR);
            }
            else
            {
                // In this branch only the first record's rd is changed, so the pair record keeps
                // the rd value from SetMaxNumByVer. Neither tag nor errString is touched.
                YFGW_1_License.rd = false;
                YFGW_1_License.YFGW410_type = YGFW410Type.UNKNOWN;
                YFGW_2_License.YFGW410_type = YGFW410Type.UNKNOWN;
            }
       }
        #region map To DB Configuration 

        #region Map To YFGW410 Setting
        /// <summary>
        /// Copies the device tag, last update time, time zone flag, backbone mode, hash key flag
        /// and trial mode flags from the config entity. Convert.ToBoolean makes any non-zero
        /// numeric field true. L2SWEnabled is the inverse of backboneMode, so a backboneMode of 0
        /// yields true. lastUpdateTime is treated as UTC seconds and converted to a time value.
        /// </summary>
        private static void DBdataMapToYFGW410Setting(Entity_F_ENT_CONFIG_n entConfig, ref LocalData data)
        {
            // deviceTag
            FWMC.Common.YFGW410IFCommonlAlgorithm.BytesToString(entConfig.deviceTag.deviceTag, 
                                                               ref data.YFGW410Settings.DeviceTag);
            // date and time
            data.GeneralInfor.DownloadTime = TimeFunc.UTCSecondsToUTCTime(entConfig.lastUpdateTime);
            
            // isLocalTimeZone
            data.GeneralInfor.isLocalTimeZone = Convert.ToBoolean(entConfig.timeZone);

            // L2SWEnabled
            data.YFGW410Settings.L2SWEnabled = !Convert.ToBoolean(entConfig.backboneMode);

            // FileLessOOBProv
            data.ISANetwork.FileLessOOBProv = Convert.ToBoolean(entConfig.hashKeyEnable);

            // trial mode
            data.YFGW410Settings.TrialModeEnabled = Convert.ToBoolean(entConfig.trialMode);
            // The second trial mode flag is read from its own field and is independent of
            // TrialModeEnabled.
            data.YFGW410Settings.TrialMode2Enabled = Convert.ToBoolean(entConfig.trialMode2);
        }

        #endregion

        #region Map To Interface Setting
        /// <summary>
        /// Copies the backbone interface and the three control interfaces from the config entity.
        /// Each interface's IPAddr triple is filled as X from ipAddress, Y from rip1 and Z from
        /// rip2.
        /// </summary>
        private static void DBdataMapToInterfaceSetting(Entity_F_ENT_CONFIG_n entConfig, ref LocalData data)
        {
            // Backbone
            data.Interface.BackboneIF.AutoAllocAddrEnabled = Convert.ToBoolean(entConfig.backboneAuto);
            // Only the backbone interface gets the auto-allocation flag and no Enabled flag. Its
            // address triple follows the same X/Y/Z pattern as the control interfaces.
            data.Interface.BackboneIF.SubnetMask = entConfig.B0.netmask;
            data.Interface.BackboneIF.IPAddr.X = entConfig.B0.ipAddress;
            data.Interface.BackboneIF.IPAddr.Y = entConfig.B0.rip1;
            data.Interface.BackboneIF.IPAddr.Z = entConfig.B0.rip2;

            // C1
            data.Interface.ControlIF1.IPAddr.X = entConfig.C1.ipAddress;
            data.Interface.ControlIF1.IPAddr.Y = entConfig.C1.rip1;
            data.Interface.ControlIF1.IPAddr.Z = entConfig.C1.rip2;
            data.Interface.ControlIF1.SubnetMask = entConfig.C1.netmask;
            // The single gatewayAddress in the config entity is assigned only to ControlIF1.
            // ControlIF2 and ControlIF3 receive no gateway here.
            data.Interface.ControlIF1.GatewayAddr = entConfig.gwAddress;


            // C2
            data.Interface.ControlIF2.Enabled = Convert.ToBoolean(entConfig.C2.enable);
            // C2 and C3 carry an enable field that becomes Enabled. ControlIF1 has no Enabled
            // assignment in this method.
            data.Interface.ControlIF2.IPAddr.X = entConfig.C2.ipAddress;
            data.Interface.ControlIF2.IPAddr.Y = entConfig.C2.rip1;
            data.Interface.ControlIF2.IPAddr.Z = entConfig.C2.rip2;
            data.Interface.ControlIF2.SubnetMask = entConfig.C2.netmask;


            // C3
            data.Interface.ControlIF3.Enabled = Convert.ToBoolean(entConfig.C3.enable);
            data.Interface.ControlIF3.IPAddr.X = entConfig.C3.ipAddress;
            data.Interface.ControlIF3.IPAddr.Y = entConfig.C3.rip1;
            data.Interface.ControlIF3.IPAddr.Z = entConfig.C3.rip2;
            data.Interface.ControlIF3.SubnetMask = entConfig.C3.netmask;
        }
        #endregion

        #region Map To AccessControlList
        /// <summary>
        /// Sets the four ACL switches from the config entity, then turns each used ACL record into
        /// a whitelist node. Only the first headUsedRecordMax slots of acls are read, so acls must
        /// hold at least that many records.
        /// </summary>
        private static void DBdataMapToAccessControlList(Entity_F_ENT_CONFIG_n entConfig, Entity_F_ENT_ACl_n entAcl, ref LocalData data)
        {
            // top enabled
            data.AccessConList.FWMCEnabled = Convert.ToBoolean(entConfig.aclFwmcEnable);
            data.AccessConList.ApplicationIFEnabled = Convert.ToBoolean(entConfig.aclGsapEnable);
            data.AccessConList.ModbusClientEnabled = Convert.ToBoolean(entConfig.aclModbusEnable);
            data.AccessConList.ProfinetControllerEnabled = Convert.ToBoolean(entConfig.aclProfinetEnable);

            // rule setting
            for (int i = 0; i < entAcl.head.headUsedRecordMax; i++)
            {
                // Slots whose aclTarget is 0 are skipped. The loop index still advances past them,
                // so later nodes keep an index tied to their slot position.
                if (entAcl.acls[i].aclTarget != 0)
                {
                    AccessControlListSettingData.Node p;
                    p = new AccessControlListSettingData.Node();
                    p.NodeTypeFlag = (CFGACLNodeTypes)entAcl.acls[i].aclType;

                    // Only the HOST type stores the address as a host IP. Every other type is
                    // treated as a subnet and also takes the mask.
                    if (p.NodeTypeFlag == CFGACLNodeTypes.HOST)
                    {
                        p.Host.IPAddr = entAcl.acls[i].address;

                    }
                    else
                    {
                        p.Subnet.SubnetAddr = entAcl.acls[i].address;
                        p.Subnet.SubnetMask = entAcl.acls[i].mask;
                    }
                   
                    // indexForDB is the 1-based slot number: the record in slot 0 gets 1, and the
                    // record in slot 4 gets 5 even when slots 1–3 were skipped.
                    p.indexForDB = i + 1;
                    p.NodeListTypeFlag = (CFGALCNodeListType)entAcl.acls[i].aclTarget;
                    // Nodes are appended without clearing WhiteList first, so entries already in
                    // the list remain in front of the new ones.
                    data.AccessConList.WhiteList.Add(p);
                }
            }


        }
        #endregion

        #region Map To TimeSource Setting
        /// <summary>
        /// Of the NTP addresses, only tmNtpIp0 is read here. The SNTP address and the server type
        /// are copied as well.
        /// </summary>
        private static void DBdataMapToTimeSourceSetting(Entity_F_ENT_CONFIG_n entConfig, ref LocalData data)
        {
            data.TimeSource.ServerTypeFlag = (CFGTimeSourceServerTypes)entConfig.tmMode;
            data.TimeSource.SNTPServerAddr = entConfig.tmSntpIp;
            data.TimeSource.NTPServerAddr = entConfig.tmNtpIp0;
        }
        #endregion Map To TimeSource Setting

        #region Map To OperationMode Setting
        /// <summary>
        /// The raw operationMode value is cast to OperationModeTypes without a range check. A
        /// number with no matching member is stored as that number.
        /// </summary>
        private static void DBdataMapToOperationModeSetting(Entity_F_ENT_CONFIG_n entConfig, ref LocalData data)
        {
            data.OperationMode.ModeTypeFlag = (OperationModeTypes)entConfig.operationMode;
        }
        #endregion Map To OperationMode Setting

        #region Map To HoppingPattern Setting
        /// <summary>
        /// Fills the default channel flag, the depth, the provisioning type, two 16-entry channel
        /// flag lists and one BandData per stored hopping pattern. The depth comes from
        /// CFGStringFunc.GetHPDepthFromIndex, which converts the stored hpDepth index.
        /// </summary>
        private static void DBdataMapToHoppingPatternSetting(Entity_F_ENT_CONFIG_n entConfig, Entity_F_ENT_HOPPING_PATTERN_n entHPattern, ref LocalData data)
        {
            data.HoppingPattern.DefaultChannelEnabled = Convert.ToBoolean(entConfig.hptUseDefault);
            data.HoppingPattern.HoppingPatternDepth = CFGStringFunc.GetHPDepthFromIndex(entConfig.hpDepth);
            data.HoppingPattern.HPProvType = entConfig.provType;
            // Both advertisement lists are cleared before refilling. After every call each list
            // holds exactly 16 entries, one for each position 0–15 passed to GetUShortBitValue.
            data.HoppingPattern.AdvChannels.Clear();
            for (int j = 0; j < 16; j++)
            {
                data.HoppingPattern.AdvChannels.Add(YFGW410IFCommonlAlgorithm.GetUShortBitValue(entConfig.hptAdvChannels, j));
            }

            data.HoppingPattern.AdvChannelselected.Clear();
            for (int j = 0; j < 16; j++)
            {
                data.HoppingPattern.AdvChannelselected.Add(YFGW410IFCommonlAlgorithm.GetUShortBitValue(entConfig.hpAdvChannelSelected, j));
            }



            int i = 0;
            // Every entry of entHPattern.hoppingPattern is converted. The count therefore comes
            // from the DB array, not from BandList.
            while (i < entHPattern.hoppingPattern.Length)
            {
                HoppingPatternSettingData.BandData temp;

                // A new BandData with fresh lists is built for each entry, so no two bands share
                // list instances.
                temp = new HoppingPatternSettingData.BandData();

                temp.ChannelList = new List<bool>();
                temp.hoppPatternList = new List<byte>();

                temp.Enabled = Convert.ToBoolean(entHPattern.hoppingPattern[i].enable);
                temp.ChannelList.Clear();
                for (int j = 0; j < 16; j++)
                {
                    temp.ChannelList.Add(YFGW410IFCommonlAlgorithm.GetUShortBitValue(entHPattern.hoppingPattern[i].enableChannels, j));
                }


                temp.hoppPatternList.Clear();
                // The pattern bytes are copied one by one, and every byte of hoppingPaternA is
                // kept, whatever its value.
                for (int j = 0; j < entHPattern.hoppingPattern[i].hoppingPaternA.Length; j++)
                {
                    temp.hoppPatternList.Add(entHPattern.hoppingPattern[i].hoppingPaternA[j]);
                }

                // BandList is written by index rather than appended. It must already have at least
                // as many slots as the DB array has entries, and each slot is replaced outright.
                data.HoppingPattern.BandList[i] = temp;

                i++;
            }
        }
        #endregion Map To HoppingPattern Setting

        #region Map To AlertCfg Setting
        /// <summary>
        /// Copies the alert thresholds. Both RSSI minimums are shifted down by 64 from their stored
        /// values, and the PER maximums and battery life are copied unchanged.
        /// </summary>
        private static void DBdataMapToAlertCfgSetting(Entity_F_ENT_CONFIG_n entConfig, ref LocalData data)
        {
            // For example, a stored altIsaRssi of 20 gives an RSSIMin of 20 − 64 = −44. The same
            // shift applies to the WiFi value below.
            data.AlertConfiguration.ISARadio.RSSIMin = entConfig.altIsaRssi-64;
            data.AlertConfiguration.ISARadio.PERMax = entConfig.altIsaPer;
            data.AlertConfiguration.WiFiRadio.RSSIMin = entConfig.altWifiRssi-64;
            data.AlertConfiguration.WiFiRadio.PERMax = entConfig.altWifiPer;
            data.AlertConfiguration.BatteryLife = entConfig.altLowBait;
        }
        #endregion Map To AlertCfg Setting 


        #endregion Map To DB Configuration

    }
    #endregion class CFGDataMapper

}
