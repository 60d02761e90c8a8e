// InvokeHelper of the Sogou SEM client, written from its callers (App.OnExit and the controls): the same
// helper as Prilarix.Baidu.Feed.InvokeHelper (part 012), whose Invoke here takes isAsync (queue the action
// instead of waiting for it), as App.OnExit calls it.
using System;
using System.Windows;
using System.Windows.Threading;
using log4net;

namespace Prilarix.Editor.SogouSEM.Client
{
    /// <summary>
    /// 线程回调 帮助类
    /// </summary>
    public class InvokeHelper
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(InvokeHelper));

        /// <summary>
        /// Runs aAction on aControl's dispatcher (the application's when null): inline when checkAccess
        /// is true and the caller owns that dispatcher, else queued; errors are logged.
        /// </summary>
        public static void BeginInvoke(Action aAction, DispatcherObject aControl = null, bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            try
            {
                Dispatcher dispatcher = (aControl ?? Application.Current)?.Dispatcher;
                if (dispatcher == null)
                {
                    throw new Exception("Application.Current is null.");
                }
                if (checkAccess && dispatcher.CheckAccess())
                {
                    aAction();
                }
                else
                {
                    dispatcher.BeginInvoke(new Action(() => Run(aAction, "InvokeHelper.BeginInvoke error")), aPriority);
                }
            }
            catch (Exception ex)
            {
                _log.Error("InvokeHelper.BeginInvoke error", ex);
            }
        }

        /// <summary>
        /// Runs aAction on aControl's dispatcher (the application's when null): inline on the owning
        /// thread, else waits for it; with isAsync it is queued and this returns at once.
        /// </summary>
        public static void Invoke(Action aAction, DispatcherObject aControl = null, bool isAsync = false, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            try
            {
                Dispatcher dispatcher = (aControl ?? Application.Current)?.Dispatcher;
                if (dispatcher == null)
                {
                    throw new Exception("InvokeHelper.Invoke error1");
                }
                if (isAsync)
                {
                    dispatcher.BeginInvoke(new Action(() => Run(aAction, "InvokeHelper.Invoke error")), aPriority);
                }
                else if (dispatcher.CheckAccess())
                {
                    aAction();
                }
                else
                {
                    dispatcher.Invoke(new Action(() => Run(aAction, "InvokeHelper.Invoke error")), aPriority);
                }
            }
            catch (Exception ex)
            {
                _log.Error("InvokeHelper.Invoke error", ex);
            }
        }

        private static void Run(Action aAction, string aMessage)
        {
            try
            {
                aAction();
            }
            catch (Exception ex)
            {
                _log.Error(aMessage, ex);
            }
        }
    }
}
