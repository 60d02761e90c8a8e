using Prilarix.Common;
using QuaveNor.Feed.Baidu;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor
{
    /// <summary>
    /// The shop crowds of the Baidu feed accounts, as 013's crowd screens and exports read them.
    /// </summary>
    public partial class BaiduFeedEnumManager
    {
        /// <summary>
        /// Account id to its shop crowds: each kind with its crowds as a JSON list of ShopCrowd.
        /// </summary>
        public static Dictionary<long, Dictionary<ShopCrowdType, string>> BaiduFeedShopCrowds = new Dictionary<long, Dictionary<ShopCrowdType, string>>();

        /// <summary>
        /// The account's shop crowds, asked of the platform on first use and kept in
        /// BaiduFeedShopCrowds; null when the platform gives none.
        /// </summary>
        public static Dictionary<ShopCrowdType, string> SetBaiduFeedClassifyEnumCacheShopCrowd(long accountId)
        {
            if (BaiduFeedShopCrowds.TryGetValue(accountId, out Dictionary<ShopCrowdType, string> cached))
            {
                return cached;
            }
            var result = QuaveNor.Baidu.Feed.CrowdFeed.ListShopCrowd(accountId);
            if (result.Status != EStatus.Success || result.Datas == null || result.Datas.Length == 0)
            {
                return null;
            }
            var value = result.Datas.GroupBy(c => c.Type).ToDictionary(g => g.Key, g => MyJson.SerializeObject(g.ToList()));
            BaiduFeedShopCrowds[accountId] = value;
            return value;
        }
    }
}
