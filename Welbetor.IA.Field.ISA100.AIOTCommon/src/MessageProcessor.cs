/*
 * Abstract base for exchanges with the gateway server. Subclasses supply the connection, the raw
 * Read and Write, and the rule that turns a result code into isConnectionOK. ReadFromYFGW and
 * WriteToYFGW reconnect first whenever isConnectionOK is false and run each later step only while
 * the result is still 0. The login sent with opType 2 and opCode 1 is saved so that a reconnect
 * can replay it against serverInfo. communicator must be set before any timeout or close call,
 * because those forward to it directly.
 */
using System;
using System.Net.Sockets;


namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public abstract class MessageProcessor
    {
        #region  //member variables

        public CommunicationMgr communicator;

        public int errCode;
        public bool isConnectionOK;

        public UserLogin userLogin;

        protected YFGWServerInfo serverInfo = new YFGWServerInfo();

        public Object group = new Group();
        #endregion 

        public MessageProcessor()
        {
        }

        public void SetLongReceiveTimeOut(bool longTimeOut)
        {
            communicator.SetLongReceiveTimeOut(longTimeOut);
        }

        public void SetExtremeLongTimeOut()
        {
            communicator.SetExtremeLongTimeOut();
        }

        public virtual int CloseConnectionToYFGWServer()
        {
            return communicator.ShutdownConnectToServer();
        }

        /// <summary>
        /// Runs close, connect, then login, each only if the step before returned 0. isConnectionOK
        /// is set true before the login Read, then overwritten by SetIsConnectionOK using the final
        /// result.
        /// </summary>
        public virtual int ReconectToYFGWServer()
        {
            int result = 0;
            result = CloseConnectionToYFGWServer();

            if (result == 0)
            {
                result = ConnectToYFGWServer(serverInfo);
            }

            if (result == 0)
            {
                isConnectionOK = true;

                // 控制命令：打开（登录）
                result = this.Read(2, 1, this.userLogin, ref this.group);
            }

            SetIsConnectionOK(result);

            return result;
        }

        public virtual int ReadFromYFGW(byte opType, byte opCode,
            object downPayloadData, ref object upPayloadData)
        {
            int result = 0;

            // 记录登录信息以便重新连接时使用
            if (opType == 2 && 
                opCode == 1)
            {
                // Deep-copied so that later changes to the caller's object cannot alter the login
                // that a reconnect will replay.
                userLogin = (UserLogin)CommonFileIO.ObjDeepCopy(downPayloadData);
            }

            if (!this.isConnectionOK)
            {
                result = ReconectToYFGWServer();
            }

            if (result == 0)
            {
                result = Read(opType, opCode, downPayloadData, ref upPayloadData);
            }

            SetIsConnectionOK(result);

            return result;
        }

        public virtual int WriteToYFGW(byte opType, byte opCode, object downPayloadData)
        {
            int result = 0;

            if (!this.isConnectionOK)
            {
                result = ReconectToYFGWServer();
            }

            if (result == 0)
            {
                result = Write(opType, opCode, downPayloadData);
            }

            if (result == 0)
            {
                // The default ReadResultofWritting returns 0, so unless a subclass overrides it, a
                // write counts as done once Write returns 0.
                result = ReadResultofWritting(opType, opCode);
            }

            SetIsConnectionOK(result);

            return result;
        }

        /// <summary>
        /// 连接判定，由异常标志及重新连接处理组成
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public abstract int ConnectToYFGWServer(YFGWServerInfo info);

        /// <summary>
        /// 各种读功能定义
        /// </summary>
        /// <param name="opCode"></param>
        /// <returns></returns>
        protected abstract int Read(byte opType, byte opCode, Object downPayloadData, ref Object upPayloadData);
        protected abstract int Write(byte opType, byte opCode, Object downPayloadData);

        protected abstract void SetIsConnectionOK(int operationResult);

        protected virtual int ReadResultofWritting(byte opType, byte opCode)
        {
            return 0;
        }
    }
}
