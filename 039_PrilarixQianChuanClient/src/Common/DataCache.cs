// PlanIdea's DataCache.Value: the local industry and creative-word rows of an account, handing on to LocalDataQuery.
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls;
using Prilarix.QianChuan.Client.Helpers;

namespace Prilarix.QianChuan.Client.Common
{
    internal class DataCache
    {
        internal static DataCache Value { get; } = new DataCache();

        internal List<KeyValueUnionItem> GetIndustryKeyValueUnionName(long accId, long? industryId, int level)
        {
            return LocalDataQuery.GetIndustries(accId, industryId, level);
        }

        internal List<ToolsCreativeWordInfo> GetCreativeWordNameList(long accId)
        {
            return LocalDataQuery.GetCreativeWords(accId);
        }
    }
}
