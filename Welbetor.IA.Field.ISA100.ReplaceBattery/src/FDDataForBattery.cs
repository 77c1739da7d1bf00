namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Field device data for battery replacement
    /// </summary>
    [Serializable]
    public class FDDataForBattery
    {
        /// <summary>
        /// Field device List
        /// </summary>
        public List<FieldDevData> FieldDevList = new List<FieldDevData>();

        /// <summary>
        /// Field device  information
        /// </summary>
        [Serializable]
        public class FieldDevData
        {
            /// <summary>
            /// Device Tag
            /// </summary>
            public string DeviceTag = string.Empty;

            /// <summary>
            /// Vendor name
            /// </summary>
            public string Vendor = string.Empty;

            /// <summary>
            /// Model nmae
            /// </summary>
            public string Model = string.Empty;

            /// <summary>
            /// join status
            /// </summary>
            public DevJoinStatus JoinStatus;

            /// <summary>
            /// join count
            /// </summary>
            public ulong JoinCount;

            /// <summary>
            /// operation status
            /// </summary>
            public OpStatus OpStatus;

            /// <summary>
            /// battery life
            /// </summary>
            public short BatteryLife;

            /// <summary>
            /// battery life alert
            /// </summary>
            public AlertTypes BatteryLifeAlertFlag;

            /// <summary>
            /// power supply status
            /// </summary>
            public PowerSupplyStatus PowerSupplyStatus;

            /// <summary>
            /// is signal going to be joined
            /// </summary>
            public bool IsNotJoined;
        }
    }
}
