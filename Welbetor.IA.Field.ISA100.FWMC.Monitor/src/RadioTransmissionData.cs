/*
 * Holds the list of radio transmission entries, where each entry pairs a network ID with that
 * network's radio transmission state as an RFStatus value.
 */
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// FWMCとの通信用データ
    /// </summary>
    public struct RadioTransmissionData
    {
        /// <summary>
        /// 無線通信制御機能リスト
        /// </summary>
        public List<RadioTransmissionNetworkData> RadioTransmissionList;

        /// <summary>
        /// 無線通信制御機能
        /// </summary>
        public struct RadioTransmissionNetworkData
        {
            /// <summary>
            /// ネットワークID
            /// </summary>
            public ushort usNetworkID;

            /// <summary>
            /// Radio transmission state of the network whose ID is in usNetworkID of this same
            /// entry.
            /// </summary>
            public RFStatus radioTransmission;
        }
    }
}
