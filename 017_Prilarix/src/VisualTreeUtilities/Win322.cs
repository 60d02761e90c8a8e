// Win32 window-long declarations (user32) that VisualTreeUtils.UpdateWindowStyle calls.
using System;
using System.Runtime.InteropServices;

namespace VisualTreeUtilities
{
    internal static class Win322
    {
        internal static class WindowLongApi
        {
            [DllImport("user32.dll", SetLastError = true)]
            internal static extern int GetWindowLong(IntPtr hWnd, int nIndex);

            [DllImport("user32.dll", SetLastError = true)]
            internal static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        }
    }

    internal static class Win32Constants
    {
        internal static class WindowLongIndex
        {
            internal static class Field
            {
                internal const int GWL_STYLE = -16;
            }
        }
    }
}
