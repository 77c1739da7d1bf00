/*
 * Builds request frames for a remote server, sends them through a CommunicationMgr socket link,
 * and turns the reply frames back into marshalled structures, byte buffers or status codes. Each
 * exchange follows one path: NewTransactionID picks an ID, DownloadDataToByteStream and
 * EncapsulatePayload build payloadToSend and record the operation type and code, the communicator
 * sends and blocks for the reply, and a decoder checks the echoed ID, response code and length
 * before copying data out. File and image transfers repeat this exchange per block of 100000
 * bytes. Results are 0 for success, -202 for a malformed reply, or a code mapped by
 * GetResponseSatus.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.IO.Compression;
using System.IO;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// 简要描述:数据解析转换类。
    /// </summary>
    public class MessageProcessor
    {
        /// <summary>
        /// Holds the address and port, as strings, that were last passed to ConnectToYFGW410Server,
        /// so that ReconectToYFGW410Server can dial the same endpoint again.
        /// </summary>
        public struct YFGW410ServerInfo
        {
            public string serverIP;//tcp/ip默认连接
            public string serverPort;//tcp/ip默认连接端口
        }

        /// <summary>
        /// Filled only by ConnectToYFGW410Server and read back by ReconectToYFGW410Server, so a
        /// reconnect needs an earlier call to ConnectToYFGW410Server.
        /// </summary>
        private YFGW410ServerInfo serverInfo;

        /// <summary>
        /// Each exchange builds this frame and passes it to SendDataToYF410 straight away, before
        /// any other call on this instance can rebuild it.
        /// </summary>
        public byte[] payloadToSend;
        /// <summary>
        /// Operation type and code of the last frame built. The decoders use them to choose how a
        /// reply's payload is parsed, so a decode must follow the encode of the request it answers.
        /// </summary>
        private byte opTypeTo410;
        private byte opCodeTo410;

        /**
         * Socket通信管理
         */
        public CommunicationMgr communicator;
        
        /// <summary>
        /// Request block reused by GetAndSaveBlock. Its block number and size are overwritten
        /// before each upload request.
        /// </summary>
        public UploadData uploadData;//上载进度块通知
        /// <summary>
        /// Header for a file download. DownloadFile fills it with a timestamp name, the file size
        /// and the block size before sending FileDownloadStart.
        /// </summary>
        public DownloadStart downloadStart; // 下载开始
        /// <summary>
        /// Each full download block carries this many file bytes after a 4-byte index. The last
        /// block carries the remainder.
        /// </summary>
        private const uint blockDownloadSize = 100000;//批量数据通信每块包含的大小(以字节为单位) 
        /// <summary>
        /// Request structures for image transfer. ReadImage and WriteImage overwrite them per call
        /// or per chunk.
        /// </summary>
        public ReadImageStatusPara readImageStatus; // 镜像上载开始
        public ReadImageBinaryPara readImageBinary; // 镜像上载数据块
        public WriteImageStatusPara writeImageStatus; // 镜像下载开始
        public WriteImageBinaryPara writeImageBinary; // 镜像下载数据块
        /// <summary>
        /// Chunk size for image reads and writes. An image of 250000 bytes moves as chunks of
        /// 100000, 100000 and 50000 bytes.
        /// </summary>
        private const uint imageReadWriteSize = 100000;
        /// <summary>
        /// Filled by the two-argument DecapsulatePayload when a log-read-data reply arrives: logRes
        /// gets the reply header and logs gets one entry per record.
        /// </summary>
        public LogReadDataPara.Log[] logs = null;
        public LogReadResponsePara logRes;
        /// <summary>
        /// Set true in ReconectToYFGW410Server after a close and reconnect both return 0, and
        /// cleared by SetIsConnectionOK on socket errors. While it is false, both Send methods
        /// reconnect before sending.
        /// </summary>
        public bool isConnectionOK;
        /// <summary>
        /// The last login request sent through SendRecvPayloadToYFGW410. Every reconnect replays
        /// it.
        /// </summary>
        public UserLogin userLogin;
        /// <summary>
        /// Read size used by ReadAllBytesFromStream when it copies decompressed data.
        /// </summary>
        private const int buffer_size = 4096;
        
        public MessageProcessor()
        {
            // The communicator owns the socket. This class builds frames, hands them to it, and
            // after each blocking receive reads the reply from communicator.Payload0.
            communicator = new CommunicationMgr();
        }

        public byte[] PayloadToSend { get { return payloadToSend; } }

        //Fresh the transaction ID!! operator the Data to ensure.
        private byte transactionID = 0x01;
        /// <summary>
        /// These are boxed default structures used as ref object destinations. DecapsulatePayload
        /// checks the reply payload against the size of the boxed type, so each field must hold a
        /// value of its expected type before the call; for example, uploadStart must box an
        /// UploadStart.
        /// </summary>
        public object uploadStart = default(UploadStart);
        public object readImageStatusResponse = default(ReadImageStatusResponse);
        public object group = default(Group);

        /// <summary>
        /// Advances the shared ID and returns it. Values run 0x02, 0x03 and so on up to 0xFF, then
        /// wrap to 0x01, so 0 is never used. Every decoder compares the reply's first byte with the
        /// current value, so each request must take exactly one new ID before its reply is checked.
        /// </summary>
        private byte NewTransactionID()
        {
            if (transactionID < 0xFF)
            {
                transactionID++;
            }
            else
            {
                transactionID = 0x01;
            }
            return transactionID;
        }

        /// <summary>
        /// 为发送，封包处理， 高层的数据格式，封装获取数据格式
        /// 
        /// 由computer到yfgw410，需要封包，包含guiif的帧头。
        /// 功能：    用于组装OPLEV_TX_BASIC报文
        /// 帧格式：  | 传输ID | 操作类型 | 操作码 | 负载数据（Payload） |
        /// 字节宽度：| 1 byte| 1 byte  | 1 byte | 不定                |
        /// </summary>
        /// <param name="transID">传输ID</param>
        /// <param name="opType">操作类型</param>
        /// <param name="opCode">操作码</param>
        /// <param name="payloadData">负载数据</param>
        private void EncapsulatePayload(byte transID, byte opType, byte opCode, byte[] payloadData)
        {
            try
            {
                if (payloadData != null)
                {
                    // The frame is the three header bytes followed by the payload. A 10-byte
                    // payload gives a 13-byte frame, with the payload starting at index 3.
                    byte[] sea = new byte[payloadData.Length + 3];
                    sea[0] = transID;
                    sea[1] = opType;
                    sea[2] = opCode;
                    Array.Copy(payloadData, 0, sea, 3, payloadData.Length);
                    //赋值
                    payloadToSend = sea;
                }
                else
                {
                    // With no payload, the frame is the three header bytes alone.
                    byte[] sea = new byte[3];
                    sea[0] = transID;
                    sea[1] = opType;
                    sea[2] = opCode;
                    //赋值
                    payloadToSend = sea;
                }

                // The type and code are recorded after the frame is built, so the next decode
                // knows which reply layout to expect.
                GetCurrentPayloadOpInfo(opType, opCode);
                return;
            }
            catch (Exception e)
            {
                Logger.Putlog("Error Happened: " + e.Message, LogLevel.Error); return;
            }
            finally { }
        }

        /// <summary>
        /// Stores the operation type and code that UploadDataToRelativeStruct and the log-read
        /// branch later switch on.
        /// </summary>
        private void GetCurrentPayloadOpInfo(byte opType, byte opCode)
        {
            opTypeTo410 = opType;
            opCodeTo410 = opCode;
        }

        /// <summary>
        /// Returns true only when the reply echoes the ID of the latest request. A late reply to an
        /// earlier request therefore fails this check.
        /// </summary>
        private bool TransactionIDJudge(byte transID)
        {
            if(transactionID == transID)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 为接收数据，解封包处理，获取返回数据。
        /// </summary>
        private int DecapsulatePayload(byte[] payloadFromSocket, ref object destinationStruct)
        {

            byte trans_ID = 0x00;
            byte response_code = 0x00;

            try
            {
                // Reply layout: byte 0 echoes the transaction ID, byte 1 is the response code,
                // bytes 2 to 5 hold the payload length read by BytesToUint, and the payload starts
                // at byte 6. Anything shorter than 6 bytes is rejected.
                if (payloadFromSocket != null)
                {
                    if (payloadFromSocket.Length >= 6)
                    {
                        trans_ID = payloadFromSocket[0];
                        response_code = payloadFromSocket[1];

                        //验证transactionID
                        if (!this.TransactionIDJudge(trans_ID))
                        {
                            Logger.Putlog(String.Format("!!!Error!!!, Data receive process is not correct, Except{0} but{1}", this.transactionID, trans_ID), LogLevel.Error);
                            return -202;
                        }
                        else if(GetResponseSatus(response_code) != 0)
                        {
                            // A non-zero response code is mapped and returned before any payload
                            // is read, so destinationStruct keeps its previous value.
                            return GetResponseSatus(response_code);
                        }

                        // Marshal.SizeOf of a byte is 1, so this is the number of bytes after the
                        // header. A 26-byte reply gives 20.
                        int lengthOfPayloadStruct = Marshal.SizeOf(payloadFromSocket[0]) * (payloadFromSocket.Length - 6);
                        // Unmanaged scratch buffer for PtrToStructure. The finally block frees it
                        // on every path out of the inner try.
                        IntPtr payloadPtr = Marshal.AllocHGlobal(lengthOfPayloadStruct);
                        try
                        {
                            // The declared length must equal the bytes actually received; for a
                            // 26-byte reply it must be 20. Otherwise the reply is rejected.
                            if (YFGW410IFCommonlAlgorithm.BytesToUint(payloadFromSocket, 2) == lengthOfPayloadStruct)
                            {
                                Marshal.Copy(payloadFromSocket, 6, payloadPtr, lengthOfPayloadStruct);
                                // The payload must also be exactly the size of the boxed
                                // destination type, so a header-only reply fails here with -202.
                                if (lengthOfPayloadStruct == Marshal.SizeOf(destinationStruct))
                                {
                                    // UploadDataToRelativeStruct picks the structure type from the
                                    // recorded operation type and code, not from the destination's
                                    // current type.
                                    this.UploadDataToRelativeStruct(payloadPtr, (OperationType)opTypeTo410, opCodeTo410, ref destinationStruct);
                                }
                                else
                                {
                                   return -202;
                                }
                            }
                            else
                            {
                                Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                                return -202;
                            }
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(payloadPtr);
                        }
                        return 0;
                    }
                    else
                    {
                        Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                        return -202;
                    }
                }
                else
                {
                    return -202;
                }
            }
            catch (OutOfMemoryException e)
            {
                // Any exception, including an allocation failure, is logged with its method name
                // and stack trace and reported as -202.
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
                return -202;
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
                return -202;
            }
        }

        /// <summary>
        /// Decodes the reply to a request that has no destination structure, using the same header
        /// checks as the overload above. A header-only reply returns the mapped response code,
        /// which is 0 for code 0. Payload bytes are parsed only after a log-read-data request, into
        /// logRes and logs. For every other request, a correctly sized payload is accepted and
        /// ignored.
        /// </summary>
        private int DecapsulatePayload(byte[] payloadFromSocket)
        {

            byte trans_ID = 0x00;
            byte response_code = 0x00;

            try
            {
                if (payloadFromSocket != null )
                {
                    if (payloadFromSocket.Length >= 6)        //ok
                    {
                        trans_ID = payloadFromSocket[0];
                        response_code = payloadFromSocket[1];

                        //验证transactionID
                        if (!this.TransactionIDJudge(trans_ID))
                        {
                            return -202;
                        }
                        else if (payloadFromSocket.Length == 6 || GetResponseSatus(response_code) != 0)
                        {
                            return GetResponseSatus(response_code);
                        }

                        int lengthOfPayloadStruct = Marshal.SizeOf(payloadFromSocket[0]) * (payloadFromSocket.Length - 6);
                        IntPtr payloadPtr = Marshal.AllocHGlobal(lengthOfPayloadStruct);
                        try
                        {
                            if (YFGW410IFCommonlAlgorithm.BytesToUint(payloadFromSocket, 2) == lengthOfPayloadStruct)
                            {
                                    // Log records are parsed only when the last request was
                                    // LogRead with code LogReadData. The payload holds a
                                    // LogReadResponsePara followed by recordNum Log records.
                                    if (opTypeTo410 == (byte)OperationType.LogRead && opCodeTo410 == (byte)OperationCodeLogRead.LogReadData)
                                    {
                                        logRes = new LogReadResponsePara();
                                        // Only the header's bytes go through the scratch buffer
                                        // here. If the payload is shorter than the header,
                                        // Array.Copy throws and the catch returns -202.
                                        Byte[] logReadRes = new Byte[Marshal.SizeOf(logRes)];
                                        Array.Copy(payloadFromSocket, 6, logReadRes, 0, logReadRes.Length);
                                        Marshal.Copy(logReadRes, 0, payloadPtr, logReadRes.Length);
                                        logRes = (LogReadResponsePara)Marshal.PtrToStructure(payloadPtr, typeof(LogReadResponsePara));

                                        // This bound is checked before allocating. With header
                                        // size H, record size R and recordNum 3, the reply must
                                        // hold at least 6 + H + 3R bytes, or it is rejected.
                                        long logRecordSize = Marshal.SizeOf(typeof(LogReadDataPara.Log));
                                        long logBytesAvailable = (long)payloadFromSocket.Length - 6 - Marshal.SizeOf(logRes);
                                        if ((long)logRes.recordNum < 0 || (long)logRes.recordNum * logRecordSize > logBytesAvailable)
                                        {
                                            Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                                            return -202;
                                        }
                                        
                                        // Each record is copied from offset 6 + H + i*R through
                                        // the scratch buffer and marshalled. The buffer was sized
                                        // to the whole payload, which the check above makes at
                                        // least one record long whenever a record exists.
                                        logs = new LogReadDataPara.Log[logRes.recordNum];
                                        for (int i = 0; i < logRes.recordNum; i++)
                                        {
                                            LogReadDataPara.Log log = new LogReadDataPara.Log();
                                            Byte[] bytes = new Byte[Marshal.SizeOf(log)];
                                            Array.Copy(payloadFromSocket, 6 + Marshal.SizeOf(logRes) + i * (Marshal.SizeOf(log)),
                                                bytes, 0, Marshal.SizeOf(log));
                                            Marshal.Copy(bytes, 0, payloadPtr, bytes.Length);
                                            log = (LogReadDataPara.Log)Marshal.PtrToStructure(payloadPtr, typeof(LogReadDataPara.Log));
                                            logs[i] = log;
                                        }

                                    }
                            }
                            else
                            {
                                Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                                return -202;
                            }
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(payloadPtr);
                        }
                        return 0;
                    }
                    else
                    {
                        Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                        return -202;
                    }
                }
                else
                {
                    return -202;
                }
            }
            catch (OutOfMemoryException e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
                return -202;
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
                return -202;
            }
        }

        /// <summary>
        /// 为接收解封包处理，由底层的数据格式，封裝成用上层*数据格式的数据，并上传到上层:带写入
        /// </summary>
        private void UploadDataToRelativeStruct(IntPtr intPtr, OperationType opType, byte opCode, ref object destinationStruct)
        {
            // Maps the recorded operation type and code to the structure type the unmanaged
            // payload is marshalled into, and stores the result in destinationStruct. The caller
            // has already matched the payload size to the destination's boxed type, so the case
            // chosen here must agree with that type. Codes not listed assign nothing.
            switch (opType)
            {
                case OperationType.DataFromYFGW410:
                    try
                    {
                        // Several read codes share one structure type. For example,
                        // UlMonDownloadBFirmStatus and READ_MON_DS_DEV_VERSION both yield
                        // Entity_L_ENT_DELIVERY_SERVICE.
                        switch ((OperationCodeRead)opCode)
                        {
                            case OperationCodeRead.UlMonOneDevInfoEnts: 
                                destinationStruct = (MonUploadOneDevInfo)Marshal.PtrToStructure(intPtr, typeof(MonUploadOneDevInfo));
                                break;
                            case OperationCodeRead.UlMonAllDevsInfoEnts: 
                                destinationStruct = (MonUploadAllDevsInfo)Marshal.PtrToStructure(intPtr, typeof(MonUploadAllDevsInfo));
                                break;
                            case OperationCodeRead.UlCfgConcentratorObjects: 
                                destinationStruct = (CfgDownUploadConcentratorObjects)Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadConcentratorObjects));
                                break;
                            case OperationCodeRead.UlCfgDispersionAndCFObjects: 
                                destinationStruct = (CfgDownUploadDispersionAndCFObjects)Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadDispersionAndCFObjects));
                                break;
                            case OperationCodeRead.UlCfgCollectionEnts: 
                                destinationStruct = (CfgDownUploadEntitySet)Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadEntitySet));
                                break;
                            case OperationCodeRead.UlCfgMonShareEntities: 
                                destinationStruct = (CfgDownUploadMonShareEntities)Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadMonShareEntities));
                                break;
                            case OperationCodeRead.UlCfgInputRegister: 
                                destinationStruct = (CfgDownUploadInputReg)Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadInputReg));
                                break;
                            case OperationCodeRead.ReadYFGW410Status:
                                destinationStruct = (YFGW410UTCTime)Marshal.PtrToStructure(intPtr, typeof(YFGW410UTCTime));
                                break;
                            case OperationCodeRead.ReadAllApplyExecStage:
                                destinationStruct = (CfgUpStageNumber)Marshal.PtrToStructure(intPtr, typeof(CfgUpStageNumber));
                                break;
                            case OperationCodeRead.ReadImageStatus:
                                destinationStruct = (ReadImageStatusResponse)Marshal.PtrToStructure(intPtr, typeof(ReadImageStatusResponse));
                                break;
                            case OperationCodeRead.UlUserAccounts:
                                destinationStruct = (UserAccountsFromDB)Marshal.PtrToStructure(intPtr, typeof(UserAccountsFromDB));
                                break;
                            case OperationCodeRead.UlMonDownloadBFirmStatus:
                                destinationStruct = (Entity_L_ENT_DELIVERY_SERVICE)Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_DELIVERY_SERVICE));
                                break;
                            case OperationCodeRead.UlMonDownloadRFirmStatus:
                                destinationStruct = (Entity_L_ENT_DEVICE_DOWNLOAD_STATUS)Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_DEVICE_DOWNLOAD_STATUS));
                                break;
                            case OperationCodeRead.UlMonDownloadSFirmStatus:
                                destinationStruct = (Entity_L_ENT_UAP_DOWNLOAD_STATUS)Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_UAP_DOWNLOAD_STATUS));
                                break;
                            case OperationCodeRead.CFGReadRedundantAndIndex:
                                destinationStruct = (CFGReadGeneralInfo)Marshal.PtrToStructure(intPtr, typeof(CFGReadGeneralInfo));
                                break;
                            case OperationCodeRead.CFGReadStageResults:
                                destinationStruct = (CFGReadReserved2Struct)Marshal.PtrToStructure(intPtr, typeof(CFGReadReserved2Struct));
                                break;
                            case OperationCodeRead.MNTReadYFGW410Version:
                                destinationStruct = (MNTReadY410VersionStruct)Marshal.PtrToStructure(intPtr, typeof(MNTReadY410VersionStruct));
                                break;
                            case OperationCodeRead.ReadYFGW410TimeOffset:
                                destinationStruct = (ReadTimeOffsetStruct)Marshal.PtrToStructure(intPtr, typeof(ReadTimeOffsetStruct));
                                break;
                            case OperationCodeRead.READ_MON_DS_DEV_VERSION:
                                destinationStruct = (Entity_L_ENT_DELIVERY_SERVICE)Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_DELIVERY_SERVICE));
                                break;
                            case OperationCodeRead.LTReadKeyCode:
                                destinationStruct = (LTReadKeyCodeStruct)Marshal.PtrToStructure(intPtr, typeof(LTReadKeyCodeStruct));
                                break;
                            case OperationCodeRead.LTReadMac:
                                destinationStruct = (LTReadMacAddrStruct)Marshal.PtrToStructure(intPtr, typeof(LTReadMacAddrStruct));
                                break;
                            case OperationCodeRead.LTReadTypeCode:
                                destinationStruct = (LTReadTypeCodeStruct)Marshal.PtrToStructure(intPtr, typeof(LTReadTypeCodeStruct));
                                break;
                            case OperationCodeRead.LTReadReserved:
                                destinationStruct = (LTReadReservedStruct)Marshal.PtrToStructure(intPtr, typeof(LTReadReservedStruct));
                                break;
                            case OperationCodeRead.CFGReadRDLicenseInfo:
                                destinationStruct = (L_ENT_DB_PUBLIC)Marshal.PtrToStructure(intPtr, typeof(L_ENT_DB_PUBLIC));
                                break;
                            case OperationCodeRead.MNTReadRadioStatus:
                                destinationStruct = (Entity_SUBNET_RF_TRANSMISSION)Marshal.PtrToStructure(intPtr, typeof(Entity_SUBNET_RF_TRANSMISSION));
                                break;
                            case OperationCodeRead.MNTReadReserved:
                                destinationStruct = (MNTReadReservedStruct)Marshal.PtrToStructure(intPtr, typeof(MNTReadReservedStruct));
                                break;
                            case OperationCodeRead.ReadOTAProvInfo:
                                destinationStruct = (Entity_ENT_PROVISIONING_NETWORK)Marshal.PtrToStructure(intPtr, typeof(Entity_ENT_PROVISIONING_NETWORK));
                                break;
                            case OperationCodeRead.ReadCurrentOTANet:
                                destinationStruct = (MNTReadCurrOTANetIDStruct)Marshal.PtrToStructure(intPtr, typeof(MNTReadCurrOTANetIDStruct));
                                break;
                            case OperationCodeRead.ReadTrendCache:
                                destinationStruct = (MNTReadTrendCacheStruct)Marshal.PtrToStructure(intPtr, typeof(MNTReadTrendCacheStruct));
                                break;
                            case OperationCodeRead.ReadTrendFRAM:
                                destinationStruct = (Entity_ENT_FRAM)Marshal.PtrToStructure(intPtr, typeof(Entity_ENT_FRAM));
                                break;
                            case OperationCodeRead.ReadTrendTag:
                                destinationStruct = (Entity_F_ENT_TRENDTAG)Marshal.PtrToStructure(intPtr, typeof(Entity_F_ENT_TRENDTAG));
                                break;
                            case OperationCodeRead.ReadDailyReport:
                                destinationStruct = (Entity_ENT_DAILY_REPORT)Marshal.PtrToStructure(intPtr, typeof(Entity_ENT_DAILY_REPORT));
                                break;
                            case OperationCodeRead.Read410Tokuchu:
                                destinationStruct = (Entity_L_ENT_YFGW410_TOKUCHU)Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_YFGW410_TOKUCHU));
                                break;
                            default:
                                {
                                    // An unknown read code is logged and also shown to the user in
                                    // a message box. destinationStruct is left unchanged.
                                    Logger.Putlog("No such read operation code", LogLevel.Error); System.Windows.Forms.MessageBox.Show("FWMC Error:: It must be a bug.. please report"); break;
                                }
                        }
                        break;
                    }
                    catch (Exception e)
                    {
                        // Marshalling errors are logged here and not passed back, so
                        // DecapsulatePayload still returns 0.
                        Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                        Logger.Putlog(e.Message, LogLevel.Error);
                        Logger.Putlog(e.StackTrace, LogLevel.Error);
                        break;
                    }
                    finally { }

                // Every user-account reply is read as a Group, whatever its operation code.
                case OperationType.UserAccountManagement:
                    destinationStruct = (Group)Marshal.PtrToStructure(intPtr, typeof(Group));
                    return;

                case OperationType.FileDownUpload:
                    switch ((OperationCodeFileDownUpload)opCode)
                    {
                        // FileUploadStart writes the uploadStart field directly. PrepareUploadFile
                        // passes that same field by ref, so the result lands in it either way.
                        case OperationCodeFileDownUpload.FileUploadStart: uploadStart = (UploadStart)Marshal.PtrToStructure(intPtr, typeof(UploadStart)); return;
                    }
                    break;

                case OperationType.CommandExecToYFGW410:
                    switch ((OperationCodeCommand)opCode)
                    {
                        // Among command codes, only ExecReadGwObject has a reply structure. Other
                        // codes assign nothing.
                        case OperationCodeCommand.ExecReadGwObject: destinationStruct = (ReadObjectAttrData)Marshal.PtrToStructure(intPtr, typeof(ReadObjectAttrData)); return;
                    }
                    break;

                // Unknown operation types are only logged.
                default:
                    {
                        Logger.Putlog("No such Operation Type", LogLevel.Error);
                        break;
                    }
            }
        }

        /// <summary>
        /// 为发送，封包处理， 将数据结构(高层的）转换为底层的数据结构，并自动生成Payload
        /// </summary>
        private void DownloadDataToByteStream(byte transID, byte opType, byte opCode, Object payloadData)
        {
            // Builds payloadToSend from a request object. Byte-array payloads for
            // WriteImageBinary, WriteCandidate and FileDownloadData are framed unchanged. Any
            // other non-null payload is first marshalled into its native layout, and null yields a
            // header-only frame. That other payload must be a structure Marshal can size;
            // otherwise the exception is logged and no new frame is built.
            try
            {
                if (payloadData != null)
                {
                    switch ((OperationType)opType)
                    {
                        case OperationType.DataToYFGW410:
                            switch ((OperationCodeWrite)opCode)
                            {
                                case OperationCodeWrite.WriteImageBinary:
                                    EncapsulatePayload(transID, opType, opCode, (byte[])payloadData); return;
                                case OperationCodeWrite.WriteCandidate:
                                    EncapsulatePayload(transID, opType, opCode, (byte[])payloadData); return;
                            }
                            break;
                        case OperationType.FileDownUpload:
                            switch ((OperationCodeFileDownUpload)opCode)
                            {
                                //本身是信息块，传输都用byte类型，传入的有FileDownload:OperationCodeFileDownUpload.FileDownloadData
                                case OperationCodeFileDownUpload.FileDownloadData: EncapsulatePayload(transID, opType, opCode, (byte[])payloadData); return;
                            }
                            break;
                    }
                    // This is the native size of the boxed structure. StructureToPtr writes the
                    // structure into unmanaged memory, and Marshal.Copy brings those bytes back as
                    // the payload.
                    Int32 sizeAllocated = Marshal.SizeOf(payloadData);
                    IntPtr ptrPayload = Marshal.AllocHGlobal(sizeAllocated);
                    try
                    {
                        // Passing false means nothing is released from the freshly allocated block
                        // before writing into it.
                        Marshal.StructureToPtr(payloadData, ptrPayload, false);
                        Byte[] bytes = new Byte[sizeAllocated];
                        Marshal.Copy(ptrPayload, bytes, 0, sizeAllocated);
                        EncapsulatePayload(transID, opType, opCode, bytes);
                    }
                    finally
                    {
                        Marshal.FreeHGlobal(ptrPayload);
                    }
                }
                else
                {
                    EncapsulatePayload(transID, opType, opCode, null);
                }
                return;
            }
            catch (Exception e)
            {
                Logger.Putlog("Error happened: " + e.Message, LogLevel.Error);
                return;
            }
            finally { }
        }

        /// <summary>
        /// 与YFGW410建立Socket链路
        /// </summary>
        public int ConnectToYFGW410Server(string serverIP, string serverPort)
        {
            // Remembered here so that ReconectToYFGW410Server can reuse it later.
            serverInfo.serverIP = serverIP;
            serverInfo.serverPort = serverPort;
            return this.communicator.ConnectToYF410(serverInfo.serverIP, serverInfo.serverPort);
        }
        /// <summary>
        /// 关闭socket链路
        /// </summary>
        public int CloseConnectionToYFGW410Server()
        {
            return this.communicator.ShutdownConnectToYF410();
        }
        /// <summary>
        /// Client的socket异常时，需要重新启动连接
        /// </summary>
        /// <param name="operationResult"></param>
        private void SetIsConnectionOK(int operationResult)
        {
            // Only these four socket failures mark the link as broken. A bad reply or a device
            // error code leaves isConnectionOK unchanged, and nothing here sets it back to true.
            if(operationResult == (int)ErrorCodeOfOperationResult.SocketSendNoResponse 
                || operationResult == (int)ErrorCodeOfOperationResult.SocketSendDataFail 
                || operationResult == (int)ErrorCodeOfOperationResult.SocketSendDataPartially 
                || operationResult == (int)ErrorCodeOfOperationResult.SocketLinkException)
            {
                this.isConnectionOK = false;
            }
        }
        /// <summary>
        /// Reconect to Server
        /// </summary>
        /// <returns>  0：正常；负数：异常 </returns>
        public int ReconectToYFGW410Server()
        {
            // Closes and reopens the link, then replays the stored login so the server session is
            // restored. Each step runs only if the one before returned 0, and the final status
            // also goes to SetIsConnectionOK.
            int status = 0;//情况下的返值

            status = this.CloseConnectionToYFGW410Server();
            if (status == 0)
            {
                status = this.ConnectToYFGW410Server(this.serverInfo.serverIP, this.serverInfo.serverPort);
            }
            if (status == 0)
            {
                // Set before the login exchange. If the login then fails with a socket error,
                // SetIsConnectionOK clears it again.
                this.isConnectionOK = true;
                // userLogin comes from the last login sent via SendRecvPayloadToYFGW410. The login
                // reply is decoded into the boxed Group held in group.
                this.DownloadDataToByteStream(this.NewTransactionID(), (byte)OperationType.UserAccountManagement,
                    (byte)OperationCodeUserAccountManage.UsrActLogIn, userLogin);
                status = this.communicator.SendDataToYF410(this.payloadToSend);
                if (status == 0)
                {
                    status = this.communicator.BlockingRecvDataFromYF410();
                }
                if (status == 0)
                {
                    status = this.DecapsulatePayload(communicator.Payload0, ref group);
                }
            }
            this.SetIsConnectionOK(status);
            return status;
        }
        /// <summary>
        /// 下发不需要接收的报文
        /// </summary>
        public int SendPayloadToYFGW410(byte opType, byte opCode, Object downPayloadData)
        {
            // Runs one full request and reply, reconnecting first if the link is marked broken.
            // Each step runs only while status stays 0. Only the status is returned; the reply
            // payload is not, apart from log-read replies, which fill logs.
            int status = 0;//情况下的返值
            if (!this.isConnectionOK)
            {
                status = this.ReconectToYFGW410Server();
            }
            if (status == 0)
            {
                this.DownloadDataToByteStream(this.NewTransactionID(), opType, opCode, downPayloadData);
                status = this.communicator.SendDataToYF410(this.payloadToSend);
            }

            if (status == 0)
            {
                status = this.communicator.BlockingRecvDataFromYF410();
            }

            if (status == 0)
            {
                status = this.DecapsulatePayload(communicator.Payload0);
            }
            this.SetIsConnectionOK(status);
            return status;

        }

        public int SendRecvPayloadToYFGW410(byte opType, byte opCode, Object downPayloadData, ref Object upPayloadData)
        {
            // Same exchange as SendPayloadToYFGW410, but the reply payload is marshalled into
            // upPayloadData.
            int status = 0;//情况下的返值
            // A login request is remembered so later reconnects can log in again with the same
            // data.
            if (opType == (byte)OperationType.UserAccountManagement && opCode == (byte)OperationCodeUserAccountManage.UsrActLogIn)
            {
                userLogin = (UserLogin)downPayloadData;
            }
            if (!this.isConnectionOK)
            {
                status = this.ReconectToYFGW410Server();
            }
            if (status == 0)
            {
                this.DownloadDataToByteStream(this.NewTransactionID(), opType, opCode, downPayloadData);
                status = this.communicator.SendDataToYF410(this.payloadToSend);

            }
            if (status == 0)
            {
                status = this.communicator.BlockingRecvDataFromYF410();

            }
            if (status == 0)
            {

                // upPayloadData must already box a value of the expected reply type, since its
                // size is what the payload is checked against.
                status = this.DecapsulatePayload(communicator.Payload0, ref upPayloadData);

            }
            this.SetIsConnectionOK(status);
            return status;
        }
        /// <summary>
        /// Communicator send info GetBigEntity,after package
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="buf"></param>
        /// <returns></returns>
        public int GetBigEntity(CmdGetBigEntityPara parameter, ref byte[] buf)
        {
            // Requests a large entity, expects a GZip-compressed reply, decompresses it, and
            // copies the readSize bytes that follow the first 512 decompressed bytes into buf. It
            // sends on the current link directly: isConnectionOK is neither checked nor updated
            // here.
            int status = 0;

            if (status == 0)
            {
                this.DownloadDataToByteStream(this.NewTransactionID(), (byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.ReadBigEntity, parameter);

                status = this.communicator.SendDataToYF410(this.payloadToSend);
                if (status == 0)
                {
                    // The receive for this reply runs with the communicator's long timeout, which
                    // is switched back off right after.
                    this.communicator.SetLongReceiveTimeOut(true);
                    status = this.communicator.BlockingRecvDataFromYF410();
                    this.communicator.SetLongReceiveTimeOut(false);
                }

                if (status == 0)
                {
                    //解压缩GZip数据
                    MemoryStream strmMemo = new MemoryStream();
                    // Checks and strips the six-byte header, leaving the compressed bytes in
                    // strmMemo at position 0.
                    status = GetFileFromBuffer(communicator.Payload0, ref strmMemo);
                    if (status == 0)
                    {
                        // leaveOpen is true on the GZip stream below, so strmMemo stays open after
                        // decompression.
                        MemoryStream ios2 = new MemoryStream();
                        //使用GZIPStream类
                        GZipStream decompress = new GZipStream(strmMemo, CompressionMode.Decompress, true);
                        ReadAllBytesFromStream(decompress, ref ios2);
                        Logger.Putlog(String.Format("GetBigEntity get compressed {0} bytes -> {1} bytes",
                            strmMemo.Length, ios2.Length), LogLevel.Error);
                        // The decompressed data must hold 512 leading bytes plus readSize. For
                        // readSize 1000 it needs at least 1512 bytes, and bytes 512 to 1511 go to
                        // buf, which must be at least readSize long.
                        if (ios2.Length >= 512 + parameter.readSize)
                        {
                            Array.Copy(ios2.GetBuffer(), 512, buf, 0, parameter.readSize);
                        }
                        else
                        {
                            Logger.Putlog("!!!!Error!!!! in GetBigEntity, please report error 105 to FENMEREN!!!", LogLevel.Error);
                            // This size failure returns -1, a value distinct from the -202 used
                            // for bad frames.
                            return -1;
                        }
                    }
                }
            }

            return status;
        }



        /// <summary>
        /// Requests part of an entity and copies the raw reply payload into buf, with no
        /// decompression. The header is checked as in the other decoders. The copy is cut to buf's
        /// length, so a 300-byte payload into a 256-byte buf copies 256 bytes.
        /// </summary>
        public int GetPartEntity(CmdGetPartEntityPara parameter, ref byte[] buf)
        {
            int status = 0;

            if (status == 0)
            {
                this.DownloadDataToByteStream(this.NewTransactionID(), (byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.ReadPartEntity, parameter);

                status = this.communicator.SendDataToYF410(this.payloadToSend);
                if (status == 0)
                {
                    status = this.communicator.BlockingRecvDataFromYF410();
                }

                if (status == 0 && communicator.Payload0.Length >= 6)
                {
                    byte trans_ID = communicator.Payload0[0];
                    byte response_code = communicator.Payload0[1];
                    uint dataSize = YFGW410IFCommonlAlgorithm.BytesToUint(communicator.Payload0, 2);
                    // length is the received byte count after the header, and the declared
                    // dataSize must equal it.
                    int length = communicator.Payload0.Length - 6;

                    //验证transactionID
                    if (!this.TransactionIDJudge(trans_ID))
                    {
                        Logger.Putlog(String.Format("!!!Error!!!, Data receive process is not correct, Except{0} but{1}", this.transactionID, trans_ID), LogLevel.Error);
                        return -202;
                    }
                    if (GetResponseSatus(response_code) != 0)
                    {
                        return GetResponseSatus(response_code);
                    }
                    if ((int)dataSize == length)
                    {
                        int cpySize = (length > buf.Length) ? buf.Length : length;
                        Array.Copy(communicator.Payload0, 6, buf, 0, cpySize);
                    }
                    else
                    {
                        Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                        return -202;
                    }
                }
            }

            return status;
        }


        /// <summary>
        /// Copies the whole stream into ms in 4096-byte reads until Read returns 0, then rewinds ms
        /// and returns the byte count. For a GZip stream, this count is the decompressed size.
        /// </summary>
        private int ReadAllBytesFromStream(Stream stream, ref MemoryStream ms)
        {
            int size = 0;
            //创建一个缓存流
            byte[] buffer = new byte[buffer_size];
            //读取缓冲连中的东西到缓冲流
            while (true)
            {
                int cnt = stream.Read(buffer, 0, buffer.Length);
                if (cnt == 0) break;
                ms.Write(buffer, 0, cnt);
                size += cnt;
            }
            ms.Seek(0, SeekOrigin.Begin);
            return size;
        }

        /// <summary>
        /// 从接收的报文中取出负载数据，写入内存流
        /// </summary>
        private int GetFileFromBuffer(byte[] payloadFromSocket, ref MemoryStream ms)
        {
            // Header checks match DecapsulatePayload's, but the length field at offset 2 is not
            // read here: every byte after the header goes into ms.
            byte trans_ID = 0x00;
            byte response_code = 0x00;
            int responseStatus;

            try
            {
                if (payloadFromSocket != null)
                {
                    if (payloadFromSocket.Length >= 6)
                    {
                        trans_ID = payloadFromSocket[0];
                        response_code = payloadFromSocket[1];

                        //验证transactionID
                        if (!this.TransactionIDJudge(trans_ID))
                        {
                            Logger.Putlog("Data receive process is not correct", LogLevel.Error);
                            return -202;
                        }
                        responseStatus = GetResponseSatus(response_code);
                        if (responseStatus != 0)
                        {
                            return responseStatus;
                        }

                        int lengthOfPayload = Marshal.SizeOf(payloadFromSocket[0]) * (payloadFromSocket.Length - 6);
                        // Disposing this writer would also close ms, which the caller still reads,
                        // so it is left undisposed.
                        BinaryWriter writer = new BinaryWriter(ms);
                        writer.Write(payloadFromSocket, 6, lengthOfPayload);
                        // Rewound so the GZip reader starts at the first payload byte.
                        ms.Seek(0, SeekOrigin.Begin);
                        return 0;
                    }
                    else
                    {
                        Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                        return -202;
                    }
                }
                else
                {
                    return -202;
                }
            }
            catch (OutOfMemoryException e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
                return -202;
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
                return -202;
            }
        }

        /// <summary>
        /// Query the files' size and collect information
        /// </summary>
        /// <param name="size">returns the file length, for caller to allocate memory</param>
        /// <returns>  0：正常；负数：异常 </returns>
        public int PrepareUploadFile(ref uint size)
        {
            // Sends a header-only FileQueryInfo request and decodes the reply into uploadStart,
            // whose fileSize is handed back through size. SaveDataTofile later reads fileSize and
            // blockSize from the same field, so this must run first.
            int status = 0;//情况下的返值

            try
            {
                #region 下发 OpCode==QueryFileInfo
                this.DownloadDataToByteStream(this.NewTransactionID(), (byte)OperationType.FileDownUpload,
                (byte)OperationCodeFileDownUpload.FileQueryInfo, null);
                status = this.communicator.SendDataToYF410(this.payloadToSend);
                #endregion 下发 OpCode==QueryFileInfo

                #region 接收来自YF40的数据
                if (status == 0)
                {
                    status = this.communicator.BlockingRecvDataFromYF410();
                }
                if (status == 0)
                {
                    status = this.DecapsulatePayload(communicator.Payload0, ref this.uploadStart);

                    size = ((UploadStart)this.uploadStart).fileSize;
                }
                #endregion 接收来自YF40的数据
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
            }
            return status;
        }

        /// <summary>
        /// Save the binary data to file specified by uesr.
        /// </summary>
        /// <param name="upFileName">destination filename</param>
        /// <returns>  0：正常；负数：异常 </returns>
        public int SaveDataTofile(string upFileName)
        {
            // Downloads the file announced by PrepareUploadFile block by block into one memory
            // stream, then passes it with upFileName to CommonFileIO.encFile. With fileSize 250000
            // and blockSize 100000, it requests blocks 1 and 2 in full and then a 50000-byte block
            // 3. The loop stops at the first failing block.
            int status = 0;//情况下的返值

            {
                //循环接收全部文件，并保存到destFile中
                uint blocks = 0;
                blocks = ((UploadStart)this.uploadStart).fileSize / ((UploadStart)this.uploadStart).blockSize;
                System.IO.MemoryStream retMem = new System.IO.MemoryStream();
                for (uint i = 0; i < blocks; i++)
                {
                    status = this.GetAndSaveBlock(i, ((UploadStart)this.uploadStart).blockSize, ref retMem);
                    if (status != 0)
                    {
                        break;
                    }
                }

                uint remainSzie = ((UploadStart)this.uploadStart).fileSize % ((UploadStart)this.uploadStart).blockSize;
                if (status == 0 && remainSzie > 0)
                {
                    status = this.GetAndSaveBlock(blocks, remainSzie, ref retMem);
                }
                CommonFileIO.encFile(retMem, upFileName, LANREVOFunMgr.Value5);
                retMem.Close();
            }
            return status;
        }

        /// <summary>
        /// Send a file to YFGW410 block by block
        /// </summary>
        /// <param name="downFileName">Source File Name containing path info</param>
        /// <returns>  0：正常；负数：异常 </returns>
        public int DownloadFile(string downFileName)
        {
            // Sends a local file to the server. A FileDownloadStart header carries a timestamp
            // name, the size and the block size; data frames follow, each a 4-byte block index and
            // up to 100000 file bytes. Indexes start at 1. CommonData.operProgressValue advances
            // by a share of 10000 per block.
            int status = 0;//情况下的返值

            // Download File
            this.downloadStart.fileName = new byte[20];
            // The name is the current local time to the millisecond, and hh is the 12-hour clock.
            string curDT = System.DateTime.Now.ToString("yyyyMMddhhmmssfff");
            uint nums = 0;//下载文件块数
            YFGW410IFCommonlAlgorithm.StringToBytes(curDT, ref downloadStart.fileName);//获取文件名

            FileStream srcFile = new FileStream(downFileName, FileMode.Open, FileAccess.Read);
            this.downloadStart.fileSize = (uint)srcFile.Length;
            this.downloadStart.blockSize = blockDownloadSize;

            CommonData.operProgressValue = 0;
            int operProgressSingleLength = 0;
            // Per-block share of a 10000 total. A 200000-byte file is 2 blocks of 5000 each; a
            // 250000-byte file is 3 blocks of 3333 each, reaching 9999.
            if (this.downloadStart.fileSize % this.downloadStart.blockSize == 0 && this.downloadStart.fileSize != 0)
            {
                operProgressSingleLength = (int)(10000u / (this.downloadStart.fileSize / this.downloadStart.blockSize));
            }
            else
            {
                operProgressSingleLength = (int)(10000u / (this.downloadStart.fileSize / this.downloadStart.blockSize + 1));
            }
            try
            {
                #region 下发 OpCode==FileDownloadStart
                // Each frame goes through SendPayloadToYFGW410, so every block waits for its own
                // reply and can trigger a reconnect.
                status = this.SendPayloadToYFGW410((byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileDownloadStart, this.downloadStart);
                #endregion 下发 OpCode==FileDownloadStart

                #region 下发 OpCode==FileDownloadData
                if (status == 0)
                {
                    nums = this.downloadStart.fileSize / this.downloadStart.blockSize;
                    byte[] buffer = new byte[blockDownloadSize];
                    for (int i = 0; i < nums; i++)
                    {
                        // The seek offset is the zero-based block number times the block size; the
                        // index sent is one higher.
                        srcFile.Seek(i * this.downloadStart.blockSize, SeekOrigin.Begin);
                        srcFile.Read(buffer, 0, (int)this.downloadStart.blockSize);

                        int index = i + 1;
                        byte[] indexBytes = new byte[4];
                        // BitConverter uses the machine's byte order, so the index bytes are
                        // written in that order.
                        indexBytes = BitConverter.GetBytes(index);//此处传入到YF410是index，不是全部的长度

                        // The payload is 4 index bytes followed by blockSize data bytes, for
                        // example 100004 bytes for a full block.
                        byte[] orig = new byte[this.downloadStart.blockSize + 4];
                        Array.Copy(indexBytes, 0, orig, 0, indexBytes.Length);
                        Array.Copy(buffer, 0, orig, indexBytes.Length, buffer.Length);
                        // A byte array under FileDownloadData is framed unchanged by
                        // DownloadDataToByteStream.
                        status = this.SendPayloadToYFGW410((byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileDownloadData, orig);

                        CommonData.operProgressValue += operProgressSingleLength;
                        // Notify the control to update its pregress-bar
                        if (status != 0)
                        {
                            break;
                        }
                    }
                }

                // The remainder block uses index nums + 1. For a 250000-byte file it sends 50000
                // bytes from offset 200000 with index 3.
                if (status == 0 && this.downloadStart.fileSize % this.downloadStart.blockSize != 0)
                {
                    byte[] buffer = new byte[this.downloadStart.fileSize % this.downloadStart.blockSize];
                    srcFile.Seek(nums * this.downloadStart.blockSize, SeekOrigin.Begin);
                    srcFile.Read(buffer, 0, (int)(this.downloadStart.fileSize % this.downloadStart.blockSize));
                    uint lastIndex = nums + 1;
                    byte[] lastIndexBytes = new byte[4];
                    lastIndexBytes = BitConverter.GetBytes(lastIndex);//此处传入到YF410是index，不是全部的长度
                    byte[] lastNOrig = new byte[this.downloadStart.fileSize % this.downloadStart.blockSize + 4];
                    Array.Copy(lastIndexBytes, 0, lastNOrig, 0, lastIndexBytes.Length);
                    Array.Copy(buffer, 0, lastNOrig, lastIndexBytes.Length, buffer.Length);
                    status = this.SendPayloadToYFGW410((byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileDownloadData, lastNOrig);

                    CommonData.operProgressValue += operProgressSingleLength;
                }
                #endregion 下发 OpCode==FileDownloadData
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
            }
            finally
            {
                // The source file is closed on every path once it has been opened, including
                // failures.
                srcFile.Close();
            }
            return status;
        }

        /// <summary>
        /// Get a block and save to the message at Appointed address
        /// </summary>
        /// <param name="blockNo">block number given by send request</param>
        /// <param name="size">blocksize</param>
        /// <param name="ms">destination stream where to save the data block </param>
        /// <returns>  0：正常；负数：异常 </returns>
        private int GetAndSaveBlock(uint blockNo, uint size, ref MemoryStream ms)
        {
            // Requests one upload block and appends its payload to ms. The block number sent is
            // blockNo + 1, so the zero-based loop in SaveDataTofile asks for blocks 1, 2 and so
            // on.
            int status = 0;//情况下的返值
            // Seeking to the end makes each block land after the ones already saved.
            ms.Seek(0, SeekOrigin.End);
            

            this.uploadData.blockNum = blockNo + 1;
            this.uploadData.size = size;
            this.DownloadDataToByteStream(this.NewTransactionID(), (byte)OperationType.FileDownUpload,
            (byte)OperationCodeFileDownUpload.FileUploadData, this.uploadData);

            status = this.communicator.SendDataToYF410(this.payloadToSend);
            if (status == 0)
            {
                status = this.communicator.BlockingRecvDataFromYF410();
            }
            if (status == 0 && communicator.Payload0.Length >= 6)
            {
                byte trans_ID = communicator.Payload0[0];
                byte response_code = communicator.Payload0[1];
                uint dataSize = YFGW410IFCommonlAlgorithm.BytesToUint(communicator.Payload0, 2);
                int length = communicator.Payload0.Length - 6;

                //验证transactionID
                if (!this.TransactionIDJudge(trans_ID))
                {
                    Logger.Putlog(String.Format("!!!Error!!!, Data receive process is not correct, Except{0} but{1}", this.transactionID, trans_ID), LogLevel.Error);
                    return -202;
                }
                if (GetResponseSatus(response_code) != 0)
                {
                    return GetResponseSatus(response_code);
                }
                // The payload is written only when the declared length matches the bytes received.
                if ((int)dataSize == length)
                {
                    ms.Write(communicator.Payload0, 6, length);
                }
                else
                {
                    Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                    return -202;
                }
            }
            return status;


        }

        #region WriteImageCompleteProc

        public int WriteImage(int imageIndex, byte imageType, byte[] imageData)
        {
            // Writes an image in two phases: a WriteImageStatus request gives the ID, type and
            // size, then WriteImageBinary frames carry chunks of up to 100000 bytes. Each data
            // frame is the marshalled writeImageBinary header, holding the offset written so far
            // and this chunk's size, followed by the chunk. A null image sends size 0 and no data
            // frames.
            int status = 0;//情况下的返值
            writeImageStatus.imageEntityID = (ushort)imageIndex;
            writeImageStatus.head.headUsedRecordMax = 1;
            writeImageStatus.imageType = imageType;
            if (imageData != null) //用来指明下载镜像块数
            {
                writeImageStatus.imageSize = (uint)imageData.Length;
            }
            else
            {
                writeImageStatus.imageSize = 0;//强制一下，避免下面数据下发
            }
            status = this.SendPayloadToYFGW410((byte)OperationType.DataToYFGW410,
                (byte)OperationCodeWrite.WriteImageStatus, this.writeImageStatus);
            
            if (status == 0 && imageData != null)
            {
                int iDataSize = imageData.Length;
                // Number of full chunks. 250000 bytes gives 2, and the remaining 50000 are sent
                // after the loop.
                uint blocksInTheImage = ((uint)iDataSize) / imageReadWriteSize;
                for (int i = 0; i < blocksInTheImage; i++)
                {
                    this.writeImageBinary.imageEntityID = (ushort)imageIndex;
                    this.writeImageBinary.hadWriteBinarySize = (uint)i * imageReadWriteSize;
                    this.writeImageBinary.requireWriteBinarySize = imageReadWriteSize;
                    // Marshal.SizeOf gives the header size that StructToBytes fills.
                    byte[] paraStructToBytes = new byte[Marshal.SizeOf(writeImageBinary)];
                    YFGW410IFCommonlAlgorithm.StructToBytes(this.writeImageBinary, ref paraStructToBytes);
                    // Header and data are sent as one byte array, so DownloadDataToByteStream
                    // frames them without marshalling.
                    byte[] fullImagePackage = new byte[Marshal.SizeOf(writeImageBinary) + imageReadWriteSize];
                    Array.Copy(paraStructToBytes, 0, fullImagePackage, 0, paraStructToBytes.Length);
                    Array.Copy(imageData, this.writeImageBinary.hadWriteBinarySize,
                        fullImagePackage, paraStructToBytes.Length, imageReadWriteSize);
                    status = this.SendPayloadToYFGW410((byte)OperationType.DataToYFGW410,
                        (byte)OperationCodeWrite.WriteImageBinary, fullImagePackage);
                    if (status != 0)
                    {
                        break;
                    }
                }
                // The final partial chunk starts at blocksInTheImage times the chunk size.
                if (status == 0 && iDataSize % imageReadWriteSize != 0)
                {
                    writeImageBinary.imageEntityID = (ushort)imageIndex;
                    writeImageBinary.hadWriteBinarySize = blocksInTheImage * imageReadWriteSize;
                    writeImageBinary.requireWriteBinarySize = (uint)iDataSize % imageReadWriteSize;
                    byte[] paraStructToBytes = new byte[Marshal.SizeOf(writeImageBinary)];
                    YFGW410IFCommonlAlgorithm.StructToBytes(writeImageBinary, ref paraStructToBytes);
                    byte[] fullImagePackage = new byte[Marshal.SizeOf(writeImageBinary) + iDataSize % imageReadWriteSize];
                    Array.Copy(paraStructToBytes, 0, fullImagePackage, 0, paraStructToBytes.Length);
                    Array.Copy(imageData, writeImageBinary.hadWriteBinarySize,
                        fullImagePackage, paraStructToBytes.Length, iDataSize % imageReadWriteSize);
                    status = this.SendPayloadToYFGW410((byte)OperationType.DataToYFGW410,
                        (byte)OperationCodeWrite.WriteImageBinary, fullImagePackage);
                }
            }

            return status;
        }
        #endregion WriteImageCompleteProc

        #region ReadImageCompleteProc
        /**
         * 读取一幅图像
         * @param imageIndex 图像编号
         * @param imageType 图像类型
         * @param imageData 图像数据
         * @return
         */
        public int ReadImage(int imageIndex, ref byte imageType, ref byte[] imageData)
        {
            // Reads an image in two phases. ReadImageStatus returns its type and size, then
            // ReadImageBinary requests fetch 100000-byte chunks at increasing offsets into a
            // buffer of that size. A reported size of 0 leaves imageType and imageData as passed.
            // Once the size is known, imageData is set even if a later chunk fails, so on a
            // non-zero status its unfetched tail stays zero.
            int status = 0;//情况下的返值
            try
            {
                readImageStatus.imageEntityID = (ushort)imageIndex;
                status = SendRecvPayloadToYFGW410(
                    (byte)OperationType.DataFromYFGW410,
                    (byte)OperationCodeRead.ReadImageStatus,
                    this.readImageStatus, ref readImageStatusResponse);

                // After a 0 status, the decode has stored a ReadImageStatusResponse in
                // readImageStatusResponse, so the cast holds.
                if (status == 0 && ((ReadImageStatusResponse)readImageStatusResponse).imageSize != 0)
                {
                    imageType = ((ReadImageStatusResponse)readImageStatusResponse).imageType;
                    uint imgSize = ((ReadImageStatusResponse)readImageStatusResponse).imageSize;
                    uint iLastIndex = imgSize / imageReadWriteSize;
                    byte[] imageDataTemp = new byte[imgSize];
                    for (int i = 0; i < iLastIndex; i++)
                    {
                        readImageBinary.imageEntityID = (ushort)imageIndex;
                        readImageBinary.hadReadBinarySize = (uint)i * imageReadWriteSize;
                        readImageBinary.requireReadBinarySize = imageReadWriteSize;
                        // These chunk requests go straight to the communicator, without the
                        // reconnect step of the Send methods.
                        this.DownloadDataToByteStream(this.NewTransactionID(),
                            (byte)OperationType.DataFromYFGW410,
                            (byte)OperationCodeRead.ReadImageBinary,
                            this.readImageBinary);
                        status = this.communicator.SendDataToYF410(this.payloadToSend);
                        if (status != 0)
                        {
                            break;
                        }
                        status = this.communicator.BlockingRecvDataFromYF410();
                        // A short reply or a receive failure ends the loop. A short reply with
                        // receive status 0 becomes -202.
                        if (communicator.Payload0.Length < 6 || status != 0)
                        {
                            if (status == 0)
                            {
                                status = -202;
                            }
                            break;
                        }
                        // A chunk is accepted when the response code is 0, the declared length
                        // matches, and at least a full chunk arrived. Only the first 100000 bytes
                        // are copied.
                        if (communicator.Payload0[1] == 0 && (int)YFGW410IFCommonlAlgorithm.BytesToUint(
                            communicator.Payload0, 2) == communicator.Payload0.Length - 6
                            && communicator.Payload0.Length - 6 >= imageReadWriteSize)
                        {
                            Array.Copy(communicator.Payload0, 6, imageDataTemp, i * imageReadWriteSize, imageReadWriteSize);
                        }
                        else
                        {
                            // A non-zero response code is mapped; a length mismatch or short chunk
                            // gives -202.
                            status = (communicator.Payload0[1] != 0) ? GetResponseSatus(communicator.Payload0[1]) : -202;
                            break;
                        }
                    }
                    //补足余量
                    if (status == 0 && imgSize % imageReadWriteSize != 0)
                    {
                        readImageBinary.imageEntityID = (ushort)imageIndex;
                        // Remainder request: for 250000 bytes, offset 200000 and size 50000.
                        readImageBinary.hadReadBinarySize = iLastIndex * imageReadWriteSize;
                        readImageBinary.requireReadBinarySize = imgSize % imageReadWriteSize;
                        this.DownloadDataToByteStream(this.NewTransactionID(),
                            (byte)OperationType.DataFromYFGW410,
                            (byte)OperationCodeRead.ReadImageBinary,
                            this.readImageBinary);
                        status = this.communicator.SendDataToYF410(this.payloadToSend);
                        if (status == 0)
                        {
                            status = this.communicator.BlockingRecvDataFromYF410();
                            if (communicator.Payload0.Length >= 6 && status == 0
                                 && communicator.Payload0[1] == 0 && YFGW410IFCommonlAlgorithm.BytesToUint(communicator.Payload0, 2)
                                 == communicator.Payload0.Length - 6
                                 && communicator.Payload0.Length - 6 >= imgSize % imageReadWriteSize)
                            {
                                Array.Copy(communicator.Payload0, 6, imageDataTemp, iLastIndex * imageReadWriteSize, imgSize % imageReadWriteSize);
                            }
                            else if (status == 0)
                            {
                                // The length is checked again before byte 1 is read, since the
                                // condition above may have failed on a short reply.
                                status = (communicator.Payload0.Length >= 2 && communicator.Payload0[1] != 0) ? GetResponseSatus(communicator.Payload0[1]) : -202;
                            }
                        }
                    }
                    imageData = imageDataTemp;
                }
            }
            catch (Exception e)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(e.Message, LogLevel.Error);
                Logger.Putlog(e.StackTrace, LogLevel.Error);
            }
            return status;//情况下的返值
        }
        #endregion ReadImageCompleteProc

        /// <summary>
        /// 将YFGW410的返回码做转换
        /// </summary>
        /// <param name="guiifCode"></param>
        /// <returns></returns>
        private int GetResponseSatus(byte guiifCode)
        {
            // Maps the server's response code to a status. 0 stays 0, most codes map by their tens
            // group (23 gives 105, 47 gives 908), and the rest are matched exactly below.
            Logger.Putlog("GUIIF return code : " + guiifCode, LogLevel.Error);
            if (guiifCode == 0)
            {
                return 0;
            }
            // Integer division drops the units digit, so 62 becomes 60 and maps to 1001. The 80
            // group maps to 1001, except 84 and 85, which fall through to the exact match below.
            switch ((byte)((guiifCode / 10) * 10))
            {
                case 10:
                    {
                        return 103;
                    }
                case 20:
                    {
                        return 105;
                    }
                case 40:
                    {
                        return 908;
                    }
                case 50:
                    {
                        return 906;
                    }
                case 60:
                    {
                        return 1001;
                    }
                case 80:
                    {
                        if (guiifCode != 84 && guiifCode != 85)
                        {
                            return 1001;
                        }
                        break;
                    }
            }
            // Reached by codes whose tens group is not listed above, plus 84 and 85. 31 gives 106,
            // 84 gives 901, and 90 to 98 are returned unchanged. Anything else, such as 1, 33 or
            // 75, gives 99.
            switch (guiifCode)
            {
                case 31:
                    {
                        return 106;
                    }
                case 32:
                    {
                        return 107;
                    }
                case 84:
                    {
                        return 901;
                    }
                case 85:
                    {
                        return 1019;
                    }
                case 90:
                case 91:
                case 92:
                case 93:
                case 94:
                case 95:
                case 96:
                case 97:
                case 98:
                    {
                        return guiifCode;
                    }
                default:
                    {
                        return 99;
                    }
            }
        }
    }
}
