/*
 * Holds the current Baidu token and its key in static properties and refreshes them on a one-shot
 * timer that is re-armed every ten minutes. FristLoad fetches the first pair; InitTokenListing
 * starts the timer. On each tick, under o_obj, the list of spent keys is cleared when the day
 * changes, a local value is read through Soft.GetBaiduToken, and a new pair is fetched only when
 * that value differs from the one last handled. DestroyKey adds the current key to the spent list
 * and asks for a replacement pair, passing the comma-joined list of spent keys. GetBDToken makes
 * up to three attempts for every fetch.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace QuaveNor
{
    /// <summary>
    /// 百度token管理
    /// </summary>
    public class BaiduTokenManager
    {
        /// <summary>
        /// 百度token
        /// </summary>
        public static string BaiduToken { get; set; } = "BAIDU_TOKEN_PLACEHOLDER";
        /// <summary>
        /// 百度token key
        /// </summary>
        public static string BaiduTokenKey { get; set; }
        /// <summary>
        /// 已核销的key
        ///（每天凌晨清空）
        /// </summary>
        private static List<string> DestoryKeys = new List<string>();
        /// <summary>
        /// 发起请求的key
        /// </summary>
        private static string RequestKey { get; set; } = string.Empty;
        /// <summary>
        /// Token的本地key(防止重复请求)
        /// </summary>
        private static string BDTokenKey { get; set; } = string.Empty;
        /// <summary>
        /// 刷新Token时间
        /// </summary>
        private static DateTime KeySaveTime = DateTime.Now;
        /// <summary>
        /// 用于刷新Token定时器
        /// </summary>
        private static Timer timer = null;
        /// <summary>
        /// 刷新Tokne间隔(10分钟)
        /// </summary>
        private static int RefreshInterval = 600000;
        /// <summary>
        /// Serializes the timer callback and DestroyKey so that they do not change the key list or
        /// the token pair at the same time.
        /// </summary>
        private static readonly object o_obj = new object();
        /// <summary>
        /// 初始化
        /// </summary>
        public static void InitTokenListing()
        {
            if (timer == null)
            {
               // dueTime is 600000 ms and period is Infinite, so the callback fires once; the
               // finally block in PullTokenFromServer re-arms it, so the next tick starts ten
               // minutes after the previous one finishes and ticks never overlap.
               timer = new Timer(PullTokenFromServer, false, RefreshInterval, Timeout.Infinite);
            }
        }

        /// <summary>
        /// 拉去Token
        /// </summary>
        /// <param name="state"></param>
        private static void PullTokenFromServer(object state)
        {
            try
            {
                lock (o_obj)
                {
                    // Compares only the day of the year: when Now moves from day 45 to day 46, the
                    // spent-key list is emptied and the stamp is reset.
                    if (KeySaveTime.DayOfYear != DateTime.Now.DayOfYear)
                    {
                        DestoryKeys.Clear();
                        KeySaveTime = DateTime.Now;
                    }
                    var key = GetLocalToken();
                    if (string.IsNullOrEmpty(key))
                    {
                        // Forgetting the last key means that when a local value appears again,
                        // even the same one, a fresh pair is fetched.
                        BDTokenKey = string.Empty;
                        return;
                    }
                    else
                    {
                        // A nonzero result means the local value has changed since the last
                        // successful fetch.
                        if (string.Compare(BDTokenKey, key) != 0)
                        {
                            var bdToken = GetBDToken(key);
                            if (bdToken != null && !string.IsNullOrEmpty(bdToken.K))
                            {
                                BaiduTokenKey = bdToken.K;
                                BaiduToken = bdToken.T;
                                DestoryKeys = new List<string>();

                                // Recorded only after a successful fetch, so a failed fetch is
                                // retried on the next tick.
                                BDTokenKey = key;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogProvider.Error("刷新百度Token出错", e);
            }
            finally
            {
                // Runs on every path, including the early return and errors, so refreshing always
                // continues.
                timer.Change(RefreshInterval, Timeout.Infinite);
            }
        }

        /// <summary>
        /// 获取Token
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static Soft.AppBDTokenResponse GetBDToken(string key, string KeysDes = null)
        {
            // Up to three attempts: a null result waits one second before the next one, and an
            // exception is logged and retried at once; three null results take about three seconds
            // and then return null.
            int AnyRequestCount = 3;

            while (AnyRequestCount > 0)
            {
                try
                {
                    var result = Soft.GetBaiduToken(key, KeysDes);
                    if (result == null)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    return result;
                }
                catch(Exception e)
                {
                    LogProvider.Error("百度信息流获取Token失败", e);
                    continue;
                }
                finally
                {
                    // The finally runs on each continue as well, so every attempt counts against
                    // the limit.
                    AnyRequestCount--;
                }
            }
            return null;
        }

        /// <summary>
        /// 第一次加载
        /// </summary>
        public static bool FristLoad()
        {
            // A null key requests a pair without referring to any local value.
            var requestToken = GetBDToken(null);
            if (requestToken != null && !string.IsNullOrEmpty(requestToken.K))
            {
                BaiduTokenKey = requestToken.K;
                BaiduToken = requestToken.T; 

                // Stores the returned K, so the first tick compares the local value against it to
                // decide whether to refetch.
                BDTokenKey = requestToken.K;
                return true;
            }

            return false;
        }

        /// <summary>
        /// 核销Key
        /// </summary>
        /// <param name="key"></param>
        /// <param name="ReSend">重新请求</param>
        /// <returns>true核销成功,false核销失败</returns>
        private static bool DestroyKey(string key, bool ReSend)
        {
            lock (o_obj)
            {
                // Adds the key currently in use to the list sent with the request for a
                // replacement.
                DestoryKeys.Add(BaiduTokenKey);
                var AnyKeysDes = string.Empty;
                if (DestoryKeys.Count > 0)
                {
                    foreach (var item in DestoryKeys)
                    {
                        // Joins the keys as "k1,k2," and then drops the trailing comma, giving
                        // "k1,k2".
                        AnyKeysDes = AnyKeysDes + item + ",";
                    }
                    //清除最后一个","
                    AnyKeysDes = AnyKeysDes.Substring(0, AnyKeysDes.Length - 1);
                }
                //获取新的Token
                var requestToken = GetBDToken(null, AnyKeysDes);
                // Success depends on T being present; on failure the previous pair is left in
                // place.
                if (requestToken == null || string.IsNullOrEmpty(requestToken.T))
                {
                    return false;
                }

                BaiduTokenKey = requestToken.K;
                BaiduToken = requestToken.T;
                return true;
            }
        }

        /// <summary>
        /// 获取本地Token_Key
        /// </summary>
        /// <returns></returns>
        private static string GetLocalToken()
        {
            // Both arguments are empty strings; the response's ToString result is what
            // PullTokenFromServer compares with BDTokenKey.
            var aBDToken = Soft.GetBaiduToken(string.Empty, string.Empty);
            if (aBDToken != null)
            {
                return aBDToken.ToString();
            }
            // An empty result makes PullTokenFromServer clear BDTokenKey and skip the fetch.
            return string.Empty;
        }

    }
}
