namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// ヘルプメニューの内容
    /// </summary>
    public struct HelpMenuContent
    {
        /// <summary>
        /// アバウトメニュー
        /// </summary>
        public string About;
    }
}
