/*
 * Shows a set of accounts as a checkable tree, optionally with one or two levels of child items
 * read per account through caller-supplied reader hooks, and converts the checked nodes back into
 * nested ids. SetType stores the accounts, installs the loader, search and finish callbacks on
 * MyTreeMaterial and starts an asynchronous load. During that load GetAccData and the material
 * loader compare each node with the prior selection from GetSelectedTrees and collect matching
 * node keys. FinishLoadAccData then checks those keys and hides the loading image. GetSelectedID
 * reads the checked nodes at the level that matches the display mode.
 */
using Prilarix.Common;
using Prilarix.Control;
using static QuaveNor.Ellanix.Account;
using log4net;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExBatchTree.xaml 的交互逻辑
    /// </summary>
    public partial class ExBatchTree
    {
        /// <summary>
        /// Returns a reader over the first-level rows of the given account id, read with the column
        /// names in NamesDic; when it is unset or returns null, the account gets no children.
        /// </summary>
        public Func<long, Data.V3.DataReader> SelectedPlanDataReader;
        /// <summary>
        /// Returns a reader over the second-level rows for an account id and a first-level id; it
        /// is used only in SecondLevel mode.
        /// </summary>
        public Func<long, long, Data.V3.DataReader> SelectedGroupDataReader;
        /// <summary>
        /// Supplies the prior selection as account id, then first-level id, then second-level ids;
        /// SetType calls it once, before loading.
        /// </summary>
        public Func<ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>> GetSelectedTrees;
        /// <summary>
        /// Maps each column role to the row field name that the material loader indexes with.
        /// </summary>
        private Dictionary<EColumnName, string> NamesDic;
        private ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>> SelectedTrees =
            new ConcurrentDictionary<long, ConcurrentDictionary<long, List<long>>>();
        /// <summary>
        /// Keys of nodes that match SelectedTrees, filled while loading and checked in
        /// FinishLoadAccData.
        /// </summary>
        private List<string> selectedTreeKeys = new List<string>();
        private List<AccItem> AccList = new List<AccItem>();
        private EExBatchTreeType eshowType;
        public ExBatchTree()
        {
            InitializeComponent();
            // Default column names; SetType can replace any single entry through its aDic
            // argument.
            NamesDic = new Dictionary<EColumnName, string>
            {
                {EColumnName.FirstLeveID,"sys_pla_id"},
                {EColumnName.FirstLevelName,"sys_pla_name" },
                {EColumnName.FirstLevelPause,"sys_pla_ide_pause"},
                {EColumnName.SecondLevelID,"sys_gro_id" },
                {EColumnName.SecondLevelName,"sys_gro_name"},
                {EColumnName.SecondLevelPause,"sys_pla_ide_pause" }
            };
        }
        /// <summary>
        /// Configures the tree and starts loading it. The loader hooks and the prior selection must
        /// be set before AsyncSetDataSource runs, because loading calls those hooks and reads
        /// SelectedTrees to build the preselected keys.
        /// </summary>
        /// <summary> The form the clients on the V4 account service call (030 ModuleBatchCopy): each account as the tree's AccItem. </summary>
        public void SetType(string aType, EExBatchTreeType aShowType, List<QuaveNor.Ellanix.V4.Account.AccItem> aAccountList, Dictionary<EColumnName, string> aDic = null)
        {
            // Copies each V4 account into the tree's AccItem, with AccountId becoming Aid, and
            // forwards to the other overload.
            SetType(aType, aShowType, aAccountList.Select(a => new AccItem { Aid = a.AccountId, AName = a.AName, Plat = a.Plat, ANote = a.ANote, CmpId = a.CmpId }).ToList(), aDic);
        }
        public void SetType(string aType, EExBatchTreeType aShowType, List<AccItem> aAccountList, Dictionary<EColumnName, string> aDic = null)
        {
            // Appends the accounts to any that an earlier call already stored.
            AccList.AddRange(aAccountList);
            eshowType = aShowType;
            if(aDic != null)
            {
                foreach (var key in aDic.Keys)
                {
                    NamesDic[key] = aDic[key];
                }
            }
            JwGroupBox_radioButton.ItemsText = "第一层级," + aType + "包含二级,推广计划组包含子计划;";
            // Choosing another level option reloads the whole data source; errors there are logged
            // and not rethrown.
            JwGroupBox_radioButton.Selected += C => { try { MyTreeMaterial.AsyncSetDataSource(); } catch (Exception ex) { LogHelper.Logger.Error("切换显示层级错误", ex); } };
            // Replaces the empty default; if the hook is unset this becomes null, which the
            // selection helpers and GetAccData treat as no prior selection.
            SelectedTrees = GetSelectedTrees?.Invoke();
            MyTreeMaterial.StartLoadAccData = () => LoadData(true);
            MyTreeMaterial.AsyncLoadAccData = () => GetAccData();
            MyTreeMaterial.AsyncLoadMaterialData = C =>
            {
                try
                {
                    // In Account mode accounts are leaves, so no children are read.
                    if (eshowType == EExBatchTreeType.Account) return new List<ExTreeMaterialItem>();
                    var aLists = new List<ExTreeMaterialItem>();
                    var aFirstReader = SelectedPlanDataReader?.Invoke(C.AccId);
                    if (aFirstReader == null) return new List<ExTreeMaterialItem>();
                    foreach (var aFirst in aFirstReader.Read())
                    {
                        // The casts are unboxings, so a field whose runtime type is not exactly
                        // long, string or int throws; the catch below then returns an empty list
                        // for the whole account.
                        var aItem = new ExTreeMaterialItem(C)
                        {
                            AccId = C.AccId,
                            MaterialId = (long)aFirst[NamesDic[EColumnName.FirstLeveID]],
                            Platform = C.Platform,
                            Name = (string)aFirst[NamesDic[EColumnName.FirstLevelName]],
                            Pause = (int)aFirst[NamesDic[EColumnName.FirstLevelPause]] == 1,
                            Error = string.Empty,
                            Tag = null,
                            Level = 1,
                            Parent = C
                        };
                        // Prior selection is applied only at the level being shown, so in
                        // SecondLevel mode a selected first-level item is not checked itself.
                        if (eshowType == EExBatchTreeType.FirstLevel)
                            SetSelectedKey(aItem);
                        aLists.Add(aItem);
                        if (eshowType == EExBatchTreeType.SecondLevel)
                        {//二级需要
                            // The outer foreach keeps enumerating the sequence it obtained at its
                            // start, so reusing this variable for the group reader does not change
                            // which first-level rows it visits.
                            aFirstReader = SelectedGroupDataReader?.Invoke(C.AccId, aItem.MaterialId);
                            if (aFirstReader == null) continue;
                            foreach (var aSecond in aFirstReader.Read())
                            {
                                var aItem2 = new ExTreeMaterialItem(C)
                                {
                                    AccId = C.AccId,
                                    MaterialId = (long)aSecond[NamesDic[EColumnName.SecondLevelID]],
                                    Platform = C.Platform,
                                    Name = (string)aSecond[NamesDic[EColumnName.SecondLevelName]],
                                    Pause = (int)aSecond[NamesDic[EColumnName.SecondLevelPause]] == 1,
                                    Error = string.Empty,
                                    Tag = null,
                                    Level = 2,
                                    Parent = aItem
                                };
                                if (eshowType == EExBatchTreeType.SecondLevel)
                                    SetSelectedKey2(aItem2);
                                aLists.Add(aItem2);
                            }
                        }
                    }
                    return aLists;
                }
                catch (Exception ex)
                {
                    LogHelper.Logger.Error("获取数据错误", ex);
                    return new List<ExTreeMaterialItem>();
                }
            };
            // Matches when the node's ExTreeMaterialItem name contains the search text, using the
            // ordinal, case-sensitive string.Contains; nodes without a Tag never match.
            MyTreeMaterial.TextSearchCustom = (SKey, aTreeItem) =>
            {
                if(aTreeItem == null || aTreeItem.Tag == null )
                    return false;
                if ((aTreeItem.Tag as ExTreeMaterialItem).Name.ToString().Contains(SKey))
                {
                    return true;
                }
                return false;
            };
            // Runs after the account and material loaders, which fill selectedTreeKeys, so the
            // keys exist before they are checked.
            MyTreeMaterial.FinishLoadAccData = () =>
            {
                MyTreeMaterial.SetSelectedKeys(selectedTreeKeys.ToArray());
                LoadData(false);
            };
            MyTreeMaterial.AsyncSetDataSource();
            // In Account mode there is no level to switch, so the level chooser is hidden.
            if(aShowType == EExBatchTreeType.Account)
            {
                JwGroupBox_radioButton.Visibility = Visibility.Collapsed;
                return;
            }
            JwGroupBox_radioButton.Visibility = Visibility.Visible;
        }
        /// <summary>
        /// Checks a second-level node by walking SelectedTrees through its account, then its
        /// parent's id, then its own id. For example, with {100: {5: [7, 8]}}, a node with AccId
        /// 100, parent 5 and id 7 is added, but id 9 is not. A first-level entry with an empty list
        /// checks none of its children.
        /// </summary>
        void SetSelectedKey2(ExTreeMaterialItem aItem)
        {
            if(SelectedTrees == null || SelectedTrees.Count == 0)
                return;
            if(!SelectedTrees.ContainsKey(aItem.AccId))
                return;
            var aFirstTrees = SelectedTrees[aItem.AccId];
            if(aFirstTrees == null || aFirstTrees.Count == 0)
                return;
            if (!aFirstTrees.ContainsKey(aItem.Parent.MaterialId))
                return;
            var aSecondTrees = aFirstTrees[aItem.Parent.MaterialId];
            if(aSecondTrees == null || aSecondTrees.Count == 0)
                return;
            if (aSecondTrees.Contains(aItem.MaterialId))
                selectedTreeKeys.Add(aItem.Key);
        }
        /// <summary>
        /// Checks a first-level node when its id is a key under its account in SelectedTrees,
        /// whatever the list under that key holds.
        /// </summary>
        void SetSelectedKey(ExTreeMaterialItem aItem)
        {
            if(SelectedTrees == null || SelectedTrees.Count == 0)
                return;
            if(!SelectedTrees.ContainsKey(aItem.AccId))
                return;
            var aFirstTrees = SelectedTrees[aItem.AccId];
            if(aFirstTrees == null || aFirstTrees.Count == 0)
                return;
            if (aFirstTrees.ContainsKey(aItem.MaterialId))
                selectedTreeKeys.Add(aItem.Key);
        }
        /// <summary>
        /// Builds one level-0 node per stored account and uses the account id both as AccId and as
        /// MaterialId. Accounts are named like "Shop(42)". It returns null when there are no
        /// accounts or on error.
        /// </summary>
        List<ExTreeMaterialItem> GetAccData()
        {
            try
            {
                if(AccList == null || AccList.Count == 0) return null;
                List<long> aSelectKeys = new List<long>();
                if (SelectedTrees != null && SelectedTrees.Count > 0)
                {
                    aSelectKeys = SelectedTrees.Keys.ToList();
                }
                var aExItems = new List<ExTreeMaterialItem>();
                foreach (var aItem in AccList)
                {
                    var aAccItem = new ExTreeMaterialItem(null)
                    {
                        AccId = aItem.Aid,
                        MaterialId = aItem.Aid,
                        Platform = (int)aItem.Plat,
                        Name = string.Format("{0}({1})", aItem.AName, aItem.Aid),
                        Pause = false,
                        Error = string.Empty,
                        Tag = null,
                        Level = 0
                    };
                    // Accounts are checked from the prior selection only in Account mode;
                    // otherwise their children carry the selection.
                    if (eshowType == EExBatchTreeType.Account && aSelectKeys.Contains(aItem.Aid))
                        selectedTreeKeys.Add(aAccItem.Key);
                    aExItems.Add(aAccItem);
                }
                return aExItems;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("获取账户错误", ex);
                return null;
            }
        }
        /// <summary>
        /// Shows or hides the loading image through BeginInvoke, so it can be called from the
        /// loader callbacks without waiting on the UI thread.
        /// </summary>
        private void LoadData(bool isLoading)
        {
            InvokeHelper.BeginInvoke(this,()=>
                Image_Loading.Visibility = isLoading ? Visibility.Visible : Visibility.Collapsed,"");
        }
        /// <summary>
        /// 获取选择的层级 类型 0 账户 ， 1 第一层级 ， 2 第二层级
        /// </summary>
        /// <returns></returns>
        public int GetSelectType()
        {
            int _Value = 0;
            // Invoke is synchronous, so _Value has been set when it is returned; it stays 0 if the
            // read does not happen.
            InvokeHelper.Invoke(this, () => _Value = JwGroupBox_radioButton.GetSelectedKey<int>(), "", 0);
            return _Value;
        }
        /// <summary>
        /// 获取选择的Id 1 层级的id，2 可能获取到 一级计划 二级计划 账户
        /// </summary>
        /// <returns>账户id, 选择的1 一级 或二级，2，一级 二级 账户</returns>
        public Dictionary<long, Dictionary<long, List<long>>> GetSelectedID()
        {
            // The result has the same account, first-level, second-level shape as the prior
            // selection that GetSelectedTrees supplies.
            Dictionary<long, Dictionary<long, List<long>>> SelectedResult = new Dictionary<long, Dictionary<long, List<long>>>();
            // Tree level to read checked nodes from: 2 for SecondLevel, 1 for FirstLevel, 0 for
            // Account.
            int aSelected = 2;
            if (eshowType == EExBatchTreeType.FirstLevel) aSelected = 1;
            if (eshowType == EExBatchTreeType.Account) aSelected = 0;
            var aSelectDatas = MyTreeMaterial.GetSelectedDatas(aSelected, false);
            if (aSelectDatas == null || aSelectDatas.Count == 0) return null;
            List<long> AllSelectIds = new List<long>();
            for (int i = 0; i < aSelectDatas.Count; i++)
            {
                var aItem = aSelectDatas[i];
                if (!SelectedResult.ContainsKey(aItem.AccId))
                    SelectedResult[aItem.AccId] = new Dictionary<long, List<long>>();
                if (eshowType != EExBatchTreeType.Account)
                {
                    long aFirstId = aItem.MaterialId;
                    if (eshowType == EExBatchTreeType.SecondLevel)
                    {
                        // A second-level node is filed under its parent's id, and a node with no
                        // parent, or a parent id of 0, is skipped.
                        aFirstId = aItem.Parent?.MaterialId ?? 0;
                        if (aFirstId == 0) continue;
                    }
                    if (!SelectedResult[aItem.AccId].ContainsKey(aFirstId))
                        SelectedResult[aItem.AccId][aFirstId] = new List<long>();
                    // FirstLevel selections appear only as keys with empty lists, and Account
                    // selections only as accounts with empty dictionaries.
                    if (eshowType == EExBatchTreeType.FirstLevel)
                        AllSelectIds.Add(aFirstId);
                    if (eshowType == EExBatchTreeType.SecondLevel)
                    {
                        SelectedResult[aItem.AccId][aFirstId].Add(aItem.MaterialId);
                        AllSelectIds.Add(aItem.MaterialId);
                    }
                }
                else
                {
                    AllSelectIds.Add(aItem.AccId);
                }
            }
            // AllSelectIds only decides whether anything usable was chosen: after zeros are
            // dropped, an empty list makes the method return null. For example, if only ids of 0
            // were checked, the result is null even though SelectedResult has entries.
            AllSelectIds.RemoveAll(a => a == 0);
            if (AllSelectIds == null || AllSelectIds.Count == 0) return null;
            return SelectedResult;
        }
    }
}
