namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    using System;
    using Welbetor.IA.Field.ISA100.FWMC.Common;

    /// <summary>
    /// FWMCとの通信用データ
    /// 端末を識別するための一般情報
    /// </summary>
    [Serializable]
    public struct GeneralInforData
    {
        /// <summary>
        /// YFGW410の母艦時刻。
        /// </summary>
        public DateTime YFGW410SysTime;

        /// <summary>
        /// カウンタークリア履歴日付。
        /// </summary>
        public DateTime CounterClearDate;

        /// <summary>
        /// 保守情報モード。
        /// </summary>
        public MNTMTMode MaintenanceMode;

        /// <summary>
        /// 時刻表示はローカル時刻か、UTCか判定。（false : UTC、true : ローカル時刻）
        /// </summary>
        public bool isLocalTime;

        /// <summary>
        /// Operation Mode
        /// </summary>
        public OperationModeTypes OperationMode;

        /// <summary>
        /// Trial Modeの取得。(false : Normal、true : Trial Mode)
        /// </summary>
        public bool TrialModeEnabled;

        /// <summary>
        /// YFGW SSHポート有効Flag
        /// (false: Disabled、true: Enabled)
        /// </summary>
        public bool SSHPortEnabled;

        /// <summary>
        /// H/W Device Tag
        /// </summary>
        public string DeviceTagInConf;
    }
}
