namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using System.Windows;

#if false // BatMsgType is built once, from ISA100.Common.cs; this copy repeats it.
    /// <summary>
    /// Message type
    /// </summary>
    public enum BatMsgType
    {
        /// <summary>
        /// Error
        /// </summary>
        Error,

        /// <summary>
        /// Information
        /// </summary>
        Information,

        /// <summary>
        /// Warning
        /// </summary>
        Warning,

        /// <summary>
        /// Normal
        /// </summary>
        Normal
    }
#endif

    /// <summary>
    /// Battery Message box Class
    /// </summary>
    public static class BatteryMessageBox
    {
        /// <summary>
        /// Window public
        /// </summary>
        private static Window owner;

        /// <summary>
        /// Gets or sets window public
        /// </summary>
        public static Window Owner
        {
            get
            {
                return owner;
            }

            set
            {
                owner = value;
                // Setting the owner also picks where later boxes open: centred on the owner when
                // there is one, otherwise centred on the screen.
                if (owner == null)
                {
                    StartupLocation = WindowStartupLocation.CenterScreen;
                }
                else
                {
                    StartupLocation = WindowStartupLocation.CenterOwner;
                }
            }
        }

        /// <summary>
        /// Gets or sets aCenter Screen
        /// </summary>
        public static WindowStartupLocation StartupLocation { get; set; }

        /// <summary>
        /// Show function
        /// </summary>
        /// <param name="type">Message type</param>
        /// <param name="errCode">Error Code</param>
        /// <param name="owner">owner window</param>
        /// <returns>Message Box result</returns>
        public static MessageBoxResult Show(BatMsgType type, int errCode, Window owner)
        {
            // If anything below throws, the exception is swallowed and the caller gets None.
            // Callers compare the result with OK, so a failed dialog counts as declined.
            MessageBoxResult result = MessageBoxResult.None;
            try
            {
                // This sets the shared static owner, so each call changes the owner and startup
                // location used by every later box.
                Owner = owner;
                string comment = GetErrorStringFromCode(errCode);
                result = ShowCustomMessageBox(type, comment);
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>
        /// Show custom message box.
        /// </summary>
        /// <param name="type">Message type</param>
        /// <param name="comment">Message text</param>
        /// <returns>Message Box result</returns>
        private static MessageBoxResult ShowCustomMessageBox(BatMsgType type, string comment)
        {
            var msgBox = new CustomMessageBox(type, comment);
            msgBox.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            msgBox.MessagBoxOwner = Owner;
            // This overrides the CenterOwner set two lines above, so the location always follows
            // the Owner setter's choice.
            msgBox.WindowStartupLocation = StartupLocation;
            msgBox.ShowDialog();
            return msgBox.result;
        }

        /// <summary>
        /// Get error message from error code.
        /// </summary>
        /// <param name="errorCode">Error Code</param>
        /// <returns>Error string</returns>
        public static string GetErrorStringFromCode(int errorCode)
        {
            // The resource key is "MsgID" followed by the code, for example 918 gives "MsgID918".
            // An unknown code gives null, which shows an empty text.
            string resourceName = string.Format(CultureInfo.InvariantCulture, "MsgID{0}", errorCode);
            return Properties.Resources.ResourceManager.GetString(resourceName);
        }
    }
}
