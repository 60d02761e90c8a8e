// InvokeHelper: runs an action on the application's UI dispatcher. Written from its caller
// (AccountInvalidManager.CheckTokenError, which calls Invoke(action, null, true, priority) and reads the
// action's result right after), in the form the other parts' InvokeHelper classes have.
using System;
using System.Windows;
using System.Windows.Threading;

namespace QuaveNor.Common
{
    public static class InvokeHelper
    {
        /// <summary>
        /// Runs aAction on aControl's dispatcher (the application's when null): inline on the owning
        /// thread or when there is no dispatcher, else waits for it; with blocking false it is queued.
        /// </summary>
        public static void Invoke(Action aAction, DispatcherObject aControl = null, bool blocking = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            try
            {
                Dispatcher dispatcher = aControl != null ? aControl.Dispatcher : Application.Current?.Dispatcher;
                if (dispatcher == null || (blocking && dispatcher.CheckAccess()))
                    aAction();
                else if (blocking)
                    dispatcher.Invoke(aAction, aPriority);
                else
                    dispatcher.BeginInvoke(aAction, aPriority);
            }
            catch (Exception ex)
            {
                LogHelper.Log?.Error("InvokeHelper.Invoke error", ex);
            }
        }
    }
}
