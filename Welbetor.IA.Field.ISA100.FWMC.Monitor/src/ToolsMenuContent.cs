namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    /// <summary>
    /// ツールメニュー共通
    /// </summary>
    public struct ToolsMenuContent
    {
        /// <summary>
        /// パスワード変更
        /// </summary>
        public string ChangePasswd;

        /// <summary>
        /// ユーザアカウント管理
        /// </summary>
        public string UserAccountMgr;

        /// <summary>
        /// 再起動デバイスを選択する
        /// </summary>
        public string SelectRestartDev;

        /// <summary>
        /// Firmware Download マネージャ
        /// </summary>
        public string FirmDownloadMgr;

        /// <summary>
        /// 保守モードへ移行する
        /// </summary>
        public string MaintenanceMode;

        /// <summary>
        /// テクニカル情報アップロード
        /// </summary>
        public string UploadTechInfo;

        /// <summary>
        /// OTAプロビジョニング
        /// </summary>
        public string OTAProvisioning;

        /// <summary>
        /// 電池交換支援
        /// </summary>
        public string BatteryReplaceManager;

        /// <summary>
        /// 無線送信の禁止
        /// </summary>
        public string ProhibitRadioTransmission;

        /// <summary>
        /// テクニカル情報アップロードの詳細
        /// </summary>
        public string UploadTechInfoDetail;
    }
}
