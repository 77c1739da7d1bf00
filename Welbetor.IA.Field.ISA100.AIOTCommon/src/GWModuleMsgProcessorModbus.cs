/*
 * Reads gateway and device data from the gateway module over Modbus and writes device roles back.
 * Read and Write turn an FN110 operation code into a call to a private helper. Each helper reads
 * or writes a fixed block of holding or input registers through the shared CommunicationModbus
 * instance, parses the bytes with CommonAlgorithm.GetStructureData and fixes byte order with
 * DataAdjuestment. Helpers return 0 on success and pass the first non-zero result up, and
 * composite reads stop at the first failure. Log pages take two steps: write the page index to
 * register 0x2000, then read the page window at 0x1C00 or 0x1C06.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Modbus form of MessageProcessor; the base class owns communicator, serverInfo, errCode and
    /// isConnectionOK, which this class fills and reads.
    /// </summary>
    public class GWModuleMsgProcessorModbus : MessageProcessor
    {
        /// <summary>
        /// The same object as the inherited communicator field, kept under its concrete type so the
        /// Modbus-only calls need no cast each time.
        /// </summary>
        private CommunicationModbus communicatorModbus;
        
        public GWModuleMsgProcessorModbus()
        {
            // The base class sees the communicator only through its own field type; the next line
            // keeps a typed alias to the same instance.
            this.communicator = new CommunicationModbus();
            this.communicatorModbus = this.communicator as CommunicationModbus;
        }

        /// <summary>
        /// Stores the server info for the base class, then opens the connection with only its
        /// ModbusRTUInfo part; the communicator's result code is returned unchanged.
        /// </summary>
        public override int ConnectToYFGWServer(YFGWServerInfo serverInfo)
        {
            Logger.Putlog("GWModule Modbus:" + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            this.serverInfo = serverInfo;
            return this.communicatorModbus.ConnectToServer(serverInfo.ModbusRTUInfo);
        }

        /// <summary>
        /// Routes a read request by opCode. For most cases upPayloadData must already hold an
        /// instance of the type that case casts to, because it is passed by ref into the helper and
        /// then boxed back into upPayloadData. A code with no case returns 0 and leaves
        /// upPayloadData as it was. opType is not consulted.
        /// </summary>
        protected override int Read(byte opType, byte opCode, object downPayloadData, ref object upPayloadData)
        {
            int ret = 0;
            // The byte is reinterpreted as the FN110 read enum with no range check; an unmatched
            // value falls through the switch.
            OperationCodeReadFromFN110 opCodeRead = (OperationCodeReadFromFN110)opCode;
            switch (opCodeRead)
            {
                case OperationCodeReadFromFN110.UlMonAllDevsStatusEnts:
                    // The cast throws if the caller passed an object of another type, so caller
                    // and opCode must agree on the payload type.
                    GWModuleOpDataDefine.MonUploadAllDevsStatus monUploadAllDevsStatus = (GWModuleOpDataDefine.MonUploadAllDevsStatus)upPayloadData;
                    ret = this.ReadMonAllDevsStatus(ref monUploadAllDevsStatus);
                    upPayloadData = monUploadAllDevsStatus;
                    break;
                case OperationCodeReadFromFN110.UlMonAllDevsInfoEnts:
                    GWModuleOpDataDefine.MonUploadAllDevsInfo monUploadAllDevsInfo = (GWModuleOpDataDefine.MonUploadAllDevsInfo)upPayloadData;
                    ret = this.ReadMonAllDevsInfo(ref monUploadAllDevsInfo);
                    upPayloadData = monUploadAllDevsInfo;
                    break;
                case OperationCodeReadFromFN110.ReadUTCTime:
                    GWM_EN_I_UTC utcTime = (GWM_EN_I_UTC)upPayloadData;
                    ret = this.ReadUTCTime(ref utcTime);
                    upPayloadData = utcTime;
                    break;
                case OperationCodeReadFromFN110.ReadLogInfo:
                    GWModuleOpDataDefine.LogReadDataPara logInfo = (GWModuleOpDataDefine.LogReadDataPara)upPayloadData;
                    ret = this.GetMonLog(downPayloadData, ref logInfo);
                    upPayloadData = logInfo;
                    break;
                case OperationCodeReadFromFN110.ReadTechInfo:
                    // The caller supplies the stream; GetDebugLog appends records to it and never
                    // resets or rewinds it.
                    MemoryStream techLogData = (MemoryStream)upPayloadData;
                    ret = this.GetDebugLog(ref techLogData);
                    upPayloadData = techLogData;
                    break;
                case OperationCodeReadFromFN110.ReadPVValue:
                    GWM_PVValue value = (GWM_PVValue)upPayloadData;
                    ret = this.ReadPVValue(ref value);
                    upPayloadData = value;
                    break;
                case OperationCodeReadFromFN110.ReadDeviceRole:
                    // ReadDeviceRole produces a plain byte, so no input payload is needed here;
                    // downPayloadData must hold a boxed int device index.
                    byte role = 0;
                    ret = this.ReadDeviceRole((int)downPayloadData, ref role);
                    upPayloadData = role;
                    break;
                case OperationCodeReadFromFN110.ReadDeviceSettings:
                    GWM_EN_C_DEVICE dbDevicesStatus = (GWM_EN_C_DEVICE)upPayloadData;
                    ret = this.ReadALLDevice(ref dbDevicesStatus);
                    upPayloadData = dbDevicesStatus;
                    break;
                case OperationCodeReadFromFN110.ReadDeviceStatus:
                    GWM_EN_S_DEVICE_STATUS deviceStatus = (GWM_EN_S_DEVICE_STATUS)upPayloadData;
                    ret = this.ReadALLDeviceStatus(ref deviceStatus);
                    upPayloadData = deviceStatus;
                    break;
                case OperationCodeReadFromFN110.ReadJoinAndPubStatus:
                    GWModuleOpDataDefine.MNTReadJoinAndPubStatus devicesStatus = (GWModuleOpDataDefine.MNTReadJoinAndPubStatus)upPayloadData;
                    // downPayloadData must be a boxed int; it picks which device's 96-register
                    // status block is read.
                    ret = this.ReadDeviceJoinAndPubStatus((int)downPayloadData, ref devicesStatus);
                    upPayloadData = devicesStatus;
                    break;
                case OperationCodeReadFromFN110.ReadGWSettingsAndStatus:
                    GWModuleOpDataDefine.MNTReadGWSettingsAndStatus gwSettingsAndStatus = (GWModuleOpDataDefine.MNTReadGWSettingsAndStatus)upPayloadData;
                    ret = this.ReadGWSettingsAndStatus(ref gwSettingsAndStatus);
                    upPayloadData = gwSettingsAndStatus;
                    break;
                case OperationCodeReadFromFN110.ReadGeneralSettings:
                    GWM_EN_C_GENERAL_SETTINGS generalSettings = (GWM_EN_C_GENERAL_SETTINGS)upPayloadData;
                    ret = this.ReadGeneralSettings(ref generalSettings);
                    upPayloadData = generalSettings;
                    break;

		    }
		    // Holds the helper's result, or 0 when no case matched.
		    return ret;
        }

        /// <summary>
        /// Only WriteDevRole is handled; any other code returns 0 without touching the device.
        /// downPayloadData must then be a DevRolePara.
        /// </summary>
        protected override int Write(byte opType, byte opCode, object downPayloadData)
        {
            int ret = 0;
            OperationCodeWriteToFN110 opCodeWrite = (OperationCodeWriteToFN110)opCode;
            // The opCode is compared as the FN110 write enum; opType plays no part.
            if (opCodeWrite == OperationCodeWriteToFN110.WriteDevRole)
            {
                ret = this.WriteDevRole((GWModuleOpDataDefine.DevRolePara)downPayloadData);
            }
            return ret;
        }
        /// <summary>
        /// Only results -300 to -303 clear isConnectionOK; every other result, success included,
        /// leaves the flag as it is, so this method never sets it back to true.
        /// </summary>
        protected override void SetIsConnectionOK(int operationResult)
        {
            if (operationResult == -300 || operationResult == -301 || operationResult == -302 || operationResult == -303)
            {
                isConnectionOK = false;
            }
        }
        /// <summary>
        /// Writes one device's role into the low byte of a single holding register inside that
        /// device's 64-register block at 0x11A00, the same block that ReadDevice and ReadALLDevice
        /// parse.
        /// </summary>
        private int WriteDevRole(GWModuleOpDataDefine.DevRolePara role)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            // The write helpers set the Modbus device address to 2 before each write, matching the
            // 0x02 that the holding-register reads pass explicitly.
            this.communicatorModbus.ModbusDevAddr = 2;
            int baseAddr = 0x11A00;
            // Worked example: devIndex 1 gives 0x11A00 + 0x40 + 0x13 = 0x11A53. The role value
            // must fit the 0x00..0xFF range passed to the variable.
            int offsetAdd = role.devIndex * 64 + 0x13;
            int regIndex = baseAddr + offsetAdd;
            byte length = 1;
            // Length 1 with LowByte writes only the low half of the register. 0x00 and 0xFF are
            // the bounds given to the variable along with the value.
            BasicVarType var = new Uint8Type(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, regIndex, length, Welbetor.IA.Field.ISA100.AIOTCommon.BytePosInRegister.LowByte, Uint8Info.Write, role.role, (byte)0x00, (byte)0xFF);
            // Any error detail from the communicator lands in the inherited errCode field.
            return this.communicatorModbus.WriteSingleVarToHoldingRegisters(var, ref this.errCode);
        }
        
        /// <summary>
        /// Collects up to 100 monitor log entries, newest first. It reads the first and last page
        /// indexes, then walks pages from last down to first. For each page it writes the index and
        /// reads the page data. A failed page-data read skips that page; a failed index write stops
        /// the walk and its code is returned.
        /// </summary>
        private int GetMonLog(object downPayloadData, ref GWModuleOpDataDefine.LogReadDataPara upPayloadData)
        {
            DateTime rtnTime = DateTime.Now;
            int ret = 0;            
            uint reloadType = (uint)downPayloadData;
            int tmpPages = 0;
            int firstPage = 0;
            GWM_EN_I_READMONILOG_PAGEINDEX logPageStatus = new GWM_EN_I_READMONILOG_PAGEINDEX();
            GWM_EN_I_READMONILOG_LOGPAGEDATA logPageData = NewGWModuleData.NewEN_I_READMONILOG_LOGPAGEDATA();
            // If the page-index read fails, ulLogs is not cleared and its error is returned as is.
            ret = ReadMonLogPageIndex(ref logPageStatus);
            if (ret == 0)
            {
                tmpPages = logPageStatus.lastPageIndex;
                firstPage = logPageStatus.firstPageIndex;
                upPayloadData.ulLogs.Clear();
                // Example: with firstPageIndex 0, lastPageIndex 20 and 7 valid entries per page,
                // 14 pages give 98 entries; the 15th page adds 2 more and the cap of 100 ends the
                // walk.
                while ((tmpPages >= firstPage) && (upPayloadData.ulLogs.Count < 100))
                {
                    // tmpPages is an int cast to ushort here. Page selection must come right
                    // before ReadMonLogData, since both use the shared index register 0x2000.
                    ret = WriteMonLogIndex((ushort)tmpPages);

                    if (ret != 0)
                    {
                        break;
                    }
                    // Moving to the next lower page before continue keeps the loop from retrying
                    // the same page forever.
                    if (ReadMonLogData(ref logPageData) != 0)
                    {
                        tmpPages--;
                        continue;
                    }
                    object monLogPageData = new object();
                    GWM_MoniLogPageData monilogPageData = new GWM_MoniLogPageData();
                    // Parses the raw page bytes again as GWM_MoniLogPageData; the result code of
                    // this parse is not stored in ret.
                    CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_MoniLogPageData", ref monLogPageData, logPageData.logPageData);

                    if (ret == 0)
                    {      
                        // This conversion uses the gateway byte-order setting, not the Modbus one
                        // used by the register reads in this class.
                        monilogPageData = (GWM_MoniLogPageData)DataAdjuestment.AdjuestBigLittleEdian(monLogPageData, CommonData.EdianTypeOfGWData);
                        //change big endian to little endian
                        for (int i = 0; i < 7; i++)
                        {
                            // Each of the 7 entries is converted from the freshly parsed page and
                            // stored over the entries of the converted copy.
                            monilogPageData.logData[i] = (GWM_MoniLogData)DataAdjuestment.AdjuestBigLittleEdian(((GWM_MoniLogPageData)monLogPageData).logData[i], CommonData.EdianTypeOfGWData);

                        }
                    }
                    if (ret == 0)
                    {                   
                        // Entries are added from index validItemCnt-1 down to 0, so within a page
                        // the highest index comes first. The inner break stops mid-page once 100
                        // entries are reached.
                        for (int i = monilogPageData.validItemCnt - 1; 0 <= i; i--)
                        {
                            upPayloadData.ulLogs.Add(monilogPageData.logData[i]);                            
                            if (100 <= upPayloadData.ulLogs.Count)
                            {
                                break;
                            }
                        }
                    }
                    tmpPages--;
                }
            }
            // Logs how long the whole log walk took, whatever the result.
            Logger.Putlog("Time of ReadALLMoniLog: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);
            return ret;
        }


        /// <summary>
        /// Reads readNum monitor log entries into logInfo, starting at startPageIndex and moving to
        /// lower pages. The first page gives startId entries and later pages give up to 7 each.
        /// logInfo must already be large enough for every index the copies reach.
        /// </summary>
        private int ReadSpecifyLog(ushort startPageIndex,ushort startId, uint readNum, ref GWM_MoniLogData[] logInfo)
        {
            int ret = 0;
            uint pages = 0;
            uint startIndex = (uint)startId;
            uint remains = 0;
            ushort pageIndex = startPageIndex;
            GWM_EN_I_READMONILOG_LOGPAGEDATA logPageData = NewGWModuleData.NewEN_I_READMONILOG_LOGPAGEDATA();

            // Example: readNum 10 and startId 3 give 10 % 7 = 3, equal to startIndex, so pages =
            // 10 / 7 + 1 = 2 and remains = 0. Page 0 fills logInfo[0..2] and page 1 fills
            // logInfo[3..9]. With readNum 14 and startId 7, pages = 2 and the two pages fill
            // logInfo[0..6] and logInfo[7..13].
            if (readNum % 7 != 0)
            {
                if (startIndex != readNum % 7)
                {
                    pages = readNum / 7 + 2;
                    remains = readNum - startIndex;
                }
                else
                {
                    pages = readNum / 7 + 1;
                    remains = 0;
                }
            }
            else
            {
                if (startIndex != 7)
                {
                    pages = readNum / 7 + 1;
                    remains = 7 - startIndex;
                }
                else
                {
                    pages = readNum / 7;
                    remains = 0;
                }
            }
                

            // A page whose write, read or parse fails leaves its logInfo slots untouched; the loop
            // still moves on. ret ends up holding the last page's result.
            for (int count = 0; count < pages; count++)
            {
                ret = WriteMonLogIndex(pageIndex);
                if (ret == 0)
                {
                    ret = ReadMonLogData(ref logPageData);
                    if (ret == 0)
                    {
                        object monLogPageData = new object();
                        ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_MoniLogPageData", ref monLogPageData, logPageData.logPageData);
                        if (ret == 0)
                        {
                            // The first page copies its entries in reverse, logData[startIndex-1]
                            // first, so logInfo starts with the newest item on that page.
                            if (count == 0)
                            {
                                for (int j = 0; j < startIndex; j++)
                                {
                                    logInfo[j].logID = ((GWM_MoniLogPageData)monLogPageData).logData[startIndex - j - 1].logID;
                                    logInfo[j].messageText = ((GWM_MoniLogPageData)monLogPageData).logData[startIndex - j - 1].messageText;
                                    logInfo[j].updateTime = ((GWM_MoniLogPageData)monLogPageData).logData[startIndex - j - 1].updateTime;
                                }
                            }
                            else
                            {
                                // Later pages copy from logData[6] downward into logInfo at
                                // (count-1)*7 + startIndex. The last page copies only remains
                                // entries when remains is non-zero.
                                if ((count == pages - 1) && (remains != 0))
                                {
                                    for (int j = 0; j < remains; j++)
                                    {
                                        logInfo[(count - 1) * 7 + startIndex + j].logID = ((GWM_MoniLogPageData)monLogPageData).logData[6 - j].logID;
                                        logInfo[(count - 1) * 7 + startIndex + j].messageText = ((GWM_MoniLogPageData)monLogPageData).logData[6 - j].messageText;
                                        logInfo[(count - 1) * 7 + startIndex + j].updateTime = ((GWM_MoniLogPageData)monLogPageData).logData[6 - j].updateTime;
                                    }
                                }
                                else
                                {
                                    for (int j = 0; j < 7; j++)
                                    {
                                        logInfo[(count - 1) * 7 + startIndex + j].logID = ((GWM_MoniLogPageData)monLogPageData).logData[6 - j].logID;
                                        logInfo[(count - 1) * 7 + startIndex + j].messageText = ((GWM_MoniLogPageData)monLogPageData).logData[6 - j].messageText;
                                        logInfo[(count - 1) * 7 + startIndex + j].updateTime = ((GWM_MoniLogPageData)monLogPageData).logData[6 - j].updateTime;
                                    }
                                }
                            }
                        }
                    }
                }
                pageIndex--;
            }
            return ret;
        }


        /// <summary>
        /// Selects a monitor log page and reports only its validItemCnt. No byte-order conversion
        /// is applied to that count.
        /// </summary>
        private int ReadMoniLogHead(ushort pageIndex, ref ushort validCnt)
        {
            int ret = 0;
            GWM_EN_I_READMONILOG_LOGPAGEDATA logPageData = NewGWModuleData.NewEN_I_READMONILOG_LOGPAGEDATA();
            ret = WriteMonLogIndex(pageIndex);
            if (ret == 0)
            {
                ret = ReadMonLogData(ref logPageData);
                if (ret == 0)
                {
                    object monLogPageData = new object();
                    ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_MoniLogPageData", ref monLogPageData, logPageData.logPageData);
                    if (ret == 0)
                    {
                        validCnt = ((GWM_MoniLogPageData)monLogPageData).validItemCnt;
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// The debug log twin of ReadMoniLogHead. It selects the page through 0x2000, reads the
        /// 264-register debug window, and returns validItemCnt after ReadDebugLogInfo has converted
        /// byte order.
        /// </summary>
        private int ReadDebugLogHead(ushort pageIndex, ref ushort validCnt)
        {
            int ret = 0;
            GWM_EN_I_READLOG logInfo = new GWM_EN_I_READLOG();
            // ReadDebugLogInfo writes into logPageData.logData[0..14], so the array is created
            // with 15 slots first.
            logInfo.logPageData.logData = new GWM_DebugLogData[15];
            ret = WriteDebugLogIndex(pageIndex);
            if (ret == 0)
            {
                ret = ReadDebugLogInfo(ref logInfo);
                if (ret == 0)
                {
                    validCnt = logInfo.logPageData.validItemCnt;
                }
            }

            return ret;
        }


        /// <summary>
        /// Appends debug log records to uploadData, newest first, as 16 bytes each. It first finds
        /// the newest page that holds entries, then reads every page from there down to
        /// firstPageIndex.
        /// </summary>
        private int GetDebugLog(ref MemoryStream uploadData)
        {
            int ret = 0;
           
            ushort lastPage = 0;
            ushort firstPage = 0;
            ushort pages = 0;
            ushort validCnt = 0;
            // 240 bytes is room for one page of 15 records at 16 bytes each, though each Copy
            // fills only the first 16.
            byte[] temp = new byte[240];

            GWM_EN_I_READLOG logInfo = new GWM_EN_I_READLOG();
            logInfo.logPageData.logData = new GWM_DebugLogData[15];
            // This first read selects no page; it only supplies firstPageIndex and lastPageIndex
            // from the window at 0x1C00.
            ret = ReadDebugLogInfo(ref logInfo);
            if (ret == 0)
            {
                lastPage = logInfo.lastPageIndex;
                firstPage = logInfo.firstPageIndex;

                // Steps down from lastPage until a page reports entries. If it reaches firstPage
                // with none, it stops with validCnt 0 and later copies nothing from that page. A
                // failed head read returns its error right away, with nothing written to the
                // stream.
                while (validCnt == 0)
                {
                    ret = ReadDebugLogHead(lastPage, ref validCnt);
                    if (ret == 0 && validCnt == 0)
                    {
                        if (lastPage == firstPage)
                        {
                            break;
                        }
                        lastPage--;
                        continue;
                    }
                    else if (ret != 0)
                    {
                        return ret;
                    }
                        
                }
                // Example: first 2 and last 5, with page 5 empty and page 4 holding 3 entries.
                // Then lastPage is 4, pages = 3, and the output is 3 + 15 + 15 = 33 records, or
                // 528 bytes.
                pages = (ushort)(lastPage - firstPage + 1);
                // One unmanaged buffer the size of a GWM_DebugLogData is reused for every record
                // and freed after the loop.
                IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(GWM_DebugLogData)));

                for (int i = 0; i < pages; i++)
                {
                    ret = WriteDebugLogIndex(lastPage);
                    if (ret == 0)
                    {
                        ret = ReadDebugLogInfo(ref logInfo);
                        if (ret == 0)
                        {
                            // Only the newest page is partial; older pages are taken as full and
                            // copied from index 14 down to 0.
                            if (i != 0)
                            {
                                for (int j = 0; j < 15; j++)
                                {
                                    Marshal.StructureToPtr(logInfo.logPageData.logData[14 - j], ptr, false);
                                    Marshal.Copy(ptr, temp, 0, 16);
                                    uploadData.Write(temp, 0, 16);
                                }
                            }
                            else
                            {
                                // The newest page copies from validCnt-1 down to 0, so the stream
                                // starts with the latest entry.
                                for (int j = 0; j < validCnt; j++)
                                {
                                    Marshal.StructureToPtr(logInfo.logPageData.logData[validCnt - 1 - j], ptr, false);
                                    Marshal.Copy(ptr, temp, 0, 16);
                                    uploadData.Write(temp, 0, 16);
                                }
                            }
                        }
                        

                    }
                    lastPage--;
                }
                Marshal.FreeHGlobal(ptr);
            }

            return ret;
        }


        /// <summary>
        /// Reads the 4-register monitor log header at 0x1C00 into the first and last page indexes.
        /// </summary>
        private int ReadMonLogPageIndex(ref GWM_EN_I_READMONILOG_PAGEINDEX moniLogIndex)
        {
            int ret = 0;
            int regNum = 4;
            int addr = 0x1C00;
            object tempMonLogIndex = new object();
            byte[] bytesMonLogIndex = new byte[0];
            // Holding-register reads in this class pass device address 0x02; the bytes array is
            // replaced by the communicator's result.
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytesMonLogIndex, ref this.errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_EN_I_READMONILOG_PAGEINDEX", ref tempMonLogIndex, bytesMonLogIndex);
            }
            if (ret == 0)
            {
                moniLogIndex = (GWM_EN_I_READMONILOG_PAGEINDEX)DataAdjuestment.AdjuestBigLittleEdian(tempMonLogIndex, CommonData.EdianTypeOfModbusData);
            }
            return ret;
        }

        /// <summary>
        /// Reads the 258-register monitor log page at 0x1C06. Its content is the page last selected
        /// through WriteMonLogIndex.
        /// </summary>
        private int ReadMonLogData(ref GWM_EN_I_READMONILOG_LOGPAGEDATA moniLogInfo)
        {
            int ret = 0;
            int regNum = 258;
            int addr = 0x1C06;
            object tempMonLogInfo = new object();
            byte[] bytesMonLogInfo = new byte[0];
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytesMonLogInfo, ref this.errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_EN_I_READMONILOG_LOGPAGEDATA", ref tempMonLogInfo, bytesMonLogInfo);
            }
            if (ret == 0)
            {
                moniLogInfo = (GWM_EN_I_READMONILOG_LOGPAGEDATA)DataAdjuestment.AdjuestBigLittleEdian(tempMonLogInfo, CommonData.EdianTypeOfModbusData);
            }
            return ret;
        }

        /// <summary>
        /// Selects a monitor log page by writing the index to holding register 0x2000 with length
        /// 4. The value is put in Modbus byte order before it is turned into bytes.
        /// </summary>
        private int WriteMonLogIndex(ushort pageIndex)
        {
            byte writeNum = 4;
            int regAdd = 0x2000;
            this.communicatorModbus.ModbusDevAddr = 2;
            GWM_EN_I_MONILOGPAGE moniLogpage = new GWM_EN_I_MONILOGPAGE();
            moniLogpage.logPageIndex = pageIndex;
            moniLogpage = (GWM_EN_I_MONILOGPAGE)DataAdjuestment.AdjuestBigLittleEdian(moniLogpage, CommonData.EdianTypeOfModbusData);
            byte[] bytesDevInfo = CommonAlgorithm.GetByteArray(moniLogpage);
            BasicVarType var = new Uint8ArrayType(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, regAdd, writeNum, Uint8ArrayInfo.ReadWrite, bytesDevInfo, (byte)0x00, (byte)0xFF);
            return this.communicatorModbus.WriteSingleVarToHoldingRegisters(var, ref this.errCode);
            
        }

        /// <summary>
        /// Reads the 264-register debug log window at 0x1C00. It holds the page indexes plus the 15
        /// entries of the page last selected through WriteDebugLogIndex.
        /// </summary>
        private int ReadDebugLogInfo(ref GWM_EN_I_READLOG logInfo)
        {
            int ret = 0;
            int regNum = 264;
            int addr = 0x1C00;
            object tempLogInfo = new object();
            byte[] bytesLogInfo = new byte[0];
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytesLogInfo, ref this.errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_EN_I_READLOG", ref tempLogInfo, bytesLogInfo);
            }
            if (ret == 0)
            {
                logInfo = (GWM_EN_I_READLOG)DataAdjuestment.AdjuestBigLittleEdian(tempLogInfo, CommonData.EdianTypeOfModbusData);

                // The whole-struct conversion is followed by a separate conversion of each of the
                // 15 entries, taken from the freshly parsed copy.
                for (int i = 0; i < 15; i++)
                {
                    logInfo.logPageData.logData[i] = (GWM_DebugLogData)DataAdjuestment.AdjuestBigLittleEdian(((GWM_EN_I_READLOG)tempLogInfo).logPageData.logData[i], CommonData.EdianTypeOfModbusData);
                }
                
            }
                return ret;
        }


        /// <summary>
        /// Same register and length as WriteMonLogIndex, but built from the debug log page
        /// structure. The page it selects is read back through ReadDebugLogInfo.
        /// </summary>
        private int WriteDebugLogIndex(ushort pageIndex)
        {
            byte writeNum = 4;
            int regAdd = 0x2000;
            this.communicatorModbus.ModbusDevAddr = 2;
            GWM_EN_I_LOGPAGE moniLogpage = new GWM_EN_I_LOGPAGE();
            moniLogpage.logPageIndex = pageIndex;
            moniLogpage = (GWM_EN_I_LOGPAGE)DataAdjuestment.AdjuestBigLittleEdian(moniLogpage, CommonData.EdianTypeOfModbusData);
            byte[] bytesDevInfo = CommonAlgorithm.GetByteArray(moniLogpage);
            BasicVarType var = new Uint8ArrayType(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, regAdd, writeNum, Uint8ArrayInfo.ReadWrite, bytesDevInfo, (byte)0x00, (byte)0xFF);
            return this.communicatorModbus.WriteSingleVarToHoldingRegisters(var, ref this.errCode);
        }

        /// <summary>
        /// Reads gateway status, then status for all devices, then neighbor status, timing and
        /// logging each step. A failure skips the later steps, and their fields keep what the
        /// caller passed in.
        /// </summary>
        private int ReadMonAllDevsStatus(ref GWModuleOpDataDefine.MonUploadAllDevsStatus monUploadAllDevsStatus)
        {
            int ret = 0;
            DateTime rtnTime = DateTime.Now;
            ret = this.ReadGWStatus(ref monUploadAllDevsStatus.gwStatus);
            Logger.Putlog("Time of ReadGWStatus: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);
            if (ret == 0)
            {
                rtnTime = DateTime.Now;
                ret = this.ReadALLDeviceStatus(ref monUploadAllDevsStatus.devStatus);
                Logger.Putlog("Time of ReadALLDeviceStatus: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);
            }

            if ((ret == 0))
            {
                rtnTime = DateTime.Now;
                ret = this.ReadALLNeighborStatus(ref monUploadAllDevsStatus.neighborStatus);
                Logger.Putlog("Time of ReadALLNeighborStatus: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);
            }

            return ret;
        }
        

        /// <summary>
        /// Reads general settings, devices, topology and CF files in that order, stopping at the
        /// first non-zero result. Each step's time goes to the debug log.
        /// </summary>
        private int ReadMonAllDevsInfo(ref GWModuleOpDataDefine.MonUploadAllDevsInfo monUploadAllDevsInfo)
        {
            int ret = 0;
            DateTime rtnTime = DateTime.Now;
            ret = this.ReadGeneralSettings(ref monUploadAllDevsInfo.gatewayInfo);
            Logger.Putlog("Time of ReadGeneralSettings: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);

            if (ret == 0)
            {
                rtnTime = DateTime.Now;
                ret = this.ReadALLDevice(ref monUploadAllDevsInfo.device);
                Logger.Putlog("Time of ReadALLDevice: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);
            }
            if (ret == 0)
            {
                rtnTime = DateTime.Now;
                ret = this.ReadALLTopology(ref monUploadAllDevsInfo.topo);
                Logger.Putlog("Time of ReadALLTopology: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);
            }
            if (ret == 0)
            {
                rtnTime = DateTime.Now;
                ret = this.ReadALLCFFiles(ref monUploadAllDevsInfo.cff);
                Logger.Putlog("Time of ReadALLCFFiles: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);
            }
            return ret;
        }
        
        /// <summary>
        /// Reads all 50 device records in one block: 3200 registers, 64 per device, from 0x11A00.
        /// Only joinDevices is copied back, entry by entry, so devices.joinDevices must already
        /// have 50 slots.
        /// </summary>
        private int ReadALLDevice(ref GWM_EN_C_DEVICE devices)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            int regNum = 3200;
            int addr = 0x11A00;

            byte[] bytes = new byte[0];
            object tempDevices = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref this.errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_EN_C_DEVICE", ref tempDevices, bytes);
            }
            if (ret == 0)
            {
                // Each device record is converted on its own from the parsed copy; other fields of
                // the parsed structure are not returned.
                for (int i = 0; i < 50; ++i)
                {
                    devices.joinDevices[i] = ((GWM_JoinDeviceInfo)DataAdjuestment.AdjuestBigLittleEdian(((GWM_EN_C_DEVICE)tempDevices).joinDevices[i], CommonData.EdianTypeOfModbusData));
                }
            }
            return ret;
        }


        /// <summary>
        /// read role of device in GW
        /// </summary>
        /// <param name="index"></param>
        /// <param name="role"></param>
        /// <returns></returns>
        private int ReadDeviceRole(int index,ref byte role)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            GWM_JoinDeviceInfo device = new GWM_JoinDeviceInfo();
            int ret;
            // Role comes from the full 64-register record of one device; on failure role keeps the
            // caller's value.
            ret = this.ReadDevice(index, ref device);
            if (ret == 0)
            {
                role = device.role;
            }
            return ret;
        }


        /// <summary>
        /// Reads one 64-register device record. The layout matches the block read by ReadALLDevice
        /// and written by WriteDevRole.
        /// </summary>
        private int ReadDevice(int index, ref GWM_JoinDeviceInfo device)
        {
            int ret = 0;
            int regNum = 64;
            // Example: index 3 gives 0x11A00 + 3 * 64 = 0x11AC0. The index is not range-checked
            // here.
            int addr = 0x11A00 + index * regNum;
            byte[] array = new byte[0];
            object temp = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref array, ref this.errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_JoinDeviceInfo", ref temp, array);
            }
            if (ret == 0)
            {
                device = (GWM_JoinDeviceInfo)DataAdjuestment.AdjuestBigLittleEdian(temp, CommonData.EdianTypeOfModbusData);
            }
            return ret;
        }


        /// <summary>
        /// Reads status for all 50 devices as 4800 registers, 96 per device, from 0x8800, then
        /// converts each devStatus entry into the caller's array.
        /// </summary>
        private int ReadALLDeviceStatus(ref GWM_EN_S_DEVICE_STATUS dbDevicesStatus)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            int regNum = 4800;
            int addr = 0x8800;
            byte[] bytes = new byte[0];
            object tempDevStatus = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref this.errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_EN_S_DEVICE_STATUS", ref tempDevStatus, bytes);
            }
            if (ret == 0)
            {
                for (int i = 0; i < 50; ++i)
                {
                    dbDevicesStatus.devStatus[i] = (GWM_DevStatus)DataAdjuestment.AdjuestBigLittleEdian(((GWM_EN_S_DEVICE_STATUS)tempDevStatus).devStatus[i], CommonData.EdianTypeOfModbusData); 
                }
            }

            return ret;
        }


        /// <summary>
        /// Reads only the first 6 registers of one device's 96-register status block and parses
        /// them as MNTReadJoinAndPubStatus. The duration is logged even on failure.
        /// </summary>
        private int ReadDeviceJoinAndPubStatus(int index, ref GWModuleOpDataDefine.MNTReadJoinAndPubStatus status)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            DateTime rtnTime = DateTime.Now;
            int ret = 0;
            int regNum = 6;
            int devStatusRegNum = 96;
            // Example: index 2 gives 0x8800 + 2 * 96 = 0x88C0.
            int addr = 0x8800 + index * devStatusRegNum;
            byte[] bytes = new byte[0];
            object tempDevStatus = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref this.errCode);
            if (ret == 0)
            {
                // The '+' in the type name marks MNTReadJoinAndPubStatus as a type nested in
                // GWModuleOpDataDefine.
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWModuleOpDataDefine+MNTReadJoinAndPubStatus", ref tempDevStatus, bytes);
            }
            if (ret == 0)
            {
                status = (GWModuleOpDataDefine.MNTReadJoinAndPubStatus)DataAdjuestment.AdjuestBigLittleEdian(tempDevStatus, CommonData.EdianTypeOfModbusData);

            }
            Logger.Putlog("Time of ReadDeviceJoinAndPubStatus: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);
            return ret;
        }


        /// <summary>
        /// Gateway status, then general settings, then UTC time; each step runs only if the one
        /// before returned 0.
        /// </summary>
        private int ReadGWSettingsAndStatus(ref GWModuleOpDataDefine.MNTReadGWSettingsAndStatus gwSettingsAndStatus)
        {
            int ret = 0;
            ret = ReadGWStatus(ref gwSettingsAndStatus.gwStatus);
            if (ret == 0)
            {
                ret = ReadGeneralSettings(ref gwSettingsAndStatus.generalSettings);
            }
            if (ret == 0)
            {
                ret = ReadUTCTime(ref gwSettingsAndStatus.utcTime);
            }
            return ret;
        }


        /// <summary>
        /// Reads the full 96-register status of one device; the same layout as one entry of
        /// ReadALLDeviceStatus.
        /// </summary>
        private int ReadDeviceStatus(int index, ref GWM_DevStatus deviceStatus)
        {
            int ret = 0;
            int regNum = 96;
            int addr = 0x8800 + index * regNum;
        
            byte[] bytes = new byte[0];
            object tempDevStatus = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref this.errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_DevStatus", ref tempDevStatus, bytes);
            }
            if (ret == 0)
            {
                deviceStatus = (GWM_DevStatus)DataAdjuestment.AdjuestBigLittleEdian(tempDevStatus, CommonData.EdianTypeOfModbusData);
            }

            return ret;
        }
        
        /// <summary>
        /// Reads neighbor data for all 50 devices, 2400 registers at 0x9C00 (48 per device). The
        /// primary and secondary neighbor of each device are converted separately.
        /// </summary>
        private int ReadALLNeighborStatus(ref GWM_EN_S_NEIGHBOR_STATUS dbNeighborStatus)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            int regNum = 2400;
            int addr = 0x9C00;
        
            byte[] bytes = new byte[0];
            object tempNeighborStatus = new object();

            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref this.errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_EN_S_NEIGHBOR_STATUS", ref tempNeighborStatus, bytes);
            }
            if (ret == 0)
            {
                for (int i = 0; i < 50; ++i)
                {
                    dbNeighborStatus.neighborStatus[i].primary = (GWM_NeighborDeviceStatus)DataAdjuestment.AdjuestBigLittleEdian(((GWM_EN_S_NEIGHBOR_STATUS)tempNeighborStatus).neighborStatus[i].primary, CommonData.EdianTypeOfModbusData);
                    dbNeighborStatus.neighborStatus[i].secondary = (GWM_NeighborDeviceStatus)DataAdjuestment.AdjuestBigLittleEdian(((GWM_EN_S_NEIGHBOR_STATUS)tempNeighborStatus).neighborStatus[i].secondary, CommonData.EdianTypeOfModbusData); 
                }
            }

            return ret;
        }


        /// <summary>
        /// Reads the 48-register neighbor entry of one device at 0x9C00 + index * 48, converting
        /// the primary and secondary parts separately.
        /// </summary>
        private int ReadNeighborStatus(int index, ref GWM_NeighborStatus neighborStatus)
        {
            int ret = 0;
            int regNum = 48;
            int addr = 0x9C00 + index * regNum;
        
            byte[] bytes = new byte[0];
            object tempNeighborStatus = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref this.errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_NeighborStatus", ref tempNeighborStatus, bytes);
            }
            if (ret == 0)
            {
                neighborStatus.primary = (GWM_NeighborDeviceStatus)DataAdjuestment.AdjuestBigLittleEdian(((GWM_NeighborStatus)tempNeighborStatus).primary, CommonData.EdianTypeOfModbusData);
                neighborStatus.secondary = (GWM_NeighborDeviceStatus)DataAdjuestment.AdjuestBigLittleEdian(((GWM_NeighborStatus)tempNeighborStatus).secondary, CommonData.EdianTypeOfModbusData); 
            }

            return ret;
        }


        /// <summary>
        /// Reads the 80-register general settings block from holding register 0x10000.
        /// </summary>
        private int ReadGeneralSettings(ref GWM_EN_C_GENERAL_SETTINGS gwInfo)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            int regNum = 80;
            int addr = 0x10000;
            byte[] bytes = new byte[0];
            object tempGWInfo = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref this.errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_EN_C_GENERAL_SETTINGS", ref tempGWInfo, bytes);
            }
            if (ret == 0)
            {
                gwInfo = (GWM_EN_C_GENERAL_SETTINGS)DataAdjuestment.AdjuestBigLittleEdian(tempGWInfo, CommonData.EdianTypeOfModbusData);
            }

            return ret;

        }


        /// <summary>
        /// Reads the 92-register gateway status block from holding register 0x6000.
        /// </summary>
        private int ReadGWStatus(ref GWM_EN_S_GW_STATUS gwStatus)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            int regNum = 92;
            int addr = 0x6000;
            byte[] bytes = new byte[0];
            object tempStatus = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_EN_S_GW_STATUS", ref tempStatus, bytes);
            }
            if (ret == 0)
            {
                gwStatus = (GWM_EN_S_GW_STATUS)DataAdjuestment.AdjuestBigLittleEdian(tempStatus, CommonData.EdianTypeOfModbusData);
            }
            return ret;
        }


        /// <summary>
        /// Reads topology for all 50 devices, 300 registers at 0x19000 with 6 per device, and
        /// converts each topInfo entry into the caller's array.
        /// </summary>
        private int ReadALLTopology(ref GWM_EN_C_TOPOLOGY dbTopology)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            int regNum = 300;
            int addr = 0x19000;
            byte[] bytes = new byte[0];
            object tempTopInfo = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_EN_C_TOPOLOGY", ref tempTopInfo, bytes);
            }
            if (ret == 0)
            {
                for (int i = 0; i < 50; ++i)
                {
                    dbTopology.topInfo[i] = (GWM_TopInfoOfOneDevice)DataAdjuestment.AdjuestBigLittleEdian(((GWM_EN_C_TOPOLOGY)tempTopInfo).topInfo[i], CommonData.EdianTypeOfModbusData);
                }
            }

            return ret;
        }

        
        /// <summary>
        /// Reads one device's 6-register topology entry at 0x19000 + index * 6.
        /// </summary>
        private int ReadTopology(int index, ref GWM_TopInfoOfOneDevice topInfo)
        {
            int ret = 0;
            int regNum = 6;
            int addr = 0x19000 + index * regNum;
            byte[] bytes = new byte[0];
            object tempTopInfo = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_TopInfoOfOneDevice", ref tempTopInfo, bytes);
            }
            if (ret == 0)
            {
                topInfo = (GWM_TopInfoOfOneDevice)DataAdjuestment.AdjuestBigLittleEdian(tempTopInfo, CommonData.EdianTypeOfModbusData);
            }


            return ret;
        }

        
        /// <summary>
        /// Reads 10 CF file records, 1600 registers at 0x17400 with 160 per record, converting each
        /// into dbCFFiles.cfFiles.
        /// </summary>
        private int ReadALLCFFiles(ref GWM_EN_C_CFFILES dbCFFiles)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            int regNum = 1600;
            int addr = 0x17400;
            byte[] bytes = new byte[0];
            object tempValues = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_EN_C_CFFILES", ref tempValues, bytes);
            }
            if (ret == 0)
            {
                for (int i = 0; i < 10; ++i)
                {
                    dbCFFiles.cfFiles[i] = (GWM_CFInfo)DataAdjuestment.AdjuestBigLittleEdian(((GWM_EN_C_CFFILES)tempValues).cfFiles[i], CommonData.EdianTypeOfModbusData);
                }
            }

            return ret;
        }


        /// <summary>
        /// Reads one 160-register CF file record at 0x17400 + index * 160.
        /// </summary>
        private int ReadCFFile(int index, ref GWM_CFInfo cfFile)
        {
            int ret = 0;
            int regNum = 160;
            int addr = 0x17400 + index * regNum;
            byte[] bytes = new byte[0];
            object temp = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_CFInfo", ref temp, bytes);
            }
            if (ret == 0)
            {
                cfFile = (GWM_CFInfo)DataAdjuestment.AdjuestBigLittleEdian(temp, CommonData.EdianTypeOfModbusData);
            }

            return ret;
        }


        /// <summary>
        /// Reads the 12-register UTC time block from holding register 0x2400.
        /// </summary>
        private int ReadUTCTime(ref GWM_EN_I_UTC utcTime)
        {
            int ret = 0;
            int regNum = 12;
            int addr = 0x2400;
            byte[] bytes = new byte[0];
            object temp = new object();

            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x02, Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.HoldingRegister, addr, regNum, ref bytes, ref errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_EN_I_UTC", ref temp, bytes);
            }
            if (ret == 0)
            {
                utcTime = (GWM_EN_I_UTC)DataAdjuestment.AdjuestBigLittleEdian(temp, CommonData.EdianTypeOfModbusData);
            }

            return ret;
        }

        /// <summary>
        /// Reads analog input values and then binary input values; BI is read only if AI returned
        /// 0, and the total time is logged either way.
        /// </summary>
        private int ReadPVValue(ref GWM_PVValue value)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            DateTime rtnTime = DateTime.Now;
            int ret = 0;
            ret = ReadAI(ref value.ai);
            if (ret == 0)
            {
                ret = ReadBI(ref value.bi);
            }
            Logger.Putlog("Time of ReadPVValue: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);
            return ret;
        }

        /// <summary>
        /// AI values are input registers from 0x7000: 50 devices by 8 values by 6 registers, which
        /// is 2400.
        /// </summary>
        private int ReadAI(ref GWM_AnalogValueOfDevice ai)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return this.ReadAnalogValueOfDevice(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.InputRegister, 0x7000, 50 * 8 * 3 * 2, ref ai);
        }


        /// <summary>
        /// Same layout as ReadAI but from input register 0xD000.
        /// </summary>
        private int ReadAOReadback(ref GWM_AnalogValueOfDevice ao)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return this.ReadAnalogValueOfDevice(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.InputRegister, 0xD000, 50 * 8 * 3 * 2, ref ao);
        }


        /// <summary>
        /// Reads a whole 50-device by 8-value analog table in one block and converts each value on
        /// its own into value.value[i].value[j]. The caller's nested arrays must already exist.
        /// </summary>
        private int ReadAnalogValueOfDevice(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType type, int offset, int size, ref GWM_AnalogValueOfDevice value)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            DateTime rtnTime = DateTime.Now;
            int ret = 0;
            byte[] bytes = new byte[0];
            object values = new object();
            // Input-register reads pass device address 0x01, while the holding-register reads in
            // this class pass 0x02.
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x01, type, offset, size, ref bytes, ref errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_AnalogValueOfDevice", ref values, bytes);
            }
            if (ret == 0)
            {
                // 50 and 8 match the 50 * 8 * 3 * 2 register size passed in by ReadAI and
                // ReadAOReadback.
                for (int i = 0; i < 50; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        value.value[i].value[j] = (GWM_AnalogValue)DataAdjuestment.AdjuestBigLittleEdian(((GWM_AnalogValueOfDevice)values).value[i].value[j], CommonData.EdianTypeOfModbusData);
                    }
                }
            }
            Logger.Putlog("Time of ReadAnalogValueOfDevice: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);
            return ret;

        }

        /// <summary>
        /// for One device!!!!!!!!!
        /// read analog value of Application(8, 3 byte each) in Device 
        /// </summary>
        /// <param name="type"></param>
        /// <param name="offset"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private int ReadAnalogValueOfOneDevice(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType type, int offset, ref GWM_AnalogValueOfPV value)
        {
            // The size is one device's share of the full analog table: 8 values at 6 registers
            // each, 48 in all.
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            DateTime rtnTime = DateTime.Now;
            int ret = 0;
            int size = 8 * 3 * 2;
            byte[] bytes = new byte[0];
            object values = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x01, type, offset, size, ref bytes, ref errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_AnalogValueOfPV", ref values, bytes);
            }
            if (ret == 0)
            {
                for (int i = 0; i < 8; i++)
                {
                    value.value[i] = (GWM_AnalogValue)DataAdjuestment.AdjuestBigLittleEdian(((GWM_AnalogValueOfPV)values).value[i], CommonData.EdianTypeOfModbusData);
                }
            }
            Logger.Putlog("Time of ReadAnalogValueOfDevice: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);
            return ret;

        }
        
        /// <summary>
        /// for One analog value
        /// </summary>
        /// <param name="type"></param>
        /// <param name="offset"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private int ReadAnalogValue(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType type, int offset, ref GWM_AnalogValue value)
        {
            int ret = 0;
            // Six registers per analog value, the same unit size as in the 50-device and 8-value
            // reads.
            int size = 2 * 3;
            byte[] bytes = new byte[0];
            object values = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x01, type, offset, size, ref bytes, ref errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_AnalogValue", ref values, bytes);
            }
            if (ret == 0)
            {
                value = (GWM_AnalogValue)DataAdjuestment.AdjuestBigLittleEdian(values, CommonData.EdianTypeOfModbusData);
            }
            return ret;
        }


        /// <summary>
        /// BI values are input registers from 0xA000: 50 devices by 8 values by 4 registers, which
        /// is 1600.
        /// </summary>
        private int ReadBI(ref GWM_DigitValueOfDevice bi)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return this.ReadDigitValueOfDevice(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.InputRegister, 0xA000, 50 * 8 * 4, ref bi);
        }


        /// <summary>
        /// Uses input register 0x10000. General settings use the same number, but as a holding
        /// register, so they are a different register space.
        /// </summary>
        private int ReadBOReadback(ref GWM_DigitValueOfDevice bo)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return this.ReadDigitValueOfDevice(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType.InputRegister, 0x10000, 50 * 8 * 4, ref bo);

        }

        /// <summary>
        /// Digital twin of ReadAnalogValueOfDevice: one block read, then each of the 50 by 8 values
        /// converted into the caller's preallocated arrays.
        /// </summary>
        private int ReadDigitValueOfDevice(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType type, int offset, int size, ref GWM_DigitValueOfDevice value)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            DateTime rtnTime = DateTime.Now;
            int ret = 0;
            byte[] bytes = new byte[0];
            object values = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x01, type, offset, size, ref bytes, ref errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_DigitValueOfDevice", ref values, bytes);
            }
            if (ret == 0)
            {
                for (int i = 0; i < 50; i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        value.value[i].value[j] = (GWM_DigitValue)DataAdjuestment.AdjuestBigLittleEdian(((GWM_DigitValueOfDevice)values).value[i].value[j], CommonData.EdianTypeOfModbusData);

                    }
                }
            }
            Logger.Putlog("Time of ReadDigitValueOfDevice: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);

            return ret;
        }

        /// <summary>
        /// for one device(8, 1 byte each application)
        /// </summary>
        /// <param name="type"></param>
        /// <param name="offset"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private int ReadDigitValueOfOneDevice(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType type, int offset, ref GWM_DigitValueOfPV value)
        {
            Logger.Putlog("GWModule Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            DateTime rtnTime = DateTime.Now;
            int ret = 0;
            // 8 values at 4 registers each makes 32 registers for one device, the same per-value
            // size as ReadBI.
            int size = 8 * 2 * 2;
            byte[] bytes = new byte[0];
            object values = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x01, type, offset, size, ref bytes, ref errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_DigitValueOfPV", ref values, bytes);
            }
            if (ret == 0)
            {
                for (int i = 0; i < 8; i++)
                {
                    value.value[i] = (GWM_DigitValue)DataAdjuestment.AdjuestBigLittleEdian(((GWM_DigitValueOfPV)values).value[i], CommonData.EdianTypeOfModbusData);

                }
            }
            Logger.Putlog("Time of ReadDigitValueOfDevice: " + (DateTime.Now - rtnTime).ToString(), LogLevel.Debug);

            return ret;
        }

        private int ReadDigitValue(Welbetor.IA.Field.ISA100.AIOTCommon.RegisterType type, int offset, ref GWM_DigitValue value)
        {
            int ret = 0;
            // Four registers for one digital value, matching the unit size used by ReadBI and
            // ReadBOReadback.
            int size = 2 * 2;
            byte[] bytes = new byte[0];
            object values = new object();
            ret = this.communicatorModbus.ReadMonoblockOfRegister((byte)0x01, type, offset, size, ref bytes, ref errCode);
            if (ret == 0)
            {
                ret = CommonAlgorithm.GetStructureData("Welbetor.IA.Field.ISA100.AIOTCommon.GWM_DigitValue", ref values, bytes);
            }
            if (ret == 0)
            {
                value = (GWM_DigitValue)DataAdjuestment.AdjuestBigLittleEdian(values, CommonData.EdianTypeOfModbusData);
            }
            return ret;
        }        
    }
}
