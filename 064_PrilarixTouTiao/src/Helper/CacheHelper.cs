namespace Prilarix.TouTiao.Helper
{
    using System.Collections.Concurrent;

    /// <summary>
    /// 缓冲帮助类
    /// </summary>
    public class CacheHelper
    {
        /// <summary>
        /// 计划id和名称
        /// </summary>
        public static ConcurrentDictionary<long, string> dicCampaignName = new ConcurrentDictionary<long, string>();
        /// <summary>
        /// 计划id和状态
        /// </summary>
        public static ConcurrentDictionary<long, int> dicCampaignStatus = new ConcurrentDictionary<long, int>();
        /// <summary>
        /// 计划id和名称
        /// </summary>
        public static ConcurrentDictionary<long, string> dicUnitName = new ConcurrentDictionary<long, string>();
        /// <summary>
        /// 计划id和状态
        /// </summary>
        public static ConcurrentDictionary<long, int> dicUnitStatus = new ConcurrentDictionary<long, int>();
        /// <summary>
        /// 广告id和计划id
        /// </summary>
        public static ConcurrentDictionary<long, long> dicUnitCampaignId = new ConcurrentDictionary<long, long>();
    }
}
