// Win32 declarations the chrome windows and the hosted browser call (user32/dwmapi), with the
// DPI conversion of ChromeWindowHelper. Written from their callers: only the members they use.
using System;
using System.Runtime.InteropServices;
using System.Windows;

namespace Prilarix.Control
{
    internal static class InteropValues
    {
        internal enum SM
        {
            CXBORDER = 5,
            CYBORDER = 6,
        }

        [StructLayout(LayoutKind.Sequential)]
        internal struct POINT
        {
            public int X;
            public int Y;

            public POINT(int x, int y)
            {
                X = x;
                Y = y;
            }

            public POINT(Point point)
            {
                X = (int)Math.Round(point.X);
                Y = (int)Math.Round(point.Y);
            }
        }
    }

    internal static class InteropMethods
    {
        [DllImport("user32.dll")]
        internal static extern int GetSystemMetrics(InteropValues.SM nIndex);

        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool ClientToScreen(IntPtr hWnd, ref InteropValues.POINT point);

        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool MoveWindow(IntPtr hWnd, int x, int y, int nWidth, int nHeight, [MarshalAs(UnmanagedType.Bool)] bool bRepaint);

        [DllImport("dwmapi.dll", EntryPoint = "DwmIsCompositionEnabled", PreserveSig = false)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool _DwmIsCompositionEnabled();

        internal static bool DwmIsCompositionEnabled()
        {
            return _DwmIsCompositionEnabled();
        }
    }

    internal static class DpiHelper
    {
        /// <summary>Device pixels to WPF units, by the scale factors (dpi / 96) of each axis.</summary>
        internal static Size DeviceSizeToLogical(Size deviceSize, double dpiScaleX, double dpiScaleY)
        {
            return new Size(deviceSize.Width / dpiScaleX, deviceSize.Height / dpiScaleY);
        }
    }
}
