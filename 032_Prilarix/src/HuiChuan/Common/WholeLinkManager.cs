/*
 * Answers whether an account has a particular feature enabled, caching each answer in memory per
 * account so the remote feature map is queried once until that entry expires.
 */
using Diagnostics;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;
using QuaveNor;
using QuaveNor.BelnoDex;
using log4net;
using System;
using System.Runtime.Caching;
using System.Collections.Generic;
using Prilarix.Common;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.HuiChuan.Common
{
    public class WholeLinkManager
    {
        private static MemoryCache memoryCache = null;
        /// <summary>
        /// 600000 seconds, about 6.9 days, of sliding expiration: each cache hit pushes the expiry
        /// back again.
        /// </summary>
        private static TimeSpan aSpan = TimeSpan.FromSeconds(600000);
        /// <summary>
        /// 全链路功能白名单
        /// </summary>
        public static bool IsWhite(long aAccId)
        {
            try
            {
                if (memoryCache == null)
                {
                    memoryCache = new MemoryCache(Guid.NewGuid().ToString());
                }
                var check = memoryCache.Get(aAccId.ToString());
                if (check != null)
                {
                    return MyConvert.ToBool(check);
                }
                var result = QuaveNor.BelnoDex.Account.GetFeatureMap.Post(Auth.GetAuth(EPlatform.Huichuan, aAccId, DataOperation.Read, 0), new List<long> { 176 });
                var flag = false;
                if (result.body != null && result.body.featureTypes != null)
                {
                    // Only the first returned feature is read; with no body or no feature list the
                    // answer is false, and that false is cached too.
                    flag = result.body.featureTypes[0].include;
                }
                memoryCache.Add(aAccId.ToString(), flag, new CacheItemPolicy { SlidingExpiration = aSpan }, null);
                return flag;
            }
            catch (Exception e)
            {
                // Nothing is cached on failure, so the next call queries again.
                AppLogger.Logger.Error("WholeLinkManager.IsWhite:发生异常", e);
                return false;
            }
        }
    }
}
