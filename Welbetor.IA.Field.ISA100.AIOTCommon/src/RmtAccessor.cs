/*
 * Runs user-account operations against a gateway through message processors chosen per gateway
 * type. The constructor keeps one processor for each requested MessageProcessorType that the
 * gateway type supports, then Initialize allocates the buffers of the reusable request structs.
 * ValidUser must connect and log in first, which stores the response group and the user's group.
 * Add, change-password, delete and logout refill their struct and go through the private
 * CommunicationWithYFGW(opCode). Derived classes use the protected overloads, and every path
 * returns 907 when no processor exists for the type.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public abstract class RmtAccessor
    {
        /// <summary>
        /// Receives the login response by ref in the private CommunicationWithYFGW, and ValidUser
        /// casts it to Group after a successful login.
        /// </summary>
        public object group;
        // Member declaration
        public UserGroup usrGrp;
        /// <summary>
        /// Holds at most one processor per type. Types the gateway type cannot serve are absent,
        /// and calls naming them return 907.
        /// </summary>
        protected Dictionary<MessageProcessorType, MessageProcessor> msgProcessorDict;
        protected YFGWServerInfo serverInfo;
        /// <summary>
        /// Request payloads reused across calls. Each operation clears and refills the byte buffers
        /// sized in Initialize before sending.
        /// </summary>
        private UserLogin usrLogin;
        private UserChangePwd usrChangePwd; // Old password and New password
        private UserDelete usrDelete;       // User ID
        private UserAdd usrAdd;             // User ID/User password/Privilege/Description
        #region constructors
        // Constructor
        public RmtAccessor(List<MessageProcessorType> msgProcessorTypeList, YFGWType gwType)
        {
            // Only these pairs get a processor: the GUIIF types with YFGW410, MODBUSRTU with
            // GWModule or FN110, and MODBUSTCP with YFGW410. Any other type is skipped. A type
            // that gets a processor and is listed twice makes Dictionary.Add throw.
            this.msgProcessorDict = new Dictionary<MessageProcessorType, MessageProcessor>();
            foreach (MessageProcessorType type in msgProcessorTypeList)
            {
                MessageProcessor msgProcessor = null;
                switch (type)
                {
                    case MessageProcessorType.GUIIFforCFG:
                    case MessageProcessorType.GUIIFforMNT:
                        if (gwType == YFGWType.YFGW410)
                        {
                            msgProcessor = new YFGW410MsgProcessorSocket(); // for YFGW410
                        }

                        break;
                    case MessageProcessorType.MODBUSRTU:
                        if (gwType == YFGWType.GWModule)
                        {
                            msgProcessor = new GWModuleMsgProcessorModbus(); // for GWModule
                        }
                        else if (gwType == YFGWType.FN110)
                        {
                            msgProcessor = new FN110MsgProcessorModbus();
                        }

                        break;
                    case MessageProcessorType.MODBUSTCP:
                        if (gwType == YFGWType.YFGW410)
                        {
                            msgProcessor = new YFGW410MsgProcessorModbus();// for YFGW 410
                        }

                        break;
                }

                if (msgProcessor != null)
                {
                    this.msgProcessorDict.Add(type, msgProcessor);
                }
            }
            
            // The request buffers must exist before any account method runs, because those methods
            // clear and fill them in place.
            this.Initialize();
        }
        #endregion

        protected MessageProcessor FindMessageProcessorByType(MessageProcessorType type)
        {
            if (this.msgProcessorDict.ContainsKey(type))
            {
                return this.msgProcessorDict[type];
            }

            return null;
        }
        
        // Member initialization
        public void Initialize()
        {
            // Setting a field right after default(...) works only for value types, so these
            // request types are structs. The lengths chosen here are the ones every later
            // Array.Clear and Array.Copy uses: 17-byte names and revision, 20-byte hashes, a
            // 16-byte GUID and a 64-byte description.
            this.usrLogin = default(UserLogin);
            this.usrLogin.revision = new byte[17];
            this.usrLogin.clientGUID = new byte[16];
            this.usrLogin.userName = new byte[17];
            this.usrLogin.hashPwd = new byte[20];

            this.group = default(Group);

            this.usrChangePwd = default(UserChangePwd);
            this.usrChangePwd.userName = new byte[17];
            this.usrChangePwd.oldHashPwd = new byte[20];
            this.usrChangePwd.newHashPwd = new byte[20];

            this.usrDelete = default(UserDelete);
            this.usrDelete.userName = new byte[17];

            this.usrAdd = default(UserAdd);
            this.usrAdd.userName = new byte[17];
            this.usrAdd.hashPwd = new byte[20];
            this.usrAdd.description = new byte[64];
        }

        // Valid the user legality
        public virtual int ValidUser(ConsoleType type, YFGWServerInfo info, string user, byte[] passwd, string version, MessageProcessorType msgProcType = MessageProcessorType.MODBUSRTU)
        {
            // Connects the processor for msgProcType, then sends login with opcode 1. If the login
            // succeeds, serverInfo and usrGrp are stored. If the login fails, the connection is
            // closed again. A connect error is returned unchanged, and a missing processor gives
            // 907.
            int errorCode = 0;

            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);

            MessageProcessor msgProcessor = this.FindMessageProcessorByType(msgProcType);
            if (msgProcessor != null)
            {
                errorCode = msgProcessor.ConnectToYFGWServer(info);
                if (errorCode == 0)
                {
                    msgProcessor.isConnectionOK = true;

                    // The console type is sent as its value plus one, so value 0 goes out as 1.
                    this.usrLogin.clientType = (byte)((byte)type + 1);

                    // Build user infomation
                    // Delete old value, in order to avoid by overriding
                    Array.Clear(this.usrLogin.userName, 0, this.usrLogin.userName.Length);
                    // Clearing matters: if StringToBytes writes fewer bytes than the buffer holds,
                    // stale bytes from a longer earlier value would otherwise be sent.
                    Array.Clear(this.usrLogin.hashPwd, 0, this.usrLogin.hashPwd.Length);
                    Array.Clear(this.usrLogin.clientGUID, 0, this.usrLogin.clientGUID.Length);
                    Array.Clear(this.usrLogin.revision, 0, this.usrLogin.revision.Length);

                    YFGWIFCommonlAlgorithm.StringToBytes(user, ref this.usrLogin.userName);
                    // Always copies 20 bytes, so passwd must hold at least that many or Array.Copy
                    // throws.
                    Array.Copy(passwd, this.usrLogin.hashPwd, this.usrLogin.hashPwd.Length);
                    YFGWIFCommonlAlgorithm.StringToBytes(version, ref this.usrLogin.revision);

                    // New a Guid code/Allocate memory space
                    Guid guid = Guid.NewGuid();
                    // A new 16-byte GUID for every login replaces the cleared array.
                    this.usrLogin.clientGUID = guid.ToByteArray();

                    errorCode = this.CommunicationWithYFGW(1, msgProcType);
                    if (errorCode == 0)
                    {
                        this.serverInfo = info;
                        // Relies on the login call having stored a Group in this.group through its
                        // ref argument.
                        this.usrGrp = (UserGroup)((Group)this.group).usrGroupFromDB;
                        Logger.Putlog("Login user's Group: " + this.usrGrp, LogLevel.Info);
                    }
                    else
                    {
                        msgProcessor.CloseConnectionToYFGWServer();
                    }
                }
            }
            else
            {
                errorCode = 907;
            }
            
            return errorCode;
        }

        // Add a user
        public virtual int AddUser(string user, byte[] passwd, UserGroup userGroup, string description, MessageProcessorType msgProcType = MessageProcessorType.MODBUSRTU)
        {
            // The UserGroup value is sent as a byte. The request then goes out with opcode 5 after
            // the name, hash and description buffers are rebuilt, and passwd must hold at least 20
            // bytes.
            this.usrAdd.groupID = (byte)userGroup;
            
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            
            #region // Build user infomation
            // Delete old value, in order to avoid by overriding
            Array.Clear(this.usrAdd.userName, 0, this.usrAdd.userName.Length);
            Array.Clear(this.usrAdd.hashPwd, 0, this.usrAdd.hashPwd.Length);
            Array.Clear(this.usrAdd.description, 0, this.usrAdd.description.Length);

            YFGWIFCommonlAlgorithm.StringToBytes(user, ref this.usrAdd.userName);
            Array.Copy(passwd, this.usrAdd.hashPwd, this.usrAdd.hashPwd.Length);
            YFGWIFCommonlAlgorithm.StringToBytes(description, ref this.usrAdd.description);
            #endregion

            return this.CommunicationWithYFGW(5, msgProcType);
        }

        // Change the login password
        public virtual int ChangePw(string user, byte[] oldPasswd, byte[] newPasswd, MessageProcessorType msgProcType = MessageProcessorType.MODBUSRTU)
        {
            // Both hash arrays must hold at least 20 bytes. After success, the stored login hash
            // of every GUIIF processor is set to the newPasswd array itself, not a copy, while
            // other processors keep theirs.
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            
            #region // Build user infomation
            // Delete old value, in order to avoid by overriding
            Array.Clear(this.usrChangePwd.userName, 0, this.usrChangePwd.userName.Length);
            Array.Clear(this.usrChangePwd.oldHashPwd, 0, this.usrChangePwd.oldHashPwd.Length);
            Array.Clear(this.usrChangePwd.newHashPwd, 0, this.usrChangePwd.newHashPwd.Length);

            YFGWIFCommonlAlgorithm.StringToBytes(user, ref this.usrChangePwd.userName);
            Array.Copy(oldPasswd, this.usrChangePwd.oldHashPwd, this.usrChangePwd.oldHashPwd.Length);
            Array.Copy(newPasswd, this.usrChangePwd.newHashPwd, this.usrChangePwd.newHashPwd.Length);
            #endregion

            MessageProcessor msgProcessor = this.FindMessageProcessorByType(msgProcType);

            int errorCode = this.CommunicationWithYFGW(3, msgProcType);
            if (errorCode == 0)
            {
                foreach (KeyValuePair<MessageProcessorType, MessageProcessor> item in this.msgProcessorDict)
                {
                    if (item.Key == MessageProcessorType.GUIIFforCFG || item.Key == MessageProcessorType.GUIIFforMNT)
                    {
                        item.Value.userLogin.hashPwd = newPasswd;
                    }
                }
            }

            return errorCode;
        }

        // Delete a user
        public virtual int DeleteUser(string user, MessageProcessorType msgProcType = MessageProcessorType.MODBUSRTU)
        {
            // Sends opcode 4 with only the user name filled in.
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            
            // Build user infomation
            // Delete old value, in order to avoid by overriding
            Array.Clear(this.usrDelete.userName, 0, this.usrDelete.userName.Length);
            YFGWIFCommonlAlgorithm.StringToBytes(user, ref this.usrDelete.userName);

            return this.CommunicationWithYFGW(4, msgProcType);
        }

        // Logout from YF GW and close the connection
        public virtual int UserLogout()
        {
            // Visits every processor. A GUIIF processor first sends the logout message with opcode
            // 2 and is closed only if that succeeds. Other processors are closed without a
            // message. isConnectionOK is cleared only for processors that were closed, and a null
            // entry sets 907.
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);

            int errorCode = (int)ErrorType.NORMAL;
            foreach (KeyValuePair<MessageProcessorType, MessageProcessor> item in this.msgProcessorDict)
            {
                MessageProcessorType type = item.Key;
                MessageProcessor msgProcessor = item.Value;
                if (msgProcessor != null)
                {
                    if (type == MessageProcessorType.GUIIFforCFG || type == MessageProcessorType.GUIIFforMNT)
                    {
                        errorCode = this.CommunicationWithYFGW((byte)2, type);
                    }

                    if (errorCode == (int)ErrorType.NORMAL)
                    {
                        errorCode = msgProcessor.CloseConnectionToYFGWServer();
                        msgProcessor.isConnectionOK = false;
                    }
                }
                else
                {
                    errorCode = 907;
                }
            }

            Logger.Putlog("Invoke operation DONE!!!!: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);

            return errorCode;
        }

        // Logout from YF GW and close the connection
        public virtual int UserLogout(MessageProcessorType msgProcType)
        {
            // Same steps as the parameterless overload, for one type only. A type with no entry
            // leaves NORMAL, so the call reports success without doing anything.
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);

            int errorCode = (int)ErrorType.NORMAL;
            if (this.msgProcessorDict.ContainsKey(msgProcType))
            {
                MessageProcessor msgProcessor = this.msgProcessorDict[msgProcType];
                if (msgProcessor != null)
                {
                    if (msgProcType == MessageProcessorType.GUIIFforCFG || msgProcType == MessageProcessorType.GUIIFforMNT)
                    {
                        errorCode = this.CommunicationWithYFGW((byte)2, msgProcType);
                    }

                    if (errorCode == (int)ErrorType.NORMAL)
                    {
                        errorCode = msgProcessor.CloseConnectionToYFGWServer();
                        msgProcessor.isConnectionOK = false;
                    }
                }
                else
                {
                    errorCode = 907;
                }
            }

            Logger.Putlog("Invoke operation DONE!!!!: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);
            return errorCode;
        }

        /// <summary>
        /// Read with a request payload: downPayloadData goes out and the reply fills upPayloadData.
        /// Each protected overload switches the long receive timeout off before talking to the
        /// processor.
        /// </summary>
        protected virtual int CommunicationWithYFGW(byte opType, byte opCode, object downPayloadData, ref object upPayloadData, MessageProcessorType msgProcType = MessageProcessorType.MODBUSRTU)
        {
            int result = 0;

            MessageProcessor msgProcessor = this.FindMessageProcessorByType(msgProcType);
            if (msgProcessor != null)
            {
                msgProcessor.SetLongReceiveTimeOut(false);
                result = msgProcessor.ReadFromYFGW(opType, opCode, downPayloadData, ref upPayloadData);
            }
            else
            {
                result = 907;
            }

            return result;
        }
        
        /// <summary>
        /// Read with no request payload, passing null as the outgoing data.
        /// </summary>
        protected virtual int CommunicationWithYFGW(byte opType, byte opCode, ref object upPayloadData, MessageProcessorType msgProcType = MessageProcessorType.MODBUSRTU)
        {
            int result = 0;

            MessageProcessor msgProcessor = this.FindMessageProcessorByType(msgProcType);
            if (msgProcessor != null)
            {
                msgProcessor.SetLongReceiveTimeOut(false);
                result = msgProcessor.ReadFromYFGW(opType, opCode, null, ref upPayloadData);
            }
            else
            {
                result = 907;
            }

            return result;
        }

        /// <summary>
        /// Write with a payload and no reply data.
        /// </summary>
        protected virtual int CommunicationWithYFGW(byte opType, byte opCode, object downPayloadData, MessageProcessorType msgProcType = MessageProcessorType.MODBUSRTU)
        {
            int result = 0;

            MessageProcessor msgProcessor = this.FindMessageProcessorByType(msgProcType);
            if (msgProcessor != null)
            {
                msgProcessor.SetLongReceiveTimeOut(false);
                result = msgProcessor.WriteToYFGW(opType, opCode, downPayloadData);
            }
            else
            {
                result = 907;
            }

            return result;
        }
        
        /// <summary>
        /// Write with neither a payload nor reply data.
        /// </summary>
        protected virtual int CommunicationWithYFGW(byte opType, byte opCode, MessageProcessorType msgProcType = MessageProcessorType.MODBUSRTU)
        {
            int result = 0;

            MessageProcessor msgProcessor = this.FindMessageProcessorByType(msgProcType);
            if (msgProcessor != null)
            {
                msgProcessor.SetLongReceiveTimeOut(false);
                result = msgProcessor.WriteToYFGW(opType, opCode, null);
            }
            else
            {
                result = 907;
            }

            return result;
        }

        // Client-Server communication
        private int CommunicationWithYFGW(byte opCode, MessageProcessorType msgProcType = MessageProcessorType.MODBUSRTU)
        {
            // Dispatches an account opcode. Login reads its reply into group; add, change-password
            // and delete write their request struct; logout writes no payload. All of them use op
            // type 2. An opcode matching no case sends nothing and returns 0.
            int result = 0;

            MessageProcessor msgProcessor = this.FindMessageProcessorByType(msgProcType);
            if (msgProcessor != null)
            {
                switch ((OperationCodeUserAccountManage)opCode)
                {
                    case OperationCodeUserAccountManage.UsrActLogIn:// Login
                        // Passing ref this.group lets the processor replace the object it holds
                        // with the login response.
                        result = msgProcessor.ReadFromYFGW(2, opCode, this.usrLogin, ref this.group);
                        break;

                    case OperationCodeUserAccountManage.UsrActAddUser:// Add user
                        result = msgProcessor.WriteToYFGW(2, opCode, this.usrAdd);
                        break;

                    case OperationCodeUserAccountManage.UsrActChangePassword:// Change PassWord
                        result = msgProcessor.WriteToYFGW(2, opCode, this.usrChangePwd);
                        break;

                    case OperationCodeUserAccountManage.UsrActDeleteUser:// Delete User
                        result = msgProcessor.WriteToYFGW(2, opCode, this.usrDelete);
                        break;

                    case OperationCodeUserAccountManage.UsrActLogOut:// LogOut
                        result = msgProcessor.WriteToYFGW(2, opCode, null);
                        break;

                    default:
                        break;
                }
            }
            else
            {
                result = 907;
            }

            return result;
        }
    }
}
