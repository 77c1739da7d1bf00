/*
 * Saves an ActInfo to disk and loads it back. On save, the object is serialized to XML in memory,
 * the resulting byte buffer is passed to a LanrevoCustom_Algorithm's SetPayload, and the buffer is
 * then written to the file. On load, the file bytes are passed to GetPayload before being
 * deserialized. Both methods log any exception and return 0 on success; a failed save returns 909
 * and a failed load returns 830, so callers can tell which operation failed from the code alone.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Reflection;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// 管理Act文件
    /// </summary>
    public class ActFileMgr
    {     
        /// <summary>
        /// Creates outfile, or truncates it if it exists. The bytes written are the buffer as it
        /// stands after SetPayload, and the length is taken from the memory stream before that
        /// call.
        /// </summary>
        public int SaveActFile(ActInfo data, string outfile)
        {
            LanrevoCustom_Algorithm yc = new LanrevoCustom_Algorithm();
            int result = 0;
            try
            {
                using (FileStream fs = new FileStream(outfile, FileMode.Create))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (StreamWriter sw = new StreamWriter(ms))
                        {
                            CommonFileIO.ExportValueToXMLStream(data, sw);
                            int nLength = (int)ms.Length;
                            byte[] buf = new byte[nLength];
                            // Rewinds the memory stream because the writer left its position at
                            // the end, and reading from there would return no bytes.
                            ms.Seek(0, SeekOrigin.Begin);
                            ms.Read(buf, 0, nLength);
                            yc.SetPayload(buf, (uint)nLength);
                            fs.Write(buf, 0, nLength);
                            fs.Close();
                        }                       
                    }
                }
                // Success is reported only after every stream step has finished without throwing.
                result = 0;
            }
            catch (Exception ex)
            {
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
                result = 909;
            }
            return result;
        }
   
        /// <summary>
        /// Sizes one buffer from the file length, reads the whole file into it, runs it through
        /// GetPayload and deserializes an ActInfo from the memory stream. On any exception, data is
        /// set to null, so callers must check for a 0 return before using data.
        /// </summary>
        public int ReadActFile(out ActInfo data, string outfile)
        {
            LanrevoCustom_Algorithm yc = new LanrevoCustom_Algorithm();
            int result = 0;
            try
            {
                using (FileStream fs = new FileStream(outfile, FileMode.Open))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        int nLength = (int)fs.Length;
                        byte[] buf = new byte[nLength];
                        fs.Seek(0, SeekOrigin.Begin);
                        fs.Read(buf, 0, nLength);
                        yc.GetPayload(buf, (uint)nLength);
                        ms.Write(buf, 0, nLength);
                        data = (ActInfo)CommonFileIO.ImportValueFromStream(typeof(ActInfo), ms);
                        fs.Close();

                    }
                }
                result = 0;
            }
            catch (Exception ex)
            {               
                Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
                Logger.Putlog(ex.Message, LogLevel.ERROR);
                Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
                result = 830;
                data = null;
            }
            return result;
        }
    }
}
