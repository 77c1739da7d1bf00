/*
 * Turns the Monitor's enum values into display texts, and turns RFStatus texts back into values.
 * It also picks the active and the standby gateway tags out of a LocalData. The reverse RFStatus
 * lookup is built on GetStringFromRFStatus, so each text there must stay distinct for the round
 * trip to hold.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Texts of the Monitor's enum values, and the gateway tags of the local data.
    /// </summary>
    public static class MNTStringFunc
    {
        public static string GetStringByDevRole(MNTDevRoles role)
        {
            return Welbetor.IA.Field.ISA100.AIOTCommon.StringFunc.GetStringByDevRole(role);
        }

        public static string GetStringFromAlertType(HistoryViewerAlerTypes alertType)
        {
            if (alertType == HistoryViewerAlerTypes.Normal) return "Normal";
            if (alertType == HistoryViewerAlerTypes.Normal_critical) return "Normal(Recovered)";
            if (alertType == HistoryViewerAlerTypes.Warning) return "Alert";
            if (alertType == HistoryViewerAlerTypes.Bad) return "Critical";
            if (alertType == HistoryViewerAlerTypes.NA) return "N/A";
            // Any value not listed above falls back to its enum member name.
            return alertType.ToString();
        }

        public static string GetStringFromCommAlertType(CommunicationAlertType alertType)
        {
            if (alertType == CommunicationAlertType.Default) return "Default";
            if (alertType == CommunicationAlertType.Advanced) return "Advanced";
            if (alertType == CommunicationAlertType.Disable) return "Disable";
            if (alertType == CommunicationAlertType.USER_DEFINED_ALERT) return "User defined";
            return alertType.ToString();
        }

        public static string GetStringFromRFStatus(RFStatus status)
        {
            if (status == RFStatus.Allowed) return "Allowed";
            if (status == RFStatus.Allowing) return "Allowing";
            if (status == RFStatus.Prohibited) return "Prohibited";
            if (status == RFStatus.Prohibiting) return "Prohibiting";
            if (status == RFStatus.Failedtoallow) return "Failed to allow";
            if (status == RFStatus.Failedtoprohibit) return "Failed to prohibit";
            if (status == RFStatus.Waiting) return "Waiting";
            if (status == RFStatus.Separated) return "Separated";
            if (status == RFStatus.Reduced) return "Reduced";
            if (status == RFStatus.OutOfService) return "Out of service";
            if (status == RFStatus.Invalid) return "Invalid";
            return status.ToString();
        }

        /// <summary>
        /// The status whose text (or enum name) this is; Unknown for any other text.
        /// </summary>
        public static RFStatus GetRFStatusFromString(string text)
        {
            // The lookup tries the forward texts first, comparing exact and case-sensitive, so
            // editing a text in GetStringFromRFStatus also changes what parses here. For example,
            // "Out of service" yields OutOfService, while "out of service" matches nothing in this
            // loop.
            foreach (RFStatus status in System.Enum.GetValues(typeof(RFStatus)))
            {
                if (GetStringFromRFStatus(status) == text)
                {
                    return status;
                }
            }

            RFStatus parsed;
            // As a fallback, the plain member name (for example "OutOfService") is accepted, and
            // so is a numeric string, which TryParse accepts even for a value that no member
            // defines. A null text matches nothing and ends at Unknown.
            if (System.Enum.TryParse(text, out parsed))
            {
                return parsed;
            }

            return RFStatus.Unknown;
        }

        /// <summary>
        /// Tags of the active and the standby gateway of the data; a tag not found stays as
        /// passed in.
        /// </summary>
        public static void GetYFGWTagFromData(LocalData data, ref string activeYFGWTag, ref string standbyYFGWTag)
        {
            // If more than one gateway shares a mode, the last one in the list wins. Gateways in
            // any other working mode are skipped.
            foreach (YFGWData yfgw in data.YFGWList)
            {
                if (yfgw.General.YFGWWorkingMode == MNTYFGWWorkingModes.Active)
                {
                    activeYFGWTag = yfgw.General.YFGWTag;
                }
                else if (yfgw.General.YFGWWorkingMode == MNTYFGWWorkingModes.Standby)
                {
                    standbyYFGWTag = yfgw.General.YFGWTag;
                }
            }
        }
    }
}
