/*
 * Supplies a Unix timestamp in seconds for request signing, taken from a server time cached in
 * static fields and advanced by the local clock between refreshes. GetUnixTimeSeconds refreshes
 * the cache from the server when it is empty or more than five minutes old. It retries a failed
 * fetch and falls back to the local UTC clock when no server value arrives or an exception is
 * thrown.
 */
using System;
using System.Text;
using QuaveNor;
using Prilarix.Common;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
namespace App.NetworkTime
{
    internal class NetworkClock
    {
        static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(NetworkClock));
        /// <summary>
        /// 获得时间戳
        /// </summary>
        internal static long GetUnixTimeSeconds()
        {
            long l = 0;
            try
            {
                // Elapsed milliseconds since the last successful refresh; Math.Abs means a local
                // clock moved backwards by over five minutes also forces a refresh.
                long ms = (long)(DateTime.Now - LastUpdateDate).TotalMilliseconds;
                if ((TimeStamp == 0) || (Math.Abs(ms) > 5 * 60 * 1000))
                {
                    var t = GetTimeStampFromServer();
                    var i = 0;
                    // A zero result means failure; this loop allows up to three extra requests,
                    // four in all, pausing 500 ms after the second and third.
                    while (t == 0)
                    {
                        t = GetTimeStampFromServer();
                        i++;
                        if (i > 2) break;
                        System.Threading.Thread.Sleep(500);
                    }
                    if (t > 0)
                    {
                        LastUpdateDate = DateTime.Now;
                        TimeStamp = t;
                        l = TimeStamp;
                    }
                    else l = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
                }
                else l = TimeStamp + ms;
            }
            catch (Exception ex)
            {
                log.Error("获得时间戳失败", ex);
                l = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
            }
            return l / 1000;
        }
        static object lockObj = new object();
        static DateTime LastUpdateDate = new DateTime(2000, 1, 1);
        static long TimeStamp = 0;
        /// <summary>
        /// 从服务器获得时间戳
        /// </summary>
        private static long GetTimeStampFromServer()
        {
            long tick = 0;
            WebRequest web = null;
            try
            {
                // The lock serializes only the server requests; the cached fields are read and
                // written outside it.
                lock (lockObj)
                {
                    web = WebRequest.Create("https://xkapi.welvozo.com/api/authtoken/time_stamp");
                    if (!QuaveNor.Config.IsSysProxy)
                    {
                        web.Proxy = QuaveNor.Config.Proxy;
                    }
                    using (var r = web.GetResponse())
                    {
                        using (System.IO.StreamReader sr = new System.IO.StreamReader(r.GetResponseStream(), Encoding.UTF8))
                        {
                            // A reply that does not parse leaves tick at 0, which the caller
                            // treats as a failed fetch.
                            long.TryParse(sr.ReadToEnd(), out tick);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("从服务器获得时间戳失败", ex);
            }
            finally
            {
                try
                {
                    if (web != null)
                    {
                        // Abort runs whether or not the request succeeded, so the connection is
                        // released on every path.
                        web.Abort();
                        web = null;
                    }
                }
                catch (Exception ex) { log.Error("关闭请求失败", ex); }
            }

            return tick;
        }
    }
}
