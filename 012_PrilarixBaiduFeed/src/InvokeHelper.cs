/*
 * Runs actions on a WPF dispatcher's thread and logs any exception instead of letting it reach the
 * caller. Each public method uses the application's dispatcher when no DispatcherObject is given.
 * BeginInvoke queues the action without waiting, while both Invoke overloads block until it
 * finishes. The overload taking a method name also marks the calling thread's id in a shared
 * dictionary for the length of the call, so a nested call on the same thread is noticed and
 * logged. LogError builds the log message for that overload.
 */
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Prilarix.Baidu.Feed
{
    /// <summary>
    /// 线程回调 帮助类
    /// </summary>
    public partial class InvokeHelper
    {
        /// <summary>
        /// Keyed by managed thread id, and the value is always 1. A key is present only while that
        /// thread is inside the named Invoke overload: SetSyncMethodName adds it and
        /// RemoveSyncMethodName removes it.
        /// </summary>
        static ConcurrentDictionary<int, int> _SyncMethodNameDic = new ConcurrentDictionary<int, int>();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BeginInvoke(Action aAction, DispatcherObject aControl = null, bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            try
            {
                if (aControl == null)
                {
                    // Null means use the Application object's dispatcher.
                    aControl = Application.Current;
                }

                if (aControl == null)
                {
                    // Thrown inside the try, so with no application the call only logs an error
                    // and the action never runs.
                    throw new Exception("Application.Current is null.");
                }

                // On the dispatcher thread the action runs inline and has finished before
                // BeginInvoke returns. Passing checkAccess false forces it to be queued even
                // there, so it runs later, when the dispatcher reaches it.
                if (checkAccess && aControl.Dispatcher.CheckAccess())
                {
                    aAction();
                }
                else
                {
                    // Exceptions thrown later on the dispatcher thread are caught inside the
                    // queued delegate, because by then the outer try has already returned.
                    aControl.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            aAction();
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Log.Error("InvokeHelper.BeginInvoke error", ex);
                        }
                    }), aPriority);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("InvokeHelper.BeginInvoke error", ex);
            }
        }

        /// <summary>
        /// 同步线程执行
        /// NOTE 同步方法
        /// </summary>
        /// <param name="aAction"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Invoke(Action aAction, DispatcherObject aControl = null, bool checkAccess = true, DispatcherPriority aPriority = DispatcherPriority.Normal)
        {
            try
            {
                if (aControl == null)
                {
                    aControl = Application.Current;
                }

                if (aControl == null)
                {
                    throw new Exception("InvokeHelper.Invoke error1");
                }

                // Same shortcut as BeginInvoke; otherwise the caller blocks until the dispatcher
                // has run the action at aPriority.
                if (checkAccess && aControl.Dispatcher.CheckAccess())
                {
                    aAction();
                }
                else
                {
                    aControl.Dispatcher.Invoke(() =>
                    {
                        try
                        {
                            aAction.Invoke();
                        }
                        catch (Exception ex)
                        {
                            LogHelper.Log.Error("InvokeHelper.Invoke error", ex);
                        }
                    }, aPriority);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("InvokeHelper.Invoke error", ex);
            }
        }

        /// <summary>
        /// NOTE 同步方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void SetSyncMethodName(string aMethodName = "")
        {
            try
            {
                int k = Thread.CurrentThread.ManagedThreadId;
                // A key already present means this thread is still inside an earlier named Invoke,
                // so the nesting is logged and the existing entry is kept.
                if (_SyncMethodNameDic.ContainsKey(k))
                {
                    string msg = "线程上下文嵌套，不起作用：" + aMethodName;
                    LogHelper.Log.Error(msg);
                }
                else
                {
                    _SyncMethodNameDic[k] = 1;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("SetSyncMethodName", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static void RemoveSyncMethodName()
        {
            try
            {
                int k = Thread.CurrentThread.ManagedThreadId;
                int vv = 0;
                // Removes by thread id alone; TryRemove returns false without an error when the
                // key is absent.
                _SyncMethodNameDic.TryRemove(k, out vv);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("SyncMethodNameHasValue", ex);
            }
        }

        /// <summary>
        /// NOTE 同步方法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Invoke(DispatcherObject aControl, Action aAction, string aMethodName = "", int aTimeOut = 0)
        {
            string _InvokeName = "InvokeHelper.Invoke error";
            try
            {
                if (aControl == null)
                {
                    aControl = Application.Current;
                }

                if (aControl != null)
                {
                    // This overload has no CheckAccess step and always goes through
                    // Dispatcher.Invoke. aTimeOut is in milliseconds, e.g. 1500 becomes a TimeSpan
                    // of 1.5 seconds, and zero means waiting with no limit.
                    if (aTimeOut != 0)
                    {
                        // The thread id stays marked for the whole blocking call and is cleared
                        // right after it returns.
                        SetSyncMethodName(aMethodName);
                        aControl.Dispatcher.Invoke(new Action(() =>
                        {
                            try
                            {
                                aAction.Invoke();
                            }
                            catch (Exception ex)
                            {
                                LogError(ex, _InvokeName, aMethodName);
                            }
                        }), new TimeSpan(0, 0, 0, 0, aTimeOut));
                        RemoveSyncMethodName();
                    }
                    else
                    {
                        SetSyncMethodName(aMethodName);
                        aControl.Dispatcher.Invoke(() =>
                        {
                            try
                            {
                                aAction.Invoke();
                            }
                            catch (Exception ex)
                            {
                                LogError(ex, _InvokeName, aMethodName);
                            }
                        });
                        RemoveSyncMethodName();
                    }
                }
                else
                {
                    // With no dispatcher available, the action runs directly on the calling
                    // thread.
                    aAction();
                }
            }
            catch (Exception ex)
            {
                // Catches failures of the dispatch itself; exceptions from aAction are already
                // logged inside the delegate.
                LogError(ex, _InvokeName, aMethodName);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        static void LogError(Exception aEx, string aInvokeName, string aMethodName)
        {
            // Appends the method name after a space, e.g. "InvokeHelper.Invoke error LoadFeed"; an
            // empty name leaves only the prefix.
            if (!string.IsNullOrEmpty(aMethodName))
            {
                LogHelper.Log.Error($"{aInvokeName} {aMethodName}", aEx);
            }
            else
            {
                LogHelper.Log.Error($"{aInvokeName}", aEx);
            }
        }
    }
}
