// InvokeHelper of the Baidu SEM client, written from its callers (App.OnExit and the controls): the same
// helper as Prilarix.Baidu.Feed.InvokeHelper (part 012), whose Invoke here takes blocking (wait for the
// action, the default; false queues it), as the controls call it.
using System;
using System.Windows;
using System.Windows.Threading;

namespace Prilarix.Editor.BaiduSEM.Client
{
    /// <summary>
    /// 线程回调 帮助类
    /// </summary>
    public class InvokeHelper
    {
        // The control-first form ModuleImageSelector calls: Prilarix.Control.InvokeHelper's.
        public static void BeginInvoke(DispatcherObject aControl, Action aAction, string aMethodName = "", int ignoreDispatcherObjectNullNotOk = 0)
        {
            Prilarix.Control.InvokeHelper.BeginInvoke(aControl, aAction, aMethodName, ignoreDispatcherObjectNullNotOk);
        }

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
                LogHelper.Error("InvokeHelper.BeginInvoke error", ex);
            }
        }

        // The control-first form RegionReportControl.EnableItem calls: waits for the action on aControl's dispatcher.
        public static void Invoke(DispatcherObject aControl, Action aAction)
        {
            Invoke(aAction, aControl);
        }

        /// <summary>
        /// Runs aAction on aControl's dispatcher (the application's when null): inline on the owning
        /// thread, else waits for it; with blocking false it is queued and this returns at once.
        /// </summary>
        public static void Invoke(Action aAction, DispatcherObject aControl = null, bool blocking = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            try
            {
                Dispatcher dispatcher = (aControl ?? Application.Current)?.Dispatcher;
                if (dispatcher == null)
                {
                    throw new Exception("InvokeHelper.Invoke error1");
                }
                if (!blocking)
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
                LogHelper.Error("InvokeHelper.Invoke error", ex);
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
                LogHelper.Error(aMessage, ex);
            }
        }
    }
}
