namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    #region DataLoggerSettingStruct
    /// <summary>
    /// Samplingデータ（仮想モード）の送信用データ
    /// </summary>
    public struct SamplingDataForVirtualMode
    {
        /// <summary>
        /// Samplingデータ
        /// </summary>
        public string samplingData;

        /// <summary>
        /// データ型
        /// </summary>
        public string dateType;

        /// <summary>
        /// Sampling周期[s]
        /// </summary>
        public string period;

        /// <summary>
        /// Stale Limit
        /// </summary>
        public string staleLimit;

        /// <summary>
        /// Publication再試行回数
        /// </summary>
        public string retryMode;

        /// <summary>
        /// Vendor ID
        /// </summary>
        public string vendor;

        /// <summary>
        /// Model Name
        /// </summary>
        public string model;

        /// <summary>
        /// Device Revision ID
        /// </summary>
        public string devRev;

        /// <summary>
        /// Config Revision Number
        /// </summary>
        public string cfRev;
    }

    #endregion

}
