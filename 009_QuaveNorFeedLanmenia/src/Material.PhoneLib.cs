/*
 * Resolves a phone number to its phone ID for an account by fetching the account's phone list once
 * and caching it in a static dictionary keyed by account ID. It also exposes two static events
 * that decide how recommended conversions are added and deleted. The calling methods do no work
 * themselves: they pass the data to whichever handlers are subscribed and return their count. The
 * static constructor creates the cache before any lookup can use it.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Feed.Lanmenia.Model;
using QuaveNor.BelnoDex;
using static QuaveNor.BelnoDex.Material;

namespace QuaveNor.Feed.Lanmenia
{
    // （媒体）素材上传接口
    public partial class Material : BasicApi
    {
        // Backing fields of the two custom events below.
        private static Func<Auth, RecommendConvertTypeInfo[], int> listRecommendConvertDeliveryEvent;
        private static Func<Auth, long[], int> deleteRecommendConvertEvent;

        /// <summary>
        /// 根据电话号码获取电话ID
        /// </summary>
        /// <param name="accid"></param>
        /// <param name="telphone"></param>
        /// <returns></returns>
        public static long GetPhoneLibRelation(long accid, string telphone)
        {
            //根据电话号码获取电话ID
            long phoneId = 0;
            var phoneDatalist = new List<QuaveNor.BelnoDex.Material.GetPhones.Item>();
            // On a cache miss the list is fetched with a read-level auth for the account on the
            // Huichuan platform.
            if (!phoneItems.TryGetValue(accid, out phoneDatalist))
            {
                List<QuaveNor.BelnoDex.Material.GetPhones.Item> phones = new List<BelnoDex.Material.GetPhones.Item>();
                var auth = Auth.GetAuth(Prilarix.Common.EPlatform.Huichuan, accid, DataOperation.Read, 0);
                var res = BelnoDex.Material.GetPhones.Post(auth);
                var ss = res.body;
                // A null phones array yields an empty list, so the account is still cached as
                // having no phones.
                if (ss.phones != null)
                {
                    foreach (var item in ss.phones)
                    {
                        phones.Add(item);
                    }
                }
                // Empty results are cached too, so later lookups for the same account never
                // refetch.
                phoneItems[accid] = phones;
                phoneDatalist = phones;
            }
            // The first entry whose phone equals the number exactly, as a case-sensitive ordinal
            // match, wins; no match returns 0.
            var datacode = phoneDatalist.Find(key => key.phone == telphone);
            if (datacode == null) return 0;
            phoneId = datacode.phoneId;
            return phoneId;
        }

        /// <summary>
        /// 添加推荐转换
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static event Func<Auth, RecommendConvertTypeInfo[], int> ListRecommendConvertDeliveryEvent
        {
            add { listRecommendConvertDeliveryEvent += value; }
            remove { listRecommendConvertDeliveryEvent -= value; }
        }
        public static int ListRecommendConvertDelivery(Auth auth, params RecommendConvertTypeInfo[] datas)
        {
            if (datas == null) return 0;
            // Returns 0 with no subscriber; with several, the last handler's return value is the
            // result.
            return listRecommendConvertDeliveryEvent?.Invoke(auth, datas) ?? 0;
        }
        /// <summary>
        /// 删除推荐转换
        /// </summary>
        /// <param name="auth"></param>
        /// <param name="datas"></param>
        /// <returns></returns>
        public static event Func<Auth, long[], int> DeleteRecommendConvertEvent
        {
            add { deleteRecommendConvertEvent += value; }
            remove { deleteRecommendConvertEvent -= value; }
        }
        public static int DeleteRecommendConvert(Auth auth, long[] datas)
        {
            if (datas == null) return 0;
            // Same rule: null data or no handler gives 0, otherwise the last handler's result.
            return deleteRecommendConvertEvent?.Invoke(auth, datas) ?? 0;
        }
        public Material()
        {
        }
        static Material()
        {
            instance = new Material();
            // The cache starts empty and lives for the process lifetime.
            phoneItems = new Dictionary<long, List<QuaveNor.BelnoDex.Material.GetPhones.Item>>();
        }
    }
}
