/*
 * Tracks a staged download by polling its current stage once a second and reflecting it in a
 * label, a progress bar and an OK button. Each timer tick stops the timer, takes
 * YFGWLock.CommandSemaphore, starts CFGAccessor.GetStageNumberFromDB through BeginInvoke and waits
 * until the callback clears isCommending. The callback sets processNum, getStageFinish and
 * getStageResult, releases the semaphore and passes the return code to CFGErrorHandler. The tick
 * then refreshes the controls from those fields. It restarts the timer only while the query
 * succeeded and the download is unfinished, and closes the dialog on a query error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Welbetor.IA.Field.ISA100.FWMC.Common;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator {
    /// <summary>
    /// The Download Progress Form Class.
    /// </summary>
    public class DownloadProgress : Form {

        #region Public method

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadProgress" /> class.
        /// </summary>
        /// <param name="is410NeedToRestart">if set to <c>[is410 need to restart]</c>.</param>
        /// <param name="accessor">The accessor.</param>
        public DownloadProgress(bool is410NeedToRestart, CFGAccessor accessor) {
            this.InitializeComponent();
            // The label starts with the same base message that every stage line in msgList is
            // built from.
            String msg = CFGErrorHandler.GetErrorString(215);
            labelMsg.Text = msg;
            this.InitMsgList();
            this.is410NeedToRestart = is410NeedToRestart;
            this.accessor = accessor;
        }

        #endregion Public method

        #region Private method

        /// <summary>
        /// Indexes 0–6 hold the stage lines, 7 the success text and 8 the failure text;
        /// UpdateLabelMsgInvoke reads 7 and 8 by position, so the order of these adds must stay.
        /// </summary>
        private void InitMsgList() {
            msgList.Add(String.Format("Stage 1/7. {0}.", CFGErrorHandler.GetErrorString(215)));
            msgList.Add(String.Format("Stage 2/7. {0}.", CFGErrorHandler.GetErrorString(215)));
            msgList.Add(String.Format("Stage 3/7. {0}.", CFGErrorHandler.GetErrorString(215)));
            msgList.Add(String.Format("Stage 4/7. {0}.", CFGErrorHandler.GetErrorString(215)));
            msgList.Add(String.Format("Stage 5/7. {0}.", CFGErrorHandler.GetErrorString(215)));
            msgList.Add(String.Format("Stage 6/7. {0}.", CFGErrorHandler.GetErrorString(215)));
            msgList.Add(String.Format("Stage 7/7. {0}.", CFGErrorHandler.GetErrorString(215)));

            msgList.Add(CFGErrorHandler.GetErrorString(216));//download success
            msgList.Add(CFGErrorHandler.GetErrorString(217));//download fail 

        }

        private void UpdateGUI() {
            this.UpdateBtnOKInvoke();
            this.UpdateLabelMsgInvoke();
            this.UpdateProgressBarInvoke();
        }

        private void UpdateLabelMsgInvoke() {
            // Before the download finishes the label keeps its initial text; only the final
            // outcome replaces it.
            if (this.getStageFinish) {
                if (!this.getStageResult) { //download failed
                    // Integer percentage of stages reached when failure was reported; for example,
                    // processNum 3 gives 100*3/7 = 42. It fills a {0} in the failure text if that
                    // text has one.
                    int processValue = 100 * processNum / totalStageNum;
                    labelMsg.Text = String.Format(msgList[8], processValue.ToString());
                } else {
                    labelMsg.Text = msgList[7];
                }
            }
        }

        private void UpdateBtnOKInvoke() {
            // The button stays disabled until polling has reached a final stage. With ControlBox
            // off, it is the user's way to close the dialog.
            buttonOK.Enabled = getStageFinish;
        }


        private void WindowInvoke() {
            // Runs after a failed stage query. It stops polling and closes the dialog by setting
            // DialogResult, the same result the OK button gives.
            timerProcess.Stop();
            this.DialogResult = DialogResult.OK;
        }

        private void UpdateProgressBarInvoke() {
            if (this.getStageFinish) {
                progressBarProgressView.Value = totalStageNum;
            } else {
                // While running, the bar is one step ahead of the last reported stage, so stage 0
                // fills 1 of 7; the designer's Maximum of 7 matches totalStageNum.
                progressBarProgressView.Value = this.processNum + 1;
            }
        }

        #endregion Private method

        #region GUI EventHandler

        private void OnTimerProcess_Tick(object sender, EventArgs e) {

            // Stopping first keeps a new tick from starting while this one waits for the query.
            timerProcess.Stop();

            isCommending = true;
            isCommendErr = false;

            this.GetStageNumberFromDB_Invoke();
            // Blocks the UI thread in 100 ms steps until GetStageNumberFromDB_GetResult, running
            // on a thread-pool thread, clears isCommending.
            while (isCommending) {
                Thread.Sleep(100);
            }

            this.UpdateGUI();

            // Success and unfinished: poll again in one second. Success and finished: leave the
            // timer off and wait for OK. Error: close at once.
            if (!isCommendErr) {
                if (!getStageFinish) {
                    timerProcess.Start();
                }
            } else {
                this.WindowInvoke();
            }
        }

        private void OnButtonOK_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.OK;
        }

        #endregion GUI EventHandler

        #region Asynchronization method
        /// <summary>
        /// Shaped like CFGAccessor.GetStageNumberFromDB so it can run through
        /// BeginInvoke/EndInvoke. The stage comes back through the ref byte, and the callback
        /// treats a return of 0 as success.
        /// </summary>
        private delegate int GetStageNumberFromDBDelegate(ref byte stage);

        private void GetStageNumberFromDB_Invoke() {
            byte processingStage = 0;

            // The semaphore is taken here and released only in the callback, so it is held for the
            // whole asynchronous query.
            YFGWLock.CommandSemaphore.WaitOne();

            GetStageNumberFromDBDelegate caller = this.accessor.GetStageNumberFromDB;
            // The local processingStage only fills the BeginInvoke argument; the stage actually
            // read comes from EndInvoke. The delegate travels as async state so the callback can
            // end the call on it.
            caller.BeginInvoke(ref processingStage, new AsyncCallback(this.GetStageNumberFromDB_GetResult), caller);
        }

        private void GetStageNumberFromDB_GetResult(IAsyncResult iar) {
            byte processingStage = 0;
            int ret = 0;
            GetStageNumberFromDBDelegate caller = (GetStageNumberFromDBDelegate)iar.AsyncState;

            ret = caller.EndInvoke(ref processingStage, iar);

            if (ret == 0) {
                // A stage value of 0xff ends polling as a failure.
                if (processingStage == 0xff) { //下发失败
                    getStageResult = false;
                    getStageFinish = true;
                } else if ((processingStage == totalStageNum) || (is410NeedToRestart && processingStage == 3)) {//下发成功
                    getStageResult = true;
                    getStageFinish = true;

                    try {
                        accessor.CFGReadStageResult(ref this.stageResult);
                        Logger.Putlog("====download stageResult : " + this.stageResult, LogLevel.Notice);
                    } finally {
                    }
                } else {
                    // Any other stage only advances processNum, and the next tick polls again.
                    this.processNum = processingStage; //每1sec查询更新一次
                }
            } else {
                // A non-zero status leaves the stage fields as they were and makes the tick
                // handler close the dialog.
                isCommendErr = true;
            }

            // isCommending is cleared before the semaphore is released and before the error
            // handler runs, so the waiting tick handler can resume while this callback is still
            // finishing.
            isCommending = false;
            YFGWLock.CommandSemaphore.Release();

            CFGErrorHandler.handle(ret);
        }

        #endregion

        #region private big vars

        /// <summary>
        /// Must match the progress bar's designer Maximum, since UpdateProgressBarInvoke writes
        /// this value to it.
        /// </summary>
        private const int totalStageNum = 7;
        private CFGAccessor accessor;
        private List<String> msgList = new List<String>();
        private bool is410NeedToRestart;

        #endregion

        #region Public vars

        /// <summary>
        /// stage process number
        /// </summary>
        public int processNum;

        /// <summary>
        /// get stage result
        /// </summary>
        public bool getStageResult;

        /// <summary>
        /// get stage Finished
        /// </summary>
        public bool getStageFinish;

        /// <summary>
        /// download stage Result
        /// </summary>
        public ulong stageResult = 0x5A5A5A5A5A5A5A5A;

        #endregion

        #region Private vars

        /// <summary>
        /// Set by the tick handler before the query and cleared by the async callback; it is the
        /// only signal the tick waits on.
        /// </summary>
        private bool isCommending;
        /// <summary>
        /// Reset at each tick and set by the callback when the accessor returns non-zero.
        /// </summary>
        private bool isCommendErr;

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
            this.components = new System.ComponentModel.Container();
            this.labelMsg = new System.Windows.Forms.Label();
            this.progressBarProgressView = new System.Windows.Forms.ProgressBar();
            this.buttonOK = new System.Windows.Forms.Button();
            this.timerProcess = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // labelMsg
            // 
            this.labelMsg.AutoSize = true;
            this.labelMsg.Location = new System.Drawing.Point(30, 36);
            this.labelMsg.Name = "labelMsg";
            this.labelMsg.Size = new System.Drawing.Size(78, 15);
            this.labelMsg.TabIndex = 0;
            this.labelMsg.Text = "Downloading";
            // 
            // progressBarProgressView
            // 
            this.progressBarProgressView.Location = new System.Drawing.Point(30, 85);
            this.progressBarProgressView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBarProgressView.Maximum = 7;
            this.progressBarProgressView.Name = "progressBarProgressView";
            this.progressBarProgressView.Size = new System.Drawing.Size(566, 25);
            this.progressBarProgressView.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(496, 132);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(100, 38);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.OnButtonOK_Click);
            // 
            // timerProcess
            // 
            this.timerProcess.Enabled = true;
            this.timerProcess.Interval = 1000;
            this.timerProcess.Tick += new System.EventHandler(this.OnTimerProcess_Tick);
            // 
            // DownloadProgress
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(641, 180);
            this.ControlBox = false;
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.progressBarProgressView);
            this.Controls.Add(this.labelMsg);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadProgress";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Download Progress";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Windows Form Designer generated code

        private IContainer components;
        private Label labelMsg;
        private ProgressBar progressBarProgressView;
        private Button buttonOK;
        private System.Windows.Forms.Timer timerProcess;
    }
}
