using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    /// <summary>
    /// Lists the messages of a check. For warnings the user accepts them with OK or declines
    /// with Cancel; errors are only shown and the dialog is closed.
    /// </summary>
    public partial class CheckMsgViewWnd : Form
    {
        /// <summary>
        /// Warnings: OK continues, Cancel stops.
        /// </summary>
        public CheckMsgViewWnd(List<string> msgList, CFGCheckMsgType msgType)
            : this(msgList, msgType, false)
        {
        }

        /// <summary>
        /// isError true: the messages are errors, so only a Close button is offered.
        /// </summary>
        public CheckMsgViewWnd(List<string> msgList, CFGCheckMsgType msgType, bool isError)
        {
            InitializeComponent();

            textBoxMsg.Lines = msgList.ToArray();
            labelCaption.Text = GetCaption(msgType, isError);
            if (isError)
            {
                buttonOK.Visible = false;
                buttonCancel.Text = "Close";
            }
        }

        private static string GetCaption(CFGCheckMsgType msgType, bool isError)
        {
            if (isError)
            {
                return "The following errors were found:";
            }
            switch (msgType)
            {
                case CFGCheckMsgType.ForSelectEasyMode:
                    return "The following settings change when Easy mode is selected. Continue?";
                case CFGCheckMsgType.ForDisableHoppingPattern:
                    return "The following settings change when the hopping pattern is disabled. Continue?";
                default:
                    return "The following warnings were found. Continue?";
            }
        }
    }
}
