/*
 * Appends timestamped lines to the file at StrLogPath combined with StrLogName, opening and
 * closing it on each call. The level overloads write only when the level is at or below
 * CurrentLevel. The two-argument overload swallows every exception, while the one-argument
 * overload lets file errors reach the caller.
 */
using System;
using System.IO;
using System.Globalization;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Log communication data and error status.
    /// </summary>
    public class Logger
    {
        private static LogLevel currentLevel = LogLevel.OFF;
        public static LogLevel CurrentLevel
        {
            get
            {
                return currentLevel;
            }

            set
            {
                // Any level ordered above Debug is rejected, so Debug is the highest level that
                // can be set.
                if (value > LogLevel.Debug)
                {
                    throw new Exception("Wrong Log Level Set");
                }
                currentLevel = value;
            }
        }

        private static string strLogPath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal); //strLogPath = "C:" or "C:\\Users\\UserName\\Documents";
        public static string StrLogPath
        {
            get { return strLogPath; }
            set { strLogPath = value; }
        }

        private static string strLogName = "FWMCLog.txt";
        public static string StrLogName
        {
            get { return strLogName; }
            set
            {
                // The date is fixed when the name is set, so "FWMC" becomes "FWMC_yyyyMMdd.txt"
                // and keeps that name for as long as the program runs. The default name has no
                // date.
                strLogName = value + DateTime.Now.ToString("_yyyyMMdd") + ".txt";
            }
        }

        public static void Putlog(string message)
        {
            string curDateTime = DateTime.Now.ToString();
            using (StreamWriter stream = File.AppendText(Path.Combine(strLogPath, strLogName)))
            {
                // The leading empty argument makes each line start with a space.
                // DateTime.Now.ToString() follows the current culture, while the rest of the line
                // uses the invariant one.
                stream.WriteLine(String.Format(CultureInfo.InvariantCulture, "{0} {1} {2}", "", curDateTime, message));
            }
        }
        public static void Putlog(string message, LogLevel level)
        {
            try
            {
                // A level with no tag, such as OFF, makes GetLevelStringFromType throw, and the
                // catch below drops that message.
                if (level <= currentLevel)
                {
                    Putlog(String.Format(CultureInfo.InvariantCulture, "{0} {1}", GetLevelStringFromType(level), message));
                }
            }
            catch
            {

            }
            finally { }
        }
        public static void Putlog(string message, LogLevel level, int errorCode)
        {
            // Appends the text looked up for errorCode after the message, then logs at the given
            // level.
            Putlog(String.Format(CultureInfo.InvariantCulture, "{0} {1}", message, YFGWErrorHandler.GetErrorStringFromCode(errorCode)), level);
        }

        private static string GetLevelStringFromType(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Debug:
                    {
                        return "<Debug>";
                    }
                case LogLevel.ToolError:
                    {
                        return "<Error>";
                    }
                case LogLevel.UserOperation:
                    {
                        return "<UsrOp>";
                    }
                default:
                    {
                        throw new Exception("bad Log Level");
                    }
            }
        }
    }
}
