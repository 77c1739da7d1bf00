/*
 * Copies the Configurator's in-memory settings into the fixed-size entity tables kept for the
 * field gateway: the dispersion object records, the Modbus global record, and the input-register
 * and holding-register tables. FillInDispersionEntity matches the existing dispersion slots
 * against the sampling setting objects, then places objects that have no slot yet into free slots.
 * ModebusConfigurationMapToDBdata copies the uploaded register tables, writes the global Modbus
 * settings, and picks one of four remapping paths from the old and the new read-parameter
 * assignment. For each register parameter, the lookup helpers follow a chain from device tag to CF
 * file, to CF object, to a concentrator or dispersion parameter slot. Six index lookups return -1
 * when nothing matches, and four of them also show a numbered error dialog and write fatal log
 * lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    // CFG画面のUIデータマップ処理
    public partial class CFGDataMapper
    {
        /* -------------------------------------------------------------------------------*/
        // CF_DATAMAPPER_001 start
        #region FillDisperObjectsEntity
        /********************************************************************************************/
        /*  void    FWMC_FillinDisperObjectsEntity                                                  */
        /********************************************************************************************/
        private static void FillInDispersionEntity(ref LocalData data, Entity_F_ENT_DEVICE_n entDev, ref Entity_F_ENT_CF_FILES_n entCfFile,
                                                     ref Entity_F_ENT_CF_OBJECTS_n entCfObj, ref Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj,
                                                     UInt16 tempDisperCount)
        {
            // Works in three passes. First, an enabled slot keeps its record only if a matching
            // setting object claims it through indexForDB. Second, the used range is recomputed.
            // Third, setting objects with indexForDB 0 take the first disabled slot. indexForDB is
            // one-based, so slot i belongs to the object whose indexForDB is i+1, and 0 means the
            // object is not placed yet. tempDisperCount acts as a lower bound for the used range.
            UInt16 tsapID = 0;
            UInt16 objID = 0;
            // The vendor and model buffers are one byte longer than the field lengths. They are
            // refilled for each setting object and reused by every pass.
            byte[] cfVendor = new byte[CFDA.CF_VENDOR_LEN + 1];
            byte[] cfModel = new byte[CFDA.CF_MODEL_LEN + 1];
            UInt16 endPos;

            // First pass: every enabled slot inside the used range is matched again from scratch.
            // A slot that no setting object claims is disabled so the third pass can reuse it.
            for (int i = 0; i < entDisperObj.head.headUsedRecordMax; i++) {
                if (entDisperObj.dispersionInfos[i].enable != 0) {
                    bool isFound = false;
                    // A setting object matches a CF object when all of these hold: the TSAP ID and
                    // object ID are equal; the vendor and model bytes equal those of the CF file
                    // that the CF object refers to; the CF object is a read-only dispersion
                    // object; and indexForDB names the current slot.
                    for (int j = 0; j < data.SamplingConfiguration.SettingObjectList.Count; j++) {
                        tsapID = data.SamplingConfiguration.SettingObjectList[j].nTSAPID;
                        objID = data.SamplingConfiguration.SettingObjectList[j].ObjectID;
                        // StringToBytes writes the setting object's vendor and model strings into
                        // the reused buffers so they can be compared byte by byte with the CF file
                        // table.
                        YFGW410IFCommonlAlgorithm.StringToBytes(data.SamplingConfiguration.SettingObjectList[j].CF_Vendor, ref cfVendor);
                        YFGW410IFCommonlAlgorithm.StringToBytes(data.SamplingConfiguration.SettingObjectList[j].CF_Model, ref cfModel);

                        for (int k = 0; k < entCfObj.head.headUsedRecordMax; k++) {
                            // CF object records of type NONE are empty slots and are skipped
                            // before any field is compared.
                            if (entCfObj.cfObjects[k].objectType != (int)ObjectTypeM.MO_OT_NONE) {
                                if (tsapID == entCfObj.cfObjects[k].tsapID && objID == entCfObj.cfObjects[k].objectID) {
                                    // The CF object's cfID is used directly as an index into the
                                    // CF file table, so it must be a valid CF file index.
                                    if (YFGW410IFCommonlAlgorithm.BytesEqual(cfVendor, entCfFile.cfInfos[entCfObj.cfObjects[k].cfID].vendorID) &&
                                        YFGW410IFCommonlAlgorithm.BytesEqual(cfModel, entCfFile.cfInfos[entCfObj.cfObjects[k].cfID].modelID)) {
                                        if (entCfObj.cfObjects[k].objectType == (int)ObjectTypeM.MO_OT_DISPERSION_RO) {
                                            // Example: slot i = 2 is refilled only from a setting
                                            // object whose indexForDB is 3. Any other matching
                                            // object is left for the third pass or for another
                                            // slot.
                                            if (data.SamplingConfiguration.SettingObjectList[j].indexForDB == (i + 1)) {
                                                // Copies the setting object's data into dispersion
                                                // slot i, taking the object details from CF object
                                                // k, together with the device and CF file tables.
                                                CopyDispersionRecord(data.SamplingConfiguration.SettingObjectList[j],
                                                                     entDev,
                                                                     entCfFile,
                                                                     entCfObj,
                                                                     k,
                                                                     ref entDisperObj,
                                                                     i,
                                                                     data);
                                                isFound = true;
                                                // This break leaves only the CF object loop; the
                                                // scan of the remaining setting objects still goes
                                                // on for this slot.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }//for (int k = 0; k < entCfObj.headUsedRecordMax; k++)
                    }//for (int j = 0; j < data.SamplingConfiguration.SettingObjectList.Count; j++)

                    if (!isFound) {
                        // The record stays in the table but is marked disabled. The second pass
                        // then ignores it, and the third pass may fill it.
                        entDisperObj.dispersionInfos[i].enable = ConstValue.RECORD_DISABLE;
                    }
                }
            }

            // Second pass: endPos ends up one past the highest slot that is still enabled, or 0
            // when none is. Example: with five used slots where only slots 0 and 2 are enabled,
            // endPos is 3.
            endPos = 0;
            for (int i = 0; i < entDisperObj.head.headUsedRecordMax; i++) {
                if (entDisperObj.dispersionInfos[i].enable != ConstValue.RECORD_DISABLE) {
                    endPos = (UInt16)(i + 1);
                }
            }

            // The used range becomes the larger of endPos and tempDisperCount. Continuing the
            // example: with tempDisperCount 5 the range stays 5, so disabled slots 1, 3 and 4
            // remain available to the third pass; with tempDisperCount 2 it shrinks to 3.
            entDisperObj.head.headUsedRecordMax = endPos;
            if (endPos < tempDisperCount) {
                entDisperObj.head.headUsedRecordMax = tempDisperCount;
            }

            // Third pass: each setting object that still has indexForDB 0 and matches a read-only
            // dispersion CF object goes into the first disabled slot inside the used range. If no
            // slot is free, it stays unplaced with indexForDB 0.
            for (int i = 0; i < data.SamplingConfiguration.SettingObjectList.Count; i++) {
                tsapID = data.SamplingConfiguration.SettingObjectList[i].nTSAPID;
                objID = data.SamplingConfiguration.SettingObjectList[i].ObjectID;
                YFGW410IFCommonlAlgorithm.StringToBytes(data.SamplingConfiguration.SettingObjectList[i].CF_Vendor, ref cfVendor);
                YFGW410IFCommonlAlgorithm.StringToBytes(data.SamplingConfiguration.SettingObjectList[i].CF_Model, ref cfModel);

                // The CF object match here uses the same TSAP, object ID, vendor, model and type
                // tests as the first pass, but without any slot condition.
                for (int j = 0; j < entCfObj.head.headUsedRecordMax; j++) {
                    if (entCfObj.cfObjects[j].objectType != (int)ObjectTypeM.MO_OT_NONE) {
                        if (tsapID == entCfObj.cfObjects[j].tsapID && objID == entCfObj.cfObjects[j].objectID) {
                            if (YFGW410IFCommonlAlgorithm.BytesEqual(cfVendor, entCfFile.cfInfos[entCfObj.cfObjects[j].cfID].vendorID) &&
                                YFGW410IFCommonlAlgorithm.BytesEqual(cfModel, entCfFile.cfInfos[entCfObj.cfObjects[j].cfID].modelID)) {
                                if (entCfObj.cfObjects[j].objectType == (int)ObjectTypeM.MO_OT_DISPERSION_RO) {
                                    // Only slots below the used range set in the second pass are
                                    // searched, so the third pass never extends the table.
                                    for (int k = 0; k < entDisperObj.head.headUsedRecordMax; k++) {
                                        // The indexForDB test sits inside the slot loop. Once it
                                        // is set below, no later slot or CF object takes this
                                        // setting object again.
                                        if (entDisperObj.dispersionInfos[k].enable == ConstValue.RECORD_DISABLE &&
                                            data.SamplingConfiguration.SettingObjectList[i].indexForDB == 0) {
                                            // Storing k + 1 records the one-based link that the
                                            // first pass checks on a later run, before the record
                                            // is copied in.
                                            data.SamplingConfiguration.SettingObjectList[i].indexForDB = k + 1;
                                            CopyDispersionRecord(data.SamplingConfiguration.SettingObjectList[i],
                                                                    entDev,
                                                                    entCfFile,
                                                                    entCfObj,
                                                                    j,
                                                                    ref entDisperObj,
                                                                    k,
                                                                    data);
                                            // Stops at the first free slot, so new objects fill
                                            // disabled slots in ascending order.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }//endfor (int j = 0; j < entCfObj.headUsedRecordMax; j++)
            }//endfor (int i = 0; i < data.SamplingConfiguration.SettingObjectList.Count; i++)
        }
        #endregion FillDisperObjectsEntity
        // CF_DATAMAPPER_001 end
        /* -------------------------------------------------------------------------------*/

        /* -------------------------------------------------------------------------------*/
        // CF_DATAMAPPER_002 start FDS_ModbusMapping.xlsx - Modebus configuration
        #region ModebusConfigurationMapToDBdata
        /********************************************************************************************/
        /*  FWMC_GetCfVendorAndCfModel                                                              */
        /********************************************************************************************/
        private static void GetCfVendorAndCfModel(LocalData data, string devTag, ref byte[] cfVendor, ref byte[] cfModel)
        {
            // Takes the vendor and model from the first setting object whose device tag equals
            // devTag exactly. When no tag matches, the caller's buffers keep whatever they held.
            for (int i = 0; i < data.SamplingConfiguration.SettingObjectList.Count; i++)
            {
                if (data.SamplingConfiguration.SettingObjectList[i].DevTag == devTag)
                {
                    YFGW410IFCommonlAlgorithm.StringToBytes(data.SamplingConfiguration.SettingObjectList[i].CF_Vendor, ref cfVendor);
                    YFGW410IFCommonlAlgorithm.StringToBytes(data.SamplingConfiguration.SettingObjectList[i].CF_Model, ref cfModel);
                    break;
                }
            }
        }
        /********************************************************************************************/
        /*  FWMC_GetCfVendorAndCfModel                                                              */
        /********************************************************************************************/
        private static void GetCfVendorAndCfModel(LocalData data, string devTag, ref byte[] cfVendor, ref byte[] cfModel, ref byte cfRev, ref UInt16 devRev)
        {
            // Same search as the overload above, but it also returns the CF revision and device
            // revision, which are needed to pick a CF file.
            for (int i = 0; i < data.SamplingConfiguration.SettingObjectList.Count; i++)
            {
                if (data.SamplingConfiguration.SettingObjectList[i].DevTag == devTag)
                {
                    YFGW410IFCommonlAlgorithm.StringToBytes(data.SamplingConfiguration.SettingObjectList[i].CF_Vendor, ref cfVendor);
                    YFGW410IFCommonlAlgorithm.StringToBytes(data.SamplingConfiguration.SettingObjectList[i].CF_Model, ref cfModel);
                    // When no tag matches, cfRev and devRev keep their incoming values; both
                    // register copy methods pass them in as 0.
                    cfRev = data.SamplingConfiguration.SettingObjectList[i].nCfRev;
                    devRev = data.SamplingConfiguration.SettingObjectList[i].nDevRev;
                    break;
                }
            }
        }
        /********************************************************************************************/
        /*  FWMC_GetCfFileID                                                                        */
        /********************************************************************************************/
        private static int GetCfFileIDbyCfVendorAndCfModel(Entity_F_ENT_CF_FILES_n entCfFile, byte[] cfVendor, byte[] cfModel, byte cfRev, UInt16 devRev)
        {
            // Returns the index of the first enabled CF file whose vendor, model, CF revision and
            // device revision all match. This index is the value that CF object records store as
            // cfID.
            for (int i = 0; i < entCfFile.head.headUsedRecordMax; i++)
            {
                // The enable check comes first, so disabled CF file records are never matched even
                // if their keys are equal.
                if (entCfFile.cfInfos[i].enable != ConstValue.RECORD_DISABLE &&
                    YFGW410IFCommonlAlgorithm.BytesEqual(entCfFile.cfInfos[i].vendorID, cfVendor) &&
                    YFGW410IFCommonlAlgorithm.BytesEqual(entCfFile.cfInfos[i].modelID, cfModel) &&
                    entCfFile.cfInfos[i].cfRev == cfRev &&
                    entCfFile.cfInfos[i].devRev == devRev)
                {
                    return i;
                }
            }

            // With no match, error 101 is shown, the four search keys are logged (the byte arrays
            // read as ASCII), and -1 is returned. Both callers test for -1 before going further.
            YFGWMessageBox.Show(MessageType.Error, "FWMC Error  " + 101);
            Logger.Putlog("!!!!Error!!!! FWMC_GetCfFileIDbyCfVendorAndCfModel, no found", LogLevel.FATALERROR);
            Logger.Putlog(string.Format("vendor {0}, model {1}, cfRev{2}, devRev{3}", System.Text.Encoding.ASCII.GetString(cfVendor), System.Text.Encoding.ASCII.GetString(cfModel), cfRev, devRev), LogLevel.FATALERROR);
            return -1;
        }
        /********************************************************************************************/
        /*  FWMC_GetTsapIDbyUap                                                                     */
        /********************************************************************************************/
        private static UInt16 GetTsapIDbyUap(string uap)
        {
            // Returns 0 when the UAP name is three characters or shorter.
            UInt16 tsapID = 0;

            if (uap.Length > 3)
            {
                // Parses everything after the first three characters, so "xyz5" gives 5.
                // UInt16.Parse throws FormatException for text that is not a number and
                // OverflowException for values above 65535.
                tsapID = UInt16.Parse(uap.Substring(3, uap.Length - 3));
            }
            return tsapID;
        }
        /********************************************************************************************/
        /*  FWMC_GetCfObjIDbyCfIDTsapIDObjName                                                      */
        /********************************************************************************************/
        private static int GetCfObjIDbyCfIDTsapIDObjName(Entity_F_ENT_CF_OBJECTS_n entCfObj,
                                                         int cfFileID,
                                                         string uap,
                                                         string objNameGiven,
                                                         bool isInputReg)
        {
            // Finds the CF object that a register parameter names, using the CF file index, the
            // TSAP ID derived from the UAP name, and the object's display name.
            UInt16 tsapID = GetTsapIDbyUap(uap);
            string blockDesp = string.Empty;
            string objName = string.Empty;
            string cfObjName = string.Empty;

            for (int i = 0; i < entCfObj.head.headUsedRecordMax; i++)
            {
                // Empty records are skipped before the display name is built, because their type
                // fields carry no object.
                if (entCfObj.cfObjects[i].objectType == (int)ObjectTypeM.MO_OT_NONE)
                {
                    continue;
                }
                // For each non-empty record, the display name is rebuilt from the object type,
                // type number and attribute ID, then merged with the block description. The given
                // name must match that built form.
                YFGW410IFCommonlAlgorithm.BytesToString(entCfObj.cfObjects[i].blockDescription, ref blockDesp);
                cfObjName = CFFunc.GetObjNameFromType(entCfObj.cfObjects[i].objectType, entCfObj.cfObjects[i].objTypeNum, entCfObj.cfObjects[i].attributeID);
                cfObjName = CFFunc.MergeObjNameAndBlockDesp(cfObjName, blockDesp);
                // The record must belong to the chosen CF file and TSAP. The two-argument
                // string.Compare is case-sensitive and uses the current culture.
                if (entCfObj.cfObjects[i].cfID == cfFileID &&
                    entCfObj.cfObjects[i].tsapID == tsapID &&
                    string.Compare(cfObjName, objNameGiven) == 0)
                {
                    // For an input register, a matching object qualifies unless it is a write-only
                    // dispersion object or has the dispersion data attribute.
                    if (isInputReg)
                    {
                        if (entCfObj.cfObjects[i].objectType != (int)ObjectTypeM.MO_OT_DISPERSION_WO &&
                            entCfObj.cfObjects[i].attributeID != (int)ObjectTypeM.MO_OI_DISPERSION_DATA)
                        {
                            return i;
                        }
                    }
                    else
                    {
                        // For a holding register, only an object with the dispersion data
                        // attribute qualifies, whatever its object type.
                        if (entCfObj.cfObjects[i].attributeID == (int)ObjectTypeM.MO_OI_DISPERSION_DATA)
                        {
                            return i;
                        }
                    }//endif (entCfObj.cfObjects[i].objectType == (int)ObjectTypeM.MO_OT_DISPERSION_WO ... attributeID == DISPERSION_DATA)
                }//endif (entCfObj.cfObjects[i].cfID == cfFileID ...
            }//endfor
            // When no record qualifies, error 102 is shown, the CF file index, UAP name, object
            // name and register kind are logged, and -1 is returned.
            YFGWMessageBox.Show(MessageType.Error, "FWMC Error  " + 102);
            Logger.Putlog("!!!!Error!!!! FWMC_GetCfFileIDbyCfVendorAndCfModel, no found", LogLevel.FATALERROR);
            Logger.Putlog(string.Format("cfID {0}, uapID {1}, objName {2}, isInput {3}", cfFileID, uap, objNameGiven, isInputReg));
            return -1;
        }
        /********************************************************************************************/
        /*  FWMC_GetDeviceIDbyDevTag                                                                */
        /********************************************************************************************/
        private static int GetDeviceIDbyDevTag(Entity_F_ENT_DEVICE_n entDev, string devTag)
        {
            // The tag is written into a buffer one byte longer than the tag length and compared
            // byte by byte with each record's stored tag.
            byte[] devTagBuffer = new byte[ConstValue.DEVICE_TAG_LEN + 1];

            YFGW410IFCommonlAlgorithm.StringToBytes(devTag, ref devTagBuffer);

            for (int i = 0; i < entDev.head.headUsedRecordMax; i++)
            {
                // Records whose role equals RECORD_DISABLE count as unused and are never matched.
                if (entDev.configDeviceInfos[i].role != ConstValue.RECORD_DISABLE &&
                    YFGW410IFCommonlAlgorithm.BytesEqual(devTagBuffer, entDev.configDeviceInfos[i].deviceTag.deviceTag))
                {
                    return i;
                }
            }
            // Returns -1 without a message, so each caller decides how to report a missing device.
            return -1;
        }
        /********************************************************************************************/
        /*  FWMC_GetConcenInfobyDevTagandCfObjID                                                    */
        /********************************************************************************************/
        private static int GetConcenInfobyDevTagandCfObjID(Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj,
                                                           Entity_F_ENT_DEVICE_n entDev,
                                                           string devTag,
                                                           int cfObjID,
                                                           ref int concentratorID,
                                                           ref int parameterID)
        {
            // The device index found from the tag selects concentrator records through
            // configDeviceID. An unknown tag goes straight to the error below.
            int deviceID = GetDeviceIDbyDevTag(entDev, devTag);
            if (deviceID != -1)
            {
                // Searches the enabled concentrator records of that device for the parameter slot
                // that holds cfObjID, checking only the first parameterNum entries of parametersA.
                for (int i = 0; i < entConcenObj.head.headUsedRecordMax; i++)
                {
                    if (entConcenObj.concentratorInfos[i].enable != ConstValue.RECORD_DISABLE &&
                        entConcenObj.concentratorInfos[i].configDeviceID == deviceID)
                    {
                        for (int j = 0; j < entConcenObj.concentratorInfos[i].parameterNum; j++)
                        {
                            if (entConcenObj.concentratorInfos[i].parametersA[j] == cfObjID)
                            {
                                concentratorID = i;
                                parameterID = j;
                                // Returns 1 with both indexes set. On failure, concentratorID and
                                // parameterID keep the values passed in. CopyInputRegisterRecord
                                // checks concentratorID instead of this return value, which works
                                // because it starts concentratorID at -1.
                                return 1;
                            }
                        }
                    }
                }
            }
            // Error 103, then two fatal log lines with the device tag and the CF object index,
            // then -1.
            YFGWMessageBox.Show(MessageType.Error, "FWMC Error  " + 103);
            Logger.Putlog("!!!!Error!!!! when FWMC_GetConcenInfobyDevTagandCfObjID, no found", LogLevel.FATALERROR);
            Logger.Putlog(string.Format("DevTag {0}, objID {1}", devTag, cfObjID), LogLevel.FATALERROR);
            return -1;
        }
        /********************************************************************************************/
        /*  FWMC_GetBBRIDbyDevTag                                                                   */
        /********************************************************************************************/
        private static int GetBBRIDbyDevTag(Entity_F_ENT_BBR_n entBBR,
                                            string devTag)
        {
            // Same tag lookup as GetDeviceIDbyDevTag, but over the BBR table. There a modelMode
            // equal to RECORD_DISABLE marks an unused record. Returns -1 with no message.
            byte[] devTagBuffer = new byte[ConstValue.DEVICE_TAG_LEN + 1];

            YFGW410IFCommonlAlgorithm.StringToBytes(devTag, ref devTagBuffer);

            for (int i = 0; i < entBBR.head.headUsedRecordMax; i++)
            {
                if (entBBR.BBRConfigInfos[i].modelMode != ConstValue.RECORD_DISABLE &&
                    YFGW410IFCommonlAlgorithm.BytesEqual(devTagBuffer, entBBR.BBRConfigInfos[i].deviceTag.deviceTag))
                {
                    return i;
                }
            }
            return -1;
        }
        /********************************************************************************************/
        /*  FWMC_GetDispersionInfobyDevTagandCfObjID                                                */
        /********************************************************************************************/
        private static int GetDispersionInfobyDevTagandCfObjID(Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj,
                                                               Entity_F_ENT_DEVICE_n entDev,
                                                               string devTag,
                                                               int cfObjID,
                                                               ref int dispersionID,
                                                               ref int parameterID)
        {
            // Counterpart of the concentrator search for dispersion records. On a miss,
            // dispersionID and parameterID keep the values passed in.
            int deviceID = GetDeviceIDbyDevTag(entDev, devTag);

            if (deviceID != -1)
            {
                for (int i = 0; i < entDisperObj.head.headUsedRecordMax; i++)
                {
                    // Only enabled dispersion records of the resolved device are searched, and
                    // only their first parameterNum parameter entries.
                    if (entDisperObj.dispersionInfos[i].enable != ConstValue.RECORD_DISABLE &&
                        entDisperObj.dispersionInfos[i].configDeviceID == deviceID)
                    {
                        for (int j = 0; j < entDisperObj.dispersionInfos[i].parameterNum; j++)
                        {
                            if (entDisperObj.dispersionInfos[i].parametersA[j] == cfObjID)
                            {
                                dispersionID = i;
                                parameterID = j;
                                return 1;
                            }
                        }
                    }
                }
            }
            // Error 104, then two fatal log lines with the device tag and the CF object index,
            // then -1.
            YFGWMessageBox.Show(MessageType.Error, "FWMC Error  " + 104);
            Logger.Putlog("!!!!Error!!!! when FWMC_GetDispersionInfobyDevTagandCfObjID, no found", LogLevel.FATALERROR);
            Logger.Putlog(string.Format("DevTag {0}, objID {1}", devTag, cfObjID), LogLevel.FATALERROR);
            return -1;
        }
        /********************************************************************************************/
        /*  FWMC_CopyInputRegisterRecord                                                            */
        /********************************************************************************************/
        private static void CopyInputRegisterRecord(LocalData data,
                                                    ModebusConfigurationSettingData.RegisterData regData,
                                                    Entity_F_ENT_CF_FILES_n entCfFile,
                                                    Entity_F_ENT_CF_OBJECTS_n entCfObj,
                                                    Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj,
                                                    Entity_F_ENT_BBR_n entBBR,
                                                    Entity_F_ENT_DEVICE_n entDev,
                                                    ref Entity_F_ENT_INPUT_REGISTER_n entInputReg,
                                                    int inputRegID)
        {
            // Fills input register inputRegID from a parameter string separated by dots. cfObjID
            // and concentratorID start at -1, so each lookup in the chain runs only when the one
            // before it found something. The record is written only when the whole chain resolves;
            // otherwise it is left as it was.
            string devTag;
            string uapID;
            string cfObjName;
            byte[] cfVendor = new byte[CFDA.CF_VENDOR_LEN + 1];
            byte[] cfModel = new byte[CFDA.CF_MODEL_LEN + 1];
            byte cfRev = 0;
            UInt16 devRev = 0;
            int cfFileID = 0;
            int cfObjID = -1;
            int concentratorID = -1;
            int parameterID = 0;

            // Example: "A.B.C.D" splits into four parts: device tag A, UAP name B and object name
            // C; the fourth part is not read. "A.GW_STATUS" splits into two. Any other count, for
            // example an object name that itself contains a dot, writes nothing.
            string[] parameters = regData.parameter.Split('.');
            if (parameters.Length == 4)
            {
                devTag = parameters[0];
                uapID = parameters[1];
                cfObjName = parameters[2];
                // Revisions come from the first setting object with this device tag. Together with
                // vendor and model, they pick the CF file.
                GetCfVendorAndCfModel(data, devTag, ref cfVendor, ref cfModel, ref cfRev, ref devRev);
                cfFileID = GetCfFileIDbyCfVendorAndCfModel(entCfFile, cfVendor, cfModel, cfRev, devRev);
                if (cfFileID != -1)
                {
                    // Passing true selects input-register rules, which exclude write-only
                    // dispersion objects and the dispersion data attribute.
                    cfObjID = GetCfObjIDbyCfIDTsapIDObjName(entCfObj, cfFileID, uapID, cfObjName, true);
                }
                if (cfObjID != -1)
                {
                    // The return value is not read here; only the ref outputs decide the step
                    // below.
                    GetConcenInfobyDevTagandCfObjID(entConcenObj, entDev, devTag, cfObjID, ref concentratorID, ref parameterID);
                }
                if (concentratorID != -1)
                {
                    // The register points at concentrator record concentratorID and its parameter
                    // slot. The slot index is stored as a byte and the start address as the Modbus
                    // address.
                    entInputReg.inputReg[inputRegID].dataSourceType = (int)E_MODEBUS_DATA_SORCE_TYPE.FWMC_MODEBUS_DS_TYPE_MANAGER;
                    entInputReg.inputReg[inputRegID].dataSourceID = (UInt16)concentratorID;
                    entInputReg.inputReg[inputRegID].parameterID = (byte)parameterID;
                    entInputReg.inputReg[inputRegID].modbusAddress = regData.startAddr;
                }
            }
            // Two-part strings name a status source: a device tag followed by GW_STATUS,
            // BBR_STATUS or DEV_STATUS.
            if (parameters.Length == 2)
            {
                devTag = parameters[0];
                string statusType = parameters[1];
                if (statusType == "GW_STATUS")
                {
                    entInputReg.inputReg[inputRegID].dataSourceType = (int)E_MODEBUS_DATA_SORCE_TYPE.FWMC_MODEBUS_DS_TYPE_GW_STAT;
                    // The gateway status always uses source ID 0, whatever the device tag says.
                    entInputReg.inputReg[inputRegID].dataSourceID = 0;//GateWay
                }
                if (statusType == "BBR_STATUS")
                {
                    entInputReg.inputReg[inputRegID].dataSourceType = (int)E_MODEBUS_DATA_SORCE_TYPE.FWMC_MODEBUS_DS_TYPE_BBR_STAT;
                    // The source ID is the BBR table index found from the device tag.
                    entInputReg.inputReg[inputRegID].dataSourceID = (UInt16)GetBBRIDbyDevTag(entBBR, devTag);
                }
                if (statusType == "DEV_STATUS")
                {
                    entInputReg.inputReg[inputRegID].dataSourceType = (int)E_MODEBUS_DATA_SORCE_TYPE.FWMC_MODEBUS_DS_TYPE_DEV_STAT;
                    // The source ID is the device table index found from the device tag.
                    entInputReg.inputReg[inputRegID].dataSourceID = (UInt16)GetDeviceIDbyDevTag(entDev, devTag);
                }
                // Parameter ID 0 and the start address are written for every two-part string. The
                // type and source ID are set only for the three status names above.
                entInputReg.inputReg[inputRegID].parameterID = 0;
                entInputReg.inputReg[inputRegID].modbusAddress = regData.startAddr;
            }
        }
        /********************************************************************************************/
        /*  FWMC_CopyHoldingRegisterRecord                                                          */
        /********************************************************************************************/
        private static void CopyHoldingRegisterRecord(LocalData data,
                                                      ModebusConfigurationSettingData.RegisterData regData,
                                                      Entity_F_ENT_CF_FILES_n entCfFile,
                                                      Entity_F_ENT_CF_OBJECTS_n entCfObj,
                                                      Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj,
                                                      Entity_F_ENT_BBR_n entBBR,
                                                      Entity_F_ENT_DEVICE_n entDev,
                                                      ref Entity_F_ENT_HOLDING_REGISTER_n entHoldReg,
                                                      int holdRegID)
        {
            // Holding-register counterpart of CopyInputRegisterRecord. Only four-part strings are
            // handled, the CF object lookup requires the dispersion data attribute, and the
            // parameter slot comes from the dispersion table. dispersionID starts at -1, so the
            // record is written only when the whole chain resolves.
            string devTag;
            string uapID;
            string cfObjName;
            byte[] cfVendor = new byte[CFDA.CF_VENDOR_LEN + 1];
            byte[] cfModel = new byte[CFDA.CF_MODEL_LEN + 1];
            byte cfRev = 0;
            UInt16 devRev = 0;
            int cfFileID = 0;
            int cfObjID = -1;
            int dispersionID = -1;
            int parameterID = 0;

            // The same split as for input registers, but two-part status strings fall through here
            // and leave the record unchanged.
            string[] parameters = regData.parameter.Split('.');
            if (parameters.Length == 4)
            {
                devTag = parameters[0];
                uapID = parameters[1];
                cfObjName = parameters[2];
                GetCfVendorAndCfModel(data, devTag, ref cfVendor, ref cfModel, ref cfRev, ref devRev);
                cfFileID = GetCfFileIDbyCfVendorAndCfModel(entCfFile, cfVendor, cfModel, cfRev, devRev);
                if (cfFileID != -1)
                {
                    // Passing false makes the CF object lookup accept only objects with the
                    // dispersion data attribute.
                    cfObjID = GetCfObjIDbyCfIDTsapIDObjName(entCfObj, cfFileID, uapID, cfObjName, false);
                }
                if (cfObjID != -1)
                {
                    GetDispersionInfobyDevTagandCfObjID(entDisperObj, entDev, devTag, cfObjID, ref dispersionID, ref parameterID);
                }
                if (dispersionID != -1)
                {
                    // Uses the same manager source type as input registers, but here dataSourceID
                    // indexes the dispersion table instead of the concentrator table.
                    entHoldReg.holdingReg[holdRegID].dataSourceType = (int)E_MODEBUS_DATA_SORCE_TYPE.FWMC_MODEBUS_DS_TYPE_MANAGER;
                    entHoldReg.holdingReg[holdRegID].dataSourceID = (UInt16)dispersionID;
                    entHoldReg.holdingReg[holdRegID].parameterID = (byte)parameterID;
                    entHoldReg.holdingReg[holdRegID].modbusAddress = regData.startAddr;
                }
            }
        }

        /********************************************************************************************/
        /*  FWMC_ModebusConfigurationMapToDBdata                                                    */
        /********************************************************************************************/
        private static void ModebusConfigurationMapToDBdata(ref LocalData data,
                                                            Entity_F_ENT_CF_FILES_n entCfFile,
                                                            Entity_F_ENT_CF_OBJECTS_n entCfObj,
                                                            Entity_F_ENT_CONCENTRATOR_OBJECTS_n entConcenObj,
                                                            Entity_F_ENT_DISPERSION_OBJECTS_n entDisperObj,
                                                            Entity_F_ENT_BBR_n entBBR,
                                                            Entity_F_ENT_DEVICE_n entDev,
                                                            Entity_F_ENT_MODBUS_GLOBAL_n upLoadEntModbus,
                                                            ref Entity_F_ENT_MODBUS_GLOBAL_n entModbus,
                                                            Entity_F_ENT_INPUT_REGISTER_n upLoadInputReg,
                                                            ref Entity_F_ENT_INPUT_REGISTER_n entInputReg,
                                                            Entity_F_ENT_HOLDING_REGISTER_n upLoadHoldReg,
                                                            ref Entity_F_ENT_HOLDING_REGISTER_n entHoldReg)
        {
            //メモリにアップロードしたRegister情報を先保存する
            if (upLoadInputReg.inputReg != null)
            {
                // The working tables are replaced by ObjDeepCopy results of the uploaded tables
                // when those hold arrays. When an uploaded array is null, the caller's ref
                // argument stays as given.
                entInputReg = (Entity_F_ENT_INPUT_REGISTER_n)CommonFileIO.ObjDeepCopy(upLoadInputReg);
            }
            if (upLoadHoldReg.holdingReg != null)
            {
                entHoldReg = upLoadHoldReg;
                entHoldReg = (Entity_F_ENT_HOLDING_REGISTER_n)CommonFileIO.ObjDeepCopy(upLoadHoldReg);
            }

            //GUIシートModbus Configurationの読み取りパラメータ設定
            entModbus.head.headUsedRecordMax = 1;
            // Global Modbus settings are copied from the GUI model into the single global record.
            // Enum and int values are narrowed to byte or UInt16. The RTU slave address is stored
            // one less than the GUI value, so GUI address 1 becomes 0.
            entModbus.mappingType = (byte)data.ModebusConfiguration.MappingType;
            // This new assignment value, compared with the uploaded one, decides which of the four
            // branches below runs.
            entModbus.useOnlyHoldingReg = (byte)data.ModebusConfiguration.ReadParamAssignment;
            entModbus.statusRegOffset = (UInt16)data.ModebusConfiguration.StartStatus;
            entModbus.rtuBaudrate = (byte)(int)data.Interface.ModbusRTU.BaudRate;
            entModbus.rtuDataLen = (byte)(int)data.Interface.ModbusRTU.DataLen;
            entModbus.rtuParity = (byte)data.Interface.ModbusRTU.Parity;
            entModbus.rtuStopBit = (byte)(int)data.Interface.ModbusRTU.StopBit;
            //0 ... 255
            entModbus.rtuSlaveAddr = (byte)(data.Interface.ModbusRTU.ModbusAddr - 1);

            //保存するため、レジスター情報のリスト
            List<ModebusConfigurationSettingData.RegisterData> inputRegList = new List<ModebusConfigurationSettingData.RegisterData>();
            // The two empty lists are either replaced by the GUI lists or filled by the split
            // helpers, depending on the branch.
            List<ModebusConfigurationSettingData.RegisterData> holdingRegList = new List<ModebusConfigurationSettingData.RegisterData>();

            //Input Regsterを使用するを選択する場合
            if (upLoadEntModbus.useOnlyHoldingReg == (int)E_MODEBUS_READ_PARAM_ASSIGNMENT.FWMC_MODEBUS_ASSIGN_INOUT &&
                   entModbus.useOnlyHoldingReg == (int)E_MODEBUS_READ_PARAM_ASSIGNMENT.FWMC_MODEBUS_ASSIGN_INOUT)
            {
                // Each of the four branches covers one combination of whether the uploaded and the
                // new assignment equal FWMC_MODEBUS_ASSIGN_INOUT. Together they cover every
                // combination and each returns, so exactly one runs. In this branch both
                // assignments use input registers. The GUI lists are used directly, and for each
                // register kind the old mapping runs first, then the used record maximum is
                // updated, then the new mapping runs.
                inputRegList = data.ModebusConfiguration.InputRegisterList;
                holdingRegList = data.ModebusConfiguration.HoldingRegisterList;

                // Mapping Config Old Input
                OldInputRegistersMapToDBData(data,
                                             inputRegList,//InputRegisters list
                                             entCfFile,
                                             entCfObj,
                                             entConcenObj,
                                             entDisperObj,
                                             entBBR,
                                             entDev,
                                             ref entInputReg);

                //Update Input Regsters Record MAX
                UpdateInputRegistersEntMaxUsedRecID(inputRegList, ref entInputReg);

                //Mapping Config New Input
                NewInputRegistersMapToDBData(ref data,
                                             ref inputRegList,//InputRegisters list
                                             entCfFile,
                                             entCfObj,
                                             entConcenObj,
                                             entDisperObj,
                                             entBBR,
                                             entDev,
                                             ref entInputReg);

                //Mapping Config Old Holding
                OldHoldingRegsitersMapToDBData(data,
                                               holdingRegList,//HoldingRegisters list
                                               entCfFile,
                                               entCfObj,
                                               entConcenObj,
                                               entDisperObj,
                                               entBBR,
                                               entDev,
                                               ref entHoldReg);

                //Update Holding Regsters Record MAX
                UpdateHoldingRegistersEntMaxUsedRecID(holdingRegList, ref entHoldReg);

                //Mapping Config New Holding
                NewHoldingRegsitersMapToDBData(ref data,
                                               ref holdingRegList,//HoldingRegisters list
                                               entCfFile,
                                               entCfObj,
                                               entConcenObj,
                                               entDisperObj,
                                               entBBR,
                                               entDev,
                                               ref entHoldReg);

                return;
            }

            //Only Holding Register useを選択から、Input Regsterを使用するを選択に変更する場合
            if (upLoadEntModbus.useOnlyHoldingReg != (int)E_MODEBUS_READ_PARAM_ASSIGNMENT.FWMC_MODEBUS_ASSIGN_INOUT &&
                   entModbus.useOnlyHoldingReg == (int)E_MODEBUS_READ_PARAM_ASSIGNMENT.FWMC_MODEBUS_ASSIGN_INOUT)
            {
                // Switch from holding-only to input registers. For each kind, the Clear call runs
                // before the maximum update and the new mapping, and no old mapping is called in
                // this branch.
                inputRegList = data.ModebusConfiguration.InputRegisterList;
                holdingRegList = data.ModebusConfiguration.HoldingRegisterList;

                //Clear Input Regsters
                ClearInputRegistersDBDataAndIndex(ref inputRegList, ref entInputReg);

                //Update Input Regsters Record MAX
                UpdateInputRegistersEntMaxUsedRecID(inputRegList, ref entInputReg);
                //Mapping Config New Input
                NewInputRegistersMapToDBData(ref data,
                                             ref inputRegList,//InputRegisters list
                                             entCfFile,
                                             entCfObj,
                                             entConcenObj,
                                             entDisperObj,
                                             entBBR,
                                             entDev,
                                             ref entInputReg);

                //Clear Holding Regsters
                ClearHoldingRegistersDBDataAndIndex(ref holdingRegList, ref entHoldReg);

                //Update Holding Regsters Record MAX
                UpdateHoldingRegistersEntMaxUsedRecID(holdingRegList, ref entHoldReg);
                //Mapping Config New Holding
                NewHoldingRegsitersMapToDBData(ref data,
                                               ref holdingRegList,//HoldingRegisters list
                                               entCfFile,
                                               entCfObj,
                                               entConcenObj,
                                               entDisperObj,
                                               entBBR,
                                               entDev,
                                               ref entHoldReg);

                return;
            }

            //Input Regsterを使用するを選択から、Only Holding Register useを選択するに変更する場合
            if (upLoadEntModbus.useOnlyHoldingReg == (int)E_MODEBUS_READ_PARAM_ASSIGNMENT.FWMC_MODEBUS_ASSIGN_INOUT &&
                   entModbus.useOnlyHoldingReg != (int)E_MODEBUS_READ_PARAM_ASSIGNMENT.FWMC_MODEBUS_ASSIGN_INOUT)
            {
                // Switch from input registers to holding-only. Both lists are split out of the GUI
                // holding-register list. The split is accepted only if the two parts together
                // account for every entry of that list.
                GetInputRegListIfInputRegNotUsed(data.ModebusConfiguration.HoldingRegisterList, ref inputRegList);
                GetHoldingRegListIfInputRegNotUsed(data.ModebusConfiguration.HoldingRegisterList, ref holdingRegList);

                // Example: a 10-entry holding list split into 4 and 6 passes; a split into 4 and 5
                // fails. A failure shows error 106 and maps nothing, but the global record and the
                // copied tables set above remain in place.
                if ((inputRegList.Count + holdingRegList.Count) == data.ModebusConfiguration.HoldingRegisterList.Count)
                {
                    //Clear Input Regsters
                    ClearInputRegistersDBDataAndIndex(ref inputRegList, ref entInputReg);

                    //Update Input Regsters Record MAX
                    UpdateInputRegistersEntMaxUsedRecID(inputRegList, ref entInputReg);
                    //Mapping Config New Input
                    NewInputRegistersMapToDBData(ref data,
                                                 ref inputRegList,//InputRegisters list
                                                 entCfFile,
                                                 entCfObj,
                                                 entConcenObj,
                                                 entDisperObj,
                                                 entBBR,
                                                 entDev,
                                                 ref entInputReg);

                    //Clear Holding Regsters
                    ClearHoldingRegistersDBDataAndIndex(ref holdingRegList, ref entHoldReg);

                    //Update Holding Regsters Record MAX
                    UpdateHoldingRegistersEntMaxUsedRecID(holdingRegList, ref entHoldReg);
                    //Mapping Config New Holding
                    NewHoldingRegsitersMapToDBData(ref data,
                                                   ref holdingRegList,//HoldingRegisters list
                                                   entCfFile,
                                                   entCfObj,
                                                   entConcenObj,
                                                   entDisperObj,
                                                   entBBR,
                                                   entDev,
                                                   ref entHoldReg);

                }
                else
                {
                    // Error 106 and a fatal log line report the holding-register list that could
                    // not be split.
                    YFGWMessageBox.Show(MessageType.Error, "FWMC Error  " + 106);
                    Logger.Putlog("!!!!Error!!!! when ModebusConfigurationMapToDBdata, holding register list error(only holding register used)", LogLevel.FATALERROR);
                }

                return;
            }

            //Only Holding Register useを選択する場合
            if (upLoadEntModbus.useOnlyHoldingReg != (int)E_MODEBUS_READ_PARAM_ASSIGNMENT.FWMC_MODEBUS_ASSIGN_INOUT &&
                   entModbus.useOnlyHoldingReg != (int)E_MODEBUS_READ_PARAM_ASSIGNMENT.FWMC_MODEBUS_ASSIGN_INOUT)
            {
                // Holding-only both before and after. The same split and count check as the branch
                // above run first.
                GetInputRegListIfInputRegNotUsed(data.ModebusConfiguration.HoldingRegisterList, ref inputRegList);
                GetHoldingRegListIfInputRegNotUsed(data.ModebusConfiguration.HoldingRegisterList, ref holdingRegList);

                // When the counts add up, the old mapping, the maximum update and the new mapping
                // run for each kind, in the order of the first branch.
                if ((inputRegList.Count + holdingRegList.Count) == data.ModebusConfiguration.HoldingRegisterList.Count)
                {
                    // Mapping Config Old Input
                    OldInputRegistersMapToDBData(data,
                                                 inputRegList,//InputRegisters list
                                                 entCfFile,
                                                 entCfObj,
                                                 entConcenObj,
                                                 entDisperObj,
                                                 entBBR,
                                                 entDev,
                                                 ref entInputReg);

                    //Update Input Regsters Record MAX
                    UpdateInputRegistersEntMaxUsedRecID(inputRegList, ref entInputReg);

                    //Mapping Config New Input
                    NewInputRegistersMapToDBData(ref data,
                                                 ref inputRegList,//InputRegisters list
                                                 entCfFile,
                                                 entCfObj,
                                                 entConcenObj,
                                                 entDisperObj,
                                                 entBBR,
                                                 entDev,
                                                 ref entInputReg);

                    //Mapping Config Old Holding
                    OldHoldingRegsitersMapToDBData(data,
                                                   holdingRegList,//HoldingRegisters list
                                                   entCfFile,
                                                   entCfObj,
                                                   entConcenObj,
                                                   entDisperObj,
                                                   entBBR,
                                                   entDev,
                                                   ref entHoldReg);

                    //Update Holding Regsters Record MAX
                    UpdateHoldingRegistersEntMaxUsedRecID(holdingRegList, ref entHoldReg);

                    //Mapping Config New Holding
                    NewHoldingRegsitersMapToDBData(ref data,
                                                   ref holdingRegList,//HoldingRegisters list
                                                   entCfFile,
                                                   entCfObj,
                                                   entConcenObj,
                                                   entDisperObj,
                                                   entBBR,
                                                   entDev,
                                                   ref entHoldReg);
                }
                else
                {
                    // Same error 106 and log line as the other holding-only branch; no register
                    // table is remapped.
                    YFGWMessageBox.Show(MessageType.Error, "FWMC Error  " + 106);
                    Logger.Putlog("!!!!Error!!!! when ModebusConfigurationMapToDBdata, holding register list error(only holding register used)", LogLevel.FATALERROR);
                }

                return;
            }
        }
        #endregion ModebusConfigurationMapToDBdata

        // CF_DATAMAPPER_002 end
        /* -------------------------------------------------------------------------------*/
    }//endpublic class CFGDataMapper
}//endnamespace Welbetor.IA.Field.ISA100.FWMC.Configurator
