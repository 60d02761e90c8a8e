/*
 * Keeps a process-wide token key and token in static fields. FristLoad fills them once, and a
 * one-shot timer started by InitTokenListing refreshes them, re-arming itself after each run.
 * Every ten minutes the timer asks Soft.GetBaiduToken for the current key string. Only when that
 * string differs from the last accepted one does it fetch a new token through the retrying
 * GetToken. A list of rejected keys is shared under LockObj; it is cleared when the day of year
 * changes and whenever a new token is accepted, and UpdateToken sends it joined into one string
 * when asking for a replacement.
 */
using Secure.Logging;
using Prilarix.Common;
using Prilarix.SDKV3;
using System;
using System.Collections.Generic;

namespace QuaveNor.Ellanix
{
    using LogHost = Secure.Logging.LogHost; // the namespace LogHost (046) would hide the class here
    public class BaiduTokenManager
    {
        private static string _baiduToken = "";
        private static string _tokenKey;
        private static List<string> _badTokens = new List<string>();
        private static string _badTokenKey = string.Empty;
        private static string _newToken = string.Empty;
        /// <summary>
        /// Moment the bad-key list was last cleared; TimerTask compares its DayOfYear with today's.
        /// </summary>
        private static DateTime _badTime = DateTime.Now;
        private static System.Threading.Timer _timer = null;
        /// <summary>
        /// 10 * 60 * 1000 = 600000 ms, ten minutes, used both as the first delay and as every
        /// re-arm delay.
        /// </summary>
        private static int _timerMilliseconds = 10 * 60 * 1000;
        private static readonly object LockObj = new object();

        public static string BaiduToken
        {
            get { return _baiduToken; }

            set { _baiduToken = value; }
        }

        public static string BaiduTokenKey
        {
            get { return _tokenKey; }
            set { _tokenKey = value; }
        }

        public static void InitTokenListing()
        {
            if (_timer == null)
                _timer = new System.Threading.Timer(TimerTask, false, _timerMilliseconds, -1);
        }

        private static void TimerTask(object a)
        {
            try
            {
                lock (LockObj)
                {
                    //每天过期凌晨过期，重置
                    if (_badTime.DayOfYear != DateTime.Now.DayOfYear)
                    {
                        _badTokens.Clear();
                        _badTime = DateTime.Now;
                    }

                    string newToken = GetTokenKey();
                    if (string.IsNullOrEmpty(newToken))
                    {
                        // Clearing _newToken makes the next non-empty key always differ from it
                        // and so trigger a fetch.
                        _newToken = string.Empty;
                        return;
                    }
                    if (string.Compare(_newToken, newToken) != 0)
                    {
                        // Fields change only if the response carries a non-empty K; otherwise
                        // _newToken keeps its old value and the same key is tried again on the
                        // next run.
                        Soft.AppBDTokenResponse appBDToken = GetToken(newToken, null);
                        if (appBDToken != null && !string.IsNullOrEmpty(appBDToken.K))
                        {
                            BaiduTokenKey = appBDToken.K;
                            BaiduToken = appBDToken.T;
                            _badTokens = new List<string>();
                            _newToken = newToken;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                LogHost.Logger.Error(Resources.StringLookup.gfFs99K7AT(202), e);
            }
            finally
            {
                // Runs on every path, including the early return and any exception, so the timer
                // is always re-armed for another ten minutes.
                _timer.Change(_timerMilliseconds, -1);
            }
        }


        /// <summary>
        /// At most three attempts: retry drops in finally after null results and exceptions alike,
        /// but only a null result waits one second. For example null, exception, null gives two
        /// sleeps and then returns null.
        /// </summary>
        private static Soft.AppBDTokenResponse GetToken(string newToken, string badToken)
        {
            int retry = 3;
            while (retry > 0)
            {
                try
                {
                    var token = Soft.GetBaiduToken(newToken, badToken);
                    if (token != null)
                        return token;
                    System.Threading.Thread.Sleep(1000);
                }
                catch (Exception e)
                {
                    LogHost.Logger.Error(Resources.StringLookup.gfFs99K7AT(294), e);
                }
                finally
                {
                    retry--;
                }
            }
            return null;
        }

        /// <summary>
        /// 获取小路授权token
        /// </summary>
        public static bool FristLoad()
        {
            // Seeds _newToken with K so the timer has a value to compare against; on failure
            // nothing is changed and false is returned.
            Soft.AppBDTokenResponse appBDToken = GetToken(null, null);
            if (appBDToken != null && !string.IsNullOrEmpty(appBDToken.K))
            {
                BaiduTokenKey = appBDToken.K;
                BaiduToken = appBDToken.T;
                _newToken = appBDToken.K;
                return true;
            }
            return false;
        }

        private static bool UpdateToken(string isness, bool force)
        {
            lock (LockObj)
            {
                // The current key is added first, so the list is never empty here and the Count
                // check always passes.
                _badTokens.Add(BaiduTokenKey);

                string badtoken = string.Empty;
                if (_badTokens.Count > 0)
                {
                    foreach (string d in _badTokens)
                    {
                        badtoken = badtoken + d + Resources.StringLookup.gfFs99K7AT(342);
                    }
                    // Each key was followed by the looked-up separator; Substring removes the
                    // final character after the last key.
                    badtoken = badtoken.Substring(0, badtoken.Length - 1);
                }
                Soft.AppBDTokenResponse appBDToken = GetToken(null, badtoken);
                // Success here depends on T rather than K; on failure the rejected key stays in
                // _badTokens.
                if (appBDToken == null || string.IsNullOrEmpty(appBDToken.T))
                {
                    return false;
                }

                BaiduTokenKey = appBDToken.K;
                BaiduToken = appBDToken.T;
                return true;
            }
        }


        private static string GetTokenKey()
        {
            // Passes empty strings for both arguments and returns the response's ToString text, or
            // empty when the response is null.
            var token = Soft.GetBaiduToken(string.Empty, string.Empty);
            if (token != null)
            {
                return token.ToString();
            }
            return string.Empty;
        }

    }
}
