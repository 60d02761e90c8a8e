/*
 * Caches the site URL of each account in a process-wide concurrent dictionary, and asks the
 * Lanmenia account service only when an account is not yet cached.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Diagnostics;
using QuaveNor.Feed.Lanmenia.Model;

namespace Prilarix.HuiChuan.Helper
{
    public class DomainHelper
    {
        static ConcurrentDictionary<Int64, List<String>> DomainDic = new ConcurrentDictionary<long, List<string>>();

        public static List<String> GetDomainByAcc(Int64 aAccId)
        {
            try
            {
                List<string> domains;
                if (DomainDic.TryGetValue(aAccId, out domains))
                {
                    return domains;
                }
                else
                {
                    var re = SDK.Feed.Lanmenia.Account.Info(aAccId);
                    // A missing URL returns null and caches nothing, so the next call for that
                    // account queries the service again.
                    if (re.Data == null || string.IsNullOrEmpty(re.Data.SiteUrl))
                    {
                        return null;
                    }
                    // If two threads miss at once, TryAdd keeps the first list and the indexer
                    // returns that stored list to both callers.
                    if (!DomainDic.ContainsKey(aAccId))
                    {
                        DomainDic.TryAdd(aAccId, new List<string> { re.Data.SiteUrl });
                    }
                    return DomainDic[aAccId];
                }
            }
            catch (Exception e)
            {
                // Failures are logged and return an empty list, so callers see null when there is
                // no URL but an empty list when an error occurs.
                AppLogger.Logger.Error("DomainHelper GetDomainByAcc", e);
                return new List<string>();
            }
        }

    }
}
