/*
 * Shows a wait window on a separate thread while holding the shared command semaphore; each
 * AddWaitingWnd call must be matched by DeleteWaitingWnd, which releases it.
 */
using Welbetor.IA.Field.ISA100.FWMC.Common;
using System.Threading;

namespace Welbetor.IA.Field.ISA100.FWMC.Configurator
{
    internal class CFGWaitWnd
    {

        /// <summary>
        /// Add wait window
        /// </summary>
        public static void AddWaitingWnd()
        {
             // Blocks until the command semaphore is free.
             YFGWLock.CommandSemaphore.WaitOne();
            Thread loadingThread = new Thread(ShowWaitWnd);
            loadingThread.Priority = ThreadPriority.Highest;
            loadingThread.Start();
            Thread.Sleep(100);
        }


        /// <summary>
        /// Delete wait window
        /// </summary>
        public static void DeleteWaitingWnd()
        {
             YFGWLock.CommandSemaphore.Release();
        }

        /// <summary>
        /// Display wait window
        /// </summary>
        private static void ShowWaitWnd()
        {
            WaittingWnd waitForm = new WaittingWnd();
            // ShowDialog blocks this background thread until the window closes.
            waitForm.ShowDialog();
        }
    }
}
