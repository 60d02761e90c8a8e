using System;
using System.Runtime.InteropServices;

namespace Prilarix.ClientShell.V3
{
    /// <summary>
    /// Win32 calls the shell makes on the app's main window.
    /// </summary>
    internal static class WindowNative
    {
        /// <summary>
        /// user32 ShowWindow; nCmdShow 0 hides (SW_HIDE), 5 shows (SW_SHOW).
        /// </summary>
        [DllImport("user32.dll")]
        internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
    }
}
