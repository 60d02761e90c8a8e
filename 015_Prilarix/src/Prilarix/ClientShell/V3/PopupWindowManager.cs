/*
 * Passes popup show, hide and close notifications to subscribers and tracks whether the popup is
 * closing. RaiseActivated clears the closing flag before its handlers run, and RaiseHideEvent sets
 * it before its handlers run, so those handlers and callers of GetIsClosing see the new state.
 * Every raise logs handler exceptions and does not rethrow them.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Interop;

namespace Prilarix.ClientShell.V3
{
    public class PopupWindowManager
    {
        public static event Action HideEvent;

        public static event Action PopupCloseEvent;

        private static Action activatedHandlers;

        private static bool isClosing;

        /// <summary>
        /// Lock-free subscribe: if another thread replaced activatedHandlers between the read and
        /// the CompareExchange, the loop retries with the fresh list, so no concurrent add or
        /// remove is lost.
        /// </summary>
        internal static void AddActivatedHandler(Action value)
        {
            Action current;
            Action updated;
            do
            {
                current = activatedHandlers;
                updated = (Action)Delegate.Combine(current, value);
            }
            while (Interlocked.CompareExchange(ref activatedHandlers, updated, current) != current);
        }

        internal static void RemoveActivatedHandler(Action value)
        {
            Action current;
            Action updated;
            do
            {
                current = activatedHandlers;
                // Delegate.Remove yields null once the last handler is gone, and the
                // null-conditional invoke in RaiseActivated tolerates that.
                updated = (Action)Delegate.Remove(current, value);
            }
            while (Interlocked.CompareExchange(ref activatedHandlers, updated, current) != current);
        }

        internal static void RaiseActivated()
        {
            try
            {
                SetIsClosing(false);
                // A throwing handler stops later handlers in the invocation list, and the
                // exception is only logged.
                activatedHandlers?.Invoke();
            }
            catch (Exception ex)
            {
                Log.Error("显示POPUPManager事件失败: ", ex);
            }
        }

        internal static void RaiseHideEvent()
        {
            try
            {
                SetIsClosing(true);
                HideEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Log.Error("隐藏POPUPManager事件失败: ", ex);
            }
        }

        public static void PopupClose()
        {
            try
            {
                PopupCloseEvent?.Invoke();
            }
            catch (Exception ex)
            {
                Log.Error("调用Popup关闭事件失败: ", ex);
            }
        }

        internal static bool GetIsClosing()
        {
            return isClosing;
        }

        internal static void SetIsClosing(bool value)
        {
            isClosing = value;
        }
        internal static void NotifyIpcActivated()
        {
            try
            {
                Prilarix.IPC.InnerIpcClient.Request.Activated();
            }
            catch (Exception ex)
            {
                Log.Error("获取鼠标事件失败: ", ex);
            }
        }

    }
}
