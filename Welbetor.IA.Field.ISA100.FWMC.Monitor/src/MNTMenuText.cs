namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// メニューバーに関するリソース文字列
    /// </summary>
    public struct MNTMenuText
    {

        /// <summary>
        /// ファイルメニュー
        /// </summary>
        public string FileText;

        /// <summary>
        /// ファイルメニューリソース文字列」の格納オブジェクト
        /// </summary>
        public FileMenuContent File;

        /// <summary>
        /// ツールメニュー
        /// </summary>
        public string ToolsText;

        /// <summary>
        /// ツールメニュー内容
        /// </summary>
        public ToolsMenuContent Tools;

        /// <summary>
        /// ヘルプメニュー
        /// </summary>
        public string HelpText;

        /// <summary>
        /// ヘルプメニュー内容
        /// </summary>
        public HelpMenuContent Help;
        
        /// <summary>
        /// サブウィンドウタイトル名
        /// </summary>
        public SubWindowHits Hint;
    }
}
