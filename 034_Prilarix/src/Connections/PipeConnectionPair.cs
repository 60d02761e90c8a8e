/*
 * Groups two named-pipe connections so they can be shut down together: Stop closes the first and
 * then the second, skipping either one that is unset.
 */
using System;
using Logging;
using PipeServer2;

namespace Connections
{
    /// <summary>进程间通信，一对命名管道连接。</summary>
    internal class PipeConnectionPair
    {
        internal PipeConnection FirstConnection { get; set; }

        internal PipeConnection SecondConnection { get; set; }

        /// <summary>停止服务。</summary>
        internal void Stop()
        {
            // One try covers both closes, so an exception from the first close skips the second.
            try
            {
                if (FirstConnection != null)
                {
                    FirstConnection.Close();
                }

                if (SecondConnection != null)
                {
                    SecondConnection.Close();
                }
            }
            catch (Exception ex)
            {
                Log.GetLogger().GetLog4NetLog().Error("服务器发生错误2", ex);
            }
        }
    }
}
