/*
 * Produces a Unix-style timestamp in seconds, anchored to a value fetched over HTTP and advanced
 * by the local clock between fetches. GetTimestamp keeps the fetched value and the local moment it
 * was taken in shared static fields. It refetches when nothing is cached or the anchor is more
 * than five minutes old. GetServerTimestamp performs the request and reports any failure as 0.
 */
using System;
using System.Text;
using System.Net;
using System.IO;

namespace ServerTime2
{
    /// <summary>
    /// 时间戳
    /// </summary>
    internal class ServerTimeClock
    {
        private static readonly object oblock = new object();
        /// <summary>
        /// Local moment of the last successful fetch; starting far in the past makes the first
        /// call's elapsed time exceed five minutes.
        /// </summary>
        private static DateTime start = new DateTime(2000, 1, 1);
        /// <summary>
        /// Fetched value, treated as milliseconds because elapsed milliseconds are added to it; 0
        /// means nothing is cached yet.
        /// </summary>
        private static long ServerTimestamp = 0L;
        /// <summary>
        /// 获取时间戳
        /// </summary>
        internal static long GetTimestamp()
        {
            long result = 0;
            try
            {
                var dff = (long)(DateTime.Now - start).TotalMilliseconds;
                // 300000 ms is five minutes; Math.Abs also forces a refetch if the local clock
                // moves back by more than that.
                if (ServerTimestamp == 0L || Math.Abs(dff) > 300000)
                {             //第一次获取，或超5分钟
                    var stimestamp = GetServerTimestamp();
                    int count = 0;
                    // Traced through the loop: the first call plus up to three more, with 500 ms
                    // pauses after the second and third, so at most four requests.
                    while (stimestamp == 0)              //如果返回为0，纠错 返回3次
                    {
                        stimestamp = GetServerTimestamp();
                        count++; if (count > 2) { break; } System.Threading.Thread.Sleep(500);
                    }
                    if (stimestamp > 0)
                    {
                        start = DateTime.Now;
                        ServerTimestamp = stimestamp;
                        result = ServerTimestamp;
                    }
                    else
                    {
                        // On failure the anchor is not stored, so the next call tries the server
                        // again, and local UTC milliseconds since 1970 are used meanwhile.
                        result = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalMilliseconds;
                    }
                }
                else
                {
                    // Example: a cached 1000000 plus 2500 elapsed ms gives 1002500, returned as
                    // 1002.
                    result = ServerTimestamp + dff;
                }
            }
            catch (Exception ex)
            {
                Logging.Loggers.PrimaryLog.Error("获取时间戳异常:::\r\n", ex);
                result = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalMilliseconds;
            }
            // Integer division truncates milliseconds to whole seconds on every path.
            return result / 1000;
        }

        /// <summary>
        /// 从服务器获取时间戳
        /// </summary>
        private static long GetServerTimestamp()
        {
            long result = 0L;
            WebRequest re = null;
            try
            {
                // The lock serializes only the HTTP requests; GetTimestamp reads and writes the
                // cached fields outside it.
                lock (oblock)
                {
                    re = WebRequest.Create("http://api.timeserver.example/gettimestamp");
                    re.Proxy = null;

                    using (WebResponse response = re.GetResponse())
                    {
                        using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        {
                            // A body that is not an integer leaves result at 0, the same value
                            // callers treat as a failed request.
                            long.TryParse(sr.ReadToEnd(), out result);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logging.Loggers.PrimaryLog.Error("请求时间戳接口异常:::", ex);
            }
            finally
            {
                try
                {
                    if (re != null)
                    {
                        // Abort runs after success as well as failure.
                        re.Abort();
                        re = null;
                    }
                }
                catch (Exception mx)
                {
                    Logging.Loggers.PrimaryLog.Error("finally从服务器获取时间戳异常:::", mx);
                }
            }
            return result;
        }
    }
}
