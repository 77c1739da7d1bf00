/*
 * Starts the configurator. It reads startup settings from an XML file, sets up logging, and then
 * picks online or offline mode. Online mode is used when the application is network deployed or
 * the settings ask for it; it shows a login dialog and then opens the main form with the server
 * accessor and the logged-in user. Offline mode first checks the local activation file through
 * GetActivationStatus. It opens the main form only when that check returns no error or a
 * near-expiry warning.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.IO;
using Northwoods.Go;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Deployment.Application;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Startup Class
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (System.Environment.OSVersion.Version.Major == 10)
            {
                HashSet<int> hash = new HashSet<int>();
            }


            //Read Configuration File
            StartupSetting startSetting = new StartupSetting();
            string filePath = "";

            // A network-deployed install reads its settings from a fixed file at the root of the C
            // drive. Other installs ask StartupSetting for the path.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                filePath = System.IO.Path.Combine(@"c:\", "FWMCConf.xml");
            } else
            {
                filePath = StartupSetting.GetStartFilePath();
            }
            StartupSetting settingValue = (StartupSetting)CommonFileIO.ImportValueFromXML(startSetting.GetType(), filePath);
            // If the import yields null, the defaults built above are kept, so later reads of
            // CFGSetting still find an object.
            if (settingValue != null) startSetting = settingValue;

            // Network deployment forces online mode even when the file says otherwise, so the
            // offline activation check never runs for such installs.
            if(ApplicationDeployment.IsNetworkDeployed)
            {
                startSetting.CFGSetting.isLocalOnlineMode = true;
            }
            // load language file to get internal notation of the settings
            CFGLangReader LanguageWords = new CFGLangReader();

            //Set LogName For Configurator
            Logger.StrLogName = "FWMC(Configurator)Log";

            //Set Log Output Level
            if (startSetting.CFGSetting.LogOutputLevel != Common.LogLevel.NONE)
                Logger.CurrentLevel = startSetting.CFGSetting.LogOutputLevel;
            
            Logger.Putlog("FWMC Version " + AppConst.FWMCVersion, Common.LogLevel.INFO);
            if (ApplicationDeployment.IsNetworkDeployed || startSetting.CFGSetting.isLocalOnlineMode)
            {
                Logger.Putlog("Start Configurator ==OnLine Mode==", Common.LogLevel.INFO);
                CFGAccessor cfgAccessor = new CFGAccessor();
                LoginUI LogIn = new LoginUI(cfgAccessor, ConsoleType.CFG);
                if (startSetting.CFGSetting.isDebugMode)
                {
                    LogIn.DispServerIP();
                }
                // If the dialog does not return OK, Main ends without opening any form.
                if (LogIn.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // After login the accessor is reinitialised, and the server IP the dialog ends
                    // with replaces the one in the settings passed to the main form.
                    cfgAccessor.ReInitAfterLogin();
                    startSetting.YFGW410LoginSetting.serverIP = LogIn.GetServerIPAfterReset();
                    Application.Run(new MainForm(cfgAccessor, LogIn.GetCurrentUser(), LanguageWords.LanguageText.menu, startSetting));
                }
            }
            else
            {
                Logger.Putlog("Start Configurator ==Offline Mode==", Common.LogLevel.INFO);

                ActInfo actInfo = null;
                DateTime expTime;
                int rt = GetActivationStatus(out expTime, out actInfo);
                switch (rt)
                {
                    // A near-expiry result shows a warning with the expiry in local time, then
                    // falls through to the normal offline start.
                    case CFGErrorCode.NEAR_THE_EXPIRATION:
                        YFGWMessageBox.Show(MessageType.WARNING, String.Format(CFGErrorHandler.GetErrorString(rt), expTime.ToLocalTime().ToString("yyyy/MM/dd HH:mm")));
                        goto case CFGErrorCode.NO_ERROR;
                    case CFGErrorCode.NO_ERROR:
                        Application.Run(new MainForm(LanguageWords.LanguageText.menu, startSetting.CFGSetting, actInfo));
                        break;
                    // Any other code, such as a missing, unactivated, mismatched or expired
                    // activation file, shows a critical message, and the application exits without
                    // a main form.
                    default:
                        YFGWMessageBox.Show(MessageType.CRITICAL, CFGErrorHandler.GetErrorString(rt));
                        break;
                }
            }
        }

        /// <summary>
        /// Get Activation Status
        /// </summary>
        /// <param name="expTime">Expiration Time</param>
        /// <returns>Result</returns>
        private static int GetActivationStatus(out DateTime expTime, out ActInfo actInfo)
        {
            // Each later check runs only while ret is still NO_ERROR, so the first failure found
            // is the code returned.
            int ret = CFGErrorCode.NO_ERROR;
            ActFileMgr actFileMgr = new ActFileMgr();
            expTime = DateTime.Now;
            string actFilePath = "";
            actInfo = null;
            try
            {
                actFilePath = Path.Combine(Application.StartupPath, CommonConst.ACTIVATION_FILE); ;
            }
            catch
            {
                ret = CFGErrorCode.ACT_FILE_NOT_FOUND;
            }
            // This also catches a failed path build, because the path then stays empty and cannot
            // exist.
            if (!File.Exists(actFilePath))
            {
                ret = CFGErrorCode.ACT_FILE_NOT_FOUND;
            }

            if (ret == CFGErrorCode.NO_ERROR)
            {
                ret = actFileMgr.ReadActFile(out actInfo, actFilePath);
            }

            // A read that reports success but gives no info is treated as not activated.
            if (ret == CFGErrorCode.NO_ERROR && actInfo == null)
            {
                ret = CFGErrorCode.ACT_FILE_NOT_ACTIVED;
            }

            if (ret == CFGErrorCode.NO_ERROR)
            {
                // Both strings are upper-cased and stripped of every leading R. The application's
                // version also gets "-1" appended, so the activation file must carry that suffixed
                // form to match.
                string actVer = actInfo.FWMCVersion.ToUpper();

                actVer = actVer.TrimStart('R');

                string fwmcVer = AppConst.FWMCVersion.ToUpperInvariant() + "-1";

                fwmcVer = fwmcVer.TrimStart('R');

                if (actVer != fwmcVer)
                {
                    ret = CFGErrorCode.ACT_FWMC_VER_INVALID;
                }
            }

            if (ret == CFGErrorCode.NO_ERROR)
            {
                // ExpTime is compared with the current UTC time. An expiry 10 days ahead gives
                // NEAR_THE_EXPIRATION and copies the expiry into expTime. An expiry 40 days ahead
                // keeps NO_ERROR, with expTime left at local now. An expiry in the past gives
                // FWMC_EXPIRED, and the second test cannot then match.
                if (actInfo.ExpTime < DateTime.Now.ToUniversalTime())
                {
                    ret = CFGErrorCode.FWMC_EXPIRED;
                }

                if (actInfo.ExpTime >= DateTime.Now.ToUniversalTime() && actInfo.ExpTime <= DateTime.Now.ToUniversalTime().AddDays(30))
                {
                    expTime = actInfo.ExpTime;
                    ret = CFGErrorCode.NEAR_THE_EXPIRATION;
                }
            }
            return ret;
        }
    }
}
