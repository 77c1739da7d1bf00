/*
 * Edits one sampling-data entry: update policy, publication period, stale limit, retry mode and a
 * read-only destination text chosen by the data type. InitValue fills the lists and defaults,
 * UpdateValue shows stored values, InputValueCheck validates the text, and GetValue converts it
 * back. The period and stale-limit boxes start with a single item and get their full value lists
 * on first drop-down. A shared lock flag keeps these programmatic fills from counting as user
 * edits, so Changed reports only user edits.
 */
using System;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Sampling Data Infor Configuration
    /// </summary>
    public partial class SamplingDataInforConfiguration : UserControl
    {
        /// <summary>
        /// Get whether value changed
        /// </summary>
        public bool Changed
        {
            get
            {
                return this.changed;
            }
        }

        /// <summary>
        /// Set after the first drop-down fills the full period list, so the 180-item list is built
        /// once.
        /// </summary>
        private bool periodAddFinished = false;

        /// <summary>
        /// Same one-time guard for the 255-item stale-limit list.
        /// </summary>
        private bool staleLimitAddFinished = false;

        /// <summary>
        /// Once set, this stays true; InitValue and UpdateValue do not clear it.
        /// </summary>
        private bool changed = false;

        /// <summary>
        /// True while code sets control values, so OnComboBox_TextChanged ignores those text
        /// changes.
        /// </summary>
        private bool lockForComboBox = false;

        private const string str_description_read = "Gateway(YFGW410)";

        private const string str_description_write = "Selected Field Device";

        /// <summary>
        /// Constructor
        /// </summary>
        public SamplingDataInforConfiguration()
        {
            InitializeComponent();

            // One empty menu shared by both editable combo boxes, replacing the default
            // right-click edit menu.
            ContextMenu contextMenu = new ContextMenu();
            this.comboBoxPeriod.ContextMenu = contextMenu;
            this.comboBoxStaleLimit.ContextMenu = contextMenu;
        }

        /// <summary>
        /// Init value
        /// </summary>
        /// <param name="dateType">CFGSamplingDataType</param>
        public void InitValue(CFGSamplingDataType dateType)
        {
            // InitValue fills the retry-mode list that UpdateValue's selection and GetValue's cast
            // depend on, so it should run first. Each call adds the four modes again.
            lockForComboBox = true;
            comboBoxRetryMode.Items.Add(CFGSamplingDataRetryMode.None);
            comboBoxRetryMode.Items.Add(CFGSamplingDataRetryMode.OutOfSync);
            comboBoxRetryMode.Items.Add(CFGSamplingDataRetryMode.OnTimeOut);
            comboBoxRetryMode.Items.Add(CFGSamplingDataRetryMode.OnBoth);
            // Index 0 is "Periodic" in the designer's item list.
            comboBoxUpdatePolicy.SelectedIndex = 0;
            comboBoxPeriod.Items.Add("10");
            comboBoxPeriod.SelectedItem = "10";
            comboBoxStaleLimit.Items.Add("10");
            comboBoxStaleLimit.SelectedItem = "10";
            comboBoxRetryMode.SelectedItem = CFGSamplingDataRetryMode.None;
            // Other data types leave the destination text unchanged.
            switch (dateType)
            {
                case CFGSamplingDataType.Read:
                    textBoxDestination.Text = str_description_read;
                    break;
                case CFGSamplingDataType.Write:
                    textBoxDestination.Text = str_description_write;
                    break;
            }
            lockForComboBox = false;
        }

        /// <summary>
        /// Update value
        /// </summary>
        public void UpdateValue(CFGSamplingDataUpdatePolicy updatePolicy, Int16 publicationPeriod, byte staleLimit, CFGSamplingDataRetryMode retryMode, CFGSamplingDataType dateType)
        {
            lockForComboBox = true;
            // Index 1 is "Change of state"; any other policy value keeps the current selection.
            switch (updatePolicy)
            {
                case CFGSamplingDataUpdatePolicy.Periodic:
                    comboBoxUpdatePolicy.SelectedIndex = 0;
                    break;
                case CFGSamplingDataUpdatePolicy.NonPeriodic:
                    comboBoxUpdatePolicy.SelectedIndex = 1;
                    break;
            }

            // Only the stored value is listed; the full range is added by the drop-down handler.
            comboBoxPeriod.Items.Clear();
            string strPeriod = string.Empty;
            // -2 is shown as "0.5", matching GetValue's reverse mapping. Values 0 to 3600 show as
            // themselves, e.g. 60 gives "60", and anything else, e.g. 5000 or -1, is shown as "0".
            if (publicationPeriod == -2)
            {
                strPeriod = "0.5";
            }
            else if (publicationPeriod >= 0 && publicationPeriod <= 3600)
            {
                strPeriod = publicationPeriod.ToString();
            }
            else
            {
                strPeriod = "0";
            }
            comboBoxPeriod.Items.Add(strPeriod);
            comboBoxPeriod.SelectedItem = strPeriod;

            comboBoxStaleLimit.Items.Clear();
            string strStaleLimit = staleLimit.ToString();
            comboBoxStaleLimit.Items.Add(strStaleLimit);
            comboBoxStaleLimit.SelectedItem = strStaleLimit;

            // Works because the list holds the enum values themselves, added by InitValue.
            comboBoxRetryMode.SelectedItem = retryMode;

            switch (dateType)
            {
                case CFGSamplingDataType.Read:
                    textBoxDestination.Text = str_description_read;
                    break;
                case CFGSamplingDataType.Write:
                    textBoxDestination.Text = str_description_write;
                    break;
            }

            lockForComboBox = false;
        }

        /// <summary>
        /// Reads the shown values back, the reverse of UpdateValue: the period text 0.5 gives -2.
        /// Call after InputValueCheck has passed.
        /// </summary>
        public void GetValue(ref CFGSamplingDataUpdatePolicy updatePolicy, ref Int16 publicationPeriod, ref byte staleLimit, ref CFGSamplingDataRetryMode retryMode)
        {
            updatePolicy = comboBoxUpdatePolicy.SelectedIndex == 1 ? CFGSamplingDataUpdatePolicy.NonPeriodic : CFGSamplingDataUpdatePolicy.Periodic;
            publicationPeriod = this.comboBoxPeriod.Text == "0.5" ? (Int16)(-2) : Int16.Parse(this.comboBoxPeriod.Text);
            staleLimit = byte.Parse(this.comboBoxStaleLimit.Text);
            // SelectedItem is the boxed enum added by InitValue; with no selection the cast
            // throws.
            retryMode = (CFGSamplingDataRetryMode)comboBoxRetryMode.SelectedItem;
        }

        /// <summary>
        /// Event handler for ComboBoxPeriod DropDown
        /// </summary>
        private void OnComboBoxPeriod_DropDown(object sender, EventArgs e)
        {
            // Clearing the items can clear the edit text, so the typed text is saved first and put
            // back after the refill.
            if (!periodAddFinished)
            {
                //save current text
                string currectText = this.comboBoxPeriod.Text;
                
                //re-fill data
                this.comboBoxPeriod.Items.Clear();
                this.comboBoxPeriod.Items.Add("0");
                this.comboBoxPeriod.Items.Add("0.5");
                // Gives "0", "0.5", then 1 to 119 in steps of 1: 121 items so far.
                for (short i = 1; i < 120; i++)
                {
                    this.comboBoxPeriod.Items.Add(i.ToString());
                }
                // Adds only multiples of 60: 120, 180, up to 3600, 59 more items, 180 in all.
                for (short i = 120; i <= 3600; i++)
                {
                    if (i % 60 == 0)
                    {
                        this.comboBoxPeriod.Items.Add(i.ToString());
                    } 
                }

                //restore current text
                this.comboBoxPeriod.Text = currectText;

                periodAddFinished = true;
            }
        }

        /// <summary>
        /// Event handler for ComboBoxStaleLimit DropDown
        /// </summary>
        private void OnComboBoxStaleLimit_DropDown(object sender, EventArgs e)
        {
            if (!staleLimitAddFinished)
            {
                //save current text
                string currectText = this.comboBoxStaleLimit.Text;

                //re-fill data
                this.comboBoxStaleLimit.Items.Clear();
                // Stale limits run 1 to 255; 0 is not offered, matching the lower bound in
                // InputValueCheck.
                for (int i = 1; i <= 255; i++)
                {
                    this.comboBoxStaleLimit.Items.Add(i.ToString());
                }

                //restore current text
                this.comboBoxStaleLimit.Text = currectText;

                staleLimitAddFinished = true;
            }
        }

        /// <summary>
        /// Event handler for ComboBox TextChanged
        /// </summary>
        private void OnComboBox_TextChanged(object sender, EventArgs e)
        {
            // All four combo boxes share this handler.
            if (!lockForComboBox)
            {
                changed = true;
            }
        }

        /// <summary>
        /// Event handler for ComboBoxPeriod KeyPress
        /// </summary>
        private void OnComboBoxPeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When the shared check rejects the key, setting Handled drops the character before it
            // reaches the text.
            if (!InputCheckFunc.PublicationPeriodCheck(sender, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Event handler for ComboBoxStaleLimit KeyPress
        /// </summary>
        private void OnComboBoxStaleLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!InputCheckFunc.StaleLimitCheck(sender, e))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Input Value Check
        /// </summary>
        public int InputValueCheck()
        {
            // Returns 0 when every check passes, otherwise the code of the first failed check:
            // period first, then stale limit, then the period and retry-mode pair; later checks
            // are skipped once one fails.
            int iCheckResult = 0;

            string strPeriod = this.comboBoxPeriod.Text;
            string strStaleLimit = this.comboBoxStaleLimit.Text;
            Int16 iniPeriod = 0;
            byte iniStaleLimit = 0;
            string strRetryMode = this.comboBoxRetryMode.Text;

            // "0.5" does not parse as Int16, so it reaches the else branch and is the only
            // non-integer text accepted; "abc" or "4000" give 603.
            if (Int16.TryParse(strPeriod, out iniPeriod))
            {
                if (iniPeriod < 0 || iniPeriod > 3600)
                {
                    //period error
                    iCheckResult = 603;
                }
            }
            else
            {
                if (strPeriod != "0.5")
                {
                    //period error
                    iCheckResult = 603;
                }
            }

            if (iCheckResult == 0)
            {
                // "0" parses but is below 1, and "256" fails byte parsing; both give 605.
                if (byte.TryParse(strStaleLimit, out iniStaleLimit))
                {
                    if (iniStaleLimit < 1 || iniStaleLimit > 255)
                    {
                        //stale limit error
                        iCheckResult = 605;
                    }
                }
                else
                {
                    //stale limit error
                    iCheckResult = 605;
                }
            }

            if (iCheckResult == 0)
            {
                if (strPeriod == "0.5")
                {
                    // The retry-mode text is the enum name shown in the list, compared
                    // case-insensitively. Period "0.5" with OutOfSync or OnBoth gives 618.
                    if (string.Compare(strRetryMode, CFGSamplingDataRetryMode.OutOfSync.ToString(), true) == 0 || string.Compare(strRetryMode, CFGSamplingDataRetryMode.OnBoth.ToString(), true) == 0)
                    {
                        //period & retry mode error
                        iCheckResult = 618;
                    }
                }
                else if (strPeriod == "1")
                {
                    // Period "1" rejects only OnBoth, giving 619; other periods accept any retry
                    // mode.
                    if (string.Compare(strRetryMode, CFGSamplingDataRetryMode.OnBoth.ToString(), true) == 0)
                    {
                        //period & retry mode error
                        iCheckResult = 619;
                    }
                }
            }

            return iCheckResult;
        }
    }
}
