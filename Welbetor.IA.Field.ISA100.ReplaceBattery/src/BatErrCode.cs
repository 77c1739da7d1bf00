namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    /// <summary>
    /// Error codes Class
    /// </summary>
    public class BatErrCode
    {
        /// <summary>
        /// Return OK
        /// </summary>
        public const int Ret_OK = 0;

        /// <summary>
        /// Return NoUpdate
        /// </summary>
        public const int Ret_NoUpdate = 65535;

        /// <summary>
        /// Data Abnormality
        /// </summary>
        public const int ErrCodeDataError908 = 908;

        /// <summary>
        /// Device did not respond to the IO Server request
        /// </summary>
        public const int ErrCodeDeviceNoResponse918 = 918;

        /// <summary>
        /// Device response error occurred
        /// </summary>
        public const int ErrCodeDeviceResponseError919 = 919;

        /// <summary>
        /// Session Rejected
        /// </summary>
        public const int ErrCodeSessionRejected921 = 921;

        /// <summary>
        /// Warning when selected Device Restart.
        /// </summary>
        public const int WarningWhenRestartDev1012 = 1012;

        /// <summary>
        /// Warning when selected Reset BatLeft.
        /// </summary>
        public const int WarningWhenResetBatLeft1035 = 1035;

        /// <summary>
        /// Warning when battery replacement.
        /// </summary>
        public const int WarningWhenResetBatLeft1036 = 1036;
    }
}
