using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

/// <summary>
/// About window (Help menu). Besides the program's name and version it offers an administrator
/// the switch to the maintenance user (super user), and the maintenance user the SSH port
/// setting of the gateway. The main window does the work through the events.
/// </summary>
namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    public partial class About : Form
    {
        public delegate void SwitAnSUEventHandler(UserGroup userGroup);
        public delegate void SwitAdminSUserEventHandler();
        public delegate void SetSSHPortEventHandler(bool enabled);

        /// <summary>
        /// Raised with the new user group when the maintenance user is switched on or off.
        /// </summary>
        public event SwitAnSUEventHandler SwitAnSU;

        /// <summary>
        /// Raised after SwitAnSU, so the main window rebuilds what depends on the user group.
        /// </summary>
        public event SwitAdminSUserEventHandler SwitAdminSUser;

        /// <summary>
        /// Raised with true to enable and false to disable the gateway's SSH port. The main window
        /// subscribes only while online; without a subscriber the buttons stay hidden.
        /// </summary>
        public event SetSSHPortEventHandler SetSSHPort;

        private UserGroup currentUserGroup;

        /// <summary>
        /// The group to return to when the maintenance user is switched off.
        /// </summary>
        private UserGroup baseUserGroup;

        public About(UserGroup currentUserGroup, string comment)
        {
            InitializeComponent();
            this.currentUserGroup = currentUserGroup;
            this.baseUserGroup = currentUserGroup;
            if (currentUserGroup == UserGroup.MaintenanceUser)
            {
                this.baseUserGroup = UserGroup.Administrator;
            }
            this.labelComment.Text = comment;
            this.checkBoxMaintenanceUser.Checked = (currentUserGroup == UserGroup.MaintenanceUser);
            UpdateGUI();
        }

        private void About_Load(object sender, EventArgs e)
        {
            UpdateGUI();
        }

        /// <summary>
        /// The switch is offered to an administrator (and to the maintenance user to switch back);
        /// the SSH port buttons to the maintenance user while a handler is attached.
        /// </summary>
        private void UpdateGUI()
        {
            this.checkBoxMaintenanceUser.Visible = (this.baseUserGroup == UserGroup.Administrator);
            bool isSSHPortVisible = (this.currentUserGroup == UserGroup.MaintenanceUser) && (SetSSHPort != null);
            this.buttonEnableSSHPort.Visible = isSSHPortVisible;
            this.buttonDisableSSHPort.Visible = isSSHPortVisible;
        }

        private void OnCheckBoxMaintenanceUser_CheckedChanged(object sender, EventArgs e)
        {
            UserGroup newGroup = this.checkBoxMaintenanceUser.Checked ? UserGroup.MaintenanceUser : this.baseUserGroup;
            if (newGroup == this.currentUserGroup)
            {
                return;
            }
            this.currentUserGroup = newGroup;
            if (SwitAnSU != null)
            {
                SwitAnSU(newGroup);
            }
            if (SwitAdminSUser != null)
            {
                SwitAdminSUser();
            }
            UpdateGUI();
        }

        private void OnButtonEnableSSHPort_Click(object sender, EventArgs e)
        {
            if (SetSSHPort != null)
            {
                SetSSHPort(true);
            }
        }

        private void OnButtonDisableSSHPort_Click(object sender, EventArgs e)
        {
            if (SetSSHPort != null)
            {
                SetSSHPort(false);
            }
        }
    }
}
