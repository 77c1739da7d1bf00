using System;
using System.Collections.Generic;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Base of the Configurator's and the Monitor's accessors: owns the link to the gateway
    /// (msgProcessor, made at the first log in) and the calls both programs make through it:
    /// log in and out, user accounts, status and time, tokuchu code and the SSH port.
    /// </summary>
    public class RmtAccessor
    {
        /// <summary>
        /// The gateway link. Null until the first ValidUser, so a program that never logs in
        /// (offline) never opens one.
        /// </summary>
        public MessageProcessor msgProcessor;

        /// <summary>
        /// Group of the user logged in, from the reply to the log in.
        /// </summary>
        public UserGroup usrGrp;

        private UserLogin usrLogin;
        private UserChangePwd usrChangePwd;
        private UserDelete usrDelete;
        private UserAdd usrAdd;
        private object group;
        private object ulUserAccounts;
        private object ulYFGW410UTCTime;
        private object ulTimeOffset;
        private object ulTokuchu;
        private CmdSetSSHPortEnabled sshPortEnabled;

        public RmtAccessor()
        {
            this.usrLogin = new UserLogin();
            this.usrLogin.revision = new byte[17];
            this.usrLogin.clientGUID = new byte[16];
            this.usrLogin.userName = new byte[17];
            this.usrLogin.hashPwd = new byte[20];

            this.usrChangePwd = new UserChangePwd();
            this.usrChangePwd.userName = new byte[17];
            this.usrChangePwd.oldHashPwd = new byte[20];
            this.usrChangePwd.newHashPwd = new byte[20];

            this.usrDelete = new UserDelete();
            this.usrDelete.userName = new byte[17];

            this.usrAdd = new UserAdd();
            this.usrAdd.userName = new byte[17];
            this.usrAdd.hashPwd = new byte[20];
            this.usrAdd.description = new byte[201];

            this.group = default(Group);
            this.ulUserAccounts = default(UserAccountsFromDB);
            this.ulYFGW410UTCTime = default(YFGW410UTCTime);
            this.ulTimeOffset = default(ReadTimeOffsetStruct);
            this.ulTokuchu = default(Entity_L_ENT_YFGW410_TOKUCHU);
            this.sshPortEnabled = new CmdSetSSHPortEnabled();
        }

        /// <summary>
        /// Checks the user name, connects to the gateway and logs in with the password hash and
        /// the GUI interface version. On success usrGrp holds the user's group; on failure the
        /// connection is closed again. Returns 0 or an error code.
        /// </summary>
        public int ValidUser(ConsoleType type, string serverIP, string serverPort, string user, byte[] passwd, string version)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);

            if (!InputCheckFunc.UserNameCheck(user))
            {
                return (int)ErrorCode.USER_NAME_ERROR;
            }

            if (this.msgProcessor == null)
            {
                try
                {
                    this.msgProcessor = new MessageProcessor();
                }
                catch (Exception e)
                {
                    // The link's frame cipher takes its key from the native helper library; without
                    // it no link can be made.
                    Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod() + ": " + e.Message, LogLevel.Error);
                    return ErrCode.ErrCodeCommuError907;
                }
            }

            int errorCode = this.msgProcessor.ConnectToYFGW410Server(serverIP, serverPort);
            if (errorCode == 0)
            {
                this.msgProcessor.isConnectionOK = true;

                // The gateway numbers the client types from 1.
                this.usrLogin.clientType = (byte)((byte)type + 1);
                YFGW410IFCommonlAlgorithm.StringToBytes(user, ref this.usrLogin.userName);
                Array.Copy(passwd, this.usrLogin.hashPwd, this.usrLogin.hashPwd.Length);
                YFGW410IFCommonlAlgorithm.StringToBytes(version, ref this.usrLogin.revision);
                this.usrLogin.clientGUID = Guid.NewGuid().ToByteArray();

                errorCode = this.msgProcessor.SendRecvPayloadToYFGW410((byte)OperationType.UserAccountManagement,
                    (byte)OperationCodeUserAccountManage.UsrActLogIn, this.usrLogin, ref this.group);
                if (errorCode == 0)
                {
                    this.usrGrp = (UserGroup)((Group)this.group).usrGroupFromDB;
                    Logger.Putlog("Login user's Group: " + this.usrGrp, LogLevel.Debug);
                }
                else
                {
                    this.msgProcessor.CloseConnectionToYFGW410Server();
                    this.msgProcessor.isConnectionOK = false;
                }
            }

            return errorCode;
        }

        /// <summary>
        /// Logs out and, when the gateway accepts it, closes the connection.
        /// </summary>
        public int UserLogout()
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);

            if (this.msgProcessor == null)
            {
                return 0;
            }

            int errorCode = this.msgProcessor.SendPayloadToYFGW410((byte)OperationType.UserAccountManagement,
                (byte)OperationCodeUserAccountManage.UsrActLogOut, null);
            if (errorCode == 0)
            {
                errorCode = this.msgProcessor.CloseConnectionToYFGW410Server();
                this.msgProcessor.isConnectionOK = false;
            }

            return errorCode;
        }

        public int AddUser(string user, byte[] passwd, UserGroup userGroup, string description)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);

            this.usrAdd.groupID = (byte)userGroup;
            YFGW410IFCommonlAlgorithm.StringToBytes(user, ref this.usrAdd.userName);
            Array.Copy(passwd, this.usrAdd.hashPwd, this.usrAdd.hashPwd.Length);
            YFGW410IFCommonlAlgorithm.StringToBytes(description, ref this.usrAdd.description);

            return this.SendToYFGW410((byte)OperationType.UserAccountManagement, (byte)OperationCodeUserAccountManage.UsrActAddUser, this.usrAdd);
        }

        public int DeleteUser(string user)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);

            YFGW410IFCommonlAlgorithm.StringToBytes(user, ref this.usrDelete.userName);

            return this.SendToYFGW410((byte)OperationType.UserAccountManagement, (byte)OperationCodeUserAccountManage.UsrActDeleteUser, this.usrDelete);
        }

        /// <summary>
        /// Changes the password of a user. When it is the user logged in, the new hash is also
        /// what a reconnect logs in with.
        /// </summary>
        public int ChangePw(string user, byte[] oldPasswd, byte[] newPasswd)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);

            YFGW410IFCommonlAlgorithm.StringToBytes(user, ref this.usrChangePwd.userName);
            Array.Copy(oldPasswd, this.usrChangePwd.oldHashPwd, this.usrChangePwd.oldHashPwd.Length);
            Array.Copy(newPasswd, this.usrChangePwd.newHashPwd, this.usrChangePwd.newHashPwd.Length);

            int errorCode = this.SendToYFGW410((byte)OperationType.UserAccountManagement, (byte)OperationCodeUserAccountManage.UsrActChangePassword, this.usrChangePwd);
            if (errorCode == 0 && user == CurrLogInUserInfor.currUser)
            {
                CurrLogInUserInfor.currPw = newPasswd;
                this.msgProcessor.userLogin.hashPwd = newPasswd;
            }

            return errorCode;
        }

        /// <summary>
        /// Reads the gateway's user table into a list of the users in use.
        /// </summary>
        public int GetUserAccounts(ref List<UserData> users)
        {
            Logger.Putlog("Invoke operation: " + MethodBase.GetCurrentMethod(), LogLevel.Debug);

            int errorCode = this.SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.UlUserAccounts);
            if (errorCode == 0)
            {
                users.Clear();
                Entity_F_ENT_USER_ACCOUNTS accounts = ((UserAccountsFromDB)this.ulUserAccounts).userAccounts;
                for (int i = 0; i < accounts.head.headUsedRecordMax && i < accounts.usersInfo.Length; i++)
                {
                    UserData user = new UserData();
                    YFGW410IFCommonlAlgorithm.BytesToString(accounts.usersInfo[i].name, ref user.UserName);
                    YFGW410IFCommonlAlgorithm.BytesToString(accounts.usersInfo[i].description, ref user.Description);
                    user.GroupName = (UserGroup)accounts.usersInfo[i].groupID;
                    users.Add(user);
                }
            }

            return errorCode;
        }

        /// <summary>
        /// Reads the gateway's status together with its UTC time (kept for GetUTCTime).
        /// </summary>
        public int GetStatusAndTime()
        {
            return this.SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.ReadYFGW410Status);
        }

        /// <summary>
        /// The gateway's UTC time (seconds) read by the last GetStatusAndTime.
        /// </summary>
        public UInt32 GetUTCTime()
        {
            return ((YFGW410UTCTime)this.ulYFGW410UTCTime).yfgw410UTCTime;
        }

        /// <summary>
        /// Reads the gateway's time offset; 0 when the read fails.
        /// </summary>
        public int GetTimeOffset()
        {
            int errorCode = this.SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.ReadYFGW410TimeOffset);
            if (errorCode != 0)
            {
                Logger.Putlog("Read time offset failed", LogLevel.Error, errorCode);
                return 0;
            }

            return ((ReadTimeOffsetStruct)this.ulTimeOffset).offset;
        }

        /// <summary>
        /// Reads the gateway's tokuchu (option) code.
        /// </summary>
        public int ReadTokuchuCode(ref ushort tokuchuCode)
        {
            int errorCode = this.SendRecvDataToYFGW410((byte)OperationType.DataFromYFGW410, (byte)OperationCodeRead.Read410Tokuchu);
            if (errorCode == 0)
            {
                tokuchuCode = ((Entity_L_ENT_YFGW410_TOKUCHU)this.ulTokuchu).tokuchuCode;
            }

            return errorCode;
        }

        /// <summary>
        /// Opens or closes the gateway's SSH port.
        /// </summary>
        public int SetSSHPortEnabled(bool enabled)
        {
            this.sshPortEnabled.SSHPortEnabled = (byte)(enabled ? 1 : 0);
            return this.SendToYFGW410((byte)OperationType.CommandExecToYFGW410, (byte)OperationCodeCommand.ExecEnableSSHPort, this.sshPortEnabled);
        }

        /// <summary>
        /// Sends the request (opType, opCode) of the accessor and reads its reply into the field
        /// kept for it. A derived accessor with requests of its own overrides this and passes the
        /// others on to the base.
        /// </summary>
        protected virtual int SendRecvDataToYFGW410(byte opType, byte opCode)
        {
            Logger.Putlog(string.Format("Invoke operation: {0} ({1}, {2})", MethodBase.GetCurrentMethod(), opType, opCode), LogLevel.Debug);

            if (this.msgProcessor == null)
            {
                return ErrCode.ErrCodeCommuError907;
            }

            if (opType == (byte)OperationType.DataFromYFGW410)
            {
                switch ((OperationCodeRead)opCode)
                {
                    case OperationCodeRead.UlUserAccounts:
                        return this.msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulUserAccounts);
                    case OperationCodeRead.ReadYFGW410Status:
                        return this.msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulYFGW410UTCTime);
                    case OperationCodeRead.ReadYFGW410TimeOffset:
                        return this.msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulTimeOffset);
                    case OperationCodeRead.Read410Tokuchu:
                        return this.msgProcessor.SendRecvPayloadToYFGW410(opType, opCode, null, ref this.ulTokuchu);
                }
            }

            Logger.Putlog(string.Format("No request ({0}, {1}) in this accessor", opType, opCode), LogLevel.Error);
            return ErrCode.ErrCodeDataError908;
        }

        private int SendToYFGW410(byte opType, byte opCode, object downPayloadData)
        {
            if (this.msgProcessor == null)
            {
                return ErrCode.ErrCodeCommuError907;
            }

            return this.msgProcessor.SendPayloadToYFGW410(opType, opCode, downPayloadData);
        }
    }
}
