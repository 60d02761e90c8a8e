/*
 * Supplies a millisecond timestamp from a remote time service, so tokens carry server time rather
 * than the local clock. The first call, and any call 300 seconds or more after the last sync,
 * fetches a number from AccessToken.GetTimeUrl with up to four attempts. It caches that number
 * with the local DateTime.Now at which it arrived. Later calls add the locally elapsed
 * milliseconds to the cached value. If every fetch fails, local UTC Unix milliseconds are returned
 * uncached, and an exception gives 0.
 */
using Prilarix.Login.V3.Common;
using Logging;
using System;
using System.Net;
using System.Text;
using System.Windows.Forms;
using static Prilarix.Login.V3.Config;

namespace ServerTime
{
    internal class ServerTimeClock
    {
        /// <summary>
        /// The lock covers only the HTTP request in GetGreenwichTimeNumber.
        /// </summary>
        private readonly static object syncRoot;
        private static DateTime baseTimeStamp;
        private static long greenwichTimeNumber;

        static ServerTimeClock()
        {
            syncRoot = new object();

            // Until the first sync, greenwichTimeNumber is 0 and forces a fetch, so this base date
            // never feeds a returned value.
            baseTimeStamp = new DateTime(2000, 1, 1);
            greenwichTimeNumber = 0;
        }

        /// <summary>
        /// 获取当前北京时间的时间戳（精度毫秒）
        /// </summary>
        internal static long GetServerTimeMillis()
        {
            try
            {
                long diff = (long)(DateTime.Now - baseTimeStamp).TotalMilliseconds;
                // Example: with a sync 120 s earlier, diff is 120000 and the result is the cached
                // value plus 120000. Math.Abs also triggers a resync if the local clock was moved
                // back by more than 300 s.
                if (greenwichTimeNumber == 0 || Math.Abs(diff) > 300 * 1000)//300秒对时
                {
                    //如果没有获取到页面时间
                    long ret = GetGreenwichTimeNumber();
                    int tryCount = 0;
                    while (ret == 0)
                    {
                        ret = GetGreenwichTimeNumber();
                        tryCount++;
                        if (tryCount > 2)
                        {
                            break;
                        }
                        // The sleep runs even after a retry succeeds. For example, if the second
                        // fetch works, tryCount is 1 and the 500 ms pause still happens before the
                        // loop ends.
                        System.Threading.Thread.Sleep(500);
                    }
                    if (ret > 0)
                    {
                        baseTimeStamp = DateTime.Now;
                        greenwichTimeNumber = ret;
                        return ret;
                    }
                    else
                    {
                        // Nothing is cached here, so the next call tries the time service again.
                        return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                    }
                }
                else
                {
                    return greenwichTimeNumber + diff;
                }
            }
            catch (Exception ex)
            {
                Loggers.TertiaryLog.Error("获取北京时间失败", ex);
                return 0;
            }
        }

        /// <summary>
        /// 获取格林威治世界时间
        /// </summary>
        /// <returns></returns>
        private static long GetGreenwichTimeNumber()
        {
            long ret = 0;
            WebRequest web = null;
            try
            {
                lock (syncRoot)
                {
                    web = WebRequest.Create(AccessToken.GetTimeUrl);
                    // The configured Proxy is applied only when IsSysProxy is false; otherwise the
                    // request's default proxy stays in place.
                    if (!IsSysProxy)
                    {
                        web.Proxy = Proxy;
                    }

                    using (var response = web.GetResponse())
                    {
                        using (var reader = new System.IO.StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        {
                            var responseResult = reader.ReadToEnd();
                            // A body that is not a plain integer leaves ret at 0, which the caller
                            // treats as a failed fetch.
                            long.TryParse(responseResult, out ret);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Loggers.TertiaryLog.Error("获取世界时间失败", ex);
            }
            finally
            {
                try
                {
                    if (web != null)
                    {
                        // Abort runs on both success and failure paths, and its own exceptions are
                        // only logged.
                        web.Abort();
                        web = null;
                    }
                }
                catch (Exception ex)
                {
                    Loggers.TertiaryLog.Error("取消世界时间失败", ex);
                }
            }

            return ret;
        }
    }
}
