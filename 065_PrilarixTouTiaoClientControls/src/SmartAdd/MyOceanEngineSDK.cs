using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.TouTiao.Helper;
using static Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// Written from 065 SmartAddIdeaTagItem: the stored industry of an id (key: its id, value: its
    /// name), read from the account's industry table as ThirdIndustryId's picker reads it.
    /// </summary>
    internal static class MyOceanEngineSDK
    {
        internal static List<KeyValueUnionItem> IndustryId(long accountId, long? industryId)
        {
            var items = new List<KeyValueUnionItem>();
            var command = MaterialToolsIndustry.Select(MaterialToolsIndustry.IndustryId, MaterialToolsIndustry.IndustryName)
                .Where(MaterialToolsIndustry.IndustryId == industryId);
            foreach (DataReaderItem dr in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
            {
                items.Add(new KeyValueUnionItem { Key = dr[MaterialToolsIndustry.IndustryId].ToString(), Value = dr[MaterialToolsIndustry.IndustryName].ToString() });
            }
            return items;
        }
    }
}
