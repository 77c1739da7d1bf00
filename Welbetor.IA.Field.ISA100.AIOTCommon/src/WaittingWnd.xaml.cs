/*
 * A busy window polls every 100 ms for an operation to end and refuses to close until it sees
 * that. Completion is detected either by consuming the shared CommonData.IsOperationDone flag or
 * by briefly acquiring and releasing YFGWLock.CommandSemaphore. Without percent display, the bar
 * is indeterminate and stepped in a loop. With percent display, the bar mirrors
 * CommonData.OperProgressValue, which is reset to 0 on completion. The Closing handler cancels
 * every close attempted before isFinished is set, so only the tick handlers can end the window.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.ComponentModel;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Interaction logic for WaittingWnd.xaml
    /// </summary>
    public partial class WaittingWnd : Window
    {
        private Boolean isNeedToShowPercent = false;
        /// <summary>
        /// Amount added to the bar's Value on each stepping tick, which fires every 100 ms.
        /// </summary>
        private int percentValueEvery200ms = 2000;
        private Boolean isFinished = false;
        private DispatcherTimer closingTimer;
        /// <summary>
        /// Chooses the completion test in IsOperationDone: the shared flag when true, the command
        /// semaphore when false.
        /// </summary>
        private Boolean closeAccordingToFlag = false;

        public WaittingWnd(Boolean closeAccordingToFlag = false, Boolean isNeedToShowPercent = false, int percentValueEvery200ms = 2000)
        {
            InitializeComponent();
            this.closeAccordingToFlag = closeAccordingToFlag;

            this.closingTimer = new DispatcherTimer();
            this.closingTimer.Interval = TimeSpan.FromMilliseconds(100); //Trigger every 0.1 sec

            this.isNeedToShowPercent = isNeedToShowPercent;
            if (this.isNeedToShowPercent)
            {
                this.progressBar.IsIndeterminate = false;
                this.percentValueEvery200ms = percentValueEvery200ms;
                // Only one tick handler is attached, fixed at construction by isNeedToShowPercent.
                closingTimer.Tick += new EventHandler(CloingTimerWithRealProgress_Tick);
            }
            else
            {
                this.progressBar.IsIndeterminate = true;
                closingTimer.Tick += new EventHandler(CloingTimer_Tick);
            }

            this.closingTimer.Start();
        }

        private Boolean IsOperationDone()
        {
            Boolean isDone = false;
            if (this.closeAccordingToFlag)
            {
                // Reading the flag also clears it, so one completion is reported to only one
                // poller.
                if (CommonData.IsOperationDone)
                {
                    CommonData.IsOperationDone = false; //Reset to false.
                    isDone = true;
                }
            }
            else if (YFGWLock.CommandSemaphore.WaitOne(100, true))
            {
                YFGWLock.CommandSemaphore.Release();
                isDone = true;
            }
            return isDone;
        }

        private void CloingTimer_Tick(object sender, EventArgs e)
        {
            if (this.isNeedToShowPercent)
            {
                this.UpdateGUIForDownload410Firmware();
                return;
            }

            if (this.IsOperationDone())
            {
                // Stopping the timer first keeps further ticks from polling after the window
                // begins closing. isFinished must be set before Close, or the Closing handler
                // cancels it.
                this.closingTimer.Stop();
                this.isFinished = true;
                this.Close();
            }
            else
            {
                // Loops the bar: for example, with Maximum 100 and step 20 it runs 0, 20, …, 100
                // and then jumps back to 0.
                if (this.progressBar.Value >= this.progressBar.Maximum)
                {
                    this.progressBar.Value = 0;
                }
                else
                {
                    this.progressBar.Value = this.progressBar.Value + this.percentValueEvery200ms;
                }
            }
        }

        private void CloingTimerWithRealProgress_Tick(object sender, EventArgs e)
        {
            if (this.isNeedToShowPercent)
            {
                if (!this.isFinished) //Not finisned
                {
                    if (this.IsOperationDone())
                    {
                        /*Get operation result finished.*/
                        this.isFinished = true;
                        // Clears the shared progress so the next window's bar starts empty.
                        CommonData.OperProgressValue = 0;
                        this.Close();
                    }
                    else
                    {
                        /*Not finished.*/
                        this.progressBar.Value = CommonData.OperProgressValue;
                    }
                }
                else
                {
                    this.Close(); //Close window when download 410 firmware finished.
                }
            }
            else
            {
                if (this.IsOperationDone())
                {
                    /*Get operation result finished.*/
                    this.isFinished = true;
                    CommonData.OperProgressValue = 0;
                    this.Close();
                }
                else
                {
                    if (this.progressBar.Value >= this.progressBar.Maximum)
                    {
                        this.progressBar.Value = 0;
                    }
                    else
                    {
                        this.progressBar.Value = this.progressBar.Value + this.percentValueEvery200ms;
                    }
                }
            }
        }

        private void UpdateGUIForDownload410Firmware()
        {
            if (!this.isFinished) //Not finisned
            {
                if (this.IsOperationDone()) //Get operation result finished.
                {
                    this.isFinished = true;
                }
                else    //Not finished.
                {
                    // The bar only creeps and never fills before completion. With Maximum 10000
                    // and step 2000 it goes 0, 2000, 4000, 6000, 8000 and then stays there, since
                    // 10000 is not below 9800.
                    if (this.progressBar.Value +
                        this.percentValueEvery200ms <
                        (this.progressBar.Maximum - 200))
                    {
                        this.progressBar.Value = this.progressBar.Value + this.percentValueEvery200ms;
                    }
                }
            }
            else
            {
                // Closing happens one tick after completion is seen, since isFinished is set on
                // the earlier tick.
                this.Close(); //Close window when download 410 firmware finished.
            }
        }

        private void WaittingWindow_Closing(object sender, CancelEventArgs e)
        {
            if (!this.isFinished)
            {
                e.Cancel = true; // Cancel closing if not finished
            }
        }

        private void TitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // The window is dragged only while the left button is held over the title bar.
                DragMove();
            }
        }

        private void WaittingWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.Topmost = false;
        }
    }
}
