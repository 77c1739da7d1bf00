/*
 * Copies gateway configuration between database entity tables and the in-memory LocalData that the
 * configurator edits, mostly from the database into LocalData and, for the gateway's own settings,
 * back the other way. The sampling pass rebuilds CF files, CF objects and concentrator and
 * dispersion settings by following zero-based indexes from one table into another: cfID into
 * cfInfos, configDeviceID into configDeviceInfos, and cfObjectID and parametersA into cfObjects.
 * The Modbus and Profinet passes give each register or slot record a dotted parameter name, built
 * by helper methods that both passes share. Each table is scanned up to its headUsedRecordMax, and
 * a slot is skipped when its enable or type field is zero. Every kept entry gets indexForDB set to
 * its slot position plus one, so disabled slots leave gaps in that numbering rather than shifting
 * it.
 */
using System;
using System.Linq;
using System.IO;
using System.Xml.Serialization;

using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    ///  This class manages the mapping of ISA100 Wireless YFGW410 configuration between the database and the configurator.
    /// </summary>
    public partial class CFGDataMapper
    {
        #region "DB -> Config Tool"
        /// <summary>
        /// To set sampling configuration infomation to configurator operation data from db
        /// </summary>
        /// <param name="entCfFiles"></param>
        /// <param name="entCfObj"></param>
        /// <param name="entDev"></param>
        /// <param name="entConcenObj"></param>
        /// <param name="entDisperObj"></param>
        /// <param name="data"></param>
        private static void DBdataMapToSamplingConfiguration
            (Entity_F_ENT_CF_FILES_n entCfFiles, Entity_F_ENT_CF_OBJECTS_n entCfObj, Entity_F_ENT_DEVICE_n entDev,
            Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj, Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj, ref LocalData data)
        {
            // DB -> data
            // set cfFiles
            for (int i = 0; i < entCfFiles.head.headUsedRecordMax; i++)
            {
                // A slot with enable zero is skipped, but the loop still walks every slot up to
                // headUsedRecordMax, so the list holds only enabled files while their slot numbers
                // stay as stored.
                if (0 != entCfFiles.cfInfos[i].enable)
                {
                    cfFiles tmpList = new cfFiles();
                    tmpList.nRoleCap = entCfFiles.cfInfos[i].deviceRoleCapability;
                    tmpList.nCfRev = entCfFiles.cfInfos[i].cfRev;
                    tmpList.nDevRev = entCfFiles.cfInfos[i].devRev;
                    YFGW410IFCommonlAlgorithm.BytesToString(entCfFiles.cfInfos[i].deviceName, ref tmpList.deviceName); 
                    YFGW410IFCommonlAlgorithm.BytesToString(entCfFiles.cfInfos[i].vendorID, ref tmpList.vendor);
                    YFGW410IFCommonlAlgorithm.BytesToString(entCfFiles.cfInfos[i].modelID, ref tmpList.model);
                    YFGW410IFCommonlAlgorithm.BytesToString(entCfFiles.cfInfos[i].softwareRev, ref tmpList.softwareRev);
                    // indexForDB is the one-based slot number: slot 0 becomes 1 and slot 4 becomes
                    // 5, even when slots 1 to 3 were disabled and skipped.
                    tmpList.indexForDB = i + 1;
                    // The CFID logged here is the zero-based slot i, which is the same number that
                    // cfObjects entries store in cfID.
                    Logger.Putlog(string.Format("==Upload CF File, CFID {0}, Dev {1}, Vendor/Model {2}/{3} ", i, tmpList.deviceName, tmpList.vendor, tmpList.model), LogLevel.TRACE);
                    data.SamplingConfiguration.CFFileInforList.Add(tmpList);
                }
                // This sits inside the loop, so it logs the running count after every slot,
                // disabled ones included.
                Logger.Putlog(string.Format("==Upload CF File total : {0} ", data.SamplingConfiguration.CFFileInforList.Count), LogLevel.TRACE);
            }

            // set CFFileObject
            for (int i = 0; i < entCfObj.head.headUsedRecordMax; i++)
            {
                // CF object slots carry no enable flag; an objectType of zero marks an unused slot
                // instead.
                if (0 != entCfObj.cfObjects[i].objectType)
                {
                    cfObjsForDB tmpList = new cfObjsForDB();
                    tmpList.nDevRev = entCfObj.cfObjects[i].devRevCode;
                    tmpList.nModelID = entCfObj.cfObjects[i].modelIDCode;
                    tmpList.nVendorID = entCfObj.cfObjects[i].vendorIDCode;

                    // cfID is a zero-based index into entCfFiles.cfInfos, so every object is given
                    // the vendor, model and CF revision of the file it belongs to. The first loop
                    // is not consulted, so this lookup works even when that file slot is disabled.
                    int CFid = entCfObj.cfObjects[i].cfID;
                    YFGW410IFCommonlAlgorithm.BytesToString(entCfFiles.cfInfos[CFid].vendorID, ref tmpList.CF_Vendor);
                    YFGW410IFCommonlAlgorithm.BytesToString(entCfFiles.cfInfos[CFid].modelID, ref tmpList.CF_Model);
                    tmpList.nCfRev = entCfFiles.cfInfos[CFid].cfRev;
                    tmpList.nTSAPID = entCfObj.cfObjects[i].tsapID;

                    tmpList.nObjID = entCfObj.cfObjects[i].objectID;
                    tmpList.nObjtype = entCfObj.cfObjects[i].objectType;

                    YFGW410IFCommonlAlgorithm.BytesToString(entCfObj.cfObjects[i].blockDescription, ref tmpList.blockDescrip);
                    // The raw object name comes from the object type, type number and attribute
                    // ID. The next line merges it with the block description to form objName, and
                    // the raw form is kept separately in rawObjName.
                    tmpList.rawObjName = CFFunc.GetObjNameFromType(tmpList.nObjtype, entCfObj.cfObjects[i].objTypeNum, entCfObj.cfObjects[i].attributeID);
                    tmpList.objName = CFFunc.MergeObjNameAndBlockDesp(tmpList.rawObjName, tmpList.blockDescrip);
                    tmpList.Attrname = CFFunc.GetAttrName(entCfObj.cfObjects[i].objectType, entCfObj.cfObjects[i].attributeID);
  
                    tmpList.nAttrID = entCfObj.cfObjects[i].attributeID;
                    tmpList.nAttrIndex = entCfObj.cfObjects[i].attributeIndex;
                    tmpList.nAttrSize = entCfObj.cfObjects[i].attributeSize;
                    tmpList.indexForDB = i + 1;
                    // ObjID in this message is the zero-based slot i, not the objectID field of
                    // the entry.
                    Logger.Putlog(string.Format("==UPload CF Object, CFID {0}, ObjID {1}, blockDesp{2}, Tsap/ObjID/Type/AttrID/AttrIndex {3}/{4}/{5}/{6}/{7} ",
                     CFid, i, tmpList.objName, tmpList.nTSAPID, tmpList.nObjID, tmpList.nObjtype, tmpList.nAttrID, tmpList.nAttrIndex), LogLevel.TRACE);
                    data.SamplingConfiguration.CFFileObjectList.Add(tmpList);
                }
                Logger.Putlog(string.Format("==Upload CF Object total : {0} ", data.SamplingConfiguration.CFFileObjectList.Count), LogLevel.TRACE);
            }

            // set Concentrator Object setting
            for (int i = 0; i < entConcenObj.head.headUsedRecordMax; i++)
            {
                // Concentrator slots are kept only when enable is nonzero, and each kept slot
                // becomes one SettingObjectData.
                if (0 != entConcenObj.concentratorInfos[i].enable)
                {
                    SamplingConfigurationSettingData.SettingObjectData tmpList = new SamplingConfigurationSettingData.SettingObjectData();
                    // configDeviceID is a zero-based index into entDev.configDeviceInfos; only
                    // that device's tag is copied.
                    int DevId = entConcenObj.concentratorInfos[i].configDeviceID;
                    YFGW410IFCommonlAlgorithm.BytesToString(entDev.configDeviceInfos[DevId].deviceTag.deviceTag, ref tmpList.DevTag);

                    // This is a two-level lookup. Say cfObjectID is 7: object 7 gives the TSAP ID
                    // and objectID, and its cfID, say 2, then selects cfInfos[2] for vendor, model
                    // and revisions.
                    int ObjId = entConcenObj.concentratorInfos[i].cfObjectID;
                    tmpList.nTSAPID = entCfObj.cfObjects[ObjId].tsapID;

                    int CfId = entCfObj.cfObjects[ObjId].cfID;
                    YFGW410IFCommonlAlgorithm.BytesToString(entCfFiles.cfInfos[CfId].vendorID, ref tmpList.CF_Vendor);
                    YFGW410IFCommonlAlgorithm.BytesToString(entCfFiles.cfInfos[CfId].modelID, ref tmpList.CF_Model);
                    tmpList.nCfRev = entCfFiles.cfInfos[CfId].cfRev;
                    tmpList.nDevRev = entCfFiles.cfInfos[CfId].devRev;
                    tmpList.ObjectID = entCfObj.cfObjects[ObjId].objectID;

                    // The stored bytes are cast straight to the enums. A value with no matching
                    // member keeps its number, because a C# enum cast does not check the range.
                    tmpList.UpdatePolicy = (CFGSamplingDataUpdatePolicy)entConcenObj.concentratorInfos[i].updatePolycy;
                    tmpList.PublicationPeriod = entConcenObj.concentratorInfos[i].publicationPeriod;
                    tmpList.StaleLimit = entConcenObj.concentratorInfos[i].staleLimit;
                    tmpList.RetryMode = (CFGSamplingDataRetryMode)entConcenObj.concentratorInfos[i].retryMode;


                    // parameterNum says how many leading entries of parametersA are in use. Each
                    // entry is a zero-based cfObjects index, so entry plus one matches the
                    // indexForDB given to that CF object above. For example, an entry of 3 yields
                    // indexForDB 4, the same as the CF object built from slot 3.
                    int paramNo = entConcenObj.concentratorInfos[i].parameterNum;
                    for (int j = 0; j < paramNo; j++)
                    {
                        SamplingConfigurationSettingData.ParameterData tmpParam = new SamplingConfigurationSettingData.ParameterData();
                        tmpParam.indexForDB = entConcenObj.concentratorInfos[i].parametersA[j] + 1;
                        tmpParam.ObjectID = entCfObj.cfObjects[entConcenObj.concentratorInfos[i].parametersA[j]].objectID;
                        tmpParam.nAttrID = entCfObj.cfObjects[entConcenObj.concentratorInfos[i].parametersA[j]].attributeID;
                        tmpList.ParameterList.Add(tmpParam);
                    }
                    Logger.Putlog(string.Format("==Upload CO, DevTag {0}, DevID {1}, ObjID {2}, ParaNum {3}", tmpList.DevTag, DevId, ObjId, tmpList.ParameterList.Count), LogLevel.TRACE);
                    // indexForDB is the concentrator slot plus one; it is set after the parameter
                    // list is built, and nothing between depends on it.
                    tmpList.indexForDB = i + 1;
                    // Concentrator and dispersion entries share SettingObjectList. All
                    // concentrator entries come first, and indexForDB values can repeat between
                    // the two kinds, since each counts its own table's slots.
                    data.SamplingConfiguration.SettingObjectList.Add(tmpList);
                }
            }

            // set Dispersion Object setting
            for (int i = 0; i < entDisperObj.head.headUsedRecordMax; i++)
            {
                // This mirrors the concentrator loop field for field, reading dispersionInfos
                // instead, and its parameter entries also index cfObjects.
                if (0 != entDisperObj.dispersionInfos[i].enable)
                {
                    SamplingConfigurationSettingData.SettingObjectData tmpList = new SamplingConfigurationSettingData.SettingObjectData();
                    int DevId = entDisperObj.dispersionInfos[i].configDeviceID;
                    YFGW410IFCommonlAlgorithm.BytesToString(entDev.configDeviceInfos[DevId].deviceTag.deviceTag, ref tmpList.DevTag);

                    int ObjId = entDisperObj.dispersionInfos[i].cfObjectID;
                    tmpList.nTSAPID = entCfObj.cfObjects[ObjId].tsapID;

                    int CfId = entCfObj.cfObjects[ObjId].cfID;
                    YFGW410IFCommonlAlgorithm.BytesToString(entCfFiles.cfInfos[CfId].vendorID, ref tmpList.CF_Vendor);
                    YFGW410IFCommonlAlgorithm.BytesToString(entCfFiles.cfInfos[CfId].modelID, ref tmpList.CF_Model);
                    tmpList.nCfRev = entCfFiles.cfInfos[CfId].cfRev;
                    tmpList.nDevRev = entCfFiles.cfInfos[CfId].devRev;
                    tmpList.ObjectID = entCfObj.cfObjects[ObjId].objectID;

                    tmpList.UpdatePolicy = (CFGSamplingDataUpdatePolicy)entDisperObj.dispersionInfos[i].updatePolycy;
                    tmpList.PublicationPeriod = entDisperObj.dispersionInfos[i].publicationPeriod;
                    tmpList.StaleLimit = entDisperObj.dispersionInfos[i].staleLimit;
                    tmpList.RetryMode = (CFGSamplingDataRetryMode)entDisperObj.dispersionInfos[i].retryMode;


                    int paramNo = entDisperObj.dispersionInfos[i].parameterNum;
                    for (int j = 0; j < paramNo; j++)
                    {
                        SamplingConfigurationSettingData.ParameterData tmpParam = new SamplingConfigurationSettingData.ParameterData();
                        // As in the concentrator loop, parameter indexForDB is the referenced
                        // cfObjects slot plus one, not the position j inside this dispersion
                        // entry.
                        tmpParam.indexForDB = entDisperObj.dispersionInfos[i].parametersA[j] + 1;
                        tmpParam.ObjectID = entCfObj.cfObjects[entDisperObj.dispersionInfos[i].parametersA[j]].objectID;
                        tmpParam.nAttrID = entCfObj.cfObjects[entDisperObj.dispersionInfos[i].parametersA[j]].attributeID;
                        tmpList.ParameterList.Add(tmpParam);
                    }
                    Logger.Putlog(string.Format("==UpLoad DO, DevTag {0}, DevID {1}, ObjID {2}, ParaNum {3}", tmpList.DevTag, DevId, ObjId, tmpList.ParameterList.Count), LogLevel.TRACE);
                    tmpList.indexForDB = i + 1;
                    data.SamplingConfiguration.SettingObjectList.Add(tmpList);
                }
            }
        }

        /// <summary>
        /// Set Mapping enableFlag and Download Statue to ModebusConfiguration in Config from DB
        /// </summary>
        /// <param name="entModebus"></param>
        /// <param name="data"></param>
        private static void DBdataMapToMapTypeAndStartStatus(Entity_F_ENT_MODBUS_GLOBAL_n entModebus, ref LocalData data)
        {
            // These are unchecked enum casts of the stored global values, so an unknown stored
            // number passes through as that number.
            data.ModebusConfiguration.MappingType = (CFGModbusMappingType)entModebus.mappingType;
            // The same useOnlyHoldingReg value also decides, in DBdataMapToInputRegisterList,
            // which list the input register rows go into.
            data.ModebusConfiguration.ReadParamAssignment = (CFGModbusReadParamAssign)entModebus.useOnlyHoldingReg;
            // The offset is narrowed to byte before the enum cast; in the default unchecked
            // context a wider value keeps only its low eight bits.
            data.ModebusConfiguration.StartStatus = (CFGModbusStartStatus)(byte)entModebus.statusRegOffset;
        }
        /// <summary>
        /// Set ModbusRTU to ModebusConfiguration in Config from DB
        /// </summary>
        /// <param name="entModebus"></param>
        /// <param name="data"></param>
        private static void DBdataMapToModbusRTU(Entity_F_ENT_MODBUS_GLOBAL_n entModebus, ref LocalData data)
        {
            data.Interface.ModbusRTU.BaudRate = (RTUBaudRate)entModebus.rtuBaudrate;
            data.Interface.ModbusRTU.DataLen = (RTUDataLen)entModebus.rtuDataLen;
            data.Interface.ModbusRTU.Parity = (RTUParity)entModebus.rtuParity;
            data.Interface.ModbusRTU.StopBit = (RTUStopBit)entModebus.rtuStopBit;
            // The stored slave address is zero-based and the configurator value is one-based, so 0
            // becomes 1 and 246 becomes 247. Under unchecked arithmetic a stored 255 would wrap to
            // 0 through the byte cast.
            data.Interface.ModbusRTU.ModbusAddr = (byte)(entModebus.rtuSlaveAddr + 1);
        }
        /// <summary>
        /// To get GW parameter
        /// </summary>
        /// <param name="data"></param>
        /// <param name="gwParameter"></param>
        private static void GetGwParameter(LocalData data, ref string gwParameter)
        {
            // The gateway name is built from the tag already held in data, not from any table, so
            // it is only right if YFGW410Settings.DeviceTag was filled before this runs; a tag of
            // GW01 gives GW01.GW_STATUS.
            gwParameter = data.YFGW410Settings.DeviceTag + ".GW_STATUS";
        }
        /// <summary>
        /// To get BBR parameter
        /// </summary>
        /// <param name="entBBR"></param>
        /// <param name="bbrID"></param>
        /// <param name="bbrParameter"></param>
        private static void GetBBRParameter(Entity_F_ENT_BBR_n entBBR, int bbrID, ref string bbrParameter)
        {
            // bbrID is a zero-based index into BBRConfigInfos. The converted tag replaces whatever
            // bbrParameter held, and then the suffix is appended.
            YFGW410IFCommonlAlgorithm.BytesToString(entBBR.BBRConfigInfos[bbrID].deviceTag.deviceTag, ref bbrParameter);
            bbrParameter += ".BBR_STATUS";
        }
        /// <summary>
        /// To get Device parameter
        /// </summary>
        /// <param name="entDev"></param>
        /// <param name="devID"></param>
        /// <param name="devParameter"></param>
        private static void GetDeviceParameter(Entity_F_ENT_DEVICE_n entDev, int devID, ref string devParameter)
        {
            // devID is a zero-based index into configDeviceInfos. Modbus field-device registers
            // get this DEV_STATUS name, while Profinet field-device slots use the battery-life
            // name instead.
            YFGW410IFCommonlAlgorithm.BytesToString(entDev.configDeviceInfos[devID].deviceTag.deviceTag, ref devParameter);
            devParameter += ".DEV_STATUS";
        }
        /// <summary>
        /// To get Device Battery life parameter
        /// </summary>
        /// <param name="entDev"></param>
        /// <param name="devID"></param>
        /// <param name="devParameter"></param>
        private static void GetBatteryLifeParameter(Entity_F_ENT_DEVICE_n entDev, int devID, ref string devParameter)
        {
            // This is used only by the Profinet mapping for its Field_Device type; it names the
            // same device as GetDeviceParameter with a different suffix.
            YFGW410IFCommonlAlgorithm.BytesToString(entDev.configDeviceInfos[devID].deviceTag.deviceTag, ref devParameter);
            devParameter += ".BATTERY_LIFE";
        }
        /// <summary>
        /// To get Device PER & RSSI parameter
        /// </summary>
        /// <param name="entDev"></param>
        /// <param name="devID"></param>
        /// <param name="devParameter"></param>
        private static void GetModbusPERRSSIParameter(Entity_F_ENT_DEVICE_n entDev, int devID, ref string devParameter)
        {
            // The Profinet PER_RSSI type maps to this single DEV_PER name for the device.
            YFGW410IFCommonlAlgorithm.BytesToString(entDev.configDeviceInfos[devID].deviceTag.deviceTag, ref devParameter);
            devParameter += ".DEV_PER";
        }
        /// <summary>
        /// Set InputRegisterList to ModebusConfiguration in Config from DB
        /// </summary>
        /// <param name="entModebus"></param>
        /// <param name="entInputRegister"></param>
        /// <param name="entConcenObj"></param>
        /// <param name="entBBR"></param>
        /// <param name="entDev"></param>
        /// <param name="data"></param>
        private static void DBdataMapToInputRegisterList(
            Entity_F_ENT_MODBUS_GLOBAL_n entModebus, Entity_F_ENT_INPUT_REGISTER_n entInputRegister, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj, 
            Entity_F_ENT_BBR_n entBBR, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_CF_OBJECTS_n entCfObj, ref LocalData data)
        {
            // Any exception here, such as an index out of range from a bad dataSourceID, is logged
            // and swallowed. Rows added before it stay in the list, and every later row is
            // dropped.
            try
            {
                for (int i = 0; i < entInputRegister.head.headUsedRecordMax; i++)
                {
                    // A dataSourceType of zero marks an unused register slot.
                    if (0 != entInputRegister.inputReg[i].dataSourceType)
                    {
                        ModebusConfigurationSettingData.RegisterData tmp = new ModebusConfigurationSettingData.RegisterData();
                        tmp.indexForDB = i + 1;
                        tmp.startAddr = entInputRegister.inputReg[i].modbusAddress;

                        // A source type not listed in this switch leaves tmp.parameter at its
                        // default, and the register is still added below.
                        switch ((CFGDataSourceType)entInputRegister.inputReg[i].dataSourceType)
                        {
                            case CFGDataSourceType.Publish:
                                // For Publish rows, dataSourceID is a concentrator slot and
                                // parameterID is a position within that slot's parametersA.
                                GetInputRegPublishParameter(entInputRegister.inputReg[i].dataSourceID, entInputRegister.inputReg[i].parameterID,
                                    entConcenObj, entDev, entCfObj, ref tmp.parameter);
                                break;
                            case CFGDataSourceType.GW:
                                GetGwParameter(data, ref tmp.parameter);
                                break;
                            case CFGDataSourceType.BBR:
                                GetBBRParameter(entBBR, entInputRegister.inputReg[i].dataSourceID, ref tmp.parameter);
                                break;
                            case CFGDataSourceType.Field_Device:
                                GetDeviceParameter(entDev, entInputRegister.inputReg[i].dataSourceID, ref tmp.parameter);
                                break;
                        }

                        // When useOnlyHoldingReg is nonzero, input register rows are sent to
                        // HoldingRegisterList. Because this method runs first, they come before
                        // the rows added by DBdataMapToHoldRegisterList.
                        if (0 == entModebus.useOnlyHoldingReg)
                        {
                            data.ModebusConfiguration.InputRegisterList.Add(tmp);
                        }
                        else
                        {
                            data.ModebusConfiguration.HoldingRegisterList.Add(tmp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("CFG DataMapper 801" + ex.Message, LogLevel.TRACE);
            }
        }
        /// <summary>
        /// To get DL publish parameter
        /// </summary>
        /// <param name="dataSrcID"></param>
        /// <param name="paraID"></param>
        /// <param name="entConcenObj"></param>
        /// <param name="entDev"></param>
        /// <param name="entCfObj"></param>
        /// <param name="publishParameter"></param>
        private static void GetInputRegPublishParameter(int dataSrcID, int paraID,
            Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_CF_OBJECTS_n entCfObj, ref string publishParameter)
        {
            string strDevName = string.Empty;
            string strTsapName = string.Empty;
            string strBlockDesrip = string.Empty;
            string strAttribute = string.Empty;
            string strObjName = string.Empty;

            // dataSrcID selects the concentrator slot, whose configDeviceID then selects the
            // device whose tag begins the name.
            int devId = entConcenObj.concentratorInfos[dataSrcID].configDeviceID;
            YFGW410IFCommonlAlgorithm.BytesToString(entDev.configDeviceInfos[devId].deviceTag.deviceTag, ref strDevName);

            // parametersA[paraID] turns the position within the concentrator entry into a
            // cfObjects index. For example, paraID 1 with parametersA of {5, 9} selects
            // cfObjects[9].
            int objId = entConcenObj.concentratorInfos[dataSrcID].parametersA[paraID];
            strTsapName = CommonAlgorithm.GetStringFromTSAPID(entCfObj.cfObjects[objId].tsapID);
            YFGW410IFCommonlAlgorithm.BytesToString(entCfObj.cfObjects[objId].blockDescription, ref strBlockDesrip);
            // The object and attribute names are built the same way as in the CF object loop of
            // DBdataMapToSamplingConfiguration, so the names match those in the sampling lists.
            strObjName = CFFunc.GetObjNameFromType(entCfObj.cfObjects[objId].objectType, entCfObj.cfObjects[objId].objTypeNum, entCfObj.cfObjects[objId].attributeID);
            strObjName = CFFunc.MergeObjNameAndBlockDesp(strObjName, strBlockDesrip);
            strAttribute = CFFunc.GetAttrName(entCfObj.cfObjects[objId].objectType, entCfObj.cfObjects[objId].attributeID);

            // The name joins four parts with dots: device tag, TSAP name, object name merged with
            // the block description, and attribute name.
            publishParameter = strDevName + "." + strTsapName + "." + strObjName + "." + strAttribute;
        }
        /// <summary>
        /// Set HoldRegisterList to ModebusConfiguration in Config from DB
        /// </summary>
        /// <param name="entHoldRegister"></param>
        /// <param name="entDisperObj"></param>
        /// <param name="entBBR"></param>
        /// <param name="entDev"></param>
        /// <param name="data"></param>
        private static void DBdataMapToHoldRegisterList(
            Entity_F_ENT_HOLDING_REGISTER_n entHoldRegister, Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj,
            Entity_F_ENT_BBR_n entBBR, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_CF_OBJECTS_n entCfObj, ref LocalData data)
        {
            // Unlike the input register method, this has no try block, so an exception here
            // reaches the caller.
            for (int i = 0; i < entHoldRegister.head.headUsedRecordMax; i++)
            {
                if (0 != entHoldRegister.holdingReg[i].dataSourceType)
                {
                    ModebusConfigurationSettingData.RegisterData tmp = new ModebusConfigurationSettingData.RegisterData();
                    tmp.indexForDB = i + 1;
                    tmp.startAddr = entHoldRegister.holdingReg[i].modbusAddress;

                    // Only Publish is handled. Any other source type leaves the parameter unset,
                    // but the row is still added to HoldingRegisterList.
                    CFGDataSourceType tmpType = (CFGDataSourceType)entHoldRegister.holdingReg[i].dataSourceType;
                    switch (tmpType)
                    {
                        case CFGDataSourceType.Publish:
                            // dataSourceID here refers to a dispersion slot, not a concentrator
                            // slot, so the name comes from the dispersion table.
                            GetHoldRegPublishParameter(entHoldRegister.holdingReg[i].dataSourceID, entHoldRegister.holdingReg[i].parameterID,
                                entDisperObj, entDev, entCfObj, ref tmp.parameter);
                            break;
                    }

                    data.ModebusConfiguration.HoldingRegisterList.Add(tmp);
                }
            }
        }
        /// <summary>
        /// To get DO publish parameter
        /// </summary>
        /// <param name="dataSrcID"></param>
        /// <param name="paraID"></param>
        /// <param name="entDisperObj"></param>
        /// <param name="entDev"></param>
        /// <param name="entCfObj"></param>
        /// <param name="publishParameter"></param>
        private static void GetHoldRegPublishParameter(int dataSrcID, int paraID,
            Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_CF_OBJECTS_n entCfObj, ref string publishParameter)
        {
            string strDevName = string.Empty;
            string strTsapName = string.Empty;
            string strAttribute = string.Empty;
            string strBlockDesrip = string.Empty;
            string strObjName = string.Empty;


            // This follows the same steps as GetInputRegPublishParameter but reads
            // dispersionInfos, so the same dataSrcID and paraID can name a different device and
            // object.
            int devId = entDisperObj.dispersionInfos[dataSrcID].configDeviceID;
            YFGW410IFCommonlAlgorithm.BytesToString(entDev.configDeviceInfos[devId].deviceTag.deviceTag, ref strDevName);

            int objId = entDisperObj.dispersionInfos[dataSrcID].parametersA[paraID];
            strTsapName = CommonAlgorithm.GetStringFromTSAPID(entCfObj.cfObjects[objId].tsapID);
            YFGW410IFCommonlAlgorithm.BytesToString(entCfObj.cfObjects[objId].blockDescription, ref strBlockDesrip);
            // The raw object name and the block description are merged in one step here; the parts
            // and their order match the concentrator version.
            strObjName = CFFunc.MergeObjNameAndBlockDesp(CFFunc.GetObjNameFromType(entCfObj.cfObjects[objId].objectType, entCfObj.cfObjects[objId].objTypeNum, entCfObj.cfObjects[objId].attributeID), strBlockDesrip);
            strAttribute = CFFunc.GetAttrName(entCfObj.cfObjects[objId].objectType, entCfObj.cfObjects[objId].attributeID);

            // The dotted four-part form matches the concentrator version, so names from both
            // tables can sit side by side in one register list.
            publishParameter = strDevName + "." + strTsapName + "." + strObjName + "." + strAttribute;
        }
        /// <summary>
        /// Set ModebusConfiguration in Config from DB
        /// </summary>
        /// <param name="entModebus"></param>
        /// <param name="entInputRegister"></param>
        /// <param name="entHoldingRegister"></param>
        /// <param name="entConcenObj"></param>
        /// <param name="entDisperObj"></param>
        /// <param name="entBBR"></param>
        /// <param name="entDev"></param>
        /// <param name="data"></param>
        private static void DBdataMapToModebusConfiguration(Entity_F_ENT_MODBUS_GLOBAL_n entModebus,
            Entity_F_ENT_INPUT_REGISTER_n entInputRegister, Entity_F_ENT_HOLDING_REGISTER_n entHoldingRegister,
            Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj, Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj,
            Entity_F_ENT_BBR_n entBBR, Entity_F_ENT_DEVICE_n entDev, Entity_F_ENT_CF_OBJECTS_n entCfObj, ref LocalData data)
        {
            // The order matters: the global step sets MappingType and ReadParamAssignment first,
            // and the input registers are mapped before the holding registers so that, with
            // useOnlyHoldingReg set, input-derived rows come first in HoldingRegisterList.
            DBdataMapToMapTypeAndStartStatus(entModebus, ref data);
            DBdataMapToModbusRTU(entModebus, ref data);
            DBdataMapToInputRegisterList(entModebus, entInputRegister, entConcenObj, entBBR, entDev, entCfObj, ref data);
            DBdataMapToHoldRegisterList(entHoldingRegister, entDisperObj, entBBR, entDev, entCfObj, ref data);
        }
        /// <summary>
        /// Set  IF No and mappingparameter to config ProfinetSetting from DB
        /// </summary>
        /// <param name="entProfiConfig"></param>
        /// <param name="entProfiMapping"></param>
        /// <param name="entCfObj"></param>
        /// <param name="entConcenObj"></param>
        /// <param name="entDisperObj"></param>
        /// <param name="entBBR"></param>
        /// <param name="entDev"></param>
        /// <param name="data"></param>
        private static void DBdataMapToProfinetSetting(Entity_F_ENT_PROFI_CONFIG_n entProfiConfig, Entity_F_ENT_PROFI_MAPPING_n entProfiMapping,
            Entity_F_ENT_CF_OBJECTS_n entCfObj, Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj, Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj,
            Entity_F_ENT_BBR_n entBBR, Entity_F_ENT_DEVICE_n entDev, ref LocalData data)
        {
            try
            {
                // The network interface number is cast to ProfinetPort without a range check,
                // before any mapping rows are read.
                data.ProfinetSetting.Port = (ProfinetPort)entProfiConfig.network_if;
                for (int i = 0; i < entProfiMapping.head.headUsedRecordMax; i++)
                {
                    // Mapping slots with enable zero are skipped; indexForDB below still uses the
                    // slot position.
                    if (entProfiMapping.itemList[i].enable != 0)
                    {
                        ProfinetSettingData.ProfinetParamData tmp = new ProfinetSettingData.ProfinetParamData();
                        tmp.indexForDB = i + 1;
                        tmp.ParameterType = (ProfinetParamType)entProfiMapping.itemList[i].dataSourceType;
                        // Convert.ToBoolean on a number gives true for any nonzero value and false
                        // for zero.
                        tmp.CustomFlag = Convert.ToBoolean(entProfiMapping.itemList[i].gsHeaderEnable);
                        tmp.SlotNo = entProfiMapping.itemList[i].slotNumber;
                        tmp.SubSlotNo = entProfiMapping.itemList[i].subSlotNumber;
                        // Every row read from the table is marked as mapped, since only enabled
                        // slots reach this point.
                        tmp.Mapped = true;
                        // Publish reads the concentrator table and PubDO_Out the dispersion table.
                        // A type not listed leaves ParameterName at its default, and the row is
                        // still added.
                        switch (tmp.ParameterType)
                        {
                            case ProfinetParamType.Publish:
                                GetInputRegPublishParameter(entProfiMapping.itemList[i].dataSourceID, entProfiMapping.itemList[i].parameterID,
                                        entConcenObj, entDev, entCfObj, ref tmp.ParameterName);
                                break;
                            case ProfinetParamType.PubDO_Out:
                                GetHoldRegPublishParameter(entProfiMapping.itemList[i].dataSourceID, entProfiMapping.itemList[i].parameterID,
                                        entDisperObj, entDev, entCfObj, ref tmp.ParameterName);
                                break;
                            case ProfinetParamType.GW:
                                GetGwParameter(data, ref tmp.ParameterName);
                                break;
                            case ProfinetParamType.BBR:
                                GetBBRParameter(entBBR, entProfiMapping.itemList[i].dataSourceID, ref tmp.ParameterName);
                                break;
                            case ProfinetParamType.Field_Device:
                                // For Profinet the Field_Device type takes the battery-life name,
                                // whereas the Modbus mapping gives field devices the DEV_STATUS
                                // name.
                                GetBatteryLifeParameter(entDev, entProfiMapping.itemList[i].dataSourceID, ref tmp.ParameterName);
                                break;
                            case ProfinetParamType.PER_RSSI:
                                GetModbusPERRSSIParameter(entDev, entProfiMapping.itemList[i].dataSourceID, ref tmp.ParameterName);
                                break;
                        }
                        data.ProfinetSetting.ParameterList.Add(tmp);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the loop. Rows added so far stay in ParameterList, and the
                // Port set above is kept.
                Logger.Putlog("CFG DataMapper error" + ex.Message, LogLevel.TRACE);
            }
            return;
        }

        #endregion

        #region "@Config Tool -> DB"
        /// <summary>
        /// Mapping Config Tool data to DB
        /// </summary>
        /// <param name="data"></param>
        /// <param name="entConfig"></param>
        private static void YFGW410SettingMapToDBdata(LocalData data, ref Entity_F_ENT_CONFIG_n entConfig)
        {
            // This runs in the other direction, writing configurator values into the single config
            // record that the caller passes by reference.
            YFGW410IFCommonlAlgorithm.StringToBytes(data.YFGW410Settings.DeviceTag, ref entConfig.deviceTag.deviceTag);
            // The config table holds exactly one record, so its used-record count is fixed at 1.
            entConfig.headUsedRecordMax = 1;
            entConfig.lastUpdateTime = TimeFunc.GetUTCSecond(data.GeneralInfor.DownloadTime, true);
            // Convert.ToByte on a bool stores 1 for true and 0 for false, and the same holds for
            // the other byte flags below.
            entConfig.timeZone = Convert.ToByte(data.GeneralInfor.isLocalTimeZone);
            // The flag is inverted before storing: L2SWEnabled true gives backboneMode 0, and
            // false gives 1.
            entConfig.backboneMode = Convert.ToUInt16(!data.YFGW410Settings.L2SWEnabled);
            // The FileLessOOBProv setting from the ISA network section is stored in the
            // hashKeyEnable field.
            entConfig.hashKeyEnable = Convert.ToByte(data.ISANetwork.FileLessOOBProv);
            entConfig.trialMode = Convert.ToByte(data.YFGW410Settings.TrialModeEnabled);
            entConfig.trialMode2 = Convert.ToByte(data.YFGW410Settings.TrialMode2Enabled);
        }

        #endregion
    }
}
