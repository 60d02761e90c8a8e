/*
 * Runs actions on the .NET thread pool without waiting for them. Any exception the action throws
 * is caught and logged under the given method name or a default label, so failures never reach the
 * caller.
 */
using Prilarix.SDKV3.Ellanix;
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Prilarix.Baidu.Feed
{
    /// <summary>
    /// 线程池帮助类
    /// </summary>
    public class ThreadPoolHelper
    {
        /// <summary>
        /// 异步帮助类
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Work(Action Fun,string MethodName="")
        {
            // Returns as soon as the work is queued; the caller gets no completion signal or
            // result.
            ThreadPool.QueueUserWorkItem((obj) =>
            {
                try
                {
                    Fun.Invoke();
                }
                catch (Exception ex)
                {
                    // An empty or null MethodName falls back to the label "ThreadPoolHelper.Work".
                    if (string.IsNullOrEmpty(MethodName))
                    {
                        LogHelper.Log.Error("ThreadPoolHelper.Work", ex);
                    }
                    else
                    {
                        LogHelper.Log.Error(MethodName, ex);
                    }
                }
            });
        }

        /// <summary>
        /// 异步帮助类
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Work(Action<object> Fun, object obj,string MethodName="")
        {
            ThreadPool.QueueUserWorkItem((t) =>
            {
                try
                {
                    // The thread pool's state argument t is ignored; obj is captured by the
                    // closure and passed to Fun instead.
                    Fun.Invoke(obj);
                }
                catch (Exception ex)
                {
                    if (string.IsNullOrEmpty(MethodName))
                    {
                        LogHelper.Log.Error("ThreadPoolHelper.Work", ex);
                    }
                    else
                    {
                        LogHelper.Log.Error(MethodName, ex);
                    }
                }
            });
        }
    }
}
