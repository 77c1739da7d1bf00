/*
 * Checks typed or pasted text against small ASCII character sets: letters, digits, '-', '_', '.',
 * and the printable range from space to '~'. The string checks accept a non-empty string only when
 * each character passes the matching char test. The KeyPressEventArgs methods test one Windows
 * Forms key character. InputCheckFuncForWPF applies similar sets to WPF key events, judging the
 * physical key and Shift rather than the character produced.
 */
using System;
using System.Reflection;
using System.Globalization;
using System.Windows.Input;

using System.Windows;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class InputCheckFunc
    {
        /// <summary>
        /// The clipboard text is upper-cased first, so lower-case ASCII letters pass, while an
        /// accented letter stays outside A–Z and fails. An empty clipboard returns true because the
        /// loop never runs, unlike the string checks below. Any exception from the clipboard is
        /// logged and gives false.
        /// </summary>
        public static bool checkClipBoard()
        {
            try
            {
                foreach (var character in Clipboard.GetText().ToUpperInvariant().ToCharArray())
                {
                    if (character >= 'A' && character <= 'Z'
                        || character >= '0' && character <= '9'
                        || character == '-'
                        || character == '_')
                    {
                        continue;
                    }
                    else
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodInfo.GetCurrentMethod(), LogLevel.ToolError);
                Logger.Putlog(ex.Message, LogLevel.ToolError);
                Logger.Putlog(ex.StackTrace, LogLevel.ToolError);
                return false;
            }
        }

        /// <summary>
        /// Null or empty gives false. "Tag_01-A" passes; "Tag 01" fails on the space.
        /// </summary>
        public static bool DevTagCheck(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                foreach (var c in text)
                {
                    if (IsNumber(c) || IsLetter(c) || IsMinusOrDash(c) || IsUnderscore(c))
                        continue;
                    else
                        return false;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Only the character set is checked, not the form: "-80" passes, and so does "8--0".
        /// </summary>
        public static bool AlertRSSICheck(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                
                foreach (var c in text)
                {
                    
                    if (IsNumber(c) || IsMinusOrDash(c))
                        continue;
                    else
                        return false;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Same rule as DevTagCheck: ASCII letters, digits, '-' and '_'.
        /// </summary>
        public static bool UserNameCheck(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                foreach (var c in text)
                {
                    if (IsNumber(c) || IsLetter(c) || IsMinusOrDash(c)  || IsUnderscore(c))
                        continue;
                    else
                        return false;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Any printable ASCII character passes, space included. Tabs, line breaks, non-ASCII
        /// characters and an empty string give false.
        /// </summary>
        public static bool PwdCheck(string text)
        {
            if (IsVisibleCharacter(text))
                return true;
            else
                return false;
        }

        /// <summary>
        /// Only '0' to '9' count, so signs, decimal points and non-ASCII digits fail.
        /// </summary>
        public static bool IsNumber(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                foreach (var c in text)
                {
                    if (IsNumber(c))
                        continue;
                    else
                        return false;
                }
                return true;
            }
            else
                return false;
        }

        public static bool IsNumber(char c)
        {
            if (c >= '0' && c <= '9')
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsLetter(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                foreach (var c in text)
                {
                    if (IsLetter(c))
                        continue;
                    else
                        return false;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// ASCII only, unlike char.IsLetter, so 'é' is rejected.
        /// </summary>
        public static bool IsLetter(char c)
        {
            if ( (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsDot(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                foreach (var c in text)
                {
                    if (IsDot(c))
                        continue;
                    else
                        return false;
                }
                return true;
            }
            else
                return false;
        }

        public static bool IsDot(char c)
        {
            if (c == '.')
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsMinusOrDash(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                foreach (var c in text)
                {
                    if (IsMinusOrDash(c))
                        continue;
                    else
                        return false;
                }
                return true;
            }
            else
                return false;
        }

        public static bool IsMinusOrDash(char c)
        {
            if (c == '-')
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        public static bool IsUnderscore(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                foreach (var c in text)
                {
                    if (IsUnderscore(c))
                        continue;
                    else
                        return false;
                }
                return true;
            }
            else
                return false;
        }

        public static bool IsUnderscore(char c)
        {
            if (c == '_')
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        
        public static bool IsVisibleCharacter(string text)
        {
            if (!String.IsNullOrEmpty(text))
            {
                foreach (var c in text)
                {
                    if (IsVisibleCharacter(c))
                        continue;
                    else
                        return false;
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// ' ' is 0x20 and '~' is 0x7E, which bound the printable ASCII range.
        /// </summary>
        public static bool IsVisibleCharacter(char c)
        {
            if (c >= ' ' && c <= '~')
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// KeyPress reports backspace as the character 0x08.
        /// </summary>
        public static bool IsBackspace(char c)
        {
            if (c == 0x08)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns false only for the user "admin" with the password "!admin", both compared
        /// ignoring case, so "ADMIN" with "!Admin" is refused too. Every other pair, null included,
        /// returns true.
        /// </summary>
        public static bool ValidUserAndPasswd(string user, string pw)
        {
            if (String.Compare( user, "admin", true, CultureInfo.InvariantCulture) == 0 &&
                String.Compare(pw, "!admin", true, CultureInfo.InvariantCulture) == 0) {
                return false;
            }
            return true;
        }
        #region Windows Forms key press checks
        // Each returns false for a key its rule rejects (the caller then sets e.Handled = true);
        // backspace is always accepted.

        public static bool UserNameCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsNumber(e.KeyChar) || IsLetter(e.KeyChar) || IsMinusOrDash(e.KeyChar) || IsUnderscore(e.KeyChar);
        }

        public static bool DevTagCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsNumber(e.KeyChar) || IsLetter(e.KeyChar) || IsMinusOrDash(e.KeyChar) || IsUnderscore(e.KeyChar);
        }

        public static bool PassWordCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsVisibleCharacter(e.KeyChar);
        }

        public static bool CommentCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsVisibleCharacter(e.KeyChar);
        }

        public static bool DescriptionCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsVisibleCharacter(e.KeyChar);
        }

        /// <summary>
        /// Shared by the alert PER, battery, stale limit, publication loss, interval and latency
        /// checks below, so changing it changes all of them.
        /// </summary>
        public static bool NumberCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsNumber(e.KeyChar);
        }

        /// <summary>
        /// RSSI thresholds are negative: digits and '-' (as AlertRSSICheck(string)).
        /// </summary>
        public static bool AlertRSSICheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return IsBackspace(e.KeyChar) || IsNumber(e.KeyChar) || IsMinusOrDash(e.KeyChar);
        }

        public static bool AlertPERCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return NumberCheck(sender, e);
        }

        public static bool AlertBatteryCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return NumberCheck(sender, e);
        }

        /// <summary>
        /// A publication period is a whole number of seconds or 0.5: digits and '.'.
        /// </summary>
        public static bool PublicationPeriodCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Dots are accepted any number of times, so this keystroke filter alone lets "1..5"
            // through.
            return IsBackspace(e.KeyChar) || IsNumber(e.KeyChar) || IsDot(e.KeyChar);
        }

        public static bool StaleLimitCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return NumberCheck(sender, e);
        }

        public static bool PublicationLossCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return NumberCheck(sender, e);
        }

        public static bool IntervalCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return NumberCheck(sender, e);
        }

        public static bool LatencyCheck(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            return NumberCheck(sender, e);
        }
        #endregion
    }

    /// <summary>
    /// The WPF key handlers and key tests (System.Windows.Input.KeyEventArgs). They stand apart
    /// from InputCheckFunc so that the Windows Forms programs can call its string, char and
    /// KeyPressEventArgs checks without loading WPF (Mono binds a call against every overload of
    /// the name, and has no PresentationCore).
    /// </summary>
    public class InputCheckFuncForWPF
    {
        /// <summary>
        /// Unlike the other checks, this one sets e.Handled itself: true stops the key and false
        /// lets it through. Editing and navigation keys pass along with the allowed characters, and
        /// letters pass with or without Shift.
        /// </summary>
        public static void DevTagCheck(object sender, KeyEventArgs e)
        {
            if (IsNumber(e)
                || IsLetter(e)
                || IsMinusOrDash(e)
                || IsUnderscore(e)
                || e.Key == Key.Back
                || e.Key == Key.Delete
                || e.Key == Key.Enter
                || e.Key == Key.Tab
                || e.Key == Key.Home
                || e.Key == Key.End
                || e.Key == Key.Left
                || e.Key == Key.Right)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Returns a result instead of setting e.Handled. Backspace gives false here because
        /// IsVisibleCharacter does not list it.
        /// </summary>
        public static bool PwdCheck(object sender, KeyEventArgs e)
        {
            if(IsVisibleCharacter(e))
                return true;
            else
                return false;
        }

        public static bool IsNumber(KeyEventArgs e)
        {
            // Top-row digits count only when the modifiers are not exactly Shift. Shift+D2 is
            // rejected, but Ctrl+Shift+D2 passes because the test compares for equality. Numpad
            // digits pass under any modifiers.
            if (((int)e.Key >= (int)Key.NumPad0 && (int)e.Key <= (int)Key.NumPad9)
                || ((int)e.Key >= (int)Key.D0 && (int)e.Key <= (int)Key.D9 && e.KeyboardDevice.Modifiers != ModifierKeys.Shift)
               )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsLetter(KeyEventArgs e)
        {
            if (((int)e.Key >= (int)Key.A && (int)e.Key <= (int)Key.Z))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsDot(KeyEventArgs e)
        {
            // The numpad Decimal key always counts; the main-row period counts unless Shift alone
            // is held.
            if (e.Key == Key.Decimal
                || (e.Key == Key.OemPeriod && e.KeyboardDevice.Modifiers != ModifierKeys.Shift)
               )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsMinusOrDash(KeyEventArgs e)
        {
            // The same OemMinus key with exactly Shift held is the underscore, which IsUnderscore
            // tests.
            if (e.Key == Key.Subtract
                || (e.Key == Key.OemMinus && e.KeyboardDevice.Modifiers != ModifierKeys.Shift)
               )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsUnderscore(KeyEventArgs e)
        {
            if (e.Key == Key.OemMinus
                && e.KeyboardDevice.Modifiers == ModifierKeys.Shift)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The key decides, not the modifiers, so shifted symbols on these keys also pass.
        /// Key.Space is not listed, so space gives false here even though IsVisibleCharacter(char)
        /// accepts it.
        /// </summary>
        public static bool IsVisibleCharacter(KeyEventArgs e)
        {
            // Numpad
            if (((int)e.Key >= (int)Key.NumPad0 && (int)e.Key <= (int)Key.NumPad9)
                || (e.Key == Key.Divide || e.Key == Key.Multiply || e.Key == Key.Subtract || e.Key == Key.Add || e.Key == Key.Decimal)
                || ((int)e.Key >= (int)Key.D0 && (int)e.Key <= (int)Key.D9) 
                || ((int)e.Key >= (int)Key.A && (int)e.Key <= (int)Key.Z)
                || (e.Key == Key.Oem3 || e.Key == Key.OemMinus || e.Key == Key.OemPlus || e.Key == Key.Oem4 || e.Key == Key.Oem6 || e.Key == Key.Oem5 || e.Key == Key.Oem1 || e.Key == Key.Oem7
                    || e.Key == Key.OemComma || e.Key == Key.OemPeriod || e.Key == Key.Oem2)
               )
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsBackspace(KeyEventArgs e)
        {
            if (e.Key == Key.Back)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
