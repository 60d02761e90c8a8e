using System.Collections.Generic;
using Prilarix.Common;

namespace Prilarix.TouTiao.Bll
{
    public partial class BIdea
    {
        /// <summary>
        /// 065 IdeaEditControl's industry lookup: the account's stored industry of the id at the level, from the
        /// client's industry reader (qR13RY7To7It9cT0iQ.GetIndustryItems).
        /// </summary>
        public static List<KeyValueUnionItem> GetThirdIndustry(long accountId, long? industryId, int? level = 3)
            => aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.GetIndustryItems(accountId, industryId, level);
    }
}
