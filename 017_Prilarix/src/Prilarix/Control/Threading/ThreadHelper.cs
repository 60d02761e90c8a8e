/*
 * Runs an action on a thread-pool thread and logs any exception it throws, so nothing propagates
 * out of the work item. A non-empty MethodName replaces the default log message.
 */
using System;
using System.Threading;

namespace Prilarix.Control.Threading
{
    internal class ThreadHelper
    {
        internal static void Run(Action Fun, string MethodName = "")
        {
            ThreadPool.QueueUserWorkItem((o) =>
            {
                try
                {
                    Fun();
                }
                catch (Exception ex)
                {
                    if (String.IsNullOrEmpty(MethodName))
                        Log.ErrorLog.Error(Log.Msg.Thread_Error, ex);
                    else
                        Log.ErrorLog.Error(MethodName, ex);

                }
            });
        }
    }
}
