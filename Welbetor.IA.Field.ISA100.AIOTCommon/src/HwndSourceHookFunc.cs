/*
 * Lets a WPF window ignore mouse and keyboard input while NeedToHook is true. AddHook attaches
 * WndProc to the window's HwndSource and RemoveHook detaches it. WndProc marks matching messages
 * handled so WPF skips them. The window must already have a handle, since HwndSource.FromHwnd
 * returns null before that.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    public static class HwndSourceHookFunc
    {
        private const int WM_NCLBUTTONDOWN = 0xA1;
        private const int WM_NCLBUTTONUP = 0xA2;
        private const int WM_NCLBUTTONDBLCLK = 0xA3;
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_LBUTTONDOWN = 0x201;
        private const int WM_LBUTTONUP = 0x202;
        private const int WM_LBUTTONDBLCLK = 0x203;
        private const int WM_RBUTTONDOWN = 0x204;
        private const int WM_RBUTTONUP = 0x205;
        private const int WM_RBUTTONDBLCLK = 0x206;
        private const int WM_MBUTTONDOWN = 0x207;
        private const int WM_MBUTTONUP = 0x208;
        private const int WM_MBUTTONDBLCLK = 0x209;
        private const int WM_MOUSEWHEEL = 0x20A;
        private const int WM_MOUSEHWHEEL = 0x20E;

        /// <summary>
        /// One static flag is shared by every hooked window, so setting it blocks or frees input on
        /// all of them at once.
        /// </summary>
        public static bool NeedToHook
        {
            get;set;
        }

        public static void AddHook(Window win)
        {
            IntPtr hwnd = new WindowInteropHelper(win).Handle;
            HwndSource hWndSource = HwndSource.FromHwnd(hwnd);
            // subscribe source event
            hWndSource.AddHook(WndProc);
        }

        public static void RemoveHook(Window win)
        {
            IntPtr hwnd = new WindowInteropHelper(win).Handle;
            HwndSource hWndSource = HwndSource.FromHwnd(hwnd);
            // unsubscribe source event
            hWndSource.RemoveHook(WndProc);
        }
        
        /// <summary>
        /// Application event
        /// </summary>
        /// <param name="hwnd"></param>
        /// <param name="msg"></param>
        /// <param name="wParam"></param>
        /// <param name="lParam"></param>
        /// <param name="handled"></param>
        /// <returns></returns>
        private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        { 
            // The ranges cover non-client left-button down, up and double-click (title bar and
            // borders), key down and up, every client mouse-button message and the vertical wheel,
            // plus the horizontal wheel. System-key messages, such as those sent with Alt, fall
            // outside them.
            if ((msg >= WM_NCLBUTTONDOWN && msg <= WM_NCLBUTTONDBLCLK) 
                || (msg >= WM_KEYDOWN && msg <= WM_KEYUP) 
                || (msg >= WM_LBUTTONDOWN && msg <= WM_MOUSEWHEEL) || msg == WM_MOUSEHWHEEL)
            {
                if (NeedToHook)
                {
                    handled = true;
                }
            }
            // Zero is returned in every case; blocking relies only on handled.
            return IntPtr.Zero;
        }
    }
}
