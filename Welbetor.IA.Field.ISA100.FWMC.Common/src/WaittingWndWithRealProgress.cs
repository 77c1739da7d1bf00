/*
 * Waiting window that polls shared CommonData flags every 200 ms and closes itself once other code
 * sets CommonData.isOperationDone. In percent mode the bar mirrors CommonData.operProgressValue;
 * otherwise it cycles on its own. Closing is refused until the done flag has been seen, and the
 * shared flags are reset just before the window closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    public class WaittingWndWithRealProgress : Form
    {
        private IContainer components;
        private Label label1;
        private ProgressBar progressBar1;
        private Timer timerGetFlag;
        /// <summary>
        /// Step added per tick in non-percent mode; with Maximum 10000 the bar runs 0, 2000, ...,
        /// 10000 and then resets to 0.
        /// </summary>
        int percentValueEvery200ms = 2000;
        bool isNeedToShowPercent = false;
        /// <summary>
        /// Set only once CommonData.isOperationDone is seen; until then WaittingWnd_FormClosing
        /// cancels every close, including the user's.
        /// </summary>
        bool isFinished = false;

        public WaittingWndWithRealProgress()
        {
            InitializeComponent();
        }
        public WaittingWndWithRealProgress(bool isNeedToShowPercent, string customLabel = null)
        {
            InitializeComponent();
            this.isNeedToShowPercent = isNeedToShowPercent;
            // Blocks style shows the real value; Marquee animates whatever Value holds.
            if (isNeedToShowPercent)
            {
                this.progressBar1.Style = ProgressBarStyle.Blocks;
            }
            else
            {
                this.progressBar1.Style = ProgressBarStyle.Marquee;
            }
            if (customLabel != null)
            {
                this.label1.Text = customLabel;
            }
        }
        private void OnTimerGetFlag_Tick(object sender, EventArgs e) 
        {
            if (isNeedToShowPercent)
            {
                if (!isFinished)
                {
                    if (CommonData.isOperationDone)
                    {
                        this.isFinished = true;
                        // Resetting the shared flag and progress before closing keeps the next
                        // waiting window from closing at once.
                        CommonData.isOperationDone = false;
                        CommonData.operProgressValue = 0;
                        this.Close();
                    }
                    else
                    {
                        // operProgressValue has to lie between 0 and the bar's Maximum of 10000.
                        this.progressBar1.Value = CommonData.operProgressValue;
                    }
                }
                else
                {
                    // Already finished: each later tick asks the form to close again.
                    this.Close();
                }
            }
            else
            {
                if (CommonData.isOperationDone)
                {
                    this.isFinished = true;
                    CommonData.isOperationDone = false;
                    CommonData.operProgressValue = 0;
                    this.Close();
                }
                else
                {
                    if (this.progressBar1.Value >= this.progressBar1.Maximum)
                    {
                        this.progressBar1.Value = 0;
                    }
                    else
                    {
                        this.progressBar1.Value = this.progressBar1.Value + percentValueEvery200ms;
                    }
                }
            }
        }

        private void WaittingWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!this.isFinished)
            {
                // Blocks any close, from code or from the user, until the operation has been
                // reported done.
                e.Cancel = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.timerGetFlag = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "Please wait ......";
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.Location = new System.Drawing.Point(26, 51);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.progressBar1.Maximum = 10000;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(362, 21);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar1.TabIndex = 2;
            // 
            // timerGetFlag
            // 
            this.timerGetFlag.Enabled = true;
            this.timerGetFlag.Interval = 200;
            this.timerGetFlag.Tick += new System.EventHandler(this.OnTimerGetFlag_Tick);
            // 
            // WaittingWndWithRealProgress
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 82);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.progressBar1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaittingWndForUploadTrend";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WaittingWnd_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
