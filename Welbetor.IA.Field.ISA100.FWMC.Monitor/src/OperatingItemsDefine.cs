/*
 * Names each operation with a string identifier, grouped by prefix such as Watch, Comm, Cmd,
 * Export or Menu. Most values follow WinForms control naming, ending in Button, ToolStripMenuItem
 * or checkBox, while others are plain names. All fields are public static and not readonly, so any
 * code can reassign one and every later reader sees the new text.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    using YFC = Welbetor.IA.Field.ISA100.FWMC.Common;

    public class OperatingItemsDefine
    {
        public static string Login = "LoginUI";

        /// <summary>
        /// The Watch group covers list, graphic, topology, history, local data and refresh entries.
        /// Refresh and Refreshing have separate identifiers.
        /// </summary>
        public static string Watch_BackBoneDevList = "backboneDeviceListButton";
        public static string Watch_FieldDevList = "fieldDeviceListButton";
        public static string Watch_Graphic = "graphicViewerButton";
        public static string Watch_Topology = "topologyViewerButton";
        public static string Watch_LocalData = "LoadLocalData";
        public static string Watch_Refresh = "refreshButton";
        public static string Watch_Refreshing = "refreshingButton";
        public static string Watch_HistoryViewer = "historyViewerButton";

        /// <summary>
        /// Candidate-neighbor entries are split into a field device identifier and a BBR
        /// identifier.
        /// </summary>
        public static string Comm_CandidateFD = "candidateNeighborsToolStripMenuItem";
        public static string Comm_CandidateBBR = "candidateNeighborsBBRToolStripMenuItem";

        public static string EngTool_FieldDevInfo = "detailViewcheckBox";
        public static string EngTool_CounterReset = "buttonResetCnt";

        public static string Log_Display = "logViewerButton";
        public static string Log_Delete = "buttonDel";

        public static string Cmd_Switch = "changeActiveStandbyYFGWToolStripMenuItem";
        public static string Cmd_DevInfoRead = "readObjectAttributetoolStripMenuItem";

        /// <summary>
        /// Restart has three identifiers, one each for field device, YFGW and BBR. The property
        /// entries at the end follow the same split.
        /// </summary>
        public static string Cmd_DevReset = "restartDeviceToolStripMenuItem";
        public static string Cmd_YFGWReset = "restartDeviceYFGWToolStripMenuItem";
        public static string Cmd_BBRReset = "restartDeviceBBRToolStripMenuItem";

        public static string Firm_DownloadManager = "FirmDownloadMgr";

        public static string Maintenace_Switch = "MaintenanceMode";

        public static string UserMgr_PasswdChange = "ChangePasswd";
        public static string UserMgr_UserMgr = "UserAccountMgr";

        public static string Prohibit_RadioTrans = "prohibitRadioTransmission";

        public static string OTA_ProvisioningMgr = "OTAProvisioningMgr";

        public static string Battery_ReplaceManager = "BatteryReplaceManager";

        public static string Export_DevListExport = "ExportDevList";
        public static string Export_LogViewerText = "ExportLogViewerText";
        public static string Export_TechInfoUpload = "UploadTechInfo";
        public static string Export_TrendData = "UploadTrendData";
        public static string Menu_Exit = "Exit";
        public static string Menu_About = "About";

        public static string Menu_SelectRestartDev = "SelectRestartDev";

        public static string Menu_DevProp = "devicePropertyToolStripMenuItem";
        public static string Menu_YFGWProp = "devicePropertyYFGWToolStripMenuItem";
        public static string Menu_BBRProp = "devicePropertyBBRToolStripMenuItem";

    }
}
