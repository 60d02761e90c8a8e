/*
 * Runs delegates on the .NET thread pool so the caller does not wait. Any exception the delegate
 * throws is caught and logged instead of escaping the pool thread. An optional name replaces the
 * generic log message.
 */
using Prilarix.Common;
using System;
using System.Threading;

namespace Prilarix.TouTiao.Helper
{
    public class ThreadPoolHelper
    {
        /// <summary>
        /// 以线程池任务的形式执行任务
        /// </summary>
        /// <param name="Fun">任务</param>
        /// <param name="MethodName">方法名，用于异常捕获</param>
        public static void Work(Action Fun,string MethodName = "") {
            // This returns once the item is queued; the pool's state argument is unused because
            // Fun is captured.
            ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    Fun.Invoke();      
                }
                catch (Exception ex)
                {
                    // A null or empty name falls back to the generic message.
                    if (string.IsNullOrEmpty(MethodName))
                    {
                        PubGlobal.Log.Error("线程池任务调用出错", ex);
                    }
                    else
                    {
                        PubGlobal.Log.Error(MethodName, ex);
                    }
                }
            });

        }
        /// <summary>
        /// 以线程池任务的形式执行任务
        /// </summary>
        /// <param name="Fun">任务</param>
        /// <param name="MethodName">方法名，用于异常捕获</param>
        public static void Work(Action<Object> Fun,object obj, string MethodName = "")
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    // obj reaches Fun through the closure, not through QueueUserWorkItem's state
                    // argument.
                    Fun.Invoke(obj);
                }
                catch (Exception ex)
                {
                    if (string.IsNullOrEmpty(MethodName))
                    {
                        PubGlobal.Log.Error("线程池任务调用出错", ex);
                    }
                    else
                    {
                        PubGlobal.Log.Error(MethodName, ex);
                    }
                }
            });

        }
    }
}
