/*
 * Carries length-framed binary messages to and from a gateway over one blocking IPv4 TCP socket
 * held in socketSendReceive. ConnectToServer connects directly when given an address literal and
 * goes through DNS when given a name, then sets the default timeouts. The timeout setters,
 * SendDataToYFGW, BlockingRecvDataFromYFGW and ShutdownConnectToServer all act on that same
 * socket, so a connect has to succeed first. Each outgoing payload passes through EncDataStream
 * and gets a length header. Incoming bytes collect in dataRecved until GetWantedDataFromYFGW finds
 * a complete frame, decodes it with DecDataStream and stores it for Payload0. Results come back as
 * integer CommuicationErrorCode values rather than exceptions.
 */
using System;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Globalization;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class CommunicationSocket : CommunicationMgr, IDisposable
    {
        /// <summary>
        /// The one connection every method uses; it is null before any connect and after
        /// ShutdownConnectToServer. ConnectToIPAddr replaces it before calling Connect, while
        /// ConnectToHostName replaces it only once a connect succeeds.
        /// </summary>
        private Socket socketSendReceive;
        /// <summary>
        /// Keeps the last framed block passed to Send, with its header.
        /// </summary>
        private byte[] dataToSend = null;
        /// <summary>
        /// Gathers bytes across Receive calls within one BlockingRecvDataFromYFGW call. Each call
        /// starts writing at offset 0, so bytes left from an earlier call are overwritten, and a
        /// frame plus its header can be at most 2,000,000 bytes.
        /// </summary>
        private byte[] dataRecved = new byte[ 2000000 ];
        private const int payloadNum = 5;
        /// <summary>
        /// Decoded frame bodies. GetWantedDataFromYFGW fills slot 0, and fills slot 1 when a second
        /// frame arrives in the same read; the other slots are not written here.
        /// </summary>
        private byte[][] payload = new byte[ payloadNum ][];
        #region Get Method
        /// <summary>
        /// Returns the slot 0 array itself, null until a frame has been parsed; the slot is
        /// replaced each time a parse gets past the first length check.
        /// </summary>
        public byte[] Payload0 { get { return payload[ 0 ]; } }
        #endregion

        /// <summary>
        /// Closes the socket only on the disposing path, and leaves the field set.
        /// </summary>
        protected virtual void Dispose( bool disposing )
        {
            if( disposing && socketSendReceive != null )
            {
                socketSendReceive.Close();
            }
        }

        public void Dispose()
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// Defaults applied after each successful connect: 60 s for sends and 30 s for receives.
        /// SetLongReceiveTimeOut looks for the 30,000 value before it switches to the long setting.
        /// </summary>
        private void TimeoutValueInit()
        {
            if( socketSendReceive != null && socketSendReceive.Connected == true )
            {
                socketSendReceive.SendTimeout = 60000;
                socketSendReceive.ReceiveTimeout = 30000;
            }
        }

        /// <summary>
        /// Switches only between the 30 s default and 360,000 ms (6 min), and each direction checks
        /// the current value first. A 45 min value from SetExtremeLongTimeOut is therefore left
        /// unchanged either way, and nothing happens when the socket is missing or not connected.
        /// </summary>
        public override void SetLongReceiveTimeOut( bool longTimeOut )
        {
            if( socketSendReceive != null && socketSendReceive.Connected == true )
            {
                if( longTimeOut == true )
                {
                    if( socketSendReceive.ReceiveTimeout == 30000 )
                    {
                        socketSendReceive.ReceiveTimeout = 360000;
                    }
                }
                else
                {
                    if( socketSendReceive.ReceiveTimeout == 360000 )
                    {
                        socketSendReceive.ReceiveTimeout = 30000;
                    }
                }
            }
        }

        public override void SetExtremeLongTimeOut()
        {
            if( socketSendReceive != null && socketSendReceive.Connected == true )
            {
                // 45 × 60 × 1000 = 2,700,000 ms, or 45 minutes. SetLongReceiveTimeOut(false) does
                // not undo this, because it only resets a value of 360,000.
                socketSendReceive.ReceiveTimeout = 45 * 60 * 1000;
            }
        }

        /// <summary>
        /// Opens a new blocking IPv4 socket and stores it in the field before Connect, so it stays
        /// there even if the connect fails. Only a SocketException maps to DEVICE_NOT_CONNECTED;
        /// any other exception leaves the method.
        /// </summary>
        private int ConnectToIPAddr( IPAddress ip, int port )
        {
            try
            {
                IPEndPoint endPoint = new IPEndPoint( ip, port );
                socketSendReceive = new Socket( AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp );
                socketSendReceive.Blocking = true;

                socketSendReceive.Connect( endPoint );
                Logger.Putlog( @"CommuicationSocket Function: ConnectToIPAddr()  Connect success!" );
                Logger.Putlog( string.Format( CultureInfo.InvariantCulture, "Socket Local EndPoint:{0}", socketSendReceive.LocalEndPoint.ToString() ) );
            }
            catch( SocketException e )
            {
                Logger.Putlog( @"Exception in " + MethodBase.GetCurrentMethod() );
                Logger.Putlog( e.Message );
                return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_DEVICE_NOT_CONNECTED_ERROR;
            }
            return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SUCCESS;
        }

        /// <summary>
        /// Resolves the name, then tries each returned address in order on one socket and keeps
        /// that socket at the first successful connect. A failure on one address is logged and the
        /// next is tried. If no address connects, including when the list is empty, the method
        /// still returns SUCCESS and leaves the field untouched; ConnectToServer detects that case
        /// with its Connected check.
        /// </summary>
        private int ConnectToHostName( string hostname, int port )
        {
            int result = ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SUCCESS;
            IPHostEntry hostEntry = null;

            try
            {
                hostEntry = Dns.GetHostEntry( hostname );
            }
            catch( Exception ex )
            {
                Logger.Putlog( @"Exception in " + MethodBase.GetCurrentMethod() );
                Logger.Putlog( ex.Message );
                return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_FAILED_TO_RESOLVE_THE_GWIPADDR;
            }

            try
            {
                Socket socket = new Socket( AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp );
                socket.Blocking = true;

                foreach( IPAddress hostaddr in hostEntry.AddressList )
                {
                    IPEndPoint endpoint = new IPEndPoint( hostaddr, port );
                    try
                    {
                        socket.Connect( endpoint );
                    }
                    catch( Exception ex )
                    {
                        Logger.Putlog( @"Exception in " + MethodBase.GetCurrentMethod() );
                        Logger.Putlog( ex.Message );
                    }

                    if( socket.Connected == true )
                    {
                        socketSendReceive = socket;

                        Logger.Putlog( "CommuicationMgr Function: ConnectToGWModule()  Connect success!" );
                        break;
                    }
                }
            }
            catch( Exception ex )
            {
                Logger.Putlog( @"Exception in " + MethodBase.GetCurrentMethod() );
                Logger.Putlog( ex.Message );
                return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_DEVICE_NOT_CONNECTED_ERROR;
            }

            return result;
        }

        /// <summary>
        /// Returns SUCCESS only when the chosen connect path succeeds and the field then holds a
        /// connected socket. A port value that Convert.ToInt32 cannot convert throws out of this
        /// method, since nothing here catches it.
        /// </summary>
        public int ConnectToServer( YFGWIPPortInfo IPPortInfo )
        {
            int result = ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SUCCESS;

            int port = Convert.ToInt32( IPPortInfo.Port, CultureInfo.InvariantCulture );
            IPAddress ip = null;
            // When TryParse accepts the text as an address literal it goes to ConnectToIPAddr; any
            // other text is treated as a host name and resolved through ConnectToHostName.
            if( IPAddress.TryParse( IPPortInfo.IPorHostname, out ip ) || ip != null )
            {
                result = ConnectToIPAddr( ip, port );
            }
            else
            {
                result = ConnectToHostName( IPPortInfo.IPorHostname, port );
            }

            if( result == ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SUCCESS )
            {
                TimeoutValueInit();
            }

            // This second check turns the silent no-connection result from ConnectToHostName into
            // SOCKET_IS_NOT_CONNECTED.
            if( result == ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SUCCESS )
            {
                if( socketSendReceive == null || socketSendReceive.Connected != true )
                {
                    return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SOCKET_IS_NOT_CONNECTED;
                }
            }

            return result;
        }

        /// <summary>
        /// Frames one payload, sends it and returns SUCCESS or SOCKET_TX_ERROR. A null payload
        /// fails before the socket is touched, and a missing socket raises an exception that the
        /// general handler turns into TX_ERROR.
        /// </summary>
        public int SendDataToYFGW( byte[] payloadToSend )
        {
            byte[] dataBlock;
            int errorCode = ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SUCCESS;
            if( payloadToSend != null )
            {
                try
                {

                    // The return value is not used, and the frame is built from payloadToSend
                    // after this call, so any encoding has to be done in place on the caller's
                    // array.
                    EncDataStream( payloadToSend );

                    // Frame layout is a header of commonDataHeaderSize_Soc bytes holding the
                    // payload length, which does not count the header, followed by the payload.
                    // For example, a 10-byte payload gives a block of 10 plus the header size,
                    // with 10 written in the header.
                    dataBlock = new byte[ payloadToSend.Length + ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc ];
                    int packetLength = payloadToSend.Length;
                    // BitConverter writes the length bytes in the machine's byte order. Array.Copy
                    // takes header-size bytes from that four-byte array, so the header size cannot
                    // exceed 4.
                    Array.Copy( BitConverter.GetBytes( ( UInt32 )packetLength ), 0,
                        dataBlock, 0,
                        ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc );
                    Array.Copy( payloadToSend, 0,
                        dataBlock, ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc,
                        payloadToSend.Length );
                    dataToSend = dataBlock;
                    socketSendReceive.Send( dataToSend );
                }
                catch( SocketException e )
                {
                    // Every socket error ends as SOCKET_TX_ERROR, so the raw code is not returned;
                    // the switch only adds a log line for ConnectionRefused.
                    errorCode = e.ErrorCode;
                    switch( errorCode )
                    {
                    case ( int )SocketError.ConnectionRefused:
                        Logger.Putlog( "Server Error!" );
                        /* 10061 */
                        break;
                    case ( int )SocketError.ConnectionAborted:
                        /* 10053 */
                        break;
                    case ( int )SocketError.NotConnected:
                        /* 10057 */
                        break;
                    case ( int )SocketError.Shutdown:
                        /* 10058 */
                        break;
                    case ( int )SocketError.TooManyOpenSockets:
                        /* 10059 */
                        break;
                    case ( int )SocketError.TimedOut://10060
                        break;
                    default:
                        break;
                    }
                    errorCode = ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SOCKET_TX_ERROR;
                }
                catch( Exception e )
                {
                    Logger.Putlog( @"Exception in " + MethodBase.GetCurrentMethod() );
                    Logger.Putlog( e.Message );
                    Logger.Putlog( e.StackTrace );
                    errorCode = ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SOCKET_TX_ERROR;
                }
                finally { }
            }
            else
            {
                return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SOCKET_TX_ERROR;
            }

            return errorCode;
        }

        /// <summary>
        /// Shuts down both directions only while connected, then closes the socket and clears the
        /// field, so a repeated call returns SUCCESS without doing anything. If a SocketException
        /// is thrown, the close and reset are skipped and DISCONNECT_ERROR is returned.
        /// </summary>
        public override int ShutdownConnectToServer()
        {
            int result = ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SUCCESS;
            try
            {
                if( socketSendReceive != null )
                {
                    if( socketSendReceive.Connected == true )
                    {
                        Logger.Putlog( @"socket Shutdown operation " + MethodBase.GetCurrentMethod() );
                        socketSendReceive.Shutdown( SocketShutdown.Both );
                    }

                    Logger.Putlog( @"socket close operation " + MethodBase.GetCurrentMethod() );
                    socketSendReceive.Close();
                    socketSendReceive = null;
                }
            }
            catch( SocketException e )
            {
                Logger.Putlog( e.Message + "\n" + e.SocketErrorCode.ToString() + ":" + e.ErrorCode.ToString( CultureInfo.InvariantCulture ) );
                result = ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SOCKET_DISCONNECT_ERROR;
            }

            return result;
        }

        /// <summary>
        /// Parses one or two length-prefixed frames from the first dataLength bytes of packetdata.
        /// RECV_DATA_ERROR also means the frame is not complete yet, and the receive loop keeps
        /// reading while it gets this code. With header size H and a declared length of 10: H+6
        /// bytes gives the error, H+10 copies and decodes the 10-byte body into slot 0, and more
        /// than H+10 treats the remainder as a second frame.
        /// </summary>
        private int GetWantedDataFromYFGW( byte[] packetdata, int dataLength )
        {
            try
            {
                if( dataLength >= ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc )
                {
                    UInt32 dataLengthInPacket = 0;
                    dataLengthInPacket = YFGWIFCommonlAlgorithm.BytesToUint( packetdata, 0 );

                    // Fewer body bytes than declared means the frame is still arriving.
                    if( dataLength - ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc < dataLengthInPacket )
                    {
                        return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_RECV_DATA_ERROR;
                    }

                    // Slot 0 is replaced here even when a later check returns an error.
                    payload[ 0 ] = new byte[ dataLengthInPacket ];

                    if( dataLength - ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc != dataLengthInPacket )
                    {
                        if( dataLength - ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc > dataLengthInPacket )
                        {
                            Array.Copy( packetdata, ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc,
                             payload[ 0 ], 0, dataLengthInPacket );
                            DecDataStream( payload[ 0 ] );

                            // The extra bytes are read as a second length header placed at offset
                            // H plus the first length.
                            if( dataLength - dataLengthInPacket > ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc )
                            {
                                UInt32 dataLengthInPacket2 = 0;
                                dataLengthInPacket2 = YFGWIFCommonlAlgorithm.BytesToUint( packetdata, ( int )( dataLengthInPacket + ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc ) );

                                if( dataLength - ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc - dataLengthInPacket - ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc < dataLengthInPacket2 )
                                {
                                    return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_RECV_DATA_ERROR;
                                }

                                // The second body goes into slot 1 without passing through
                                // DecDataStream, unlike slot 0.
                                payload[ 1 ] = new byte[ dataLengthInPacket2 ];
                                Array.Copy( packetdata, ( int )( ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc + dataLengthInPacket + ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc ),
                                 payload[ 1 ], 0, dataLengthInPacket2 );

                                return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SUCCESS;
                            }
                            else
                            {
                                return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_RECV_DATA_ERROR;
                            }
                        }
                        else
                        {
                            if( dataLength - ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc < dataLengthInPacket )
                            {
                                return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_RECV_DATA_ERROR;
                            }
                        }
                    }

                    // Reached when the bytes after the header exactly equal the declared length,
                    // so this copies the whole body.
                    Array.Copy( packetdata, ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc,
                        payload[ 0 ], 0, dataLength - ( int )YFGWIFCommonlDataOffsetAndSize.commonDataHeaderSize_Soc );

                    DecDataStream( payload[ 0 ] );

                    return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SUCCESS;
                }

                return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_RECV_DATA_ERROR;
            }
            catch( Exception ex )
            {
                Logger.Putlog( @"Exception in " + MethodBase.GetCurrentMethod() );
                Logger.Putlog( ex.Message );
                Logger.Putlog( ex.StackTrace );
                return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_RECV_DATA_ERROR;
            }
            finally { }
        }

        /// <summary>
        /// Reads until GetWantedDataFromYFGW accepts the gathered bytes, then returns SUCCESS. It
        /// returns RECV_TIMEOUT when a receive exceeds the socket's receive timeout. It returns
        /// RECV_DATA_ERROR when the peer closes (Receive returns 0), when dataRecved fills up, or
        /// on any other exception.
        /// </summary>
        public int BlockingRecvDataFromYFGW()
        {
            try
            {
                byte[] data = new byte[ 2000000 ];
                int retCode = 0;
                int currentPacketLen = 0;
                do
                {
                    int remainingSpace = dataRecved.Length - currentPacketLen;
                    if( remainingSpace <= 0 )
                    {
                        return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_RECV_DATA_ERROR;
                    }
                    // Each read is capped by the free space left in dataRecved, so the copy below
                    // cannot run past its end.
                    retCode = socketSendReceive.Receive( data, Math.Min( data.Length, remainingSpace ), SocketFlags.None );
                    Array.Copy( data, 0, dataRecved, currentPacketLen, retCode );
                    currentPacketLen = currentPacketLen + retCode;
                    if( retCode == 0 )
                    {
                        return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_RECV_DATA_ERROR;
                    }
                    else
                    {
                        // Parsing restarts from offset 0 after every chunk, so a frame split
                        // across several reads is accepted once its last byte arrives.
                        if( GetWantedDataFromYFGW( dataRecved, currentPacketLen ) != ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_RECV_DATA_ERROR )
                        {
                            break;
                        }
                    }
                }
                while( retCode >= 0 );
            }
            catch( SocketException e )
            {
                Logger.Putlog( @"Exception in " + MethodBase.GetCurrentMethod() );
                Logger.Putlog( e.Message + "\n" + e.SocketErrorCode.ToString() + ":" + e.ErrorCode.ToString( CultureInfo.InvariantCulture ) );
                // Only TimedOut gets its own return code; every other case ends at
                // RECV_DATA_ERROR.
                switch( e.ErrorCode )
                {
                case ( int )SocketError.TimedOut://10060
                    return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_RECV_TIMEOUT;
                case ( int )SocketError.ConnectionRefused:
                    Logger.Putlog( "Server Error!" );
                    /* 10061 */
                    break;
                case ( int )SocketError.ConnectionAborted:
                    /* 10053 */
                    break;
                case ( int )SocketError.NotConnected:
                    /* 10057 */
                    break;
                case ( int )SocketError.Shutdown:
                    /* 10058 */
                    break;
                case ( int )SocketError.TooManyOpenSockets:
                    /* 10059 */
                    break;
                default:
                    break;
                }

                return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_RECV_DATA_ERROR;
            }
            catch( Exception e )
            {
                Logger.Putlog( @"Exception in " + MethodBase.GetCurrentMethod() );
                Logger.Putlog( e.Message );
                Logger.Putlog( e.StackTrace );
                return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_RECV_DATA_ERROR;
            }
            finally { }
            return ( int )CommuicationErrorCode.AIOTCommon_COMMUNICATION_SUCCESS;
        }
    }
}
