/*
 * Edits the length text of one ISA100Scale in place. Load shows the current text, and OK stores it
 * back and closes with DialogResult.OK only if it parses as a number above zero.
 */
using System;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Length (metres) a scale on the area map stands for.
    /// </summary>
    public partial class ISA100ScaleSetting : Form
    {
        private ISA100Scale currentScale;

        public ISA100ScaleSetting(ISA100Scale currentScale)
        {
            InitializeComponent();
            this.currentScale = currentScale;
        }

        private void ISA100ScaleSetting_Load(object sender, EventArgs e)
        {
            textBoxScaleValue.Text = currentScale.ScaleValue;
        }

        private void ButtonOK_Click(object sender, EventArgs e)
        {
            double length;
            // Empty text, "0" and "..." all fail here and show the warning icon. The text, not the
            // parsed length, is what gets stored.
            if (!double.TryParse(textBoxScaleValue.Text, out length) || length <= 0)
            {
                warningIconTextBoxScaleValue.Set(ErrCode.ErrCodeInvalidCharacter102);
                return;
            }

            currentScale.ScaleValue = textBoxScaleValue.Text;
            DialogResult = DialogResult.OK;
        }

        private void OnTextBoxScaleValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Any key press clears the warning, and only digits, '.' and backspace reach the box.
            warningIconTextBoxScaleValue.Clear();
            if (!(char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == '\b'))
            {
                e.Handled = true;
            }
        }
    }
}
