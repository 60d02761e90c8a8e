/*
 * Process-wide, thread-safe lookup tables keyed by id: campaign names and statuses, unit names and
 * statuses, and each unit's campaign id. The class only holds the tables; callers fill and read
 * them.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Prilarix.KuaiShou
{
    /// <summary>
    /// 缓存的统计数据和名称
    /// </summary>
    public class CacheHelper
    {
         
        public static ConcurrentDictionary<long, string> dicCampaignName = new ConcurrentDictionary<long, string>();
        public static ConcurrentDictionary<long, int> dicCampaignStatus = new ConcurrentDictionary<long, int>();
        public static ConcurrentDictionary<long, string> dicUnitName = new ConcurrentDictionary<long, string>();
        public static ConcurrentDictionary<long, int> dicUnitStatus = new ConcurrentDictionary<long, int>();
        public static ConcurrentDictionary<long, long> dicUnitCampaignId = new ConcurrentDictionary<long, long>();
    }
}
