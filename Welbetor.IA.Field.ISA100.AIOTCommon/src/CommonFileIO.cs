/*
 * Reads, patches and writes CFF device-description text files, provisioning files, planning
 * archives and router-info XML for the ISA100 configuration code. It also holds helpers for XML
 * serialization, reflection-based file encryption, deep copy and value comparison. CFF import runs
 * a native reader for the standard objects, then parses the same file line by line for custom
 * attributes and extra objects. It merges both lists, stamps file-level values on every row and
 * sorts the result by object ID. CFF export passes the old file through three text stages joined
 * by two memory streams: insert the custom revision, replace the model ID, then rewrite the custom
 * attribute lines. Many methods return integer codes, with 0 meaning success, and log exceptions
 * instead of rethrowing them.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Text;
using System.Collections.Generic;
using System.Reflection;
using System.Security.Cryptography;
using System.Globalization;
using System.Linq;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Every method is static, so the class serves as a group of file helpers. The only shared
    /// state is the constants, the readonly reflection member names and the static IV that encFile
    /// and decFile both use.
    /// </summary>
    public class CommonFileIO
    {
        /// <summary>
        /// Text after this marker is a comment. Lines that start with it are skipped, and
        /// TrimComment cuts any other line at its first occurrence.
        /// </summary>
        private const string Str_CommentStart = "//";
        /// <summary>
        /// Section-name fragments that GetBlockTypeByString looks for inside bracketed header
        /// lines. Matching runs on the upper-cased line, so these values must stay upper case.
        /// </summary>
        private const string Str_Fheader = "FILE HEADER";
        private const string Str_Dheader = "DEVICE HEADER";
        private const string Str_management = "MANAGEMENT";
        private const string Str_block = "BLOCK";
        private const string Str_defaults = "DEFAULTS";
        /// <summary>
        /// Key searched for in file-header lines by ReadCFFHeader and InsertCustomRev. The custom
        /// revision line is inserted directly after the line that contains it.
        /// </summary>
        private const string Str_CFFVersion = "CFFVERSION";
        /// <summary>
        /// Mixed-case key, so every search upper-cases both sides. It is also the exact text
        /// InsertCustomRev writes when it adds the revision line.
        /// </summary>
        private const string Str_WelbetorCustomRev = "WelbetorCustomRev";
        /// <summary>
        /// Value written after the custom revision key, which gives the line WelbetorCustomRev=1.0.
        /// </summary>
        private const string Str_CustomRevNum = "1.0";
        /// <summary>
        /// Line-prefix keys read inside management blocks. Each value is a hex literal whose first
        /// two characters are dropped before parsing.
        /// </summary>
        private const string Str_UapID = "UAP_ID";
        private const string Str_ModelID = "MODEL_ID";
        private const string Str_VendorID = "VENDOR_ID";
        private const string Str_DevRev = "DEV_REV";
        /// <summary>
        /// These two keys are matched with Contains rather than StartsWith, so they are found
        /// anywhere on the trimmed line.
        /// </summary>
        private const string Str_BlockDes = "BLOCK_DESCRIPTION";
        private const string Str_ObjIDAndType = "OBJECTIDANDTYPE";
        /// <summary>
        /// Key of the custom attribute lines, whose value has the form 0xAAAA,0xSSSS for attribute
        /// ID and size. InsertCustomAttrToExistObj drops existing lines with this prefix and writes
        /// fresh ones.
        /// </summary>
        private const string Str_WelbetorCustomAttr = "WelbetorPublishAttribute";
        /// <summary>
        /// Entry names of the two members of a planning archive. ReadPlanningFile accepts an
        /// archive only if it holds exactly these two.
        /// </summary>
        private const string DevFileName = "DeviceInfo_R01.csv";
        private const string PathFileName = "RouteInfo_R01.xml";
        //CSV
        private const string CSVFileLine1 = "Format Rev,01";
        private const string CSVFileLine2 = "|---------,Read Only,----------,---------------|,User Input";
        private const string CSVFileLine3 = "Tag_ID,Network ID,Role,Check Code,Device Tag";
        private const string CSVSeparator = ",";

        /// <summary>
        /// Single cells of the three CSV header lines, as they read when split at the separator.
        /// </summary>
        private const string CSVFileLine1_1 = "Format Rev";
        private const string CSVFileLine2_1 = "|---------";
        private const string CSVFileLine2_2 = "Read Only";
        private const string CSVFileLine2_3 = "----------";
        private const string CSVFileLine2_4 = "---------------|";
        private const string CSVFileLine2_5 = "User Input";
        private const string CSVFileLine3_1 = "Tag_ID";
        private const string CSVFileLine3_2 = "Network ID";
        private const string CSVFileLine3_3 = "Role";
        private const string CSVFileLine3_4 = "Check Code";
        private const string CSVFileLine3_5 = "Device Tag";

        /// <summary>
        /// Chunk size for the file copy loops, and also the BlockSize value set on the cipher
        /// object. Changing it changes both.
        /// </summary>
        private const int bufSize = 128;

        /// <summary>
        /// Classification of a bracketed section header, produced by GetBlockTypeByString. The
        /// current value decides which keys each text parser reacts to.
        /// </summary>
        private enum BlockType
        {
            FHEADER,
            DEVHEADER,
            UAPMO,
            OBJ,
            OTHER
        };

        /// <summary>
        /// Record filled by the native CF reader. It is marshaled in and out as an array, so field
        /// order and types must match the native layout. A slot the reader leaves untouched keeps
        /// nObjtype 0, and ProcessCfObj skips it.
        /// </summary>
        public struct cfRawObjs
        {
            public System.UInt16 nDevRev;
            public System.UInt16 nModelID;
            public System.UInt32 nVendorID;
            public System.UInt16 nObjID;
            public System.Byte nUAPID;
            public System.Byte nObjtype;
            public string blockDescrip;
            public string objName;
        };
        /// <summary>
        /// Devcie tag and info file structure
        /// </summary>
        public struct DevFileInfo
        {
            /// <summary>
            /// checkSum must equal the CRC16 of GetByteBuf(tagID, networkID, role), or
            /// ConvertStreamToDevInfo rejects the row.
            /// </summary>
            public uint tagID;
            public ushort networkID;
            public CFGDevType role;
            public short checkSum;
            /// <summary>
            /// On import the tag must be non-empty and at most 16 characters. It must not contain a
            /// comma, because only the fifth CSV field is read.
            /// </summary>
            public string tagName;
        };
        /// <summary>
        /// Router info structures
        /// </summary>
        //root
        public struct pVerInfo
        {
            public string Ver;
        };
        //Root
        public class pPathFileInfo
        {
            /// <summary>
            /// Root of the route XML stored under PathFileName in a planning archive.
            /// ReadPlanningFile rejects a document whose pSubNetList is empty.
            /// </summary>
            public pVerInfo pVer;
            public List<pSubNetInfo> pSubNetList = new List<pSubNetInfo>();
            public List<pAreaInfo> pAreaList = new List<pAreaInfo>();
        };
        //Pollo & Route root
        public class pSubNetInfo
        {
            /// <summary>
            /// The lists are created in the field initializers, so a new instance, including one
            /// built by XmlSerializer, starts with empty lists rather than null.
            /// </summary>
            public SubnetInforData SubnetInfo = new SubnetInforData();
            public List<BBR> BBRList = new List<BBR>();
            public List<FieldDev> FieldDevList = new List<FieldDev>();
            public List<GroupDev> GroupDevList = new List<GroupDev>();
            public class SubnetInforData
            {
                public System.UInt16 SubnetID;
                /// <summary>
                /// Keeps 1 when the element is absent from imported XML, because the serializer
                /// leaves the constructor value in place.
                /// </summary>
                public System.Byte CurrentBandIndex = 1;
            }
            public class BBR
            {
                public string BBRTag;
                public CFGModelTypes ModelType;
            }
            public class FieldDev : DevCommonData
            {
                public string DevTag;
                /// <summary>
                /// Default role used when the element is absent from the XML or a device is built
                /// in code.
                /// </summary>
                public CFGFieldDevRolesFor410 DevRole = CFGFieldDevRolesFor410.IO;
                public bool IsBelongToSomeGroup;
            }
            public class GroupDev : DevCommonData
            {
                public byte GroupID;
                public List<FieldDevDataForGroup> FieldDevList = new List<FieldDevDataForGroup>();
            }
            /// <summary>
            /// Parent tags default to empty strings, not null.
            /// </summary>
            public class DevCommonData
            {
                public string PrimaryParentTag = "";
                public string SecondaryParentTag = "";
            }
            public class FieldDevDataForGroup
            {
                public string DevTag;
            }
        };
        //Root
        public class pAreaInfo
        {
            /// <summary>
            /// Per-area layout data for the route XML. It links the area to a subnet, keeps icon
            /// positions keyed by device tag in three lists, and holds text comments.
            /// </summary>
            public pAreaInforData AreaInfor = new pAreaInforData();

            public List<pIconInfor> BBRList = new List<pIconInfor>();
            public List<pIconInfor> FieldDevList = new List<pIconInfor>();
            public List<pIconInfor> GroupDevList = new List<pIconInfor>();

            public List<pComment> CommentList = new List<pComment>();

            public class pIconInfor
            {
                public float LocationX;
                public float LocationY;
                public string DevTag;
            };
            public class pAreaInforData
            {
                public string BackgroundImageName = "";
                public string AreaName;
                public string Description = "";
                public System.UInt16 SubnetID;
                /// <summary>
                /// XmlSerializer writes a byte array as base64 text, so the area image travels
                /// inside the route XML.
                /// </summary>
                public byte[] ImageByteBuf;
            };
            public class pComment
            {
                public float LocationX;
                public float LocationY;
                public UInt32 FontSize;
                public byte FontColorIndex;
                public string Text;
            }
        };

        /// <summary>
        /// main config stream file structures
        /// </summary>
        //Root
        [Serializable]
        public struct strcHeader
        {
            /// <summary>
            /// Serialized as an attribute named FormatRev on the header element instead of as a
            /// child element.
            /// </summary>
            [XmlAttribute("FormatRev")]
            public byte version;
            public strcKeys CheckKey;

            [Serializable]
            public struct strcKeys
            {
                public string HeaderKey;
                public string TagKey;
                public string YFGWKey;
                public string SubnetKey;
            };
        };
        //Root
        [Serializable]
        public class strc410Setting
        {
            /// <summary>
            /// Serialized as the attribute YFGW410TagID. The remaining public fields become child
            /// elements.
            /// </summary>
            [XmlAttribute("YFGW410TagID")]
            public ushort tagID;

            public bool Redundancy;

            public List<EtherPort> Interface = new List<EtherPort>();

            [Serializable]
            public struct EtherPort
            {
                [XmlAttribute("EnablePort")]
                public bool Enable;

                public string PortName;
                public string IPaddress;
                public string RIPUnit1;
                public string RIPUnit2;
                public string SubnetMask;
                public string GWAddress;
            };
        };
        //Root
        [Serializable]
        public struct Tag
        {
            [XmlAttribute("TagID")]
            public ushort tagID;
            public string DevTag;
        };
        //Root
        [Serializable]
        public class Subnet
        {
            /// <summary>
            /// One subnet of the router-info XML. Field devices refer to their parents by numeric
            /// tag ID, whereas pSubNetInfo uses tag names.
            /// </summary>
            public strcNetworkInfo NetworkInfo;

            public List<BBR> BBRList = new List<BBR>();
            public List<FieldDev> FieldDevList = new List<FieldDev>();
    
            [Serializable]
            public struct strcNetworkInfo
            {
                [XmlAttribute("NetworkID")]
                public ushort NetworkID;
                public byte HopPatternID;
            };

            [Serializable]
            public struct BBR
            {
                [XmlAttribute("TagID")]
                public ushort tagID;
                public byte DuocastID;
                public CFGModelTypes ModelType;
            };
            [Serializable]
            public struct FieldDev
            {
                [XmlAttribute("TagID")]
                public ushort tagID;
                public ushort ParentID1;
                public ushort ParentID2;
                public CFGFieldDevRolesFor410 DevRole;
            };
        };



        /// <summary>
        /// Root object of the router-info XML that WriteRouterInfoFile writes and
        /// ReadRouterInfoFile reads back.
        /// </summary>
        public class ConfigData
        {
            public strcHeader Header;
            public strc410Setting YFGW410Settings;

            public List<Tag> TagList = new List<Tag>();
            public List<Subnet> SubnetList = new List<Subnet>();

        };


        #region Import CF file
        /// <summary>
        /// Native CF reader. It fills fileInfo and up to objMax entries of objInfo, and ReadCfFile
        /// maps any nonzero return to 801.
        /// </summary>
        [DllImport(".\\\\CommonLib1.dll", EntryPoint = "ReadCfFile", CharSet = CharSet.Unicode)]
        public static extern int CppCfRead(string fileName, ref cfFiles fileInfo, [In(), Out()] cfRawObjs[] objInfo, Int32 objMax);
        /// <summary>
        /// Native provisioning reader that writes text into strBuf, up to bufMaxSize characters.
        /// ReadProvisioningFile judges the result by the length of that text.
        /// </summary>
        [DllImport(".\\\\CommonLib2.dll", EntryPoint = "ProvisionRead", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern int CppProvisionRead(string strFileName, ref YPIF_FWMCHederInfo header,
                                                                      System.Text.StringBuilder strBuf, Int32 bufMaxSize);

        /// <summary>
        /// Read CF File To Get CF Raw Info
        /// </summary>
        /// <param name="fileName">Input file name</param>
        /// <param name="fileInfo">CF Header information</param>
        /// <param name="objList">CF Raw Object list</param>
        /// <returns></returns>
        public static int ReadCfFile(string fileName, ref cfFiles fileInfo, ref List<cfObjsForDB> objList)
        {
            // Standard import path. Extra-object blocks are not collected, only custom attribute
            // rows.
            return ReadCfFile(fileName, false, ref fileInfo, ref objList);
        }

        /// <summary>
        /// Native parse, then validation, then the text parse for custom rows, then merge. Each
        /// step runs only while the code is still 0, so the first failure decides the returned
        /// code.
        /// </summary>
        private static int ReadCfFile(string fileName, bool readExtraObj, ref cfFiles fileInfo, ref List<cfObjsForDB> objList)
        {
            try
            {
                // 254 is both the array size and the objMax passed to the reader, so the two must
                // change together. Slots the reader does not fill stay default and are dropped
                // later.
                cfRawObjs[] objInfo = new cfRawObjs[254];
                int rtValue = CppCfRead(fileName, ref fileInfo, objInfo, 254);
                // Every nonzero native result becomes 801, so callers see one failure code for the
                // native step.
                if (rtValue == 0)
                {
                    rtValue = 0;
                }
                else
                {
                    rtValue = 801;
                }

                // Custom rows are kept in their own list until they are sorted by attribute ID,
                // then appended after the native rows.
                List<cfObjsForDB> customObjList = new List<cfObjsForDB>();

                //extended informaiton
                if (rtValue == 0)
                {
                    // ValidCFInfo checks the header strings and the first object slot before any
                    // text parsing starts.
                    rtValue = ValidCFInfo(fileInfo, objInfo);
                }
                if (rtValue == 0)
                {
                    rtValue = ReadCustomObj(fileName, readExtraObj, ref customObjList);
                }
                if (rtValue == 0)
                {
                    // Order matters. Native objects are expanded into attribute rows, custom rows
                    // are appended, file values are stamped on the merged list, and only then is
                    // the whole list ordered by object ID.
                    ProcessCFFInfo(ref fileInfo);
                    objList = ProcessCfObj(objInfo);
                    //Sort By AttrID
                    SortObjByAttrID(ref customObjList);

                    objList.AddRange(customObjList);
                    //Add CF info to Obj
                    SetCFInfoToObj(fileInfo, ref objList);

                    //Mainly sort ExtraObj 
                    SortObjByObjID(ref objList);
                }
                return rtValue;
            }
            catch (StackOverflowException ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return 801;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return 801;
            }
        }

        /// <summary>
        /// Scans the text file for the CFF version and custom revision values and stops once two
        /// values have been counted. A ref argument keeps its input value when its key is absent,
        /// and errors are logged and swallowed.
        /// </summary>
        public static void ReadCFFHeader(string fileName, ref string CFFVer, ref string WelbetorCustomVer)
        {
            try
            {
                // Open/create a streamreader that reads the file specified
                using (StreamReader sr = new StreamReader(fileName))
                {
                    string tmpLine = string.Empty;
                    // "Keep reading lines until end-of-file"
                    byte flag = 0;
                    // The flag counts values found. Reading ends after two hits or at end of file.
                    while (((tmpLine = sr.ReadLine()) != null) && (flag < 2))
                    {
                        // Whole-line comments and empty lines are skipped. A line holding only
                        // spaces is not empty here, so it reaches the key checks.
                        if (tmpLine.StartsWith(Str_CommentStart, StringComparison.OrdinalIgnoreCase) ||
                            (string.Compare(tmpLine, "", StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            continue;
                        }
                        tmpLine = TrimComment(tmpLine);
                        //CFF Version
                        if (tmpLine.ToUpperInvariant().Contains(Str_CFFVersion))
                        {
                            CFFVer = GetValueStringFromCF(tmpLine);
                            flag++;
                        }
                        else if (tmpLine.ToUpperInvariant().Contains(Str_WelbetorCustomRev.ToUpperInvariant()))
                        {
                            WelbetorCustomVer = GetValueStringFromCF(tmpLine);
                            flag++;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
        }

        /// <summary>
        /// Paste Object&amp;Attribute from CfgEdit to ISACfgTool. Just like writing ExtraObj/CustomAttr into existing CFF file
        /// </summary>
        /// <param name="outputFileName">New CFF file name</param>
        /// <param name="srInFile">old CFF stream reader</param>
        /// <param name="objList">New Object&amp;Attribute list</param>
        /// <param name="OldModelID">Displayed Model ID</param>
        /// <param name="NewModelID">New Model ID</param>
        /// <returns></returns>
        public static int WriteCFF(string outputFileName, StreamReader srInFile, List<cfObjsForDB> objList, string OldModelID, string NewModelID)
        {
            // Pipeline: srInFile goes through InsertCustomRev into msTmp, msTmp through
            // ReplaceModelID into msTmp2, and msTmp2 through InsertCustomAttrToExistObj into the
            // output file. Each stage flushes its writer, so the next reader sees all the data.
            // The output file is created only if the first two stages return 0. srInFile must be
            // seekable because the first stage rewinds it, and this method does not dispose it.
            int errCode = 0;
            try
            {
                MemoryStream msTmp;
                MemoryStream msTmp2;
                msTmp = new MemoryStream();
                msTmp2 = new MemoryStream();
                // Open a streamreader to those memory
                using (StreamReader srTmp = new StreamReader(msTmp))
                {
                    // Open a streamwriter to those memory
                    using (StreamWriter swTmp = new StreamWriter(msTmp))
                    {
                        using (StreamReader srTmp2 = new StreamReader(msTmp2))
                        {
                            // Open a streamwriter to those memory
                            using (StreamWriter swTmp2 = new StreamWriter(msTmp2))
                            {
                                errCode = InsertCustomRev(srInFile, swTmp);
                                if (errCode == 0)
                                {
                                    // Rewind so the second stage reads what the first stage just
                                    // wrote into the same memory stream.
                                    srTmp.BaseStream.Seek(0, SeekOrigin.Begin);
                                    errCode = ReplaceModelID(srTmp, swTmp2, OldModelID, NewModelID);
                                }
                                if (errCode == 0)
                                {
                                    // Rewind the "stream"
                                    srTmp2.BaseStream.Seek(0, SeekOrigin.Begin);
                                    // Open/create a streamwriter that writes the file specified
                                    using (StreamWriter swOutCfFile = new StreamWriter(new FileStream(outputFileName, FileMode.Create, FileAccess.Write)))
                                    {
                                        errCode = InsertCustomAttrToExistObj(srTmp2, swOutCfFile, objList);
                                    }
                                }
                                
                                msTmp = null;
                                msTmp2 = null;
                                return errCode;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the pipeline, including failure to create the output file, maps
                // to 909.
                errCode = 909;
                return errCode;
            }
        }

        /// <summary>
        /// Insert CustomRev at generalCFF file
        /// </summary>
        /// <param name="sr">CFF stream Reader</param>
        /// <param name="sw">CFF stream Writer</param>
        /// <returns></returns>
        private static int InsertCustomRev(StreamReader sr, StreamWriter sw)
        {
            // Makes two passes over the reader. The first records whether a FILE HEADER, a
            // CFFVERSION line and a custom revision line exist. The second copies every line and,
            // only when a header exists and the revision line is absent, adds one inside the
            // FHEADER block. Example: after a header line CFFVersion = 0x0100, the output gets
            // WelbetorCustomRev=1.0 on the next line.
            int errCode = 0;

            try
            {
                // processing states, assume all files start with general info section.
                BlockType currBlockType = BlockType.OTHER;

                string tmpStr = string.Empty;

                bool bfile = false;
                bool bCFFVer = false;
                bool bWelbetorCustomVer = false;
                // rewind to the beginning of the file
                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                while ((tmpStr = sr.ReadLine()) != null)
                {
                    if (tmpStr.StartsWith(Str_CommentStart, StringComparison.OrdinalIgnoreCase) ||
                        (string.Compare(tmpStr, "", StringComparison.OrdinalIgnoreCase) == 0))
                    {
                        continue;
                    }
                    tmpStr = TrimComment(tmpStr);

                    if (tmpStr.ToUpperInvariant().Contains(Str_Fheader.ToUpperInvariant()))
                    {
                        bfile = true;
                    }
                    if (tmpStr.ToUpperInvariant().Contains(Str_CFFVersion.ToUpperInvariant()))
                    {
                        bCFFVer = true;
                    }
                    if (tmpStr.ToUpperInvariant().Contains(Str_WelbetorCustomRev.ToUpperInvariant()))
                    {
                        bWelbetorCustomVer = true;
                    }
                }

                // The second pass starts again from the top, because the scan left the reader at
                // the end.
                sr.BaseStream.Seek(0, SeekOrigin.Begin);

                while (((tmpStr = sr.ReadLine()) != null) && (errCode == 0))
                {
                    // The original line is written before any inserted line, so the revision line
                    // follows the line that triggered it.
                    sw.WriteLine(tmpStr);
                    
                    //write customRev
                    if (bfile && !bWelbetorCustomVer) //In FileHeader
                    {
                        if (tmpStr.StartsWith(Str_CommentStart, StringComparison.OrdinalIgnoreCase) ||
                        (string.Compare(tmpStr, "", StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            continue;
                        }
                        tmpStr = TrimComment(tmpStr);

                        // A bracketed line switches the current block. Only lines inside the
                        // FHEADER block can trigger the insertion.
                        if (tmpStr.Contains("[") && tmpStr.Contains("]"))   //Get new block type
                        {
                            //DevHeader,Management, Block,(Defaults,...)
                            currBlockType = GetBlockTypeByString(tmpStr);
                        }
                        else if (currBlockType == BlockType.FHEADER)  //In FileHeader
                        {
                            // When the file has no CFFVERSION line, the bare key is written after
                            // the first header entry. The flag is then set, so this happens only
                            // once.
                            if (!bCFFVer)
                            {
                                sw.WriteLine(Str_WelbetorCustomRev);
                                bWelbetorCustomVer = true;
                            }
                            else
                            {
                                if (tmpStr.ToUpperInvariant().Contains(Str_CFFVersion))
                                {
                                    sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}={1}",
                                                                Str_WelbetorCustomRev, Str_CustomRevNum));
                                }
                            }
                        }
                    }
                }

                // Flush to keep data sync
                sw.Flush();
                return errCode;
            }
            catch
            {
                errCode = 909;
                return errCode;
            }
        }

        /// <summary>
        /// Replace Model ID of old CFF file
        /// </summary>
        /// <param name="sr">source CFF stream Reader</param>
        /// <param name="sw">target CFF stream Writer</param>
        /// <param name="OldModelID">origin Model ID</param>
        /// <param name="NewModelID">target Model ID</param>
        /// <returns></returns>
        private static int ReplaceModelID(StreamReader sr, StreamWriter sw, string OldModelID, string NewModelID)
        {
            // Copies the stream line by line. Only MODEL_ID lines, judged after comment trimming,
            // are changed, and only when the two IDs differ when case is ignored. Every other line
            // is copied unchanged.
            int errCode = 0;

            try
            {
                string tmpStr = string.Empty;
                while (((tmpStr = sr.ReadLine()) != null) && (errCode == 0))
                {
                    if (TrimComment(tmpStr).ToUpperInvariant().StartsWith(Str_ModelID, StringComparison.OrdinalIgnoreCase) &&
                        (string.Compare(OldModelID, NewModelID, true, CultureInfo.InvariantCulture) != 0))
                    {
                        // OldModelID is used as a regular-expression pattern, so regex
                        // metacharacters in it are interpreted. Every case-insensitive match on
                        // the raw line is replaced, including one inside a trailing comment.
                        string newLine = Regex.Replace(tmpStr, OldModelID, NewModelID, RegexOptions.IgnoreCase);
                        sw.WriteLine(newLine);
                    }
                    else
                    {
                        sw.WriteLine(tmpStr);
                    }
                }
                sw.Flush();
                return errCode;
            }
            catch
            {
                errCode = 909;
                return errCode;
            }
        }

        /// <summary>
        /// Copies the stream but drops lines that start with the custom-attribute key. After each
        /// OBJECTIDANDTYPE line in a management or object block, it writes one key line per objList
        /// entry whose TSAP, object ID and type match the current context. Example: attribute ID
        /// 0x10 with size 4 is written as WelbetorPublishAttribute=0x0010,0x0004. Running it twice
        /// with the same list gives the same output, because the lines it writes are the ones it
        /// removes.
        /// </summary>
        private static int InsertCustomAttrToExistObj(StreamReader sr, StreamWriter sw, List<cfObjsForDB> objList)
        {
            int errCode = 0;

            try
            {
                string tmpStr = string.Empty;
                BlockType currBlockType = BlockType.OTHER;
                //search Custom Attr Object and make a List
                ushort currTsapID = 0;
                ushort currObjID = 0;
                byte currObjType = 0;

                while (((tmpStr = sr.ReadLine()) != null) && (errCode == 0))
                {
                    // The check runs on the raw line, so an indented or commented-out key line is
                    // kept.
                    if (tmpStr.ToUpperInvariant().StartsWith(Str_WelbetorCustomAttr.ToUpperInvariant(), StringComparison.OrdinalIgnoreCase)) //Remove old Custom attribute
                    {
                        continue;
                    }
                    // The line is written before trimming, so comments and the original spacing
                    // survive in the output.
                    sw.WriteLine(tmpStr);

                    if (tmpStr.StartsWith(Str_CommentStart, StringComparison.OrdinalIgnoreCase) || //Comment
                       (string.Compare(tmpStr, "", StringComparison.OrdinalIgnoreCase) == 0))  //Blank
                    {
                        continue;
                    }
                    tmpStr = TrimComment(tmpStr);
                    if (tmpStr.Contains("[") && tmpStr.Contains("]"))   //Get new block type
                    {
                        currBlockType = GetBlockTypeByString(tmpStr);

                        if (currBlockType == BlockType.UAPMO)
                        {
                            currTsapID = 0;
                        }
                        else if (currBlockType == BlockType.OBJ)
                        {
                            currObjID = 0;
                            currObjType = 0;
                        }
                    }
                    else
                    {
                        // Header blocks hold no object entries, so their lines are only copied.
                        if (currBlockType == BlockType.FHEADER || currBlockType == BlockType.DEVHEADER)
                        {
                            continue;
                        }

                        //read TSAP
                        if (currBlockType == BlockType.UAPMO)
                        {
                            if (tmpStr.ToUpperInvariant().StartsWith(Str_UapID, StringComparison.OrdinalIgnoreCase))
                            {
                                // A value such as 0x02 becomes 2. A line without '=' gives an
                                // empty value, Substring throws, and the catch returns 909.
                                currTsapID = UInt16.Parse(GetValueStringFromCF(tmpStr).Substring(2),
                                                          NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                            }
                            else if (tmpStr.ToUpperInvariant().Contains(Str_ObjIDAndType))
                            {
                                // A nonzero parse result ends the copy loop once this line has
                                // been handled.
                                errCode = GetObjIDAndType(GetValueStringFromCF(tmpStr), ref currObjID, ref currObjType);

                                // The whole list is scanned for each object line. Duplicate
                                // entries in the list produce duplicate key lines.
                                foreach (cfObjsForDB tmpObj in objList)
                                {
                                    if (tmpObj.nTSAPID == currTsapID &&
                                        tmpObj.nObjID == currObjID &&
                                        tmpObj.nObjtype == currObjType)
                                    {
                                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}=0x{1:X4},0x{2:X4}", Str_WelbetorCustomAttr,
                                                                                tmpObj.nAttrID,
                                                                                tmpObj.nAttrSize));
                                    }
                                }
                            }
                        }
                        else if (currBlockType == BlockType.OBJ)
                        {
                            if (tmpStr.ToUpperInvariant().Contains(Str_ObjIDAndType))
                            {
                                errCode = GetObjIDAndType(GetValueStringFromCF(tmpStr), ref currObjID, ref currObjType);

                                foreach (cfObjsForDB tmpObj in objList)
                                {
                                    if (tmpObj.nTSAPID == currTsapID &&
                                        tmpObj.nObjID == currObjID &&
                                        tmpObj.nObjtype == currObjType)
                                    {
                                        sw.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0}=0x{1:X4},0x{2:X4}", Str_WelbetorCustomAttr,
                                                                                tmpObj.nAttrID,
                                                                                tmpObj.nAttrSize));
                                    }
                                }
                            }
                        }
                    }
                }
                // Flush to keep data sync
                sw.Flush();
                return errCode;
            }
            catch
            {
                errCode = 909;
                return errCode;
            }
        }
        #endregion Import CF file

        #region private functions
        /// <summary>
        /// Rejects a native parse whose four header strings are null or empty, or whose first
        /// object slot is unnamed or has ID 0. Both checks run before the single log line.
        /// </summary>
        private static int ValidCFInfo(cfFiles fileInfo, cfRawObjs[] objInfo)
        {
            int errCode = 0;
            if (fileInfo.deviceName == null || fileInfo.model == null ||
                    fileInfo.vendor == null || fileInfo.softwareRev == null ||
                    fileInfo.deviceName == "" || fileInfo.model == "" ||
                    fileInfo.vendor == "" || fileInfo.softwareRev == "")
            {
                errCode = 801;
            }

            // Only slot 0 is checked, so a file with no objects at all counts as invalid.
            if (objInfo[0].objName == null || objInfo[0].objName == "" || objInfo[0].nObjID == 0)
            {
                errCode = 801;
            }

            if (errCode != 0)
            {
                Logger.Putlog("wrong style CFF detected", LogLevel.Error);
            }

            return errCode;
        }


        /// <summary>
        /// Needs non-null strings, which ValidCFInfo has already ensured. Quotes are removed first
        /// and trailing spaces trimmed second. Example: a model read as "ABC " becomes ABC.
        /// </summary>
        private static void ProcessCFFInfo(ref cfFiles fileInfo)
        {
            fileInfo.deviceName = fileInfo.deviceName.Replace("\"", "");
            fileInfo.model = fileInfo.model.Replace("\"", "");
            fileInfo.vendor = fileInfo.vendor.Replace("\"", "");
            fileInfo.softwareRev = fileInfo.softwareRev.Replace("\"", "");

            fileInfo.deviceName = fileInfo.deviceName.TrimEnd();
            fileInfo.model = fileInfo.model.TrimEnd();
            fileInfo.vendor = fileInfo.vendor.TrimEnd();
            fileInfo.softwareRev = fileInfo.softwareRev.TrimEnd();
        }

        /// <summary>
        /// Extract Object Info from CF file raw object info
        /// </summary>
        private static List<cfObjsForDB> ProcessCfObj(cfRawObjs[] objInfo)
        {
            // Expands each native object into one or two attribute rows. The fixed attribute ID
            // and size are chosen by object type. Types not listed here, including 0 in unused
            // slots, produce no rows. Example: one object of type 0x62 yields two rows, attribute
            // 0x0001 and attribute 0x0004, both of size 5.
            List<cfObjsForDB> tmpList = new List<cfObjsForDB>();

            // All 254 slots are visited. Slots the reader did not fill have type 0 and land in the
            // default branch.
            foreach (var obj in objInfo)
            {
                byte objType = obj.nObjtype;
                switch (objType)
                {
                    case 0x01:
                        cfObjsForDB t1 = new cfObjsForDB();
                        CpyCFObj(ref t1, obj);
                        t1.nAttrID = 0x0043;
                        t1.Attrname = CFFunc.GetAttrName(t1.nObjtype, t1.nAttrID);
                        t1.nAttrIndex = 0;
                        t1.nAttrSize = 4;

                        tmpList.Add(t1);
                        break;
                    case 0x04:
                        cfObjsForDB t2 = new cfObjsForDB();
                        CpyCFObj(ref t2, obj);
                        t2.Attrname = "";
                        t2.nAttrID = 0x0000;
                        // The attribute name comes from CFFunc for the chosen type and attribute
                        // ID, so it overwrites the empty name set just before.
                        t2.Attrname = CFFunc.GetAttrName(t2.nObjtype, t2.nAttrID);
                        t2.nAttrIndex = 0;
                        t2.nAttrSize = 0;
                        tmpList.Add(t2);
                        break;
                    case 0x05:
                        cfObjsForDB t3 = new cfObjsForDB();
                        CpyCFObj(ref t3, obj);
                        t3.Attrname = "";
                        t3.nAttrID = 0x0000;
                        t3.Attrname = CFFunc.GetAttrName(t3.nObjtype, t3.nAttrID);
                        t3.nAttrIndex = 0;
                        t3.nAttrSize = 0;
                        tmpList.Add(t3);
                        break;
                    case 0x63:  //Gateway
                        cfObjsForDB t4 = new cfObjsForDB();
                        CpyCFObj(ref t4, obj);
                        t4.nAttrID = 0x0001;
                        t4.Attrname = CFFunc.GetAttrName(t4.nObjtype, t4.nAttrID);
                        t4.nAttrIndex = 0;
                        t4.nAttrSize = 5;
                        tmpList.Add(t4);
                        break;
                    case 0x62:  //Routers
                        // This type and 0x60 each yield two rows that differ only in attribute ID,
                        // 0x0001 and 0x0004.
                        cfObjsForDB t5 = new cfObjsForDB();
                        CpyCFObj(ref t5, obj);
                        t5.nAttrID = 0x0001;
                        t5.Attrname = CFFunc.GetAttrName(t5.nObjtype, t5.nAttrID);
                        t5.nAttrIndex = 0;
                        t5.nAttrSize = 5;
                        cfObjsForDB t6 = new cfObjsForDB();
                        CpyCFObj(ref t6, obj);
                        t6.nAttrID = 0x0004;
                        t6.Attrname = CFFunc.GetAttrName(t6.nObjtype, t6.nAttrID);
                        t6.nAttrIndex = 0;
                        t6.nAttrSize = 5;
                        tmpList.Add(t5);
                        tmpList.Add(t6);
                        break;
                    case 0x61:  //Access Pont
                        cfObjsForDB t7 = new cfObjsForDB();
                        CpyCFObj(ref t7, obj);
                        t7.nAttrID = 0x0001;
                        t7.Attrname = CFFunc.GetAttrName(t7.nObjtype, t7.nAttrID);
                        t7.nAttrIndex = 0;
                        t7.nAttrSize = 2;

                        tmpList.Add(t7);
                        break;
                    case 0x60:  //Repeaters
                        cfObjsForDB t8 = new cfObjsForDB();
                        CpyCFObj(ref t8, obj);
                        t8.nAttrID = 0x0001;
                        t8.Attrname = CFFunc.GetAttrName(t8.nObjtype, t8.nAttrID);
                        t8.nAttrIndex = 0;
                        t8.nAttrSize = 2;
                        cfObjsForDB t9 = new cfObjsForDB();
                        CpyCFObj(ref t9, obj);
                        t9.nAttrID = 0x0004;
                        t9.Attrname = CFFunc.GetAttrName(t9.nObjtype, t9.nAttrID);
                        t9.nAttrIndex = 0;
                        t9.nAttrSize = 2;
                        tmpList.Add(t8);
                        tmpList.Add(t9);
                        break;
                    default: continue;
                }
            }//foreach (var obj in objInfo)

            return tmpList;
        }


        /// <summary>
        /// When changing section, need to init some variables
        /// </summary>
        private static void InitWhenChangeSection(string strTmp, ref BlockType type, ref ushort currTsapID, ref ushort currObjID,
                                                    ref byte currObjType, ref string currBlockDes,
                                                    ref byte CustomObjCount, ref byte CustomAttrCount, ref bool isCustomAttrInthisUAPMO)
        {
            // Called for every bracketed line. A management header resets the TSAP and the UAPMO
            // flag. An object header resets the object ID, type and description but keeps the
            // TSAP, so object blocks inherit the TSAP of the management block before them. Both
            // raise CustomObjCount when the block just left added at least one row
            // (CustomAttrCount above 1), then restart CustomAttrCount at 1. Other headers change
            // only the block type.
            type = GetBlockTypeByString(strTmp);

            if (type == BlockType.UAPMO)
            {
                //Init
                currTsapID = 0;
                //Check before add
                if (CustomAttrCount > 1)
                {
                    CustomObjCount++;
                }
                CustomAttrCount = 1;
                isCustomAttrInthisUAPMO = false;
            }
            else if (type == BlockType.OBJ)
            {
                //Init
                currObjID = 0;
                currObjType = 0;
                currBlockDes = string.Empty;
                //Check before add
                if (CustomAttrCount > 1)
                {
                    CustomObjCount++;
                }
                CustomAttrCount = 1;
            }
        }



        /// <summary>
        /// Handles one trimmed line inside a management block. Context keys update the ref
        /// variables, and a custom attribute line adds a row only once an object ID and type are
        /// known. Vendor, model, revision or description lines may come after the attribute lines,
        /// so every later line in the block stamps the current context onto the rows added so far.
        /// </summary>
        private static int ProcessCustomObjInUAPMO(string strTmp, ref uint currVendorID, ref ushort currModelID, ref ushort currDevRev,
                                                    ref ushort currTsapID, ref ushort currObjID, ref byte currObjType, ref string currBlockDes,
                                                    ref byte CustomAttrCount, ref bool isCustomAttrInthisUAPMO,
                                                    ref List<cfObjsForDB> objList)
        {
            int errcode = 0;
            if (strTmp.ToUpperInvariant().StartsWith(Str_UapID, StringComparison.OrdinalIgnoreCase))
            {
                // The value has a two-character prefix: UAP_ID = 0x02 gives 2. A value without '='
                // leaves an empty string, Substring throws, and ReadCustomObj turns the exception
                // into 801.
                currTsapID = UInt16.Parse(GetValueStringFromCF(strTmp).Substring(2),
                                          NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            else if (strTmp.ToUpperInvariant().Contains(Str_BlockDes))
            {
                currBlockDes = GetValueStringFromCF(strTmp);
            }
            else if (strTmp.ToUpperInvariant().Contains(Str_ObjIDAndType))
            {
                GetObjIDAndType(GetValueStringFromCF(strTmp), ref currObjID, ref currObjType);
            }
            else if (strTmp.ToUpperInvariant().StartsWith(Str_VendorID, StringComparison.OrdinalIgnoreCase))
            {
                currVendorID = UInt32.Parse(GetValueStringFromCF(strTmp).Substring(2),
                                            NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            else if (strTmp.ToUpperInvariant().StartsWith(Str_ModelID, StringComparison.OrdinalIgnoreCase))
            {
                currModelID = UInt16.Parse(GetValueStringFromCF(strTmp).Substring(2),
                                           NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            else if (strTmp.ToUpperInvariant().StartsWith(Str_DevRev, StringComparison.OrdinalIgnoreCase))
            {
                currDevRev = UInt16.Parse(GetValueStringFromCF(strTmp).Substring(2),
                                          NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            else if (strTmp.ToUpperInvariant().Contains(Str_WelbetorCustomAttr.ToUpperInvariant()))
            {
                isCustomAttrInthisUAPMO = true;

                ushort tmpAttrID = 0;
                ushort tmpAttrSize = 0;
                // An attribute whose type maps to NOTYPE returns 801, and ReadCustomObj then stops
                // reading.
                errcode = GetAttrIDAndSize(currObjType, GetValueStringFromCF(strTmp), ref tmpAttrID, ref tmpAttrSize);

                if (errcode == 0 && currObjID != 0 && currObjType != 0)
                {
                    cfObjsForDB item = new cfObjsForDB();
                    item.nAttrID = tmpAttrID;
                    item.nAttrSize = tmpAttrSize;
                    item.nAttrIndex = 0;
                    item.rawObjName = "Custom";
                    item.Attrname = "Attribute" + item.nAttrID;
                    CustomAttrCount++;
                    objList.Add(item);
                }
            }

            //Obj name and device rev is defined after List Object,
            //need to update all
            //Object belong to this UAPMO
            if (isCustomAttrInthisUAPMO)
            {
                // CustomAttrCount is 1 plus the rows added in this block, so the loop touches the
                // last CustomAttrCount minus 1 rows. Example: with 10 rows and CustomAttrCount 3,
                // idx takes the values 9 and 8.
                for (int idx = objList.Count - 1; ((idx >= 0) && (idx > objList.Count - CustomAttrCount)); idx--)
                {
                    cfObjsForDB CustomObjectData = objList[idx];
        
                    CustomObjectData.nTSAPID = currTsapID;
                    CustomObjectData.blockDescrip = currBlockDes;
                    CustomObjectData.nObjID = currObjID;
                    CustomObjectData.nObjtype = currObjType;
                    CustomObjectData.nDevRev = currDevRev;
                    CustomObjectData.nModelID = currModelID;
                    CustomObjectData.nVendorID = currVendorID;
                    CustomObjectData.objName = CFFunc.MergeObjNameAndBlockDesp(CustomObjectData.rawObjName, CustomObjectData.blockDescrip);

                    objList[idx] = CustomObjectData;
                }
            }

            return errcode;
        }

        /// <summary>
        /// Handles one trimmed line inside an object block. The TSAP and device identity arrive by
        /// value, because only management blocks set them. With readExtraObj on, an OBJECTIDANDTYPE
        /// line whose type CFFunc.IsExtraObj accepts adds a row without an attribute ID. Each
        /// custom attribute line adds a complete row at once, so a description or object line
        /// placed after it does not reach that row.
        /// </summary>
        private static int ProcessCustomObjInObject(string strTmp, bool readExtraObj, uint currVendorID, ushort currModelID, ushort currDevRev,
                                                    ushort currTsapID, ref ushort currObjID, ref byte currObjType, ref string currBlockDes,
                                                    ref byte CustomAttrCount, ref List<cfObjsForDB> objList)
        {
            int errcode = 0;
            if (strTmp.ToUpperInvariant().Contains(Str_BlockDes))
            {
                currBlockDes = GetValueStringFromCF(strTmp);
            }
            else if (strTmp.ToUpperInvariant().Contains(Str_ObjIDAndType))
            {
                errcode = GetObjIDAndType(GetValueStringFromCF(strTmp), ref currObjID, ref currObjType);


                if (readExtraObj && errcode == 0 && CFFunc.IsExtraObj(currObjType))
                {
                    //This is an ExtraObj, not a Custom Attr
                    cfObjsForDB item = new cfObjsForDB();
                    item.nTSAPID = currTsapID;
                    item.nDevRev = currDevRev;
                    item.nModelID = currModelID;
                    item.nVendorID = currVendorID;
                    item.Attrname = "ExtraObj";
                    // Quotes are removed and trailing spaces trimmed, in the same way CpyCFObj
                    // treats native objects.
                    item.blockDescrip = currBlockDes.Replace("\"", "");
                    item.blockDescrip = item.blockDescrip.TrimEnd();
                    item.nObjID = currObjID;
                    item.nObjtype = currObjType;
                    item.rawObjName = "Custom";
                    item.objName = CFFunc.MergeObjNameAndBlockDesp(item.rawObjName, item.blockDescrip);
                    CustomAttrCount++;
                    objList.Add(item);
                }
            }
            else if (strTmp.ToUpperInvariant().Contains(Str_WelbetorCustomAttr.ToUpperInvariant()))
            {
                ushort tmpAttrID = 0;
                ushort tmpAttrSize = 0;
                errcode = GetAttrIDAndSize(currObjType, GetValueStringFromCF(strTmp), ref tmpAttrID, ref tmpAttrSize);
  
                if (errcode == 0)
                {
                    cfObjsForDB item = new cfObjsForDB();
                    item.nTSAPID = currTsapID;
                    item.nDevRev = currDevRev;
                    item.nModelID = currModelID;
                    item.nVendorID = currVendorID;
                    item.blockDescrip = currBlockDes.Replace("\"", "");
                    item.blockDescrip = item.blockDescrip.TrimEnd();
                    item.nObjID = currObjID;
                    item.nObjtype = currObjType;
                    item.nAttrID = tmpAttrID;
                    item.nAttrSize = tmpAttrSize;
                    item.nAttrIndex = 0;
                    item.rawObjName = "Custom";
                    item.Attrname = "Attribute" + item.nAttrID;
                    item.objName = CFFunc.MergeObjNameAndBlockDesp(item.rawObjName, item.blockDescrip);
                    CustomAttrCount++;
                    objList.Add(item);
                }
            }
            return errcode;
        }



        /// <summary>
        /// Second, text-based pass over the file the native reader parsed, collecting custom
        /// attribute rows and, when asked, extra objects. State lives in locals passed by ref to
        /// the helpers, so a block's context lasts across its lines and the TSAP and device
        /// identity last across blocks. Parsing stops at the first nonzero code, and rows added
        /// before it stay in objList.
        /// </summary>
        public static int ReadCustomObj(string fileName, bool readExtraObj, ref List<cfObjsForDB> objList)
        {
            int errcode = 0;
            //CFF有两种情况需要去读取自定义的Object和Attribute
            //一种在UAPMO block里面
            //一种在Object block里面
            try
            {
                // Open/create a streamreader that reads the file specified
                using (StreamReader sr = new StreamReader(fileName))
                {
                    BlockType currentBlockType = BlockType.OTHER;

                    string tmpStr;

                    //Attribute attacked to this UAPMO
                    ushort currTsapID = 0;
                    uint currVendorID = 0;
                    ushort currModelID = 0;
                    ushort currDevRev = 0;

                    //Attribute attacked to this Obj Block
                    ushort currObjID = 0;
                    byte currObjType = 0;
                    string currBlockDes = string.Empty;

                    //We can read how many custom Attribute in one Object or TSAP
                    //So we can clear the [customObj] and [customAttr] 
                    byte CustomObjCount = 1; //we default are there one custom Attr in device model
                    byte CustomAttrCount = 1; //we default are there one custom Attr in general ISA100 UAPMO

                    bool isCustomAttrInthisUAPMO = false;

                    while (((tmpStr = sr.ReadLine()) != null) && (errcode == 0))
                    {
                        if (tmpStr.StartsWith(Str_CommentStart, StringComparison.OrdinalIgnoreCase) ||
                            (string.Compare(tmpStr, "", StringComparison.OrdinalIgnoreCase) == 0))
                        {
                            continue;
                        }
                        tmpStr = TrimComment(tmpStr);
                        // Any line containing both brackets counts as a section header, even when
                        // the brackets are not at its ends.
                        if (tmpStr.Contains("[") && tmpStr.Contains("]")) //Get new block type & custom count
                        {
                            InitWhenChangeSection(tmpStr, ref currentBlockType, 
                                                          ref currTsapID, ref currObjID, ref currObjType, ref currBlockDes,
                                                          ref CustomObjCount, ref CustomAttrCount, ref isCustomAttrInthisUAPMO);
                        }
                        else
                        {
                            switch (currentBlockType)
                            {
                                case BlockType.OBJ:
                                    errcode = ProcessCustomObjInObject(tmpStr, readExtraObj,
                                                                       currVendorID, currModelID, currDevRev,
                                                                       currTsapID, ref currObjID, ref currObjType, ref currBlockDes,
                                                                       ref CustomAttrCount, ref objList);
                                    break;
                                case BlockType.UAPMO:
                                    errcode = ProcessCustomObjInUAPMO(tmpStr, 
                                                                      ref currVendorID, ref currModelID, ref currDevRev,
                                                                      ref currTsapID, ref currObjID, ref currObjType, ref currBlockDes,
                                                                      ref CustomAttrCount, ref isCustomAttrInthisUAPMO, ref objList);

                                    break;
                                case BlockType.DEVHEADER:
                                    break;
                                case BlockType.FHEADER:
                                    break;
                                default:
                                    break;
                            }
                        }

                    }
                }
                if (errcode != 0)
                {
                    Logger.Putlog("Reading custom object&attribute failed", LogLevel.Error);
                }
                return errcode;
            }
            catch (Exception ex)
            {
                // Exceptions from the hex parsing in the management-block handler end up here and
                // are reported as 801.
                Logger.Putlog("Reading custom object&attribute failed", LogLevel.Error);
                Logger.Putlog("ReadCustomObj " + ex.Message, LogLevel.Error);
                return 801;
            }
        }

        /// <summary>
        /// Cuts the line at the first // and trims trailing whitespace. Example: MODEL_ID = 0x0001
        /// // note becomes MODEL_ID = 0x0001. A value that itself contains // is cut as well.
        /// </summary>
        private static string TrimComment(string str)
        {
            if (str.Contains(Str_CommentStart))
            {
                return str.Substring(0, str.IndexOf(Str_CommentStart, StringComparison.OrdinalIgnoreCase)).TrimEnd();
            }
            else
            {
                return str.TrimEnd();
            }
        }

        /// <summary>
        /// Checks run in this order and the first hit wins. A header naming MANAGEMENT is UAPMO
        /// even if it also names BLOCK. A header containing DEFAULTS is never UAPMO or OBJ and
        /// falls through to the header checks or OTHER. Example: [Block 1] gives OBJ, while [Block
        /// 1 Defaults] gives OTHER.
        /// </summary>
        private static BlockType GetBlockTypeByString(string strTmp)
        {
            BlockType tmpType;
            string tmpStr = strTmp.ToUpperInvariant();
            //DeviceHeader Management, Block,Defaults
            if (tmpStr.Contains(Str_management) && !tmpStr.Contains(Str_defaults))
            {
                tmpType = BlockType.UAPMO;
            }
            else if (tmpStr.Contains(Str_block) && !tmpStr.Contains(Str_defaults))
            {
                tmpType = BlockType.OBJ;
            }
            else if (tmpStr.Contains(Str_Dheader))
            {
                tmpType = BlockType.DEVHEADER;
            }
            else if (tmpStr.Contains(Str_Fheader))
            {
                tmpType = BlockType.FHEADER;
            }
            else
            {
                tmpType = BlockType.OTHER;
            }

            return tmpType;
        }

        /// <summary>
        /// Returns the trimmed text to the right of '=' only when the line has exactly one '='. A
        /// line with no '=' or with several gives an empty string. Example: UAP_ID = 0x02 gives
        /// 0x02.
        /// </summary>
        private static string GetValueStringFromCF(string strInput)
        {
            string[] strValueTmp = strInput.Split(new char[] { '=' });
            if (strValueTmp.Length == 2)
            {
                return strValueTmp[1].Trim();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Parses ID and type as two comma-separated hex values and drops the two-character prefix
        /// of each. Example: 0x0005,0x01 sets ObjID 5 and ObjType 1. A space after the comma shifts
        /// the dropped characters and the parse fails. Any failure returns 801, and ObjID may
        /// already be updated when only the type part fails.
        /// </summary>
        private static int GetObjIDAndType(string str, ref ushort ObjID, ref byte ObjType)
        {
            int errcode = 0;
            try
            {
                string[] objTmp = str.Split(new char[] { ',' });
                ObjID = UInt16.Parse(objTmp[0].Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                ObjType = Byte.Parse(objTmp[1].Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                return errcode;
            }
            catch
            {
                return 801;
            }
        }

        /// <summary>
        /// Uses the same comma-separated hex format as GetObjIDAndType, here for attribute ID and
        /// size. It then rejects an attribute ID that CFFunc maps to DataTypes.NOTYPE for this
        /// object type. The ref values are set before that check, so a rejected attribute still
        /// leaves them filled.
        /// </summary>
        private static int GetAttrIDAndSize(byte objType, string str, ref ushort attrID, ref ushort attrSize)
        {
            int errcode = 0;
            try
            {
                string[] objTmp = str.Split(new char[] { ',' });
                attrID = UInt16.Parse(objTmp[0].Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                attrSize = UInt16.Parse(objTmp[1].Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);

                if(((DataTypes)(CFFunc.GetAttrTypeByObjTypeAndAttrID(objType,attrID)))==DataTypes.NOTYPE)
                {
                    Logger.Putlog(String.Format(CultureInfo.InvariantCulture,
                                                "wrong custom Object&Attribute detected: attrID {0}, attrSize {1}",
                                                attrID, attrSize), LogLevel.Error);
                    errcode = 801;
                }
                
                return errcode;
            }
            catch
            {
                return 801;
            }
        }

        /// <summary>
        /// Stamps the header's model, vendor and CF revision on every row, and copies the device
        /// revision of objList[0] onto all rows. At this point objList[0] is the first native row
        /// whenever the native list is not empty. An empty list is left unchanged.
        /// </summary>
        private static void SetCFInfoToObj(cfFiles fileInfo, ref List<cfObjsForDB> objList)
        {
            //set model id vendor id and cf Rev to all obj
            for (int i=0;i< objList.Count;i++)
            {
                cfObjsForDB tmpObj= objList[i];

                tmpObj.CF_Model = fileInfo.model;
                tmpObj.CF_Vendor = fileInfo.vendor;
                tmpObj.nCfRev = fileInfo.nCfRev;
                ushort tmpDevRev = objList[0].nDevRev; //Device rev is defined after List Object
                tmpObj.nDevRev = tmpDevRev;
                
                objList[i]=tmpObj ;
            }
        }

        /// <summary>
        /// Copies the native record's identity fields and builds the display name from the raw name
        /// and the cleaned block description. blockDescrip must be non-null, or Replace throws.
        /// </summary>
        private static void CpyCFObj(ref cfObjsForDB des, cfRawObjs src)
        {
            des.nDevRev = src.nDevRev;
            des.nModelID = src.nModelID;
            des.nObjID = src.nObjID;
            des.nObjtype = src.nObjtype;
            des.nVendorID = src.nVendorID;
            des.rawObjName = src.objName;
            des.blockDescrip = src.blockDescrip.Replace("\"", "");
            des.blockDescrip = des.blockDescrip.TrimEnd();
            des.objName = CFFunc.MergeObjNameAndBlockDesp(des.rawObjName, des.blockDescrip);
            des.nTSAPID = src.nUAPID;
        }

        /// <summary>
        /// In-place exchange sort by ascending object ID that compares every pair of rows.
        /// </summary>
        private static void SortObjByObjID(ref List<cfObjsForDB> objList)
        {
            cfObjsForDB tmp = new cfObjsForDB();
            for (int i = 0; i < objList.Count; i++)
            {
                for (int j = i + 1; j < objList.Count; j++)
                {
                    if (objList[i].nObjID > objList[j].nObjID)
                    {
                        tmp = objList[i];
                        objList[i] = objList[j];
                        objList[j] = tmp;
                    }
                }
            }
        }

        /// <summary>
        /// In-place exchange sort by ascending attribute ID. It runs on the custom rows before they
        /// are appended.
        /// </summary>
        private static void SortObjByAttrID(ref List<cfObjsForDB> objList)
        {
            cfObjsForDB tmp = new cfObjsForDB();
            for (int i = 0; i < objList.Count; i++)
            {
                for (int j = i + 1; j < objList.Count; j++)
                {
                    if (objList[i].nAttrID > objList[j].nAttrID)
                    {
                        tmp = objList[i];
                        objList[i] = objList[j];
                        objList[j] = tmp;
                    }
                }
            }
        }
        #endregion


        #region Provisioning file function
        /// <summary>
        /// Lets the native reader fill a text buffer, then keeps only the device lines. Success is
        /// decided from the text length alone, which must be above 59 and below the 128 * 1024
        /// capacity, otherwise 801 is returned. devList is replaced only on success, and exceptions
        /// are logged and give 801.
        /// </summary>
        public static int ReadProvisioningFile(string strFileName, ref YPIF_FWMCHederInfo header, ref List<string> devList)
        {
            try
            {
                StringBuilder tmpBuf = new StringBuilder(128 * 1024); //256k buffer
                CppProvisionRead(strFileName, ref header, tmpBuf, 128 * 1024);

                if (tmpBuf.Length <= 59 || tmpBuf.Length >= 128 * 1024)
                {
                    return 801;
                }

                devList = processPrvInfo(tmpBuf.ToString());

                return 0;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return 801;
            }
        }

        /// <summary>
        /// Splits on CRLF and keeps lines of 60 to 511 characters. Shorter and longer lines are
        /// dropped, including the empty piece after a final CRLF. Lines that end only in LF are not
        /// split.
        /// </summary>
        private static List<string> processPrvInfo(string strInfo)
        {
            string[] tmpStrList = Regex.Split(strInfo, "\r\n");
            List<string> retStrList = new List<string>();
            foreach (string str in tmpStrList)
            {
                if (str.Length > 59 && str.Length < 512)
                {
                    retStrList.Add(str);
                }
            }
            return retStrList;
        }
        #endregion


        #region Export & Import XML file function
        /// <summary>
        /// Serialize a data into opened XML file 
        /// </summary>
        public static void ExportValueToXML(object obj, string xmlFileName, string headComment, bool ignoreNameSpace = true)
        {
            // Serializes obj into memory, then rebuilds the text so headComment sits on the second
            // line, right after the XML declaration. The result is written to xmlFileName, and an
            // existing file is truncated. Failures are logged and not rethrown.
            try
            {
                StringBuilder revBuf = new StringBuilder();

                // Passing this empty-prefix namespace map leaves out the xsi and xsd namespace
                // declarations the serializer otherwise adds to the root.
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                XmlSerializer xmlSeler = new XmlSerializer(obj.GetType());
                using (MemoryStream ms = new MemoryStream())
                {
                    // Open/create a streamwriter which writes into memory
                    using (TextWriter sw = new StreamWriter(ms))
                    {
                        // Open/create a textreader to read the data from memory
                        using (TextReader tr = new StreamReader(ms))
                        {
                            if (ignoreNameSpace)
                            {
                                xmlSeler.Serialize(sw, obj, ns);
                            }
                            else
                            {
                                xmlSeler.Serialize(sw, obj);
                            }
                            // Goto beginning
                            ms.Seek(0, SeekOrigin.Begin);
                            // Write XML header line
                            revBuf.AppendLine(tr.ReadLine());
                            // headComment is inserted as given, so it must already be valid XML,
                            // such as a complete comment, for the file to load again.
                            if (!string.IsNullOrEmpty(headComment))
                            {
                                revBuf.AppendLine(headComment);
                            }
                            // All the rest to output
                            string line;
                            while ((line = tr.ReadLine()) != null)
                            {
                                revBuf.AppendLine(line);
                            }
                        }
                    }
                }

                // Open/create a streamwriter which writes an xml file,
                // the file will be truncate if it's already exist
                using (TextWriter tw = new StreamWriter(new FileStream(xmlFileName, FileMode.Create, FileAccess.ReadWrite)))
                {
                    string MergedXml=revBuf.ToString();
                    tw.Write(MergedXml);  //Write to file
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog(ex.Message, LogLevel.Error);
            }
        }

        /// <summary>
        /// Serializes straight into the file. With append set, the document is added after the
        /// existing content instead of replacing it. Any exception is logged and the method returns
        /// false.
        /// </summary>
        public static bool ExportValueToXML(object obj, string xmlFileName, bool append = false)
        {
            try
            {
                XmlSerializer xmlSeler = new XmlSerializer(obj.GetType());
                using (TextWriter tw = new StreamWriter(xmlFileName, append))
                {
                    xmlSeler.Serialize(tw, obj);
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog(ex.Message, LogLevel.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Serializes into the caller's writer, which stays open. The caller owns it and decides
        /// when to flush and dispose it. Errors are logged only.
        /// </summary>
        public static void ExportValueToXMLStream(object obj, StreamWriter sw)
        {
            try
            {
                XmlSerializer xmlSeler = new XmlSerializer(obj.GetType());
                xmlSeler.Serialize(sw, obj);
            }
            catch (Exception ex)
            {
                Logger.Putlog(ex.Message, LogLevel.Error);
            }
        }
        /// <summary>
        /// Opens the file read-only and hands the stream to ImportValueFromStream. Returns null
        /// when opening fails or when the import returns null.
        /// </summary>
        public static object ImportValueFromXML(Type type, string xmlFileName)
        {
            FileStream fs;
            object tmpParm;
            try
            {
                using (fs = new FileStream(xmlFileName, FileMode.Open, FileAccess.Read))
                {
                    tmpParm = ImportValueFromStream(type, fs);

                    fs.Close();
                    return tmpParm;
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog(ex.Message, LogLevel.Error);
                return null;
            }
        }

        /// <summary>
        /// Rewinds the stream first, so it must be seekable, then deserializes the whole document
        /// as type. Any failure, such as a root element that does not fit the type, is logged and
        /// yields null.
        /// </summary>
        public static object ImportValueFromStream(Type type, Stream ms)
        {
            try
            {
                XmlSerializer xmlSerDeser = new XmlSerializer(type);
                // Goto the beginning of the "file"
                ms.Seek(0, SeekOrigin.Begin);
                return xmlSerDeser.Deserialize(ms);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return null;
            }
        }
        #endregion

        #region RouterInfo file function
        /// <summary>
        /// append is false, so an existing file is overwritten. Returns 909 when serialization
        /// fails.
        /// </summary>
        public static int WriteRouterInfoFile(string fileName, ConfigData data)
        {
            int errcode = 0;
            if (!ExportValueToXML(data, fileName, false))
            {
                errcode = 909;
            }
            return errcode;
        }
        /// <summary>
        /// data must be non-null on entry, because its runtime type selects the serializer. On
        /// failure data becomes null and 801 is returned.
        /// </summary>
        public static int ReadRouterInfoFile(string fileName, ref ConfigData data)
        {
            int errcode = 0;
            data = (ConfigData)ImportValueFromXML(data.GetType(), fileName);
            if (data == null)
            {
                errcode = 801;
            }
            return errcode;
        }
        #endregion

        #region Planning File
        /// <summary>
        /// Serializes obj into memory and hashes the stream's buffer with the type named by
        /// LANREVOFunMgr.Value14. That type needs a parameterless constructor and a
        /// ComputeHash(byte[]) method. If resolving the type or hashing throws, the error is logged
        /// and the zero-filled array sized like the buffer is returned.
        /// </summary>
        public static byte[] GetKvalueFromObj(object obj)
        {
            MemoryStream ms = null;
            ms = new MemoryStream();

            using (StreamWriter sw = new StreamWriter(ms))
            {
                ExportValueToXMLStream(obj, sw);

                byte[] arrTmp = ms.GetBuffer();
                byte[] hash = new byte[arrTmp.Length];
                try
                {
                    Type gType = Type.GetType(LANREVOFunMgr.Value14, true);
                    object objInstance = Activator.CreateInstance(gType);

                    if (gType != null && objInstance != null)
                    {
                        hash = (byte[])gType.GetMethod("ComputeHash", new Type[] { typeof(byte[]) })
                                .Invoke(objInstance, new object[] { arrTmp});
                        
                    }
                }
                catch (Exception ex)
                {
                    Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                    Logger.Putlog(ex.Message, LogLevel.Error);
                    Logger.Putlog(ex.StackTrace, LogLevel.Error);

                }
                return hash;
            }
        }

        /// <summary>
        /// Builds the device CSV and the route XML in two memory streams, then adds both to the
        /// archive at fileName under DevFileName and PathFileName. ReadPlanningFile expects exactly
        /// these two entries. Any exception gives 909, otherwise the result is 0.
        /// </summary>
        public static int WritePlanningFile(string fileName, List<DevFileInfo> devInfoList, pPathFileInfo pathInfo)
        {
            try
            {
                //MemoryStream
                MemoryStream msDevInfo = null;
                msDevInfo = new MemoryStream();
                //MemoryStream
                MemoryStream msPathInfo = null;
                msPathInfo = new MemoryStream(); 

                using (StreamWriter sw = new StreamWriter(msDevInfo))
                {
                    using (StreamWriter pathsw = new StreamWriter(msPathInfo))
                    {
                        //devInfoList转换为CSV格式，保存到memoryStream
                        ConvertDevInfoToStream(devInfoList, sw);
                        ExportValueToXMLStream(pathInfo, pathsw);
                        //压缩文件到provision文件
                        CSharpZip.CompressFile(fileName, DevFileName, msDevInfo);
                        CSharpZip.CompressFile(fileName, PathFileName, msPathInfo);
                    }
                }
                return 0;
            }
            catch
            {
                return 909;
            }
        }

        /// <summary>
        /// Unpacks the archive into named streams and requires exactly the two expected entries.
        /// The CSV is parsed into a new devInfoList and the XML into pathInfo. pathInfo must be
        /// non-null on entry, because its runtime type selects the serializer. An empty subnet list
        /// gives 801, as does any exception.
        /// </summary>
        public static int ReadPlanningFile(string fileName, ref List<DevFileInfo> devInfoList, ref pPathFileInfo pathInfo)
        {
            try
            {
                int errcode;
                Dictionary<string, Stream> streamData = new Dictionary<string, Stream>();
                CSharpZip.DecompressFile(fileName, ref streamData);
                // Requiring a count of 2 plus both keys rejects extra or missing members. This key
                // lookup is case-sensitive, while the loop below compares names ignoring case.
                if (streamData.Count == 2 && streamData.ContainsKey(DevFileName) && streamData.ContainsKey(PathFileName))
                {
                    errcode = 0;
                }
                else
                {
                    errcode = 801;
                }
                if (errcode == 0)
                {
                    foreach (KeyValuePair<string, Stream> pair in streamData)
                    {
                        if (string.Compare(DevFileName, pair.Key, true, CultureInfo.InvariantCulture) == 0)
                        {
                            devInfoList = new List<DevFileInfo>();
                            // The cast requires MemoryStream values. Any other stream type throws,
                            // and the catch returns 801.
                            using (StreamReader sr = new StreamReader((MemoryStream)pair.Value))
                            {
                                sr.BaseStream.Seek(0, SeekOrigin.Begin);
                                errcode = ConvertStreamToDevInfo(sr, ref devInfoList);
                            }
                        }
                        else
                        {
                            // A null import makes the next line throw, and the outer catch turns
                            // that into 801.
                            pathInfo = (pPathFileInfo)ImportValueFromStream(pathInfo.GetType(), (MemoryStream)pair.Value);
                            if (pathInfo.pSubNetList.Count == 0)
                            {
                                errcode = 801;
                            }
                        }
                    }
                }
                return errcode;
            }
            catch
            {
                return 801;
            }
        }

        /// <summary>
        /// Writes the three fixed header lines, then one comma-joined row per device: tag ID,
        /// network ID, role name, checksum and tag name. Example: tag 5, network 1, checksum 300
        /// and tag TANK1 give 5,1,ROLE,300,TANK1, where ROLE is the enum name. Values are not
        /// quoted.
        /// </summary>
        private static void ConvertDevInfoToStream(List<DevFileInfo> devInfoList, StreamWriter sw)
        {
            //first 3 line data
            sw.WriteLine(CSVFileLine1);
            sw.WriteLine(CSVFileLine2);
            sw.WriteLine(CSVFileLine3);

            foreach (DevFileInfo devInfoItem in devInfoList)
            {
                string strTmp = comBineCSVString(
                    devInfoItem.tagID.ToString(CultureInfo.InvariantCulture),
                    devInfoItem.networkID.ToString(CultureInfo.InvariantCulture),
                    devInfoItem.role.ToString(),
                    devInfoItem.checkSum.ToString(CultureInfo.InvariantCulture),
                    devInfoItem.tagName
                    );

                sw.WriteLine(strTmp);
            }

            // Flush so the memory stream holds the full CSV before it is compressed.
            sw.Flush();
        }

        /// <summary>
        /// Accepts the stream only if its first line matches the expected header, then skips two
        /// lines and parses one device per line. A row fails on a checksum mismatch against the
        /// CRC16 of GetByteBuf, an empty tag, a tag over 16 characters, too few fields or numbers
        /// that do not parse. The first failure returns 801 and leaves the rows accepted so far in
        /// the list.
        /// </summary>
        private static int ConvertStreamToDevInfo(StreamReader sr, ref List<DevFileInfo> devInfoList)
        {
            int errcode = 0;

            try
            {
                //check first line
                string tmpStr = sr.ReadLine();
                // Compares only the first 11 characters, Format Rev and the comma, so a line such
                // as Format Rev,02 still matches.
                if (string.Compare(tmpStr, 0, CSVFileLine1, 0, CSVFileLine1.Length - 2, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    //skip second and third lines
                    tmpStr = sr.ReadLine();
                    tmpStr = sr.ReadLine();
                    while ((tmpStr = sr.ReadLine()) != null)
                    {
                        DevFileInfo item = new DevFileInfo();
                        string[] tmpList = tmpStr.Split(CSVSeparator.ToCharArray());
                        // Numbers in the CSV are decimal, unlike the hex values in CFF text.
                        item.tagID = UInt32.Parse(tmpList[0], CultureInfo.InvariantCulture);
                        item.networkID = UInt16.Parse(tmpList[1], CultureInfo.InvariantCulture);
                        // GetEnum does not throw. An unknown role name becomes Disable, and the
                        // checksum is then checked against that value.
                        item.role = GetEnum(tmpList[2]);
                        item.checkSum = Int16.Parse(tmpList[3], CultureInfo.InvariantCulture);
                        item.tagName = tmpList[4];
                        if (CRC.GetCRC16(GetByteBuf(item.tagID, item.networkID, item.role)) != item.checkSum || item.tagName == "" || item.tagName.Length > 16)
                        {
                            errcode = 801;
                            break;
                        }
                        else
                        {
                            devInfoList.Add(item);
                        }
                    }
                }
                else
                {
                    errcode = 801;
                }
                return errcode;
            }
            catch
            {
                return 801;
            }
        }

        /// <summary>
        /// Exact, case-sensitive match against the enum names. No match returns Disable.
        /// </summary>
        private static CFGDevType GetEnum(string str)
        {
            CFGDevType devType = CFGDevType.Disable;
            foreach (CFGDevType value in Enum.GetValues(typeof(CFGDevType)))
            {
                if (value.ToString().Equals(str))
                {
                    devType = value;
                }
            }
            return devType;
        }

        /// <summary>
        /// Joins exactly five fields with the separator, without quoting or escaping.
        /// </summary>
        private static string comBineCSVString(string str1, string str2, string str3, string str4, string str5)
        {
            StringBuilder tmpStr = new StringBuilder();
            tmpStr.Append(str1);
            tmpStr.Append(CSVSeparator);
            tmpStr.Append(str2);
            tmpStr.Append(CSVSeparator);
            tmpStr.Append(str3);
            tmpStr.Append(CSVSeparator);
            tmpStr.Append(str4);
            tmpStr.Append(CSVSeparator);
            tmpStr.Append(str5);
            return tmpStr.ToString();
        }

        /// <summary>
        /// Get byte buff from device tag without checksum area 
        /// </summary>
        /// <param name="tagID">device tag ID</param>
        /// <param name="networkID">network ID</param>
        /// <param name="role">device role</param>
        /// <returns></returns>
        public static byte[] GetByteBuf(uint tagID, ushort networkID,CFGDevType role)
        {
            // Starts from 8 bytes: tag ID (4), network ID (2) and the role as ushort (2), each in
            // the machine byte order given by BitConverter. The bytes pass through an
            // Encoding.Default string and back, so the result depends on that encoding. The writer
            // and the reader of a checksum must both build their bytes through this method.
            byte[] tmpBuftagID = BitConverter.GetBytes(tagID);
            byte[] tmpBufNetworkID = BitConverter.GetBytes(networkID);
            byte[] tmpBufRole = BitConverter.GetBytes((ushort)role);
            string tmpStr = Encoding.Default.GetString(tmpBuftagID) + Encoding.Default.GetString(tmpBufNetworkID) + 
                Encoding.Default.GetString(tmpBufRole);

            return Encoding.Default.GetBytes(tmpStr);
        }

        /// <summary>
        /// Sets every element of buf to 0 in place.
        /// </summary>
        private static void clearBuf(byte[] buf)
        {
            for (int i = 0; i < buf.Length; i++)
            {
                buf[i] = 0;
            }
        }
        #endregion //Planning Function

        #region Encrypt and Decrypt SharedFunc
        //***************************************** Encrypt and Decrypt File function ***************************************************
        private static byte[] iv = Encoding.Default.GetBytes("1234567887654321");
        /// <summary>
        /// Member names that encFile and decFile look up by reflection on the cipher object they
        /// create.
        /// </summary>
        public static readonly string modeProperty = "Mode";
        public static readonly string paddingProperty = "Padding";
        public static readonly string blockSizeProperty = "BlockSize";
        public static readonly string createEncMethod = "CreateEncryptor";
        public static readonly string createDecMethod = "CreateDecryptor";

        /// <summary>
        /// Reads the whole input file into memory in bufSize chunks, then passes it to encFile,
        /// which writes outFile. A failure while opening or reading gives 909, otherwise encFile's
        /// code is returned.
        /// </summary>
        public static int encryptFile(string inFile, string outFile, string pw)
        {
            int errCode = 0;

            try
            {
                FileStream inStm;
                using (inStm = new FileStream(inFile, FileMode.Open, FileAccess.Read))
                {
                
                    int read, blockSizeBits = bufSize;
                    byte[] buffer = new byte[blockSizeBits];
                    MemoryStream tmpStream = new MemoryStream();
                    
                    while ((read = inStm.Read(buffer, 0, blockSizeBits)) != 0)
                    {
                        tmpStream.Write(buffer, 0, read);
                    }
                    errCode = encFile(tmpStream, outFile, pw);
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                errCode = 909;
            }
            return errCode;
        }

        /// <summary>
        /// Creates the cipher object by reflection from the type named by LANREVOFunMgr.Value13,
        /// taken from the loaded assembly whose name contains System.Core. It sets CFB mode, PKCS7
        /// padding and the block size. The key is the ComputeHash result on the Encoding.Default
        /// bytes of pw, using the type named by LANREVOFunMgr.Value14. The encryptor is built from
        /// that key and the static iv, and the input is copied through a CryptoStream into outFile.
        /// </summary>
        public static int encFile(MemoryStream msInFile, string outFile, string pw)
        {
            int errCode = 0;

            try
            {
                //create Enc object
                Type encGType = null;
                // Returns null when no loaded assembly name contains System.Core, and that path
                // leads to 909.
                object encXobj = CreateObjectByTypeName("System.Core", LANREVOFunMgr.Value13, ref encGType);
                if (encGType != null && encXobj != null)
                {
                    encGType.GetProperty(modeProperty).SetValue(encXobj, CipherMode.CFB);
                    encGType.GetProperty(paddingProperty).SetValue(encXobj, PaddingMode.PKCS7);
                    // BlockSize is set to bufSize, the constant that also sizes the copy buffer,
                    // so changing bufSize affects both.
                    encGType.GetProperty(blockSizeProperty).SetValue(encXobj, bufSize);

                    //create hash object

                    Type sha256GType = Type.GetType(LANREVOFunMgr.Value14, true);
                    object sha256XObj = Activator.CreateInstance(sha256GType);
                    if (sha256GType != null && sha256XObj != null)
                    {
                        byte[] hashBytes128 = (byte[])sha256GType.GetMethod("ComputeHash", new Type[] { typeof(byte[]) })
                                               .Invoke(sha256XObj, new object[] { Encoding.Default.GetBytes(pw) });

                        //Create ICryptoTransform Object
                        ICryptoTransform ct = (ICryptoTransform)encGType.GetMethod(createEncMethod, new Type[] { typeof(byte[]), typeof(byte[]) })
                                                   .Invoke(encXobj, new object[] { hashBytes128, iv });

                        // Rewind because the caller may pass a stream positioned at its end, as
                        // encryptFile does after filling it.
                        msInFile.Seek(0, SeekOrigin.Begin);
                        // Disposing the CryptoStream writes the final padded block and closes the
                        // file stream, so outFile is complete only when this using block ends.
                        using (CryptoStream outStm = new CryptoStream(new FileStream(outFile, FileMode.Create), ct, CryptoStreamMode.Write))
                        {
                            try
                            {
                                int read, blockSizeBits = bufSize;
                                byte[] buffer = new byte[blockSizeBits];
                                while ((read = msInFile.Read(buffer, 0, blockSizeBits)) != 0)
                                {
                                    {
                                        outStm.Write(buffer, 0, read);
                                    }
                                }
                                errCode = 0;
                            }
                            catch
                            {
                                errCode = 909;
                            }
                        }
                    }
                    else
                    {
                        errCode = 909;
                    }
                }
                else
                {
                    errCode = 909;
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                errCode = 909;
            }
            return errCode;
        }

        /// <summary>
        /// Mirrors encFile: the same reflection set-up, mode, padding, block size, key derivation
        /// and iv, but with a decryptor. It reads inFile through a CryptoStream and writes the
        /// plain bytes to outFile. outFile is created before reading starts, so a failed read
        /// leaves it partial or empty. Exceptions during the copy, such as invalid padding, give
        /// 801, as do missing types.
        /// </summary>
        public static int decFile(string inFile, string outFile, string pw)
        {
            int errCode = 0;

            try
            {
                //create Dec object
                Type decGType = null;
                object decXobj = CreateObjectByTypeName("System.Core", LANREVOFunMgr.Value13, ref decGType);

                if (decXobj != null && decGType != null)
                {
                    decGType.GetProperty(modeProperty).SetValue(decXobj, CipherMode.CFB);
                    decGType.GetProperty(paddingProperty).SetValue(decXobj, PaddingMode.PKCS7);
                    decGType.GetProperty(blockSizeProperty).SetValue(decXobj, bufSize);

                    //create hash object
                    Type sha256GType = Type.GetType(LANREVOFunMgr.Value14, true);
                    object sha256XObj = Activator.CreateInstance(sha256GType);
                    if (sha256GType != null && sha256XObj != null)
                    {
                        byte[] hashBytes128 = (byte[])sha256GType.GetMethod("ComputeHash", new Type[] { typeof(byte[]) })
                                               .Invoke(sha256XObj, new object[] { Encoding.Default.GetBytes(pw) });


                        //Create ICryptoTransform Object
                        ICryptoTransform ct = (ICryptoTransform)decGType.GetMethod(createDecMethod, new Type[] { typeof(byte[]), typeof(byte[]) })
                                                   .Invoke(decXobj, new object[] { hashBytes128, iv });

                        using (CryptoStream inStm = new CryptoStream(new FileStream(inFile, FileMode.Open, FileAccess.Read), ct, CryptoStreamMode.Read))
                        {
                            using (FileStream outStm = new FileStream(outFile, FileMode.Create))
                            {
                                try
                                {
                                    int read, blockSizeBits = bufSize;
                                    byte[] buffer = new byte[blockSizeBits];
                                    while ((read = inStm.Read(buffer, 0, blockSizeBits)) != 0)
                                    {
                                        outStm.Write(buffer, 0, read);
                                    }
                                    errCode = 0;
                                }
                                catch
                                {
                                    errCode = 801;
                                }
                            }
                        }
                    }
                    else
                    {
                        errCode = 801;
                    }
                }
                else
                {
                    errCode = 801;
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return 801;
            }

            return errCode;
             
        }
        #endregion AESEncryptAndDecryptFile
        #region ALLCommonFunc

        //Object Deep Copy Share Func
        public static object ObjDeepCopy(object obj)
        {
            // Round-trips obj through BinaryFormatter in memory and returns a new object graph.
            // obj's type and everything it references must be marked Serializable, or Serialize
            // throws. Nothing is caught here.
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter
                = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                formatter.Serialize(ms, obj);
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                return formatter.Deserialize(ms);
            }
        }

        //Object Compare Share Func
        public static bool ObjValueCompare(object obj1, object obj2)
        {
            // Marshals both objects into unmanaged blocks sized by obj1 and compares the bytes.
            // Equal bytes return true at once, otherwise obj1.Equals(obj2) decides. Example: two
            // boxed structs with identical field values match byte for byte without calling
            // Equals. Both must be marshalable formatted types, and obj2 must fit in obj1's size.
            // If marshaling throws, the error is logged and true is returned, because ret starts
            // true.
            bool ret = true;

            try
            {
                int len = Marshal.SizeOf(obj1);
                byte[] tmpObj1 = new byte[len];
                byte[] tmpObj2 = new byte[len];
                IntPtr ptr = Marshal.AllocHGlobal(len);
                Marshal.StructureToPtr(obj1, ptr, false);
                Marshal.Copy(ptr, tmpObj1, 0, len);

                IntPtr ptr2 = Marshal.AllocHGlobal(len);
                Marshal.StructureToPtr(obj2, ptr2, false);
                Marshal.Copy(ptr2, tmpObj2, 0, len);

                for (int i = 0; i < len; i++)
                {
                    if (tmpObj1[i] != tmpObj2[i])
                    {
                        ret = false;
                        break;
                    }
                }

                if (!ret)
                {
                    ret = obj1.Equals(obj2);
                }

                Marshal.FreeHGlobal(ptr);
                Marshal.FreeHGlobal(ptr2);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }

            return ret;
        }

        //create object by type name
        public static object CreateObjectByTypeName(string assName, string typeName, ref Type type)
        {
            // Finds the type with GetTypeFromAssembly and creates it with its parameterless
            // constructor. type is assigned even when it is null, and in that case null is
            // returned.
            object obj = null;

            type = GetTypeFromAssembly(assName, typeName);
            if (type != null)
            {
                obj = Activator.CreateInstance(type);
            }
            return obj;
        }

        /// <summary>
        /// Searches only the first loaded assembly whose full name contains assName as a substring.
        /// GetType with throwOnError set throws if that assembly lacks typeName, so null comes back
        /// only when no assembly name matches. Assemblies not yet loaded are not searched.
        /// </summary>
        public static Type GetTypeFromAssembly(string assName, string typeName)
        {
            Assembly[] allAssembly = AppDomain.CurrentDomain.GetAssemblies();
            Type type = null;

            foreach (Assembly item in allAssembly)
            {
                if (item.FullName.Contains(assName))
                {
                    type = item.GetType(typeName, true);
                    break;
                }
            }
            return type;
        }
        #endregion ALLCommonFunc


    }
}
