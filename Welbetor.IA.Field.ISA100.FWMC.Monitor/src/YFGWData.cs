/*
 * Serializable snapshot of one gateway: general data with two SMGWData records for the system
 * manager and the gateway, and interface status grouped by interface kind. The nested object
 * fields have no initializers, so the constructor is what creates them. The device list export
 * turns each instance into one CSV row.
 */
using System;
using Welbetor.IA.Field.ISA100.FWMC.Common;


namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    [Serializable]
    public class YFGWData
    {
        public YFGWGeneralData General;
        public IFStatusData IFStatus;

        /// <summary>
        /// Builds the whole object graph, so callers can set any nested status without creating the
        /// containers first.
        /// </summary>
        public YFGWData()
        {
            General = new YFGWGeneralData();
            General.SystemManager = new SMGWData();
            General.Gateway = new SMGWData();

            IFStatus = new IFStatusData();
            IFStatus.BackboneInterface = new BackboneInterfaceData();
            IFStatus.ControlInterface = new ControlInterfaceData();
            IFStatus.MaintenanceInterface = new MaintenanceInterfaceData();
            IFStatus.SyncInterface = new SyncInterfaceData();
        }
        
        [Serializable]
        public class YFGWGeneralData
        {
            public Byte YFGWStatus;
            public MNTYFGWWorkingModes YFGWWorkingMode;
            public DateTime StartDate;
            public MNTDevRoles DevRole;
            public String YFGWTag = "";
            public SMGWData SystemManager;
            public SMGWData Gateway;
            public Byte[] YFGWEUI64 = new Byte[8];
            public String YFGWVendor = "";
            public String YFGWModel = "";
            public String YFGWVersion = "";
        }
        
        [Serializable]
        public class SMGWData
        {
            /// <summary>
            /// Has no initializer, so it starts null, unlike YFGWTag, which starts as an empty
            /// string.
            /// </summary>
            public String Tag;
            public MNTDevJoinStatus JoinStatus;
            public UInt64 JoinCount;
            public Byte[] EUI64 = new Byte[8];
        }

        [Serializable]
        public class IFStatusData
        {
            public BackboneInterfaceData BackboneInterface;
            public ControlInterfaceData ControlInterface;
            public MaintenanceInterfaceData MaintenanceInterface;
            public SyncInterfaceData SyncInterface;
        }

        /// <summary>
        /// Four backbone statuses here, then three control, one maintenance and two sync, each an
        /// MNTInterfaceStatus.
        /// </summary>
        [Serializable]
        public class BackboneInterfaceData
        {
            public MNTInterfaceStatus B1Status;
            public MNTInterfaceStatus B2Status;
            public MNTInterfaceStatus B3Status;
            public MNTInterfaceStatus B4Status;
        }

        [Serializable]
        public class ControlInterfaceData
        {
            public MNTInterfaceStatus C1Status;
            public MNTInterfaceStatus C2Status;
            public MNTInterfaceStatus C3Status;
        }

        [Serializable]
        public class MaintenanceInterfaceData
        {
            public MNTInterfaceStatus M1Status;
        }

        [Serializable]
        public class SyncInterfaceData
        {
            public MNTInterfaceStatus S1Status;
            public MNTInterfaceStatus S2Status;
        }

    }
}
