// ThreadPoolHelper of the Sogou SEM client, written from its callers: the same helper as
// Prilarix.Baidu.Feed.ThreadPoolHelper (part 012), in this client's namespace.
using System;
using System.Threading;
using log4net;

namespace Prilarix.Editor.SogouSEM.Client
{
    /// <summary>
    /// 线程池帮助类
    /// </summary>
    public class ThreadPoolHelper
    {
        private static readonly ILog _log = LogManager.GetLogger(typeof(ThreadPoolHelper));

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

        /// <summary>
        /// Builds one Progress per item and runs them side by side on the pool, returning when all are done;
        /// an exception is logged under MethodName (or Title, or the helper's name).
        /// </summary>
        public static void ForEach<T>(System.Collections.Generic.List<T> Items, Func<T, Prilarix.Common.Progress> GetProgress, string Title, string MethodName)
        {
            System.Threading.Tasks.Parallel.ForEach(Items, item => Run(() => GetProgress(item).Run(), string.IsNullOrEmpty(MethodName) ? Title : MethodName));
        }

        private static void Run(Action aAction, string MethodName)
        {
            try
            {
                aAction();
            }
            catch (Exception ex)
            {
                _log.Error(string.IsNullOrEmpty(MethodName) ? "ThreadPoolHelper.Work" : MethodName, ex);
            }
        }
    }
}
