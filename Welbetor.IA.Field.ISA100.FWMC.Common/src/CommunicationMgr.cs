/*
 * Manages one blocking TCP connection to the gateway. It connects by IP address or host name,
 * sends packets framed with a length header, and reads until one whole framed reply has arrived.
 * Outgoing payloads pass through EncDataStream and the first received payload through
 * DecDataStream, and both use the one lanrevoCustom_sec instance. Every method shares
 * socketSendReceive, so ConnectToYF410 must succeed before sending, receiving or changing
 * timeouts, and ShutdownConnectToYF410 sets it back to null. Errors caught here are logged and
 * returned as ErrCode values, with 0 meaning success.
 */
using System;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class CommunicationMgr
    {
        /// <summary>
        /// Replaced by each successful connect and set to null by ShutdownConnectToYF410. Methods
        /// that use it while it is null either check for that first or end up in their general
        /// catch.
        /// </summary>
        private Socket socketSendReceive;

        /// <summary>
        /// SendDataToYF410 overwrites this with its own header and payload before every send, so a
        /// value set through DataToSend is replaced by that method.
        /// </summary>
        private byte[] dataToSend;
        public byte[] DataToSend { set { dataToSend = value; } }  //set whole packet

        private LanrevoCustom_Algorithm lanrevoCustom_sec = new LanrevoCustom_Algorithm();

        /// <summary>
        /// Same size as ConstValueInYFGW410IF.maxSizeOfRecvBuffer, written here as a literal.
        /// BlockingRecvDataFromYF410 fills it from index 0 on every call, and DataRecved hands out
        /// this same array, so its contents change with the next receive.
        /// </summary>
        private byte[] dataRecved = new byte[2000000];
        public byte[] DataRecved { get { return dataRecved; } }  //just put an instance here, not to be destroyed after function

        private const int payloadNum = 5;
        /// <summary>
        /// Only payload[0] and payload[1] are filled, both by GetWantedDataFromYF410. When a reply
        /// holds a single frame, payload[1] keeps whatever it held before.
        /// </summary>
        private byte[][] payload = new byte[payloadNum][];
        public byte[] Payload0 { get { return payload[0]; } }  //payload[0] is the only payload that we want, 

        /// <summary>
        /// ConnectToYF410 calls this after each successful connect, so every new socket starts with
        /// the default timeouts. The values equal maxOfSendTimeOut and maxOfRecvNormalTimeOut but
        /// are written here as literals.
        /// </summary>
        private void TimeoutValueInit()
        {
            if (socketSendReceive != null && socketSendReceive.Connected)
            {
                socketSendReceive.SendTimeout = 60 * 1000;  //60,000 ms = 1 minutes

                socketSendReceive.ReceiveTimeout = 30 * 1000; // 30,000 ms = 30 seconds
            }
        }
        /// <summary>
        /// Changes the receive timeout only when it is exactly the other value. After
        /// SetExtremeLongTimeOut it is 2,700,000 ms, so neither branch matches, and a call with
        /// false leaves it at 45 minutes until the next connect.
        /// </summary>
        public void SetLongReceiveTimeOut(bool longTimeOut)
        {
            if (socketSendReceive != null && socketSendReceive.Connected)
            {
                if (longTimeOut == true && socketSendReceive.ReceiveTimeout == 30 * 1000)
                {
                    socketSendReceive.ReceiveTimeout = 360 * 1000; // 360,000 ms = 6 minutes
                }
                if (longTimeOut == false && socketSendReceive.ReceiveTimeout == 360 * 1000)
                {
                    socketSendReceive.ReceiveTimeout = 30 * 1000; // 30,000 ms = 30 seconds
                }
            }
        }
        public void SetExtremeLongTimeOut()
        {
            if (socketSendReceive != null && socketSendReceive.Connected)
            {
                socketSendReceive.ReceiveTimeout = 45 * 60 * 1000; // 2,700,000 ms = 45 minutes    
            }
        }

        /// <summary>
        /// Only SocketException is turned into Err_SetUpConnection. A port outside 0–65535 makes
        /// the IPEndPoint constructor throw, and that exception reaches the caller.
        /// </summary>
        private int ConnectToIPAddr(System.Net.IPAddress ip, int port)
        {
            try
            {
                IPEndPoint ipEnd = new IPEndPoint(ip, port);

                socketSendReceive = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                socketSendReceive.Blocking = true;

                //System.Net.Sockets.SocketException
                //10051: Network is unreachable.
                //10060: Connection timed out. 

                socketSendReceive.Connect(ipEnd);

                Logger.Putlog("CommuicationMgr Function: ConnectToYF410()  Connect success!", LogLevel.Debug);

            }
            catch (System.Net.Sockets.SocketException sx)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(sx.Message, LogLevel.Debug);
                return ErrCode.Err_SetUpConnection;
            }

            return 0;
        }

        /// <summary>
        /// Tries the resolved addresses in order and keeps the first socket that connects. It
        /// returns 0 even when no address connects, leaving socketSendReceive unchanged, and
        /// ConnectToYF410 then decides success by checking that socket. A failed lookup returns 912
        /// instead of an ErrCode constant.
        /// </summary>
        private int ConnectToHostName(string hostname, int port)
        {
            int rc = 0;
            //IPHostEntry
            IPHostEntry hostEntry = null;
            try
            {
                hostEntry = Dns.GetHostEntry(hostname);
            }
            catch (System.Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(ex.Message, LogLevel.Debug);
                return 912;
            }

            try
            {
                // Each address gets a new socket. A failed attempt only logs and moves on
                // to the next address.
                foreach (IPAddress address in hostEntry.AddressList)
                {
                    Socket socketTemp = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

                    socketTemp.Blocking = true;

                    IPEndPoint ipEnd = new IPEndPoint(address, port);

                    try
                    {
                        //System.Net.Sockets.SocketException
                        //10051: Network is unreachable.
                        //10060: Connection timed out.
                        socketTemp.Connect(ipEnd);

                    }
                    catch (System.Exception sx)
                    {
                        Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                        Logger.Putlog(sx.Message, LogLevel.Debug);
                    }

                    if (socketTemp.Connected)
                    {
                        //if success, out of the loop, and return 0
                        socketSendReceive = socketTemp;

                        Logger.Putlog("CommuicationMgr Function: ConnectToYF410()  Connect success!", LogLevel.Debug);

                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(ex.Message, LogLevel.Debug);
                YFGWMessageBox.Show(MessageType.ERROR, string.Format("FWMC Error  {0}", 105));

                return ErrCode.Err_SetUpConnection;
            }

            return rc;
        }

        public int ConnectToYF410(string strIPorHostname, string strPort)
        {
            int rc = 0;

            int port = Convert.ToInt32(strPort); //if error, will exception

            System.Net.IPAddress ip = null;
            bool isIP = System.Net.IPAddress.TryParse(strIPorHostname, out ip);
            if (isIP || null != ip)
            {
                rc = ConnectToIPAddr(ip, port);
            }
            else
            {
                rc = ConnectToHostName(strIPorHostname, port);
            }

            // Timeouts are set only after a connect that returned 0. The second check turns a 0
            // from ConnectToHostName with no connected socket into Err_SetUpConnection.
            if (rc == 0)
            {
                TimeoutValueInit();
            }

            if(rc == 0) //after conn
            {
                if (socketSendReceive == null || socketSendReceive.Connected == false)
                {
                    return ErrCode.Err_SetUpConnection;  
                }
            }

            return rc;
        }

        /// <summary>
        /// A null payload returns Err_SendDataToYFGW410 before anything is sent. A missing socket
        /// or any send failure is caught and returns the same code.
        /// </summary>
        public int SendDataToYF410(byte[] payloadToSend)
        {
            if (payloadToSend == null)
            {
                return ErrCode.Err_SendDataToYFGW410;
            }

            int response = 0;

            try
            {
                // EncDataStream runs before the frame is built. The header takes
                // payloadToSend.Length, and the bytes copied are whatever the array holds after
                // that call.
                EncDataStream(payloadToSend);

                byte[] dataWithHead = new byte[payloadToSend.Length + 4];

                int commandLength = payloadToSend.Length;
                // BitConverter writes the int in the machine's byte order. For a 10-byte payload
                // on a little-endian machine, the packet starts 0A 00 00 00 and is 14 bytes long.
                System.Array.Copy(BitConverter.GetBytes(commandLength), 0, dataWithHead, 0, 4);

                System.Array.Copy(payloadToSend, 0, dataWithHead, 4, payloadToSend.Length);

                dataToSend = dataWithHead; //dataToSend[0] ~ dataToSend[3] is the len of command, dataToSend[4:] is command payload

                //the successful return of the Socket.Send method indicates only that data has been sent to the network driver, not that the remote host has received the data.
                _ = socketSendReceive.Send(dataToSend);

            }
            catch (SocketException sEx)
            {
                // Only 10061 is logged. Every SocketException returns Err_SendDataToYFGW410.
                switch (sEx.ErrorCode)
                {
                    case 10061:
                    Logger.Putlog("Server Error!", LogLevel.Debug);
                    break;
                    case 10053://10053: 確立された接続は、ご使用のホスト上のソフトウエアによって中止されました。
                       break;
                    case 10057:
                       break;
                    case 10058:
                       break;
                    case 10059:
                       break;
                    case 10060:
                       break;
                }

                return ErrCode.Err_SendDataToYFGW410;

            }
            catch (System.Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(ex.Message, LogLevel.Debug);
                Logger.Putlog(ex.StackTrace, LogLevel.Debug);

                return ErrCode.Err_SendDataToYFGW410;
            }

            return response;
        }

        /// <summary>
        /// Shutdown runs only on a connected socket, while Close and the reset to null run whenever
        /// a socket exists. If either call throws a SocketException, the method returns
        /// Err_CloseConnection and socketSendReceive keeps its old value.
        /// </summary>
        public int ShutdownConnectToYF410()
        {
            try
            {
                if (socketSendReceive != null)
                {
                    if (socketSendReceive.Connected == true)//socket.Close() DO NOT reset datasocket.Connected to false ....
                    {
                        Logger.Putlog("socket Shutdown operation " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                        socketSendReceive.Shutdown(SocketShutdown.Both);
                    }

                    Logger.Putlog("socket close operation " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                    socketSendReceive.Close();

                    socketSendReceive = null;
                }
            }
            catch (SocketException sx)
            {
                Logger.Putlog(sx.Message + "\n" + sx.SocketErrorCode + ":" + sx.ErrorCode, LogLevel.Debug);
                return ErrCode.Err_CloseConnection;
            }
            return 0;
        }

        /*
         * no interpretation of the packetdata
         */
        private int GetWantedDataFromYF410(byte[] packetdata, int dataLength)
        {
            try
            {
                // The first 4 bytes are read by YFGW410IFCommonlAlgorithm.BytesToUint as the
                // payload length. Err_RecvDataFromYFGW410 makes the caller keep reading, so fewer
                // than 4 bytes, or fewer payload bytes than the header states, means not complete
                // yet. Example: with a header of 100, 64 bytes fails (60 < 100), and at 104 bytes
                // payload[0] gets all 100.
                if (dataLength >= 4)
                {
                    uint dataLenRecved = 0u;
                    dataLenRecved = YFGW410IFCommonlAlgorithm.BytesToUint(packetdata, 0);

                    if (dataLength - 4 != (long)dataLenRecved)
                    {
                        // If more than one frame arrived, the first goes to payload[0] and is
                        // decoded, and the rest is read as a second frame. Example: with 112 bytes
                        // and a first header of 100, the second header sits at offset 104 and must
                        // not exceed the 4 bytes after it, or the receive loop reads more.
                        if (dataLength - 4 > (long)dataLenRecved)
                        {
                            payload[0] = new byte[dataLenRecved];
                            Array.Copy(packetdata, 4, payload[0], 0, (long)dataLenRecved);
                            DecDataStream(payload[0]);

                            if (dataLength - (long)dataLenRecved > 4)
                            {
                                //2nd byte[] in dataRecved
                                uint dataLenRecved2 = 0u;
                                dataLenRecved2 = YFGW410IFCommonlAlgorithm.BytesToUint(packetdata, (int)dataLenRecved + 4);

                                if (dataLength - 4 - (long)dataLenRecved - 4 < dataLenRecved2)
                                {
                                    return ErrCode.Err_RecvDataFromYFGW410;
                                }

                                // The second frame is copied without DecDataStream, and no
                                // property exposes it.
                                payload[1] = new byte[dataLenRecved2];
                                Array.Copy(packetdata, 4 + dataLenRecved + 4, payload[1], 0, dataLenRecved2);
                                return 0;
                            }
                            return ErrCode.Err_RecvDataFromYFGW410;
                        }

                        if (dataLength - 4 < (long)dataLenRecved)
                        {
                            return ErrCode.Err_RecvDataFromYFGW410;
                        }
                    }


                    // dataRecved[4:] -> payload[0]
                    payload[0] = new byte[dataLenRecved];
                    // This is reached only when the received length equals the header exactly, so
                    // dataLength - 4 bytes fill the whole new array.
                    Array.Copy(packetdata, 4, payload[0], 0, dataLength - 4);


                    DecDataStream(payload[0]);

                    return 0;
                }

                return ErrCode.Err_RecvDataFromYFGW410;
            }
            catch (System.Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(ex.Message, LogLevel.Debug);
                Logger.Putlog(ex.StackTrace, LogLevel.Debug);

                return ErrCode.Err_RecvDataFromYFGW410;
            }
            finally
            {
            }
        }

        
        /// <summary>
        /// Each chunk goes into a temporary array and is appended to dataRecved at the running
        /// total, so a reply split over several Receive calls is put back together. Success leaves
        /// the reply in payload[0]. Each Receive blocks for up to the socket's ReceiveTimeout.
        /// </summary>
        public int BlockingRecvDataFromYF410()
        {
            try
            {

                byte[] buffertr = new byte[2000000];
                int returnrecvbytes = 0;
                int returnrecvbytestotoal = 0;
                // Socket.Receive never returns a negative count, so the loop ends only through one
                // of its returns or an exception.
                do
                {
                    returnrecvbytes = socketSendReceive.Receive(buffertr, buffertr.Length, SocketFlags.None);

                    // The check runs before copying, so an oversized reply fails instead of
                    // overrunning the buffer. Example: with 1,999,990 bytes already held, a
                    // 20-byte chunk is rejected.
                    if (returnrecvbytes > dataRecved.Length - returnrecvbytestotoal)
                    {
                        Logger.Putlog("Received data exceeds receive buffer in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                        return ErrCode.Err_RecvDataFromYFGW410;
                    }

                    Array.Copy(buffertr, 0, dataRecved, returnrecvbytestotoal, returnrecvbytes);

                    returnrecvbytestotoal += returnrecvbytes;

                    // Zero bytes means the peer closed the connection; the method then returns -202.
                    if (returnrecvbytes == 0)
                    {
                        return ErrCode.Err_RecvDataFromYFGW410;
                    }

                    // After every chunk, the parse is retried on all bytes held so far.
                    if (GetWantedDataFromYF410(dataRecved, returnrecvbytestotoal) != ErrCode.Err_RecvDataFromYFGW410)
                    {
                        return 0;
                    }

                } while (returnrecvbytes >= 0);

                return  0;


            }
            catch (SocketException sx)
            {
                /*
                Error Message: A connection attempt failed because the connected party did not properly respond after a period, or established connection failed because connected host has failed to respond, Error ID: 10060
                Error Message: Access is denied. Error ID: 10013

                Error Message: サーバーの待機を終了しました。機械が応答しないため、応答できませんでした。、Error ID: 10060
                Error Message: 確立された接続は、ご使用のホスト上のソフトウエアによって中止されました。, Error ID: 10053
                 */
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);

                Logger.Putlog(sx.Message + "\n" + sx.SocketErrorCode + ":" + sx.ErrorCode, LogLevel.Debug);

                // 10060 is the error raised when ReceiveTimeout expires, so only that case returns
                // Err_RecvDataTimeOut. Every other SocketException returns
                // Err_RecvDataFromYFGW410.
                switch (sx.ErrorCode)
                {
                    case 10060: //Connection timed out
                        return ErrCode.Err_RecvDataTimeOut;

                    case 10061:
                        Logger.Putlog("Server Error!", LogLevel.Debug);
                        break;
                    case 10053://10053: 確立された接続は、ご使用のホスト上のソフトウエアによって中止されました。
                                //10055: バッファー領域が不足しているか、キューがいっぱいのため、操作を実行できません。
                        break;
                    case 10057:
                        break;
                    case 10058:
                        break;
                    case 10059:
                        break;

                    default:
                        break;
                }
                return ErrCode.Err_RecvDataFromYFGW410;
            }
            catch (System.Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
                Logger.Putlog(ex.Message, LogLevel.Debug);
                Logger.Putlog(ex.StackTrace, LogLevel.Debug);

                return ErrCode.Err_RecvDataFromYFGW410;
            }
            finally
            {

            }

        }

        /// <summary>
        /// Hands the array and its length to lanrevoCustom_sec and always returns 0. The array
        /// must not be null, which SendDataToYF410 checks before calling.
        /// </summary>
        public int EncDataStream(byte[] dataStream)
        {
            int rc = 0;
            lanrevoCustom_sec.SetPayload(dataStream, (uint)dataStream.Length);
            return rc;
        }

        /// <summary>
        /// Passes the array and its length to lanrevoCustom_sec.GetPayload and returns 0 whatever
        /// happens there. GetWantedDataFromYF410 calls it on payload[0] right after copying.
        /// </summary>
        public int DecDataStream(byte[] byteArray)
        {
            int rc = 0;
            lanrevoCustom_sec.GetPayload(byteArray, (uint)byteArray.Length);
            return rc;
        }
    }

}
