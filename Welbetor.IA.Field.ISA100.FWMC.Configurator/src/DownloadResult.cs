/*
 * Shows the outcome of each download stage in a list box, decoded from a 64-bit result word. If
 * the word still holds the initial value that DownloadProgress gives stageResult, it shows a
 * single message instead. The constructor builds the lines with InitMsgList and then shows them
 * with UpdateGUI; the Close button closes the dialog through its DialogResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator {
    /// <summary>
    /// The Download Result Form Class.
    /// </summary>
    public class DownloadResult : Form {
        #region constant big vars
        /// <summary>
        /// Both formats take the 1-based stage number.
        /// </summary>
        private const String successText = "Stage {0} : OK!";
        private const String failedText = "Stage {0} : Failed!";

        #endregion
        #region Public method

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadResult" /> class.
        /// </summary>
        /// <param name="stageResult">The stage result.</param>
        public DownloadResult(ulong stageResult) {
            this.InitializeComponent();
            List<String> msgList = new List<String>();

            this.InitMsgList(stageResult, ref msgList);
            this.UpdateGUI(msgList);
        }

        private void InitMsgList(ulong result, ref List<String> msgList) {
            // An unchanged initial value gives one message in place of seven stage lines.
            if (result == 0x5A5A5A5A5A5A5A5A) {
                msgList.Add(CFGErrorHandler.GetErrorString(907));
            } else {
                // Stage i is read from the lowest bit of byte i-1: the mask starts at bit 0 and
                // shifts by 8 per stage, covering bits 0, 8, …, 48; other bits and the top byte
                // are not examined.
                ulong mask = 0x01;//Stage 1 start

                for (int i = 1; i <= 7; i++) { //result = 64bit, stageresult stage1 ~ stage7
                    String ret = "";
                    // A clear bit reports OK and a set bit reports failure; for example,
                    // 0x0000000000000100 gives stage 2 failed and the other six OK.
                    if ((mask & result) == 0) {
                        ret = String.Format(successText, i.ToString());//stage1~stage7
                    } else {
                        ret = String.Format(failedText, i.ToString());
                    }
                    msgList.Add(ret);
                    mask = mask << 8;
                }
            }
        }

        #endregion
        #region Private method

        private void UpdateGUI(List<String> msgList) {
            // Clearing first leaves the list holding exactly the lines built for this result.
            this.listBoxMsgList.Items.Clear();

            foreach (String msg in msgList) {
                this.listBoxMsgList.Items.Add(msg);
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.listBoxMsgList = new System.Windows.Forms.ListBox();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listBoxMsgList
            // 
            this.listBoxMsgList.ForeColor = System.Drawing.Color.Black;
            this.listBoxMsgList.FormattingEnabled = true;
            this.listBoxMsgList.ItemHeight = 15;
            this.listBoxMsgList.Location = new System.Drawing.Point(30, 24);
            this.listBoxMsgList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listBoxMsgList.Name = "listBoxMsgList";
            this.listBoxMsgList.Size = new System.Drawing.Size(282, 214);
            this.listBoxMsgList.TabIndex = 0;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(215, 255);
            this.buttonClose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(100, 38);
            this.buttonClose.TabIndex = 1;
            this.buttonClose.Text = "Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // DownloadResult
            // 
            this.AcceptButton = this.buttonClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 304);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.listBoxMsgList);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadResult";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download Result";
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        #region private big vars

        private IContainer components;
        private ListBox listBoxMsgList;
        private Button buttonClose;

        #endregion
    }
}
