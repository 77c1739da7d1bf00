/*
 * Exchanges framed request and reply messages with a YFGW410 gateway over a socket connection, and
 * turns the replies into marshaled structures, byte buffers or files. Each request is built by
 * DownloadDataToByteStream and EncapsulatePayload into payloadToSend as transaction ID, operation
 * type and operation code followed by a body, and the type and code are also recorded in
 * opTypeTo410 and opCodeTo410. The socket sends that frame and blocks for the reply. A decoder
 * then checks the echoed transaction ID, maps the result byte through GetResponseSatus and
 * validates the 4-byte length, and it picks the target structure from the recorded type and code.
 * Large transfers (file upload and download, images, big entities) are split into 100000-byte
 * blocks moved one request at a time, stopping at the first failure. Because payloadToSend,
 * transactionID and the recorded operation are shared instance fields, each request must be
 * encoded, sent and decoded before the next one starts.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Socket-backed MessageProcessor whose Read/Write overrides and transfer helpers all go
    /// through one CommunicationSocket. Every method reports an int status, and ErrorCodes.Wu (the
    /// value GetResponseSatus gives for result byte 0) means success.
    /// </summary>
    public class YFGW410MsgProcessorSocket : MessageProcessor
    {
        /// <summary>
        /// Same object as the inherited communicator, kept with its concrete type so Payload0 and
        /// the send/receive calls can be reached without casting.
        /// </summary>
        private CommunicationSocket communicatorSocket;
        /// <summary>
        /// Last ID used: NewTransactionID advances it before each request, and the decoders compare
        /// replies against it, so it must not change between sending a frame and decoding its
        /// reply.
        /// </summary>
        private byte transactionID = 1;//recommend not set as 0
        /// <summary>
        /// Frame built by EncapsulatePayload; every sender reads it right after encoding, so it
        /// holds the most recent request.
        /// </summary>
        private byte[] payloadToSend;
        //Current operation opType and opCode passed to 410
        private byte opTypeTo410;
        private byte opCodeTo410;

        //Current data that is exchanged with YFGW410
        public object uploadStart = new UploadStart();  //for file uploading from 410
        /// <summary>
        /// Request body for one upload block; GetAndSaveBlock overwrites blockNum and size before
        /// each request.
        /// </summary>
        public UploadData uploadData;//for file uploading from 410
        /// <summary>
        /// Start record for DownloadFile, which fills fileName, fileSize and blockSize before
        /// sending it.
        /// </summary>
        public DownloadStart downloadStart;//for file downloading to 410
        /// <summary>
        /// Data bytes per DownloadFile block; each block goes out with a 4-byte serial number in
        /// front, so a full block frame body is 100004 bytes.
        /// </summary>
        private const uint blockDownloadSize = 100 * 1000;//100Kbytes
        public ReadImageStatusPara readImageStatus;
        /// <summary>
        /// Boxed for the same reason as uploadStart: ReadImage passes it by ref, and its current
        /// marshaled size is the expected reply length.
        /// </summary>
        public object readImageStatusResponse = new ReadImageStatusResponse();
        public ReadImageBinaryPara readImageBinary;
        public WriteImageStatusPara writeImageStatus;
        public WriteImageBinaryPara writeImageBinary;
        /// <summary>
        /// Chunk size for WriteImage and ReadImage; a 250000-byte image moves as two full chunks
        /// and a 50000-byte tail.
        /// </summary>
        private const uint imageReadWriteSize = 100 * 1000;
        /// <summary>
        /// Filled only when a Write reply is decoded for operation type 5 with code 19, with logRes
        /// holding the header whose recordNum sizes this array.
        /// </summary>
        public LogReadDataPara.Log[] logs;
        public LogReadResponsePara logRes;
        /// <summary>
        /// Piece size for ReadAllBytesFromStream; decompressed data is copied at most this many
        /// bytes per Read call.
        /// </summary>
        private const int buffer_size = 4096; // read all bytes data buffer size

        /// <summary>
        /// ++ free, 0 is forbidden, 1-255
        /// </summary>
        private byte NewTransactionID()
        {
            // Cycles through 1..255 and never yields 0: from 254 the next ID is 255, and from 255
            // it wraps to 1.
            if (transactionID < 255)
                transactionID++;
            else
                transactionID = 1;
            return transactionID;
        }
        public YFGW410MsgProcessorSocket()
        {
            // communicator is the base-class field; the cast gives the same instance with its
            // socket-specific members.
            communicator = new CommunicationSocket();
            communicatorSocket = communicator as CommunicationSocket;
        }
        /// <summary>
        /// Get opType and opCode info from the currently processed frame
        /// </summary>
        /// <param name="opType"></param>
        /// <param name="opCode"></param>
        protected void GetCurrentPayloadOpInfo(byte opType, byte opCode)
        {
            // EncapsulatePayload calls this after every frame it builds, so the pair describes the
            // last request encoded.
            opTypeTo410 = opType;
            opCodeTo410 = opCode;
        }
        /// <summary>
        /// To determine whether the transaction ID of the response payload is the same as that of the query payload
        /// </summary>
        private bool TransactionIDJudge(byte transID)
        {
            // Matches only the ID of the most recent request, so a late reply to an earlier
            // request is rejected.
            if (transactionID == transID)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Analyze the received payload and extract the corresponding structure
        /// </summary>
        private int DecapsulatePayload(byte[] payloadFromSocket, ref object destinationStruct)
        {
            //transID : transaction ID that was returned(1byte)
            //OpResult : Operation result(1byte)
            //DataLength : real data length(4bytes)
            byte transID = 0, OpResult = 0;
            int sendRetMsg;
            // Reply layout is byte 0 echoed transaction ID, byte 1 result code, bytes 2-5 data
            // length, then the data. The data must be exactly Marshal.SizeOf(destinationStruct)
            // bytes, so the caller passes an instance of the expected type; e.g. a 40-byte
            // structure needs a 46-byte reply whose length field is 40. A null reply, bad framing,
            // a size mismatch or any exception yields -202.
            try
            {
                if (payloadFromSocket != null)
                {
                    // Six bytes is the smallest reply that holds the ID, result and length fields.
                    if (payloadFromSocket.Length >= 6)
                    {
                        transID = payloadFromSocket[0];
                        OpResult = payloadFromSocket[1];

                        // The ID check runs before the result code, so a stale reply is never
                        // interpreted.
                        if (!TransactionIDJudge(transID))
                        {
                            Logger.Putlog(string.Format(CultureInfo.InvariantCulture, "!!!Error!!!, Data receive process is not correct, Except{0} but{1}", transactionID, transID), LogLevel.Error);
                            return -202;
                        }
                        //Returned YFGW 410 operation result status when there is an error with normal response
                        sendRetMsg = GetResponseSatus(OpResult);
                        // A nonzero result byte ends decoding here with its mapped code, and no
                        // data is read.
                        if (sendRetMsg != (int)ErrorCodes.Wu)
                        {
                            return sendRetMsg;
                        }

                        // Marshal.SizeOf of a boxed byte is 1, so this is the number of bytes
                        // after the 6-byte header.
                        int dataLength0 = Marshal.SizeOf(payloadFromSocket[0]) * (payloadFromSocket.Length - 6);
                        //put real data into pointer
                        IntPtr ptr0 = Marshal.AllocHGlobal(dataLength0);

                        // ptr0 holds the data while PtrToStructure reads it; the finally block
                        // frees it on every exit, including the early -202 returns.
                        try
                        {
                            // The length field read from offset 2 must equal the bytes actually
                            // received.
                            if (YFGWIFCommonlAlgorithm.BytesToUint(payloadFromSocket, 2) == dataLength0)
                            {
                                Marshal.Copy(payloadFromSocket, (int)LANREVOLayoutSize.LengthTransIDOpRslt, ptr0, dataLength0);
                                int destinationStructLength = Marshal.SizeOf(destinationStruct);
                                // destinationStruct is replaced only when the sizes match;
                                // otherwise it keeps the caller's value.
                                if (dataLength0 == destinationStructLength)
                                    UploadDataToRelativeStruct(ptr0, (OperationType)opTypeTo410, opCodeTo410, ref destinationStruct);//received real data to destinationStruct
                                else
                                {
                                    return -202;
                                }
                                return (int)ErrorCodes.Wu;
                            }
                            else
                            {
                                Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                                return -202;
                            }
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(ptr0);
                        }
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
            catch (OutOfMemoryException ex)
            {
                // Exceptions are logged and turned into -202 instead of being thrown, so callers
                // see the same code as for a bad frame.
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return -202;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return -202;
            }
        }

        /// <summary>
        /// Analyze the received payload and extract the corresponding structure
        /// </summary>
        private int DecapsulatePayload(byte[] payloadFromSocket)
        {
            //transID : transaction ID that was returned(1byte)
            //OpResult : Operation result(1byte)
            //DataLength : real data length (4bytes)
            byte transID = 0, OpResult = 0;
            // Overload used by Write: replies to write operations may carry no data. Only the
            // operation type 5 / code 19 pair has its data parsed, into logRes and logs; any other
            // valid reply with data is accepted without being read.
            try
            {
                if (payloadFromSocket != null)
                {
                    if (payloadFromSocket.Length >= 6)
                    {
                        transID = payloadFromSocket[0];
                        OpResult = payloadFromSocket[1];

                        if (!TransactionIDJudge(transID))
                        {
                            Logger.Putlog(string.Format(CultureInfo.InvariantCulture, "!!!Error!!!, Data receive process is not correct, Except{0} but{1}", transactionID, transID), LogLevel.Error);
                            return -202;
                        }
                        int retMsg = GetResponseSatus(OpResult);
                        // A 6-byte reply has an empty data section, so the mapped result code is
                        // returned at once; the same happens for any nonzero result byte.
                        if (payloadFromSocket.Length == 6 || retMsg != (int)ErrorCodes.Wu)//data length = 0 write to YFGW operations do not have real data
                        {
                            return retMsg;
                        }
                        // As in the other overload, this counts the bytes after the 6-byte header.
                        int dataLength0 = Marshal.SizeOf(payloadFromSocket[0]) * (payloadFromSocket.Length - 6);
                        //put real data into pointer
                        IntPtr ptr0 = Marshal.AllocHGlobal(dataLength0);
                        try
                        {
                            if (YFGWIFCommonlAlgorithm.BytesToUint(payloadFromSocket, 2) == dataLength0)
                            {
                                // The test uses the pair recorded when the request was encoded,
                                // not any field of the reply.
                                if (opTypeTo410 == 5 && opCodeTo410 == 19)
                                {
                                    this.logRes = new LogReadResponsePara();
                                    // The header is copied out first so that its recordNum can
                                    // size the record array.
                                    byte[] resDataTemp = new byte[System.Runtime.InteropServices.Marshal.SizeOf(this.logRes)];
                                    Array.Copy(payloadFromSocket, (int)LANREVOLayoutSize.LengthTransIDOpRslt, resDataTemp, 0, resDataTemp.Length);
                                    // ptr0 holds dataLength0 bytes, enough for the header and for
                                    // each record, and it is reused for every marshaling step.
                                    Marshal.Copy(resDataTemp, 0, ptr0, resDataTemp.Length);
                                    this.logRes = (LogReadResponsePara)Marshal.PtrToStructure(ptr0, typeof(LogReadResponsePara));
                                    int logRecordSize = Marshal.SizeOf(typeof(LogReadDataPara.Log));
                                    // Both sides are widened to long so a large recordNum cannot
                                    // overflow; e.g. with 3 records of 32 bytes, at least 96 bytes
                                    // must follow the header.
                                    if ((long)this.logRes.recordNum * logRecordSize > (long)dataLength0 - resDataTemp.Length)
                                    {
                                        Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                                        return -202;
                                    }
                                    //just deal without parsing
                                    logs = new LogReadDataPara.Log[this.logRes.recordNum];
                                    // A recordNum of 0 skips the loop and leaves logs as an empty
                                    // array.
                                    for (int i = 0; i < this.logRes.recordNum; i++)
                                    {
                                        LogReadDataPara.Log tmpLog = new LogReadDataPara.Log();
                                        byte[] tmpLogBuf = new byte[System.Runtime.InteropServices.Marshal.SizeOf(tmpLog)];
                                        // Record i starts at the data offset plus the header size
                                        // plus i times the record size.
                                        Array.Copy(payloadFromSocket, (int)LANREVOLayoutSize.LengthTransIDOpRslt + Marshal.SizeOf(this.logRes) + i * Marshal.SizeOf(tmpLog), tmpLogBuf, 0, Marshal.SizeOf(tmpLog));
                                        Marshal.Copy(tmpLogBuf, 0, ptr0, tmpLogBuf.Length);
                                        tmpLog = (LogReadDataPara.Log)Marshal.PtrToStructure(ptr0, typeof(LogReadDataPara.Log));
                                        this.logs[i] = tmpLog;
                                    }

                                }
                                // Replies with data for other operations still count as success.
                                return (int)ErrorCodes.Wu;
                            }
                            else
                            {
                                Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                                return -202;
                            }
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(ptr0);
                        }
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
            catch (OutOfMemoryException ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return -202;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return -202;
            }
        }

        private void ReadDataToRelativeStruct(IntPtr intPtr, byte opCode, ref object destinationStruct)
        {
            // Maps a read operation code to the structure type its reply holds and marshals the
            // unmanaged data into destinationStruct. The data length has already been matched to
            // the caller's instance size, so each case assumes the buffer fits the chosen type.
            try
            {
                switch ((OperationCodeReadFromYFGW410)opCode)
                {
                    case OperationCodeReadFromYFGW410.UlMonOneDevInfoEnts:
                        destinationStruct = (MonUploadOneDevInfo)Marshal.PtrToStructure(intPtr, typeof(MonUploadOneDevInfo));
                        break;
                    case OperationCodeReadFromYFGW410.UlMonAllDevsInfoEnts:
                        destinationStruct = (MonUploadAllDevsInfo)Marshal.PtrToStructure(intPtr, typeof(MonUploadAllDevsInfo));
                        break;
                    case OperationCodeReadFromYFGW410.UlCfgConcentratorObjects:
                        {
                            destinationStruct = (CfgDownUploadConcentratorObjects)Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadConcentratorObjects));
                        }
                        break;
                    case OperationCodeReadFromYFGW410.UlCfgDispersionAndCFObjects:
                        destinationStruct = (CfgDownUploadDispersionAndCFObjects)Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadDispersionAndCFObjects));
                        break;
                    case OperationCodeReadFromYFGW410.UlCfgCollectionEnts:
                        destinationStruct = (CfgDownUploadEntitySet)Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadEntitySet));
                        break;
                    case OperationCodeReadFromYFGW410.UlCfgMonShareEntities:
                        {
                            destinationStruct = (CfgDownUploadMonShareEntities)Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadMonShareEntities));
                        }
                        break;
                    case OperationCodeReadFromYFGW410.UlCfgInputRegister:
                        destinationStruct = (CfgDownUploadInputReg)Marshal.PtrToStructure(intPtr, typeof(CfgDownUploadInputReg));
                        break;
                    case OperationCodeReadFromYFGW410.ReadYFGW410Status:
                        destinationStruct = (YFGW410UTCTime)Marshal.PtrToStructure(intPtr, typeof(YFGW410UTCTime));
                        break;
                    case OperationCodeReadFromYFGW410.ReadAllApplyExecStage:
                        destinationStruct = (CfgUpStageNumber)Marshal.PtrToStructure(intPtr, typeof(CfgUpStageNumber));
                        break;
                    case OperationCodeReadFromYFGW410.ReadImageStatus:
                        destinationStruct = (ReadImageStatusResponse)Marshal.PtrToStructure(intPtr, typeof(ReadImageStatusResponse));
                        break;
                    case OperationCodeReadFromYFGW410.UlUserAccounts:
                        destinationStruct = (UserAccountsFromDB)Marshal.PtrToStructure(intPtr, typeof(UserAccountsFromDB));
                        break;
                    case OperationCodeReadFromYFGW410.UlMonDownloadBFirmStatus:
                        destinationStruct = (Entity_L_ENT_DELIVERY_SERVICE)Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_DELIVERY_SERVICE));
                        break;
                    case OperationCodeReadFromYFGW410.UlMonDownloadRFirmStatus:
                        destinationStruct = (Entity_L_ENT_DEVICE_DOWNLOAD_STATUS)Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_DEVICE_DOWNLOAD_STATUS));
                        break;
                    case OperationCodeReadFromYFGW410.UlMonDownloadSFirmStatus:
                        destinationStruct = (Entity_L_ENT_UAP_DOWNLOAD_STATUS)Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_UAP_DOWNLOAD_STATUS));
                        break;
                    case OperationCodeReadFromYFGW410.CFGReadRedundantAndIndex:
                        destinationStruct = (CFGReadGeneralInfo)Marshal.PtrToStructure(intPtr, typeof(CFGReadGeneralInfo));
                        break;
                    case OperationCodeReadFromYFGW410.CFGReadStageResults:
                        destinationStruct = (CFGReadReserved2Struct)Marshal.PtrToStructure(intPtr, typeof(CFGReadReserved2Struct));
                        break;
                    case OperationCodeReadFromYFGW410.MNTReadYFGW410Version:
                        destinationStruct = (MNTReadY410VersionStruct)Marshal.PtrToStructure(intPtr, typeof(MNTReadY410VersionStruct));
                        break;
                    case OperationCodeReadFromYFGW410.ReadYFGW410TimeOffset:
                        destinationStruct = (ReadTimeOffsetStruct)Marshal.PtrToStructure(intPtr, typeof(ReadTimeOffsetStruct));
                        break;
                    // UlMonDownloadBFirmStatus and READ_MON_DS_DEV_VERSION both decode into
                    // Entity_L_ENT_DELIVERY_SERVICE.
                    case OperationCodeReadFromYFGW410.READ_MON_DS_DEV_VERSION:
                        destinationStruct = (Entity_L_ENT_DELIVERY_SERVICE)Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_DELIVERY_SERVICE));
                        break;
                    case OperationCodeReadFromYFGW410.LTReadKeyCode:
                        destinationStruct = (LTReadKeyCodeStruct)Marshal.PtrToStructure(intPtr, typeof(LTReadKeyCodeStruct));
                        break;
                    case OperationCodeReadFromYFGW410.LTReadMac:
                        destinationStruct = (LTReadMacAddrStruct)Marshal.PtrToStructure(intPtr, typeof(LTReadMacAddrStruct));
                        break;
                    case OperationCodeReadFromYFGW410.LTReadTypeCode:
                        destinationStruct = (LTReadTypeCodeStruct)Marshal.PtrToStructure(intPtr, typeof(LTReadTypeCodeStruct));
                        break;
                    case OperationCodeReadFromYFGW410.LTReadReserved:
                        destinationStruct = (LTReadReservedStruct)Marshal.PtrToStructure(intPtr, typeof(LTReadReservedStruct));
                        break;
                    case OperationCodeReadFromYFGW410.CFGReadRDLicenseInfo:
                        destinationStruct = (L_ENT_DB_PUBLIC)Marshal.PtrToStructure(intPtr, typeof(L_ENT_DB_PUBLIC));
                        break;
                    case OperationCodeReadFromYFGW410.MNTReadRadioStatus:
                        destinationStruct = (Entity_SUBNET_RF_TRANSMISSION)Marshal.PtrToStructure(intPtr, typeof(Entity_SUBNET_RF_TRANSMISSION));
                        break;
                    case OperationCodeReadFromYFGW410.MNTReadReserved:
                        destinationStruct = (MNTReadReservedStruct)Marshal.PtrToStructure(intPtr, typeof(MNTReadReservedStruct));
                        break;
                    case OperationCodeReadFromYFGW410.ReadOTAProvInfo:
                        destinationStruct = (Entity_ENT_PROVISIONING_NETWORK)Marshal.PtrToStructure(intPtr, typeof(Entity_ENT_PROVISIONING_NETWORK));
                        break;
                    case OperationCodeReadFromYFGW410.ReadCurrentOTANet:
                        destinationStruct = (MNTReadCurrOTANetIDStruct)Marshal.PtrToStructure(intPtr, typeof(MNTReadCurrOTANetIDStruct));
                        break;
                    case OperationCodeReadFromYFGW410.ReadTrendCache:
                        destinationStruct = (MNTReadTrendCacheStruct)Marshal.PtrToStructure(intPtr, typeof(MNTReadTrendCacheStruct));
                        break;
                    case OperationCodeReadFromYFGW410.ReadTrendFRAM:
                        destinationStruct = (Entity_ENT_FRAM)Marshal.PtrToStructure(intPtr, typeof(Entity_ENT_FRAM));
                        break;
                    case OperationCodeReadFromYFGW410.ReadTrendTag:
                        destinationStruct = (Entity_F_ENT_TRENDTAG)Marshal.PtrToStructure(intPtr, typeof(Entity_F_ENT_TRENDTAG));
                        break;
                    case OperationCodeReadFromYFGW410.ReadDailyReport:
                        destinationStruct = (Entity_ENT_DAILY_REPORT)Marshal.PtrToStructure(intPtr, typeof(Entity_ENT_DAILY_REPORT));
                        break;
                    case OperationCodeReadFromYFGW410.CFGRead410Tokuchu:
                        destinationStruct = (Entity_L_ENT_YFGW410_TOKUCHU)Marshal.PtrToStructure(intPtr, typeof(Entity_L_ENT_YFGW410_TOKUCHU));
                        break;

                    // An unknown code leaves destinationStruct unchanged, logs an error and shows
                    // a modal message box, which blocks the calling thread until it is dismissed.
                    default:
                        Logger.Putlog("No such read operation code", LogLevel.Error);
                        System.Windows.MessageBox.Show("FWMC Error:: It must be a bug.. please report");
                        break;
                }
                return;
            }
            catch (Exception ex)
            {
                // Marshaling errors are logged and swallowed, leaving destinationStruct as the
                // caller passed it.
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return;
            }
        }
        private void FileDataToRelativeStruct(IntPtr intPtr, byte opCode, ref object destinationStruct)
        {
            // Only FileUploadStart has a structured reply. It is written to the uploadStart field
            // directly, which is the same storage PrepareUploadFile passes as destinationStruct;
            // other file codes change nothing.
            OperationCodeFileDownUpload op = (OperationCodeFileDownUpload)opCode;
            if (op == OperationCodeFileDownUpload.FileUploadStart)
            {
                uploadStart = (UploadStart)Marshal.PtrToStructure(intPtr, typeof(UploadStart));
            }
            return;
        }
        private void CommandDataToRelativeStruct(IntPtr intPtr, byte opCode, ref object destinationStruct)
        {
            // Only ExecReadGwObject produces a structure, ReadObjectAttrData; other command codes
            // leave destinationStruct as it was.
            OperationCodeCommandToYFGW410 op = (OperationCodeCommandToYFGW410)opCode;
            if (op == OperationCodeCommandToYFGW410.ExecReadGwObject)
            {
                destinationStruct = (ReadObjectAttrData)Marshal.PtrToStructure(intPtr, typeof(ReadObjectAttrData));
            }
            return;
        }
        private void UploadDataToRelativeStruct(IntPtr intPtr, OperationType opType, byte opCode, ref object destinationStruct)
        {
            // Dispatches on the operation type recorded at encode time. UserAccountManagement
            // replies are decoded as Group whatever the opCode.
            switch (opType)
            {
                case OperationType.DataFromYFGW:
                    ReadDataToRelativeStruct(intPtr, opCode, ref destinationStruct);
                    break;
                case OperationType.UserAccountManagement:
                    destinationStruct = (Group)Marshal.PtrToStructure(intPtr, typeof(Group));
                    break;
                case OperationType.FileDownUpload:
                    FileDataToRelativeStruct(intPtr, opCode, ref destinationStruct);
                    break;
                case OperationType.CommandExecToYFGW:
                    CommandDataToRelativeStruct(intPtr, opCode, ref destinationStruct);
                    break;
                default:
                    Logger.Putlog("No such Operation Type", LogLevel.Error);
                    break;
            }
            return;
        }

        /// <summary>
        /// Transfer the data of struct type to byte stream to be downloaded to YFGW410
        /// </summary>
        private void DownloadDataToByteStream(byte transID, byte opType, byte opCode, object payloadData)
        {
            // Byte-array bodies for WriteImageBinary, WriteCandidate and FileDownloadData pass
            // through unchanged. Every other non-null body is treated as a struct and marshaled to
            // Marshal.SizeOf bytes, and null gives a header-only frame. Exceptions are logged and
            // not rethrown.
            try
            {
                if (payloadData != null)
                {
                    byte[] aryByte;
                    switch ((OperationType)opType)
                    {
                        // WriteImage and DownloadFile build these arrays themselves, with a
                        // parameter header or a serial number in front of the data.
                        case OperationType.DataToYFGW:
                            switch ((OperationCodeWriteToYFGW410)opCode)
                            {
                                case OperationCodeWriteToYFGW410.WriteImageBinary:
                                    EncapsulatePayload(transID, opType, opCode, (byte[])payloadData);
                                    return;
                                case OperationCodeWriteToYFGW410.WriteCandidate:
                                    EncapsulatePayload(transID, opType, opCode, (byte[])payloadData);
                                    return;
                                // Other write codes fall through to the struct path below.
                                default: break;
                            }
                            break;
                        case OperationType.FileDownUpload:
                            switch ((OperationCodeFileDownUpload)opCode)
                            {
                                case OperationCodeFileDownUpload.FileDownloadData:
                                    EncapsulatePayload(transID, opType, opCode, (byte[])payloadData);
                                    return;
                                default: break;
                            }
                            break;
                        default: break;
                    }
                    // The buffer is sized from the boxed struct so that StructToBytes fills it
                    // exactly.
                    aryByte = new byte[Marshal.SizeOf(payloadData)];
                    YFGWIFCommonlAlgorithm.StructToBytes(payloadData, ref aryByte);
                    EncapsulatePayload(transID, opType, opCode, aryByte);
                }
                else
                    EncapsulatePayload(transID, opType, opCode, null);
                return;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Error happened: " + ex.Message, LogLevel.Error);
                return;
            }
        }
        private void EncapsulatePayload(byte transID, byte opType, byte opCode, byte[] payloadData)
        {
            // The frame is transaction ID, operation type, operation code, then the body copied at
            // offset LANREVOLayoutSize.LengthTransIDOpTypeOpCode, so a 10-byte body gives a frame
            // of that offset plus 10 bytes.
            try
            {
                if (payloadData != null)
                {
                    byte[] payloadOut = new byte[payloadData.Length + (int)LANREVOLayoutSize.LengthTransIDOpTypeOpCode];
                    payloadOut[0] = transID;
                    payloadOut[1] = opType;
                    payloadOut[2] = opCode;
                    Array.Copy(payloadData, 0, payloadOut, (int)LANREVOLayoutSize.LengthTransIDOpTypeOpCode, payloadData.Length);
                    payloadToSend = payloadOut;
                }
                else
                {
                    // Without a body the frame is only the three header bytes.
                    byte[] payloadOut = new byte[3];
                    payloadOut[0] = transID;
                    payloadOut[1] = opType;
                    payloadOut[2] = opCode;
                    payloadToSend = payloadOut;
                }
                // Recording the pair here ties the next decode to this frame.
                GetCurrentPayloadOpInfo(opType, opCode);
                return;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Error Happened: " + ex.Message, LogLevel.Error);
                return;
            }
        }

        /// <summary>
        /// Connect with YFGW410
        /// </summary>
        /// <param name="serverInfo">hostname is id， addr is ipaddr，port is port of tcpSocket </param>
        public override int ConnectToYFGWServer(YFGWServerInfo serverInfo)
        {
            // Logged at Error level, like every message in this class.
            Logger.Putlog(string.Concat("YFGW410 Socket:", System.Reflection.MethodInfo.GetCurrentMethod().ToString()), LogLevel.Error);
            // serverInfo is the inherited field; it is stored before connecting, so it is kept
            // even if the connection fails.
            this.serverInfo = serverInfo;
            return communicatorSocket.ConnectToServer(serverInfo.IPPortInfo);
        }
        /// <summary>
        /// Operation object's payload Get data from YFGW410
        /// </summary>
        protected override int Read(byte opType, byte opCode, object downPayloadData, ref object upPayloadData)
        {
            // Three steps, each run only if the previous one returned ErrorCodes.Wu: encode with a
            // fresh transaction ID and send, block for the reply, then decode into upPayloadData.
            // The first check always passes because returnResult starts as success.
            int returnResult = (int)ErrorCodes.Wu;
            if (returnResult == (int)ErrorCodes.Wu)
            {
                // NewTransactionID runs before encoding, so the ID in the frame is the one
                // TransactionIDJudge expects in the reply.
                DownloadDataToByteStream(NewTransactionID(), opType, opCode, downPayloadData);
                returnResult = communicatorSocket.SendDataToYFGW(payloadToSend);
            }
            if (returnResult == (int)ErrorCodes.Wu)
            {
                returnResult = communicatorSocket.BlockingRecvDataFromYFGW();
            }
            if (returnResult == (int)ErrorCodes.Wu)
                returnResult = DecapsulatePayload(communicatorSocket.Payload0, ref upPayloadData);
            return returnResult;
        }
        /// <summary>
        /// Operation object's writePayload Get data and write them to YFGW
        /// </summary>
        protected override int Write(byte opType, byte opCode, object downPayloadData)
        {
            // Same send, receive and decode sequence as Read, but decoding uses the overload that
            // accepts empty replies and fills logs and logRes for the log-read operation.
            int returnResult = (int)ErrorCodes.Wu;
            if (returnResult == (int)ErrorCodes.Wu)
            {
                DownloadDataToByteStream(NewTransactionID(), opType, opCode, downPayloadData);
                returnResult = communicatorSocket.SendDataToYFGW(payloadToSend);
            }
            if (returnResult == (int)ErrorCodes.Wu)
            {
                returnResult = communicatorSocket.BlockingRecvDataFromYFGW();
            }
            if (returnResult == (int)ErrorCodes.Wu)
                returnResult = DecapsulatePayload(communicatorSocket.Payload0);
            return returnResult;
        }
        /// <summary>
        /// Judge whether the current return result can continue
        /// </summary>
        protected override void SetIsConnectionOK(int operationResult)
        {
            // Only these four local codes mark the connection unusable. Other failures, including
            // mapped gateway result codes, leave isConnectionOK as it is, and nothing here sets it
            // back to true.
            if (operationResult == -201 ||
                operationResult == -203 ||
                operationResult == -202 ||
                operationResult == -200)
            {
                isConnectionOK = false;
            }
        }

        public int GetBigEntity(CmdGetBigEntityPara parameter, ref byte[] buf)
        {
            // Requests operation code 32 of the read type and receives a gzip-compressed body. It
            // decompresses the body and copies parameter.readSize bytes, starting 512 bytes into
            // the decompressed data, into buf, which must already be at least readSize long.
            int returnResult = (int)ErrorCodes.Wu;
            if (returnResult == (int)ErrorCodes.Wu)
            {
                DownloadDataToByteStream(NewTransactionID(), (byte)OperationType.DataFromYFGW, 32, parameter);
                returnResult = communicatorSocket.SendDataToYFGW(payloadToSend);
                if (returnResult == (int)ErrorCodes.Wu)
                {
                    //Big entity needs long time than normal read
                    communicator.SetLongReceiveTimeOut(true);
                    returnResult = communicatorSocket.BlockingRecvDataFromYFGW();
                    // The timeout goes back to normal right after the receive, whether it
                    // succeeded or not, so later requests use the normal limit.
                    communicator.SetLongReceiveTimeOut(false);
                }
                if (returnResult == (int)ErrorCodes.Wu)
                {
                    MemoryStream readStream = new MemoryStream();
                    // GetFileFromBuffer checks the transaction ID and result byte and leaves
                    // readStream rewound to the start of the compressed data.
                    returnResult = GetFileFromBuffer(communicatorSocket.Payload0, ref readStream);
                    if (returnResult == (int)ErrorCodes.Wu)
                    {
                        MemoryStream ms = new MemoryStream();
                        // leaveOpen true keeps readStream usable after decompression, so its
                        // Length can still be logged below.
                        System.IO.Compression.GZipStream gzipStream = new System.IO.Compression.GZipStream(readStream, System.IO.Compression.CompressionMode.Decompress, true);
                        ReadAllBytesFromStream(gzipStream, ref ms);
                        Logger.Putlog(string.Format(CultureInfo.InvariantCulture, "GetBigEntity get compressed {0} bytes -> {1} bytes", readStream.Length, ms.Length), LogLevel.Error);

                        // e.g. a readSize of 1000 needs at least 1512 decompressed bytes; a
                        // shorter result returns -1 and leaves buf untouched.
                        if (ms.Length >= 512 + parameter.readSize)
                        {
                            Array.Copy(ms.GetBuffer(), 512, buf, 0, parameter.readSize);
                        }
                        else
                        {
                            Logger.Putlog("!!!!Error!!!! in GetBigEntity, please report error 105 to FENMEREN!!!", LogLevel.Error);
                            return -1;
                        }
                    }
                }
            }

            return returnResult;
        }

        public int GetPartEntity(CmdGetPartEntityPara parameter, ref byte[] buf)
        {
            // Requests operation code 33 and copies the reply data straight into buf without a
            // structure. Data longer than buf is cut to buf.Length, e.g. 300 bytes of data into a
            // 256-byte buf copies 256.
            int returnResult = (int)ErrorCodes.Wu;
            if (returnResult == (int)ErrorCodes.Wu)
            {
                DownloadDataToByteStream(NewTransactionID(), (byte)OperationType.DataFromYFGW, 33, parameter);
                returnResult = communicatorSocket.SendDataToYFGW(payloadToSend);
                if (returnResult == (int)ErrorCodes.Wu)
                {
                    returnResult = communicatorSocket.BlockingRecvDataFromYFGW();
                }
                // The reply is decoded inline here, with the same ID, result and length checks as
                // DecapsulatePayload.
                if (returnResult == (int)ErrorCodes.Wu && communicatorSocket.Payload0.Length >= 6)
                {
                    byte transID = communicatorSocket.Payload0[0];
                    byte OpResult = communicatorSocket.Payload0[1];
                    // The length field at offset 2 is compared with the count of bytes after the
                    // 6-byte header.
                    uint responseLength = YFGWIFCommonlAlgorithm.BytesToUint(communicatorSocket.Payload0, 2);
                    int realDataLength = communicatorSocket.Payload0.Length - 6;
                    if (!TransactionIDJudge(transID))
                    {
                        Logger.Putlog(string.Format(CultureInfo.InvariantCulture, "!!!Error!!!, Data receive process is not correct, Except{0} but{1}", transactionID, transID), LogLevel.Error);
                        return -202;
                    }
                    // A nonzero result byte returns its mapped code before the length is checked.
                    if (GetResponseSatus(OpResult) != (int)ErrorCodes.Wu)
                        return GetResponseSatus(OpResult);
                    if (responseLength == realDataLength)
                    {
                        int usedlen = realDataLength > buf.Length ? buf.Length : realDataLength;
                        Array.Copy(communicatorSocket.Payload0, 6, buf, 0, usedlen);
                    }
                    else
                    {
                        Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                        return -202;
                    }
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Read all bytes from stream(not need save to local file)
        /// </summary>
        private int ReadAllBytesFromStream(Stream stream, ref MemoryStream ms)
        {
            // Copies the whole stream into ms in buffer_size pieces until Read returns 0, then
            // rewinds ms and returns the byte count; for the GZipStream in GetBigEntity this is
            // the decompressed length.
            int length_total = 0;
            byte[] buffer = new byte[buffer_size];
            StreamWriter writer = new StreamWriter(ms);

            while (true)
            {
                int length_before_read = stream.Read(buffer, 0, buffer.Length);

                if (length_before_read == 0)
                {
                    break;
                }
                ms.Write(buffer, 0, length_before_read);

                length_total += length_before_read;
            }
            // Rewinding lets the caller read ms from the start.
            ms.Seek(0, SeekOrigin.Begin);
            return length_total;
        }

        private int GetFileFromBuffer(byte[] payloadFromSocket, ref MemoryStream ms)
        {
            //transID : transaction ID that was transmitted with(1byte)
            //OpResult : Operation result(1byte)
            //DataLength : real data length(4bytes)
            byte transID = 0, OpResult = 0;
            // Runs the same ID and result checks as DecapsulatePayload, then writes every byte
            // after the 6-byte header into ms and rewinds it; GetBigEntity uses it for the
            // compressed reply.
            try
            {
                if (payloadFromSocket != null)
                {
                    if (payloadFromSocket.Length >= 6)
                    {
                        transID = payloadFromSocket[0];
                        OpResult = payloadFromSocket[1];

                        if (!TransactionIDJudge(transID))
                        {
                            Logger.Putlog("Data receive process is not correct", LogLevel.Error);
                            return -202;
                        }
                        //Returned YFGW 410 operation result status when there is an error with normal response
                        int retMsg = GetResponseSatus(OpResult);
                        if (retMsg != (int)ErrorCodes.Wu)
                        {
                            return retMsg;
                        }

                        int dataLength0 = Marshal.SizeOf(payloadFromSocket[0]) * (payloadFromSocket.Length - 6);
                        uint responseLength = YFGWIFCommonlAlgorithm.BytesToUint(payloadFromSocket, 2);
                        // The BinaryWriter is not disposed, so ms stays open for the caller.
                        BinaryWriter bw = new BinaryWriter(ms);
                        bw.Write(payloadFromSocket, (int)LANREVOLayoutSize.LengthTransIDOpRslt, dataLength0);
                        ms.Seek(0, SeekOrigin.Begin);
                        return (int)ErrorCodes.Wu;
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
            catch (OutOfMemoryException ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return -202;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
                return -202;
            }
        }
        public int DownloadFile(string downFileName)
        {
            // Sends a local file to the gateway: first a start record (operation code 1 of the
            // file type) with a timestamp name, the file size and blockSize, then each full block
            // and a final partial block. Each block is prefixed by a 4-byte serial number starting
            // at 1. Sending stops at the first block that fails and returns that code; exceptions
            // are logged and the last status is returned.
            int sFalg = (int)ErrorCodes.Wu;
            downloadStart.fileName = new byte[20];
            // StringToBytes writes the 17-character timestamp into the 20-byte fileName field.
            string fileName =
            DateTime.Now.ToString("yyyyMMddhhmmssfff", CultureInfo.InvariantCulture);
            uint i = 0;
            YFGWIFCommonlAlgorithm.StringToBytes(fileName, ref downloadStart.fileName);
            // The file is opened before the try block, so an open failure throws to the caller and
            // the finally below never sees an unopened stream.
            FileStream fs = new FileStream(@downFileName, FileMode.Open, FileAccess.Read);
            downloadStart.fileSize = (uint)fs.Length;
            downloadStart.blockSize = blockDownloadSize;
            CommonData.OperProgressValue = 0;
            int Percentage = 0;
            // Percentage is one block's share of 10000: 250000 bytes in 100000-byte blocks makes 3
            // blocks at 3333 each, 200000 bytes makes 2 blocks at 5000, and an empty file counts
            // as one block.
            if (downloadStart.fileSize % downloadStart.blockSize == 0 && downloadStart.fileSize != 0)
                Percentage = (int)(10000 / (downloadStart.fileSize / downloadStart.blockSize));
            else
                Percentage = (int)(10000 / (downloadStart.fileSize / downloadStart.blockSize + 1));

            try
            {
                sFalg = WriteToYFGW((byte)OperationType.FileDownUpload, 1, downloadStart);
                if (sFalg == (int)ErrorCodes.Wu)
                {
                    // i counts the full blocks; it is reused below to place the tail block after
                    // them.
                    i = downloadStart.fileSize / downloadStart.blockSize;
                    byte[] data = new byte[downloadStart.blockSize];
                    for (int j = 0; j < i; j++)
                    {
                        // Seeking to j * blockSize each time keeps every block aligned with its
                        // serial number.
                        fs.Seek(j * downloadStart.blockSize, SeekOrigin.Begin);
                        fs.Read(data, 0, (int)downloadStart.blockSize);
                        int serialNo = j + 1;
                        byte[] serialNum = new byte[4];
                        // BitConverter writes the serial number in the machine's byte order.
                        serialNum = BitConverter.GetBytes((uint)serialNo);
                        byte[] sendData = new byte[downloadStart.blockSize + 4];
                        Array.Copy(serialNum, 0, sendData, 0, serialNum.Length);
                        Array.Copy(data, 0, sendData, serialNum.Length, data.Length);
                        sFalg = WriteToYFGW((byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileDownloadData, sendData);
                        // Progress is added even for a block that failed, before the loop stops.
                        CommonData.OperProgressValue += Percentage;
                        if (sFalg != (int)ErrorCodes.Wu)
                            break;
                    }
                }
                // The tail is sent only when the size is not a whole number of blocks; for 250000
                // bytes it carries 50000 bytes with serial number 3.
                if ((sFalg == (int)ErrorCodes.Wu) &&
                    (downloadStart.fileSize % downloadStart.blockSize != 0))
                {
                    byte[] data = new byte[downloadStart.fileSize % downloadStart.blockSize];
                    fs.Seek(i * downloadStart.blockSize, SeekOrigin.Begin);
                    fs.Read(data, 0, (int)(downloadStart.fileSize % downloadStart.blockSize));

                    uint serialNo = i + 1;
                    byte[] serialNum = new byte[4];
                    serialNum = BitConverter.GetBytes(serialNo);
                    byte[] sendData = new byte[downloadStart.fileSize % downloadStart.blockSize + 4];
                    Array.Copy(serialNum, 0, sendData, 0, serialNum.Length);
                    Array.Copy(data, 0, sendData, serialNum.Length, data.Length);
                    sFalg = WriteToYFGW((byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileDownloadData, sendData);
                    CommonData.OperProgressValue += Percentage;
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
            finally
            {
                // Closed on success, failure and exception alike.
                fs.Close();
            }

            return sFalg;
        }
        /// <summary>
        /// Access a block set by YFGW410 and save it to the buffer zone
        /// </summary>
        /// <param name="blockNo">The block number to be downloaded</param>
        /// <param name="ms">Store the buffer of the block (actual buffer length is size)</param>
        private int GetAndSaveBlock(uint blockNo, uint size, ref MemoryStream ms)
        {
            // Requests one upload block (operation code 4 of the file type) and appends its data
            // to ms. blockNo is 0-based and is sent as blockNo + 1.
            int returnResult = (int)ErrorCodes.Wu;
            // Seeking to the end makes each block append after the ones already saved.
            ms.Seek(0, SeekOrigin.End);
            uploadData.blockNum = blockNo + 1;
            uploadData.size = size;
            DownloadDataToByteStream(NewTransactionID(), (byte)OperationType.FileDownUpload, 4, uploadData);
            returnResult = communicatorSocket.SendDataToYFGW(payloadToSend);
            if (returnResult == (int)ErrorCodes.Wu)
            {
                returnResult = communicatorSocket.BlockingRecvDataFromYFGW();
            }
            if (returnResult == (int)ErrorCodes.Wu && communicatorSocket.Payload0.Length >= 6)
            {
                byte transID = communicatorSocket.Payload0[0];
                byte OpResult = communicatorSocket.Payload0[1];
                uint responseLength = YFGWIFCommonlAlgorithm.BytesToUint(communicatorSocket.Payload0, 2);
                int realDataLength = communicatorSocket.Payload0.Length - 6;
                if (!TransactionIDJudge(transID))
                {
                    Logger.Putlog(string.Format(CultureInfo.InvariantCulture, "!!!Error!!!, Data receive process is not correct, Except{0} but{1}", transactionID, transID), LogLevel.Error);
                    return -202;
                }
                if (GetResponseSatus(OpResult) != (int)ErrorCodes.Wu)
                    return GetResponseSatus(OpResult);
                // Data is appended only when the declared length matches the bytes received.
                if (responseLength == realDataLength)
                    ms.Write(communicatorSocket.Payload0, (int)LANREVOLayoutSize.LengthTransIDOpRslt, realDataLength);
                else
                {
                    Logger.Putlog("Data is not received correctly!", LogLevel.Error);
                    return -202;
                }
            }
            return returnResult;
        }
        /// <summary>
        /// Complete the file's all download (called after the download order), save file to the buffer memory
        /// </summary>
        public int SaveDataTofile(string upFileName)
        {
            // Relies on PrepareUploadFile having filled uploadStart with fileSize and blockSize.
            // The full blocks and then the remainder are fetched into one MemoryStream, stopping
            // at the first failure; e.g. 250000 bytes in 100000-byte blocks fetches blocks 1 and 2
            // of 100000 bytes and block 3 of 50000.
            int returnResult = (int)ErrorCodes.Wu;
            uint i = 0;
            MemoryStream ms = new MemoryStream();
            i = ((UploadStart)uploadStart).fileSize / ((UploadStart)uploadStart).blockSize;
            for (uint j = 0; j < i; j++)
            {
                returnResult = GetAndSaveBlock(j, ((UploadStart)uploadStart).blockSize, ref ms);
                if (returnResult != (int)ErrorCodes.Wu)
                    break;
            }
            uint tmpBlock = ((UploadStart)uploadStart).fileSize % ((UploadStart)uploadStart).blockSize;
            if (returnResult == (int)ErrorCodes.Wu && tmpBlock > 0)
            {
                returnResult = GetAndSaveBlock(i, tmpBlock, ref ms);
            }
            // The collected data is passed to CommonFileIO.encFile even when a block failed, so
            // the return code tells the caller whether the stream was complete.
            CommonFileIO.encFile(ms, upFileName, LANREVOFunMgr.Value5);
            ms.Close();
            return returnResult;
        }
        /// <summary>
        /// Read the file's information (size ) to be downloaded , and preparation process under task side
        /// </summary>
        public int PrepareUploadFile(ref uint size)
        {
            int result = (int)ErrorCodes.Wu;
            // Sends FileUploadStart with no body and decodes the reply into the uploadStart field,
            // which the decoder checks against the size of an UploadStart. It must run before
            // SaveDataTofile, which reads blockSize and fileSize from uploadStart.
            try
            {

                DownloadDataToByteStream(NewTransactionID(), (byte)OperationType.FileDownUpload, (byte)OperationCodeFileDownUpload.FileUploadStart, null);
                result = communicatorSocket.SendDataToYFGW(payloadToSend);

                if (result == (int)ErrorCodes.Wu)
                    result = communicatorSocket.BlockingRecvDataFromYFGW();
                if (result == (int)ErrorCodes.Wu)
                {
                    result = DecapsulatePayload(communicatorSocket.Payload0, ref uploadStart);
                    // size is taken from uploadStart after decoding; when decoding fails,
                    // uploadStart keeps its earlier contents.
                    size = ((UploadStart)uploadStart).fileSize;
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
            return result;
        }

        /// <summary>
        /// Write image binary or update
        /// </summary>
        public int WriteImage(int imageIndex, byte imageType, byte[] imageData)
        {
            // Announces the image with a status record (operation code 6 of the write type) giving
            // entity ID, type and total size, then sends the bytes in imageReadWriteSize chunks.
            // Each chunk is a marshaled writeImageBinary header, holding offset and length,
            // followed by the data. A null image sends only the status, with size 0.
            int returnResult = (int)ErrorCodes.Wu;
            writeImageStatus.imageEntityID = (ushort)imageIndex;
            writeImageStatus.head.headUsedRecordMax = 1;
            writeImageStatus.imageType = imageType;
            if (imageData != null)
                writeImageStatus.imageSize = (uint)imageData.Length;
            else
                writeImageStatus.imageSize = 0;

            returnResult = WriteToYFGW((byte)OperationType.DataToYFGW, 6, writeImageStatus);
            if (returnResult == (int)ErrorCodes.Wu && imageData != null)
            {
                int imageSize = imageData.Length;
                // aryIndexMax counts the full chunks; e.g. 250000 bytes gives chunks at offsets 0
                // and 100000, then a 50000-byte tail at 200000.
                uint aryIndexMax = (uint)imageSize / imageReadWriteSize;

                for (int j = 0; j < aryIndexMax; j++)
                {
                    writeImageBinary.imageEntityID = (ushort)imageIndex;
                    writeImageBinary.hadWriteBinarySize = (uint)(j * imageReadWriteSize);
                    writeImageBinary.requireWriteBinarySize = imageReadWriteSize;

                    byte[] parameter = new byte[Marshal.SizeOf(writeImageBinary)];
                    YFGWIFCommonlAlgorithm.StructToBytes(writeImageBinary, ref parameter);
                    byte[] sendData = new byte[Marshal.SizeOf(writeImageBinary) + imageReadWriteSize];
                    Array.Copy(parameter, 0, sendData, 0, parameter.Length);
                    // The chunk is read from imageData at the offset written into its header, so
                    // the header and the data always agree.
                    Array.Copy(imageData, writeImageBinary.hadWriteBinarySize, sendData, parameter.Length, imageReadWriteSize);
                    returnResult = WriteToYFGW((byte)OperationType.DataToYFGW, (byte)OperationCodeWriteToYFGW410.WriteImageBinary, sendData);

                    if (returnResult != (int)ErrorCodes.Wu)
                        break;
                }

                //write the end of array
                if (returnResult == (int)ErrorCodes.Wu && imageSize % imageReadWriteSize != 0)
                {
                    writeImageBinary.imageEntityID = (ushort)imageIndex;
                    writeImageBinary.hadWriteBinarySize = aryIndexMax * imageReadWriteSize;
                    // The tail length is imageSize modulo the chunk size.
                    writeImageBinary.requireWriteBinarySize = (uint)imageSize % imageReadWriteSize;
                    byte[] parameterEnd = new byte[Marshal.SizeOf(writeImageBinary)];
                    YFGWIFCommonlAlgorithm.StructToBytes(writeImageBinary, ref parameterEnd);
                    byte[] sendDataEnd = new byte[Marshal.SizeOf(writeImageBinary) + imageSize % imageReadWriteSize];
                    Array.Copy(parameterEnd, 0, sendDataEnd, 0, parameterEnd.Length);
                    Array.Copy(imageData, writeImageBinary.hadWriteBinarySize, sendDataEnd, parameterEnd.Length, imageSize % imageReadWriteSize);
                    returnResult = WriteToYFGW((byte)OperationType.DataToYFGW, (byte)OperationCodeWriteToYFGW410.WriteImageBinary, sendDataEnd);
                }
            }
            return returnResult;
        }

        /// <summary>
        /// Read image binary.
        /// </summary>
        public int ReadImage(int imageIndex, ref byte imageType, ref byte[] imageData)
        {
            int returnResult = (int)ErrorCodes.Wu;
            // Reads the status record for the image index through ReadFromYFGW into
            // readImageStatusResponse, then fetches imageSize bytes in chunks with operation code
            // 14. Each request names the offset already read and the length wanted. Replies are
            // decoded inline: the result byte must be 0 and the length field must equal the data
            // received.
            try
            {
                readImageStatus.imageEntityID = (ushort)imageIndex;
                returnResult = ReadFromYFGW((byte)OperationType.DataFromYFGW, (byte)OperationCodeReadFromYFGW410.ReadImageStatus, readImageStatus, ref this.readImageStatusResponse);
                // A zero imageSize leaves imageType and imageData unchanged and returns the status
                // result.
                if (returnResult == (int)ErrorCodes.Wu && ((ReadImageStatusResponse)readImageStatusResponse).imageSize != 0)
                {
                    imageType = ((ReadImageStatusResponse)readImageStatusResponse).imageType;

                    uint imageSize = ((ReadImageStatusResponse)readImageStatusResponse).imageSize;
                    uint aryIndexMax = imageSize / imageReadWriteSize;

                    // The whole image is assembled here and assigned to imageData at the end, even
                    // when a chunk fails, so callers must check the return code.
                    byte[] resultbuf = new byte[(int)imageSize];//temp buffer
                    for (int j = 0; j < aryIndexMax; j++)
                    {
                        readImageBinary.imageEntityID = (ushort)imageIndex;
                        readImageBinary.hadReadBinarySize = (uint)(j * imageReadWriteSize);
                        readImageBinary.requireReadBinarySize = imageReadWriteSize;
                        DownloadDataToByteStream(NewTransactionID(), (byte)OperationType.DataFromYFGW, 14, readImageBinary);
                        returnResult = communicatorSocket.SendDataToYFGW(payloadToSend);
                        if (returnResult != (int)ErrorCodes.Wu)
                            break;
                        returnResult = communicatorSocket.BlockingRecvDataFromYFGW();
                        // A reply shorter than the header, or a failed receive, stops the loop;
                        // -202 is used when the receive itself reported success.
                        if (communicatorSocket.Payload0.Length < (int)LANREVOLayoutSize.LengthTransIDOpRslt || returnResult != (int)ErrorCodes.Wu)
                        {
                            if (returnResult == (int)ErrorCodes.Wu)
                                returnResult = -202;
                            break;
                        }
                        if (communicatorSocket.Payload0[1] == 0
                            && YFGWIFCommonlAlgorithm.BytesToUint(communicatorSocket.Payload0, 2) == (uint)communicatorSocket.Payload0.Length - (int)LANREVOLayoutSize.LengthTransIDOpRslt)
                        {
                            // Chunk j lands at offset j * imageReadWriteSize, matching
                            // hadReadBinarySize in its request.
                            Array.Copy(communicatorSocket.Payload0, (int)LANREVOLayoutSize.LengthTransIDOpRslt, resultbuf, j * imageReadWriteSize, imageReadWriteSize);
                        }
                        else
                        {
                            // A nonzero result byte is mapped through GetResponseSatus; a zero
                            // byte with a length mismatch gives -202.
                            returnResult = communicatorSocket.Payload0[1] != 0 ? GetResponseSatus(communicatorSocket.Payload0[1]) : -202;
                            break;
                        }
                    }

                    //read the remaining part of the image
                    if (returnResult == (int)ErrorCodes.Wu && imageSize % imageReadWriteSize != 0)
                    {
                        readImageBinary.imageEntityID = (ushort)imageIndex;
                        readImageBinary.hadReadBinarySize = aryIndexMax * imageReadWriteSize;
                        // The tail request asks for exactly imageSize modulo the chunk size.
                        readImageBinary.requireReadBinarySize = imageSize % imageReadWriteSize;
                        DownloadDataToByteStream(NewTransactionID(), (byte)OperationType.DataFromYFGW, 14, readImageBinary);
                        returnResult = communicatorSocket.SendDataToYFGW(payloadToSend);
                        if (returnResult == (int)ErrorCodes.Wu)
                        {
                            returnResult = communicatorSocket.BlockingRecvDataFromYFGW();
                            // The tail reply goes through the same length, result and size checks
                            // as the full chunks.
                            if (communicatorSocket.Payload0.Length >= (int)LANREVOLayoutSize.LengthTransIDOpRslt && returnResult == (int)ErrorCodes.Wu
                           && communicatorSocket.Payload0[1] == 0
                            && YFGWIFCommonlAlgorithm.BytesToUint(communicatorSocket.Payload0, 2) == (uint)communicatorSocket.Payload0.Length - (int)LANREVOLayoutSize.LengthTransIDOpRslt)
                            {
                                Array.Copy(communicatorSocket.Payload0, (int)LANREVOLayoutSize.LengthTransIDOpRslt, resultbuf, aryIndexMax * imageReadWriteSize, imageSize % imageReadWriteSize);
                            }
                            else if (returnResult == (int)ErrorCodes.Wu)
                            {
                                // Reached only when the receive succeeded but the reply failed
                                // validation; a failed receive keeps its own code.
                                returnResult = communicatorSocket.Payload0.Length >= (int)LANREVOLayoutSize.LengthTransIDOpRslt && communicatorSocket.Payload0[1] != 0 ? GetResponseSatus(communicatorSocket.Payload0[1]) : -202;
                            }
                        }
                    }
                    imageData = resultbuf;
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + System.Reflection.MethodInfo.GetCurrentMethod(), LogLevel.Error);
                Logger.Putlog(ex.Message, LogLevel.Error);
                Logger.Putlog(ex.StackTrace, LogLevel.Error);
            }
            return returnResult;
        }

        //Return error code based on the YFGW410Protocol Specification 18.2
        private int GetResponseSatus(byte guiifCode)
        {
            // Every result byte, including success, is logged before mapping.
            Logger.Putlog(System.String.Concat("GUIIF return code : ", guiifCode), LogLevel.Error);

            if (guiifCode == 0)
                return (int)ErrorCodes.Wu; // operation success for 00
            // Integer division groups codes by tens: 45 becomes 40 and maps to 908, and 17 becomes
            // 10 and maps to 103. In the 80s, 80-83 and 86-89 give 1001, while 84 and 85 skip the
            // group and get their own codes below.
            switch (guiifCode / 10 * 10)
            {
                case 10:
                    return 103;
                case 20:
                    return 105;
                case 40:
                    return 908;
                case 50:
                    return 906;
                case 60:
                    return 1001;
                case 80:
                    if (guiifCode != 84 && guiifCode != 85)
                        return 1001;
                    break;
            }
            // Codes not matched by a group come here: 31 and 32, 84 and 85, and 90-98, which are
            // returned unchanged. 30, 33-39, the 70s, 99 and anything from 100 up all give 99.
            switch (guiifCode)
            {
                case 31:
                    return 106;
                case 32:
                    return 107;
                case 84:
                    return 920;
                case 85:
                    return 1019;
                case 90:
                case 91:
                case 92:
                case 93:
                case 94:
                case 95:
                case 96:
                case 97:
                case 98:
                    return (int)guiifCode;
                //undefined GUIIF error
                default:
                    return 99; // #99-no definition
            }
        }
    }
}
