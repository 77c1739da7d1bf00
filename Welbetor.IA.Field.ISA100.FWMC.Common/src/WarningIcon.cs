/*
 * A small control that blinks a warning picture and attaches a tooltip message to it. Set(int)
 * starts the 300 ms blink timer only when no warning is active, but it always updates the message.
 * Each tick toggles the picture until 7 toggles have run, which leaves it visible, then stops the
 * timer. Clear hides the picture and resets the state so the next Set blinks again.
 */
using System;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public partial class WarningIcon : UserControl
    {
        private Timer warningTimer;
        private int flickTimes;
        private bool isInWarning;
        private int flickInterval = 300;
        private int flickMaxTimes = 7;
        private string warningMsg = "";

        /// <summary>
        /// Message ids of the warnings a form sets on its fields (Set(int)).
        /// </summary>
        public static class ErrorType
        {
            /// <summary>
            /// These constants alias ErrCode values that callers pass to Set(int).
            /// </summary>
            public const int Body_UnicodeError = ErrCode.ErrCodeInvalidCharacter102;
        }

        public static class AlertType
        {
            public const int ERROR = ErrCode.ErrCodeAlertValueInputError108;
        }
        /// <summary>
        /// Default constructor. 
        /// </summary>
        public WarningIcon()
        {
            InitializeComponent();
            warningTimer = new Timer();
            warningTimer.Tick += new EventHandler(warningTimer_Tick);
            warningTimer.Interval = flickInterval;
            warningTimer.Enabled = false;
            isInWarning = false;

            pictureBox.Visible = false;
        }

        /// <summary>
        /// Timer event for display warning icon. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void warningTimer_Tick(object sender, EventArgs e)
        {
            // The picture starts hidden, so after 7 toggles it is visible, and the following tick
            // only stops the timer.
            if (flickTimes < flickMaxTimes)
            {
                if (pictureBox.Visible)
                    pictureBox.Visible = false;
                else
                    pictureBox.Visible = true;
                flickTimes++;
            }
            else
            {
                flickTimes = 0;
                warningTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Clear warning. 
        /// </summary>
        public void Clear()
        {
            isInWarning = false;
            warningTimer.Enabled = false;
            flickTimes = 0;
            pictureBox.Visible = false;
        }

        /// <summary>
        /// Start the warning flicker. 
        /// </summary>
        private void Set()
        {
            // While a warning is active, a second Set does not restart the blinking.
            if (!isInWarning)
            {
                isInWarning = true;
                pictureBox.Visible = false;
                warningTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Set warning with hint message. 
        /// </summary>
        /// <param name="errorCode"></param>
        public void Set(int errorCode)
        {
            Set();
            // The message is replaced on every call, even when the blinking is not restarted.
            warningMsg = YFGWErrorHandler.GetErrorStringFromCode(errorCode);
            warningHint.SetToolTip(pictureBox, warningMsg);
        }
    }
}
