/*
 * Holds targeting settings with no behavior of its own: the conditions array, include and exclude
 * groups as nested lists, an optional intelligent-targeting value with its list form, and a sync
 * flag. The lists and the array start out null.
 */
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class TargetAudiencesData
    {
        public TargetAudiencesData()
        {
            // A new instance starts in the -1 state, so the sync flag reads as empty until someone
            // sets it.
            _IsUnifiedUpdate =  -1;
        }
        /// <summary>
        /// 定向条件 
        /// </summary>
        public AudienceType[] Audiences { get; set; }
        /// <summary>
        /// 鲁班智能定向 可为空
        /// </summary>
        public EAudienceTargeting? AudienceTargeting { get; set; }
        /// <summary>
        /// 智能定向是否未跟定向条件同步 0否 1是 -1空
        /// </summary>
        public int _IsUnifiedUpdate { get; set; }

        public List<List<AudienceType>> AudiencesIncludeItem { get; set; }

        public List<List<AudienceType>> AudiencesExcludeItem { get; set; }
        /// <summary>
        /// 智能定向
        /// </summary>
		public List<EAudienceTargeting> AudienceTargetingList { get; set; }

    }
}
