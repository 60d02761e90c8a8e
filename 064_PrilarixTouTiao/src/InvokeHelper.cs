/*
 * Runs actions on a WPF dispatcher thread, using the application's dispatcher when no control is
 * given. The first BeginInvoke and Invoke overloads run the action inline when checkAccess is set
 * and the caller is already on that thread. Otherwise they queue it (BeginInvoke) or block until
 * it finishes (Invoke), and they throw when no Application exists. The Invoke overload that takes
 * the control first instead logs each exception through InvokeErr and accepts a millisecond
 * timeout. It wraps each dispatch in DebugInvokeStart and DebugInvokeEnd, which record the calling
 * thread in s_dicDebugInvoke so that re-entry from the same thread is logged.
 */
using System;
using System.Windows.Threading;
using System.Windows;
using Prilarix.Common;
using System.Collections.Concurrent;

namespace Prilarix.TouTiao
{
    public partial class InvokeHelper
    {
        public static void BeginInvoke(Action aAction, DispatcherObject aControl = null, bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            if (aControl == null) aControl = Application.Current;
            if (aControl == null) throw new Exception("未找到浏览器对象（Application.Current settled as Null, NO WPF exists ！）");
            // With checkAccess false the action is always queued, even from the dispatcher thread,
            // so it runs after the current handler returns instead of immediately.
            if (checkAccess && aControl.Dispatcher.CheckAccess())
                aAction();
            else
                aControl.Dispatcher.BeginInvoke(new Action(() => aAction()), aPriority);
        }

        // 065 ModuleCopyProIdea names the priority (priority:).
        public static void BeginInvoke(Action aAction, DispatcherObject aControl, DispatcherPriority priority)
            => BeginInvoke(aAction, aControl, true, priority);

        /// <summary>
        /// Makes the same inline-or-dispatch choice as BeginInvoke, but blocking: an off-thread
        /// caller waits for the action to finish. No exception from the action is caught here.
        /// </summary>
        public static void Invoke(Action aAction, DispatcherObject aControl = null, bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            if (aControl == null) aControl = Application.Current;
            if (aControl == null) throw new Exception("未找到浏览器对象（Application.Current settled as Null, NO WPF exists ！）");
            if (checkAccess && aControl.Dispatcher.CheckAccess())
            {
                aAction();
            }
            else
            {
                aControl.Dispatcher.Invoke(new Action(() => aAction()), aPriority);
            }
        }

        /// <summary>
        /// Keys are the managed thread ids of threads currently inside the logging Invoke; the
        /// value only marks presence.
        /// </summary>
        static ConcurrentDictionary<int, int> s_dicDebugInvoke = new ConcurrentDictionary<int, int>();
        /// <summary>
        /// If the calling thread is already recorded, it logs the method name as a repeated call
        /// instead of recording it again. DebugInvokeEnd must then run on the same thread to clear
        /// the entry.
        /// </summary>
        private static void DebugInvokeStart(string aMethodName = "")
        {
            try
            {
                int nThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
                if (s_dicDebugInvoke.ContainsKey(nThreadId))
                {
                    string strMsg = "线程重复调用:" + aMethodName;
                    PubGlobal.Log.Error(strMsg);
                }
                else
                {
                    s_dicDebugInvoke[nThreadId] = 1;
                }
            }
            catch (Exception ex)
            {
                PubGlobal.Log.Error("线程重复调用检测", ex);
            }
        }

        private static void DebugInvokeEnd()
        {
            try
            {
                int nThreadId = System.Threading.Thread.CurrentThread.ManagedThreadId;
                int value;
                s_dicDebugInvoke.TryRemove(nThreadId, out value);
            }
            catch (Exception ex)
            {
                PubGlobal.Log.Error("线程重复调用END结束", ex);
            }
        }

        /// <summary>
        /// When no Application exists, the action runs directly on the calling thread. Any
        /// exception it throws is caught and logged by the outer handler rather than rethrown.
        /// </summary>
        public static void Invoke(DispatcherObject aControl, Action aAction, string aMethodName = "", int aTimeOut = 0)
        {
            string _InvokeName = "InvokeHelper.Invoke";
            try
            {
                if (aControl == null) aControl = Application.Current;
                if (aControl != null)
                {
                    // aTimeOut is taken as milliseconds: 500 becomes a TimeSpan of half a second
                    // passed to Dispatcher.Invoke, while 0 selects the call with no timeout.
                    if (aTimeOut != 0)
                    {
                        DebugInvokeStart(aMethodName);
                        aControl.Dispatcher.Invoke(new Action(() =>
                        {
                            try
                            {
                                aAction();
                            }
                            catch (Exception ex)
                            {
                                InvokeErr(ex, _InvokeName, aMethodName);
                            }
                        }), new TimeSpan(0, 0, 0, 0, aTimeOut));
                        // Clears this thread's entry so that its next call is not logged as a
                        // repeat.
                        DebugInvokeEnd();
                    }
                    else
                    {
                        DebugInvokeStart(aMethodName);
                        aControl.Dispatcher.Invoke(new Action(() =>
                        {
                            try
                            {
                                aAction();
                            }
                            catch (Exception ex)
                            {
                                InvokeErr(ex, _InvokeName, aMethodName);
                            }
                        }));
                        DebugInvokeEnd();
                    }
                }
                else
                {
                    aAction();
                }
            }
            catch (Exception ex)
            {
                InvokeErr(ex, _InvokeName, aMethodName);
            }
        }
        /// <summary>
        /// Adds the method name when one is given: "Load" produces the log text
        /// "InvokeHelper.Invoke:MethodName:Load".
        /// </summary>
        private static void InvokeErr(Exception ex, string aInvokeName, string aMethodName)
        {
            if (!string.IsNullOrEmpty(aMethodName))
            {
                PubGlobal.Log.Error(aInvokeName + ":MethodName:" + aMethodName, ex);
            }
            else
            {
                PubGlobal.Log.Error(aInvokeName, ex);
            }
        }
    }
}
