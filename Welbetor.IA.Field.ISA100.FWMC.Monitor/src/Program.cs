/*
 * Starts the Monitor by loading startup settings from an XML file, then sets up logging and the
 * language texts, and opens the main window online or offline. Network-deployed runs read a fixed
 * file at the root of drive C; other runs read the path StartupSetting gives. Online mode needs a
 * login through the same MNTAccessor that MainForm then uses.
 */
using System;
using System.Deployment.Application;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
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

            //Read Configuration File
            StartupSetting startSetting = new StartupSetting();
            string filePath;
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                filePath = System.IO.Path.Combine(@"c:\", "FWMCConf.xml");
            }
            else
            {
                filePath = StartupSetting.GetStartFilePath();
            }
            StartupSetting settingValue = (StartupSetting)CommonFileIO.ImportValueFromXML(startSetting.GetType(), filePath);
            // When the import yields null, the default settings built above stay in use.
            if (settingValue != null) startSetting = settingValue;

            // load language file (menu texts, messages and log texts)
            MNTLangReader languageWords = new MNTLangReader();

            //Set LogName and Log Output Level For Monitor
            Logger.StrLogName = "FWMC(Monitor)Log";
            Logger.CurrentLevel = startSetting.MNTSetting.LogOutputLevel;

            Logger.Putlog("FWMC Version " + AppConst.FWMCVersion, LogLevel.Info);
            // Network-deployed runs always go online, whatever isLocalOnlineMode says.
            if (ApplicationDeployment.IsNetworkDeployed || startSetting.MNTSetting.isLocalOnlineMode)
            {
                Logger.Putlog("Start Monitor ==OnLine Mode==", LogLevel.Info);
                MNTAccessor mntAccessor = new MNTAccessor();
                LoginUI logIn = new LoginUI(mntAccessor, ConsoleType.MNT);
                if (startSetting.MNTSetting.isDebugMode)
                {
                    logIn.DispServerIP();
                }
                // Only an OK login opens the main window; any other result ends Main without
                // running a form.
                if (logIn.ShowDialog() == DialogResult.OK)
                {
                    mntAccessor.ReInitAfterLogin();
                    // The login dialog can change the server IP, so it is copied into the settings
                    // passed to MainForm.
                    startSetting.YFGW410LoginSetting.serverIP = logIn.GetServerIPAfterReset();
                    Application.Run(new MainForm(mntAccessor, logIn.GetCurrentUser(), languageWords.LanguageText.menu, startSetting));
                }
            }
            else
            {
                Logger.Putlog("Start Monitor ==Offline Mode==", LogLevel.Info);
                // The offline MainForm gets only the MNT part of the settings, with no accessor or
                // user.
                Application.Run(new MainForm(languageWords.LanguageText.menu, startSetting.MNTSetting));
            }
        }
    }
}
