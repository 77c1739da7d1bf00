using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// A text box that takes digits only, with a warning icon beside it (used for the network ID
    /// in SubnetAddWnd).
    /// </summary>
    public partial class YFGWDigiTextBox : UserControl
    {
        public YFGWDigiTextBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The text of the inner box. The caller reads and sets the number through it.
        /// </summary>
        public override string Text
        {
            get
            {
                return textBoxDigit.Text;
            }
            set
            {
                textBoxDigit.Text = value;
            }
        }

        /// <summary>
        /// Largest number of characters the box takes.
        /// </summary>
        public int TextMaxLength
        {
            get
            {
                return textBoxDigit.MaxLength;
            }
            set
            {
                textBoxDigit.MaxLength = value;
            }
        }

        #region warning display method
        public void setWarning(int errorCode)
        {
            warningIcon.Set(errorCode);
        }
        public void clearWarning()
        {
            warningIcon.Clear();
        }
        #endregion

        /// <summary>
        /// Only digits and backspace reach the box.
        /// </summary>
        private void OnTextBoxDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.IsNumber(e.KeyChar) && !InputCheckFunc.IsBackspace(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A new entry clears the warning of the last check.
        /// </summary>
        private void OnTextBoxDigit_TextChanged(object sender, EventArgs e)
        {
            warningIcon.Clear();
            OnTextChanged(e);
        }
    }
}
