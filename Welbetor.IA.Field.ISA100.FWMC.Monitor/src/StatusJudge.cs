/*
 * Turns monitored status values of YFGW, BBR and field devices into display labels, node states,
 * connection-line states, tab states and history-list flags, all through stateless static methods.
 * The warning judges give a bool that YFGWJudge, BBRJudge and DevJudge combine with join status to
 * pick a NodeStatus. DevSearch and GroupJudge fold those per-device states into one group state
 * with NodeStatusCompare. Per-parent line states from DevConnectionStatusJudge are folded by
 * GetWorseLineStatus, and node or line states are folded into tab states by the JudgeTabStat
 * overloads. History flags are built per device, then folded into subnet and overall flags,
 * starting from Initilized.
 */
using System.Collections.Generic;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor {
    /// <summary>
    /// ステータス判定のためのクラス
    /// </summary>
    public class StatusJudge {
        /// <summary>
        /// ジョインステータスの値をステータス名称を判定し、文字列として返す
        /// </summary>
        public static string JoinStatusJudge(MNTDevJoinStatus status) {
            // Any join status other than FULL or DISABLED, including intermediate join stages, is
            // shown as "Now connecting". DevConnectionStatusJudge compares against the
            // "Disconnected" text, so changing that label changes its result.
            if (status == MNTDevJoinStatus.FULL) return "Full join";
            else if (status == MNTDevJoinStatus.DISABLED) return "Disconnected";
            else return "Now connecting";
        }

        /// <summary>
        /// OPステータスの値をステータス名称を判定し、文字列として返す
        /// </summary>
        public static string OpStatusJudge(MNTOpStatus status) {
            // Only three states get a label; every other value, including any added to the enum
            // later, falls to "-".
            switch (status) {
                case MNTOpStatus.NOT_PUBLISHED:
                    return "Not published";
                case MNTOpStatus.PUBLISHED:
                    return "Published";
                case MNTOpStatus.SESSION_TIMEOUT:
                    return "Session time-out";
                default:
                    return "-";
            }
        }

        /// <summary>
        /// 電源供給ステータスの値をステータス名称を判定し、文字列として返す
        /// </summary>
        public static string PowerSupplyStatusJudge(MNTPowerSupplyStatus status) {
            // The tests are not in enum order: Normal1 is the fullest band, Normal3 and Normal4
            // are the lower bands, and Normal2 means line powered. Any other value, for example an
            // alarm state, shows "-".
            if (status == MNTPowerSupplyStatus.Normal3) {
                return "75-25%";
            }
            else if (status == MNTPowerSupplyStatus.Normal1) {
                return "100-75%";
            }
            else if (status == MNTPowerSupplyStatus.Normal4) {
                return "25-0%";
            }
            else if (status == MNTPowerSupplyStatus.Normal2) {
                return "Line powered";
            }
            else {
                return "-";
            }
        }

        /// <summary>
        /// Wi-Fiの規格ステータスの値を規格名称を判定し、文字列として返す
        /// </summary>
        public static string WiFiTypesJudge(MNTWiFiTypes status) {
            // Only two standards are mapped; anything else shows "-".
            if (status == MNTWiFiTypes.IEEE802dot11a) {
                return "802.11a";
            }
            else if (status == MNTWiFiTypes.IEEE802dot11bg) {
                return "802.11b/g";
            }
            else {
                return "-";
            }
        }

        /// <summary>
        /// YFGWのWarningステータスを判定する
        /// </summary>
        public static bool YFGWWarningStatusJudge(YFGWData dev) {
            // The result is true whenever the gateway needs attention: no data, or either the
            // System Manager or the Gateway join is DISABLED, or YFGWStatus is any nonzero value.
            // YFGWJudge treats the value 16 as a warning-level state and other nonzero values as
            // offline.
            bool warning = false;

            // Missing data counts as a warning, so a YFGW that has not been received yet is still
            // flagged.
            if (dev == null) {
                warning = true;
            }
            else if (((dev.General.SystemManager.JoinStatus == MNTDevJoinStatus.DISABLED) ||
                     (dev.General.Gateway.JoinStatus == MNTDevJoinStatus.DISABLED)) ||
                     (dev.General.YFGWStatus != 0)) {
                warning = true;
            }

            return warning;
        }

        /// <summary>
        /// BBRのWarningステータスを判定する
        /// </summary>
        public static bool BBRWarningStatusJudge(BBRData dev) {
            // Any one of five conditions raises the warning: no data, a DISABLED join, an RSSI
            // alert on either Wi-Fi interface, a nonzero BBRStatus, or a nonzero heartbeat status.
            // All five are ORed, so one alert is enough.
            bool warning = false;

            if (dev == null) {
                warning = true;
            }
            else if (dev.General.JoinStatus == MNTDevJoinStatus.DISABLED ||
                     dev.WiFi1Status.RSSIAlertFlag == MNTAlertTypes.ON ||
                     dev.WiFi2Status.RSSIAlertFlag == MNTAlertTypes.ON ||
                     dev.General.BBRStatus != 0 ||
                     dev.General.BBRHeartBeatStatus != 0) {
                warning = true;
            }

            return warning;
        }

        /// <summary>
        /// フィールド機器のWarningステータスを判定する
        /// </summary>
        public static bool DevWarningStatusJudge(FieldDevData dev) {
            // Any one of the listed flags is enough: a DISABLED join, an RSSI or PER alert on the
            // primary or the secondary path, or a battery-life or power-supply alert. A null
            // device also counts as a warning.
            bool warning = false;

            if (dev == null) {
                warning = true;
            }
            else if (dev.General.JoinStatus == MNTDevJoinStatus.DISABLED ||
                     dev.PrimaryStatus.RSSIAlertFlag == MNTAlertTypes.ON ||
                     dev.PrimaryStatus.PERAlertFlag == MNTAlertTypes.ON ||
                     dev.SecondaryStatus.RSSIAlertFlag == MNTAlertTypes.ON ||
                     dev.SecondaryStatus.PERAlertFlag == MNTAlertTypes.ON ||
                     dev.General.BatteryLifeAlertFlag == MNTAlertTypes.ON ||
                     dev.General.PowerSupplyStatusAlertFlag == MNTAlertTypes.ON) {
                warning = true;
            }

            return warning;
        }

        /// <summary>
        /// フィールド機器の接続線のステータスを判定する
        /// </summary>
        public static ConnectionLineStatus DevConnectionStatusJudge(FieldDevData dev, bool IsPri) {
            // The result is for one parent link only. IsPri selects the primary link when true and
            // the secondary link when false.
            ConnectionLineStatus lineStat;

            //機器が存在しないか切断する場合は、接続しないとみなす
            if (dev == null || JoinStatusJudge(dev.General.JoinStatus) == "Disconnected") {
                // A missing or disconnected device gives Disconnect on both links, whatever its
                // router tags or alert flags hold.
                return ConnectionLineStatus.Disconnect;
            }

            //まずデフォルトの「正常な接続」をセットする
            lineStat = ConnectionLineStatus.Normal;

            //プライマリ親が登録されていない場合は、接続がないとみなす
            if (IsPri) {
                // An empty router tag means no parent is registered for this link. This check
                // comes before the alert flags, so a link with no parent is Disconnect even if an
                // alert flag is ON.
                if (dev.PrimaryStatus.RouterTag == "") {
                    lineStat = ConnectionLineStatus.Disconnect;
                }
                //RSSIあるいはPERがアラート状態にある場合は、接続に問題があるとみなす
                else if ((dev.PrimaryStatus.RSSIAlertFlag == MNTAlertTypes.ON) ||
                            (dev.PrimaryStatus.PERAlertFlag == MNTAlertTypes.ON)) {
                    lineStat = ConnectionLineStatus.Warning;
                }
            }
            //セカンダリ親が登録されていない場合は、接続がないとみなす
            else {
                // The secondary link follows the same rules as the primary one: an empty tag gives
                // Disconnect, an RSSI or PER alert gives Warning, and otherwise the link stays
                // Normal.
                if (dev.SecondaryStatus.RouterTag == "") {
                    lineStat = ConnectionLineStatus.Disconnect;
                }
                //RSSIあるいはPERがアラート状態にある場合は、接続に問題があるとみなす
                else if ((dev.SecondaryStatus.RSSIAlertFlag == MNTAlertTypes.ON) ||
                            (dev.SecondaryStatus.PERAlertFlag == MNTAlertTypes.ON)) {
                    lineStat = ConnectionLineStatus.Warning;
                }
            }

            return lineStat;
        }
        /// <summary>
        /// フィールド機器グループの接続線のステータスを判定する
        /// </summary>
        /// <param name="IsPri">true:プライマリ親への接続、false:セカンダリ親への接続</param>
        public static ConnectionLineStatus GroupConnectionStatusJudge(GroupDevData gr, bool IsPri, LocalData currentData) {
            // The group's line is the worst line among its member devices. An empty FieldDevList
            // leaves it Normal.
            ConnectionLineStatus lineStat;
            ConnectionLineStatus lineStat_part;

            lineStat = ConnectionLineStatus.Normal;
            lineStat_part = ConnectionLineStatus.Normal;
            foreach (string devtag in gr.FieldDevList) {
                // The device is found by tag in currentData. Its status fields are then read
                // directly.
                FieldDevData part_dev = GraphicCommonMethod.GetFieldDevByTag(devtag, currentData);
                //同じ親に参照されているかどうか
                if ((IsPri && string.Compare(gr.PrimaryParentTag, part_dev.PrimaryStatus.RouterTag, true) != 0) ||
                    (!IsPri && string.Compare(gr.SecondaryParentTag, part_dev.SecondaryStatus.RouterTag, true) != 0)) {
                    lineStat_part = ConnectionLineStatus.Disconnect;
                }
                else {
                    lineStat_part = StatusJudge.DevConnectionStatusJudge(part_dev, IsPri);
                }
                //結線の混在パターンを排除する
                lineStat = StatusJudge.GetWorseLineStatus(lineStat, lineStat_part); 
            }

            return lineStat;
        }

        /// <summary>
        /// フィールド機器ステータスを判定する
        /// </summary>
        public static NodeStatus DevJudge(FieldDevData data, bool warningStatus) {
            // The first assignment is overwritten at once. The effective default is OffLine, and
            // the null branch sets it again.
            NodeStatus ret = NodeStatus.None;

            ret = NodeStatus.OffLine;

            // Join status decides first: DISABLED is always OffLine, and a join that is neither
            // FULL nor DISABLED is always Connect. Only a FULL join uses warningStatus, giving
            // Warning when it is true and Normal when it is false.
            if (data != null) {
                if (warningStatus) {
                    if (data.General.JoinStatus == MNTDevJoinStatus.FULL) {
                        ret = NodeStatus.Warning;
                    }
                    else if (data.General.JoinStatus == MNTDevJoinStatus.DISABLED) {
                        ret = NodeStatus.OffLine;
                    }
                    else {
                        ret = NodeStatus.Connect;
                    }
                }
                else {
                    if (data.General.JoinStatus == MNTDevJoinStatus.FULL) {
                        ret = NodeStatus.Normal;
                    }
                    else if (data.General.JoinStatus == MNTDevJoinStatus.DISABLED) {
                        ret = NodeStatus.OffLine;
                    }
                    else {
                        ret = NodeStatus.Connect;
                    }
                }
            }
            else {
                ret = NodeStatus.OffLine;
            }

            return ret;
        }

        /// <summary>
        /// 接続機器のステータスを判定する
        /// </summary>
        public static NodeStatus YFGWJudge(YFGWData data, bool warningStatus) {
            NodeStatus ret = NodeStatus.None;

            ret = NodeStatus.OffLine;

            // Only YFGWStatus values 0 and 16 are accepted. Null data or any other value is
            // OffLine, before join status is looked at.
            if ((data == null) ||
               ((data.General.YFGWStatus != 0) && (data.General.YFGWStatus != 16))) {
                ret = NodeStatus.OffLine;
            }
            else if (data.General.YFGWStatus == 16) {
                if ((data.General.SystemManager.JoinStatus == MNTDevJoinStatus.DISABLED) ||
                    (data.General.Gateway.JoinStatus == MNTDevJoinStatus.DISABLED)) {
                    ret = NodeStatus.OffLine;
                }
                else if ((data.General.SystemManager.JoinStatus == MNTDevJoinStatus.FULL) &&
                        (data.General.Gateway.JoinStatus == MNTDevJoinStatus.FULL)) {
                    ret = NodeStatus.Warning;
                }
                else {
                    ret = NodeStatus.Connect;
                }
            }
            else if (warningStatus) {
                if ((data.General.SystemManager.JoinStatus == MNTDevJoinStatus.FULL) &&
                    (data.General.Gateway.JoinStatus == MNTDevJoinStatus.FULL)) {
                    ret = NodeStatus.Warning;
                }
                else if ((data.General.SystemManager.JoinStatus == MNTDevJoinStatus.DISABLED) ||
                        (data.General.Gateway.JoinStatus == MNTDevJoinStatus.DISABLED)) {
                    ret = NodeStatus.OffLine;
                }
                else {
                    ret = NodeStatus.Connect;
                }
            }
            else {
                if ((data.General.SystemManager.JoinStatus == MNTDevJoinStatus.FULL) &&
                    (data.General.Gateway.JoinStatus == MNTDevJoinStatus.FULL)) {
                    ret = NodeStatus.Normal;
                }
                else if ((data.General.SystemManager.JoinStatus == MNTDevJoinStatus.DISABLED) ||
                        (data.General.Gateway.JoinStatus == MNTDevJoinStatus.DISABLED)) {
                    ret = NodeStatus.OffLine;
                }
                else {
                    ret = NodeStatus.Connect;
                }
            }

            return ret;
        }

        /// <summary>
        /// BBRのステータスを判定する
        /// </summary>
        public static NodeStatus BBRJudge(BBRData data, bool warningStatus) {
            NodeStatus ret = NodeStatus.None;

            ret = NodeStatus.OffLine;

            // Only BBRStatus values 0 and 1 are accepted. Null data or any other value is OffLine.
            if ((data == null) ||
                ((data.General.BBRStatus != 0) && (data.General.BBRStatus != 1))) {
                ret = NodeStatus.OffLine;
            }
            else if (data.General.BBRStatus == 1) {
                if (data.General.JoinStatus == MNTDevJoinStatus.DISABLED) {
                    ret = NodeStatus.OffLine;
                }
                else if (data.General.JoinStatus == MNTDevJoinStatus.FULL) {
                    ret = NodeStatus.Warning;
                }
                else {
                    ret = NodeStatus.Connect;
                }
            }
            else if (data.General.BBRHeartBeatStatus != 0) {
                if (data.General.JoinStatus == MNTDevJoinStatus.DISABLED) {
                    ret = NodeStatus.OffLine;
                }
                else if (data.General.JoinStatus == MNTDevJoinStatus.FULL) {
                    ret = NodeStatus.Warning;
                }
                else {
                    ret = NodeStatus.Connect;
                }
            }
            else if (warningStatus) {
                if (data.General.JoinStatus == MNTDevJoinStatus.DISABLED) {
                    ret = NodeStatus.OffLine;
                }
                else if (data.General.JoinStatus == MNTDevJoinStatus.FULL) {
                    ret = NodeStatus.Warning;
                }
                else {
                    ret = NodeStatus.Connect;
                }
            }
            else {
                // Only this last branch, with BBRStatus 0, heartbeat 0 and no warning, can return
                // Normal.
                if (data.General.JoinStatus == MNTDevJoinStatus.DISABLED) {
                    ret = NodeStatus.OffLine;
                }
                else if (data.General.JoinStatus == MNTDevJoinStatus.FULL) {
                    ret = NodeStatus.Normal;
                }
                else {
                    ret = NodeStatus.Connect;
                }
            }

            return ret;
        }

        /// <summary>
        /// グループ表示ステータスを判定する
        /// </summary>
        public static NodeStatus GroupJudge(LocalData data, string GroupName) {
            // Starting from an empty list means a group name with no match yields Normal from
            // DevSearch.
            List<string> tags = new List<string>();

            foreach (GroupDevData gr in data.GroupDevList) {
                // Names are compared exactly and with case, and only the first group with that
                // name is used. The group's own list object is handed on as it is.
                if (gr.GroupName == GroupName) {
                    tags = gr.FieldDevList;
                    break;
                }
            }

            return StatusJudge.DevSearch(data, tags);
        }

        /// <summary>
        /// ノードステータスからグループステータスへの反映
        /// </summary>
        public static NodeStatus DevSearch(LocalData data, List<string> List) {
            // Starts at Normal, the best rank, so an empty tag list returns Normal. Each member
            // can only keep the result where it is or make it worse.
            NodeStatus ret = NodeStatus.Normal;
            NodeStatus devstat = NodeStatus.None;

            foreach (string dev in List) {
                // Each tag is looked up by a linear scan of every field device, so the cost grows
                // with the number of tags times the number of devices. The first device with a
                // matching DevTag is used.
                foreach (FieldDevData fdev in data.FieldDevList) {
                    if (dev == fdev.General.DevTag) {
                        // The device's warning flag is computed first and then passed to DevJudge,
                        // so a FULL device with any alert becomes Warning instead of Normal.
                        bool warning = StatusJudge.DevWarningStatusJudge(fdev);
                        devstat = StatusJudge.DevJudge(fdev, warning);
                        break;
                    }
                }
                // Each member is merged into the group result. For example, Normal, then Connect,
                // then Warning gives Warning, and a later OffLine would replace it.
                ret = NodeStatusCompare(ret, devstat);
            }

            return ret;
        }

        /// <summary>
        /// ノードステータス比較(Offline > Warning > Connect > Normal)
        /// </summary>
        public static NodeStatus NodeStatusCompare(NodeStatus OldStat, NodeStatus NewStat) {
            // The ranking is Normal < Connect < Warning < OffLine, and the worse of the two is
            // kept. NewStat values outside these four, such as None, leave OldStat unchanged.
            NodeStatus Ret = OldStat;

            switch (OldStat) {
                case NodeStatus.Normal:
                    if ((NewStat == NodeStatus.OffLine) || (NewStat == NodeStatus.Warning) || (NewStat == NodeStatus.Connect)) {
                        Ret = NewStat;
                    }
                    break;
                case NodeStatus.Connect:
                    if ((NewStat == NodeStatus.OffLine) || (NewStat == NodeStatus.Warning)) {
                        Ret = NewStat;
                    }
                    break;
                case NodeStatus.Warning:
                    if (NewStat == NodeStatus.OffLine) {
                        Ret = NewStat;
                    }
                    break;
                // An OldStat of OffLine, and any OldStat outside the three ranked cases such as
                // None or Unknown, gives OffLine whatever NewStat is. So once a fold reaches
                // OffLine it stays there.
                default:
                    Ret = NodeStatus.OffLine;
                    break;
            }

            return Ret;
        }

        /// <summary>
        /// 接続线ステータス比較(Disconnect > MIX > Warning > Normal)
        /// </summary>
        public static ConnectionLineStatus GetWorseLineStatus(ConnectionLineStatus OldStat, ConnectionLineStatus NewStat) {
            // The worse of two line states is kept, ranked Normal < Warning < MIX < Disconnect.
            // For example, Warning with MIX gives MIX, and MIX with Warning stays MIX.
            ConnectionLineStatus Ret = OldStat;

            switch (OldStat) {
                case ConnectionLineStatus.Normal:
                    if ((NewStat == ConnectionLineStatus.Warning) || (NewStat == ConnectionLineStatus.MIX) || (NewStat == ConnectionLineStatus.Disconnect)) {
                        Ret = NewStat;
                    }
                    break;
                case ConnectionLineStatus.Warning:
                    if ((NewStat == ConnectionLineStatus.MIX) || (NewStat == ConnectionLineStatus.Disconnect)) {
                        Ret = NewStat;
                    }
                    break;
                case ConnectionLineStatus.MIX:
                    if (NewStat == ConnectionLineStatus.Disconnect) {
                        Ret = NewStat;
                    }
                    break;
                // Disconnect, and any OldStat outside the ranked cases, gives Disconnect. So a
                // fold that has reached Disconnect never improves.
                default:
                    Ret = ConnectionLineStatus.Disconnect;
                    break;
            }

            return Ret;
        }

        /// <summary>
        /// Tab用ステータスの比較(ノード状態用1)
        /// </summary>
        public static TabStatus JudgeTabStat(TabStatus TagStat, NodeStatus DevStat) {
            // The tab state only gets worse, through All, then Warning, then Disconnect. A tab
            // already at Disconnect, or at any other value, is returned unchanged.
            TabStatus Ret = TagStat;

            switch (TagStat) {
                case TabStatus.All:
                    // OffLine, Unknown and None all count as disconnected. Both Warning and
                    // Connect lower an All tab to Warning, so a device still joining marks the
                    // tab. A Normal device leaves All as it is.
                    if ((DevStat == NodeStatus.OffLine) || (DevStat == NodeStatus.Unknown) || (DevStat == NodeStatus.None)) {
                        Ret = TabStatus.Disconnect;
                    }
                    else if ((DevStat == NodeStatus.Warning) || (DevStat == NodeStatus.Connect)) {
                        Ret = TabStatus.Warning;
                    }
                    break;
                case TabStatus.Warning:
                    if ((DevStat == NodeStatus.OffLine) || (DevStat == NodeStatus.Unknown) || (DevStat == NodeStatus.None)) {
                        Ret = TabStatus.Disconnect;
                    }
                    break;
            }

            return Ret;
        }

        /// <summary>
        /// Tab用ステータスの比較(ノード状態用2)
        /// </summary>
        public static TabStatus JudgeTabStat(TabStatus TagStat, ConnectionLineStatus LineStat) {
            // Same one-way rule for connection lines. MIX and Disconnect mark the tab Disconnect,
            // Warning marks it Warning, and a Normal line changes nothing.
            TabStatus Ret = TagStat;

            switch (TagStat) {
                case TabStatus.All:
                    if ((LineStat == ConnectionLineStatus.MIX) || (LineStat == ConnectionLineStatus.Disconnect)) {
                        Ret = TabStatus.Disconnect;
                    }
                    else if (LineStat == ConnectionLineStatus.Warning) {
                        Ret = TabStatus.Warning;
                    }
                    break;
                case TabStatus.Warning:
                    if ((LineStat == ConnectionLineStatus.MIX) || (LineStat == ConnectionLineStatus.Disconnect)) {
                        Ret = TabStatus.Disconnect;
                    }
                    break;
            }

            return Ret;
        }

        /// <summary>
        /// Tab用ステータスの比較
        /// </summary>
        public static TabStatus JudgeAllTabStat(TabStatus allStatus, TabStatus subnetStatus) {
            // Merges a subnet's tab state into the overall tab state with the same ranking: All <
            // Warning < Disconnect. For example, All with Warning gives Warning, and a later All
            // leaves it at Warning.
            TabStatus Ret = allStatus;

            switch (allStatus) {
                case TabStatus.All:
                    if (subnetStatus == TabStatus.Disconnect) {
                        Ret = TabStatus.Disconnect;
                    }
                    else if (subnetStatus == TabStatus.Warning) {
                        Ret = TabStatus.Warning;
                    }
                    break;
                case TabStatus.Warning:
                    if (subnetStatus == TabStatus.Disconnect) {
                        Ret = TabStatus.Disconnect;
                    }
                    break;
            }

            return Ret;
        }

        /// <summary>
        /// BBR機器ステータスから、履歴一覧画面の状態フラグを計算するロジック
        /// </summary>
        public static HistoryViewerAlerTypes JudgeBBDevHistGeneralStatus(HistOverviewDataForOne histData) {

            // The flags are ranked Critical > Alert > Normal_critical > Normal, and the highest
            // one found among the inputs is returned.
            HistoryViewerAlerTypes ret = HistoryViewerAlerTypes.Normal;
            // DEV + roop
            HistoryViewerAlerTypes status = histData.Status;

            // BBR2Communication状態取得
            HistoryViewerAlerTypes BBR2DevLinkStats = histData.PowerState;

            //機器ステータスから、履歴一覧画面の状態フラグを計算するロジック
            if (status == HistoryViewerAlerTypes.Critical || BBR2DevLinkStats == HistoryViewerAlerTypes.Critical) {
                ret = HistoryViewerAlerTypes.Critical;
            }
            else if (status == HistoryViewerAlerTypes.Alert || BBR2DevLinkStats == HistoryViewerAlerTypes.Alert) {
                ret = HistoryViewerAlerTypes.Alert;
            }
            // BBR2Communicationに対して他のステータスはノーマル扱い。
            else if (BBR2DevLinkStats == HistoryViewerAlerTypes.Normal_critical) {
                ret = HistoryViewerAlerTypes.Normal_critical;
            }
            else {
                ret = HistoryViewerAlerTypes.Normal;
            }

            return ret;
        }

        /// <summary>
        /// フィールド機器ステータスから、履歴一覧画面の状態フラグを計算するロジック
        /// </summary>
        public static HistoryViewerAlerTypes JudgeFDevHistGeneralStatus(HistOverviewDataForOne histData) {

            // Seven flags are checked together: device status, publication loss, interval,
            // latency, primary and secondary PER, and power. The highest of Critical, then Alert,
            // is returned.
            HistoryViewerAlerTypes ret = HistoryViewerAlerTypes.Normal;
            // DEV + roop
            HistoryViewerAlerTypes status = histData.Status;
            // LossOfPubinfo
            HistoryViewerAlerTypes lossOfPub = histData.PubLossInfo.PublicationLossState;
            // LossOfInterval状態取得
            HistoryViewerAlerTypes interval = histData.IntervalInfo.IntervalState;
            // Latency状態取得
            HistoryViewerAlerTypes latency = histData.LatencyInfo.LatencyState;
            // ParentPER状態取得
            HistoryViewerAlerTypes parentPer = histData.PrimaryPERInfo.PERState;
            // BackUpParentPER状態取得
            HistoryViewerAlerTypes bkUpParentPer = histData.SecondaryPERInfo.PERState;
            // BatteryLife状態取得
            HistoryViewerAlerTypes battery = histData.PowerState;

            //機器ステータスから、履歴一覧画面の状態フラグを計算するロジック
            if (status == HistoryViewerAlerTypes.Critical || lossOfPub == HistoryViewerAlerTypes.Critical || interval == HistoryViewerAlerTypes.Critical ||
                latency == HistoryViewerAlerTypes.Critical || parentPer == HistoryViewerAlerTypes.Critical ||
                bkUpParentPer == HistoryViewerAlerTypes.Critical || battery == HistoryViewerAlerTypes.Critical) {
                ret = HistoryViewerAlerTypes.Critical;
            }
            else if (status == HistoryViewerAlerTypes.Alert || lossOfPub == HistoryViewerAlerTypes.Alert || interval == HistoryViewerAlerTypes.Alert ||
                latency == HistoryViewerAlerTypes.Alert || parentPer == HistoryViewerAlerTypes.Alert ||
                bkUpParentPer == HistoryViewerAlerTypes.Alert || battery == HistoryViewerAlerTypes.Alert) {
                ret = HistoryViewerAlerTypes.Alert;
            }
            // バッテリーだけはクリティカルRecover状態について、ノーマルではなく、Normal_Recoverにする。
            else if (battery == HistoryViewerAlerTypes.Normal_critical) {
                ret = HistoryViewerAlerTypes.Normal_critical;
            }
            else {
                ret = HistoryViewerAlerTypes.Normal;
            }

            return ret;
        }

        /// <summary>
        /// BBRステータスから、Subnetの履歴一覧画面の状態フラグを計算するロジック
        /// </summary>
        public static HistoryViewerAlerTypes JudgeSubnetHistGeneralStatusByBBRorDev(HistoryViewerAlerTypes oldNetFlag, HistoryViewerAlerTypes devFlag) {
            // Folds one device or BBR flag into the running subnet flag. The caller starts from
            // Initilized, which the first flag of a known rank replaces.
            HistoryViewerAlerTypes ret = oldNetFlag;

            // The ranking is Initilized < Normal < Normal_critical < Alert < Critical. For
            // example, Initilized then Normal gives Normal, then Alert gives Alert, and a later
            // Normal_critical leaves Alert. Critical has no case, so it is never replaced. A
            // devFlag outside the four ranks leaves the flag unchanged.
            switch (oldNetFlag) {
                case HistoryViewerAlerTypes.Initilized:
                    if (devFlag == HistoryViewerAlerTypes.Normal || devFlag == HistoryViewerAlerTypes.Normal_critical ||
                    devFlag == HistoryViewerAlerTypes.Alert || devFlag == HistoryViewerAlerTypes.Critical) {
                        ret = devFlag;
                    }
                    break;
                case HistoryViewerAlerTypes.Normal:
                    if (devFlag == HistoryViewerAlerTypes.Normal_critical ||
                    devFlag == HistoryViewerAlerTypes.Alert || devFlag == HistoryViewerAlerTypes.Critical) {
                        ret = devFlag;
                    }
                    break;
                case HistoryViewerAlerTypes.Normal_critical:
                    if (devFlag == HistoryViewerAlerTypes.Alert || devFlag == HistoryViewerAlerTypes.Critical) {
                        ret = devFlag;
                    }
                    break;
                case HistoryViewerAlerTypes.Alert:
                    if (devFlag == HistoryViewerAlerTypes.Critical) {
                        ret = devFlag;
                    }
                    break;
            }

            return ret;
        }

        /// <summary>
        /// BBRとフィールド機器、YFGWステータスから、Subnet/Tabページの履歴一覧画面の状態フラグを計算するロジック
        /// </summary>
        public static HistoryViewerAlerTypes JudgeAllHistGeneralStatusBySubnetorYFGW(HistoryViewerAlerTypes oldFlag, HistoryViewerAlerTypes subnetFlag) {
            // Uses the same ranking and rules as the subnet fold, one level up. Each subnet or
            // YFGW flag is merged into the tab-level or overall flag, starting from Initilized.
            // The result only moves up and stays at Critical once reached.
            HistoryViewerAlerTypes ret = oldFlag;

            switch (oldFlag) {
                case HistoryViewerAlerTypes.Initilized:
                    if (subnetFlag == HistoryViewerAlerTypes.Normal || subnetFlag == HistoryViewerAlerTypes.Normal_critical ||
                    subnetFlag == HistoryViewerAlerTypes.Alert || subnetFlag == HistoryViewerAlerTypes.Critical) {
                        ret = subnetFlag;
                    }
                    break;
                case HistoryViewerAlerTypes.Normal:
                    if (subnetFlag == HistoryViewerAlerTypes.Normal_critical ||
                    subnetFlag == HistoryViewerAlerTypes.Alert || subnetFlag == HistoryViewerAlerTypes.Critical) {
                        ret = subnetFlag;
                    }
                    break;
                case HistoryViewerAlerTypes.Normal_critical:
                    if (subnetFlag == HistoryViewerAlerTypes.Alert || subnetFlag == HistoryViewerAlerTypes.Critical) {
                        ret = subnetFlag;
                    }
                    break;
                case HistoryViewerAlerTypes.Alert:
                    if (subnetFlag == HistoryViewerAlerTypes.Critical) {
                        ret = subnetFlag;
                    }
                    break;
            }

            return ret;
        }
    }
}
