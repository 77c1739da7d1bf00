using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// Which controls a user group may operate. The keys are the control names of
    /// OperatingItemsDefine; a control whose name is not one of them is not under access control
    /// and is always allowed.
    /// </summary>
    public class AccessControlList
    {
        private HashSet<string> allowedItems = new HashSet<string>();

        /// <summary>
        /// Viewing the windows and the local data they hold: every logged-in group, and the
        /// offline observer.
        /// </summary>
        private static readonly string[] watchItems =
        {
            OperatingItemsDefine.Login,
            OperatingItemsDefine.Watch_BackBoneDevList,
            OperatingItemsDefine.Watch_FieldDevList,
            OperatingItemsDefine.Watch_Graphic,
            OperatingItemsDefine.Watch_Topology,
            OperatingItemsDefine.Watch_Refresh,
            OperatingItemsDefine.Watch_Refreshing,
            OperatingItemsDefine.Watch_HistoryViewer,
            OperatingItemsDefine.Comm_CandidateFD,
            OperatingItemsDefine.Comm_CandidateBBR,
            OperatingItemsDefine.Log_Display,
            OperatingItemsDefine.Export_DevListExport,
            OperatingItemsDefine.Export_LogViewerText,
            OperatingItemsDefine.Menu_Exit,
            OperatingItemsDefine.Menu_About,
            OperatingItemsDefine.Menu_DevProp,
            OperatingItemsDefine.Menu_YFGWProp,
            OperatingItemsDefine.Menu_BBRProp,
        };

        /// <summary>
        /// A logged-in account may change its own password.
        /// </summary>
        private static readonly string[] accountItems =
        {
            OperatingItemsDefine.UserMgr_PasswdChange,
        };

        /// <summary>
        /// Commands sent to the gateway and its devices (maintenance work).
        /// </summary>
        private static readonly string[] commandItems =
        {
            OperatingItemsDefine.Log_Delete,
            OperatingItemsDefine.Cmd_Switch,
            OperatingItemsDefine.Cmd_DevInfoRead,
            OperatingItemsDefine.Cmd_DevReset,
            OperatingItemsDefine.Cmd_YFGWReset,
            OperatingItemsDefine.Cmd_BBRReset,
            OperatingItemsDefine.Firm_DownloadManager,
            OperatingItemsDefine.Maintenace_Switch,
            OperatingItemsDefine.Prohibit_RadioTrans,
            OperatingItemsDefine.OTA_ProvisioningMgr,
            OperatingItemsDefine.Battery_ReplaceManager,
            OperatingItemsDefine.Export_TechInfoUpload,
            OperatingItemsDefine.Export_TrendData,
            OperatingItemsDefine.Menu_SelectRestartDev,
        };

        /// <summary>
        /// Managing the user accounts.
        /// </summary>
        private static readonly string[] adminItems =
        {
            OperatingItemsDefine.UserMgr_UserMgr,
        };

        /// <summary>
        /// The engineering device list and its counter reset.
        /// </summary>
        private static readonly string[] engineeringItems =
        {
            OperatingItemsDefine.EngTool_FieldDevInfo,
            OperatingItemsDefine.EngTool_CounterReset,
        };

        /// <summary>
        /// Loading local data files, for debugging.
        /// </summary>
        private static readonly string[] debugItems =
        {
            OperatingItemsDefine.Watch_LocalData,
        };

        private static readonly string[][] allItems =
        {
            watchItems, accountItems, commandItems, adminItems, engineeringItems, debugItems
        };

        public AccessControlList(UserGroup group)
        {
            switch (group)
            {
                case UserGroup.Observer: // the offline MainForm, without a gateway account: it only views
                    Allow(watchItems);
                    break;
                case UserGroup.RegularUser:
                    Allow(watchItems);
                    Allow(accountItems);
                    break;
                case UserGroup.PowerUser:
                    Allow(watchItems);
                    Allow(accountItems);
                    Allow(commandItems);
                    break;
                case UserGroup.Administrator:
                    Allow(watchItems);
                    Allow(accountItems);
                    Allow(commandItems);
                    Allow(adminItems);
                    break;
                case UserGroup.SuperUser: // also the MaintenanceUser
                    Allow(watchItems);
                    Allow(accountItems);
                    Allow(commandItems);
                    Allow(adminItems);
                    Allow(engineeringItems);
                    break;
                case UserGroup.DebugUser:
                    Allow(watchItems);
                    Allow(accountItems);
                    Allow(commandItems);
                    Allow(adminItems);
                    Allow(engineeringItems);
                    Allow(debugItems);
                    break;
                default:
                    // A disabled account may only leave and read the version.
                    this.allowedItems.Add(OperatingItemsDefine.Menu_Exit);
                    this.allowedItems.Add(OperatingItemsDefine.Menu_About);
                    break;
            }
        }

        private void Allow(string[] items)
        {
            foreach (string item in items)
            {
                this.allowedItems.Add(item);
            }
        }

        /// <summary>
        /// True when the user group may operate the control of this name.
        /// </summary>
        public bool ACLJudge(string controlName)
        {
            if (this.allowedItems.Contains(controlName))
            {
                return true;
            }

            foreach (string[] items in allItems)
            {
                foreach (string item in items)
                {
                    if (item == controlName)
                    {
                        return false;
                    }
                }
            }

            return true;
        }
    }
}
