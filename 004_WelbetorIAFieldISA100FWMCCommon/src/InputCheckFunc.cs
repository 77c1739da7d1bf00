using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Input rules of the Windows Forms programs: key-press checks for their text boxes and the
    /// checks of a whole text. Same rules as AIOTCommon's InputCheckFunc, which takes WPF key
    /// events and so cannot be reached from a Windows Forms program under Mono (naming one of its
    /// methods loads the WPF assemblies). Each key check returns false for a key its rule
    /// rejects (the caller then sets e.Handled); backspace always passes.
    /// </summary>
    public class InputCheckFunc
    {
        /// <summary>
        /// True when the clipboard text holds only letters, digits, '-' or '_' (or is empty); any
        /// exception gives false.
        /// </summary>
        public static bool checkClipBoard()
        {
            try
            {
                foreach (char c in Clipboard.GetText())
                {
                    if (!(IsNumber(c) || IsLetter(c) || IsMinusOrDash(c) || IsUnderscore(c)))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ToolError);
                Logger.Putlog(ex.Message, LogLevel.ToolError);
                return false;
            }
        }

        #region key press checks
        public static bool UserNameCheck(object sender, KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsNumber(e.KeyChar) || IsLetter(e.KeyChar) || IsMinusOrDash(e.KeyChar) || IsUnderscore(e.KeyChar);
        }

        public static bool DevTagCheck(object sender, KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsNumber(e.KeyChar) || IsLetter(e.KeyChar) || IsMinusOrDash(e.KeyChar) || IsUnderscore(e.KeyChar);
        }

        public static bool PassWordCheck(object sender, KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsVisibleCharacter(e.KeyChar);
        }

        public static bool CommentCheck(object sender, KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsVisibleCharacter(e.KeyChar);
        }

        public static bool DescriptionCheck(object sender, KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsVisibleCharacter(e.KeyChar);
        }

        public static bool NumberCheck(object sender, KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsNumber(e.KeyChar);
        }

        /// <summary>
        /// RSSI thresholds are negative: digits, and '-' as the first character.
        /// </summary>
        public static bool AlertRSSICheck(object sender, KeyPressEventArgs e)
        {
            if (IsMinusOrDash(e.KeyChar))
            {
                TextBoxBase box = sender as TextBoxBase;
                return box == null || box.SelectionStart == 0;
            }
            return NumberCheck(sender, e);
        }

        public static bool AlertPERCheck(object sender, KeyPressEventArgs e)
        {
            return NumberCheck(sender, e);
        }

        public static bool AlertBatteryCheck(object sender, KeyPressEventArgs e)
        {
            return NumberCheck(sender, e);
        }

        /// <summary>
        /// A publication period is a whole number of seconds or 0.5: digits and '.'.
        /// </summary>
        public static bool PublicationPeriodCheck(object sender, KeyPressEventArgs e)
        {
            return NumberCheck(sender, e) || IsDot(e.KeyChar);
        }

        public static bool StaleLimitCheck(object sender, KeyPressEventArgs e)
        {
            return NumberCheck(sender, e);
        }

        public static bool PublicationLossCheck(object sender, KeyPressEventArgs e)
        {
            return NumberCheck(sender, e);
        }

        public static bool IntervalCheck(object sender, KeyPressEventArgs e)
        {
            return NumberCheck(sender, e);
        }

        public static bool LatencyCheck(object sender, KeyPressEventArgs e)
        {
            return NumberCheck(sender, e);
        }
        #endregion

        #region text checks
        /// <summary>
        /// Letters, digits, '-' and '_'; empty fails.
        /// </summary>
        public static bool UserNameCheck(string text)
        {
            return DevTagCheck(text);
        }

        /// <summary>
        /// Letters, digits, '-' and '_'; empty fails.
        /// </summary>
        public static bool DevTagCheck(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                return false;
            }
            foreach (char c in text)
            {
                if (!(IsNumber(c) || IsLetter(c) || IsMinusOrDash(c) || IsUnderscore(c)))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Printable ASCII only; empty fails.
        /// </summary>
        public static bool PwdCheck(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                return false;
            }
            foreach (char c in text)
            {
                if (!IsVisibleCharacter(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// False only for the default pair, admin and !admin (either case), which must be changed
        /// before use.
        /// </summary>
        public static bool ValidUserAndPasswd(string user, string pw)
        {
            if (String.Compare(user, "admin", true, CultureInfo.InvariantCulture) == 0 &&
                String.Compare(pw, "!admin", true, CultureInfo.InvariantCulture) == 0)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region characters
        public static bool IsNumber(char c)
        {
            return c >= '0' && c <= '9';
        }

        public static bool IsLetter(char c)
        {
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z');
        }

        public static bool IsDot(char c)
        {
            return c == '.';
        }

        public static bool IsMinusOrDash(char c)
        {
            return c == '-';
        }

        public static bool IsUnderscore(char c)
        {
            return c == '_';
        }

        /// <summary>
        /// Printable ASCII, space (0x20) to '~' (0x7E).
        /// </summary>
        public static bool IsVisibleCharacter(char c)
        {
            return c >= ' ' && c <= '~';
        }

        public static bool IsBackspace(char c)
        {
            return c == 0x08;
        }
        #endregion
    }
}
