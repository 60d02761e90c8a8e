using System;
using System.Windows;
using System.Windows.Threading;
using Prilarix.ClientShell.V3;

namespace Dispatching
{
    /// <summary>
    /// Runs the shell's window code on the UI thread of a control, or of the application when the
    /// control is null. With no dispatcher (no WPF application) nothing runs.
    /// </summary>
    internal static class DispatcherInvoker
    {
        /// <summary>
        /// Queues the action and returns at once; an exception in it surfaces on the UI thread.
        /// </summary>
        internal static void BeginInvoke(DispatcherObject aControl, Action aAction, DispatcherPriority aPriority, string aMethodName)
        {
            var dispatcher = GetDispatcher(aControl);
            if (dispatcher == null) return;
            dispatcher.BeginInvoke(aAction, aPriority);
        }

        internal static void Invoke(DispatcherObject aControl, Action aAction, string aMethodName, int aTimeout)
        {
            InvokeWithPriority(aControl, aAction, DispatcherPriority.Normal, aMethodName, aTimeout);
        }

        internal static void Invoke(DispatcherObject aControl, Action aAction, DispatcherPriority aPriority, string aMethodName, int aTimeout)
        {
            InvokeWithPriority(aControl, aAction, aPriority, aMethodName, aTimeout);
        }

        /// <summary>
        /// Runs the action and waits for it up to aTimeout ms (0 or less: without limit); on the UI
        /// thread itself it runs inline. An action still pending at the timeout is aborted and the
        /// timeout is logged under aMethodName.
        /// </summary>
        internal static void InvokeWithPriority(DispatcherObject aControl, Action aAction, DispatcherPriority aPriority, string aMethodName, int aTimeout)
        {
            var dispatcher = GetDispatcher(aControl);
            if (dispatcher == null) return;
            if (dispatcher.CheckAccess())
            {
                aAction();
                return;
            }
            var operation = dispatcher.BeginInvoke(aAction, aPriority);
            var status = aTimeout > 0 ? operation.Wait(TimeSpan.FromMilliseconds(aTimeout)) : operation.Wait();
            if (status != DispatcherOperationStatus.Completed)
            {
                operation.Abort();
                Log.Error("DispatcherInvoker timeout: " + aMethodName, null);
            }
        }

        private static Dispatcher GetDispatcher(DispatcherObject aControl)
        {
            return aControl != null ? aControl.Dispatcher : Application.Current?.Dispatcher;
        }
    }
}
