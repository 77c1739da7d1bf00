using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Creates or edits a plant area: name, network, description and background image. The
    /// Area object handed in is changed only by OK; a new area is added by the caller.
    /// </summary>
    public partial class AreaSettingWnd : Form
    {
        /// <summary>
        /// Longest area name (the gateway record holds 16 characters).
        /// </summary>
        private const int areaNameMaxLength = 16;

        private List<string> usedAreaNameList;

        private Area currentArea;

        private LocalData currentData;

        /// <summary>
        /// Background image chosen in the dialog; written to the area on OK.
        /// </summary>
        private string backgroundImageName;

        private byte[] backgroundImage;

        /// <param name="usedAreaNameList">names of the other areas</param>
        /// <param name="area">area to edit (a new one with its proposed name)</param>
        /// <param name="subnetIDList">networks the area can show</param>
        /// <param name="currentData">project data</param>
        /// <param name="isNewArea">true when the area is being added</param>
        public AreaSettingWnd(List<string> usedAreaNameList, Area area, List<ushort> subnetIDList, LocalData currentData, bool isNewArea)
        {
            InitializeComponent();
            this.usedAreaNameList = usedAreaNameList;
            this.currentArea = area;
            this.currentData = currentData;

            textBoxAreaName.Text = area.AreaInfor.AreaName;
            foreach (ushort subnetID in subnetIDList)
            {
                comboBoxNetworkID.Items.Add(subnetID.ToString());
            }
            comboBoxNetworkID.SelectedItem = area.AreaInfor.SubnetID.ToString();
            if (comboBoxNetworkID.SelectedIndex < 0 && comboBoxNetworkID.Items.Count > 0)
            {
                comboBoxNetworkID.SelectedIndex = 0;
            }
            // The icons of an area belong to its network, so an area with icons keeps it.
            comboBoxNetworkID.Enabled = isNewArea ||
                (area.BBRList.Count == 0 && area.FieldDevList.Count == 0 && area.GroupDevList.Count == 0);
            textBoxDescription.Text = area.AreaInfor.Description;

            backgroundImageName = area.AreaInfor.BackgroundImageName;
            backgroundImage = area.AreaInfor.ByteArrayForBackgroundImage;
            textBoxBackground.Text = backgroundImageName;
        }

        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            if (!CheckAreaName())
            {
                return;
            }
            if (comboBoxNetworkID.SelectedItem == null)
            {
                warningIconNetworkID.Set(EM_MSG_ID.EM_MSG_ID_201);
                return;
            }

            currentArea.AreaInfor.AreaName = textBoxAreaName.Text;
            currentArea.AreaInfor.SubnetID = ushort.Parse((string)comboBoxNetworkID.SelectedItem);
            currentArea.AreaInfor.Description = textBoxDescription.Text;
            currentArea.AreaInfor.BackgroundImageName = backgroundImageName;
            currentArea.AreaInfor.ByteArrayForBackgroundImage = backgroundImage;
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Empty (201), multibyte (102), other than letters, digits, '-' and '_' or longer than
        /// 16 (202), or the name of another area (404).
        /// </summary>
        private bool CheckAreaName()
        {
            string name = textBoxAreaName.Text;
            if (name == "")
            {
                warningIconAreaName.Set(EM_MSG_ID.EM_MSG_ID_201);
                return false;
            }
            if (name.Length < Encoding.Default.GetByteCount(name))
            {
                warningIconAreaName.Set(102);
                return false;
            }
            if (!InputCheckFunc.DevTagCheck(name) || name.Length > areaNameMaxLength)
            {
                warningIconAreaName.Set(EM_MSG_ID.EM_MSG_ID_202);
                return false;
            }
            if (usedAreaNameList.Contains(name))
            {
                warningIconAreaName.Set(EM_MSG_ID.EM_MSG_ID_404);
                return false;
            }
            return true;
        }

        private void OnTextBoxAreaName_TextChanged(object sender, EventArgs e)
        {
            warningIconAreaName.Clear();
        }

        private void OnTextBoxAreaName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.DevTagCheck(sender, e))
            {
                e.Handled = true;
            }
        }

        private void OnTextBoxDescription_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.DescriptionCheck(sender, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Reads the chosen picture file; the map shows it as the area's background.
        /// </summary>
        private void OnButtonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Image Files|*.bmp;*.jpg;*.jpeg;*.png;*.gif|All Files|*.*";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    backgroundImage = File.ReadAllBytes(dlg.FileName);
                    backgroundImageName = Path.GetFileName(dlg.FileName);
                    textBoxBackground.Text = backgroundImageName;
                }
                catch (IOException ex)
                {
                    Logger.Putlog("Exception in " + System.Reflection.MethodBase.GetCurrentMethod(), LogLevel.Error);
                    Logger.Putlog(ex.Message, LogLevel.Error);
                    CFGErrorHandler.handle(CFGErrorHandler.ERR_801_FILE_IMPORT_NG);
                }
            }
        }

        private void OnButtonClearImage_Click(object sender, EventArgs e)
        {
            backgroundImage = null;
            backgroundImageName = "";
            textBoxBackground.Text = "";
        }
    }
}
