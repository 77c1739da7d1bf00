/*
 * Loads the configurator's language text, meaning the menu text and the message list, as soon as
 * an instance is constructed. The text is read from an XML file when one exists and otherwise from
 * an embedded resource copy. The constructor then rewrites each message through
 * CommonAlgorithm.InsertReturnInString. It hands the finished list to both CFGErrorHandler and
 * YFGWErrorHandler, so both receive the processed messages rather than the raw ones.
 */
using System.Text;
using System.IO;
using System.Deployment.Application;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    internal class CFGLangReader
    {
        #region Properties

        private LanguageTextData languageText;

        public LanguageTextData LanguageText
        {
            get { return languageText; }
        }

        #endregion

        #region Constructor

        public CFGLangReader()
        {
            GetLanguageSetting();
            // Each entry is read, rewritten and stored back by index, so the list holds the
            // processed text before it is passed to the error handlers below.
            for (int i = 0; i < LanguageText.msgList.Count; i++)
            {
                msgDef tmpMsg = LanguageText.msgList[i];
                tmpMsg.Msg = CommonAlgorithm.InsertReturnInString(tmpMsg.Msg);
                LanguageText.msgList[i] = tmpMsg;
            }
            CFGErrorHandler.SetErrorMsgList(LanguageText.msgList);
            YFGWErrorHandler.SetErrorMsgList(LanguageText.msgList);
        }
        #endregion

        private void GetLanguageSetting()
        {
            // This first instance only supplies its type to the importers below; it is then
            // replaced by the imported object.
            this.languageText = new LanguageTextData();

            string path;
            // Under ClickOnce deployment the file is read from the root of C:. Otherwise it is
            // read from the folder of the exe. If no file exists, the embedded resource copy is
            // used.
            if (ApplicationDeployment.IsNetworkDeployed)
            {
                string tfolder = Path.Combine("c:\\", "CFGLanguageText.xml");
                path = tfolder;
            }
            else
            { path = Path.Combine(System.Windows.Forms.Application.StartupPath, "CFGLanguageText.xml"); }
            if (File.Exists(path))
            {
                this.languageText = (LanguageTextData)CommonFileIO.ImportValueFromXML(this.languageText.GetType(), path);
            }
            else
            {
                // The resource string is turned into bytes with Encoding.Default, the system ANSI
                // code page, and then parsed the same way as the file.
                Stream stream = new MemoryStream(Encoding.Default.GetBytes(Properties.Resources.CFGLanguageText));
                this.languageText = (LanguageTextData)CommonFileIO.ImportValueFromStream(this.languageText.GetType(), stream);
            }
        }
    }
}
