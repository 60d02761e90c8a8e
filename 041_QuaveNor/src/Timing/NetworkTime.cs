/*
 * Gives the current time in milliseconds since the Unix epoch, taken from the time server at
 * Config.TimeServer. The last server reading and the local moment it arrived are kept in static
 * fields; within 300 seconds of that moment the answer is the reading plus the local milliseconds
 * since, with no request. Otherwise the server is asked up to four times, and if no positive value
 * comes back the local UTC clock is used without updating the cache.
 */
using QuaveNor.Baidu;
using QuaveNor.Logging;
using log4net;
using System;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

namespace QuaveNor.Timing
{
    /// <summary>
    /// Class NetworkTime.
    /// </summary>
    class NetworkTime
    {
        /// <summary>
        /// The _obj lock
        /// </summary>
        static readonly object _objLock = new object();
        /// <summary>
        /// The _last online
        /// </summary>
        static DateTime _lastOnline = new DateTime(2000, 1, 1);
        /// <summary>
        /// The _last tic
        /// </summary>
        static long _lastTic = 0;
        /// <summary>
        /// Gets the current online times.
        /// </summary>
        /// <returns>System.Int64.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetNetworkTime()
        {
            try
            {
                // Local milliseconds since the last good reading; Abs makes a clock moved back by
                // more than 300000 ms refetch as well. Example: reading 1000000 taken 120 s ago
                // gives 1120000.
                long diff = (long)(DateTime.Now - _lastOnline).TotalMilliseconds;
                if (_lastTic == 0
                    || Math.Abs(diff) > 300 * 1000)
                {
                    long tic = FetchServerTime();
                    int n = 0;
                    // The first call is outside the loop and three more follow; sleeps of 500 ms
                    // come after the second and third tries, not after the first.
                    while (tic == 0)
                    {
                        tic = FetchServerTime();
                        n++;
                        if (n > 2)
                        {
                            break;
                        }

                        Thread.Sleep(500);
                    }
                    // A negative server value also ends the loop, since only 0 retries, but is
                    // rejected here and leads to the local clock.
                    if (tic > 0)
                    {
                        _lastOnline = DateTime.Now;
                        _lastTic = tic;
                        return tic;
                    }
                }
                else
                {
                    return _lastTic + diff;
                }

                return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
            }
            catch (Exception ex)
            {
                LogHolder.Log.Error("", ex);
                // Any exception gives 0, which BuildToken then puts into the token as the time.
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static long FetchServerTime()
        {
            long timeStamp = 0;
            WebRequest request = null;
            try
            {
                // The lock makes concurrent callers ask the server one at a time; each still sends
                // its own request.
                lock (_objLock)
                {
                    request = WebRequest.Create("http://" + QuaveNor.Baidu.Config.TimeServer + "/api/NTPTime/GetTime");
                    // Unless the system proxy is chosen, Config.Proxy is set on the request, and a
                    // null there means a direct connection.
                    if (!Config.IsSysProxy)
                    {
                        request.Proxy = Config.Proxy;
                    }
                    using (WebResponse response = request.GetResponse())
                    {
                        using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                        {
                            // The body must be a plain integer; other text leaves timeStamp at 0,
                            // the same as a failure, so GetNetworkTime tries again.
                            long.TryParse(sr.ReadToEnd(), out timeStamp);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHolder.Log.Error("", ex);
            }
            finally
            {
                try
                {
                    if (request != null)
                    {
                        // Runs after success or failure so the request is aborted and released
                        // either way.
                        request.Abort();
                        request = null;
                    }
                }
                catch (Exception ex)
                {
                    LogHolder.Log.Error("", ex);
                }
            }

            return timeStamp;
        }
    }
}
