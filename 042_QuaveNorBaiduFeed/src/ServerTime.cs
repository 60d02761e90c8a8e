/*
 * Supplies a millisecond timestamp for requests. It fetches the time from a remote service, caches
 * it for five minutes, and between fetches adds the local time elapsed since the last fetch.
 * RequestServerTime returns 0 on any failure, and GetServerTime retries it. When every attempt
 * fails, the local UTC clock is used. The lock covers only the HTTP request, not the two cached
 * static fields.
 */
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace QuaveNor.Baidu.Feed
{
    internal class ServerTime
    {
        /// <summary>
        /// Serializes calls so that only one time request runs at once.
        /// </summary>
        private static readonly object lockObject = new object();

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static long RequestServerTime()
        {
            // Stays 0 on any exception, and TryParse sets it to 0 when the body is not a number,
            // so 0 is the failure signal.
            long result = 0;

            WebRequest objWebRequest = null;
            try
            {
                lock (lockObject)
                {
                    objWebRequest = WebRequest.Create("http://time.service.example/v1.1/common/date/time");
                    // When the system proxy is not chosen, Config.Proxy is used, and a null there
                    // means no proxy.
                    if (!Config.IsSysProxy) objWebRequest.Proxy = Config.Proxy;
                    using (WebResponse objWebResponse = objWebRequest.GetResponse())
                    {
                        using (StreamReader srResponseSR = new StreamReader(objWebResponse.GetResponseStream(),
                            Encoding.UTF8))
                        {
                            long.TryParse(srResponseSR.ReadToEnd(), out result);
                        }
                    }
                }
            }
            catch (Exception error)
            {
                LogHelper.Log.Error("调用百度服务系统时间出错", error);
            }
            finally
            {
                try
                {
                    if (objWebRequest != null)
                    {
                        objWebRequest.Abort();
                        objWebRequest = null;
                    }
                }
                catch (Exception error)
                {
                    LogHelper.Log.Error("释放资源出错", error);
                }
            }
            return result;
        }

        /// <summary>
        /// The cache is empty until lastServerTime is non-zero, which forces the first fetch.
        /// </summary>
        private static DateTime lastRequestTime = new DateTime(2000, 1, 1); //上次请求时间，默认初始为久远的日期
        private static long lastServerTime = 0; //上次请求获得的秒

        /// <summary>
        /// 获取时间 1970-1-1至今的毫秒数（不指定系统时间）
        /// </summary>
        /// <returns>1970-1-1至今的毫秒数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetServerTime()
        {
            try
            {
                // Milliseconds since the last successful fetch; Math.Abs also forces a fetch when
                // the local clock has moved back by more than five minutes.
                var mtsms = (long)(DateTime.Now - lastRequestTime).TotalMilliseconds;
                //如果未从服务器请求过或时间逾期5分钟
                if (lastServerTime == 0 || Math.Abs(mtsms) > 300000)
                {
                    long times = RequestServerTime();

                    // Up to four requests in total: after the first, the loop tries again, waits
                    // 500 ms, tries again, waits, then makes one last try and stops without
                    // waiting.
                    int currCount = 0;
                    while (times == 0)
                    {
                        times = RequestServerTime();
                        currCount++;
                        if (currCount > 2) break;
                        Thread.Sleep(500);
                    }
                    if (times > 0)
                    {
                        lastRequestTime = DateTime.Now;
                        lastServerTime = times;
                        return times;
                    }
                }
                else
                {
                    // For example, a fetch that returned 1,000,000 two minutes ago now gives
                    // 1,120,000.
                    return lastServerTime + mtsms;
                }
                // Reached only when every fetch failed; the cache is left unchanged, so the next
                // call fetches again.
                return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
            }
            catch (Exception error)
            {
                LogHelper.Log.Error("获取时间出错", error);
                // Returns 0 when an exception escapes, which callers receive as the timestamp.
                return 0;
            }
        }
    }
}
