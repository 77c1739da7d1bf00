/*
 * Loads the UI language text once, during construction, and hands it to the error and log
 * handlers. GetLanguageSetting reads an external MNTLanguageText.xml when that file exists and
 * otherwise the copy embedded as a resource. The constructor then passes every message through
 * CommonAlgorithm.InsertReturnInString before giving the message list to MNTErrorHandler and
 * YFGWErrorHandler and the log list to LogHandler, so the handlers get the processed text.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Deployment.Application;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Monitor
{
    class MNTLangReader
    {
        private LanguageTextData languageText;
        public LanguageTextData LanguageText
        {
            get { return languageText; }
        }
        public MNTLangReader()
        {
            GetLanguageSetting();            
            // Each element is copied out, changed and stored back by index, which keeps the change
            // even if msgDef is a value type.
            for (int i = 0; i < LanguageText.msgList.Count; i++)
            {
                msgDef tmpMessage = LanguageText.msgList[i];
                tmpMessage.Msg = CommonAlgorithm.InsertReturnInString(tmpMessage.Msg);
                LanguageText.msgList[i] = tmpMessage;
            }
            MNTErrorHandler.SetErrorMsgList(LanguageText.msgList);
            YFGWErrorHandler.SetErrorMsgList(LanguageText.msgList);
            LogHandler.SetErrorMsgList(languageText.logList);
        } 

        private void GetLanguageSetting()
        {
            languageText = new LanguageTextData();
            String filePath;
            // A ClickOnce install looks for the override file at a fixed root path. Otherwise it
            // is the file beside the executable.
            if (ApplicationDeployment.IsNetworkDeployed)
            {//click once installed, the config file is not in exe folder
                filePath = Path.Combine("c:\\", "MNTLanguageText.xml");
            }
            else
            {
                filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MNTLanguageText.xml");
            }
            // An external file takes precedence over the built-in text.
            if (File.Exists(filePath))
            {
                languageText = (LanguageTextData)CommonFileIO.ImportValueFromXML(languageText.GetType(), filePath);
                
            }
            else
            {
                // The resource is a string, so it is encoded with the system default encoding into
                // a stream for the same importer to read.
                Stream languageStream = new MemoryStream(System.Text.Encoding.Default.GetBytes(Monitor.Properties.Resources.MNTLanguageText));
                languageText = (LanguageTextData)CommonFileIO.ImportValueFromStream(languageText.GetType(), languageStream);
            }
        }        
    }
}
