/*
 * Shows a login dialog that loads the server and default credentials from a startup XML file, or
 * from an embedded default when that file is absent, and swaps in the network deployment's host as
 * the server address when there is one. The typed name and hashed password are checked through the
 * accessor while holding YFGWLock.CommandSemaphore, and the check is retried per supported GUI
 * interface version. On success the user and hash are stored both here and in CurrLogInUserInfor.
 * In change-user mode the old session is logged out first and, if the new login fails, the stored
 * previous credentials are tried to restore it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Deployment.Application;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public partial class LoginUI : Form
    {
        private RmtAccessor accessor = null;

        private ConsoleType type;

        private String currUser = null;

        /// <summary>
        /// Holds the hash from CommonAlgorithm, not the typed password text.
        /// </summary>
        private byte[] currPw = null;

        public String GetCurrentUser()
        {
            return currUser;
        }

        /// <summary>
        /// Returns the address chosen by InitUI, which may be the deployment host rather than the
        /// startup file's value.
        /// </summary>
        public String GetServerIPAfterReset()
        {
            return info.serverIP;
        }

        /// <summary>
        /// Set false after a logout and true after a successful login or restored session, so
        /// callers can tell whether any user is still signed in.
        /// </summary>
        public bool isOnline = true;

        private StartupSetting.YFGW410ServerInfo info;

        /// <summary>
        /// Shared by both constructors and must run before info is read, because info is only
        /// assigned here.
        /// </summary>
        private void InitUI(RmtAccessor SMAccessor, ConsoleType consoleType)
        {
            accessor = SMAccessor;
            type = consoleType;
            info = GetStartupData().YFGW410LoginSetting;
            if (GetServerIP() != null)
            {
                info.serverIP = GetServerIP();
            }
        }

        public void DispServerIP()
        {
            this.label2.Text = "Debug_Mode_Serve_Info:     " + info.serverIP; 
        }
        public LoginUI(RmtAccessor SMAccessor, ConsoleType consoleType)
        {
            InitializeComponent();

            if (consoleType == ConsoleType.CONFIGURATION)
            {
                this.Icon = Welbetor.IA.Field.ISA100.FWMC.Common.Properties.Resources._1_Configurator_01;
            }
            else
            {
                this.Icon = Welbetor.IA.Field.ISA100.FWMC.Common.Properties.Resources._4_Monitor_01;
            }

            InitUI(SMAccessor, consoleType);
            // Prefills the fields from the startup settings; the change-user constructor leaves
            // them empty.
            user.Text = info.UserName;
            Passwd.Text = info.PassWd;
            Logger.Putlog("Server IP: " + info.serverIP, LogLevel.INFO);
        }

        public bool LoginSuccess = false;

        private bool oldUserIsSuperUser;

        public LoginUI(RmtAccessor SMAccessor, ConsoleType consoleType, bool needLogOutOldUser, bool oldUserIsSuperUser)
        {
            InitializeComponent();

            InitUI(SMAccessor, consoleType);
            // Makes LogIn log out the current session before validating the new user.
            this.needLogOutOldUser = needLogOutOldUser;
            this.Text = "Change User";
            this.oldUserIsSuperUser = oldUserIsSuperUser;
            this.ShowIcon = false;
        }


        /// <summary>
        /// Returns only the host part of the activation URI's authority, dropping any port:
        /// "gwhost:8080" gives "gwhost". Returns null when the application was not network
        /// deployed, and the catch rethrows, so failures reach the caller.
        /// </summary>
        private String GetServerIP()
        {
            try
            {
                if (ApplicationDeployment.IsNetworkDeployed)
                {
                    String serverIP = ApplicationDeployment.CurrentDeployment.ActivationUri.Authority;
                    String IPAddr = null;
                    if (serverIP != null)
                    {
                        if (serverIP.Contains(":"))
                        {
                            int idx = serverIP.IndexOf(':');
                            IPAddr = serverIP.Substring(0, idx);
                        }
                        else
                        {
                            IPAddr = serverIP;
                        }
                    }
                    return IPAddr;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                throw;
            }

        }

        private StartupSetting GetStartupData()
        {
            // A file on disk takes priority over the embedded default.
            String fileLocate = StartupSetting.GetStartFilePath();
            StartupSetting setting = new StartupSetting();
            if (File.Exists(fileLocate))
            {
                return (StartupSetting)CommonFileIO.ImportValueFromXML(setting.GetType(), fileLocate);
            }
            else
            {
                // The embedded default is turned into bytes with Encoding.Default and closed once
                // it has been imported.
                MemoryStream tmp = new MemoryStream(System.Text.Encoding.Default.GetBytes(Welbetor.IA.Field.ISA100.FWMC.Common.Properties.Resources.DefaultLoginConf));
                setting = (StartupSetting)CommonFileIO.ImportValueFromStream(setting.GetType(), tmp);
                tmp.Close();
                return setting;
            }
        }

        protected virtual void OK_Click(object sender, EventArgs e)
        {
            LogIn();
        }

        private void LogIn()
        {
            Int32 ret = 0;
            // Hashed once so the same value is both sent for validation and stored on success.
            byte[] hashValue = CommonAlgorithm.GetHashValueFromString(Passwd.Text);

            if (needLogOutOldUser)
            {
                YFGWLock.CommandSemaphore.WaitOne();
                try
                {
                    accessor.UserLogout();
                }
                finally
                {
                    YFGWLock.CommandSemaphore.Release();
                }
                isOnline = false;
            }
            if (ret == 0)
            {
                YFGWLock.CommandSemaphore.WaitOne();
                try
                {
                    // Versions are tried in list order; the first result other than
                    // INCOMPATIBLE_GUIIF_VERSION ends the loop. If every version is incompatible,
                    // that code remains and takes the failure branch.
                    foreach (string item in AppConst.SupportedGUIIFVersions)
                    {
                        ret = accessor.ValidUser(type, info.serverIP, info.serverPort, user.Text, hashValue, item);
                        if (ret != (Int32)ErrorCode.INCOMPATIBLE_GUIIF_VERSION)
                        {
                            break;
                        }
                    }
                }
                finally
                {
                    YFGWLock.CommandSemaphore.Release();
                }
            }

            if (ret == 0)
            {
                CurrLogInUserInfor.currUser = user.Text;
                CurrLogInUserInfor.currPw = hashValue;
                // Setting DialogResult closes the modal dialog after the click handler returns.
                DialogResult = DialogResult.OK;
                currPw = hashValue;
                currUser = user.Text;
                isOnline = true;
                LoginSuccess = true;
                // InputCheckFunc.ValidUserAndPasswd rejecting the pair is reported as
                // DEFAULT_PASSWORD, and the user must change the password before continuing.
                if (!InputCheckFunc.ValidUserAndPasswd(user.Text, Passwd.Text))
                {
                    YFGWMessageBox.Show(MessageType.ERROR, YFGWErrorHandler.GetErrorStringFromCode((Int32)ErrorCode.DEFAULT_PASSWORD));
                    ChangePwd dlg = new ChangePwd(accessor);
                    dlg.name = currUser;

                    // Cancelling the change undoes every success step, including the shared
                    // CurrLogInUserInfor values, and leaves the dialog result as Cancel.
                    if (dlg.ShowDialog() == DialogResult.Cancel)
                    {
                        accessor.UserLogout();
                        isOnline = false;
                        LoginSuccess = false;
                        currUser = null;
                        currPw = null;
                        CurrLogInUserInfor.currUser = null;
                        CurrLogInUserInfor.currPw = null;
                        DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        accessor.SetSSHPortEnabled(false);
                    }
                }

            }
            else
            {

                int loginRet;
                // Saved because ret is reused by the restore attempt, while the message must
                // describe the new user's failure.
                loginRet = ret;
                if (needLogOutOldUser)
                {
                    YFGWLock.CommandSemaphore.WaitOne();
                    try
                    {
                        foreach (string item in AppConst.SupportedGUIIFVersions)
                        {
                            // CurrLogInUserInfor still holds the previous user here, because only
                            // the success path overwrites it.
                            ret = accessor.ValidUser(type, info.serverIP, info.serverPort, CurrLogInUserInfor.currUser, CurrLogInUserInfor.currPw,item );

                            if (ret != (Int32)ErrorCode.INCOMPATIBLE_GUIIF_VERSION)
                            {
                                break;
                            }
                        }
                    }
                    finally
                    {
                        YFGWLock.CommandSemaphore.Release();
                    }

                    if (ret == 0)
                    {
                        currPw = CurrLogInUserInfor.currPw;
                        currUser = CurrLogInUserInfor.currUser;
                        isOnline = true;
                    }
                }

                // A user name error is shown as an icon next to the name field instead of a
                // message box; DialogResult is not set on this path, so the dialog stays open for
                // another try.
                if (loginRet == (int)ErrorCode.USER_NAME_ERROR)
                {
                    warningIconUserName.Set(loginRet);
                    return;
                }
                else
                {
                    String message = YFGWErrorHandler.GetErrorStringFromCode(loginRet);
                    YFGWMessageBox.Show(MessageType.RESULT, message);

                }
                return;
            }

        }

        private bool needLogOutOldUser = false;

        private void user_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any keystroke in the name field clears an earlier name warning.
            warningIconUserName.Clear();
            if (!InputCheckFunc.UserNameCheck(sender, e))
            {
                // Marking the key handled stops the text box from inserting the rejected
                // character.
                e.Handled = true;
            }

        }
        private void Passwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.PassWordCheck(sender, e))
            {
                e.Handled = true;
            }
        }

    }
}
