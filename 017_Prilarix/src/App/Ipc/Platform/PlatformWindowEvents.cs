/*
 * Serves as the platform side of the JwWindowPlatformEvent hooks, which RegisterPlatformEvents
 * fills with these static methods. Each hook first checks Config.WindowsMode and does nothing
 * unless the mode is EWindowMode.Platform. IsHide is the exception: it returns true outside that
 * mode. In platform mode, activation, show and hide subscriptions, and popup closing go to
 * PopupWindowManager, while GotoWindow sends a request over the IPC client. The mode is read on
 * every call, so changing it after registration affects the very next call.
 */
using Prilarix.Control;
using PopupWindowManager = Prilarix.ClientShell.V3.PopupWindowManager;
using Prilarix.IPC;
using Prilarix.Control.Shell;
using System;
using System.Runtime.CompilerServices;

namespace App.Ipc.Platform
{
    internal class PlatformWindowEvents
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ActivatePlatform()
        {
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }
            // Activation is forwarded only in platform mode. In any other mode the call has no
            // effect at all.
            PopupWindowManager.NotifyIpcActivated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterShowEvent(Action A_0)
        {
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }
            // Show handlers are added through AddActivatedHandler. RemoveShowEvent must pass an
            // equal delegate to take one back out.
            PopupWindowManager.AddActivatedHandler(A_0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterHideEvent(Action A_0)
        {
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }
            // Hide handlers subscribe straight to the event. Removing one with -= needs a delegate
            // equal to the one added, or the handler stays subscribed.
            PopupWindowManager.HideEvent += A_0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveShowEvent(Action A_0)
        {
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }
            PopupWindowManager.RemoveActivatedHandler(A_0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RemoveHideEvent(Action A_0)
        {
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }
            PopupWindowManager.HideEvent -= A_0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GotoWindow()
        {
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }
            // This is the only hook that goes over IPC instead of to PopupWindowManager.
            InnerIpcClient.Request.GotoWindow();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PopupClose()
        {
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                return;
            }
            PopupWindowManager.PopupClose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsHide()
        {
            if (Config.WindowsMode != EWindowMode.Platform)
            {
                // Outside platform mode, the window is reported as hidden.
                return true;
            }
            // In platform mode, "hidden" means the popup manager reports that it is closing.
            return PopupWindowManager.GetIsClosing();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RegisterPlatformEvents()
        {
            // This must run before anything calls the hooks. Calling it again only reassigns the
            // same methods.
            JwWindowPlatformEvent.ActivatePlatform = new Action(ActivatePlatform);
            JwWindowPlatformEvent.RegisterShowEvent = new Action<Action>(RegisterShowEvent);
            JwWindowPlatformEvent.RegisterHideEvent = new Action<Action>(RegisterHideEvent);
            JwWindowPlatformEvent.RemoveShowEvent = new Action<Action>(RemoveShowEvent);
            JwWindowPlatformEvent.RemoveHideEvent = new Action<Action>(RemoveHideEvent);
            JwWindowPlatformEvent.GotoWindow = new Action(GotoWindow);
            JwWindowPlatformEvent.PopupClose = new Action(PopupClose);
            JwWindowPlatformEvent.IsHide = new Func<bool>(IsHide);
        }
    }
}
