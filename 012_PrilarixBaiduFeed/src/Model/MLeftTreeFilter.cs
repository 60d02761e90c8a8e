using System.Collections.Generic;

namespace Prilarix.Baidu.Feed.Model
{
    /// <summary>
    /// 左侧媒体的筛选条件
    /// </summary>
    public class MLeftTreeFilter
    {
        /// <summary>
        /// A zero plat or accId is the default and is what an unset filter carries.
        /// </summary>
        public int plat { get; set; } = 0;
        public long accId { get; set; } = 0;
        /// <summary>The account id under the name 013 GroupControl reads.</summary>
        public long AccID => accId;
        /// <summary>
        /// Starts as an empty list rather than null, so callers can add ids without a check.
        /// </summary>
        public List<long> Ids { get; set; } = new List<long>();
        public bool IsCheckedAcc { get; set; } = false;
    }
}
