// Written from its caller (MainWindow.Loaded, a start inside the host suite): puts the client's window
// into the host's container window (AppConfig.HostHandle, from the start parameters) through user32.
using System;
using System.Runtime.InteropServices;

namespace Prilarix.Editor.BaiduSEM.Client
{
    public static class WinAPIHelper
    {
        const int GWL_STYLE = -16;
        const int WS_CHILD = 0x40000000;
        const int WS_POPUP = unchecked((int)0x80000000);
        const int WS_CAPTION = 0x00C00000;
        const int WS_THICKFRAME = 0x00040000;

        [StructLayout(LayoutKind.Sequential)]
        struct RECT { public int Left, Top, Right, Bottom; }

        [DllImport("user32.dll", SetLastError = true)]
        static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        [DllImport("user32.dll", SetLastError = true)]
        static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll")]
        static extern bool GetClientRect(IntPtr hWnd, out RECT lpRect);
        [DllImport("user32.dll")]
        static extern bool MoveWindow(IntPtr hWnd, int x, int y, int width, int height, bool repaint);

        /// <summary>
        /// Makes the window with the handle given (as text) a child of the host container; with fill,
        /// it takes the container's whole client area. False when either handle is missing.
        /// </summary>
        public static bool SetChildWindowToContainer(string childHandle, bool fill)
        {
            long value;
            if (!long.TryParse(childHandle, out value) || value == 0 || AppConfig.HostHandle == IntPtr.Zero)
            {
                return false;
            }
            IntPtr child = new IntPtr(value);
            int style = GetWindowLong(child, GWL_STYLE);
            SetWindowLong(child, GWL_STYLE, (style | WS_CHILD) & ~(WS_POPUP | WS_CAPTION | WS_THICKFRAME));
            SetParent(child, AppConfig.HostHandle);
            if (fill)
            {
                RECT rect;
                if (GetClientRect(AppConfig.HostHandle, out rect))
                {
                    MoveWindow(child, 0, 0, rect.Right - rect.Left, rect.Bottom - rect.Top, true);
                }
            }
            return true;
        }
    }
}
