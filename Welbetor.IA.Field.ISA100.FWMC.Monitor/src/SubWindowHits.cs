namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// サブウィンドウオープン時のウィンドウ表示文字列
    /// </summary>
    public struct SubWindowHits
    {

        /// <summary>
        /// グラフィックビュワー
        /// </summary>
        public string GraphicViewer;

        /// <summary>
        /// トポロジービュワー
        /// </summary>
        public string TopologyViewer;

        /// <summary>
        /// バックボーン
        /// </summary>
        public string BackBoneViewer;

        /// <summary>
        /// フィールドデバイスビュワー
        /// </summary>
        public string FieldDevViewer;

        /// <summary>
        /// ログビュワー
        /// </summary>
        public string LogViewer;

        /// <summary>
        /// リフレッシュ
        /// </summary>
        public string Refresh;

        /// <summary>
        /// ヒストリービュワー
        /// </summary>
        public string HistoryViewer;
    }
}
