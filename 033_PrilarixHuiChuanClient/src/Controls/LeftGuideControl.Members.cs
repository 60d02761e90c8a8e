// The members MainControl calls on the left tree, in the forms it calls them, handing on to what this
// control already does (OnRefreshAccount, SetWaitLodingGroupList, GetFilterAccItems, the download
// button, the debounced DelegeteTreeFilterAbb).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using AccItem = QuaveNor.Ellanix.Account.AccItem;

namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class LeftGuideControl
    {
        private Action<List<MLeftTreeFilter>> valueFilterChanged;

        /// <summary>
        /// Raised with the tree filters once the filter input has been still (DelegeteTreeFilterAbb).
        /// </summary>
        internal event Action<List<MLeftTreeFilter>> ValueFilterChanged
        {
            add
            {
                this.valueFilterChanged += value;
                this.DelegeteTreeFilterAbb = () => this.valueFilterChanged?.Invoke(this.TreeFilters);
            }
            remove { this.valueFilterChanged -= value; }
        }

        internal void LoadTree(object obj)
        {
            this.OnRefreshAccount(obj);
        }

        internal void ChangeAccount(List<AccItem> accounts)
        {
            this.OnRefreshAccount(accounts);
        }

        internal void ModifyState(List<AccItem> accounts)
        {
            this.OnRefreshAccount(accounts);
        }

        internal void RefreshNode(int plat, long accId)
        {
            this.SetWaitLodingGroupList(plat, accId);
        }

        internal List<AccItem> GetSelectedAccounts()
        {
            return this.GetFilterAccItems();
        }

        internal List<long> GetSelectedAccountIds()
        {
            List<AccItem> accounts = this.GetFilterAccItems();
            return accounts == null ? new List<long>() : accounts.Select(a => a.Aid).ToList();
        }

        internal void DownloadSelectedAccounts()
        {
            this.Button_DownLoadAll_Click(this.Button_DownLoadAll, new RoutedEventArgs());
        }

        /// <summary>
        /// Account id → selected group id → (plan ids: this tree holds groups only, so empty); null when
        /// nothing is selected, as the material tree answers.
        /// </summary>
        internal ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetSelectedTrees()
        {
            if (this.TreeFilters == null || this.TreeFilters.Count == 0)
            {
                return null;
            }
            var result = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            foreach (MLeftTreeFilter filter in this.TreeFilters)
            {
                var groups = result.GetOrAdd(filter.accId, _ => new ConcurrentDictionary<long, List<long>>());
                if (filter.Ids == null) continue;
                foreach (long id in filter.Ids)
                {
                    groups[id] = new List<long>();
                }
            }
            return result;
        }

        /// <summary>
        /// Sets the shown name of the group nodes (this tree holds accounts and their groups).
        /// </summary>
        public void SetName(ELocalMateriayType aType, ConcurrentDictionary<long, List<long>> aDic, string aValue)
        {
            if (aType != ELocalMateriayType.广告组 || aDic == null) return;
            foreach (var o in aDic)
            {
                foreach (long id in o.Value)
                {
                    JwTreeViewItemData node = this.FindGroupNode(o.Key, id);
                    if (node != null) node.Name = aValue;
                }
            }
            this.LeftTree.DataSourceLoading();
        }

        public void SetName(ELocalMateriayType aType, ConcurrentDictionary<long, List<KeyValueItem>> aDic)
        {
            if (aType != ELocalMateriayType.广告组 || aDic == null) return;
            foreach (var o in aDic)
            {
                foreach (KeyValueItem k in o.Value)
                {
                    JwTreeViewItemData node = this.FindGroupNode(o.Key, MyConvert.ToLong(k.Key, 0L));
                    if (node != null) node.Name = k.Value;
                }
            }
            this.LeftTree.DataSourceLoading();
        }

        /// <summary>
        /// The tree's item data carries no font weight, so the changed accounts' nodes are reloaded.
        /// </summary>
        public void SetFont(ELocalMateriayType aType, ConcurrentDictionary<long, List<long>> aDic, FontWeight aValue)
        {
            if (aDic == null) return;
            foreach (long accId in aDic.Keys)
            {
                JwTreeViewItemData account = this.FindAccountNode(accId);
                if (account != null) this.SetWaitLodingGroupList(account.Plat, accId);
            }
        }

        private JwTreeViewItemData FindAccountNode(long accId)
        {
            lock (this.allTreeViewList)
            {
                return this.allTreeViewList.Find(a => BAccount.PlatAccIdPrase(a.Id, out int plat, out long id) && id == accId);
            }
        }

        private JwTreeViewItemData FindGroupNode(long accId, long groupId)
        {
            JwTreeViewItemData account = this.FindAccountNode(accId);
            return account?.Child?.Find(g => g.Id == groupId);
        }
    }
}
