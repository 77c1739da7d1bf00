using System;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// ネットワーク管理データ
    /// </summary>
    [Serializable]
    public struct NetworkMgrData
    {
        /// <summary>
        /// Network  ID
        /// </summary>
        public ushort NetworkID;
    }
}
