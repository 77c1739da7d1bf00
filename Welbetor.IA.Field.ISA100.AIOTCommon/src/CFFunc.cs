/*
 * Helpers that tie configuration-file (CF) object rows to their CF file, classify attributes and
 * build or parse object and attribute names, with no shared state. A row belongs to a CF when
 * vendor, model, device revision and CF revision all match. An attribute counts as Standard,
 * Custom or NoAttr either from its object type and attribute ID or from its name. The two routes
 * agree because GetAttrName writes "Attribute" plus the ID for Custom attributes, and the
 * name-based checks look for that same substring. Names such as "AI_03" or "Custom_03", built by
 * GetObjNameFromType, are read back by GetObjNumFromName, and PrepareObjAttr fills an object's
 * default attribute fields through GetAttrName.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class CFFunc
    {
        /// <summary>
        /// Two configuration files match when vendor, model, device revision and CF revision are
        /// all equal.
        /// </summary>
        public static bool CFCompare(cfFiles cf1, cfFiles cf2)
        {
            // String fields are compared with ==, which is ordinal and case-sensitive, so "ABC"
            // and "abc" count as different vendors.
            if ((cf1.vendor == cf2.vendor) && 
                (cf1.model == cf2.model) && 
                (cf1.nDevRev == cf2.nDevRev) && 
                (cf1.nCfRev == cf2.nCfRev))
            {
                return true;
            }

            return false;
        }

        public static bool IsObjBelongToCF(cfObjsForDB obj, cfFiles cf)
        {
            // Delegates to the row check so that a row matches a CF file by the same four-field
            // rule CFCompare applies between two files.
            return IsObjBelongToSameCF(obj, cf.vendor, cf.model, cf.nDevRev, cf.nCfRev);
        }

        public static bool IsObjBelongToSameCF(cfObjsForDB obj, string vendor, string model, ushort nDevRev, byte nCfRev)
        {
            // The row's CF_Vendor and CF_Model are compared ordinally, like the file fields in
            // CFCompare.
            if ((obj.CF_Vendor == vendor) && 
                (obj.CF_Model == model) && 
                (obj.nDevRev == nDevRev) && 
                (obj.nCfRev == nCfRev))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Classifies an attribute as Standard only for the fixed object/attribute pairs listed
        /// below. Types 0x04 and 0x05 are Standard for any attribute ID, and every other pair is
        /// Custom.
        /// </summary>
        public static CFGAttrType GetAttrTypeByObjTypeAndAttrID(byte objType, ushort attrID)
        {
            // Custom is the default, so any type the switch does not name, and any unlisted
            // attribute of a named type, stays Custom. For example, AI (0x63) with attribute 2
            // gives Custom.
            CFGAttrType type = CFGAttrType.Custom;

            switch (objType)
            {
                case 0x01:
                    // 0x43 is the only attribute of type 0x01 that counts as Standard;
                    // PrepareObjAttr assigns this same ID.
                    if (attrID == 0x43)
                    {
                        type = CFGAttrType.Standard;
                    }

                    break;

                case (byte)OperationCode.CSP_AI:
                case (byte)OperationCode.CSP_BI:
                    if (attrID == 0x0001)
                    {
                        type = CFGAttrType.Standard;
                    }

                    break;

                case (byte)OperationCode.CSP_AO:
                case (byte)OperationCode.CSP_BO:
                    // Attribute 4 is the second standard attribute of the outputs;
                    // GetStandardAttrName names it READBACK or READBACK_B.
                    if ((attrID == 0x0001) || (attrID == 0x0004))
                    {
                        type = CFGAttrType.Standard;
                    }

                    break;

                // These are the types GetObjNameFromType names CO and DO; every attribute of them
                // is Standard.
                case 0x04:
                case 0x05:
                    type = CFGAttrType.Standard;
                    break;

                default:
                    break;
            }

            return type;
        }
        /// <summary>
        /// Matching is by substring, in this order: "ExtraObj" is checked before "Attribute". A
        /// null name throws.
        /// </summary>
        public static CFGAttrType GetAttrTypeByAttrName(string attrName)
        {
            // Contains is ordinal and case-sensitive, and the first test wins: "ExtraObjAttribute"
            // gives NoAttr, "Attribute5" gives Custom, and "PV" or "attribute5" gives Standard.
            if (attrName.Contains("ExtraObj"))
            {
                return CFGAttrType.NoAttr;
            }
            else if (attrName.Contains("Attribute"))
            {
                return CFGAttrType.Custom;
            }
            else
            {
                return CFGAttrType.Standard;
            }
        }

        public static string GetFullNameOfCO(cfObjsForDB obj)
        {
            return "Concentrator OID:" + obj.nObjID.ToString(CultureInfo.InvariantCulture);
        }

        public static string GetFullNameOfDO(cfObjsForDB obj)
        {
            return "Dispersion OID:" + obj.nObjID.ToString(CultureInfo.InvariantCulture);
        }

        public static int GetCustomAttrNum(List<cfObjsForDB> objList)
        {
            int result = 0;

            foreach (cfObjsForDB obj in objList)
            {
                // Same substring test as GetAttrTypeByAttrName, so any name containing
                // "Attribute", such as "MyAttribute", is counted. A null Attrname throws.
                if (obj.Attrname.Contains("Attribute"))
                {
                    result++;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the highest number parsed from "Custom" object names, not a count. Names whose
        /// number fails to parse count as 0.
        /// </summary>
        public static int GetCustomObjNum(List<cfObjsForDB> objList)
        {
            int result = 0;

            foreach (cfObjsForDB obj in objList)
            {
                if (obj.rawObjName.Contains("Custom"))
                {
                    // For rows named "Custom_01", "Custom_07" and "AI_09", only the first two are
                    // parsed, and the result is 7.
                    byte num = GetObjNumFromName(obj.rawObjName);
                    if (num > result)
                    {
                        result = num;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Custom attributes are named "Attribute" followed by the decimal ID. For example, ID 5
        /// becomes "Attribute5", which GetAttrTypeByAttrName then classifies as Custom.
        /// </summary>
        public static string GetAttrName(byte objType, ushort attrID)
        {
            // Classify first so that standard pairs get their fixed names. Types 0x04 and 0x05 are
            // Standard, but GetStandardAttrName has no case for them, so they get an empty name.
            if (GetAttrTypeByObjTypeAndAttrID(objType, attrID) == CFGAttrType.Standard)
            {
                return GetStandardAttrName(objType, attrID);
            }
            else
            {
                return "Attribute" + attrID;
            }
        }

        /// <summary>
        /// Returns an empty string for object types not listed here. For AO and BO, any attribute
        /// ID other than 1 is named READBACK.
        /// </summary>
        public static string GetStandardAttrName(byte objType, ushort attrID)
        {
            string name = "";

            switch (objType)
            {
                case 0x01:
                    // Type 0x01 is DIAG_STATUS whatever the ID; through GetAttrName only ID 0x43
                    // gets here.
                    name = "DIAG_STATUS";
                    break;

                case (byte)OperationCode.CSP_AI:
                    name = "PV";
                    break;

                case (byte)OperationCode.CSP_AO:
                    if (attrID == 0x0001)
                    {
                        name = "OP";
                    }
                    else
                    {
                        name = "READBACK";
                    }
                    break;

                case (byte)OperationCode.CSP_BI:
                    name = "PV_B";
                    break;

                case (byte)OperationCode.CSP_BO:
                    if (attrID == 0x0001)
                    {
                        name = "OP_B";
                    }
                    else
                    {
                        name = "READBACK_B";
                    }
                    break;

                default:
                    break;
            }

            return name;
        }

        /// <summary>
        /// Returns 0xFF for unlisted object types.
        /// </summary>
        public static byte GetStandardAttrType(byte objType, ushort attrID)
        {
            // 0xFF also results for types 0x04 and 0x05, even though their attributes count as
            // Standard.
            byte type = 0xFF;

            switch (objType)
            {
                case 0x01:
                    type = 0x01;
                    break;
                case (byte)OperationCode.CSP_AI:
                    type = (byte)OperationCode.CSP_AI;
                    break;

                case (byte)OperationCode.CSP_AO:
                    if (attrID == 0x0001)
                    {
                        // The OP attribute gets its own code (0xE2), while every other AO
                        // attribute keeps the object type code 0x62. BO follows the same pattern
                        // with 0xE0 and 0x60.
                        type = (byte)OperationCode.CSP_AO_ATTR_OP;
                    }
                    else
                    {
                        type = (byte)OperationCode.CSP_AO;
                    }
                    break;

                case (byte)OperationCode.CSP_BI:
                    type = (byte)OperationCode.CSP_BI;
                    break;

                case (byte)OperationCode.CSP_BO:
                    if (attrID == 0x0001)
                    {
                        type = (byte)OperationCode.CSP_BO_ATTR_OP;
                    }
                    else
                    {
                        type = (byte)OperationCode.CSP_BO;
                    }
                    break;

                default:
                    break;
            }

            return type;
        }

        /// <summary>
        /// True only for AI and BI, and for AO and BO with attribute ID 1.
        /// </summary>
        public static bool IsAIAOBIBO(byte objType, ushort attrID)
        {
            bool ret = false;

            switch (objType)
            {
                case 0x01:
                    // Type 0x01 is written out here but gives the same false as the default.
                    ret = false;
                    break;
                case (byte)OperationCode.CSP_AI:
                    ret = true;
                    break;

                case (byte)OperationCode.CSP_AO:
                    if (attrID == 0x0001)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }

                    break;

                case (byte)OperationCode.CSP_BI:
                    ret = true;
                    break;

                case (byte)OperationCode.CSP_BO:
                    if (attrID == 0x0001)
                    {
                        ret = true;
                    }
                    else
                    {
                        ret = false;
                    }

                    break;

                default:
                    ret = false;
                    break;
            }

            return ret;
        }

        public static bool IsExtraObj(byte objType)
        {
            // The seven types listed are the ones GetAttrTypeByObjTypeAndAttrID can call Standard;
            // every other type is extra.
            switch (objType)
            {
                case 0x01:
                case (byte)OperationCode.CSP_AI:
                case (byte)OperationCode.CSP_BI:
                case (byte)OperationCode.CSP_AO:
                case (byte)OperationCode.CSP_BO:
                case 0x04:
                case 0x05:
                    return false;
                default:
                    return true;
            }
        }

        public static string MergeObjNameAndBlockDesp(string rawObjName, string blockDescription)
        {
            // For example, ("AI_01", "Flow") gives AI_01("Flow"). GetObjNumFromName cuts at the
            // first `("`, so it reads back 1 as long as rawObjName itself holds no `("`.
            return string.Format(CultureInfo.InvariantCulture, "{0}(\"{1}\")", rawObjName, blockDescription);
        }

        /// <summary>
        /// Parses the number after the first underscore, with any quoted block description removed
        /// first. For example, AI_01("x") gives 1. Values outside 0 to 255 or non-numeric text give
        /// 0 and are logged.
        /// </summary>
        public static byte GetObjNumFromName(string str)
        {
            byte result = 0;

            // if the row objName contains block Description:
            // AI_01("......")
            // separate the objName and blockDescription
            if (str.Contains("(\""))
            {
                // Cutting first keeps underscores or digits in the description out of the number;
                // AI_01("tank_2") is read as "AI_01".
                str = str.Substring(0, str.IndexOf("(\"", StringComparison.OrdinalIgnoreCase));
            }

            // A name with no underscore returns 0 without logging. A null name throws here,
            // outside the try.
            if (str.Contains("_"))
            {
                // Only the text after the first underscore is parsed: "AI_01_x" leaves "01_x",
                // which fails and gives 0. "Custom_300" overflows a byte and is caught the same
                // way.
                string temp = str.Substring(str.IndexOf("_", StringComparison.OrdinalIgnoreCase) + 1);
                try
                {
                    result = byte.Parse(temp, CultureInfo.InvariantCulture);
                }
                catch
                {
                    Logger.Putlog("Error in Parse Objname", LogLevel.Debug);
                }
            }

            return result;
        }

        private static string GetObjNameFromType(byte objType)
        {
            // This private overload gives the bare prefix; CO, DO and UAPMO are used without a
            // number by both public overloads.
            switch (objType)
            {
                case (byte)OperationCode.CSP_AI:
                    return "AI";

                case (byte)OperationCode.CSP_BI:
                    return "BI";

                case (byte)OperationCode.CSP_AO:
                    return "AO";

                case (byte)OperationCode.CSP_BO:
                    return "BO";

                case 0x04:
                    return "CO";

                case 0x05:
                    return "DO";

                case 0x01:
                    return "UAPMO";

                default:
                    return "Unknown";
            }
        }

        /// <summary>
        /// Standard objects other than CO, DO and UAPMO get a two-digit suffix. For example, AI
        /// with number 3 gives "AI_03". Custom objects become "Custom_03".
        /// </summary>
        public static string GetObjNameFromType(byte objType, byte objNum, ushort attrID)
        {
            // The classification decides the prefix, not the type alone. AI with attribute 2 is
            // Custom, so number 3 gives "Custom_03" rather than "AI_03".
            if (GetAttrTypeByObjTypeAndAttrID(objType, attrID) == CFGAttrType.Standard)
            {
                string temp = GetObjNameFromType(objType);
                // Filtering is by substring, so "DO" also matches any name that contains it.
                if (!temp.Contains("CO") && !temp.Contains("DO") && !temp.Contains("UAPMO"))
                {
                    // D2 pads to at least two digits: 3 gives "03" and 123 gives "123". An
                    // unlisted type also gets a suffix, for example "Unknown_03".
                    temp = string.Format(CultureInfo.InvariantCulture, "{0}_{1:D2}", temp, objNum);
                }

                return temp;
            }
            else
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}_{1:D2}", "Custom", objNum);
            }
        }

        public static string GetObjNameFromStandardType(byte objType, byte objNum)
        {
            // Same naming as the Standard branch above but without checking the attribute, so AI
            // with number 3 always gives "AI_03".
            string temp = GetObjNameFromType(objType);
            if (!temp.Contains("CO") && !temp.Contains("DO") && !temp.Contains("UAPMO"))
            {
                temp = string.Format(CultureInfo.InvariantCulture, "{0}_{1:D2}", temp, objNum);
            }

            return temp;
        }

        /// <summary>
        /// Any name containing AI, BI, AO or BO returns its first two characters, even when the
        /// match is not at the start.
        /// </summary>
        public static string GetObjTypeFromName(string objName)
        {
            // The test is ordinal and case-sensitive, so "Custom_03" and "ai_01" come back whole.
            // A null name throws.
            if (objName.Contains("AI") || objName.Contains("BI") || objName.Contains("BO") || objName.Contains("AO"))
            {
                return objName.Substring(0, 2);
            }
            else
            {
                return objName;
            }
        }

        /// <summary>
        /// Attribute names are derived from obj.nObjtype, not from the objType argument, so the two
        /// should agree.
        /// </summary>
        public static void PrepareObjAttr(byte objType, ref cfObjsForDB obj)
        {
            // Each case sets the attribute ID, name, index 0 and size in bytes: 4 for type 0x01, 5
            // for AI and AO, 2 for BI and BO, and 0 for 0x04 and 0x05.
            switch (objType)
            {
                case 0x01:
                    {
                        obj.nAttrID = 0x43;
                        // With nObjtype 0x01 this gives "DIAG_STATUS"; with an nObjtype such as AI
                        // it gives "Attribute67".
                        obj.Attrname = GetAttrName(obj.nObjtype, obj.nAttrID);
                        obj.nAttrIndex = 0;
                        obj.nAttrSize = 4;
                        break;
                    }

                case (byte)OperationCode.CSP_AI:
                    {
                        obj.nAttrID = 0x01;
                        obj.Attrname = GetAttrName(obj.nObjtype, obj.nAttrID);
                        obj.nAttrIndex = 0;
                        obj.nAttrSize = 5;
                        break;
                    }

                case (byte)OperationCode.CSP_AO:
                    {
                        obj.nAttrID = 0x01;
                        obj.Attrname = GetAttrName(obj.nObjtype, obj.nAttrID);
                        obj.nAttrIndex = 0;
                        obj.nAttrSize = 5;
                        break;
                    }

                case (byte)OperationCode.CSP_BI:
                    {
                        obj.nAttrID = 0x01;
                        obj.Attrname = GetAttrName(obj.nObjtype, obj.nAttrID);
                        obj.nAttrIndex = 0;
                        obj.nAttrSize = 2;
                        break;
                    }

                case (byte)OperationCode.CSP_BO:
                    {
                        obj.nAttrID = 0x01;
                        obj.Attrname = GetAttrName(obj.nObjtype, obj.nAttrID);
                        obj.nAttrIndex = 0;
                        obj.nAttrSize = 2;
                        break;
                    }

                case 0x04:
                    {
                        // The empty name is overwritten at once. With nObjtype 0x04 the result is
                        // still "", because that type is Standard but has no standard name; with
                        // an unlisted nObjtype it becomes "Attribute0".
                        obj.Attrname = "";
                        obj.nAttrID = 0x00;
                        obj.Attrname = GetAttrName(obj.nObjtype, obj.nAttrID);
                        obj.nAttrIndex = 0;
                        obj.nAttrSize = 0;
                        break;
                    }

                case 0x05:
                    {
                        obj.Attrname = "";
                        obj.nAttrID = 0x00;
                        obj.Attrname = GetAttrName(obj.nObjtype, obj.nAttrID);
                        obj.nAttrIndex = 0;
                        obj.nAttrSize = 0;
                        break;
                    }

                default:
                    // Only the name is cleared; the ID, index and size keep whatever values the
                    // object already had.
                    obj.Attrname = "";
                    break;
            }
        }
        /// <summary>
        /// Returns the first object matching the CF identity, object ID and TSAP ID. When none
        /// matches, the result is a new object with empty strings, not null.
        /// </summary>
        public static cfObjsForDB GetObjectInfoFormDetailedInfo(string vender, string model, ushort devRev, byte cfRev, ushort objID, ushort tsapID, List<cfObjsForDB> objList)
        {
            cfObjsForDB obj = new cfObjsForDB();
            // The strings are filled in so that a caller can read them without null checks when
            // nothing matches.
            obj.Attrname = string.Empty;
            obj.objName = string.Empty;
            obj.blockDescrip = string.Empty;
            obj.CF_Model = string.Empty;
            obj.CF_Vendor =  string.Empty;
            
            foreach (cfObjsForDB tempObj in objList)
            {
                // The first match in list order wins; later rows with the same key are ignored.
                if (IsObjBelongToSameCF(tempObj, vender, model, devRev, cfRev) &&
                    (objID == tempObj.nObjID) && (tsapID == tempObj.nTSAPID))
                {
                    obj = tempObj;
                    break;
                }
            }

            return obj;
        }

        /// <summary>
        /// Duplicates are removed with List.Contains, which relies on the cfObjsForDB equality.
        /// </summary>
        public static List<cfObjsForDB> GetCFObjListByCFFile(cfFiles cfFile, List<cfObjsForDB> cfFileObjectList)
        {
            // List order is kept and the first of any equal rows stays. Each Contains scans the
            // result list, so the work grows with the square of the number of matching rows.
            List<cfObjsForDB> list = new List<cfObjsForDB>();
            foreach (cfObjsForDB o in cfFileObjectList)
            {
                if (IsObjBelongToCF(o, cfFile))
                {
                    if (!list.Contains(o))
                    {
                        list.Add(o);
                    }
                }
            }

            return list;
        }
    }
}
