using System.Diagnostics;
using System.IO;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// 起動時設定操作用クラス
    /// </summary>
    public class StartupSetting
    {
        /// <summary>
        /// 構成設定初期化設定
        /// </summary>
        public CFGInitSetting CFGSetting = new CFGInitSetting();

        /// <summary>
        /// マネージャ設定初期化設定
        /// </summary>
        public MNTInitSetting MNTSetting = new MNTInitSetting();

        /// <summary>
        /// YFGWサーバログイン情報
        /// </summary>
        public YFGW410ServerInfo YFGW410LoginSetting;

        /// <summary>
        /// FWMC構成設定初期化制御情報
        /// </summary>
        public class CFGInitSetting
        {
            /// <summary>
            /// ログ出力レベル
            /// </summary>
            public LogLevel LogOutputLevel;

            /// <summary>
            /// FWMCオンラインモード設定
            /// </summary>
            public bool isLocalOnlineMode;

            /// <summary>
            /// DRDデバッグモード設定
            /// </summary>
            public bool isDebugMode;

            /// <summary>
            /// RDスレッド初期化有効・無効設定
            /// </summary>
            public bool RDEnabled = true;
        }

        /// <summary>
        /// マネージャ設定初期化制御情報
        /// </summary>
        public class MNTInitSetting
        {
            /// <summary>
            /// ログ出力レベル
            /// </summary>
            public LogLevel LogOutputLevel;

            /// <summary>
            /// FWMCオンライン設定
            /// </summary>
            public bool isLocalOnlineMode;

            /// <summary>
            /// DRDデバッグモード設定
            /// </summary>
            public bool isDebugMode;
        }

        /// <summary>
        /// YFGWサーバログイン情報
        /// </summary>
        public struct YFGW410ServerInfo
        {
            /// <summary>
            /// YFGWサーバIP
            /// </summary>
            public string serverIP;

            /// <summary>
            /// YFGWサーバポート
            /// </summary>
            public string serverPort;

            /// <summary>
            /// ユーザ名
            /// </summary>
            public string UserName;

            /// <summary>
            /// パスワード
            /// </summary>
            public string PassWd;
        }

        /// <summary>
        /// 起動時設定ファイルのパスを取得する
        /// </summary>
        /// <returns>ファイルパス</returns>
        public static string GetStartFilePath()
        {
            // The path comes from the folder of the running executable (the application base,
            // which under Mono is not the folder of the main module, mono itself), so the file is
            // always looked up beside the executable, whatever the current working directory is.
            // An executable in C:\Tools\FWMC gives C:\Tools\FWMC\FWMCConf.xml.
            string filePath = string.Empty;

            //アプリケーションの存在するディレクトリを取得する。
            string app_dir_path =
                System.AppDomain.CurrentDomain.BaseDirectory;
            //アプリケーションのあるディレクトリ配下のFWMCConf.xmlに置換
            filePath = Path.Combine(app_dir_path, "FWMCConf.xml");

            // Only the path is built here. Whether the file exists or can be read is not checked,
            // so callers find a missing file only when they open it.
            return filePath;
        }
    }
}
