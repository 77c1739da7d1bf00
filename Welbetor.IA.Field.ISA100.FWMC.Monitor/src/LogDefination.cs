using System.Xml.Serialization;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// ログ識別用定義構造体
    /// </summary>
    public struct logDefination
    {
        /// <summary>
        /// ログメッセージのID
        /// </summary>
        [XmlAttribute("LogID")]
        public int LogID;

        /// <summary>
        /// ログメッセージ
        /// </summary>
        [XmlAttribute("LogMsg")]
        public string LogMsg;

        /// <summary>
        /// ログランク
        /// </summary>
        [XmlAttribute("Rank")]
        public logRank Rank;
    }

    /// <summary>
    /// ログのランク
    /// </summary>
    public enum logRank : byte
    {
        /// <summary>
        /// Error
        /// </summary>
        Error = 0,
        /// <summary>
        /// Information
        /// </summary>
        Information = 1,
        /// <summary>
        /// Warning
        /// </summary>
        Warning = 2,
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 3
    }
}
