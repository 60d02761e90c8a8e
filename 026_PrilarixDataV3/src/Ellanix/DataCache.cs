/*
 * Holds the signed-in user session and a cache of account tokens, both static and shared by every
 * instance. The session-derived properties read the stored session, giving -1 for type and 0 for
 * ids when none is set. Tokens sit in a nested concurrent map keyed by platform id, then account
 * id. Storing a token with a parent id also copies its token to other cached accounts on that
 * platform sharing that parent.
 */
using Prilarix.Common;
using QuaveNor.Ellanix.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3.Ellanix
{
    public partial class DataCache
    {
        static MUserSessionItem _UserSession = null;
        public static MUserSessionItem UserCache { 
            get
            {
                return _UserSession;
            }
            set {
                // A null session throws here, so once set the session cannot be cleared through
                // this property.
                _UserSession = value ?? throw new Exception("用户登陆会话对象无效");
            }
        }
        public static int DefaultProduct = (int)EProduct.FBSZS;
        public static int UserType => UserCache?.UserType ?? -1;
        public static long UserId => UserCache?.UmainId ?? 0;
        public static long GroupId => UserCache?.GroupId ?? 0;
        public static long TempUserId => UserCache?.UserId ?? 0;


        static ConcurrentDictionary<int, ConcurrentDictionary<long, MAccountTokenItem>> skPlatAccDic = new ConcurrentDictionary<int, ConcurrentDictionary<long, MAccountTokenItem>>();
        public MAccountTokenItem GetAccountTokenEvent(int plat, long accId)
        {
            if (!skPlatAccDic.ContainsKey(plat)) return null;
            if (!skPlatAccDic[plat].ContainsKey(accId)) return null;
            return skPlatAccDic[plat][accId];
        }

        public void SetAccountTokenEvent(List<MAccountTokenItem> datas)
        {
            foreach (var item in datas)
            {
                if (!skPlatAccDic.ContainsKey(item.PlatId)) skPlatAccDic[item.PlatId] = new ConcurrentDictionary<long, MAccountTokenItem>();
                skPlatAccDic[item.PlatId][item.AccId] = item; //添加账号Token到字典中
                if (item.ParId > 0)
                {
                    // Every account in this inner map already has the item's platform, so for a
                    // BiLiBili item the filter matches nothing and no tokens are copied. Otherwise
                    // the item itself matches too and is simply given its own token again.
                    var parents = skPlatAccDic[item.PlatId].Values.Where(acc => acc.PlatId != (int)EPlatform.BiLiBili && acc.ParId == item.ParId);
                    foreach (var var in parents)
                    {
                        var.AToken = item.AToken;
                    }
                }
            }
        }

        public void ClearAccountTokenEvent() => skPlatAccDic.Clear();

        /// <summary>
        /// Sets the cache up for a start from the platform (013 Baidu feed App): the account tokens of
        /// an earlier session are dropped, so each account's token is fetched again for the session
        /// the start brings.
        /// </summary>
        public static bool Init()
        {
            skPlatAccDic.Clear();
            return true;
        }
    }
}
