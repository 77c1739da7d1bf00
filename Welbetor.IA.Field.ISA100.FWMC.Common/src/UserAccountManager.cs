/*
 * A dialog that manages gateway user accounts through the RmtAccessor passed to its constructor.
 * Load fills the group list and reads the accounts. Add and Delete check the input locally first,
 * then call the accessor while holding YFGWLock.CommandSemaphore, show the returned code's text,
 * and read the list again. The key-press handlers drop characters the InputCheckFunc rules reject.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Lists the gateway's user accounts and adds or deletes one. A new account needs a valid
    /// name, a password typed twice that passes the password rules, and a group; every
    /// gateway answer is shown as the result and the list is read again.
    /// </summary>
    public partial class UserAccountManager : Form
    {
        private RmtAccessor accessor;

        public UserAccountManager(RmtAccessor accessor)
        {
            InitializeComponent();
            this.accessor = accessor;
        }

        private void UserAccountManager_Load(object sender, EventArgs e)
        {
            comboBoxGroup.Items.Add(UserGroup.Administrator);
            comboBoxGroup.Items.Add(UserGroup.PowerUser);
            comboBoxGroup.Items.Add(UserGroup.RegularUser);
            // Selects the last item added, RegularUser (three items, index 2). Because the combo
            // is a DropDownList, it keeps a selection, which the cast in ButtonAdd_Click relies
            // on.
            comboBoxGroup.SelectedIndex = comboBoxGroup.Items.Count - 1;
            ReadUserList();
        }

        private void ReadUserList()
        {
            List<UserData> users = new List<UserData>();
            int ret;
            // Every accessor call is wrapped in WaitOne and a Release inside finally, so the
            // semaphore is freed even if the call throws. Other gateway commands that share the
            // semaphore wait meanwhile.
            YFGWLock.CommandSemaphore.WaitOne();
            try
            {
                ret = accessor.GetUserAccounts(ref users);
            }
            finally
            {
                YFGWLock.CommandSemaphore.Release();
            }

            // Cleared before ret is checked, so a failed read leaves the list empty instead of
            // showing old rows.
            listViewUsers.Items.Clear();
            if (ret != 0)
            {
                YFGWMessageBox.Show(MessageType.ERROR, YFGWErrorHandler.GetErrorStringFromCode(ret));
                return;
            }
            foreach (UserData user in users)
            {
                ListViewItem item = new ListViewItem(user.UserName);
                item.SubItems.Add(user.GroupName.ToString());
                item.SubItems.Add(user.Description);
                listViewUsers.Items.Add(item);
            }
        }

        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            // All three icons are cleared first, so only the first failing check shows a warning;
            // the checks stop at the first failure.
            warningIconTextBoxUserName.Clear();
            warningIconTextBoxPwd.Clear();
            warningIconTextBoxConfirmPwd.Clear();

            if (!InputCheckFunc.UserNameCheck(textBoxUserName.Text))
            {
                warningIconTextBoxUserName.Set((int)ErrorCode.USER_NAME_ERROR);
                return;
            }
            if (!InputCheckFunc.PwdCheck(textBoxPwd.Text))
            {
                warningIconTextBoxPwd.Set(ErrCode.ErrCodePasswordInputError103);
                return;
            }
            if (textBoxPwd.Text != textBoxConfirmPwd.Text)
            {
                warningIconTextBoxConfirmPwd.Set(ErrCode.Ret_NotMatch_Err);
                return;
            }
            // Runs only after the separate name and password checks pass; a failure here is
            // flagged on the password field with DEFAULT_PASSWORD.
            if (!InputCheckFunc.ValidUserAndPasswd(textBoxUserName.Text, textBoxPwd.Text))
            {
                warningIconTextBoxPwd.Set((int)ErrorCode.DEFAULT_PASSWORD);
                return;
            }

            int ret;
            YFGWLock.CommandSemaphore.WaitOne();
            try
            {
                // Only the hash of the password is passed to the gateway, never the typed text.
                ret = accessor.AddUser(textBoxUserName.Text, CommonAlgorithm.GetHashValueFromString(textBoxPwd.Text),
                    (UserGroup)comboBoxGroup.SelectedItem, textBoxDescription.Text);
            }
            finally
            {
                YFGWLock.CommandSemaphore.Release();
            }

            YFGWMessageBox.Show(MessageType.RESULT, YFGWErrorHandler.GetErrorStringFromCode(ret));
            ReadUserList();
        }

        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so index 0 is the only selection; with no selection the click
            // does nothing.
            if (listViewUsers.SelectedItems.Count == 0)
            {
                return;
            }
            string user = listViewUsers.SelectedItems[0].Text;
            // The logged-in user's own account cannot be deleted.
            if (user == CurrLogInUserInfor.currUser)
            {
                YFGWMessageBox.Show(MessageType.ERROR, YFGWErrorHandler.GetErrorStringFromCode(ErrCode.ErrorCodeForDeleteError112));
                return;
            }
            // Anything other than OK, including Cancel, leaves the account in place.
            if (YFGWMessageBox.Show(MessageType.Question, YFGWErrorHandler.GetErrorStringFromCode(ErrCode.WarningCodeForMakeSureWhenDelete111)) != DialogResult.OK)
            {
                return;
            }

            int ret;
            YFGWLock.CommandSemaphore.WaitOne();
            try
            {
                ret = accessor.DeleteUser(user);
            }
            finally
            {
                YFGWLock.CommandSemaphore.Release();
            }

            YFGWMessageBox.Show(MessageType.RESULT, YFGWErrorHandler.GetErrorStringFromCode(ret));
            ReadUserList();
        }

        private void UserName_KeyPress(object sender, KeyPressEventArgs e)
        {
            warningIconTextBoxUserName.Clear();
            // Setting Handled drops the keystroke. Unlike Passwd_KeyPress, this handler also
            // clears the name warning on each key.
            if (!InputCheckFunc.UserNameCheck(sender, e))
            {
                e.Handled = true;
            }
        }

        private void Passwd_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.PassWordCheck(sender, e))
            {
                e.Handled = true;
            }
        }
    }
}
