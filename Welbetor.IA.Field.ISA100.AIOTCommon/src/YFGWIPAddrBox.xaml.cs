/*
 * Code-behind for a four-box dotted-address editor: each TextBox holds one octet, and the handlers
 * move focus among txtNumberOne, txtNumberTwo, txtNumberThr and txtNumberFor so typing flows like
 * a single field. PreviewKeyDown filters keys and handles the arrows and Backspace itself, while
 * PreviewTextInput handles the third digit and the dot. Mouse clicks and focus select the whole
 * box so the next digit replaces it. Boxes are told apart by comparing Name values, so the four
 * names in the markup must differ.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// YFGWIPAddrBox.xaml 的交互逻辑
    /// </summary>
    public partial class YFGWIPAddrBox : UserControl
    {
        public YFGWIPAddrBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// control the function of user inputting 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNumber_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            ValidateIpAddr(sender, e);
        }

        /// <summary>
        /// validate IpAddr
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ValidateIpAddr(object sender, TextCompositionEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // A fully selected box, including an empty one (0 == 0), is cleared first, so typing
            // over the selection made by GotFocus or SelectAll replaces the old octet.
            if (textBox.SelectedText.Length == textBox.Text.Length)
            {
                textBox.Text = "";
            }
            // When two characters are already present, the third digit is appended here and the
            // event is marked handled so WPF does not insert it a second time; "19" plus "2"
            // becomes "192" and focus moves on. Shorter input is left for the TextBox to insert
            // normally.
            if (textBox.Text.Length == 2 && !InputCheckFunc.IsDot(e.Text))
            {
                ProcessInput_Num(textBox, e.Text);
                e.Handled = true;
            }
            // A dot is always marked handled, so it never appears in a box; it only moves focus.
            if (InputCheckFunc.IsDot(e.Text))
            {
                ProcessInput_DOT(textBox);
                e.Handled = true;
            }
        }

        /// <summary>
        /// process when input num
        /// </summary>
        /// <param name="textBox"></param>
        /// <param name="key"></param>
        private void ProcessInput_Num(TextBox textBox, string key)
        {
            string strText = textBox.Text + key;
            textBox.Text = strText;
            // Matching by Name picks the next box, and SelectAll there lets the next keystroke
            // replace that box's old content.
            if (textBox.Name == this.txtNumberOne.Name)
            {
                this.txtNumberTwo.Focus();
                this.txtNumberTwo.SelectAll();
            }
            else if (textBox.Name == this.txtNumberTwo.Name)
            {
                this.txtNumberThr.Focus();
                this.txtNumberThr.SelectAll();
            }
            else if (textBox.Name == this.txtNumberThr.Name)
            {
                this.txtNumberFor.Focus();
                this.txtNumberFor.SelectAll();
            }
            else if (textBox.Name == this.txtNumberFor.Name)
            {
                // The last box keeps focus, and the caret is placed after its last digit.
                this.txtNumberFor.SelectionStart = this.txtNumberFor.Text.Length;
            }
        }

        /// <summary>
        /// Key Dot click
        /// </summary>
        /// <param name="textBox"></param>
        private void ProcessInput_DOT(TextBox textBox)
        {
            // Focus advances only from a non-empty box, so a leading dot does nothing, and a dot
            // in txtNumberFor has no target. The checks are separate ifs, but textBox does not
            // change, so at most one of them matches.
            if (textBox.Name == this.txtNumberOne.Name)
            {
                if (textBox.Text != "")
                {
                    this.txtNumberTwo.Focus();
                    this.txtNumberTwo.SelectAll();
                }
            }
            if (textBox.Name == this.txtNumberTwo.Name)
            {
                if (textBox.Text != "")
                {
                    this.txtNumberThr.Focus();
                    this.txtNumberThr.SelectAll();
                }
            }
            if (textBox.Name == this.txtNumberThr.Name)
            {
                if (textBox.Text != "")
                {
                    this.txtNumberFor.Focus();
                    this.txtNumberFor.SelectAll();
                }
            }
        }

        /// <summary>
        /// process the textBox(when key down)
        /// </summary>
        /// <param name="e"></param>
        private void txtNumber_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Runs before the key handling, so every keystroke in a box first calls
            // warningIcon.Clear().
            this.ClearWarning();
            this.DealWithPreviewKeyDown(sender, e);
        }

        /// <summary>
        /// This method is to clear warning and remove incomplete class
        /// </summary>
        private void ClearWarning()
        {
            this.warningIcon.Clear();
        }

        /// <summary>
        /// process the key down
        /// </summary>
        /// <param name="e"></param>
        private void DealWithPreviewKeyDown(object sender, KeyEventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            // Arrow keys are marked handled so the caret does not also move inside the current
            // box. Left and Up go back one box, Right and Down go forward one, and the end boxes
            // stay where they are.
            if (e.Key.Equals(Key.Left) || e.Key.Equals(Key.Up))
            {
                ProcessInput_LeftUp(textBox);
                e.Handled = true;
                return;
            }
            if (e.Key.Equals(Key.Right) || e.Key.Equals(Key.Down))
            {
                ProcessInput_RightDown(textBox);
                e.Handled = true;
                return;
            }
            // Backspace is handled entirely by ProcessInput_BS, bypassing the TextBox's own
            // deletion.
            if (e.Key.Equals(Key.Back))
            {
                ProcessInput_BS(textBox);
                e.Handled = true;
                return;
            }
            // Tab passes through for normal focus navigation. Any other key that
            // InputCheckFuncForWPF does not accept as a number or a dot is swallowed, so it never
            // reaches PreviewTextInput.
            if (!e.Key.Equals(Key.Tab))
            {
                if (!(InputCheckFuncForWPF.IsNumber(e) || InputCheckFuncForWPF.IsDot(e)))
                {
                    e.Handled = true;
                }
            }

        }

        /// <summary>
        /// process BackSpace Key
        /// </summary>
        /// <param name="textBox"></param>
        private void ProcessInput_BS(TextBox textBox)
        {
            // A fully selected box is emptied; index is then 0 and nothing more is removed.
            if (textBox.SelectedText.Length == textBox.Text.Length)
            {
                textBox.Text = "";
            }
            int index = textBox.Text.Length;
            int strLengthCheck = textBox.SelectedText.Length;
            if (index > 0)
            {
                string strIPPart = string.Empty;
                if (strLengthCheck > 0)
                {
                    // A partial selection is removed. Without a selection, the last character is
                    // removed whatever the caret position, and the caret is then set to the end.
                    strIPPart = textBox.Text.Remove(textBox.SelectionStart, strLengthCheck);
                }
                else
                {
                    strIPPart = textBox.Text.Substring(0, index - 1);
                }
                textBox.Text = strIPPart;
                textBox.SelectionStart = textBox.Text.Length;
            }
            // When box two, three or four becomes empty, focus moves to the previous box with the
            // caret at its end, so repeated Backspace keeps deleting leftward. With 10 in the
            // first box and 5 in the second, one press in the second box empties it and jumps
            // back, and the next press turns 10 into 1.
            if (textBox.Name == this.txtNumberTwo.Name)
            {
                if (textBox.Text == "")
                {
                    this.txtNumberOne.Focus();
                    this.txtNumberOne.SelectionStart = this.txtNumberOne.Text.Length;
                }
            }
            if (textBox.Name == this.txtNumberThr.Name)
            {
                if (textBox.Text == "")
                {
                    this.txtNumberTwo.Focus();
                    this.txtNumberTwo.SelectionStart = this.txtNumberTwo.Text.Length;
                }
            }
            if (textBox.Name == this.txtNumberFor.Name)
            {
                if (textBox.Text == "")
                {
                    this.txtNumberThr.Focus();
                    this.txtNumberThr.SelectionStart = this.txtNumberThr.Text.Length;
                }
            }

        }

        /// <summary>
        /// process LeftKey Up Key
        /// </summary>
        /// <param name="textBox"></param>
        private void ProcessInput_LeftUp(TextBox textBox)
        {
            if (textBox.Name == this.txtNumberTwo.Name)
            {
                this.txtNumberOne.Focus();
                this.txtNumberOne.SelectAll();
            }
            else if (textBox.Name == this.txtNumberThr.Name)
            {
                this.txtNumberTwo.Focus();
                this.txtNumberTwo.SelectAll();
            }
            else if (textBox.Name == this.txtNumberFor.Name)
            {
                this.txtNumberThr.Focus();
                this.txtNumberThr.SelectAll();
            }
        }

        /// <summary>
        /// process RIGHT and Bottom Key
        /// </summary>
        /// <param name="textBox"></param>
        private void ProcessInput_RightDown(TextBox textBox)
        {
            if (textBox.Name == this.txtNumberOne.Name)
            {
                this.txtNumberTwo.Focus();
                this.txtNumberTwo.SelectAll();
            }
            else if (textBox.Name == this.txtNumberTwo.Name)
            {
                this.txtNumberThr.Focus();
                this.txtNumberThr.SelectAll();
            }
            else if (textBox.Name == this.txtNumberThr.Name)
            {
                this.txtNumberFor.Focus();
                this.txtNumberFor.SelectAll();
            }
        }

        /// <summary>
        /// The click is marked handled after SelectAll so the TextBox does not then place the caret
        /// and undo the selection.
        /// </summary>
        private void txtNumber_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.Focus();
                textBox.SelectAll();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Selecting everything on focus works together with ValidateIpAddr, which clears a fully
        /// selected box before the typed character goes in.
        /// </summary>
        private void txtNumber_GotFocus(object sender, RoutedEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.SelectAll();
                e.Handled = true;
            }
        }
    }
}
