// Written because the part lacks the left account tree that MainControl names: the plainest tree its
// callers imply. It lists the accounts of AppConfig.AccountList that pass the company filter, one
// check box each, and raises LeftGuideTreeStateEvent with one filter per checked account.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.TouTiao.Model;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 左侧账户树
    /// </summary>
    public partial class LeftGuideTree : UserControl
    {
        /// <summary>
        /// One row of the tree: an account and whether it is checked.
        /// </summary>
        public class LeftGuideTreeItem
        {
            public AccItem Acc { get; set; }
            public string Name { get; set; }
            public bool IsChecked { get; set; }
        }

        /// <summary>
        /// 选择变化(勾选的账户)
        /// </summary>
        public event Action<List<MLeftTreeFilter>> LeftGuideTreeStateEvent;

        private List<LeftGuideTreeItem> _Items = new List<LeftGuideTreeItem>();

        public LeftGuideTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载左侧树 (called from the load tasks, off the UI thread)
        /// </summary>
        public void InitControl(object obj = null)
        {
            Dispatcher.Invoke(new Action(ReloadAccounts));
        }

        /// <summary>
        /// 设置公司的账户筛选，并重新加载
        /// </summary>
        public void SetAccFilter(List<AccItem> accs)
        {
            AppConfig.SetAccFilter(accs);
            Dispatcher.Invoke(new Action(ReloadAccounts));
        }

        /// <summary>
        /// 刷新一个账户的计划: the tree holds accounts only, so the account's row is kept and the
        /// checked accounts are handed on again when it is checked.
        /// </summary>
        public void RefreshReloadTreePlan(int plat, long accId)
        {
            Dispatcher.Invoke(new Action(() =>
            {
                if (_Items.Any(a => a.IsChecked && (int)a.Acc.Plat == plat && MyConvert.ToLong(a.Acc.Aid) == accId))
                {
                    RaiseState();
                }
            }));
        }

        /// <summary>
        /// 左侧树全部账户
        /// </summary>
        public List<AccItem> GetLeftAllTreeAccList()
        {
            return _Items.Select(a => a.Acc).ToList();
        }

        /// <summary>
        /// 勾选的账户: platform -> account -> checked plan ids (none: the tree holds accounts only)
        /// </summary>
        public ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetTress()
        {
            var trees = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            foreach (var item in _Items.Where(a => a.IsChecked).ToList())
            {
                var accs = trees.GetOrAdd((int)item.Acc.Plat, p => new ConcurrentDictionary<long, List<long>>());
                accs[MyConvert.ToLong(item.Acc.Aid)] = new List<long>();
            }
            return trees;
        }

        private void ReloadAccounts()
        {
            var checkedIds = new HashSet<string>(_Items.Where(a => a.IsChecked).Select(a => a.Acc.Aid));
            _Items = AppConfig.AccountList
                .Where(a => AppConfig.IsFilterAcc((int)a.Plat, MyConvert.ToLong(a.Aid)))
                .Select(a => new LeftGuideTreeItem { Acc = a, Name = a.AName, IsChecked = checkedIds.Contains(a.Aid) })
                .ToList();
            ListBox_Accounts.ItemsSource = _Items;
        }

        private void CheckBox_Account_Click(object sender, RoutedEventArgs e)
        {
            RaiseState();
        }

        private void RaiseState()
        {
            List<MLeftTreeFilter> filters = _Items.Where(a => a.IsChecked).Select(a => new MLeftTreeFilter
            {
                plat = (int)a.Acc.Plat,
                accId = MyConvert.ToLong(a.Acc.Aid),
                IsCheckedAcc = true,
            }).ToList();
            LeftGuideTreeStateEvent?.Invoke(filters);
        }
    }
}
