// Written for the QianChuan client (App and screens call ThreadPoolHelper.Work from
// Prilarix.QianChuan.Helper), in the form of the TouTiao client's Prilarix.TouTiao.Helper.ThreadPoolHelper.
using System;
using System.Threading;
using Prilarix.QianChuan.Log;

namespace Prilarix.QianChuan.Helper
{
    public class ThreadPoolHelper
    {
        /// <summary>
        /// 以线程池任务的形式执行任务
        /// </summary>
        /// <param name="Fun">任务</param>
        /// <param name="MethodName">方法名，用于异常捕获</param>
        public static void Work(Action Fun, string MethodName = "")
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    Fun.Invoke();
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error(string.IsNullOrEmpty(MethodName) ? "线程池任务调用出错" : MethodName, ex);
                }
            });
        }

        /// <summary>
        /// 以线程池任务的形式执行任务 (with its argument)
        /// </summary>
        public static void Work(Action<object> Fun, object obj, string MethodName = "")
        {
            Work(() => Fun.Invoke(obj), MethodName);
        }
    }
}
