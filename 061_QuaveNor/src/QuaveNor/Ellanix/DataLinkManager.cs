/*
 * Caches, per platform and account, whether the data link is open, and asks PermissionService only
 * on a cache miss or when forced. Lookups first read the concurrent dictionaries without a lock,
 * then repeat the check under _lockObj before querying, so concurrent misses for one account
 * normally cause one query. EnumExtensions turns task record states into display strings from the
 * resource lookup.
 */
using Secure.Logging;
using Prilarix.Common;
using Prilarix.SDKV3;
using System;
using System.Collections.Concurrent;

namespace QuaveNor.Ellanix
{
    using LogHost = Secure.Logging.LogHost; // the namespace LogHost (046) would hide the class here
    public partial class DataLinkManager
    {
        private static readonly object _lockObj = Resources.StringLookup.gfFs99K7AT(448);
        /// <summary>
        /// Outer key is the platform cast to int, inner key the account id, value the last fetched
        /// open flag; entries are never removed.
        /// </summary>
        private static ConcurrentDictionary<int, ConcurrentDictionary<long, bool>> _plats =
            new ConcurrentDictionary<int, ConcurrentDictionary<long, bool>>();

        public static bool IsOpenDataLink(QuaveNor.Auth auth, bool isForce = false)
        {
            try
            {
                ConcurrentDictionary<long, bool> dic;
                // isForce skips both cached reads, so the service is always queried and the cached
                // value overwritten.
                if (!isForce)
                {
                    if (_plats.TryGetValue((int)auth.Plat, out dic))
                    {
                        bool open;
                        if (dic.TryGetValue(auth.AccountId, out open))
                        {
                            return open;
                        }
                    }
                }

                lock (_lockObj)
                {
                    if (!isForce)
                    {
                        if (_plats.TryGetValue((int)auth.Plat, out dic))
                        {
                            bool open;
                            if (dic.TryGetValue(auth.AccountId, out open))
                            {
                                return open;
                            }
                        }
                    }
                    var open1 = PermissionService.IsOpenDataLink((Prilarix.Common.EPlatform)auth.Plat, auth.AccountId); // same numbers up to XiaoLu
                    // The inner dictionary is created on first use of a platform; this runs under
                    // the lock, so two threads cannot replace each other's dictionary.
                    if (_plats.TryGetValue((int)auth.Plat, out dic))
                        dic[auth.AccountId] = open1;
                    else
                    {
                        _plats[(int)auth.Plat] = new ConcurrentDictionary<long, bool>();
                        _plats[(int)auth.Plat][auth.AccountId] = open1;
                    }
                    return _plats[(int)auth.Plat][auth.AccountId];
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from the service, is logged and reported as closed
                // without caching anything.
                LogHost.Logger.Error(Resources.StringLookup.gfFs99K7AT(416), e);
                return false;
            }
        }
    }

    public static class EnumExtensions
    {
        public static string ToDesc(this TaskRecord.ETaskRecordState data)
        {
            switch (data)
            {
                case TaskRecord.ETaskRecordState.Pause:
                    return Resources.StringLookup.gfFs99K7AT(494);
                case TaskRecord.ETaskRecordState.Error:
                    return Resources.StringLookup.gfFs99K7AT(504);
                case TaskRecord.ETaskRecordState.WaitDownload:
                    return Resources.StringLookup.gfFs99K7AT(524);
                case TaskRecord.ETaskRecordState.Downloading:
                    return Resources.StringLookup.gfFs99K7AT(534);
                case TaskRecord.ETaskRecordState.NoPer:
                    return Resources.StringLookup.gfFs99K7AT(544);
                // Any value outside the five named states, such as a cast integer, gets the
                // default text.
                default:
                    return Resources.StringLookup.gfFs99K7AT(558);
            }
        }

    }
}
