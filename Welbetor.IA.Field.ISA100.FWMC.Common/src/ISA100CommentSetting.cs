/*
 * Provides a modal dialog for editing a map comment's font size, text colour and text. On load it
 * fills the size list and copies the comment's current values into the controls. The colour picker
 * stores its choice in the colour button's ForeColor. OK checks the text, writes all three values
 * back to the comment, and closes the dialog. Keystrokes are filtered as they are typed, and the
 * Cancel button closes the dialog through its DialogResult.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public partial class ISA100CommentSetting : Form
    {
        #region Variable and Property

        /// <summary>
        /// The comment being edited; it is changed only in ButtonOK_Click, after the text check
        /// passes.
        /// </summary>
        private ISA100CommentOnMap currentComment;

        #endregion

        /// <summary>
        /// 생성자
        /// </summary>
        public ISA100CommentSetting(ISA100CommentOnMap currentComment)
        {
            InitializeComponent();
            this.currentComment = currentComment;
        }

        /// <summary>
        /// Load 이벤트
        /// </summary>
        private void ISA100CommentSetting_Load(object sender, EventArgs e)
        {
            // Offers whole sizes 6 through 48, 43 entries in all.
            for (int i = 6; i <= 48; i++)
            {
                comboBoxSizeSelect.Items.Add(i);
            }

            // Every non-matching item sets the selection to 8, and a match sets it and stops. The
            // selection is therefore the comment's size when that size is between 6 and 48, and 8
            // otherwise (e.g. size 5 or 50).
            foreach (int item in comboBoxSizeSelect.Items)
            {
                if (item == (int)currentComment.FontSize)
                {
                    comboBoxSizeSelect.SelectedItem = item;
                    break;
                }
                else
                {
                    comboBoxSizeSelect.SelectedItem = 8;
                }
            }

            // The button's ForeColor holds the chosen colour until OK copies it back.
            buttonColorSelect.ForeColor = currentComment.TextColor;
            richTextBoxContentEdit.Text = currentComment.Text;
        }

        /// <summary>
        /// Color 선택
        /// </summary>
        private void ButtonColorSelect_Click(object sender, EventArgs e)
        {
            ISA100CommentColorWnd tmpSetting;
            tmpSetting = new ISA100CommentColorWnd();

            if (tmpSetting.ShowDialog() == DialogResult.OK)
            {
                buttonColorSelect.ForeColor = tmpSetting.SelectColor;
            }
        }

        /// <summary>
        /// ComboBox 확인 및 오류 처리
        /// </summary>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
			// Unicode 영문+한글 체크
            if (richTextBoxContentEdit.Text.Length < Encoding.Default.GetByteCount(richTextBoxContentEdit.Text))
            {
                // The byte count is larger than the character count when any character takes more
                // than one byte in the system default code page. In that case a warning icon is
                // shown and the dialog stays open without saving.
                warningIconContentEdit.Set(WarningIcon.ErrorType.Body_UnicodeError);
                return;
            }

            // The cast expects the selected item to be an int, which the load handler guarantees.
            currentComment.FontSize = (int)comboBoxSizeSelect.SelectedItem;
            currentComment.TextColor = buttonColorSelect.ForeColor;
            currentComment.Text = richTextBoxContentEdit.Text;

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Text 입력 시 유효하지 않은 문자 처리
        /// </summary>
        private void OnRichTextBoxContentEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejected keys are marked handled, so the RichTextBox never inserts them.
            if (InputCheckFunc.CommentCheck(sender, e) == false)
            {
                e.Handled = true;
            }
        }
    }
}
