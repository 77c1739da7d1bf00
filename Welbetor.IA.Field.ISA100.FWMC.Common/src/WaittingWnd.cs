/*
 * A wait dialog that polls the shared command semaphore on a timer and closes once the semaphore
 * can be taken. Each attempt to close is cancelled until isFinished is set. In marquee mode a
 * successful poll closes the dialog at once. In percent mode a success only sets isFinished, the
 * next tick closes the dialog, and until then the bar moves forward by a fixed step.
 */
using System;
using System.Windows.Forms;
using System.Threading;

namespace Welbetor.IA.Field.ISA100.FWMC.Common
{
    /// <summary>
    /// Form of waitting window for command execution;
    /// </summary>
    public partial class WaittingWnd : Form
    {
        private bool isNeedToShowPercent;
        private bool isFinished;
        /// <summary>
        /// The step added to the bar each tick. The constructor without a percent flag, or with it
        /// false, keeps 2000.
        /// </summary>
        private int percentValueEvery200ms = 2000;

        /// <summary>
        /// Default constructor. //only for marquee
        /// </summary>
        public WaittingWnd()
        {
            InitializeComponent();
        }
        public WaittingWnd(bool isNeedToShowPercent,int percentValueEvery200ms)
        {
            InitializeComponent();
            this.isNeedToShowPercent = isNeedToShowPercent;
            if (isNeedToShowPercent)//
            {
                progressBar1.Style = ProgressBarStyle.Blocks;
                this.percentValueEvery200ms = percentValueEvery200ms;
            }
            else
            {
                progressBar1.Style = ProgressBarStyle.Marquee;
            }
        }

        /// <summary>
        /// Timer event for checking whethe get command control semaphore.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimerGetSemaphore_Tick(object sender, EventArgs e)
        {
            // The designer sets no Interval, so the Windows Forms default of 100 ms applies
            // between ticks.
            if (isNeedToShowPercent)
            {
                UpdateGUIForDownload410Firmware();
            }
            else
            {
                // The semaphore is taken for up to 100 ms and released at once. It only shows that
                // the running command has freed it.
                if (YFGWLock.CommandSemaphore.WaitOne(100, true))
                {
                    isFinished = true;
                    YFGWLock.CommandSemaphore.Release();
                    Close();
                }
                else
                {
                    // With step 2000 and Maximum 10000, the value goes 0, 2000, … 10000, and the
                    // next tick sets it back to 0.
                    if (progressBar1.Value < progressBar1.Maximum)
                    {
                        progressBar1.Value += percentValueEvery200ms;
                    }
                    else
                    {
                        progressBar1.Value = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Progress update for download firmware.
        /// </summary>
        private void UpdateGUIForDownload410Firmware()
        {
            if (isFinished == false)
            {
                if (YFGWLock.CommandSemaphore.WaitOne(100, true))
                {
                    isFinished = true;
                    YFGWLock.CommandSemaphore.Release();
                }
                else
                {
                    // The bar stops short of Maximum - 200. With step 500, it rises from 9000 to
                    // 9500 and then stays there, because 10000 is not below 9800.
                    if ((progressBar1.Value + percentValueEvery200ms) < (progressBar1.Maximum - 200))
                    {
                        progressBar1.Value += percentValueEvery200ms;
                    }
                }
            }
            else
            {
                // Closing on the tick after isFinished is set lets the last state of the bar show
                // for one more tick.
                Close(); 
            }
        }

        /// <summary>
        /// FormClosing event can cancell the form close function.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void WaittingWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Until the semaphore has been seen free, every close is cancelled, including the
            // user's.
            if (!isFinished)
            {
                e.Cancel = true;
            }
        }
    }
}
