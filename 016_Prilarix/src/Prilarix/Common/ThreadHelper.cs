/*
 * Runs actions in the background, either on the thread pool or on a new background thread. Each
 * action is wrapped so that an exception goes to the general log instead of escaping the thread.
 * The Sleep methods block the calling thread, converting seconds, minutes or hours to milliseconds
 * first.
 */
using log4net;
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using App.Logging;
namespace Prilarix.Common
{

    /// <summary>
    /// 线程帮助类
    /// </summary>
    public class ThreadHelper
    {
        /// <summary>
        /// 线程池中添加线程
        /// </summary>
        /// <param name="Fun">需要执行的方法</param>
        /// <param name="MethodName">执行方法的名称</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Pool(Action Fun,string MethodName="")
        {
            // The work item ignores its state argument, and Pool returns as soon as the item is
            // queued, not when Fun finishes.
            ThreadPool.QueueUserWorkItem(delegate (object o) {
                try
                {
                    Fun.Invoke();
                }
                catch (Exception e)
                {
                    // With no method name, the exception's stack trace text becomes the log
                    // message; with a name, the name is the message. In both cases the exception
                    // object is passed along too and nothing is rethrown.
                    if (string.IsNullOrEmpty(MethodName))
                    {
                        LogHolder.GeneralLog.Error(e.StackTrace, e);
                        return;
                    }
                    LogHolder.GeneralLog.Error(MethodName, e);
                }
            });
        }
        /// <summary>
        /// 添加线程
        /// </summary>
        /// <param name="Fun"></param>
        /// <param name="MethodName"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void NewThread(Action Fun,string MethodName = "")
        {
            new Thread(delegate ()
            {
                try
                {
                    Fun.Invoke();
                }
                catch (Exception e)
                {
                    if (string.IsNullOrEmpty(MethodName))
                    {
                        LogHolder.GeneralLog.Error(e.StackTrace, e);
                        return;
                    }
                    LogHolder.GeneralLog.Error(MethodName, e);
                }
            })
            {
                // A background thread does not keep the process alive, so the action can be cut
                // off when the application exits.
                IsBackground = true
            }.Start();

        }

        /// <summary>
        /// 线程休眠
        /// </summary>
        /// <param name="aMillisecondsTimeout"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sleep(int aMillisecondsTimeout)
        {
            Thread.Sleep(aMillisecondsTimeout);
        }
        /// <summary>
        /// 线程休眠
        /// </summary>
        /// <param name="aTimeSpan"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Sleep(TimeSpan aTimeSpan)
        {
            Thread.Sleep(aTimeSpan);
        }

        /// <summary>
        /// 线程休眠 单位秒
        /// </summary>
        /// <param name="aSeconds"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SleepSeconds(int aSeconds)
        {
            // Example: 5 seconds becomes 5 * 1000 = 5000 ms; the product is int arithmetic, so
            // aSeconds must stay at or below 2,147,483.
            Thread.Sleep(aSeconds * 1000);
        }
        /// <summary>
        /// 线程休眠
        /// </summary>
        /// <param name="aMinute">休眠时间(单位分钟)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SleepMinute(int aMinute)
        {
            // Example: 2 minutes becomes 2 * 1000 * 60 = 120000 ms; the int product fits only up
            // to 35,791 minutes.
            Thread.Sleep(aMinute * 1000 * 60);
        }
        /// <summary>
        /// 线程休眠
        /// </summary>
        /// <param name="aHour"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SleepHour(int aHour)
        {
            // Example: 1 hour becomes 3,600,000 ms; the int product fits only up to 596 hours.
            Thread.Sleep(aHour * 1000 * 60 * 60);
        }
    }
}
