/*
 * Maps the numeric operation type and code pairs handed down to the MessageProcessor overrides
 * onto Modbus holding-register traffic with an FN110 gateway. Block reads fetch a register range,
 * parse the bytes into a structure chosen by its type name and then convert byte order, while
 * block writes convert byte order first and serialise afterwards. Commands write a small command
 * structure and then poll one status byte until it reaches an expected value, shows a failure
 * value or 60 s pass. Object attribute reads and writes go through a request mailbox: a request
 * carrying a number from a static counter is written, and a header is polled once a second until
 * that number shows a final state, after which the reply area is read. All traffic goes through
 * one communicator and the inherited errCode field.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Reflection;
using System.Threading;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// The four overrides (ConnectToYFGWServer, Read, Write, SetIsConnectionOK) are the entry
    /// points from outside; the remaining members are private helpers that call one another and the
    /// communicator.
    /// </summary>
    public class FN110MsgProcessorModbus : MessageProcessor
    {
        /// <summary>
        /// Limit in seconds for the three status polling loops, CheckGWMode, CheckConfApplyStatus
        /// and CheckGWFirmApplyStatus. Each loop compares elapsed wall-clock time with it after
        /// every read and returns -303 once it is exceeded.
        /// </summary>
        private const int ReadStatusTimeout = 60;//60秒
        /// <summary>
        /// Limit in seconds for the object attribute request loops, 300 = 5 × 60. It is tested at
        /// the top of each one-second polling round, so a request can run a little past 300 s
        /// before -303 comes back.
        /// </summary>
        private const int APDUSendTimeout = 300;//60秒*5

        #region protected methods

        /// <summary>
        /// Typed view of the inherited communicator. It is assigned once in the constructor from a
        /// freshly created CommunicationModbus, so the as cast there cannot produce null.
        /// </summary>
        CommunicationModbus communicatorModbus;
        /// <summary>
        /// Only the communicator is built here; the connection is requested later through
        /// ConnectToYFGWServer.
        /// </summary>
        public FN110MsgProcessorModbus()
        {
            communicator = new CommunicationModbus();
            // This is the same object as the base communicator, kept typed so the Modbus-only
            // calls can be reached.
            communicatorModbus = communicator as CommunicationModbus;
        }
        #region MessageProcessor Abstract Method Processing
        /// <summary>
        /// serverInfo is stored before the connect attempt, so it is kept even when the connection
        /// fails. Only the ModbusRTUInfo part is handed to the communicator, and its return code is
        /// passed back unchanged.
        /// </summary>
        public override int ConnectToYFGWServer(YFGWServerInfo serverInfo)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            this.serverInfo = serverInfo;
            return communicatorModbus.ConnectToServer(serverInfo.ModbusRTUInfo);
        }
        /// <summary>
        /// Unhandled types or codes return 0 and leave upPayloadData unchanged.
        /// </summary>
        protected override int Read(byte opType, byte opCode, object downPayloadData, ref object upPayloadData)
        {
            int ret = 0;
            // Two-level dispatch: the type byte picks which enum the code byte is read as. The
            // same code value means different operations under different types, so the code is
            // only cast once the type is known.
            switch ((OperationType)opType)
            {
                case OperationType.DataFromYFGW:
                    // Most helpers under this type ignore downPayloadData; only
                    // ReadObjectAttribute and ReadOnePageOfGWDebugLog take input from it.
                    switch ((OperationCodeReadFromFN110)opCode)
                    {
                        case OperationCodeReadFromFN110.ReadGeneralSettings:
                            // upPayloadData is passed by reference, so each helper can replace the
                            // caller's object directly. The combined Mon reads and
                            // ReadGWSettingsAndStatus cast it first, so for those codes it must
                            // arrive preallocated with the matching type.
                            ret = ReadGeneralSettings(ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.ReadDeviceSettings:
                            ret = ReadALLDevice(ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.ReadCFInfo:
                            ret = ReadALLCFFiles(ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.ReadCoObjInfo:
                            ret = ReadALLConcentratorObj(ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.ReadGWEntVersion:
                            // On success the payload becomes a boxed byte, not an int, and the
                            // caller has to unbox it as byte.
                            ret = ReadGWEntVersion(ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.UlMonAllDevsStatusEnts:
                            ret = ReadMonAllDevsStatus(ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.UlMonAllDevsInfoEnts:
                            ret = ReadMonAllDevsInfo(ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.ReadPVValue:
                            ret = ReadPVValue(ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.ReadDeviceStatus:
                            ret = ReadDeviceStatus(ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.ReadDeviceStatusSmall:
                            ret = ReadDeviceStatusSmall(ref upPayloadData);
                            break;
                        // This code is served by the small gateway status read at
                        // StatGWStatusBaseOffset, not by ReadGWStatus, which reads the full status
                        // block used by the combined Mon reads.
                        case OperationCodeReadFromFN110.ReadGWStatus:
                            ret = ReadGWStatusSmall(ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.ReadObjectAttribute:
                            // Unlike the other reads, this one sends a request to a field device
                            // through the gateway and can block the calling thread for about 300
                            // s.
                            ret = ReadObjectAttribute(downPayloadData, ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.ReadMinMaxPageIndexOfTechInfo:
                            // Together with WriteLogPageIndexOfTechInfo on the write path, these
                            // two codes form the debug log sequence: read the page range, write
                            // the wanted page index, then read that page.
                            ret = ReadMinMaxPageIndexOfGWDebugLog(ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.ReadTechInfo:
                            // downPayloadData must box a ushort page index, and upPayloadData must
                            // already be a byte array of at least 256 bytes.
                            ret = ReadOnePageOfGWDebugLog(downPayloadData, ref upPayloadData);
                            break;
                        case OperationCodeReadFromFN110.ReadGWSettingsAndStatus:
                            ret = ReadGWSettingsAndStatus(ref upPayloadData);
                            break;
                    }
                    break;
                case OperationType.UserAccountManagement:
                    switch ((OperationCodeUserAccountManage)opCode)
                    {
                        case OperationCodeUserAccountManage.UsrActLogIn:
                            // Login is the only code handled under user account management; other
                            // codes of that type return 0.
                            ret = UsrActLogIn(downPayloadData, ref upPayloadData);
                            break;
                    }
                    break;
                // These types have no read-side operations here and return 0 without any register
                // access.
                case OperationType.DataToYFGW:
                    break;
                case OperationType.CommandExecToYFGW:
                    break;
                case OperationType.FileDownUpload:
                    break;
            }
            return ret;
        }

        /// <summary>
        /// Unhandled types or codes return 0 without writing anything to the gateway.
        /// </summary>
        protected override int Write(byte opType, byte opCode, object downPayloadData)
        {
            int ret = 0;
            // Payloads here are unboxed directly, so each code needs its exact boxed type. A uint
            // boxed as int, for example, makes the (uint) unbox throw InvalidCastException, and
            // nothing in this method catches it.
            switch ((OperationType)opType)
            {
                case OperationType.DataToYFGW:
                    switch ((OperationCodeWriteToFN110)opCode)
                    {
                        case OperationCodeWriteToFN110.WriteGeneralSettings:
                            // Each of the four table writes converts byte order and writes one
                            // block. No read-back or status check follows.
                            ret = WriteGeneralSettings(downPayloadData);
                            break;
                        case OperationCodeWriteToFN110.WriteDeviceSettings:
                            ret = WriteDeviceSettings(downPayloadData);
                            break;
                        case OperationCodeWriteToFN110.WriteCFInfo:
                            ret = WriteCFInfo(downPayloadData);
                            break;
                        case OperationCodeWriteToFN110.WriteCoObjInfo:
                            ret = WriteCoObjInfo(downPayloadData);
                            break;
                        case OperationCodeWriteToFN110.WriteLogPageIndexOfTechInfo:
                            // Sets which debug log page the gateway exposes. ReadTechInfo then
                            // returns data only once that page index shows up in the page header.
                            ret = WritePageIndexOfGWDebugLog(downPayloadData);
                            break;
                    }
                    break;
                case OperationType.CommandExecToYFGW:
                    switch ((OperationCodeCommandToFN110)opCode)
                    {
                        case OperationCodeCommandToFN110.ExecTurnToOffline:
                            // The offline command is written first, then the gateway mode byte is
                            // polled for up to 60 s.
                            ret = TurnToOffline();
                            break;
                        case OperationCodeCommandToFN110.ExecStartDownload:
                            // StartDownload and ApplyConfig share one command area and one status
                            // byte. They differ only in the command value written and the status
                            // awaited.
                            ret = StartDownload();
                            break;
                        case OperationCodeCommandToFN110.ExecApplyConfig:
                            ret = ApplyConfig();
                            break;
                        case OperationCodeCommandToFN110.ExecRestartGW:
                            // RestartGW needs no payload. RestartDevices below needs a
                            // CmdToResetPara listing the devices.
                            ret = RestartGW();
                            break;
                        case OperationCodeCommandToFN110.ExecRestartDevices:
                            // The payload must be of the cast type, or an InvalidCastException
                            // leaves this method.
                            ret = RestartDevices((FN110OpDataDefine.CmdToResetPara)downPayloadData);
                            break;
                        case OperationCodeCommandToFN110.ExecResetEnergyLeft:
                            // The device id must be boxed as Int32, and it is cut to one byte
                            // later, when the object attribute request is built.
                            ret = ResetEnergyLeft((Int32)downPayloadData);
                            break;
                        case OperationCodeCommandToFN110.ExecApplyGWFirmware:
                            // Applying the firmware here sends the command value 2 with the size
                            // given by the caller.
                            ret = ApplyGWFirmware((uint)downPayloadData, 2);
                            break;
                    }
                    break;
                case OperationType.FileDownUpload:
                    // FileDownloadStart expects a boxed uint size and FileDownloadData a
                    // FN110_EN_I_GWFIRMDL page. Nothing here tracks which pages have been sent or
                    // in what order.
                    switch ((OperationCodeFileDownUpload)opCode)
                    {
                        case OperationCodeFileDownUpload.FileDownloadStart:
                            ret = StartDownloadFirmForGW((uint)downPayloadData);
                            break;
                        case OperationCodeFileDownUpload.FileDownloadData:
                            ret = DownloadFirmForGW((FN110_EN_I_GWFIRMDL)downPayloadData);
                            break;
                    }
                    break;
                case OperationType.UserAccountManagement:
                    break;
                case OperationType.DataFromYFGW:
                    break;
            }
            return ret;
        }
        /// <summary>
        /// This only clears the flag: the four codes mark the connection as down, and every other
        /// result, success included, leaves isConnectionOK as it was. The -303 that the polling
        /// loops return on timeout is among them, so a gateway that answers too slowly ends up with
        /// the same flag as a lost link.
        /// </summary>
        protected override void SetIsConnectionOK(int operationResult)
        {
            if(   operationResult == -300
               || operationResult == -301
               || operationResult == -302
               || operationResult == -303)
            {
                isConnectionOK = false;
            }
        }
        #endregion
        #region Operation functions of FN110
        /// <summary>
        /// The read starts at OpModbusRegisterAddress, the same register where ReadGeneralSettings
        /// begins, and the login payload in downPayloadData is not used.
        /// </summary>
        int UsrActLogIn(object downPayloadData, ref object upPayloadData)//暂时不处理
        {
            // The two registers are read into a local object. upPayloadData is never set, so only
            // the return code reaches the caller.
            object data = new TWO_BYTE();
            return ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                       CommonData.OpModbusRegisterAddress, 2,
                                       typeof(TWO_BYTE).ToString(), ref data);
        }
        /// <summary>
        /// Reads the gateway status, then all device status, then all neighbour status, and each
        /// read runs only after the previous one returned OK. A failure returns that read's code,
        /// for example -1 when ReadBlockOfRegister caught an exception.
        /// </summary>
        int ReadMonAllDevsStatus(ref object uploadData)
        {
            int ret = 0;
            // A single placeholder is passed by reference to all three reads. After each success
            // it holds that read's parsed structure and is cast at once, before the next read
            // reuses it.
            object GwStatus = new object();
            // uploadData must already hold a MonUploadAllDevsStatus. One object is reused for the
            // three reads. The method stops at the first failure, and uploadData is replaced only
            // when all three succeed.
            FN110OpDataDefine.MonUploadAllDevsStatus dest = (FN110OpDataDefine.MonUploadAllDevsStatus)uploadData;

            ret = ReadGWStatus(ref GwStatus);
            if (ApiControlErr.OK == ret)
            {
                dest.gwStatus = (FN110_EN_S_GW_STATUS)GwStatus;
                ret = ReadALLDeviceStatus(ref GwStatus); 
            }
            if (ApiControlErr.OK == ret)
            {
                dest.devStatus = (FN110_EN_S_DEVICE_STATUS)GwStatus;
                ret = ReadALLNeighborStatus(ref GwStatus);
            }
            if (ApiControlErr.OK == ret)
            {
                dest.neighborStatus = (FN110_EN_S_NEIGHBOR_STATUS)GwStatus;
                uploadData = dest;
            }
            return ret;
        }

        /// <summary>
        /// Four configuration blocks are read in sequence: general settings, devices, CF files and
        /// concentrator objects. Each one uses the same helper that serves its single-block opcode.
        /// </summary>
        int ReadMonAllDevsInfo(ref object upPayloadData)
        {
            int ret = 0;
            object gwInfo = new object();
            // upPayloadData must already hold a MonUploadAllDevsInfo. The reads run in order and
            // stop at the first failure, and the result is stored only when all four succeed.
            FN110OpDataDefine.MonUploadAllDevsInfo dest = (FN110OpDataDefine.MonUploadAllDevsInfo)upPayloadData;
            
            ret = ReadGeneralSettings(ref gwInfo);
            if (ApiControlErr.OK == ret)
            {
                dest.gatewayInfo = (FN110_EN_C_GENERAL_SETTINGS)gwInfo;
                ret = ReadALLDevice(ref gwInfo);
            }
            if (ApiControlErr.OK == ret)
            {
                dest.device = (FN110_EN_C_DEVICE)gwInfo;
                ret = ReadALLCFFiles(ref gwInfo);
            }
            if (ApiControlErr.OK == ret)
            {
                dest.cff = (FN110_EN_C_CF)gwInfo;
                ret = ReadALLConcentratorObj(ref gwInfo);
            }
            if (ApiControlErr.OK == ret)
            {
                dest.coObj = (FN110_EN_C_CONCENTRATOR_OBJECT)gwInfo;
                upPayloadData = dest;
            }

            return ret;
        }
        /// <summary>
        /// ReadGWSettingsAndStatus
        /// </summary>
        /// <param name="upPayloadData"></param>
        /// <returns></returns>
        int ReadGWSettingsAndStatus(ref object upPayloadData)
        {
            int ret = 0;
            object gw = new object();
            // upPayloadData must already hold the cast type. It is replaced only when both reads
            // succeed.
            FN110OpDataDefine.MNTReadGWSettingsAndStatus dest = (FN110OpDataDefine.MNTReadGWSettingsAndStatus)upPayloadData;

            // The status is read first here, which is the reverse of the order in
            // ReadMonAllDevsInfo. A failed status read skips the settings read.
            ret = ReadGWStatus(ref gw);

            if (ApiControlErr.OK == ret)
            {
                dest.gwStatus = (FN110_EN_S_GW_STATUS)gw;
                ret = ReadGeneralSettings(ref gw);
            }
            if (ApiControlErr.OK == ret)
            {
                dest.generalSettings = (FN110_EN_C_GENERAL_SETTINGS)gw;
                upPayloadData = dest;
            }

            return ret;
        }

        /// <summary>
        /// The read starts at OpModbusRegisterAddress, while WriteGeneralSettings writes the same
        /// length at ConcGeneralSettingsBaseOffset.
        /// </summary>
        int ReadGeneralSettings(ref object gwInfo)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                       CommonData.OpModbusRegisterAddress,
                                       CommonData.ConcGeneralSettingsLength,
                                       typeof(FN110_EN_C_GENERAL_SETTINGS).ToString(), ref gwInfo);
        }

        /// <summary>
        /// The whole device table is one block of AllDevicesLength at ConcDeviceBaseOffset, which
        /// is the same range that WriteDeviceSettings writes.
        /// </summary>
        int ReadALLDevice(ref object devices)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                       CommonData.ConcDeviceBaseOffset,
                                       CommonData.AllDevicesLength,
                                       typeof(FN110_EN_C_DEVICE).ToString(), ref devices);
        }

        /// <summary>
        /// Reads one device entry as FN110_EN_C_DEVICE.JoinDeviceInfo. index is not range checked
        /// here.
        /// </summary>
        int ReadDevice(int index, ref object device)
        {
            // Lengths and offsets are counted in the same unit, so entry i starts at base + i *
            // 64. For example, index 3 starts at base + 192.
            int unitLength = 32 * 2;//Device设备信息单个长度,*2的原因是int
            int offset = CommonData.ConcDeviceBaseOffset + index * unitLength;
            return ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                       offset, unitLength,
                                       typeof(FN110_EN_C_DEVICE.JoinDeviceInfo).ToString(),
                                       ref device);
        }

        /// <summary>
        /// Reads the whole CF table in one block. Reads of a single entry go through ReadCFFile.
        /// </summary>
        int ReadALLCFFiles(ref object cfFiles)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                       CommonData.ConcCFBaseOffset, CommonData.AllCFLength,
                                       typeof(FN110_EN_C_CF).ToString(), ref cfFiles);
        }

        /// <summary>
        /// Unlike the block reads, this one calls the communicator and parser directly, and there
        /// is no exception handler around them. For example, index 2 starts at ConcCFBaseOffset +
        /// 256. cfFile is assigned only when both the read and the parse succeed.
        /// </summary>
        int ReadCFFile(int index, ref FN110_EN_C_CF.CFInfo cfFile)
        {
            int ret = 0;
            // Entry i starts at base + i * 128. This read goes to Modbus address 2, not
            // OpModbusDeviceAddress.
            int unitLength = 64 * 2;//CF CF独特，读写时最多64个寄存器。
            int offset = CommonData.ConcCFBaseOffset + index * unitLength;
            byte[] dataByteArray = new byte[0];
            object cfInfo = new object();

            ret = communicatorModbus.ReadMonoblockOfRegister(2, RegisterType.HoldingRegister,
                                                       offset, unitLength,
                                                       ref dataByteArray, ref errCode);
            if (0 == ret)
            {
                ret = CommonAlgorithm.GetStructureData(typeof(FN110_EN_C_CF.CFInfo).ToString(),
                                                       ref cfInfo,
                                                       dataByteArray);
            }
            if (0 == ret)
            {
                cfFile = (FN110_EN_C_CF.CFInfo)AdjuestBigLittleEdianOfData(cfInfo);
            }
            return ret;
        }

        /// <summary>
        /// Reads the concentrator object table. Its nested subItems are converted by
        /// AdjustFN110_EN_C_CONCENTRATOR_OBJECT, which ReadBlockOfRegister reaches through
        /// AdjuestBigLittleEdianOfData.
        /// </summary>
        int ReadALLConcentratorObj(ref object concentratorObj)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                       CommonData.ConcObjBaseOffset, CommonData.AllConcObjLength,
                                       typeof(FN110_EN_C_CONCENTRATOR_OBJECT).ToString(),
                                       ref concentratorObj);
        }

        /// <summary>
        /// Reads the full device status table. This is the same range and type that the
        /// ReadDeviceStatus opcode returns.
        /// </summary>
        int ReadALLDeviceStatus(ref object dbDevicesStatus)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                       CommonData.StatDevBaseOffset, CommonData.AllDevicesStatusLength,
                                       typeof(FN110_EN_S_DEVICE_STATUS).ToString(), ref dbDevicesStatus);
        }

        /// <summary>
        /// Reads the full gateway status at StatGeneralBaseOffset. Only the combined reads use
        /// this; the ReadGWStatus opcode uses the small variant.
        /// </summary>
        int ReadGWStatus(ref object gwStatus)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                       CommonData.StatGeneralBaseOffset, CommonData.DBGWStatusLength,
                                       typeof(FN110_EN_S_GW_STATUS).ToString(), ref gwStatus);
        }

        /// <summary>
        /// 读取全部设备状态
        /// </summary>
        int ReadDeviceStatus(ref object devStatusSmall)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);

            // Reads the same range and type as ReadALLDeviceStatus. devStatusSmall is replaced
            // only when the read and the parse succeed.
            int ret = 0;
            try
            {
                ret = ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                           CommonData.StatDevBaseOffset, CommonData.AllDevicesStatusLength,
                                           typeof(FN110_EN_S_DEVICE_STATUS).ToString(), ref devStatusSmall);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(ex.Message, LogLevel.Debug);
                Logger.Putlog(ex.StackTrace, LogLevel.Debug);
            }
            return ret;
        }

        /// <summary>
        /// 设备上传的网关状态定义结构体
        /// </summary>
        int ReadGWStatusSmall(ref object gwStatusSmall)
        {
            // The small gateway status is a separate range of DBGWStatusSmallLength at
            // StatGWStatusBaseOffset, apart from the full status at StatGeneralBaseOffset.
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            try
            {
                ret = ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                           CommonData.StatGWStatusBaseOffset, CommonData.DBGWStatusSmallLength,
                                           typeof(FN110_EN_S_GW_STATUS_SMALL).ToString(), ref gwStatusSmall);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(ex.Message, LogLevel.Debug);
                Logger.Putlog(ex.StackTrace, LogLevel.Debug);
            }
            return ret;
        }

        /// <summary>
        /// 设备上传的设备状态定义结构体
        /// </summary>
        int ReadDeviceStatusSmall(ref object devStatusSmall)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            try
            {
                // The small device status range is at StatDevStatusBaseOffset. Each entry is
                // converted once by AdjustFN110_EN_S_DEVICE_STATUS_SMALL.
                ret = ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                           CommonData.StatDevStatusBaseOffset, CommonData.DBDevicesStatusSmallLength,
                                           typeof(FN110_EN_S_DEVICE_STATUS_SMALL).ToString(), ref devStatusSmall);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(ex.Message, LogLevel.Debug);
                Logger.Putlog(ex.StackTrace, LogLevel.Debug);
            }
            return ret;
        }

        /// <summary>
        /// Reads one device status entry. For example, index 5 starts at StatDevBaseOffset + 560.
        /// deviceStatus is assigned only when the read and the parse succeed.
        /// </summary>
        int ReadDeviceStatus(int index, ref FN110_EN_S_DEVICE_STATUS.DevStatus deviceStatus)
        {
            int ret = 0;
            // Entry i starts at base + i * 112. This read goes to Modbus address 2.
            int unitLength = 56 * 2;//Device StatusInfo独特，读写时最多56个寄存器。
            int offset = CommonData.StatDevBaseOffset + index * unitLength;
            byte[] dataByteArray = new byte[0];
            object devStatus = new object();

            ret = communicatorModbus.ReadMonoblockOfRegister(2, RegisterType.HoldingRegister,
                                                       offset, unitLength,
                                                       ref dataByteArray, ref errCode);
            if (0 == ret)
            {
                ret = CommonAlgorithm.GetStructureData(typeof(FN110_EN_S_DEVICE_STATUS.DevStatus).ToString(),
                                                       ref devStatus,
                                                       dataByteArray);
            }
            if (0 == ret)
            {
                deviceStatus = (FN110_EN_S_DEVICE_STATUS.DevStatus)AdjuestBigLittleEdianOfData(devStatus);
            }
            return ret;
        }

        /// <summary>
        /// Reads the neighbour table. The primary and secondary parts of each element are converted
        /// by AdjustFN110_EN_S_NEIGHBOR_STATUS.
        /// </summary>
        int ReadALLNeighborStatus(ref object dbNeighborStatus)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                       CommonData.StatNeighborBaseOffset, CommonData.AllNeighborStatusLength,
                                       typeof(FN110_EN_S_NEIGHBOR_STATUS).ToString(), ref dbNeighborStatus);
        }


        /// <summary>
        /// Reads one neighbour entry. For example, index 4 starts at StatNeighborBaseOffset + 192.
        /// </summary>
        int ReadNeighborStatus(int index, ref FN110_EN_S_NEIGHBOR_STATUS.NeighborStatus neighborStatus)
        {
            int ret = 0;
            // Entry i starts at base + i * 48. Only the primary and secondary parts are adjusted
            // and copied into neighborStatus.
            int unitLength = 24 * 2;//Neighbor StatusInfo独特，读写时最多24个寄存器。
            int offset = CommonData.StatNeighborBaseOffset + index * unitLength;
            byte[] dataByteArray = new byte[0];
            object neighbor = new object();

            ret = communicatorModbus.ReadMonoblockOfRegister(2, RegisterType.HoldingRegister,
                                                       offset, unitLength,
                                                       ref dataByteArray, ref errCode);
            if (0 == ret)
            {
                ret = CommonAlgorithm.GetStructureData(typeof(FN110_EN_S_NEIGHBOR_STATUS.NeighborStatus).ToString(),
                                                       ref neighbor,
                                                       dataByteArray);
            }
            // Both fields are written only after a successful read and parse. On failure
            // neighborStatus stays as the caller passed it.
            if (0 == ret)
            {
                neighborStatus.primary = (FN110_EN_S_NEIGHBOR_STATUS.NeighborDeviceStatus)AdjuestBigLittleEdianOfData(
                    ((FN110_EN_S_NEIGHBOR_STATUS.NeighborStatus)neighbor).primary);
                neighborStatus.secondary = (FN110_EN_S_NEIGHBOR_STATUS.NeighborDeviceStatus)AdjuestBigLittleEdianOfData(
                    ((FN110_EN_S_NEIGHBOR_STATUS.NeighborStatus)neighbor).secondary);
            }
            return ret;

        }

        /// <summary>
        /// Reads the published process data block. Each entry and its nested proObj items are
        /// converted by AdjustFN110_EN_S_PUB_DATA.
        /// </summary>
        int ReadPVValue(ref object value)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            try
            {

                ret = ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                           CommonData.StatPubDataBaseOffset, CommonData.PubDataLength,
                                           typeof(FN110_EN_S_PUB_DATA).ToString(), ref value);
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(ex.Message, LogLevel.Debug);
                Logger.Putlog(ex.StackTrace, LogLevel.Debug);
            }
            return ret;
        }
        int ReadGWEntVersion(ref object value)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            // value is set only on success and is boxed as a byte, so the caller must unbox it as
            // byte.
            byte byteRead = 0;//这里不用int类型是为了指明数据类型
            // Only the low byte of the register at GWENTFLAGBaseOffset is read. The high byte is
            // ignored.
            int ret = this.ReadOneByteOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister, CommonData.GWENTFLAGBaseOffset, BytePosInRegister.LowByte, ref byteRead);
            if (ApiControlErr.OK == ret)
            {
                value = byteRead;
            }
            return ret;
        }
        /// <summary>
        /// Sends a write request for one attribute of an object on a field device and waits for the
        /// gateway's answer. The result is 0 on success, 930 while the mailbox is still busy, 931
        /// when the gateway reports failure, -303 on timeout, or a transport code from a failed
        /// register access.
        /// </summary>
        int WriteObjectAttribute(object downPayloadData)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            object ioRcvAPDU = new FN110_EN_I_APDU_REV_Header();

            // The length given for the header read is the marshalled size of
            // FN110_EN_I_APDU_REV_Header. The polling loop below uses the same size.
            ret = ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                      CommonData.RcvAPDUStatusOffSet,
                                      System.Runtime.InteropServices.Marshal.SizeOf(ioRcvAPDU),
                                      typeof(FN110_EN_I_APDU_REV_Header).ToString(), ref ioRcvAPDU);
            if (ret != 0)
            {
                return ret;
            }

            //检查前一次请求是否处理完成
            if (((FN110_EN_I_APDU_REV_Header)ioRcvAPDU).status == CommonData.APDURCVSTAT_SETREQUEST)
            {
                // The previous request is still in the set state. Nothing is written, and the
                // mailbox is left alone.
                return 930;
            }
            else
            {
                // Each field is unboxed from the payload and cast to byte. In the default
                // unchecked context only the low byte is kept, so a deviceUniq of 300 is sent as
                // 44. A payload of any other type throws InvalidCastException out of this method.
                FN110_EN_I_APDU_SEND ioSendAPDU = CreatAPDUSendParamter(
                    (byte)((FN110OpDataDefine.CmdToGwWriteObjectPara)downPayloadData).deviceUniq,
                    (byte)((FN110OpDataDefine.CmdToGwWriteObjectPara)downPayloadData).tsapID,
                    (byte)((FN110OpDataDefine.CmdToGwWriteObjectPara)downPayloadData).objectID,
                    (byte)((FN110OpDataDefine.CmdToGwWriteObjectPara)downPayloadData).attributeID,
                    ASLServiceType.ASL_WRITE_SERVICE,
                    ((FN110OpDataDefine.CmdToGwWriteObjectPara)downPayloadData).writePara,
                    ((FN110OpDataDefine.CmdToGwWriteObjectPara)downPayloadData).writeParaLength);

                // The sequence number is taken before the byte-order adjustment. That keeps it in
                // host order, matching the header read back below, which ReadBlockOfRegister has
                // already adjusted.
                byte seqNum = ioSendAPDU.seqNum;
                ioSendAPDU = (FN110_EN_I_APDU_SEND)AdjuestBigLittleEdianOfData(ioSendAPDU);

                // The whole SendAPDULength area is written in one block. A failed write returns
                // before any polling starts.
                ret = communicatorModbus.WriteMonoblockToRegister(CommonData.OpModbusDeviceAddress,
                                                                  RegisterType.HoldingRegister,
                                                                  CommonData.SendAPDUOffSet,
                                                                  CommonData.SendAPDULength,
                                                                  CommonAlgorithm.GetByteArray(ioSendAPDU),
                                                                  ref errCode);
                if (ret != 0)
                {
                    return ret;
                }

                DateTime StartTime = DateTime.Now;
                // Starting in the waiting state makes the loop run at least once. The state only
                // changes when the header's seqNum matches this request, so replies to other
                // requests are ignored. Polling is once per second, up to APDUSendTimeout (300 s),
                // and then -303 is returned.
                Byte state = CommonData.APDURCVSTAT_WAITINGFORSET;
                while ((state == CommonData.APDURCVSTAT_SETREQUEST) ||
                       (state == CommonData.APDURCVSTAT_WAITINGFORSET))
                {
                    // The limit is tested before each read, so the last round can start just under
                    // 300 s and still add one read and one pause.
                    if (TimeSpan.FromSeconds(APDUSendTimeout) < (DateTime.Now - StartTime))
                    {
                        //超时退出
                        return -303;
                    }

                    ret = ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                       CommonData.RcvAPDUStatusOffSet,
                                       System.Runtime.InteropServices.Marshal.SizeOf(ioRcvAPDU),
                                       typeof(FN110_EN_I_APDU_REV_Header).ToString(), ref ioRcvAPDU);
                    if (ret != 0)
                    {
                        return ret;
                    }

                    if (((FN110_EN_I_APDU_REV_Header)ioRcvAPDU).seqNum == seqNum)
                    {
                        state = ((FN110_EN_I_APDU_REV_Header)ioRcvAPDU).status;
                    }

                    // The pause also runs after the matching status arrives, so even a fast reply
                    // costs one more second before the loop sees the new state.
                    Thread.Sleep(1000);
                }

                // Any final state other than received, such as an error status from the gateway,
                // is reported as 931. A failed read of the reply data returns that read's own code
                // instead.
                if (state == CommonData.APDURCVSTAT_RCVED)
                {
                    byte[] data = new byte[0];
                    // The reply comes from a separate data area of fixed length RcvAPDULength, not
                    // from the header that was polled.
                    ret = communicatorModbus.ReadMonoblockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                              CommonData.RcvAPDUDataOffSet,
                                              CommonData.RcvAPDULength,
                                              ref data,
                                              ref errCode);
                    if (ret == 0)
                    {
                        // GetResultOfWriteSDURcv judges the reply bytes, and a false result turns
                        // a successful register read into 931.
                        if (ASLProcessor.GetResultOfWriteSDURcv(data) == false)
                        {
                            ret = 931;
                        }
                    }
                }
                else
                {
                    ret = 931;
                }


                return ret;
            }
        }

        /// <summary>
        /// Sends a read request for one object attribute and, on success, returns its value in
        /// upPayloadData as a ReadObjectAttrData. It uses the same handshake as
        /// WriteObjectAttribute: busy check, request write, polling by sequence number, then a read
        /// of the reply area.
        /// </summary>
        int ReadObjectAttribute(object downPayloadData, ref object upPayloadData)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            object ioRcvAPDU = new FN110_EN_I_APDU_REV_Header();

            ret = ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                      CommonData.RcvAPDUStatusOffSet,
                                      System.Runtime.InteropServices.Marshal.SizeOf(ioRcvAPDU),
                                      typeof(FN110_EN_I_APDU_REV_Header).ToString(), ref ioRcvAPDU);
            if (ret != 0)
            {
                return ret;
            }

            //检查前一次请求是否处理完成
            if (((FN110_EN_I_APDU_REV_Header)ioRcvAPDU).status == CommonData.APDURCVSTAT_SETREQUEST)
            {
                return 930;
            }
            else
            {
                // The payload must be CmdToGwReadObjectPara, and each field is cut to one byte. No
                // write parameters are passed, so the SDU carries only the attribute id, built by
                // CreateReadSDUSend.
                FN110_EN_I_APDU_SEND ioSendAPDU = CreatAPDUSendParamter(
                    (byte)((FN110OpDataDefine.CmdToGwReadObjectPara)downPayloadData).deviceUniq,
                    (byte)((FN110OpDataDefine.CmdToGwReadObjectPara)downPayloadData).tsapID,
                    (byte)((FN110OpDataDefine.CmdToGwReadObjectPara)downPayloadData).objectID,
                    (byte)((FN110OpDataDefine.CmdToGwReadObjectPara)downPayloadData).attributeID,
                    ASLServiceType.ASL_READ_SERVICE);

                // The sequence number is taken before the byte-order adjustment. That keeps it in
                // host order, matching the header read back below, which ReadBlockOfRegister has
                // already adjusted.
                byte seqNum = ioSendAPDU.seqNum;
                ioSendAPDU = (FN110_EN_I_APDU_SEND)AdjuestBigLittleEdianOfData(ioSendAPDU);

                ret = communicatorModbus.WriteMonoblockToRegister(CommonData.OpModbusDeviceAddress,
                                                                  RegisterType.HoldingRegister,
                                                                  CommonData.SendAPDUOffSet,
                                                                  CommonData.SendAPDULength,
                                                                  CommonAlgorithm.GetByteArray(ioSendAPDU),
                                                                  ref errCode);
                if (ret != 0)
                {
                    return ret;
                }

                DateTime StartTime = DateTime.Now;
                // Starting in the waiting state makes the loop run at least once. The state only
                // changes when the header's seqNum matches this request, so replies to other
                // requests are ignored. Polling is once per second, up to APDUSendTimeout (300 s),
                // and then -303 is returned.
                Byte state = CommonData.APDURCVSTAT_WAITINGFORSET;
                while ((state == CommonData.APDURCVSTAT_SETREQUEST) ||
                       (state == CommonData.APDURCVSTAT_WAITINGFORSET))
                {
                    if (TimeSpan.FromSeconds(APDUSendTimeout) < (DateTime.Now - StartTime))
                    {
                        //超时退出
                        return -303;
                    }

                    ret = ReadBlockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                       CommonData.RcvAPDUStatusOffSet,
                                       System.Runtime.InteropServices.Marshal.SizeOf(ioRcvAPDU),
                                       typeof(FN110_EN_I_APDU_REV_Header).ToString(), ref ioRcvAPDU);
                    if (ret != 0)
                    {
                        return ret;
                    }

                    if (((FN110_EN_I_APDU_REV_Header)ioRcvAPDU).seqNum == seqNum)
                    {
                        state = ((FN110_EN_I_APDU_REV_Header)ioRcvAPDU).status;
                    }

                    // As in WriteObjectAttribute, one more second passes after the matching status
                    // before the loop exits.
                    Thread.Sleep(1000);
                }

                // Any final state other than received is reported as 931. A failed read of the
                // reply data returns that read's own code instead.
                if (state == CommonData.APDURCVSTAT_RCVED)
                {
                    byte[] data = new byte[0];
                    // In the received state the reply data area is read in one fixed-length block.
                    // GetResultOfReadSDURcv then extracts the attribute bytes into command.
                    ret = communicatorModbus.ReadMonoblockOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                                                  CommonData.RcvAPDUDataOffSet,
                                                                  CommonData.RcvAPDULength,
                                                                  ref data,
                                                                  ref errCode);
                    if (ret == 0)
                    {
                        byte[] command = new byte[0];
                        if (ASLProcessor.GetResultOfReadSDURcv(data, ref command))
                        {
                            FN110OpDataDefine.ReadObjectAttrData ro = new FN110OpDataDefine.ReadObjectAttrData();

                            // The reply is cut to ObjectAttrMaxSize, or zero-padded up to it. For
                            // example, with a maximum of 16 and a 5-byte reply, bytes 5 to 15 of
                            // objAttr stay 0.
                            int length = command.Length < CommonData.CmdToGwReadObjectPara.ObjectAttrMaxSize
                                    ? command.Length : CommonData.CmdToGwReadObjectPara.ObjectAttrMaxSize;
                            ro.objAttr = new byte[CommonData.CmdToGwReadObjectPara.ObjectAttrMaxSize];
                            Array.Copy(command, ro.objAttr, length);
                            // upPayloadData is replaced only on success. On every error path the
                            // caller's object is left as it was.
                            upPayloadData = ro;
                        }
                        else
                        {
                            ret = 931;
                        }
                    }
                }
                else
                {
                    ret = 931;
                }


                return ret;
            }
        }
        /// <summary>
        /// Fills the request header and the SDU payload. Each call uses up one sequence number,
        /// even if the request is never written afterwards.
        /// </summary>
        FN110_EN_I_APDU_SEND CreatAPDUSendParamter(byte deviceID, byte TSAPID, byte objectID,
                                                   byte attributeID, ASLServiceType serviceType,
                                                   byte[] writeParam = null, int writeParamLength = 0)
        {
            FN110_EN_I_APDU_SEND outAps = NewFN110Data.NewFN110_EN_I_APDU_SEND();
            outAps.seqNum = GetNewSeqNumber();
            outAps.dstDevID = deviceID;
            outAps.dstTSAPID = TSAPID;
            outAps.dstObjID = objectID;
            // attributeID is not a header field. It travels only inside the SDU built below.
            outAps.serviceType = (byte)serviceType;

            //Asl step output
            byte[] aslData = new byte[0];

            // A service type other than read or write leaves aslData empty, which gives an SDU
            // length of 0.
            switch (serviceType)
            {
                case ASLServiceType.ASL_READ_SERVICE:
                    aslData = ASLProcessor.CreateReadSDUSend(attributeID);
                    break;
                case ASLServiceType.ASL_WRITE_SERVICE:
                    // A write without parameters leaves aslData empty, so sduLength becomes 0 and
                    // no SDU bytes are copied.
                    if (writeParam != null)
                    {
                        aslData = ASLProcessor.CreateWriteSDUSend(attributeID, writeParam, writeParamLength);
                    }
                    break;
            }
            // The SDU is cut to APDUSENDMAXSIZE, so a longer ASL payload is sent truncated, not
            // rejected. The byte cast is only reached when the length is below the maximum.
            outAps.sduLength =
                aslData.Length < CommonData.APDUSENDMAXSIZE ? (byte)aslData.Length : CommonData.APDUSENDMAXSIZE;
            // Exactly sduLength bytes are copied. The rest of sduSend keeps whatever
            // NewFN110_EN_I_APDU_SEND put there.
            Array.Copy(aslData, 0, outAps.sduSend, 0, outAps.sduLength);
            return outAps;
        }

        /// <summary>
        /// Returns the current number and then advances it, so the first request after start-up
        /// uses 0.
        /// </summary>
        byte GetNewSeqNumber()
        {
            byte seqNum = seqNumber;
            seqNumber++;
            return seqNum;
        }
        /// <summary>
        /// Shared by every instance of this class. It wraps from 255 back to 0, so a stale reply
        /// from 256 requests earlier carries the same number as the current one.
        /// </summary>
        static byte seqNumber;
        /// <summary>
        /// 复位能量
        /// </summary>
        int ResetEnergyLeft(Int32 DeviceID)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = AIOTCommon.ApiControlErr.OK;
            // The request reuses the fixed TSAP, object and reset attribute ids from CommonData.
            // Only the device id changes from call to call.
            FN110OpDataDefine.CmdToGwWriteObjectPara cmdToGwWriteObjPara = FN110OpDataDefine.NewCmdToGwWriteObjectPara();
            cmdToGwWriteObjPara.deviceUniq = DeviceID;
            cmdToGwWriteObjPara.tsapID = CommonData.CmdToGwWriteObjectPara._tsapID;
            cmdToGwWriteObjPara.objectID = CommonData.CmdToGwWriteObjectPara._objectID;
            cmdToGwWriteObjPara.attributeID = CommonData.CmdToGwWriteObjectPara._resetAttributeID;
            cmdToGwWriteObjPara.writeParaLength = 1;
            // The single parameter byte is fixed at 1.
            cmdToGwWriteObjPara.writePara[0] = 1;//这个值是固定的，参考老版框图的资料

            // WriteObjectAttribute blocks while it polls, so this command can take about 300 s to
            // return.
            ret = WriteObjectAttribute(cmdToGwWriteObjPara);
            // Every failure, including a -303 timeout, becomes 932. For that reason the reset
            // never changes isConnectionOK.
            if (ret != ApiControlErr.OK)
            {
                ret = 932;
            }
            return ret;
        }

        int TurnToOffline()
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = AIOTCommon.ApiControlErr.OK;
            FN110_EN_I_OFFLINE cmd = new FN110_EN_I_OFFLINE();
            cmd.offlineMode = CommonData.MagicNumber;
            cmd.offlineMethod = CommonData.SwitchOfflineCMD;
            // The command structure is converted to the Modbus byte order before it is serialised
            // into the register block.
            cmd = (FN110_EN_I_OFFLINE)AdjuestBigLittleEdianOfData(cmd);

            //保存离线命令
            ret = communicatorModbus.WriteMonoblockToRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister
                , CommonData.TriggerOfflineBaseOffset
                , CommonData.TriggerOfflineLength
                , CommonAlgorithm.GetByteArray(cmd), ref  errCode);
            // The mode is polled only after the command write succeeded. A failed write returns
            // its own code at once.
            if (ret == AIOTCommon.ApiControlErr.OK)
            {
                //检查更改是否完成
                ret = CheckGWMode(CommonData.EDGEWAY_MODE_OFFLINECOMPLETE);
            }

            return ret;
        }

        /// <summary>
        /// Polls the low byte of the gateway status register until it equals expectMode. gwMode
        /// starts at 0, so an expectMode of 0 returns 0 without any read. A failed read ends the
        /// loop with that read's code.
        /// </summary>
        int CheckGWMode(byte expectMode)
        {
            int ret = 0;
            byte gwMode = 0;
            DateTime StartTime = DateTime.Now;
            DateTime Now = DateTime.Now;
            // Reads follow each other with no pause until the mode matches, a read fails, or
            // ReadStatusTimeout (60 s) passes, which returns -303.
            while ((ret == 0) && (gwMode != expectMode))
            {
                ret = ReadOneByteOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                            CommonData.GWStatusBaseOffset, BytePosInRegister.LowByte, ref gwMode);
                Now = DateTime.Now;
                // The limit is tested after each read, so a read that matched but finished after
                // 60 s still returns -303.
                if (TimeSpan.FromSeconds(ReadStatusTimeout) < (Now - StartTime))
                {
                    ret = -303;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Asks the gateway to upload device information and waits for the upload-OK status.
        /// ApplyConfig below runs the same sequence with the apply command.
        /// </summary>
        int StartDownload()
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            // The command write must succeed before the status is polled. The expected status
            // differs between upload and apply.
            ret = ConfigurationDownload(CommonData.CONFIGURATION_UPLOAD_DEVICE_INFO);
            if (ret == ApiControlErr.OK)
            {
                ret = CheckConfApplyStatus(CommonData.CONFIGURATION_DEVICE_UPLOAD_OK);
            }
            return ret;
        }
        /// <summary>
        /// Writes CONFIGURATION_DOWNLOAD_APPLY and then waits for CONFIGURATION_APPLY_OK in the
        /// same status byte that StartDownload polls.
        /// </summary>
        int ApplyConfig()
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            ret = ConfigurationDownload(CommonData.CONFIGURATION_DOWNLOAD_APPLY);
            if (ret == ApiControlErr.OK)
            {
                ret = CheckConfApplyStatus(CommonData.CONFIGURATION_APPLY_OK);
            }
            return ret;
        }

        /// <summary>
        /// Writes the magic number and the command into the configuration download area. The caller
        /// polls the status byte afterwards.
        /// </summary>
        int ConfigurationDownload(byte CMD)
        {
            FN110_EN_I_CONFIGURATION_DOWNLOAD cmd = new FN110_EN_I_CONFIGURATION_DOWNLOAD();
            cmd.magic = CommonData.MagicNumber;
            cmd.CMD =CMD;
            cmd = (FN110_EN_I_CONFIGURATION_DOWNLOAD)AdjuestBigLittleEdianOfData(cmd);

            return communicatorModbus.WriteMonoblockToRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister
                , CommonData.ConfigurationDownloadBaseOffset
                , CommonData.ConfigurationDownloadLength
                , CommonAlgorithm.GetByteArray(cmd), ref  errCode);
        }

        /// <summary>
        /// Polls the high byte of the register at DBConfigurationStatusBaseOffset. An
        /// expectedStatus of 0 returns 0 without reading, because the loop condition is already
        /// false.
        /// </summary>
        int CheckConfApplyStatus(byte expectedStatus)
        {
            int ret = 0;
            byte confApplyStatus = 0;
            DateTime StartTime = DateTime.Now;
            // The status is taken from the high byte of the register. The loop ends on the
            // expected status, a read error, the 60 s timeout, or CONFIGURATION_UPLOAD_ERR, and
            // the last two both return -303.
            while ((ret == 0) && (confApplyStatus != expectedStatus))
            {
                ret = ReadOneByteOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                            CommonData.DBConfigurationStatusBaseOffset, BytePosInRegister.HighByte, ref confApplyStatus);
                // A failed read leaves confApplyStatus at its last value, so the error check below
                // tests the previous good status. The loop then ends because ret is no longer 0.
                if (TimeSpan.FromSeconds(ReadStatusTimeout) < (DateTime.Now - StartTime))
                {
                    ret = -303;
                    break;
                }
                else if (confApplyStatus == CommonData.CONFIGURATION_UPLOAD_ERR)
                {
                    ret = -303;// 根据老框图，此处为设备接收失败
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The gateway restart uses the same reset area as the device restarts, with
        /// CmdToGWResetParaID in the device id field and ResetGWCMD as the command.
        /// </summary>
        int RestartGW()
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return RestartDevice(CommonData.CmdToGWResetParaID, CommonData.ResetGWCMD);
        }

        /// <summary>
        /// If deviceNum is larger than the number of entries in deviceID, the indexer throws, and
        /// this method does not catch it.
        /// </summary>
        int RestartDevices(FN110OpDataDefine.CmdToResetPara cmdToResetPara)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;

            // Every device is restarted even if an earlier one fails. Only the last result is
            // returned. A deviceNum of 0 sends nothing and returns 0.
            for (int i = 0; i < cmdToResetPara.deviceNum; i++)
            {
                ret = RestartDevice(cmdToResetPara.deviceID[i], cmdToResetPara.resetMode);
            }
            return ret;
        }

        /// <summary>
        /// Builds one reset command and writes it to the fixed ResetBaseOffset area. No status is
        /// polled afterwards, so the result is only the code of the register write.
        /// </summary>
        int RestartDevice(byte deviceID, byte CMD)
        {
            FN110_EN_I_RESTART cmd = new FN110_EN_I_RESTART();
            cmd.magic = CommonData.MagicNumber;
            cmd.deviceID = deviceID;
            cmd.CMD = CMD;
            cmd = (FN110_EN_I_RESTART)AdjuestBigLittleEdianOfData(cmd);
            return communicatorModbus.WriteMonoblockToRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister
                                                   , CommonData.ResetBaseOffset
                                                   , CommonData.ResetLength
                                                   , CommonAlgorithm.GetByteArray(cmd), ref  errCode);
        }

        /// <summary>
        /// No type check is made on gwInfo. Whatever object is passed is converted according to its
        /// runtime type and then serialised into ConcGeneralSettingsLength.
        /// </summary>
        int WriteGeneralSettings(object gwInfo)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            // The byte order is converted before serialising, because the gateway expects
            // CommonData.EdianTypeOfModbusData order.
            gwInfo = AdjuestBigLittleEdianOfData(gwInfo);
            return communicatorModbus.WriteMonoblockToRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister
                                                   , CommonData.ConcGeneralSettingsBaseOffset
                                                   , CommonData.ConcGeneralSettingsLength
                                                   , CommonAlgorithm.GetByteArray(gwInfo), ref  errCode);
        }

        /// <summary>
        /// The device table is written as one AllDevicesLength block. When the object is an
        /// FN110_EN_C_DEVICE, its joinDevices entries are converted as well.
        /// </summary>
        int WriteDeviceSettings(object devices)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            devices = AdjuestBigLittleEdianOfData(devices);
            return communicatorModbus.WriteMonoblockToRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister
                                                   , CommonData.ConcDeviceBaseOffset
                                                   , CommonData.AllDevicesLength
                                                   , CommonAlgorithm.GetByteArray(devices), ref  errCode);
        }

        /// <summary>
        /// For an FN110_EN_C_CF, both the entries and their nested obj items are converted before
        /// the table is written at ConcCFBaseOffset.
        /// </summary>
        int WriteCFInfo(object cfFiles)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            cfFiles = AdjuestBigLittleEdianOfData(cfFiles);
            return communicatorModbus.WriteMonoblockToRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister
                                                   , CommonData.ConcCFBaseOffset
                                                   , CommonData.AllCFLength
                                                   , CommonAlgorithm.GetByteArray(cfFiles), ref  errCode);
        }

        /// <summary>
        /// For an FN110_EN_C_CONCENTRATOR_OBJECT, each entry and its subItems are converted before
        /// the write at ConcObjBaseOffset.
        /// </summary>
        int WriteCoObjInfo(object concentratorObj)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            concentratorObj = AdjuestBigLittleEdianOfData(concentratorObj);
            return communicatorModbus.WriteMonoblockToRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister
                                                   , CommonData.ConcObjBaseOffset
                                                   , CommonData.AllConcObjLength
                                                   , CommonAlgorithm.GetByteArray(concentratorObj), ref  errCode);
        }	
        


        /// <summary>
        /// The firmware size is announced with GWFIRMWARE_UPDATE. The method then waits until the
        /// gateway reports it is ready for packets, and only after that can DownloadFirmForGW pages
        /// be sent.
        /// </summary>
        int StartDownloadFirmForGW(uint length)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;
            // The announce step sends GWFIRMWARE_UPDATE, whereas the ExecApplyGWFirmware command
            // path calls ApplyGWFirmware with 2.
            ret = ApplyGWFirmware(length, CommonData.GWFIRMWARE_UPDATE);
            if (ret == ApiControlErr.OK)
            {
                ret = CheckGWFirmApplyStatus(CommonData.GWFIRMWARE_WAIT_FOR_PKT);
            }
            return ret;
        }

        /// <summary>
        /// Writes the magic number, the size and the command into the GWApplyFirmBaseOffset area
        /// after converting byte order. It does not wait for any status, so a caller that needs one
        /// has to poll separately.
        /// </summary>
        int ApplyGWFirmware(uint length,byte cmd)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            FN110_EN_I_GWFWAPPLY cmdApplyGWFW = NewFN110Data.NewFN110_EN_I_GWFWAPPLY();
            cmdApplyGWFW.magic = CommonData.MagicNumber;
            cmdApplyGWFW.firmwareSize = length;
            cmdApplyGWFW.cmd = cmd;
            cmdApplyGWFW = (FN110_EN_I_GWFWAPPLY)AdjuestBigLittleEdianOfData(cmdApplyGWFW);

            return communicatorModbus.WriteMonoblockToRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister
                            , CommonData.GWApplyFirmBaseOffset
                            , CommonData.GWApplyFirmLength
                            , CommonAlgorithm.GetByteArray(cmdApplyGWFW), ref  errCode);
        }

        int DownloadFirmForGW(FN110_EN_I_GWFIRMDL firmPara)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            firmPara = (FN110_EN_I_GWFIRMDL)AdjuestBigLittleEdianOfData(firmPara);

            // The write length is the header plus the page payload. For example, with a 4-byte
            // header and a 250-byte page, 254 bytes are sent in one block.
            int length = CommonData.GWDownFirmHeaderLength + firmPara.pageData.Length;
            byte[] req = new byte[length];
            // BitConverter emits host byte order. Only the first two bytes of each value are
            // copied, so the fields are swapped by the adjustment above before they are packed
            // here.
            Array.Copy(BitConverter.GetBytes(firmPara.pageIndex), req, 2);
            Array.Copy(BitConverter.GetBytes(firmPara.magicNo), 0, req, 2, 2);
            // The page payload follows right after the header. Every page goes to the same
            // GWFirmCommonBaseOffset, so pages are told apart only by pageIndex.
            Array.Copy(firmPara.pageData, 0, req, CommonData.GWDownFirmHeaderLength, firmPara.pageData.Length);

            // No status is checked after a page write. The return value is the register write's
            // own code.
            return communicatorModbus.WriteMonoblockToRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister
                                                        , CommonData.GWFirmCommonBaseOffset
                                                        , length
                                                        , req, ref  errCode);
        }

        /// <summary>
        /// Works like CheckConfApplyStatus, but on the low byte at DBGWFirmApplyStatusBaseOffset.
        /// An expectedStatus of 0 returns 0 without reading.
        /// </summary>
        int CheckGWFirmApplyStatus(byte expectedStatus)
        {
            int ret = 0;
            byte gwFirmApplyRestult = 0;
            DateTime StartTime = DateTime.Now;
            // The status is taken from the low byte. The loop ends on the expected status, a read
            // error, the 60 s timeout, or GWFIRMWARE_ERROR, and the last two both return -303.
            while ((ret == 0) && (gwFirmApplyRestult != expectedStatus))
            {
                ret = ReadOneByteOfRegister(CommonData.OpModbusDeviceAddress, RegisterType.HoldingRegister,
                                            CommonData.DBGWFirmApplyStatusBaseOffset, BytePosInRegister.LowByte, ref gwFirmApplyRestult);
                if (TimeSpan.FromSeconds(ReadStatusTimeout) < (DateTime.Now - StartTime))
                {
                    ret = -303;
                    break;
                }
                else if (gwFirmApplyRestult == CommonData.GWFIRMWARE_ERROR)
                {
                    ret = -303;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// The read length is the marshalled size of FN110_DebugLog_MinMaxPageIndex, so a change to
        /// that structure's layout changes how much is read.
        /// </summary>
        int ReadMinMaxPageIndexOfGWDebugLog(ref object minMaxPageIndex)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return ReadBlockOfRegister(CommonData.OpModbusDeviceAddress
                                            , RegisterType.HoldingRegister
                                            , CommonData.DebugLogMinMaxPageIndexBaseOffset
                                            , System.Runtime.InteropServices.Marshal.SizeOf(typeof(FN110_DebugLog_MinMaxPageIndex))
                                            , typeof(FN110_DebugLog_MinMaxPageIndex).ToString()
                                            , ref minMaxPageIndex);
        }

        /// <summary>
        /// Writes the page index that ReadOnePageOfGWDebugLog checks later. There is no wait here
        /// for the gateway to switch pages.
        /// </summary>
        int WritePageIndexOfGWDebugLog(object pageIndex)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            FN110_EN_I_LOGPAGE logPageIndex = NewFN110Data.NewEN_I_LOGPAGE();
            // pageIndex must box a UInt16. Any other boxed type throws here.
            logPageIndex.logPageIndex = (UInt16)pageIndex;
            logPageIndex = (FN110_EN_I_LOGPAGE)AdjuestBigLittleEdianOfData(logPageIndex);
            return communicatorModbus.WriteMonoblockToRegister(CommonData.OpModbusDeviceAddress
                                                                     , RegisterType.HoldingRegister
                                                                     , CommonData.DebugLogPageIndexBaseOffset
                                                                     , CommonData.DebugLogPageIndexLength
                                                                     , CommonAlgorithm.GetByteArray(logPageIndex), ref  errCode);
        }

        int ReadOnePageOfGWDebugLog(object pageIndex, ref object pageData)
        {
            Logger.Putlog("FN110 Modbus: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            int ret = 0;

            // This header at DebugLogPageDataBaseOffset holds the page index the gateway currently
            // exposes. It is compared with the requested index before any page data is read.
            object devNum = new FN110_DebugLog_PageIndex();//2字节
            ret = ReadBlockOfRegister(CommonData.OpModbusDeviceAddress
                                        , RegisterType.HoldingRegister
                                        , CommonData.DebugLogPageDataBaseOffset
                                        , System.Runtime.InteropServices.Marshal.SizeOf(devNum)
                                        , typeof(FN110_DebugLog_PageIndex).ToString()
                                        , ref devNum);
            // The page is read only when the gateway already shows the requested page index. If it
            // shows another page, the method returns 0 and leaves pageData untouched, so the
            // caller cannot tell from the return value alone. The page index has to be written
            // first through WritePageIndexOfGWDebugLog.
            if ((0 == ret) && (((FN110_DebugLog_PageIndex)devNum).pageIndex == (ushort)pageIndex))
            {
                //这里读分开两部分，原因为一次读取连续寄存器时，超过125个会出错
                //因为我们的数据结构有256字节，所以分为两部分读取。
                object logDataPart1OfPage = NewFN110Data.NewDebugLogDataPart1OfOnePage();
                // The first part starts at DebugLogPageDataPlus2BaseOffset and is 250 long, which
                // matches the 250 bytes copied out of it.
                ret = ReadBlockOfRegister(CommonData.OpModbusDeviceAddress
                                            , RegisterType.HoldingRegister
                                            , CommonData.DebugLogPageDataPlus2BaseOffset
                                            , 250
                                            , typeof(FN110_DebugLog_OnePageData_Part1).ToString()
                                            , ref logDataPart1OfPage);
                // If the first part fails, pageData is untouched. If only the second part fails,
                // bytes 0 to 249 are already filled while the return code reports the failure.
                if (0 == ret)
                {
                    // pageData must be a byte[] of at least 256 bytes allocated by the caller.
                    // Bytes 0 to 249 come from the first block and bytes 250 to 255 from the
                    // second block.
                    Array.Copy(((FN110_DebugLog_OnePageData_Part1)logDataPart1OfPage).logPageData, (byte[])pageData, 250);
                    object logDataPart2OfPage = NewFN110Data.NewDebugLogDataPart2OfOnePage();
                    // The second block is the 6 bytes that complete the 256-byte page, 250 + 6.
                    ret = ReadBlockOfRegister(CommonData.OpModbusDeviceAddress
                                                , RegisterType.HoldingRegister
                                                , 1282
                                                , 6
                                                , typeof(FN110_DebugLog_OnePageData_Part2).ToString()
                                                , ref logDataPart2OfPage);
                    if (0 == ret)
                    {
                        Array.Copy(((FN110_DebugLog_OnePageData_Part2)logDataPart2OfPage).logPageData
                                                    , 0, (byte[])pageData, 250, 6);
                    }
                }
            }

            return ret;
        }
        #endregion

        #region Common Functions 
        /// <summary>
        /// 读取寄存器中的一个字节，pos表明读取高字节还是低字节
        /// </summary>
        /// <param name="modbusDevAddr">Modbus设备地址</param>
        /// <param name="type">寄存器类型</param>
        /// <param name="offset">寄存器地址</param>
        /// <param name="pos">字节位置</param>
        /// <param name="value">读取的字节</param>
        /// <returns></returns>
        int ReadOneByteOfRegister(byte modbusDevAddr, RegisterType type, int offset, BytePosInRegister pos, ref byte value)
        {
            // The device address is stored on the shared communicator and stays set for later
            // calls that do not set it again.
            communicatorModbus.ModbusDevAddr = modbusDevAddr;
            // This reads one byte with range 0 to 255 from the chosen half of one register.
            BasicVarType basicVarType = new Uint8Type(type, offset, 1,
                                                      pos,
                                                      Uint8Info.FN110_ChanIDFlag, string.Empty, 0, 255);
            // Reads a single variable rather than a block. value is written only on success, and
            // the polling loops rely on that to keep their last value after a failed read.
            int ret = communicatorModbus.ReadSingleVarFromHoldingRegisters(ref basicVarType, ref errCode);
            if (ret == 0)
            {
                value = ((Uint8Type)basicVarType).ByteValue;
            }
            return ret;
        }

        /// <summary>
        /// 从寄存器读取单块数据。
        /// 读取到寄存器存储的字节流，再按透传时定义的数据类别（定义时应该为结构体类型）
        /// 从字节流截取数据，放在结构体中，并进行大小端适配。
        /// 数据类型只能为结构体
        /// </summary>
        /// <param name="modbusDevAddr">Modbus设备地址</param>
        /// <param name="type">寄存器类型</param>
        /// <param name="offset">寄存器块地址</param>
        /// <param name="size">读取长度</param>
        /// <param name="dataType">数据类型（结构体）</param>
        /// <param name="data">读取数据</param>
        /// <returns></returns>
        int ReadBlockOfRegister(byte modbusDevAddr, RegisterType type, int offset, int size, string dataType, ref object data)
        {
            // dataType is the full type name from Type.ToString, and GetStructureData receives it
            // as the structure to build from the raw bytes.
            int ret = 0;
            byte[] dataByteArray = new byte[0];

            try
            {
                // An exception anywhere in the read, parse or adjust is logged, and the method
                // returns a non-zero failure code.
                ret = communicatorModbus.ReadMonoblockOfRegister(modbusDevAddr, type, offset, size, ref dataByteArray, ref errCode);
                
                if (ret == 0)
                {
                    ret = CommonAlgorithm.GetStructureData(dataType, ref data, dataByteArray);
                }
                if (0 == ret)
                {
                    // The adjustment runs only after a successful parse, so on failure data keeps
                    // the value the caller passed in.
                    data = AdjuestBigLittleEdianOfData(data);
                }
            }
            catch (Exception ex)
            {
                // Exceptions become -1, which is not one of the codes SetIsConnectionOK reacts to,
                // so an exception on its own never clears isConnectionOK.
                ret = -1;
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(ex.Message, LogLevel.Debug);
                Logger.Putlog(ex.StackTrace, LogLevel.Debug);
            }

            return ret;
        }

        /***** 注意处理顺序 先变头字段 再变体**/

        void AdjustFN110_EN_C_DEVICE(ref FN110_EN_C_DEVICE data)
        {
            // Elements are converted one at a time and stored back into the collection.
            // AdjuestBigLittleEdianOfData never copies its local variable back into data, so the
            // result reaches the returned object only through this shared collection.
            for (int i = 0; i < data.joinDevices.Count(); i++)
            {
                data.joinDevices[i] = (FN110_EN_C_DEVICE.JoinDeviceInfo)DataAdjuestment.AdjuestBigLittleEdian((object)data.joinDevices[i], CommonData.EdianTypeOfModbusData);
            }
        }
        void AdjustFN110_EN_C_CF(ref FN110_EN_C_CF data)
        {
            for (int i = 0; i < data.cfFiles.Count(); i++)
            {
                // Each CF entry is converted and stored first, and then its obj items are
                // converted. For example, 2 entries with 3 objects each give 2 entry conversions
                // followed by 6 object conversions.
                data.cfFiles[i] = (FN110_EN_C_CF.CFInfo)DataAdjuestment.AdjuestBigLittleEdian((object)data.cfFiles[i], CommonData.EdianTypeOfModbusData);
                for (int k = 0; k < data.cfFiles[i].obj.Count(); k++)
                {
                    data.cfFiles[i].obj[k] = (FN110_EN_C_CF.Object)DataAdjuestment.AdjuestBigLittleEdian((object)data.cfFiles[i].obj[k], CommonData.EdianTypeOfModbusData);
                }
            }
        }
        void AdjustFN110_EN_C_CONCENTRATOR_OBJECT(ref FN110_EN_C_CONCENTRATOR_OBJECT data)
        {
            for (int i = 0; i < data.concentratorInfos.Count(); i++)
            {
                // The same order is used here: each concentrator entry first, then each of its
                // subItems.
                data.concentratorInfos[i] = (FN110_EN_C_CONCENTRATOR_OBJECT.ConcentratorInfo)DataAdjuestment.AdjuestBigLittleEdian((object)data.concentratorInfos[i], CommonData.EdianTypeOfModbusData);
                for (int k = 0; k < data.concentratorInfos[i].subItems.Count(); k++)
                {
                    data.concentratorInfos[i].subItems[k] = (FN110_EN_C_CONCENTRATOR_OBJECT.ConcentratorInfo.ItemInfo)DataAdjuestment.AdjuestBigLittleEdian((object)data.concentratorInfos[i].subItems[k], CommonData.EdianTypeOfModbusData);
                }
            }
        }


        void AdjustFN110_EN_S_NEIGHBOR_STATUS(ref FN110_EN_S_NEIGHBOR_STATUS data)
        {
            for (int i = 0; i < data.neighborStatus.Count(); i++)
            {
                // Only the primary and secondary members of each neighbour entry are converted.
                // The entry as a whole is not passed to the adjuster.
                data.neighborStatus[i].primary = (FN110_EN_S_NEIGHBOR_STATUS.NeighborDeviceStatus)DataAdjuestment.AdjuestBigLittleEdian(data.neighborStatus[i].primary, CommonData.EdianTypeOfModbusData);
                data.neighborStatus[i].secondary = (FN110_EN_S_NEIGHBOR_STATUS.NeighborDeviceStatus)DataAdjuestment.AdjuestBigLittleEdian(data.neighborStatus[i].secondary, CommonData.EdianTypeOfModbusData);
            }
        }

        void AdjustFN110_EN_S_PUB_DATA(ref FN110_EN_S_PUB_DATA data)
        {
            for (int i = 0; i < data.pubData.Count(); i++)
            {
                // Each published data entry is converted first, then its proObj process objects.
                data.pubData[i] = (FN110_EN_S_PUB_DATA.PubData)DataAdjuestment.AdjuestBigLittleEdian((object)data.pubData[i], CommonData.EdianTypeOfModbusData);
                for (int k = 0; k < data.pubData[i].proObj.Count(); k++)
                {
                    data.pubData[i].proObj[k] = (FN110_EN_S_PUB_DATA.ProcessObject)DataAdjuestment.AdjuestBigLittleEdian((object)data.pubData[i].proObj[k], CommonData.EdianTypeOfModbusData);
                }
            }
        }

        void AdjustFN110_EN_S_DEVICE_STATUS(ref FN110_EN_S_DEVICE_STATUS data)
        {
            for (int i = 0; i < data.devStatus.Count(); i++)
            {
                data.devStatus[i] = (FN110_EN_S_DEVICE_STATUS.DevStatus)DataAdjuestment.AdjuestBigLittleEdian(data.devStatus[i], CommonData.EdianTypeOfModbusData);
                for (int k = 0; k < data.devStatus[i].uapAIBIList.Count(); k++)
                {
                    // Elements of uapAIBIList go through AdjuestUInt16 instead of the structure
                    // adjuster used for the entries.
                    data.devStatus[i].uapAIBIList[k] = DataAdjuestment.AdjuestUInt16(data.devStatus[i].uapAIBIList[k], CommonData.EdianTypeOfModbusData);
                }
            }
        }

        void AdjustFN110_EN_S_DEVICE_STATUS_SMALL(ref FN110_EN_S_DEVICE_STATUS_SMALL data)
        {
            for (int i = 0; i < data.devStatusSmall.Count(); i++)
            {
                // Each small device status entry gets one conversion, with no inner loop.
                data.devStatusSmall[i] = (FN110_EN_S_DEVICE_STATUS_SMALL.DevStatusSmall)DataAdjuestment.AdjuestBigLittleEdian((object)data.devStatusSmall[i], CommonData.EdianTypeOfModbusData);
            }
        }

        /// <summary>
        /// 最不得已的情况下，进行大小端适配
        /// </summary>
        /// <param name="data"></param>
        object AdjuestBigLittleEdianOfData(object data)
        {
            // The whole structure is adjusted first, then the nested arrays by type name. This
            // follows the rule above: header fields first, then the body. Types not listed below
            // get only the top-level adjustment.
            data = DataAdjuestment.AdjuestBigLittleEdian(data, CommonData.EdianTypeOfModbusData);
            // Exceptions in the nested step are logged and swallowed, and the caller then gets
            // data with the top-level conversion plus whichever elements were done before the
            // throw. Exceptions from the top-level call above are not caught here.
            try
            {
                //需要进行数据适配，先适配非数组数据，数组数据进行特殊处理。
                switch (data.GetType().Name)
                {
                    // Matching uses Type.Name, the short name without namespace. The boxed value
                    // is unboxed into a local before the nested pass.
                    case "FN110_EN_C_DEVICE":
                        FN110_EN_C_DEVICE dataC_Device = (FN110_EN_C_DEVICE)data;
                        AdjustFN110_EN_C_DEVICE(ref dataC_Device);
                        break;
                    case "FN110_EN_C_CF":
                        FN110_EN_C_CF dataC_CFInfo = (FN110_EN_C_CF)data;
                        AdjustFN110_EN_C_CF(ref dataC_CFInfo);
                        break;
                    case "FN110_EN_C_CONCENTRATOR_OBJECT":
                        FN110_EN_C_CONCENTRATOR_OBJECT dataC_CONCENTRATOR_OBJECT = (FN110_EN_C_CONCENTRATOR_OBJECT)data;
                        AdjustFN110_EN_C_CONCENTRATOR_OBJECT(ref dataC_CONCENTRATOR_OBJECT);
                        break;
                    case "FN110_EN_S_NEIGHBOR_STATUS":
                        FN110_EN_S_NEIGHBOR_STATUS dataS_NEIGHBOR_STATUS = (FN110_EN_S_NEIGHBOR_STATUS)data;
                        AdjustFN110_EN_S_NEIGHBOR_STATUS(ref dataS_NEIGHBOR_STATUS);
                        break;
                    case "FN110_EN_S_PUB_DATA":
                        FN110_EN_S_PUB_DATA dataPubData = (FN110_EN_S_PUB_DATA)data;
                        AdjustFN110_EN_S_PUB_DATA(ref dataPubData);
                        break;
                    case "FN110_EN_S_DEVICE_STATUS":
                        FN110_EN_S_DEVICE_STATUS dataS_DEVICE_STATUS = (FN110_EN_S_DEVICE_STATUS)data;
                        AdjustFN110_EN_S_DEVICE_STATUS(ref dataS_DEVICE_STATUS);
                        break;
                    case "FN110_EN_S_DEVICE_STATUS_SMALL":
                        FN110_EN_S_DEVICE_STATUS_SMALL dataS_DEVICE_STATUS_SMALL = (FN110_EN_S_DEVICE_STATUS_SMALL)data;
                        AdjustFN110_EN_S_DEVICE_STATUS_SMALL(ref dataS_DEVICE_STATUS_SMALL);
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(ex.Message, LogLevel.Debug);
                Logger.Putlog(ex.StackTrace, LogLevel.Debug);
            }
            // The same conversion runs in both directions, after parsing a read and before
            // serialising a write, with the same CommonData.EdianTypeOfModbusData setting.
            return data;
        }
        #endregion
        #endregion
    }
}
