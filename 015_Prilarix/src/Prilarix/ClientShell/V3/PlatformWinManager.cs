/*
 * Holds the last window state set through SetWindowState, which stores it before raising
 * StateChangedEvent, so subscribers read the new value.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace Prilarix.ClientShell.V3
{
    public class PlatformWinManager
    {
        public static event Action<WindowState> StateChangedEvent;
        public static WindowState WindowState { get; set; }

        internal static void SetWindowState(WindowState state)
        {
            WindowState = state;
            StateChangedEvent?.Invoke(state);
        }
    }
}
