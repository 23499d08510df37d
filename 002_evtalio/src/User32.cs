/*
 * Win32 user32.dll imports for scroll-bar position and window messaging, plus the message
 * constants used with them.
 */
using System;
using System.Runtime.InteropServices;

using System.Windows.Forms;


namespace evtalio
{
    class User32
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetScrollPos(IntPtr hWnd, Orientation nBar);

        

        [DllImport("user32.dll")]
        public static extern int SetScrollPos(IntPtr hWnd, Orientation nBar, int nPos, bool bRedraw);

        public const int WM_VSCROLL = 0x115;

        /// <summary>
        /// Queues the message and returns without waiting, unlike SendMessage.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool PostMessageA(IntPtr hWnd, uint msg, int wParam, int lParam);

    }

    /// <summary>
    /// The messages the editor sends around a redraw (used on Windows only, like User32).
    /// </summary>
    class Win32
    {
        /// <summary>
        /// With wParam 0 a window stops redrawing, and 1 turns it back on.
        /// </summary>
        public const int WM_SETREDRAW = 0x000B;
        public const int WM_VSCROLL = User32.WM_VSCROLL;
        /// <summary>
        /// Sent in the low word of WM_VSCROLL's wParam, with the position in the high word.
        /// </summary>
        public const int SB_THUMBPOSITION = 4;

        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int wMsg, int wParam, IntPtr lParam);
    }

}
