/*
 * Provides an IPv4 address entry control made of four three-character octet boxes, and turns
 * keystrokes into octet text while moving focus between the boxes. KeyDown handlers move focus on
 * the arrow keys. Every KeyPress goes through one shared filter that admits only digits, dots and
 * backspace, then advances on a third digit or a dot and steps back on a backspace in an empty
 * box. The public Text, IPCode, IsLegal and IsLegalMask properties all read or write the boxes
 * through getIPAddr and setIPAddr. Warnings are shown through the embedded icon and cleared when
 * focus leaves the control.
 */
namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Welbetor.IA.Field.ISA100.FWMC.Common;
    using System.Text.RegularExpressions;


    public partial class YFGWIPAddrBox : UserControl
    {
        /// <summary>
        /// Set only by the constructors; when true, ProcessInput_Num returns at once, so a third
        /// digit is left to the text box's own handling and focus does not jump to the next octet.
        /// </summary>
        private bool IsMaskIP;
        public uint IPCode
        {
            get { return CommonAlgorithm.GetUintIPFromString(getIPAddr()); }
            // The converted string goes through setIPAddr, so a string that fails its pattern
            // check leaves the boxes unchanged.
            set { string ipString = CommonAlgorithm.GetStringFromUintIP(value); setIPAddr(ipString); }
        }

        /// <summary>
        /// Reading gives "" unless all four boxes hold text; writing "" clears every box, and a
        /// non-empty string that is not four dotted octets of 0-255 is ignored.
        /// </summary>
        public string Text
        {
            get { return getIPAddr(); }
            set { setIPAddr(value); }
        }

        public bool IsLegal
        {
            get 
            {
  
                // An incomplete entry reads as "", which fails the first-octet test in
                // ValidateIpAddr.
                String ipAddr = getIPAddr();
                return ValidateIpAddr(ipAddr);
            }
        }
        public bool IsLegalMask
        {
            get
            {
               
                // Only the dotted format and a nonzero first octet are checked here; the bit
                // pattern of a mask is checked by YFGWMaskBox.
                string ipAddr = getIPAddr();
                return ValidateMaskAddr(ipAddr);
            }
        }
        #region initialize
        public YFGWIPAddrBox()
        {
            IsMaskIP = false;
            InitializeComponent();
            // Leave fires when focus moves out of the whole user control, not between its inner
            // boxes, so a warning stays up while the user moves from octet to octet.
            this.Leave+= new EventHandler(YFGWIPAddrBox_LostFocus);
        }
        public YFGWIPAddrBox(bool bMaskIP)
        {
            // With bMaskIP true, typing a third digit does not auto-advance to the next box.
            IsMaskIP = bMaskIP;
            InitializeComponent();
            this.Leave += new EventHandler(YFGWIPAddrBox_LostFocus);
        }
        #endregion

        #region event method
         void YFGWIPAddrBox_LostFocus(object sender, EventArgs e)
        {
            clearWarning();
        }
        #endregion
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
                                
        #region textBox1event
        /// <summary>
        /// numberOne key event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNumberOneKeyDown(object sender, KeyEventArgs e)
        {
            // Right moves on whatever the caret position is, and SelectAll makes the next typed
            // digit replace the octet through the full-selection clear in the KeyPress filter.
            if (e.KeyCode.Equals(Keys.Right))
            {
                this.txtNumberTwo.Focus();
                this.txtNumberTwo.SelectAll();
            }
        }
        /// <summary>
        /// numberTwo key event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNumberTwoKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Right))
            {
                this.txtNumberThr.Focus();
                this.txtNumberThr.SelectAll();
            }
            // Left mirrors Right; box one has no Left handler and box four has no Right handler,
            // so the ends do not wrap.
            if (e.KeyCode.Equals(Keys.Left))
            {
                this.txtNumberOne.Focus();
                this.txtNumberOne.SelectAll();
            }
        }
        /// <summary>
        /// numberThree key event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNumberThrKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Right))
            {
                this.txtNumberFor.Focus();
                this.txtNumberFor.SelectAll();
            }
            if (e.KeyCode.Equals(Keys.Left))
            {
                this.txtNumberTwo.Focus();
                this.txtNumberTwo.SelectAll();
            }
        }
        /// <summary>
        /// numberFor key event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNumberForKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Left))
            {
                this.txtNumberThr.Focus();
                this.txtNumberThr.SelectAll();
            }
        }
        /// <summary>
        /// keypress
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtNumberOneKeyPress(object sender, KeyPressEventArgs e)
        {
            // All four KeyPress handlers pass their own box to the shared filter below.
            ValidateIpAddr(this.txtNumberOne, e);
        }
        private void txtNumberTwoKeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateIpAddr(this.txtNumberTwo, e);
        }
        private void txtNumberThrKeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateIpAddr(this.txtNumberThr, e);
        }
        private void txtNumberForKeyPress(object sender, KeyPressEventArgs e)
        {
            ValidateIpAddr(this.txtNumberFor, e);
        }
        private void ValidateIpAddr(TextBox textBox, KeyPressEventArgs e)
        {
            // When the whole text is selected, as after an arrow key or an auto-advance, the box
            // is emptied first so the key replaces the octet. This happens before the key is
            // checked, so a rejected letter still clears a selected octet; an empty box also
            // passes (0 == 0).
            if (textBox.SelectedText.Length == textBox.Text.Length)
            {
                textBox.Text = "";
            }

            // Read after the possible clear, so a fully selected "192" counts as length 0.
            int len = textBox.Text.Length;

            if (char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == (char)Keys.Back)
            {
                if (e.KeyChar != (char)Keys.Back)
                {
                    // len == 2 means this key is the third digit; for example "19" plus '2' makes
                    // ProcessInput_Num write "192" and focus the next box. Handled is left false
                    // here.
                    if (len == 2 && e.KeyChar != '.') //输入达到3位时，自动转换下一个文本框
                    {
                        ProcessInput_Num(textBox, e.KeyChar);
                    }
                    if (e.KeyChar == '.')
                    {
                        // The dot is consumed and never typed into a box; it only moves focus.
                        ProcessInput_DOT(textBox);
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    // KeyPress comes before the backspace is applied, so ProcessInput_BS sees the
                    // text as it was: from "5", the first backspace deletes the digit and the
                    // second, on the now empty box, moves to the previous box. Handled stays false
                    // so the deletion happens.
                    ProcessInput_BS(textBox);
                    e.Handled = false;
                    return;
                }
            }
            else
            {
                // Every other character, letters included, is dropped.
                e.Handled = true;
            }
        }

        private void ProcessInput_BS(TextBox textBox)
        {
            // Box one has no predecessor, so a backspace there never moves focus.
            if (textBox.Name == this.txtNumberTwo.Name && textBox.Text == "")
            {
                this.txtNumberOne.Focus();
                this.txtNumberOne.SelectionStart = this.txtNumberOne.Text.Length;
            }
            if (textBox.Name == this.txtNumberThr.Name && textBox.Text == "")
            {
                this.txtNumberTwo.Focus();
                this.txtNumberTwo.SelectionStart = this.txtNumberTwo.Text.Length;
            }
            if (textBox.Name == this.txtNumberFor.Name && textBox.Text == "")
            {
                this.txtNumberThr.Focus();
                this.txtNumberThr.SelectionStart = this.txtNumberThr.Text.Length;
            }
        }


        private void ProcessInput_Num(TextBox textBox, char key)
        {
            if (IsMaskIP)
            {
                return;
            }

            // The digit is appended here rather than by the text box. Box four has no successor,
            // so it keeps focus holding three characters.
            textBox.Text = textBox.Text + key.ToString();
            if (textBox.Name == this.txtNumberOne.Name)
            {
                this.txtNumberTwo.Focus();
                this.txtNumberTwo.SelectAll();
                return;
            }
            if (textBox.Name == this.txtNumberTwo.Name)
            {
                this.txtNumberThr.Focus();
                this.txtNumberThr.SelectAll();
                return;
            }
            if (textBox.Name == this.txtNumberThr.Name)
            {
                this.txtNumberFor.Focus();
                this.txtNumberFor.SelectAll();
                return;
            }
        }

        private void ProcessInput_DOT(TextBox textBox)
        {
            // A dot in an empty box does nothing, so dots cannot skip past an empty octet; in box
            // four it is a no-op.
            if (textBox.Name == this.txtNumberOne.Name && textBox.Text != "")
            {
                this.txtNumberTwo.Focus();
                this.txtNumberTwo.SelectAll();
            }
            if (textBox.Name == this.txtNumberTwo.Name && textBox.Text != "")
            {
                this.txtNumberThr.Focus();
                this.txtNumberThr.SelectAll();
            }
            if (textBox.Name == this.txtNumberThr.Name && textBox.Text != "")
            {
                this.txtNumberFor.Focus();
                this.txtNumberFor.SelectAll();
            }
        }

        #endregion


        #region validation of ipaddress
        private bool ValidateIpAddr(string IPstr)
        {
            bool result = true;
            try
            {
                // "" splits into one empty part and fails at the first test. "1.2.3" has three
                // parts, so temp[3] throws IndexOutOfRangeException, and the catch returns false.
                String[] temp = IPstr.Split(new char[] { '.' });
                if (temp[0] == "" || Byte.Parse(temp[0]) > 254||Byte.Parse(temp[0])==0)                                              
                {
                    result = false;
                }
                else if(temp[1] == "" || Byte.Parse(temp[1]) > 255)
                {
                    result = false;
                }
                else if(temp[2] == "" || Byte.Parse(temp[2]) > 255)
                {
                    result = false;
                }     
                else if(temp[3] == "" || Byte.Parse(temp[3]) > 255)
                {
                    result = false;
                }
                else if (IPstr == "127.0.0.1")
                {
                    result = false;
                }
                else if ((Byte.Parse(temp[0]) & 0xF0) == 0xE0)
                {
                    result = false;
                }

                return result;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// determine whether the value is correct
        /// </summary>
        /// <param name="IPstr"></param>
        /// <returns></returns>
        private bool ValidateMaskAddr(String IPstr)
        {
            // Same structure as the host check, but the first octet may be 1-255 and there is no
            // loopback or 224-239 rule; parse or index exceptions give false.
            bool result = true;
            try 
            {
                String[] temp = IPstr.Split(new char[] { '.' });
                if (temp[0] == "" || Byte.Parse(temp[0]) > 255 || Byte.Parse(temp[0])==0)
                {
                    result = false;
                }
                else if (temp[1] == "" || Byte.Parse(temp[1]) > 255)
                {
                    result = false;
                }
                else if (temp[2] == "" || Byte.Parse(temp[2]) > 255)
                {
                    result = false;
                }
                else if (temp[3] == "" || Byte.Parse(temp[3]) > 255)
                {
                    result = false;
                }
                return result;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #region composite character string is displayed in the string textbox
        /// <summary>
        /// get the ip of the address used
        /// </summary>
        /// <returns></returns>
        private string getIPAddr()
        {
            // A partly filled address is reported as "" rather than with empty octets.
            if (this.txtNumberOne.Text == "" || this.txtNumberTwo.Text == "" || this.txtNumberThr.Text == "" || this.txtNumberFor.Text == "")
            {
                return "";
            }
            return String.Format("{0}.{1}.{2}.{3}",
                this.txtNumberOne.Text,
                this.txtNumberTwo.Text,
                this.txtNumberThr.Text,
                this.txtNumberFor.Text);
        }
        /// <summary>
        /// Split the string in four text boxes
        /// </summary>
        /// <param name="str"></param>
        private void setIPAddr(string str)
        {
            // An empty string clears all four boxes.
            if (str.ToString() != "")
            {
                string rgx = @"^(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])\.(\d{1,2}|1\d\d|2[0-4]\d|25[0-5])$";
                if(Regex.IsMatch(str, rgx))
                {
                    string[] temp = str.Split(new char[] { '.' });
                    this.txtNumberOne.Text = temp[0];
                    this.txtNumberTwo.Text = temp[1];
                    this.txtNumberThr.Text = temp[2];
                    this.txtNumberFor.Text = temp[3];
                }
            }
            else
            {
                this.txtNumberOne.Text = "";
                this.txtNumberTwo.Text = "";
                this.txtNumberThr.Text = "";
                this.txtNumberFor.Text = "";
            }
        }
        #endregion

        #region display format for common setting interface col-->highlight line
        public void SetPropertiesForInterfaceUse(Color backColor)
        {
            // Stacks the icon above the entry field: the control becomes 39 high, the bordered
            // panel moves down to y=20 and the icon sits at the origin.
            this.Size = new System.Drawing.Size(153, 39);

            this.pnlIpBoxBorder.Location = new System.Drawing.Point(0, 20);

            this.warningIcon.Location = new Point(0, 0);

            this.BackColor = backColor;
        }
        #endregion
    }
}
