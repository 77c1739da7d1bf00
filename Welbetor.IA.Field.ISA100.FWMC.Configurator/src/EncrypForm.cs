using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Asks for the password a backup file is encrypted with (the counterpart of DecrypForm).
    /// </summary>
    public partial class EncrypForm : Form
    {
        /// <summary>
        /// Password accepted by OK; null until then.
        /// </summary>
        private string pw;

        public EncrypForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Empty input shows warning 101 and keeps the dialog open.
        /// </summary>
        private void OnButtonOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(textBoxPw.Text))
            {
                warningIconPw.Set(101);
                return;
            }
            pw = textBoxPw.Text;
            DialogResult = DialogResult.OK;
        }

        private void OnTextBoxPw_TextChanged(object sender, EventArgs e)
        {
            warningIconPw.Clear();
        }

        private void OnTextBoxPw_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.PassWordCheck(sender, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns the password accepted by OK, or null.
        /// </summary>
        public string GetPasswdString()
        {
            return pw;
        }
    }
}
