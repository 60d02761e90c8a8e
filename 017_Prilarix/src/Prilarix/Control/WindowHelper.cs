// Written from its callers (JwWindowPopup/JwWindowMessageBox in platform mode): brings a window to the front.
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Prilarix.Control
{
    public static class WindowHelper
    {
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 将窗口置于前台并激活
        /// </summary>
        public static void SetWindowToForeground(Window aWindow)
        {
            if (aWindow == null)
            {
                return;
            }
            aWindow.Activate();
            var handle = new WindowInteropHelper(aWindow).Handle;
            if (handle != IntPtr.Zero)
            {
                SetForegroundWindow(handle);
            }
        }
    }
}
