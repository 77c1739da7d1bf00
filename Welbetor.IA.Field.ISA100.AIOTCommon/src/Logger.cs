/*
 * Static logger that appends lines to a daily-named file in a "log" folder under the application's
 * base directory. Putlog(message, level) drops messages above CurrentLevel, prefixes a level tag
 * and passes the result to Putlog(message). That overload writes either XOR-encoded bytes to a
 * .bin file (the default) or plain text to a .txt file. Before each write, LimitFileSizeAndCount
 * creates the folder if needed, switches to a numbered file when the current one would reach 3 MB,
 * and deletes the oldest files beyond 14.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.ComponentModel;
using System.Globalization;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public class Logger
    {
        public static LogLevel CurrentLevel
        {
            get { return currentLevel; }
            set
            {
                
                // ToolError is the highest level the setter accepts. Since a message is written
                // when its level is at most CurrentLevel, setting ToolError lets the most levels
                // through.
                if (value > LogLevel.ToolError)
                {
                    throw new InvalidEnumArgumentException("Wrong Log Level Set");
                }
                else
                {
                    currentLevel = value;
                }
            }
        }

        public static LogOutType CurrentOutType
        {
            get { return currentOutType; }
            // Only the StrLogName setter picks the file extension, so changing the output type
            // alone keeps writing to the old file name.
            set
            {
                currentOutType = value;
            }
        }

        public static string StrLogPath
        {
            get { return strLogPath; }
        }

        public static string StrLogName
        {
            get { return strLogName; }
            set 
            { 
                // Example: "MyLog" gives "MyLog_yyyyMMdd.bin" in cipher mode, with the date of the
                // process's start. CurrentOutType must be set before this for the extension to
                // match.
                strLogName = value;
                if(currentOutType == LogOutType.Ciphertext)
                    strLogFileName = value + dateTimeOfStarting + @".bin";
                else
                    strLogFileName = value + dateTimeOfStarting + @".txt";
            }
        }

        public static string IrDACommLogFile
        {
            get { return irDACommLogFile; }
        }

        private static LogLevel currentLevel = LogLevel.OFF;
        private static LogOutType currentOutType = LogOutType.Ciphertext;
        private static readonly string strLogPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"log");
        private static string strLogName = @"IWGALog";
        /// <summary>
        /// Fixed once per process, so a run that passes midnight keeps writing under the first
        /// day's name.
        /// </summary>
        private static readonly string dateTimeOfStarting = DateTime.Now.ToString(@"_yyyyMMdd", CultureInfo.InvariantCulture);
        private static string strLogFileName = strLogName + dateTimeOfStarting + @".bin";
        /// <summary>
        /// 3 × 1024 × 1024 = 3,145,728 bytes.
        /// </summary>
        private static readonly int maxSizeOfFile = 3*1024*1024; // size: 3M
        private static readonly int maxCountOfFiles = 14;
        private static readonly string irDACommLogFile = Path.Combine(strLogPath, "ISA100_IRCommLibLog.txt");

        public static void Putlog(string message)
        {
            string datetime = DateTime.Now.ToString(@"yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (currentOutType == LogOutType.Ciphertext)
            {
                // The empty first argument leaves a leading space before the timestamp.
                // GetBinaryFormat adds a line break, encodes the line as UTF-8 and XORs each byte
                // with 0x11.
                byte[] binLog = GetBinaryFormat(String.Format(CultureInfo.InvariantCulture, @"{0} {1} {2}", "", datetime, message), (byte)0x11);
                LimitFileSizeAndCount(binLog.Length, @".bin");
                using (var fs = new FileStream(Path.Combine(strLogPath, strLogFileName), FileMode.Append))
                {
                    fs.Write(binLog, 0, binLog.Length);
                }              
            }
            else
            {
                string txtLog = String.Format(CultureInfo.InvariantCulture, @"{0} {1} {2}", "", datetime, message);
                // The size check counts the line's characters, not its UTF-8 bytes or line break,
                // so a file can go slightly past the limit.
                LimitFileSizeAndCount(txtLog.Length, @".txt");
                using (var sw = File.AppendText(Path.Combine(strLogPath, strLogFileName)))
                {
                    sw.WriteLine(txtLog);
                }
            }
        }

        public static void Putlog(string message, LogLevel level)
        {
            try
            {
                // GetLevelStringFromType throws for levels other than Debug, ToolError and
                // UserOperation. If such a level passes this filter, the catch below drops the
                // message silently.
                if (level <= currentLevel)
                {
                    Logger.Putlog(String.Format(CultureInfo.InvariantCulture, @"{0} {1}", GetLevelStringFromType(level), message));
                }
            }
            catch
            {
                // Only this overload swallows exceptions; calling Putlog(message) directly lets
                // I/O errors reach the caller.
                return;
            }
            finally
            {
            }
        }

        public static void Putlog(string message, LogLevel level, int errorCode)
        {
            Logger.Putlog(String.Format(CultureInfo.InvariantCulture, @"{0} {1}", message, StringFunc.GetErrorStringFromCode(errorCode)), level);
        }

        private static string GetLevelStringFromType(LogLevel level)
        {
            switch (level)
            {
                case LogLevel.Debug:
                    return "<Debug>";
                case LogLevel.ToolError:
                    return "<Error>";
                case LogLevel.UserOperation:
                    return "<UsrOp>";
                default:
                    throw new InvalidEnumArgumentException("bad Log Level");
            }
        }

        private static byte[] GetBinaryFormat(string message, byte key)
        {
            string strBinLog = message + "\r\n";
            byte[] str2Byte = Encoding.UTF8.GetBytes(strBinLog);
            byte[] binLog = new byte[str2Byte.Length];

            for (int i = 0; i < str2Byte.Length; i++)
            {
                // XOR with the same key restores the text: 'A' (0x41) becomes 0x50, and 0x50 ^
                // 0x11 is 0x41 again.
                binLog[i] = (byte)(str2Byte[i] ^ key);
            }           
            return binLog;
        }

        private static void LimitFileSizeAndCount(int logLength, string fileSuffix)
        {
            DirectoryInfo dir = new DirectoryInfo(strLogPath);
            // When the folder is missing, it is created and the checks are skipped; the append
            // that follows creates the file.
            if (!dir.Exists)
            {
                Directory.CreateDirectory(strLogPath);
                return;
            }

            bool isFind = false;
            DirectoryInfo logInfo = new DirectoryInfo(strLogPath);
            FileSystemInfo[] files = logInfo.GetFiles();
            FileInfo[] sortedFiles = new FileInfo[files.Length];

            // Every file in the folder is listed, oldest first by creation time, including the
            // file named by irDACommLogFile and any other file there. All of them count toward the
            // limit and may be deleted.
            var fileList = files.OrderBy(n => n.CreationTime);
            int i = 0;
            foreach (var file in fileList)
            {
                sortedFiles[i] = (FileInfo)file;
                i++;
            }

            int logFileIndex = sortedFiles.Length - 1;
            for (int j = 0; j < sortedFiles.Length; j++)
            {
                // The match uses Name.Contains. If nothing matches, isFind stays false and no
                // rollover happens.
                if (sortedFiles[j].Name.Contains(strLogFileName))
                {
                    logFileIndex = j;
                    isFind = true;
                    break;
                }
            }

            // Rollover example: "IWGALog_yyyyMMdd.bin" splits into 3 parts, so the next name ends
            // "_1.bin". "IWGALog_yyyyMMdd_1.bin" splits into 4, so "_2.bin" follows. A StrLogName
            // containing '_' or '.' gives other part counts, and the name is left unchanged.
            if (isFind && sortedFiles[logFileIndex].Length + logLength >= maxSizeOfFile)
            {
                string[] name = sortedFiles[logFileIndex].Name.Split('_','.');
                int subNum = 0;
                if (name.Length == 3)
                {
                    strLogFileName = strLogName + dateTimeOfStarting + @"_" + (1).ToString(CultureInfo.InvariantCulture) + fileSuffix;
                }
                else if (name.Length == 4)
                {
                    int.TryParse(name[2], out subNum);
                    strLogFileName = strLogName + dateTimeOfStarting + @"_" + (subNum+1).ToString(CultureInfo.InvariantCulture) + fileSuffix;
                }
            }

            //only keep the last maxFileCount log files, other delete
            logInfo = new DirectoryInfo(strLogPath);
            FileSystemInfo[] fileInfo = logInfo.GetFiles();
            if (fileInfo.Length > maxCountOfFiles)
            {
                // The earliest-created entries of sortedFiles are removed so that 14 remain; with
                // 16 files, the two oldest go.
                for (int k = 0; k < fileInfo.Length - maxCountOfFiles; k++)
                {
                    File.Delete(Path.Combine(strLogPath, sortedFiles[k].Name));
                }
            }
        }

        public static void DeleteIrDACommLogFile()
        {
            if (File.Exists(irDACommLogFile))
            {
                File.Delete(irDACommLogFile);
            }
        }
    }
}
