// The names SmartCreate's creative content (IdeaContent) and its callers (AddIdea, BatchAddIdeaGroup) use that no part
// holds, written from those calls on what the client already has.
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Helper;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules
{
    public partial class IdeaContent
    {
        // AddIdea's and BatchAddIdeaGroup's names for updating the content after a creative is removed from the grid.
        internal void RemoveIdeaItem(IdeaGridItem item) => ReplaceIdeaContentData(item);
        internal void ShowIdeaContent(IdeaGridItem item) => ReplaceIdeaContentData(item);
    }

    // BllSDKData (IdeaContent's dynamic wildcard picker): the wildcards an account's creatives carry (the Idea table's
    // Wildcards, comma separated), one item each; for several accounts, those of all of them.
    internal static class BllSDKData
    {
        internal static List<KeyValueItem> GetSDKDcition(long accId) => GetSDK(new List<long> { accId });

        internal static List<KeyValueItem> GetSDK(List<long> accIds)
        {
            var items = new List<KeyValueItem>();
            var seen = new HashSet<string>();
            foreach (long accId in accIds ?? new List<long>())
            {
                var cmd = Prilarix.Data.V3.HuiChuan.Idea.Select(Prilarix.Data.V3.HuiChuan.Idea.Wildcards);
                foreach (DataReaderItem row in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId)).Read())
                {
                    foreach (string word in (MyConvert.ToString(row[Prilarix.Data.V3.HuiChuan.Idea.Wildcards]) ?? "").Split(','))
                    {
                        string key = word.Trim();
                        if (key.Length > 0 && seen.Add(key))
                        {
                            items.Add(new KeyValueItem { Key = key, Value = key });
                        }
                    }
                }
            }
            return items;
        }
    }
}

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleImageSelector
    {
        // SetTuGo(isThree) (SmartCreate IdeaContent): the three-picture style takes pictures in threes, as
        // SetRequireMultipleOfThree sets it.
        internal void SetTuGo(bool aIsThree) => SetRequireMultipleOfThree(aIsThree);
    }
}
