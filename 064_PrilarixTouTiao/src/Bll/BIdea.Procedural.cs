// The readers 065 ProceduralIdeaEditControl asks BIdea for, which no part holds: the account's creative
// words as its word-package list (the stored-word reader qR13RY7To7It9cT0iQ.vmaPDYU2ahE, as 065
// WordHelper), and one stored industry of a level (MaterialToolsIndustry, as 065 ThirdIndustryId reads it).
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.TouTiao.Helper;
using TouTiaoDb = Prilarix.Data.V3.TouTiao;

namespace Prilarix.TouTiao.Bll
{
    public partial class BIdea
    {
        public static List<KeyValueItem> GetDictList(long accountId) => aoGqDw3VdjG9LwSif7.qR13RY7To7It9cT0iQ.vmaPDYU2ahE(accountId);

        public static List<KeyValueUnionItem> GetThirdIndustryList(long accountId, long? industryId, int level)
        {
            var items = new List<KeyValueUnionItem>();
            if (accountId <= 0 || !industryId.HasValue)
            {
                return items;
            }
            var table = TouTiaoDb.MaterialToolsIndustry;
            var command = table.Select(table.IndustryId, table.IndustryName);
            command.WhereBuilder = (table.IndustryId == industryId.Value) & (table.Level == level);
            foreach (var row in command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
            {
                items.Add(new KeyValueUnionItem { Key = row[table.IndustryId].ToString(), Value = row[table.IndustryName].ToString() });
            }
            return items;
        }
    }
}
