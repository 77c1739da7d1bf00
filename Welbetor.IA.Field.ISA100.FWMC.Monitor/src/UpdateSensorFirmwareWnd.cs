using System;
using System.IO;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

/// <summary>
/// Asks for the sensor firmware file and the TSAP ID and object ID of the device object that
/// takes it (Firmware Download Manager, sensor tab). The caller reads the public fields after
/// ShowDialog returns OK.
/// </summary>
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class UpdateSensorFirmwareWnd : Form
    {
        /// <summary>
        /// Full path of the chosen firmware file.
        /// </summary>
        public string filePath = "";

        /// <summary>
        /// Length of the file in bytes, for the caller's size check.
        /// </summary>
        public long fileLength;

        /// <summary>
        /// TSAP ID and object ID of the device object the firmware is written to.
        /// </summary>
        public ushort tsapID;
        public ushort objectID;

        public UpdateSensorFirmwareWnd()
        {
            InitializeComponent();
        }

        private void OnButtonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "All files (*.*)|*.*";
            openFileDialog.Title = String.Format("Open {0} File...", "Firmware");
            if (Directory.Exists(AppConst.lastOpenSavePath))
            {
                openFileDialog.InitialDirectory = AppConst.lastOpenSavePath;
            }
            else
            {
                openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                AppConst.lastOpenSavePath = Path.GetDirectoryName(openFileDialog.FileName);
                textBoxFilePath.Text = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// The window closes with OK only when the input is complete; otherwise the reason is
        /// shown and the window stays open.
        /// </summary>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            string errorMessage = CheckInput();
            if (errorMessage != null)
            {
                YFGWMessageBox.Show(MessageType.Error, errorMessage);
                return;
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Checks the file and both IDs and stores them in the public fields. Returns null when
        /// everything is valid, otherwise the message to show.
        /// </summary>
        private string CheckInput()
        {
            string path = textBoxFilePath.Text.Trim();
            if (path.Length == 0 || !File.Exists(path))
            {
                return "The firmware file does not exist.";
            }
            ushort tsap;
            ushort obj;
            if (!ushort.TryParse(textBoxTSAPID.Text, out tsap) || !ushort.TryParse(textBoxObjectID.Text, out obj))
            {
                return "TSAP ID and Object ID must be numbers from 0 to 65535.";
            }
            this.filePath = path;
            this.fileLength = new FileInfo(path).Length;
            this.tsapID = tsap;
            this.objectID = obj;
            return null;
        }
    }
}
