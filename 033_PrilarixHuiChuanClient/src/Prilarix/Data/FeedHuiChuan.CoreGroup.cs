// FeedHuiChuan.Core_Group.GetGroups() (033 PlanCreateRules' group picker, which offers every group): no part holds
// it, so it is written in its plainest form: the groups of the client's accounts, read as the client's
// group pickers read them (CacheDataHelper.ReadGroups: the group's id and name). The caller names no account, so the
// groups of every account the client holds are listed (a choice).
using System.Collections.Generic;
using Prilarix.Common;
using Prilarix.HuiChuan;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.Data
{
    public partial class FeedHuiChuan
    {
        public static CoreGroup Core_Group { get; } = new CoreGroup();

        public sealed class CoreGroup
        {
            public List<KeyValueItem> GetGroups()
            {
                var items = new List<KeyValueItem>();
                foreach (var account in AppConfig.AccountList)
                {
                    items.AddRange(CacheDataHelper.ReadGroups(account.Aid, null));
                }
                return items;
            }
        }
    }
}
