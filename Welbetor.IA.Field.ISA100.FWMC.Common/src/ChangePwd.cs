using System;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Changes the password of the user named in "name" on the gateway. The new password is
    /// typed twice and must pass the password rules; the gateway's answer is shown as the
    /// result, and the dialog closes with OK only when the change is done.
    /// </summary>
    public partial class ChangePwd : Form
    {
        private RmtAccessor accessor;

        public string name;

        public ChangePwd(RmtAccessor accessor)
        {
            InitializeComponent();
            this.accessor = accessor;
        }

        private void ChangePwd_Load(object sender, EventArgs e)
        {
            textBoxUserName.Text = name;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            warningIconTextBoxNewPwd.Clear();
            warningIconTextBoxConfirmPwd.Clear();

            if (!InputCheckFunc.PwdCheck(textBoxNewPwd.Text))
            {
                warningIconTextBoxNewPwd.Set(ErrCode.ErrCodePasswordInputError103);
                return;
            }
            if (textBoxNewPwd.Text != textBoxConfirmPwd.Text)
            {
                warningIconTextBoxConfirmPwd.Set(ErrCode.Ret_NotMatch_Err);
                return;
            }
            if (!InputCheckFunc.ValidUserAndPasswd(name, textBoxNewPwd.Text))
            {
                warningIconTextBoxNewPwd.Set((int)ErrorCode.DEFAULT_PASSWORD);
                return;
            }

            byte[] oldHash = CommonAlgorithm.GetHashValueFromString(textBoxOldPwd.Text);
            byte[] newHash = CommonAlgorithm.GetHashValueFromString(textBoxNewPwd.Text);
            int ret;
            YFGWLock.CommandSemaphore.WaitOne();
            try
            {
                ret = accessor.ChangePw(name, oldHash, newHash);
            }
            finally
            {
                YFGWLock.CommandSemaphore.Release();
            }

            YFGWMessageBox.Show(MessageType.RESULT, YFGWErrorHandler.GetErrorStringFromCode(ret));
            if (ret == 0)
            {
                DialogResult = DialogResult.OK;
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
