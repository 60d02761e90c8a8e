using System;
using System.Collections.Generic;
using Prilarix.Baidu.Feed.Model;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    // The left tree under the names 013 MainControl calls it by, handing on to what it already does.
    public partial class LeftGuideTree
    {
        /// <summary>The tree's selection, as the OnTreeSelectedChanged callback gives it.</summary>
        internal event Action<List<MLeftTreeFilter>> EventSelectTreeFilter
        {
            add => OnTreeSelectedChanged += value;
            remove => OnTreeSelectedChanged -= value;
        }

        /// <summary>The checked accounts (GetAccountCheck).</summary>
        internal List<QuaveNor.Ellanix.Account.AccItem> GetSelectedAccounts() => GetAccountCheck();

        /// <summary>The tree's load, queued by MainControl on start: the tree's data source set again.</summary>
        internal void LoadTreeData(object obj) => AppConfig_ChangedAccountsDownload(obj);

        /// <summary>One account's branch reloaded after a task (AccountStateUpdate).</summary>
        internal void EachTypeTreeDataByPlat(int plat, long accId) => AccountStateUpdate(plat, accId);
    }
}
