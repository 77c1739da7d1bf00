namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// ファイルメニューに関するリソース文字列を格納するクラス
    /// </summary>
    public struct FileMenuContent
    {
        /// <summary>
        /// デバイスリストファイルの出力
        /// </summary>
        public string ExportDeviceList;

        /// <summary>
        /// ログ閲覧画面のログの出力
        /// </summary>
        public string ExportLogViewerText;

        /// <summary>
        /// 終了
        /// </summary>
        public string Exit;
    }
}
