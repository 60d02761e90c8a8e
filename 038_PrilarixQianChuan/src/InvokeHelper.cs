/*
 * Runs actions on a WPF dispatcher, taken from a given DispatcherObject or else from
 * Application.Current. BeginInvoke and the first Invoke run the action at once when the caller is
 * already on that dispatcher's thread; otherwise they queue it, or block until it has run. The
 * second Invoke never checks the thread, can take a timeout and logs instead of throwing. Around
 * each dispatch it records the calling thread in a shared dictionary through EnterInvoke and
 * ExitInvoke, so a nested call from the same thread is logged as an error.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Windows;
using System.Windows.Threading;

using Prilarix.Common;
using Logging;


namespace Prilarix.QianChuan
{
    public class InvokeHelper
    {
        /// <summary>
        /// 异步调用,不等待.
        /// </summary>
        /// <param name="aAction">调用的方法</param>
        /// <param name="aControl">在控件的dispatcher上执行调用,默认使用Application.Current.dispatcher</param>
        /// <param name="checkAccess">是否检测在UI线程上,默认做检测</param>
        /// <param name="aPriority"></param>
        public static void BeginInvoke(Action aAction, DispatcherObject aControl = null, bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            // With no control and no running Application there is no dispatcher, so the method
            // throws rather than run the action.
            var lControl = aControl ?? Application.Current;
            if (lControl == null)
            {
                throw new Exception(StringTable.StringTable.GetString(242));
            }
            // Already on the dispatcher thread, so the action runs inline. With checkAccess false,
            // the action is queued even when called from the UI thread.
            if ((checkAccess) && (lControl.Dispatcher.CheckAccess()))
            {
                aAction();
                return;
            }
            lControl.Dispatcher.BeginInvoke(new Action(delegate ()
            {
                aAction();
            }), aPriority);
        }

        /// <summary>
        /// 同步调用
        /// </summary>
        /// <param name="aAction">调用的方法</param>
        /// <param name="aControl">在控件的dispatcher上执行调用,默认使用Application.Current.dispatcher</param>
        /// <param name="checkAccess">是否检测在UI线程上,默认做检测,如果不在UI线程才做调用</param>
        /// <param name="aPriority"></param>
        public static void Invoke(Action aAction, DispatcherObject aControl = null, bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            var lControl = aControl ?? Application.Current;
            if (lControl == null)
            {
                throw new Exception(StringTable.StringTable.GetString(282));
            }
            // Same inline shortcut as BeginInvoke. With checkAccess false, Dispatcher.Invoke is
            // used even from the dispatcher's own thread.
            if ((checkAccess) && (lControl.Dispatcher.CheckAccess()))
            {
                aAction();
                return;
            }
            lControl.Dispatcher.Invoke(new Action(delegate ()
            {
                aAction();
            }), aPriority);
        }


        /// <summary>
        /// Ids of threads currently inside the logging Invoke overload. Only the keys matter; the
        /// stored value is always 1.
        /// </summary>
        private static ConcurrentDictionary<int, int> _invokingThreads = new ConcurrentDictionary<int, int>();

        /// <summary>
        /// Marks the current thread as invoking. If it is already marked, an error with aMethodName
        /// appended is logged and the mark is left in place. The inner call's ExitInvoke then
        /// removes that shared mark.
        /// </summary>
        private static void EnterInvoke(string aMethodName = "")
        {
            try
            {
                int threadId = (System.Threading.Thread.CurrentThread.ManagedThreadId);
                if (_invokingThreads.ContainsKey(threadId))
                {
                    string message = StringTable.StringTable.GetString(312) + aMethodName;
                    LogHolder.Log.Error(message);
                }
                else
                {
                    _invokingThreads[threadId] = 1;
                }
            }
            catch (Exception ex)
            {
                LogHolder.Log.Error(StringTable.StringTable.GetString(338), ex);
            }
        }

        /// <summary>
        /// Drops the current thread's mark; TryRemove does nothing when no mark exists.
        /// </summary>
        private static void ExitInvoke()
        {
            try
            {
                int threadId = (System.Threading.Thread.CurrentThread.ManagedThreadId);
                _invokingThreads.TryRemove(threadId, out int removed);
            }
            catch (Exception ex)
            {
                LogHolder.Log.Error(StringTable.StringTable.GetString(346), ex);
            }
        }

        /// <summary>
        /// Unlike the other Invoke, this overload never lets an exception escape. Errors thrown by
        /// the action are caught inside the delegate and logged, and dispatch errors are caught by
        /// the outer handler.
        /// </summary>
        public static void Invoke(DispatcherObject aControl, Action aAction, string aMethodName = "", int aTimeOut = 0)
        {
            string _InvokeName = StringTable.StringTable.GetString(356);
            try
            {
                var lControl = aControl ?? Application.Current;
                if (lControl != null)
                {
                    // aTimeOut is taken as milliseconds; for example, 500 gives a half-second
                    // TimeSpan for Dispatcher.Invoke. Zero means no timeout and takes the other
                    // branch.
                    if (aTimeOut != 0)
                    {
                        EnterInvoke(aMethodName);
                        lControl.Dispatcher.Invoke(new Action(delegate ()
                        {
                            try
                            {
                                aAction();
                            }
                            catch (Exception ex)
                            {
                                LogInvokeError(ex, _InvokeName, aMethodName);
                            }
                        }), new TimeSpan(0, 0, 0, 0, aTimeOut));
                        ExitInvoke();
                    }
                    else
                    {
                        EnterInvoke(aMethodName);
                        lControl.Dispatcher.Invoke(new Action(delegate ()
                        {
                            try
                            {
                                aAction();
                            }
                            catch (Exception ex)
                            {
                                LogInvokeError(ex, _InvokeName, aMethodName);
                            }
                        }));
                        ExitInvoke();
                    }
                }
                else
                    aAction();
            }
            catch (Exception ex)
            {
                // Reached by dispatch failures and, when no dispatcher source exists, by
                // exceptions from the action run directly.
                LogInvokeError(ex, _InvokeName, aMethodName);
            }
        }

        /// <summary>
        /// Appends a separator string and the method name only when a name was given; otherwise
        /// only the invoke name is logged.
        /// </summary>
        private static void LogInvokeError(Exception aException, string aInvokeName, string aMethodName)
        {
            if (!string.IsNullOrEmpty(aMethodName))
            {
                LogHolder.Log.Error(aInvokeName + StringTable.StringTable.GetString(372) + aMethodName, aException);
            }
            else
            {
                LogHolder.Log.Error(aInvokeName, aException);
            }
        }
    }
}
