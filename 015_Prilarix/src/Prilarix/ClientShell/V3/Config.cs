using System;
using System.Windows;
using System.Windows.Interop;
using Prilarix.Control;

namespace Prilarix.ClientShell.V3
{
    /// <summary>
    /// 외부 참조하는 속성, 함수가 많은 개체
    /// </summary>
    public class Config
    {
        // 윈도우 운영 방식
        public static EWindowMode WindowsMode { get => Prilarix.Control.Config.WindowsMode; set => Prilarix.Control.Config.WindowsMode = value; }

        // 메인 윈도우 핸들
        internal static IntPtr GetMainWindowHandle()
        {
            // Both checks are needed: outside a WPF application or before a main window exists
            // there is no window to ask for a handle.
            if ( Application.Current != null &&
                Application.Current.MainWindow != null)
            {
                // MainWindow 핸들
                return new WindowInteropHelper(Application.Current.MainWindow).Handle;
            }

            // Zero means no main window is available; callers must treat it as no handle rather
            // than a valid window.
            return IntPtr.Zero;
        }
    }
}
