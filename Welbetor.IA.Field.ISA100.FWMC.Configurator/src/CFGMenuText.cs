namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// MenuData
    /// </summary>
    public struct CFGMenuText
    {
        /// <summary>
        /// File
        /// </summary>
        public string FileText;
        /// <summary>
        /// File Content
        /// </summary>
        public FileMenuContent File;

        /// <summary>
        /// Tools
        /// </summary>
        public string ToolsText;
        /// <summary>
        /// Tools Content
        /// </summary>
        public ToolsMenuContent Tools;

        /// <summary>
        /// Help
        /// </summary>
        public string HelpText;
        /// <summary>
        /// Help Content
        /// </summary>
        public HelpMenuContent Help;

    }//CFGMenuText

    /// <summary>
    /// File
    /// </summary>
    public struct FileMenuContent
    {
        /// <summary>
        /// Backup configuration
        /// </summary>
        public string BackupConfiguration;

        /// <summary>
        /// Restore configuration
        /// </summary>
        public string RestoreConfiguration;

        /// <summary>
        /// Export modbus registers
        /// </summary>
        public string ExportModbusRegisters;

        /// <summary>
        /// Import modbus registers
        /// </summary>
        public string ImportModbusRegisters;

        /// <summary>
        /// Export profinet settings
        /// </summary>
        public string ExportProfinetSettings;

        /// <summary>
        /// Import profinet settings
        /// </summary>
        public string ImportProfinetSettings;

        /// <summary>
        /// Exit
        /// </summary>
        public string Exit;
    }//FileMenuContent

    /// <summary>
    /// Tools
    /// </summary>
    public struct ToolsMenuContent
    {
        /// <summary>
        /// Error Check
        /// </summary>
        public string ErrorCheck;
        /// <summary>
        /// Download
        /// </summary>
        public string Download;
        /// <summary>
        /// Change Password
        /// </summary>
        public string ChangePassword;
        /// <summary>
        /// User account manager
        /// </summary>
        public string UserAccountManager;
        /// <summary>
        /// Time Settings
        /// </summary>
        public string TimeSettings;
    }//ToolsMenuContent

    /// <summary>
    /// Help
    /// </summary>
    public struct HelpMenuContent
    {
        /// <summary>
        /// About
        /// </summary>
        public string About;
    }//HelpMenuContent
}//Welbetor.IA.Field.ISA100.FWMC.Configurator
