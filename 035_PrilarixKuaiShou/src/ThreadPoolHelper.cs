/*
 * Runs work on the .NET thread pool without blocking the caller. Both overloads queue a delegate,
 * return at once and catch any exception the delegate throws, logging it under MethodName or a
 * default label. As a result, failures never reach the caller or crash the process, and callers
 * learn of them only through the log.
 */
using System;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Runtime.CompilerServices;
using Prilarix.Common;

namespace Prilarix.KuaiShou
{
    public class ThreadPoolHelper
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Work(Action Fun, string MethodName = "")
        {
            // The lambda's parameter o is ignored; Fun takes no input.
            ThreadPool.QueueUserWorkItem((object o) =>
            {
                try
                {
                    Fun();
                }
                catch (Exception ex)
                {
                    // An empty or missing MethodName falls back to the fixed label, so log lines
                    // always have a source.
                    if (string.IsNullOrEmpty(MethodName))
                    {
                        AppLog.Log.Error("ThreadPoolHelper.Work", ex);
                    }
                    else
                    {
                        AppLog.Log.Error(MethodName, ex);
                    }
                }
            });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Work(Action<object> Fun, object obj, string MethodName = "")
        {
            // obj is captured by the lambda rather than passed as the pool's state argument, so
            // Fun gets the object given here.
            ThreadPool.QueueUserWorkItem((object o) =>
            {
                try
                {
                    // The exception is logged and swallowed, not rethrown, so nothing reports it
                    // back to the code that queued the work.
                    Fun(obj);
                }
                catch (Exception ex)
                {
                    if (string.IsNullOrEmpty(MethodName))
                    {
                        AppLog.Log.Error("ThreadPoolHelper.Work", ex);
                    }
                    else
                    {
                        AppLog.Log.Error(MethodName, ex);
                    }
                }
            });
        }
    }
}
