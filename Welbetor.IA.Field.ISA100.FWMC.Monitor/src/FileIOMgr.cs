/*
 * Writes two kinds of comma-separated exports: a device list file and history log rows.
 * ExportDeviceList opens the target file itself and writes a format-revision line, a date line,
 * then up to four blocks, each a title, a header row from GetColumnName(Block) and one row per
 * device from GetContent; the fourth block is written only for administrators. ExportLog writes
 * into a StreamWriter owned by the caller, so it can run many times on one file, and a ref flag
 * makes the header appear once. Rows are joined by CombineStrings, and log text fields first pass
 * through EscapeCSVFiled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// File input / output class
    /// </summary>
    class FileIOMgr : CommonFileIO
    {
        #region please don't modify below const string
        //The const strings for Device List export
        public const string DevListFileName = "Device_List_";
        public const string DevListFileNameExt=".csv";

        /// <summary>
        /// Label of the first line of a device list file; the value written beside it is
        /// AppConst.DeviceListFileFmtVer.
        /// </summary>
        public const string Dev_FormatRev_Text = "FormatRev";

        /// <summary>
        /// Labels of the date line and of the four block title lines, written verbatim ahead of
        /// each block.
        /// </summary>
        public const string Dev_Block0_Text = "Date";
        public const string Dev_Block1_Text = "YFGW410 Status";
        public const string Dev_Block2_Text = "Backbone Router Status";
        public const string Dev_Block3_Text = "Field Device Status";
        public const string Dev_Block4_Text = "Engineering Tool";

        /// <summary>
        /// GetColumnName and GetContent both switch on this, so a new value needs a case in each.
        /// </summary>
        private enum Block : byte
        {
            YFGW410,
            BBR,
            FileDev,
            EngTool
        };

        //Device List: block 0 is Dev_Block1_Text line
        private const string Dev_B1C1 = "Device Tag";// YFGW410 Tag

        /// <summary>
        /// Gateway block headers; GetColumnName writes all nineteen of Dev_B1C1 to Dev_B1C19 in
        /// numeric order.
        /// </summary>
        private const string Dev_B1C2 = "Vendor/Model";// Vendor
        private const string Dev_B1C3 = "Device Role";// Device Role

        private const string Dev_B1C4 = "EUI-64";// EUI-64

        private const string Dev_B1C5 = "Version";// Version

        private const string Dev_B1C6 = "SM Join Status";
        private const string Dev_B1C7 = "GW Join Status";
        private const string Dev_B1C8 = "Start Date";
        private const string Dev_B1C9 = "B1 Link";
        private const string Dev_B1C10 = "B2 Link";
        private const string Dev_B1C11 = "B3 Link";
        private const string Dev_B1C12 = "B4 Link";
        private const string Dev_B1C13 = "F1 Link";
        private const string Dev_B1C14 = "F2 Link";
        private const string Dev_B1C15 = "F3 Link";
        private const string Dev_B1C16 = "M1 Link";
        private const string Dev_B1C17 = "S1 Link";

        private const string Dev_B1C18 = "Device Status";

        private const string Dev_B1C19 = "Active/Standby";

        //Device List: block 1 is Dev_Block2_Text line
        private const string Dev_B2C1 = "Device Tag";// BBR Tag

        private const string Dev_B2C2 = "Network ID";// Network ID
        private const string Dev_B2C3 = "Vendor/Model";// Vendor
        private const string Dev_B2C4 = "Device Role";

        private const string Dev_B2C5 = "Interface type";
        private const string Dev_B2C6 = "EUI-64";

        private const string Dev_B2C7 = "Version";// Version
        private const string Dev_B2C8 = "Join Status";
        private const string Dev_B2C9 = "Start Date";

        private const string Dev_B2C10 = "WLAN1 SSID";
        private const string Dev_B2C11 = "RSSI(1)";
        private const string Dev_B2C12 = "Standard(1)";
        private const string Dev_B2C13 = "Channel(1)";

        private const string Dev_B2C14 = "WLAN2 SSID";
        private const string Dev_B2C15 = "RSSI(2)";
        private const string Dev_B2C16 = "Standard(2)";
        private const string Dev_B2C17 = "Channel(2)";

        private const string Dev_B2C18 = "Sync Master";
        private const string Dev_B2C19 = "Sync RSSI";
        private const string Dev_B2C20 = "Sync PER";

        private const string Dev_B2C21 = "Device Status";
        /// <summary>
        /// Written as the third BBR column, right after Network ID, not in numeric position.
        /// </summary>
        private const string Dev_B2C22 = "Protocol";

        //Device List: block 2 is Dev_Block3_Text line
        private const string Dev_B3C1 = "Device Tag";      
        private const string Dev_B3C2 = "Network ID";     
        private const string Dev_B3C3 = "Vendor/Model";// Vendor
        private const string Dev_B3C4 = "Device Role";

        private const string Dev_B3C5 = "EUI-64";

        private const string Dev_B3C6 = "Radio Firmware";// Version
        private const string Dev_B3C7 = "Sensor Firmware";// Version
        private const string Dev_B3C8 = "Join Status";
        private const string Dev_B3C9 = "Operation Status";
        private const string Dev_B3C10 = "Start Date";

        private const string Dev_B3C11 = "Hop Count";
        private const string Dev_B3C12 = "Duocast";
        private const string Dev_B3C13 = "Primary Router";

        private const string Dev_B3C14 = "RSSI(P)"; //primary RSSI
        private const string Dev_B3C15 = "PER(P)"; //primary PER
        private const string Dev_B3C16 = "Secondary Router";

        private const string Dev_B3C17 = "RSSI(S)"; //Secondary RSSI
        private const string Dev_B3C18 = "PER(S)"; //Secondary PER

        private const string Dev_B3C19 = "Battery Life";
        private const string Dev_B3C20 = "Power Supply Status";

        /// <summary>
        /// Also placed third in the field device header, after Network ID.
        /// </summary>
        private const string Dev_B3C21 = "Protocol";

        //Device List: block 3 is Dev_Block4_Text line
        private const string Dev_B4C1 = "Device Tag";

        /// <summary>
        /// Engineering tool headers, written in numeric order; this block appears only in
        /// administrator exports.
        /// </summary>
        private const string Dev_B4C2 = "Primary Router";
        private const string Dev_B4C3 = "RSQI(P)";
        private const string Dev_B4C4 = "Secondary Router";
        private const string Dev_B4C5 = "RSQI(S)";
        private const string Dev_B4C6 = "Total PER(P)";
        private const string Dev_B4C7 = "Error(P)";
        private const string Dev_B4C8 = "Success(P)";
        private const string Dev_B4C9 = "Total PER(S)";
        private const string Dev_B4C10 = "Error(S)";
        private const string Dev_B4C11 = "Success(S)";
        private const string Dev_B4C12 = "Latency Min";
        private const string Dev_B4C13 = "Latency Avg";
        private const string Dev_B4C14 = "Latency Max";
        private const string Dev_B4C15 = "Interval Min";
        private const string Dev_B4C16 = "Interval Avg";
        private const string Dev_B4C17 = "Interval Max";
        private const string Dev_B4C18 = "Count";
        private const string Dev_B4C19 = "Last update";

        //The const strings for History Log export
        private const string Log_C1_Text = "UTC";//UTC time

        /// <summary>
        /// GetColumnName() joins all seven log headers in this order, and only one row per title
        /// fills the seventh column.
        /// </summary>
        private const string Log_C2_Text = "LocalTime";//local time
        private const string Log_C3_Text = "Priority";//message type
        private const string Log_C4_Text = "MessageID";//message ID
        private const string Log_C5_Text = "MessageText";//message Text
        private const string Log_C6_Text = "PreDefinedText";// message defined Text
        private const string Log_C7_Text = "FWMC Version";// FWMC Version 

       

        #endregion

        /// <summary>
        /// Exports the device list
        /// </summary>
        /// <param name="fileName">The target file name</param>
        /// <returns>
        /// 0 if success
        /// 909 if fail
        /// </returns>
        public static int ExportDeviceList(String fileName, UserGroup usrGr, LocalData data)
        {
            // Declared outside try so finally can dispose the stream if the StreamWriter was never
            // created.
            FileStream fs = null;
            // Stays at the error code unless every write and the flush succeed; the catch swallows
            // any exception and this value is returned.
            int Return_Code = Common.ErrCode.File_OutPut_Error909;
            try
            {
                // FileMode.Create makes a new file or truncates an existing one, so a failure
                // partway leaves whatever was written so far.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                using (StreamWriter sw = new StreamWriter(fs))
                {
                    // Clearing the local keeps finally from disposing the stream a second time;
                    // disposing the writer at the end of using closes it.
                    fs = null;//already taken by the StreamWriter
                    sw.WriteLine(FileIOMgr.Dev_FormatRev_Text + "," + AppConst.DeviceListFileFmtVer);
                    // Local time in a fixed pattern with the invariant culture, so the line reads
                    // the same under any regional setting.
                    sw.WriteLine(FileIOMgr.Dev_Block0_Text + "," + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));

                    //block1
                    sw.WriteLine(Dev_Block1_Text);
                    // Header row, then one line per gateway; the line holding a single space that
                    // follows ends the block.
                    sw.WriteLine(GetColumnName(Block.YFGW410));
                    foreach (String strLine in GetContent(Block.YFGW410, data))
                    {
                        sw.WriteLine(strLine);
                    }
                    sw.WriteLine(" ");

                    //block2
                    sw.WriteLine(Dev_Block2_Text);
                    sw.WriteLine(GetColumnName(Block.BBR));
                    foreach (String strLine in GetContent(Block.BBR, data))
                    {
                        sw.WriteLine(strLine);
                    }
                    sw.WriteLine(" ");

                    //block3
                    sw.WriteLine(Dev_Block3_Text);//title
                    // Blocks 3 and 4 both walk data.FieldDevList, so they list the same devices in
                    // the same order with different display types.
                    sw.WriteLine(GetColumnName(Block.FileDev));
                    foreach (String strLine in GetContent(Block.FileDev, data))
                    {
                        sw.WriteLine(strLine);
                    }
                    sw.WriteLine(" ");
                    //block4
                    if (UserGroup.Administrator == usrGr)
                    {
                        // Users other than UserGroup.Administrator get a file that ends after the
                        // field device block's spacer line.
                        sw.WriteLine(Dev_Block4_Text);//title                       
                        sw.WriteLine(GetColumnName(Block.EngTool));
                        foreach (String strLine in GetContent(Block.EngTool, data))
                        {
                            sw.WriteLine(strLine);
                        }
                    }

                    sw.Flush();
                    // Set to 0 only here, after the flush, so a failure anywhere above still
                    // returns the error code.
                    Return_Code = 0;
                }//end using
            }
            catch
            {//Do nothing
            }
            finally
            {
                // Non-null only when the failure came before the StreamWriter took over the
                // stream.
                if (fs != null)
                    fs.Dispose();
            }

            return Return_Code;
        }

        /// <summary>
        /// Joins items with the separator between them and none after the last; the counter i
        /// checked against Count skips the trailing one. Example: a, b, c with a comma give a,b,c,
        /// and an empty list gives an empty string. Items are not quoted here.
        /// </summary>
        private static String CombineStrings(List<String> strList, String separator)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            int i = 0;
            foreach (String str in strList)
            {
                sb.Append(str);

                i++;
                if (i < strList.Count)
                    sb.Append(separator);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The list order here fixes the column order in the file, and GetContent rows are not
        /// realigned against it, so a column added on only one side shifts every later column.
        /// Column counts: gateway 19, BBR 19, field device 21, engineering tool 19; an unknown
        /// block gives an empty line.
        /// </summary>
        private static String GetColumnName(Block blo)
        {
            List<String> strList;
            switch (blo)
            {
                case Block.YFGW410:
                    {
                        strList = new List<String>()
                        {
                            Dev_B1C1,  Dev_B1C2,  Dev_B1C3,  Dev_B1C4,  Dev_B1C5,
                            Dev_B1C6,  Dev_B1C7,  Dev_B1C8,  Dev_B1C9,  Dev_B1C10,

                            Dev_B1C11,
                            Dev_B1C12,
                            Dev_B1C13,
                            Dev_B1C14,
                            Dev_B1C15,

                            Dev_B1C16,
                            Dev_B1C17,
                            Dev_B1C18,
                            Dev_B1C19           
                        };
                    }
                    break;
                case Block.BBR:

                    {
                        strList = new List<String>()
                        {
                            Dev_B2C1,  Dev_B2C2,  Dev_B2C22,  Dev_B2C3,  Dev_B2C4,
                            Dev_B2C5,  Dev_B2C6,  Dev_B2C7,  Dev_B2C8,  Dev_B2C9,

                            Dev_B2C10,
                            Dev_B2C11,
                            Dev_B2C12,
                            Dev_B2C13,
                            Dev_B2C14,

                            Dev_B2C15,
                            Dev_B2C16,
                            Dev_B2C17,
                            Dev_B2C21     
                        };
                    }
                    break;
                case Block.FileDev:

                    {
                        strList = new List<String>()
                        {
                            Dev_B3C1,   Dev_B3C2,   Dev_B3C21,  Dev_B3C3,   Dev_B3C4, 
                            Dev_B3C5,   Dev_B3C6,   Dev_B3C7,   Dev_B3C8,   Dev_B3C9,   

                            Dev_B3C10,  Dev_B3C11,  Dev_B3C12,  Dev_B3C13,  Dev_B3C14,   

                            Dev_B3C15,  Dev_B3C16,  Dev_B3C17,  Dev_B3C18,  Dev_B3C19,  
                            Dev_B3C20
                        };
                    }
                    break;
                case Block.EngTool:
                    {
                        strList = new List<String>()
                        {
                            Dev_B4C1,  Dev_B4C2,   Dev_B4C3,   Dev_B4C4,  Dev_B4C5,
                            Dev_B4C6,  Dev_B4C7,   Dev_B4C8,   Dev_B4C9,  Dev_B4C10,
                            Dev_B4C11, Dev_B4C12,  Dev_B4C13,  Dev_B4C14, Dev_B4C15,
                            Dev_B4C16, Dev_B4C17,  Dev_B4C18,  Dev_B4C19
                        };
                    }
                    break;
                default:
                    strList = new List<String>();
                    break;
            }
            return CombineStrings(strList, ",");
        }

        /// <summary>
        /// One CSV line per entry of data.YFGWList, in list order: the FileList-form string array
        /// from buildLviYFGW is copied into a list and joined with commas. An empty list gives no
        /// rows, leaving the block with its title, header and spacer only.
        /// </summary>
        static private List<String> GetYFGW410(LocalData data)
        {
            List<String> ret = new List<String>();
            List<String> strList;
            String strLine;

            foreach (YFGWData ylist in data.YFGWList)
            {
                strList = new List<String>();
                String[] StrLviArray = DataConversionForDisplayFunc.buildLviYFGW(ylist, DataToStringType.FileList);
                for (int i = 0; i < StrLviArray.Length; i++ )
                {
                    strList.Add(StrLviArray[i]);
                }
                strLine = CombineStrings(strList, ",");

                ret.Add(strLine);
            }

            return ret;
        }

        /// <summary>
        /// Same pattern as GetYFGW410, over data.BBRList through buildLviBBR.
        /// </summary>
        static private List<String> GetBBR(LocalData data)
        {
            List<String> ret = new List<String>();
            List<String> strList;
            String strLine;

            foreach (BBRData blist in data.BBRList)
            {
                strList = new List<String>();
                String[] StrLviArray = DataConversionForDisplayFunc.buildLviBBR(blist, DataToStringType.FileList);
                for (int i = 0; i < StrLviArray.Length; i++)
                {
                    strList.Add(StrLviArray[i]);
                }

                strLine = CombineStrings(strList, ",");
                ret.Add(strLine);
            }

            return ret;
        }
      
        /// <summary>
        /// Field device rows in the FieldDevMntSummary display form, one per entry of
        /// data.FieldDevList.
        /// </summary>
        static private List<String> GetFieldDev(LocalData data)
        {
            List<String> ret = new List<String>();
            List<String> strList;
            String strLine;

            foreach (FieldDevData flist in data.FieldDevList)
            {
                strList = new List<String>();
                String[] StrLviArray = DataConversionForDisplayFunc.buildLviDev(flist, DataToStringType.FileList, DevDisplayType.FieldDevMntSummary);
                for (int i = 0; i < StrLviArray.Length; i++)
                {
                    strList.Add(StrLviArray[i]);
                }
                strLine = CombineStrings(strList, ",");

                ret.Add(strLine);
            }

            return ret;
        }

        /// <summary>
        /// The same devices as GetFieldDev, in the FieldDevEngTool form that feeds the
        /// administrator-only block.
        /// </summary>
        static private List<String> GetEngTool(LocalData data)
        {
            List<String> ret = new List<String>();
            List<String> strList;
            String strLine;

            foreach (FieldDevData flist in data.FieldDevList)
            {
                strList = new List<String>();
                String[] StrLviArray = DataConversionForDisplayFunc.buildLviDev(flist, DataToStringType.FileList, DevDisplayType.FieldDevEngTool);
                for (int i = 0; i < StrLviArray.Length; i++)
                {
                    strList.Add(StrLviArray[i]);
                }
                strLine = CombineStrings(strList, ",");

                ret.Add(strLine);
            }

            return ret;
        }

        /// <summary>
        /// Routes a block to its row builder; ExportDeviceList iterates the result directly.
        /// </summary>
        private static List<String> GetContent(Block blo, LocalData data)
        {
            switch (blo)
            {
                case Block.YFGW410:
                    return GetYFGW410(data);
                case Block.BBR:
                    return GetBBR(data);
                case Block.FileDev:
                    return GetFieldDev(data);
                case Block.EngTool:
                    return GetEngTool(data);
                default:
                    return null;
            }
        }


        /// <summary>
        /// Exports the history log
        /// </summary>
        /// <param name="logBufList">The source log data</param>
        public static void ExportLog(StreamWriter sw, List<LogMsgData> logBufList, ref bool isWriteTitle)
        {
            // Checked first, so a null list throws ArgumentException before anything, even the
            // header, is written; an empty list with the flag set writes only the header.
            if (logBufList == null)
            {
                throw new ArgumentException("logBufList cannot be null");
            }

            if (isWriteTitle)
            {
                sw.WriteLine(GetColumnName());
            }

            // Walks from the last element to the first, so the file shows entries in reverse list
            // order. Example: three entries with the flag set give the header, then entry 2 with
            // version, entry 1, entry 0.
            for (int j = logBufList.Count - 1; j >= 0; j--)
            {
                // True only for the first row written, which is the list's last element, and only
                // in a call that also writes the header, matching the seventh header column.
                bool isVerShow = (j == (logBufList.Count - 1)) && isWriteTitle;
                sw.WriteLine(GetLogContent(logBufList[j],isVerShow));
                
            }
            sw.Flush();
            // Cleared through ref, so later calls with the same variable append rows only.
            isWriteTitle = false;
        }

        private static String GetColumnName()
        {
            List<String> strList = new List<String>()
                {
                    Log_C1_Text,  Log_C2_Text,  Log_C3_Text,  Log_C4_Text,  Log_C5_Text,
                    Log_C6_Text,  Log_C7_Text
                };

            return CombineStrings(strList, ",");
        }

        /// <summary>
        /// Columns are UTC time, local time, priority, message ID, message text, predefined text
        /// and, when isVerShow is set, R followed by AppConst.FWMCVersion; other rows thus have six
        /// columns against a seven-column header.
        /// </summary>
        private static String GetLogContent(LogMsgData logMsgData,bool isVerShow)
        {
            List<String> strList = new List<String>();
            // Both time columns come from the same UpdateTime; only the second is converted to
            // local time.
            strList.Add(GetTimeString(logMsgData.UpdateTime, false));
            strList.Add(GetTimeString(logMsgData.UpdateTime, true));
            strList.Add(GetLogPriority(logMsgData.status));
            // The invariant culture keeps the ID's formatting independent of regional settings.
            strList.Add(logMsgData.MessageID.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // MessageText is escaped like the predefined text, so a comma in it stays in one column.
            strList.Add(EscapeCSVFiled(logMsgData.MessageText ?? string.Empty));
            strList.Add(GetPreDefText(logMsgData));
            if (isVerShow)
            {
                strList.Add("R" + AppConst.FWMCVersion);
            }

            return CombineStrings(strList, ",");
        }
        /// <summary>
        /// Info, Warning and Error map to words; any other status yields an empty priority column
        /// instead of an exception.
        /// </summary>
        private static String GetLogPriority(MNTLogMessageStatus status)
        {
            string strPriority = string.Empty;
            switch (status)
            {
                case MNTLogMessageStatus.Info:
                    strPriority = "Information";
                    break;
                case MNTLogMessageStatus.Warning:
                    strPriority = "Warning";
                    break;
                case MNTLogMessageStatus.Error:
                    strPriority = "Error";
                    break;
                default:
                    strPriority = string.Empty;
                    break;
            }
            return strPriority;
        }

        private static String GetPreDefText(LogMsgData logMsgData)
        {
            // The text is looked up by message ID and text through LogHandler and then escaped; a
            // null lookup result would make EscapeCSVFiled throw.
            return EscapeCSVFiled(LogHandler.GetLogStringFromId(logMsgData.MessageID, logMsgData.MessageText,false));
        }

        /// <summary>
        /// Gets the time string
        /// </summary>
        private static String GetTimeString(DateTime time,bool isLocalTime)
        {
            // Starts as a dash, which stays when the year is outside 1959 to 2099 or the time
            // lands before the epoch year. The year range is tested on the value as passed; the
            // epoch tests run after any local conversion. Example: a 1965 time passes the range
            // test but fails the 1970 test, so the column shows a dash.
            string strTimeLine = "-";

            if ((time.Year > 1958) && (time.Year < 2100))
            {
                if (isLocalTime)
                {
                    // ToLocalTime treats an Unspecified value as UTC and leaves a Local value as
                    // it is.
                    time = time.ToLocalTime();
                }

                if (time.CompareTo(new DateTime(1970,1,1,0,0,0)) == 0)
                {
                    // A time equal to the Unix epoch prints as dash placeholders shaped like a
                    // date and time.
                    strTimeLine = "-/-/- -:-:-";
                }
                else
                {
                    if (time.Year >= 1970)
                    {
                        // AppConst.TimeFormat with the invariant culture, so output does not
                        // follow regional settings.
                        strTimeLine = time.ToString(AppConst.TimeFormat, System.Globalization.CultureInfo.InvariantCulture);
                    }
                }
            }

            return strTimeLine;
        }

        private static String EscapeCSVFiled(String oriField)
        {
            // A field holding a double quote has every quote doubled and is wrapped in quotes;
            // that wrapping already covers any comma, which is why isQMTReady skips the second
            // branch. A field with a comma and no quote is only wrapped. Examples: a,b becomes
            // "a,b"; say "x" becomes "say ""x"""; plain text comes back unchanged. Null throws
            // ArgumentException.
            if (oriField == null)
            {
                throw new ArgumentException("oriField cannot be null");
            }

            String ret = oriField;
            bool isQMTReady = false;
            if (oriField.Contains("\""))
            {
                ret = "\"" + oriField.Replace("\"", "\"\"") + "\"";
                isQMTReady = true;
            }

            if (oriField.Contains(",") && !isQMTReady)
            {
                ret = "\"" + oriField + "\"";
            }

            return ret;
        }
    }
}
