/*
 * Supplies a millisecond timestamp taken from a remote server's plain-text reply and advanced
 * locally by elapsed wall-clock time. GetCurrentTimestamp fetches anew when nothing is stored or
 * more than 300000 ms (five minutes) have passed since the last fetch, and otherwise adds the
 * elapsed time to the stored value. FetchServerTimestamp performs the request and yields 0 on any
 * failure.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;

namespace TimeSync {
    class ServerTime {
        static readonly object syncLock;
        static DateTime lastSyncTime;
        static long serverTimestamp;

        static ServerTime() {
            syncLock = new object();
            lastSyncTime = new DateTime(2000, 1, 1);
            serverTimestamp = 0;
        }
        /// <summary>
        /// 获取当前时间
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetCurrentTimestamp() {
            try {
                // Elapsed time since the last successful fetch; for example, 120000 ms after
                // storing 1000000 this branch returns 1120000.
                long currentTimestamp = (long)(DateTime.Now - lastSyncTime).TotalMilliseconds;
                // Math.Abs also forces a refetch when the local clock has moved back by more than
                // five minutes.
                if (serverTimestamp == 0 || Math.Abs(currentTimestamp) > 300000) {
                    long fetchedTimestamp = FetchServerTimestamp();
                    int times = 0;
                    // One fetch plus at most three retries, with two 500 ms pauses between them,
                    // before the loop gives up.
                    while (fetchedTimestamp == 0) {
                        fetchedTimestamp = FetchServerTimestamp();
                        times += 1;
                        if (times > 2) {
                            break;
                        }
                        Thread.Sleep(500);
                    }
                    // Only a positive reply replaces the stored pair, so a failed round keeps the
                    // old values.
                    if (fetchedTimestamp > 0) {
                        lastSyncTime = DateTime.Now;
                        serverTimestamp = fetchedTimestamp;
                        return fetchedTimestamp;
                    }
                } else {
                    return serverTimestamp + currentTimestamp;
                }
                // Reached only when the resync attempt failed, so that call
                // returns local Unix milliseconds.
                return (long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds;
            } catch (Exception ex) {
                MllVnOCtxWUITN3k3LW.R7DQMFCjJrtAUwCYhlG.a6lM85WqNn.Error(p349rwC0fb9Ihy1QYB4.kV6XPQCnj2DISlTgALK.BmsLJYMLxh(21526), ex);
                // Any exception here makes the caller receive 0 instead of a time.
                return 0;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static long FetchServerTimestamp() {
            long result = 0;
            WebRequest request = null;
            try {
                lock (syncLock) {
                    request = WebRequest.Create(p349rwC0fb9Ihy1QYB4.kV6XPQCnj2DISlTgALK.BmsLJYMLxh(21648));
                    // When IsSysProxy is false, the configured Proxy replaces the request's
                    // default proxy.
                    if (!Prilarix.Login.V3.Config.IsSysProxy) {
                        request.Proxy = Prilarix.Login.V3.Config.Proxy;
                    }
                    using (WebResponse response = request.GetResponse()) {
                        using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) {
                            // A non-numeric body leaves result at 0, which the caller treats as
                            // failure.
                            _ = long.TryParse(reader.ReadToEnd(), out result);
                        }
                    }
                }
            } catch (Exception ex) {
                MllVnOCtxWUITN3k3LW.R7DQMFCjJrtAUwCYhlG.a6lM85WqNn.Error(p349rwC0fb9Ihy1QYB4.kV6XPQCnj2DISlTgALK.BmsLJYMLxh(21732), ex);
            } finally {
                try {
                    if (request != null) {
                        // Aborting in finally releases the request whether or not a response was
                        // read.
                        request.Abort();
                        request = null;
                    }
                } catch (Exception ex) {
                    MllVnOCtxWUITN3k3LW.R7DQMFCjJrtAUwCYhlG.a6lM85WqNn.Error(p349rwC0fb9Ihy1QYB4.kV6XPQCnj2DISlTgALK.BmsLJYMLxh(3048), ex);
                }
            }
            return result;
        }
    }
}
