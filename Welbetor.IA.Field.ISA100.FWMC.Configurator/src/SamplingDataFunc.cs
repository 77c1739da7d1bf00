/*
 * Static helpers for the sampling, Modbus and PROFINET configuration screens. They look up CF file
 * and CF object records in LocalData.SamplingConfiguration by vendor, model, device revision and
 * CF revision, and they classify attributes as readable or writable. They also prune register and
 * parameter lists by device tag or parameter name, and they size and address Modbus entries.
 * Parameters are dot-separated strings whose first segment is a device tag; the CF-object form is
 * tag, TSAP, object name, attribute. Lookups scan linearly, take the first match, and on a miss
 * return a newly built placeholder rather than null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Northwoods.Go;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    public class SamplingDataFunc
    {
        /// <summary>
        /// Status base addresses picked in GetParameterStartAddr by raw size (8, 2 or 1): the first
        /// three serve CFGModbusStartStatus.OverTwenty, the last three every other mode.
        /// </summary>
        private const int StatusBaseAddrForSize8From5000 = 5000;
        private const int StatusBaseAddrForSize2From5000 = 6000;
        private const int StatusBaseAddrForSize1From5000 = 9000;
        private const int StatusBaseAddrForSize8From20000 = 20000;
        private const int StatusBaseAddrForSize2From20000 = 30000;
        private const int StatusBaseAddrForSize1From20000 = 40000;

        #region common functions

        /// <summary>
        /// Matches vendor, model, device revision and CF revision together; on no match or an empty
        /// list the placeholder with empty strings comes back.
        /// </summary>
        public static cfFiles GetCFFileInforByFileName(string vendor, string model, ushort nDevRev, byte ncfRev, LocalData currentData)
        {
            cfFiles cf = new cfFiles() { deviceName = String.Empty, vendor = String.Empty, model = String.Empty, softwareRev = String.Empty };

            foreach (var cfFile in currentData.SamplingConfiguration.CFFileInforList)
            {
                if (vendor == cfFile.vendor && model == cfFile.model && nDevRev == cfFile.nDevRev && ncfRev == cfFile.nCfRev)
                {
                    cf = cfFile;
                    break;
                }
            }

            return cf;
        }

        /// <summary>
        /// True only when all four identity fields are equal; the string comparisons are ordinal
        /// and case-sensitive.
        /// </summary>
        public static bool IsSettingObjBelongToCF(SamplingConfigurationSettingData.SettingObjectData obj, string vendor, string model, ushort nDevRev, byte nCfRev)
        {
            if (obj.CF_Vendor == vendor && obj.CF_Model == model && obj.nDevRev == nDevRev && obj.nCfRev == nCfRev)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same four-field match, keyed by the setting object; GetCFFileFromParameter returns this
        /// result.
        /// </summary>
        public static cfFiles GetCFFileFromSettingOBJ(SamplingConfigurationSettingData.SettingObjectData settingObj, LocalData data)
        {
            cfFiles cf = new cfFiles() { deviceName = String.Empty, vendor = String.Empty, model = String.Empty, softwareRev = String.Empty };
            foreach (var fff in data.SamplingConfiguration.CFFileInforList)
            {
                if (fff.vendor == settingObj.CF_Vendor && fff.model == settingObj.CF_Model && fff.nCfRev == settingObj.nCfRev && fff.nDevRev == settingObj.nDevRev)
                {
                    cf = fff;
                    break;
                }
            }
            return cf;
        }

        /// <summary>
        /// Compares, ignoring case, against vendor + space + model + space + device revision + dot
        /// + CF revision, e.g. vendor "VendorA", model "M1", nDevRev 3, nCfRev 1 gives "VendorA M1
        /// 3.1", so "vendora m1 3.1" also matches; revisions are plain decimals, so "03.1" does
        /// not.
        /// </summary>
        public static cfFiles GetCFFileFromText(string text, LocalData data)
        {
            cfFiles cf = new cfFiles() { deviceName = String.Empty, vendor = String.Empty, model = String.Empty, softwareRev = String.Empty };

            foreach (var fff in data.SamplingConfiguration.CFFileInforList)
            {
                if (String.Compare(fff.vendor + " " + fff.model + " " + fff.nDevRev + "." + fff.nCfRev, text, true) == 0)
                {
                    cf = fff;
                    break;
                }
            }

            return cf;
        }

        /// <summary>
        /// Within the setting object's CF, takes the first object whose object ID and TSAP ID
        /// match; the attribute is not compared, so the first listed attribute of that object wins.
        /// </summary>
        public static cfObjsForDB GetObjectInfoFormSettingOBJ(SamplingConfigurationSettingData.SettingObjectData settingObj, LocalData currentData)
        {
            cfObjsForDB cfObj = new cfObjsForDB() { Attrname = string.Empty, objName = string.Empty, CF_Model = string.Empty, CF_Vendor = string.Empty };

            foreach (var objInfor in currentData.SamplingConfiguration.CFFileObjectList)
            {
                if (CFFunc.IsObjBelongToSameCF(objInfor, settingObj.CF_Vendor, settingObj.CF_Model, settingObj.nDevRev, settingObj.nCfRev))
                {
                    if (settingObj.ObjectID == objInfor.nObjID && settingObj.nTSAPID == objInfor.nTSAPID)
                    {
                        cfObj = objInfor;
                        break;
                    }
                }
            }

            return cfObj;
        }

        /// <summary>
        /// Also matches attribute ID; object and attribute IDs come from the parameter entry, and
        /// only TSAP ID and CF identity come from the setting object.
        /// </summary>
        public static cfObjsForDB GetObjectInfoFormPara(SamplingConfigurationSettingData.SettingObjectData settingObj, SamplingConfigurationSettingData.ParameterData objData, LocalData currentData)
        {
            cfObjsForDB cfObj = new cfObjsForDB() { Attrname = string.Empty, objName = string.Empty, CF_Model = string.Empty, CF_Vendor = string.Empty };

            foreach (var objInfor in currentData.SamplingConfiguration.CFFileObjectList)
            {
                if (CFFunc.IsObjBelongToSameCF(objInfor, settingObj.CF_Vendor, settingObj.CF_Model, settingObj.nDevRev, settingObj.nCfRev))
                {
                    if (objData.ObjectID == objInfor.nObjID && settingObj.nTSAPID == objInfor.nTSAPID && objData.nAttrID == objInfor.nAttrID)
                    {
                        cfObj = objInfor;
                        break;
                    }
                }
            }

            return cfObj;
        }

        /// <summary>
        /// Substring tests run in order and the first hit decides, so name rules beat type codes:
        /// "AI" with "PV" and objType 5 gives Readable, while "AO" with "OP" and objType other than
        /// 4 falls through to Writable. READBACK is tested before OP, so an AO readback stays
        /// Readable.
        /// </summary>
        public static CFGSamplingDataType GetSamplingDataTypeByObjName(String objName, String attri, byte objType)
        {
            if (objName.Contains("UAPMO") && attri.Contains("DIAG_STATUS"))
                return CFGSamplingDataType.Readable;
            else if (objName.Contains("AI") && attri.Contains("PV"))
                return CFGSamplingDataType.Readable;
            else if (objName.Contains("BI") && attri.Contains("PV_B"))
                return CFGSamplingDataType.Readable;
            else if (objType == 4)
                return CFGSamplingDataType.Readable;
            else if (objName.Contains("AO") && attri.Contains("READBACK"))
                return CFGSamplingDataType.Readable;
            else if (objName.Contains("BO") && attri.Contains("READBACK_B"))
                return CFGSamplingDataType.Readable;
            else if (objName.Contains("AO") && attri.Contains("OP"))
                return CFGSamplingDataType.Writable;
            else if (objName.Contains("BO") && attri.Contains("OP_B"))
                return CFGSamplingDataType.Writable;
            else if (objType == 5)
                return CFGSamplingDataType.Writable;
            else
                return CFGSamplingDataType.NotAvailable;
        }
        #endregion

        #region ModbusFunctions
        /// <summary>
        /// With isForCFObj only parameters of three or more segments under devTag go; otherwise
        /// every one whose first segment is devTag goes, since Split always yields one segment.
        /// E.g. "DEV1.X" is removed only when isForCFObj is false, and "DEV1.2.AI.PV" in both
        /// modes.
        /// </summary>
        public static void DeleteModbusPageInfoByDevTag(String devTag, List<ModebusConfigurationSettingData.RegisterData> registerList, bool isForCFObj)
        {
            List<ModebusConfigurationSettingData.RegisterData> deleteRegisterDatas = new List<ModebusConfigurationSettingData.RegisterData>();
            foreach (var register in registerList)
            {
                var splits = register.parameter.Split('.');
                if (isForCFObj && splits.Length > 2 && splits[0] == devTag)
                {
                    deleteRegisterDatas.Add(register);
                }
                else if (!isForCFObj && splits.Length > 0 && splits[0] == devTag)
                {
                    deleteRegisterDatas.Add(register);
                }
            }

            // Removal waits for a second loop because changing a List<T> during foreach makes the
            // enumerator throw InvalidOperationException.
            foreach (var register in deleteRegisterDatas)
            {
                registerList.Remove(register);
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the whole string; every matching entry is removed.
        /// </summary>
        public static void DeleteModbusPageInfoByParameter(String parameter, List<ModebusConfigurationSettingData.RegisterData> registerList)
        {
            List<ModebusConfigurationSettingData.RegisterData> deleteRegisterDatas = new List<ModebusConfigurationSettingData.RegisterData>();
            foreach (var register in registerList)
            {
                if (register.parameter == parameter)
                {
                    deleteRegisterDatas.Add(register);
                }
            }

            foreach (var register in deleteRegisterDatas)
            {
                registerList.Remove(register);
            }
        }

        #endregion

        #region ProfinetFunctions
        /// <summary>
        /// Unlike the Modbus version, without isForCFObj only names of at most two segments go, so
        /// "DEV1.X" is removed and "DEV1.2.AI.PV" stays.
        /// </summary>
        public static void DeleteProfinetSettingInfoByDevTag(String devTag, List<ProfinetSettingData.ProfinetParamData> paramList, bool isForCFObj)
        {
            List<ProfinetSettingData.ProfinetParamData> deleteParams = new List<ProfinetSettingData.ProfinetParamData>();
            foreach (var param in paramList)
            {
                var splits = param.ParameterName.Split('.');
                if (isForCFObj && splits.Length > 2 && splits[0] == devTag)
                {
                    deleteParams.Add(param);
                }
                else if (!isForCFObj && splits.Length <= 2 && splits[0] == devTag)
                {
                    deleteParams.Add(param);
                }
            }

            foreach (var param in deleteParams)
            {
                paramList.Remove(param);
            }
        }

        /// <summary>
        /// Direction must agree: Readable removes In entries, Writable removes Out entries, and
        /// NotAvailable removes nothing.
        /// </summary>
        public static void DeleteProfinetSettingInfoByParameter(String parameter, CFGSamplingDataType rwType, List<ProfinetSettingData.ProfinetParamData> paramList)
        {
            List<ProfinetSettingData.ProfinetParamData> deleteParams = new List<ProfinetSettingData.ProfinetParamData>();
            foreach (var param in paramList)
            {
                if (param.ParameterName == parameter)
                {
                    if ((rwType == CFGSamplingDataType.Readable && param.ParameterType == ProfinetParamType.In) ||
                        (rwType == CFGSamplingDataType.Writable && param.ParameterType == ProfinetParamType.Out))
                    {
                        deleteParams.Add(param);
                    }
                }
            }

            foreach (var param in deleteParams)
            {
                paramList.Remove(param);
            }
        }
        #endregion

        /// <summary>
        /// If no setting object has the first segment as DevTag, the lookup runs with a newly
        /// constructed SettingObjectData, so the result depends on its default field values.
        /// </summary>
        public static cfFiles GetCFFileFromParameter(String parameter, LocalData data)
        {
            var splits = parameter.Split('.');
            SamplingConfigurationSettingData.SettingObjectData settingObj = new SamplingConfigurationSettingData.SettingObjectData();
            foreach (var SOD in data.SamplingConfiguration.SettingObjectList)
            {
                if (splits[0] == SOD.DevTag)
                {
                    settingObj = SOD;
                    break;
                }
            }
            return SamplingDataFunc.GetCFFileFromSettingOBJ(settingObj, data);
        }

        /// <summary>
        /// Needs at least four segments; fewer make splits[1] to splits[3] throw
        /// IndexOutOfRangeException. Returns the first object of the tag's CF whose TSAP ID,
        /// rendered by CommonAlgorithm.GetStringFromTSAPID, plus object and attribute names equal
        /// the segments, else the new cfObjsForDB.
        /// </summary>
        public static cfObjsForDB GetCFObjFromParameter(String parameter, LocalData data)
        {
            cfObjsForDB cfObj = new cfObjsForDB();

            var splits = parameter.Split('.');
            var cf = SamplingDataFunc.GetCFFileFromParameter(parameter, data);

            var tsap = splits[1];
            var objName = splits[2];
            var attr = splits[3];

            foreach (var cffFiles in data.SamplingConfiguration.CFFileObjectList)
            {
                var nTAPs = CommonAlgorithm.GetStringFromTSAPID(cffFiles.nTSAPID);
                if (CFFunc.IsObjBelongToCF(cffFiles, cf) && (nTAPs == tsap && cffFiles.objName == objName && cffFiles.Attrname == attr))
                {
                    cfObj = cffFiles;
                    break;
                }
            }

            return cfObj;
        }

        /// <summary>
        /// Returns -1, 0 or 1 by rank, usable as a Comparison&lt;string&gt;: "PV" (4) against
        /// "OP_B" (2) gives 1. Unknown names rank 0, sort before PV_B and compare equal to each
        /// other.
        /// </summary>
        public static int CompareAttibuteID(String attr1,String attr2)
        {
            var val1 = GetAttrbuteLevelValue(attr1);
            var val2 = GetAttrbuteLevelValue(attr2);
            if (val1 == val2)
                return 0;
            else if (val1 > val2)
                return 1;
            else
                return -1;
        }

        /// <summary>
        /// Binary attributes rank 1 to 3, analog 4 to 6, DIAG_STATUS 7; the switch is
        /// case-sensitive on the whole string.
        /// </summary>
        static int GetAttrbuteLevelValue(String attr)
        {
            int val = 0;
            switch (attr)
            {
                case "PV_B":
                    val = 1;
                    break;
                case "OP_B":
                    val = 2;
                    break;
                case "READBACK_B":
                    val = 3;
                    break;
                case "PV":
                    val = 4;
                    break;
                case "OP":
                    val = 5;
                    break;
                case "READBACK":
                    val = 6;
                    break;
                case "DIAG_STATUS":
                    val = 7;
                    break;
                default:
                    break;
            }

            return val;
        }

        /// <summary>
        /// Returns on the first device in any subnet whose tag matches exactly; empty lists give
        /// false.
        /// </summary>
        public static bool CheckDevTagIsValidForSamplingDataGUI(String devTag, LocalData currentData)
        {
            bool result = false;
            foreach (var subnet in currentData.ISANetwork.SubnetList)
            {
                foreach (var dev in subnet.FieldDevList)
                {
                    if (devTag == dev.DevTag)
                    {
                        result = true;
                        return result;
                    }
                }
            }
            return result;
        }

        #region Modbus Mapping Common Functions
        /// <summary>
        /// Keeps the text before the first '(', e.g. "PV(2)" gives "PV"; spaces before the bracket
        /// stay.
        /// </summary>
        public static String GetAttrNameFromString(String text)
        {
            String temp = text;
            if (text.Contains("("))
            {
                temp = text.Split('(')[0];
            }

            return temp;
        }

        /// <summary>
        /// Only the last segment counts and names match whole: "DEV1.2.AI.PV" gives 2,
        /// "DEV1.2.BI.PV_B" gives 1, as does an empty name.
        /// </summary>
        public static UInt16 GetParameterRawSize(String parameter)
        {
            var tempArray = parameter.Split('.');
            var nameString = tempArray[tempArray.Length - 1];
            if (nameString == "GW_STATUS" || nameString == "BBR_STATUS" || nameString == "DEV_STATUS")
            {
                return 8;
            }
            else if (nameString == "DIAG_STATUS" || nameString == "PV" || nameString == "OP" || nameString == "READBACK")
            {
                return 2;
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Raw size plus 1 for Coil, e.g. DIAG_STATUS is 3 as a coil and 2 otherwise.
        /// </summary>
        public static UInt16 GetParameterFullSize(String parameter, CFGModbusMappingType type)
        {
            var tempArray = parameter.Split('.');
            UInt16 tempFlag;
            var nameString = tempArray[tempArray.Length - 1];

            if (type == CFGModbusMappingType.Coil)
            {
                tempFlag = 1;
            }
            else
            {
                tempFlag = 0;
            }

            if (nameString == "GW_STATUS" || nameString == "BBR_STATUS" || nameString == "DEV_STATUS")
            {
                return (UInt16)(8 + tempFlag);
            }
            else if (nameString == "DIAG_STATUS" || nameString == "PV" || nameString == "OP" || nameString == "READBACK")
            {
                return (UInt16)(2 + tempFlag);
            }
            else
            {
                return (UInt16)(1 + tempFlag);
            }
        }

        /// <summary>
        /// Coil: valueStartAddr plus raw size, so a PV at 100 gives 102. Otherwise (v + n - v % n)
        /// / n - 1 equals v / n with integer division: v = 10 in OverTwenty mode gives 5001 for
        /// size 8, 6005 for size 2 and 9010 for size 1.
        /// </summary>
        public static UInt16 GetParameterStartAddr(String parameter, UInt16 valueStartAddr, CFGModbusMappingType type, CFGModbusStartStatus startStatus)
        {
            int size = GetParameterRawSize(parameter);
            if (type == CFGModbusMappingType.Coil)
            {
                return (UInt16)(size + valueStartAddr);
            }
            else
            {
                if (startStatus == CFGModbusStartStatus.OverTwenty)
                {
                    if (size == 8)
                        return (UInt16)(StatusBaseAddrForSize8From5000 + (valueStartAddr + 8 - valueStartAddr % 8) / 8 - 1);
                    else if (size == 2)
                        return (UInt16)(StatusBaseAddrForSize2From5000 + (valueStartAddr + 2 - valueStartAddr % 2) / 2 - 1);
                    else
                        return (UInt16)(StatusBaseAddrForSize1From5000 + valueStartAddr);
                }
                else
                {
                    // In the default unchecked context the UInt16 cast wraps, so 40000 + 30000
                    // becomes 4464.
                    if (size == 8)
                        return (UInt16)(StatusBaseAddrForSize8From20000 + (valueStartAddr + 8 - valueStartAddr % 8) / 8 - 1);
                    else if (size == 2)
                        return (UInt16)(StatusBaseAddrForSize2From20000 + (valueStartAddr + 2 - valueStartAddr % 2) / 2 - 1);
                    else
                        return (UInt16)(StatusBaseAddrForSize1From20000 + valueStartAddr);
                }

            }
        }
        #endregion
    }
}
