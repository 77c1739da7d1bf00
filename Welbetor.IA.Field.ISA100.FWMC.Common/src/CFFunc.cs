/*
 * Helpers for CF object records. They match records to CF files by vendor, model, device revision
 * and CF revision, classify attributes as standard or custom, and build and parse object names.
 * Standard AI, AO, BI and BO objects are named "TYPE_NN" and custom ones "Custom_NN";
 * MergeObjNameAndBlockDesp can append ("description") to either form. GetObjNumFromName strips
 * that suffix and reads the number after the underscore, so the name builders and parsers must
 * keep the same format. GetAttrName and GetObjNameFromType both decide standard versus custom by
 * calling GetAttrTypeByObjTypeAndAttrID.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class CFFunc
    {
        /// <summary>
        /// Object type of a CF object record that stands for a standard concentrator or
        /// dispersion object (the ISA100 object types in ObjType).
        /// </summary>
        public enum CF_OBJ_STRUC : byte
        {
            StandardConcentratorObj = ObjType.CO,
            StandardDispersionObj = ObjType.DO,
        }
        
        /// <summary>
        /// Two CF files are equal only when all four identifying fields match; their other fields
        /// are not compared.
        /// </summary>
        public static bool CFCompare(cfFiles cf1, cfFiles cf2)
        {
            if(cf1.vendor == cf2.vendor && cf1.model == cf2.model &&
                cf1.nDevRev == cf2.nDevRev && cf1.nCfRev == cf2.nCfRev)
                return true;

            return false;
        }

        public static bool IsObjBelongToCF(cfObjsForDB obj, cfFiles cf)
        {
            return IsObjBelongToSameCF(obj, cf.vendor,
                cf.model, cf.nDevRev, cf.nCfRev);           
        }

        /// <summary>
        /// Uses the same four-field match as CFCompare, but against a record's CF_ fields and
        /// revisions.
        /// </summary>
        public static bool IsObjBelongToSameCF(cfObjsForDB obj, string vendor, string model, 
            UInt16 nDevRev, byte nCfRev)
        {
            if (obj.CF_Vendor == vendor && obj.CF_Model == model &&
                obj.nDevRev == nDevRev && obj.nCfRev == nCfRev)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Any pair not listed defaults to Custom. Standard pairs are UAPMO attribute 67, AI or BI
        /// attribute 1, AO or BO attribute 1 or 4, and every attribute of CO and DO. For example,
        /// AO with attribute 4 is Standard, AO with attribute 2 is Custom, and an unknown object
        /// type is Custom.
        /// </summary>
        public static CFGAttrType GetAttrTypeByObjTypeAndAttrID(byte objType, UInt16 attrID)
        {
            CFGAttrType attrType = CFGAttrType.Custom;
            switch(objType)
            {
                case ObjType.UAPMO:
                    if (attrID == 67)
                        attrType = CFGAttrType.Standard;
                    break;
                case ObjType.AI:
                case ObjType.BI:
                    if (attrID == 1)
                        attrType = CFGAttrType.Standard;
                    break;
                case ObjType.AO:
                case ObjType.BO:
                    if (attrID == 1 || attrID == 4)
                        attrType = CFGAttrType.Standard;
                    break;
                case ObjType.CO:
                case ObjType.DO:
                    attrType = CFGAttrType.Standard;
                    break;
            }
            return attrType;
        }

        /// <summary>
        /// The checks run in order, so a name containing both "ExtraObj" and "Attribute" gives
        /// NoAttr. A name containing neither gives Standard.
        /// </summary>
        public static CFGAttrType GetAttrTypeByAttrName(string attrName)
        {
            if (attrName.Contains("ExtraObj"))
                return CFGAttrType.NoAttr;

            if (attrName.Contains("Attribute"))
                return CFGAttrType.Custom;

            return CFGAttrType.Standard;
        }

        public static string GetFullNameOfCO(cfObjsForDB obj)
        {
            return "Concentrator OID:"+obj.nObjID.ToString();

        }
        public static string GetFullNameOfDO(cfObjsForDB obj)
        {
            return "Dispersion OID:"+obj.nObjID.ToString();

        }

        /// <summary>
        /// Counts records whose attribute name contains "Attribute", which is the form GetAttrName
        /// gives to custom attributes.
        /// </summary>
        public static int GetCustomAttrNum(List<cfObjsForDB> objList)
        {
            int nCustomNum = 0;
            foreach (cfObjsForDB obj in objList)
            {
                if (obj.Attrname.Contains("Attribute"))
                    nCustomNum++;
            }

            return nCustomNum;
        }

        /// <summary>
        /// Returns the highest number among "Custom" object names, not how many there are. For
        /// example, Custom_01 and Custom_03 give 3, and an empty list gives 0.
        /// </summary>
        public static int GetCustomObjNum(List<cfObjsForDB> objList)
        {
            int nCustomNum = 0;
            foreach (cfObjsForDB obj in objList)
            {
                if (obj.rawObjName.Contains("Custom"))
                {
                    byte byObjNum = GetObjNumFromName(obj.rawObjName);
                    if (byObjNum > nCustomNum)
                        nCustomNum = byObjNum;
                }
            }

            return nCustomNum;
        }

        /// <summary>
        /// For example, AI with attribute 1 gives "PV", and AI with attribute 2 gives "Attribute2".
        /// </summary>
        public static string GetAttrName(byte objType, UInt16 attrID)
        {
            if (GetAttrTypeByObjTypeAndAttrID(objType, attrID) == CFGAttrType.Standard)
                return GetStandardAttrName(objType, attrID);
            else
                return "Attribute" + attrID.ToString();
        }

        /// <summary>
        /// Meant for pairs that GetAttrTypeByObjTypeAndAttrID reports as standard. For AO and BO,
        /// any attribute other than 1 gets the readback name. CO, DO and unknown types get an empty
        /// string.
        /// </summary>
        public static string GetStandardAttrName(byte objType, UInt16 attrID)
        {
            switch (objType)
            {
                case ObjType.UAPMO:
                    return "DIAG_STATUS";
                case ObjType.AI:
                    return "PV";
                case ObjType.AO:
                    if (attrID == 1)
                        return "OP";
                    else
                        return "READBACK";
                case ObjType.BI:
                    return "PV_B";                    
                case ObjType.BO:
                    if (attrID == 1)
                        return "OP_B";
                    else
                        return "READBACK_B";                      
            }
            return "";
        }

        /// <summary>
        /// Any type outside the seven known object types counts as extra.
        /// </summary>
        public static bool IsExtraObj(byte objType)
        {
            switch (objType)
            {
                case ObjType.UAPMO:
                case ObjType.AI:
                case ObjType.AO:
                case ObjType.BI:
                case ObjType.BO:
                case ObjType.CO:
                case ObjType.DO:
                    return false;
                default:
                    return true;
            }
        }

        public static string MergeObjNameAndBlockDesp(string rawObjName, string blockDescription)
        {
            return string.Format("{0}(\"{1}\")", rawObjName, blockDescription);
        }

        /// <summary>
        /// For example, "AI_03(\"Flow\")" is cut to "AI_03", the text after the first underscore is
        /// "03", and the result is 3. A name without an underscore gives 0. A part that is not a
        /// number in 0–255 is logged and also gives 0.
        /// </summary>
        public static byte GetObjNumFromName(string str)
        {
            byte result = 0;
            if (str.Contains("(\""))
            {
                str = str.Substring(0, str.IndexOf("(\""));
            }
            if (str.Contains("_"))
            {
                string sub = str.Substring(str.IndexOf("_") + 1);
                try
                {
                    result = byte.Parse(sub);
                }
                catch
                {
                    Logger.Putlog("Error in Parse Objname", LogLevel.ERROR);
                }
            }
            return result;
        }

        /// <summary>
        /// Maps a type to its short prefix; any type not listed gives "Unknown".
        /// </summary>
        static string GetObjNameFromType(byte objType)
        {
            switch (objType)
            {
                case ObjType.AI:
                    return "AI";
                case ObjType.BI:
                    return "BI";
                case ObjType.BO:
                    return "BO";
                case ObjType.AO:
                    return "AO";
                case ObjType.CO:
                    return "CO";
                case ObjType.DO:
                    return "DO";
                case ObjType.UAPMO:
                    return "UAPMO";
            }
            return "Unknown";
        }

        /// <summary>
        /// For example, AI with number 3 and attribute 1 gives "AI_03", CO gives "CO", and AI with
        /// attribute 2 gives "Custom_03". D2 pads the number to at least two digits.
        /// </summary>
        public static string GetObjNameFromType(byte objType, byte objNum, ushort attrID)
        {
            if (GetAttrTypeByObjTypeAndAttrID(objType, attrID) == CFGAttrType.Standard)
            {
                string typeName = GetObjNameFromType(objType);
                if (typeName.Contains("CO") || typeName.Contains("DO") || typeName.Contains("UAPMO"))
                    return typeName;
                else
                    return string.Format("{0}_{1:D2}",
                        GetObjNameFromType(objType), objNum);
            }
            else
                return string.Format("{0}_{1:D2}",
                    "Custom", objNum);
        }

        /// <summary>
        /// If the name contains AI, BI, BO or AO, the first two characters are returned, on the
        /// assumption that the prefix starts the name; "AO_02" gives "AO". Any other name, such as
        /// "CO" or "Custom_01", is returned unchanged.
        /// </summary>
        public static string GetObjTypeFromName(string objName)
        {
            if (objName.Contains("AI") ||
                objName.Contains("BI") ||
                objName.Contains("BO") ||
                objName.Contains("AO"))
                return objName.Substring(0, 2);
            else
                return objName;
        }            
    }
}
