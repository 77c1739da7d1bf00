/*
 * Startup defaults for the gateway login endpoint and the tool's logging options; both nested
 * objects are created up front, so neither member starts out null.
 */
namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class StartupSetting
    {
        public YFGW410ServerInfo YFGW410LoginSetting = new YFGW410ServerInfo();
        public ToolInitSetting ToolSetting = new ToolInitSetting();

        public class YFGW410ServerInfo
        {
            public string serverIP = "192.168.0.101";
            /// <summary>
            /// The port is kept as a string, like the address.
            /// </summary>
            public string serverPort = "34424";
        }

        public class ToolInitSetting
        {
            public LogOutType LogOutputType;
            public bool IsDebugMode;
            public LogLevel LogOutputLevel = LogLevel.Debug;// defult is setting is Debug
        }
    }
}
