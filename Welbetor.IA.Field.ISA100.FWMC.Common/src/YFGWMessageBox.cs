using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Kind of message shown by YFGWMessageBox. The kind fixes the icon and the buttons; the
    /// other spellings the callers use are aliases.
    /// </summary>
    public enum MessageType : byte
    {
        /// <summary>Information icon, OK button.</summary>
        Information = 0,
        /// <summary>Warning icon, OK and Cancel buttons (the caller may go on or stop).</summary>
        Warning = 1,
        /// <summary>Error icon, OK button.</summary>
        Error = 2,
        /// <summary>Error icon, OK button, for a fault that ends the operation.</summary>
        Critical = 3,
        /// <summary>Question icon, OK and Cancel buttons.</summary>
        Question = 4,
        /// <summary>Warning icon, OK and Cancel buttons, before an operation that cannot be undone.</summary>
        Alert = 5,

        INFORMATION = Information,
        RESULT = Information,
        WARNING = Warning,
        ERROR = Error,
        error = Error,
        CRITICAL = Critical,
        QUESTION = Question,
        QUESTION_OK_CANCEL = Question,
        OKCANCEL = Question,
        Confirm = Question,
        confirm = Question,
    }

    /// <summary>
    /// Windows Forms message box of both programs. Returns the button the user pressed.
    /// </summary>
    public static class YFGWMessageBox
    {
        private const string DefaultTitle = "FWMC";

        public static DialogResult Show(MessageType type, string comment)
        {
            return Show(type, comment, DefaultTitle);
        }

        public static DialogResult Show(MessageType type, string comment, string title)
        {
            MessageBoxButtons buttons = MessageBoxButtons.OK;
            MessageBoxIcon icon = MessageBoxIcon.Information;
            switch (type)
            {
                case MessageType.Warning:
                    buttons = MessageBoxButtons.OKCancel;
                    icon = MessageBoxIcon.Warning;
                    break;
                case MessageType.Error:
                case MessageType.Critical:
                    icon = MessageBoxIcon.Error;
                    break;
                case MessageType.Question:
                    buttons = MessageBoxButtons.OKCancel;
                    icon = MessageBoxIcon.Question;
                    break;
                case MessageType.Alert:
                    buttons = MessageBoxButtons.OKCancel;
                    icon = MessageBoxIcon.Warning;
                    break;
            }

            Logger.Putlog(string.Format("MessageBox({0}): {1}", type, comment), LogLevel.UserOperation);
            return MessageBox.Show(comment, title, buttons, icon);
        }
    }
}
