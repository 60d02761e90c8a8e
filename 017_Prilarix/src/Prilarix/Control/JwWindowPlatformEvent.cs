/*
 * Holds settable static delegates for activating, showing, hiding and going to a platform window,
 * and for registering and removing show and hide callbacks. Each one is null until assigned, so it
 * must be set before anything invokes it.
 */
using System;
using Prilarix;

namespace Prilarix.Control
{
    public static class JwWindowPlatformEvent
    {
        public static Action ActivatePlatform { get; set; }
        public static Action<Action> RegisterShowEvent { get; set; }
        public static Action<Action> RegisterHideEvent { get; set; }
        public static Action<Action> RemoveShowEvent { get; set; }
        public static Action<Action> RemoveHideEvent { get; set; }
        public static Action GotoWindow { get; set; }
        public static Action PopupClose { get; set; }
        public static Func<bool> IsHide { get; set; }
    }
}
