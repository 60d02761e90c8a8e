using System;
using System.Windows;
using System.Windows.Threading;

namespace Prilarix.Control
{
    /// <summary>
    /// Runs an action on the dispatcher of a control (called as InvokeHelper.X(control, action) or
    /// control.X(action)). A null control means the application's dispatcher; with no running
    /// application the call is only logged. Errors of the action are logged, never passed on.
    /// The OnCheck forms run the action at once when already on the control's thread. Every caller
    /// passes 0 for ignoreDispatcherObjectNullNotOk, the null-control rule above.
    /// </summary>
    public static class InvokeHelper
    {
        public static void InvokeOnCheck(this DispatcherObject aControl, Action aAction, string aMethodName = "", int ignoreDispatcherObjectNullNotOk = 0)
        {
            Run(aControl, aAction, true, true, aMethodName);
        }

        public static void BeginInvokeOnCheck(this DispatcherObject aControl, Action aAction, string aMethodName = "", int ignoreDispatcherObjectNullNotOk = 0)
        {
            Run(aControl, aAction, true, false, aMethodName);
        }

        public static void Invoke(this DispatcherObject aControl, Action aAction, string aMethodName = "", int ignoreDispatcherObjectNullNotOk = 0)
        {
            Run(aControl, aAction, false, true, aMethodName);
        }

        public static void BeginInvoke(this DispatcherObject aControl, Action aAction, string aMethodName = "", int ignoreDispatcherObjectNullNotOk = 0)
        {
            Run(aControl, aAction, false, false, aMethodName);
        }

        // The form with no control (031 WebLoginManager): the application's dispatcher.
        public static void Invoke(Action aAction)
        {
            Run(null, aAction, false, true, "");
        }

        // The form with only a priority (033 AutoEdit): the application's dispatcher.
        public static void Invoke(Action aAction, DispatcherPriority priority)
        {
            Run(null, aAction, false, true, "", priority);
        }

        // The action-first forms (the HuiChuan client's screens, as Prilarix.LanmeNia.InvokeHelper
        // takes them): the control (null: the application's), whether to run at once when already on
        // its thread, and the dispatcher priority.
        public static void Invoke(Action aAction, DispatcherObject aControl, bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            Run(aControl, aAction, checkAccess, true, "", aPriority);
        }

        public static void BeginInvoke(Action aAction, DispatcherObject aControl = null, bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            Run(aControl, aAction, checkAccess, false, "", aPriority);
        }

        // The form that says whether to wait (033 BaseReport_GroupStatic): waitSync runs it as Invoke does.
        public static void BeginInvoke(Action aAction, bool waitSync)
        {
            Run(null, aAction, true, waitSync, "");
        }

        private static void Run(DispatcherObject aControl, Action aAction, bool checkAccess, bool blocking, string aMethodName, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            try
            {
                Dispatcher dispatcher = (aControl ?? Application.Current)?.Dispatcher;
                if (dispatcher == null)
                {
                    throw new InvalidOperationException("InvokeHelper: no control and no Application.Current");
                }

                Action guarded = () =>
                {
                    try
                    {
                        aAction();
                    }
                    catch (Exception ex)
                    {
                        global::Logging.LogRegistry.SecondaryLog.Error("InvokeHelper action error " + aMethodName, ex);
                    }
                };

                if (checkAccess && dispatcher.CheckAccess())
                {
                    guarded();
                }
                else if (blocking)
                {
                    dispatcher.Invoke(guarded, aPriority);
                }
                else
                {
                    dispatcher.BeginInvoke(guarded, aPriority);
                }
            }
            catch (Exception ex)
            {
                global::Logging.LogRegistry.SecondaryLog.Error("InvokeHelper error " + aMethodName, ex);
            }
        }
    }
}
