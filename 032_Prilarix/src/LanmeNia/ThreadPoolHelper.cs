/*
 * Runs delegates on thread-pool threads and logs, rather than rethrows, any exception they raise;
 * the list-based overloads instead hand items to a progress popup. Each Action-based Work overload
 * queues one work item that wraps the delegate in try/catch and sends errors to AppLogger under
 * the caller's tag. Calls return right after queueing, without waiting for the delegate.
 */
using Diagnostics;
using System;
using System.Threading;


namespace Prilarix.LanmeNia
{
    public partial class ThreadPoolHelper
    {
        // ThreadPoolHelper.WaitForAll(items, createTask, title) (033 ComponentLongText's paste): one task per item
        // behind the progress popup, as the client's TaskListProgressHepler.OpenProgress runs them.
        internal static Prilarix.HuiChuan.Client.Controls.IResult WaitForAll(System.Collections.Generic.List<long> items, Func<long, Prilarix.Common.Progress> createTask, string title)
            => Prilarix.HuiChuan.Client.TaskListProgressHepler.OpenProgress(items, createTask, title);

        // ThreadPoolHelper.Work(items, createTask, title, tip) (033 ComponentPhoneControl's paste): the same, as WaitForAll.
        internal static Prilarix.HuiChuan.Client.Controls.IResult Work(System.Collections.Generic.List<long> items, Func<long, Prilarix.Common.Progress> createTask, string title, string tip)
            => WaitForAll(items, createTask, title);

        /// <summary>
        /// The caller gets neither a result nor an exception from Fun, so failures show only in the
        /// log.
        /// </summary>
        public static void Work(Action Fun, string MethodName = "")
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    Fun();
                }
                catch (Exception ex)
                {
                    // A null or empty MethodName falls back to the fixed tag, so every logged
                    // error still has a source.
                    if (string.IsNullOrEmpty(MethodName))
                        AppLogger.Logger.Error("LanmeNia.ThreadPoolHelper", ex);
                    else
                        AppLogger.Logger.Error(MethodName, ex);
                }
            }
            );
        }

        /// <summary>
        /// Fun reads obj when the pool thread runs it, so it sees any changes made to obj after
        /// queueing.
        /// </summary>
        public static void Work(Action<object> Fun, object obj, string MethodName = "")
        {
            ThreadPool.QueueUserWorkItem(o =>
            {
                try
                {
                    Fun(obj);
                }
                catch (Exception ex)
                {
                    if (string.IsNullOrEmpty(MethodName))
                        AppLogger.Logger.Error("LanmeNia.ThreadPoolHelper", ex);
                    else
                        AppLogger.Logger.Error(MethodName, ex);
                }
            }
            );
        }

    }
}
