// ThreadPoolHelper of the Baidu SEM client, written from its callers: the same helper as
// Prilarix.Baidu.Feed.ThreadPoolHelper (part 012), in this client's namespace.
using System;
using System.Threading;

namespace Prilarix.Editor.BaiduSEM.Client
{
    /// <summary>
    /// 线程池帮助类
    /// </summary>
    public class ThreadPoolHelper
    {
        /// <summary>
        /// Runs Fun on a pool thread; an exception is logged under MethodName (or the helper's name).
        /// </summary>
        public static void Work(Action Fun, string MethodName = "")
        {
            ThreadPool.QueueUserWorkItem(_ => Run(() => Fun(), MethodName));
        }

        /// <summary>
        /// Runs Fun(obj) on a pool thread; an exception is logged under MethodName (or the helper's name).
        /// </summary>
        public static void Work(Action<object> Fun, object obj, string MethodName = "")
        {
            ThreadPool.QueueUserWorkItem(_ => Run(() => Fun(obj), MethodName));
        }

        private static void Run(Action aAction, string MethodName)
        {
            try
            {
                aAction();
            }
            catch (Exception ex)
            {
                LogHelper.Error(string.IsNullOrEmpty(MethodName) ? "ThreadPoolHelper.Work" : MethodName, ex);
            }
        }
    }
}
