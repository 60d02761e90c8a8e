// The left account tree of the Sogou main screen (MainControl.Control_LeftGuide), which no file of this
// part held: written in the plainest form its caller implies. It lists the accounts MainControl hands it
// (SetAccounts, narrowed by FilterAccountManager and by the organization combo through
// RefreshLeftTreeAccount), one check box per account; checking accounts raises ValueChanged with one
// MLeftTreeFilter per checked account, which the grids read as "the whole account" (no first-level ids).
// The tree shows accounts only: plan and group levels are not listed, so the calls that change plan or
// group nodes (SetPause, SetName, SetFont, RefreshLeftTree) change only what an account node shows.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Editor.SogouSEM.Model;
using static QuaveNor.Ellanix.V4.Account;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class LeftGuideControl : UserControl
    {
        /// <summary>
        /// Raised with one filter per checked account whenever the checked set changes.
        /// </summary>
        public event Action<List<MLeftTreeFilter>> ValueChanged;

        /// <summary>
        /// Every account MainControl handed over (SetAccounts).
        /// </summary>
        private List<AccItem> _accounts = new List<AccItem>();
        /// <summary>
        /// The accounts the tree shows: _accounts, or the organization combo's choice.
        /// </summary>
        private List<AccItem> _shown = new List<AccItem>();

        public LeftGuideControl()
        {
            InitializeComponent();
        }

        #region 账户
        /// <summary>
        /// Takes the account list (from the account hub) and shows it, less the filtered-out accounts.
        /// </summary>
        public void SetAccounts(List<AccItem> accs)
        {
            _accounts = FilterAccountManager.FilterAcc(accs) ?? new List<AccItem>();
            RefreshLeftTreeAccount(_accounts);
        }
        /// <summary>
        /// Shows all accounts again.
        /// </summary>
        public void RefreshLeftTreeAccount()
        {
            RefreshLeftTreeAccount(_accounts);
        }
        /// <summary>
        /// Shows the given accounts (the organization combo's choice); checked accounts that are still
        /// shown stay checked.
        /// </summary>
        public void RefreshLeftTreeAccount(List<AccItem> accs)
        {
            InvokeHelper.Invoke(() =>
            {
                var checkedKeys = new HashSet<string>(GetSelectAccount().Select(Key));
                _shown = accs ?? new List<AccItem>();
                TreeView_Account.Items.Clear();
                foreach (var acc in _shown)
                {
                    var box = new CheckBox() { Content = string.IsNullOrEmpty(acc.AName) ? acc.Aid : acc.AName, Tag = acc, IsChecked = checkedKeys.Contains(Key(acc)) };
                    box.Checked += CheckBox_Changed;
                    box.Unchecked += CheckBox_Changed;
                    TreeView_Account.Items.Add(new TreeViewItem() { Header = box, Tag = acc });
                }
            }, this);
            RaiseValueChanged();
        }
        /// <summary>
        /// Queued on MainControl's background queue: builds the tree from the accounts it holds, or,
        /// when none were handed over yet, from the account list the main window loaded at start
        /// (Accounts.AppConfig.SetAccount fills AppConfig.AccountList).
        /// </summary>
        public void SetTreeInfo(object param)
        {
            if (_accounts.Count == 0)
                _accounts = FilterAccountManager.FilterAcc(Prilarix.Editor.SogouSEM.AppConfig.AccountList.ToList()) ?? new List<AccItem>();
            RefreshLeftTreeAccount(_shown.Count > 0 ? _shown : _accounts);
        }
        #endregion

        #region 选择
        /// <summary>
        /// The checked accounts, in tree order.
        /// </summary>
        public List<AccItem> GetSelectAccount()
        {
            var list = new List<AccItem>();
            InvokeHelper.Invoke(() =>
            {
                foreach (var box in CheckBoxes())
                    if (box.IsChecked == true)
                        list.Add((AccItem)box.Tag);
            }, this);
            return list;
        }
        public List<long> GetSelectAccountID()
        {
            return GetSelectAccount().Select(a => MyConvert.ToLong(a.Aid, 0L)).ToList();
        }
        /// <summary>
        /// Account id -> plan id -> group ids of the checked nodes; the tree holds accounts only, so each
        /// checked account maps to an empty plan map (the whole account).
        /// </summary>
        public ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> GetCurrentTrees()
        {
            var trees = new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
            foreach (var id in GetSelectAccountID())
                trees[id] = new ConcurrentDictionary<long, List<long>>();
            return trees;
        }
        #endregion

        #region 刷新
        /// <summary>
        /// Reloads one account's branch; the branch has no child nodes here, so the account's filter is
        /// raised again when it is checked.
        /// </summary>
        public void RefreshLeftTree(int plat, long accId, List<long> planIds)
        {
            if (GetSelectAccountID().Contains(accId))
                RaiseValueChanged();
        }
        /// <summary>
        /// Reloads the branches of a tree map (key: level, value: account id -> ids).
        /// </summary>
        public void RefreshLeftTree(Dictionary<int, Dictionary<long, List<long>>> trees)
        {
            if (trees == null) return;
            var selected = GetSelectAccountID();
            if (trees.Values.Any(level => level != null && level.Keys.Any(selected.Contains)))
                RaiseValueChanged();
        }
        /// <summary>
        /// Re-reads the fonts of the given accounts' children; no child nodes are listed here.
        /// </summary>
        public void ResetFontFromChildren(Dictionary<long, List<long>> treeInfo)
        {
        }
        /// <summary>
        /// Pause marks belong to plan and group nodes, which this tree does not list.
        /// </summary>
        public void SetPause(ELocalMateriayType type, ConcurrentDictionary<long, List<long>> ids, bool isPause)
        {
        }
        /// <summary>
        /// Renames account nodes (type Account: key = account id); other levels are not listed.
        /// </summary>
        public void SetName(ELocalMateriayType type, ConcurrentDictionary<long, List<long>> ids, string name)
        {
            if (type != ELocalMateriayType.Account || ids == null) return;
            InvokeHelper.Invoke(() =>
            {
                foreach (var box in CheckBoxes())
                    if (ids.ContainsKey(MyConvert.ToLong(((AccItem)box.Tag).Aid, 0L)))
                        box.Content = name;
            }, this);
        }
        public void SetName(ELocalMateriayType type, ConcurrentDictionary<long, List<KeyValueItem>> ids)
        {
            if (type != ELocalMateriayType.Account || ids == null) return;
            InvokeHelper.Invoke(() =>
            {
                foreach (var box in CheckBoxes())
                {
                    List<KeyValueItem> names;
                    if (ids.TryGetValue(MyConvert.ToLong(((AccItem)box.Tag).Aid, 0L), out names) && names != null && names.Count > 0)
                        box.Content = names[0].Value;
                }
            }, this);
        }
        /// <summary>
        /// Sets the font weight of account nodes (type Account: key = account id).
        /// </summary>
        public void SetFont(ELocalMateriayType type, ConcurrentDictionary<long, List<long>> ids, FontWeight fontWeight)
        {
            if (type != ELocalMateriayType.Account || ids == null) return;
            InvokeHelper.Invoke(() =>
            {
                foreach (var box in CheckBoxes())
                    if (ids.ContainsKey(MyConvert.ToLong(((AccItem)box.Tag).Aid, 0L)))
                        box.FontWeight = fontWeight;
            }, this);
        }
        #endregion

        private void CheckBox_Changed(object sender, RoutedEventArgs e)
        {
            RaiseValueChanged();
        }
        private void RaiseValueChanged()
        {
            var filters = GetSelectAccount().Select(a => new MLeftTreeFilter()
            {
                plat = (int)a.Plat,
                accId = MyConvert.ToLong(a.Aid, 0L),
                Ids = new List<long>(),
                IsCheckedAcc = true,
            }).ToList();
            ValueChanged?.Invoke(filters);
        }
        private IEnumerable<CheckBox> CheckBoxes()
        {
            return TreeView_Account.Items.OfType<TreeViewItem>().Select(i => i.Header).OfType<CheckBox>();
        }
        private static string Key(AccItem acc)
        {
            return (int)acc.Plat + "_" + acc.Aid;
        }
    }
}
