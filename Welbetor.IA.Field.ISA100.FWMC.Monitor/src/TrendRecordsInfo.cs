namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// UAPM履歴エリアのエレメント情報を構成する構造体
    /// </summary>
    public struct TrendRecordsInfo
    {
        /// <summary>
        /// エントリインデックス
        /// </summary>
        public ushort EntityIndex;

        /// <summary>
        /// 開始オフセット
        /// </summary>
		public uint StartOffset;

        /// <summary>
        /// データ長
        /// </summary>
		public uint Length;
    }
}
