/*
 * Runs a delegate away from the calling thread, either on a thread-pool worker or on a new
 * background thread. Any exception the delegate throws is caught and logged rather than left to
 * escape the worker thread.
 */
using System;
using System.Threading;
using System.Runtime.CompilerServices;
using Logging;
using Resources;

namespace BackgroundWork
{
    class BackgroundRunner
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunOnThreadPool(Action action, string methodName = "")
        {
            // The callback's state argument is unused, and action and methodName are captured by
            // the closure. An exception escaping a pool thread would end the process, so it is
            // logged under methodName, or under a resource message when methodName is null or
            // empty.
            ThreadPool.QueueUserWorkItem(w =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    if (string.IsNullOrEmpty(methodName))
                        Log.GetLogger().GetLog().Error(Messages.GetString(8194), ex);
                    else
                        Log.GetLogger().GetLog().Error(methodName, ex);
                }
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void RunOnBackgroundThread(Action action, string methodName = "")
        {
            // IsBackground is set so this dedicated thread does not keep the process alive at
            // exit. Exceptions are handled the same way as in the pool variant.
            new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    if (string.IsNullOrEmpty(methodName))
                        Log.GetLogger().GetLog().Error(Messages.GetString(8240), ex);
                    else
                        Log.GetLogger().GetLog().Error(methodName, ex);
                }
            }) { IsBackground = true }.Start();
        }
    }
}
