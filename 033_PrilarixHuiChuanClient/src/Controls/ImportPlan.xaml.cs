/*
 * Provides a picker that lists the plans, or the groups when the platform is XiaoluV3, belonging
 * to one account, and reports which of them the user selected along with the name each should be
 * imported under. Choosing an account or running a search queues work on the task queue, and
 * _DisplayCallback runs _GetData, which queries that account's database, refills _DataSource,
 * records every original name in _DicSourceNames and binds the grid. Names the user edits are kept
 * in _DicImportNames by UUID. GetSelected reads that dictionary first and falls back to the
 * source-name cache, which _GetSourceName refills from the database on a miss. mType picks groups
 * or plans, so SetPlatform or LoadAccounts has to run before data is loaded for a platform other
 * than the default.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Control.IPC;
using Prilarix.Data.V3;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Client.Controls.ImportExport.Import;
using Prilarix.HuiChuan.ImportExport.Import;
using Prilarix.Login.V3;
using static QuaveNor.Ellanix.Account;
using Microsoft.Win32;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Threading;
using static Prilarix.Data.V3.HuiChuan;
using static Prilarix.HuiChuan.Helper.DBKeyHelper;
using LIFOTaskQueue = Prilarix.ExControl.Models.ExLIFOTaskQueue;
using OperateStateEnum = Prilarix.HuiChuan.Client.Controls.ResultState;
using ResGetAccList = Prilarix.IPC.ResGetAccList;
using ReqGetAccList = Prilarix.IPC.ReqGetAccList;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 导入计划选择控件
    /// </summary>
    public partial class ImportPlan : UserControl
    {

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ImportPlan()
        {
            InitializeComponent();
            _Init();
        }
        /// <summary>
        /// 初始化界面
        /// </summary>
        private void _Init()
        {
            try
            {
                // Every load and clear request is queued here and later handled by
                // _DisplayCallback, which checks TaskCancel before doing any work.
                _DisplayTaskQueue = new LIFOTaskQueue(_DisplayCallback);

                JwComboBox_Account.Selected += JwComboBox_Account_Selected;
                // The visible list (_AccountItems) and the lookup list (_AllAccountItems) come
                // from two separate calls. ResetAccounts rebuilds the visible list only from
                // entries in the lookup list.
                _AccountItems = CommonDataSource.GetAccountItems();
                _AllAccountItems = CommonDataSource.GetAccountItems();
                JwComboBox_Account.SetDataSource(_AccountItems);

                TextBox_Search.SearchEvent += TextBox_Search_SearchEvent;
                // The enum formats to its name, so the key is always "ImportPlan_XiaoluV3",
                // whatever platform is set later.
                TextBox_Search.Unique = "ImportPlan_" + EPlatform.XiaoluV3;

                ImportGrid.SelectedDataChanged += ImportGrid_SelectedDataChanged;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(ImportPlan), ex);
            }
        }

        /// <summary>
        /// Refreshes ImportName on every selected row. A user-edited name is used when one exists,
        /// otherwise the original Name is shown.
        /// </summary>
        private void ImportGrid_SelectedDataChanged(List<IJwDataGridItem> aSelecteds)
        {
            try
            {
                if (aSelecteds == null || aSelecteds.Count == 0)
                {
                    return;
                }

                foreach (var item in aSelecteds)
                {
                    ImportPlanViewModel vm = item as ImportPlanViewModel;
                    if (vm != null)
                    {
                        string importName;
                        _DicImportNames.TryGetValue(vm.UUID, out importName);
                        // A missing entry and an empty stored string both fall back to Name, so
                        // clearing an edited name in the dictionary restores the original.
                        if (string.IsNullOrEmpty(importName))
                        {
                            vm.ImportName = vm.Name;
                        }
                        else
                        {
                            vm.ImportName = importName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(ImportPlan), ex);
            }
        }

        /// <summary>
        /// Switching accounts drops the cached source names and queues a fresh load for the new
        /// account.
        /// </summary>
        private void JwComboBox_Account_Selected(JwComboBoxItem obj)
        {
            try
            {
                // An item with no key cannot be turned into an account id, so the user is prompted
                // and the current list stays as it is.
                if (obj == null || string.IsNullOrEmpty(obj.Key))
                {
                    _ShowMessage("请先选择账户");
                    return;
                }

                // A key that converts to 0 is still stored, but _GetData returns at once for 0, so
                // nothing is queried.
                _AccountId = MyConvert.ToLong(obj.Key, 0);

                _ShowMessage();
                // Source names belong to the previous account's database, so they must be cleared
                // before the new account's rows fill the cache again.
                _ClearDetailData();

                ToDisplayCenter(_AccountId);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(ImportPlan), ex);
            }
        }

        private void TextBox_Search_SearchEvent(string searchWord)
        {
            // The search word is read later by _GetData when the queued task runs, so it must be
            // stored before the task is queued.
            _SearchWord = searchWord;
            ToDisplayCenter(_AccountId);
        }

        /// <summary>
        /// Calling with no argument hides the message bar and empties its text. Any other text
        /// shows the bar with that message. The update runs through InvokeHelper.
        /// </summary>
        private void _ShowMessage(string aMessage = "")
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    if (string.IsNullOrEmpty(aMessage))
                    {
                        TextBlock_Message.Visibility = Visibility.Collapsed;
                        TextBlock_Message.Text = "";
                    }
                    else
                    {
                        TextBlock_Message.Visibility = Visibility.Visible;
                        TextBlock_Message.Text = aMessage;
                    }
                }, null, true, DispatcherPriority.Normal);

            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(ImportPlan), ex);
            }
        }
        /// <summary>
        /// 点击编辑分组
        /// </summary>
        private void ProductGroupEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The edit button's Tag carries the row's view model. A button without one is
                // ignored.
                ImportPlanViewModel detail = (sender as JwButton)?.Tag as ImportPlanViewModel;
                if (detail == null)
                {
                    return;
                }

                string title = "修改导入分组";
                string fatherName;
                // Either lookup may leave its value null when the UUID has no entry. The dialog
                // receives whatever was found.
                _DicSourceNames.TryGetValue(detail.UUID, out fatherName);
                string importName;
                _DicImportNames.TryGetValue(detail.UUID, out importName);
                ImportPlanEdit win = new ImportPlanEdit(fatherName, importName);
                bool ret = ShellWindow.PopupShowDialog(title, win, Window.GetWindow(this));
                // The new name is applied only when the dialog returned true and its result
                // reports Success.
                if (ret && win.Result.State == OperateStateEnum.Success)
                {
                    // When no import name existed before, importName is null and Equals returns
                    // false, so the first edit is always stored.
                    if (!win.Result.Data.Equals(importName))
                    {
                        detail.ImportName = win.Result.Data;
                        // Both the row and the dictionary are updated, so the grid shows the new
                        // name and GetSelected returns it.
                        _DicImportNames[detail.UUID] = win.Result.Data;
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(ImportPlan), ex);
            }
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 账户加载
        /// </summary>
        internal void LoadAccounts(EPlatform aPlatform, List<string> aSelectedAccs)
        {
            try
            {
                // All of the work runs inside InvokeHelper.Invoke, so the return below only leaves
                // the lambda.
                InvokeHelper.Invoke(() =>
                {
                    // A null list becomes an empty list, so a null result goes down the clearing
                    // branch.
                    _AccountItems = GetAccountList(aPlatform, aSelectedAccs) ?? new List<JwComboBoxItem>();
                    if (_AccountItems != null && _AccountItems.Count > 0)
                    {
                        JwComboBox_Account.SetDataSource(_AccountItems);
                        // The first account is selected straight away, which can raise Selected
                        // and start a load for it.
                        JwComboBox_Account.SetSelectedByKey(_AccountItems[0].Key);
                        return;
                    }
                    else
                    {
                        // With no accounts, the combo box is emptied and a clear request is queued
                        // so the grid does not keep rows from an earlier account.
                        JwComboBox_Account.ClearDataSource();
                        ToClearDisplayCenter();
                    }
                });
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private List<JwComboBoxItem> GetAccountList(EPlatform aPlatform, List<string> aSelectedAccs)
        {
            try
            {
                // ChargeBack has no accounts here, and it returns before mType is set, so the
                // previous platform type stays in place.
                if (aPlatform == EPlatform.ChargeBack)
                {
                    return null;
                }
                // This platform also decides later whether _GetData and _ReloadPlansAndGroup read
                // groups or plans.
                mType = aPlatform;
                if (aPlatform == EPlatform.XiaoluV3)
                {
                    //获取登录账户
                    List<AccItem> accs = AppConfig.AccountList;
                    if (accs == null || accs.Count == 0)
                    {
                        return null;
                    }

                    List<JwComboBoxItem> dataSource = new List<JwComboBoxItem>();
                    foreach (var acc in accs)
                    {
                        // Accounts whose id is in aSelectedAccs are left out. For example, with
                        // logged-in accounts 1, 2 and 3 and aSelectedAccs ["2"], the list holds 1
                        // and 3.
                        if (aSelectedAccs.Contains(acc.Aid.ToString()))
                        {
                            continue;
                        }
                        dataSource.Add(new JwComboBoxItem()
                        {
                            Content = acc.AName,
                            Key = acc.Aid.ToString()
                        });
                    }
                    return dataSource;
                }
                else
                {
                    // Other platforms get their accounts from an IPC request keyed by the
                    // platform's integer value. These results are not filtered by aSelectedAccs.
                    IpcResult<ResGetAccList> tResult = IpcClient.Request.Acc.GetAccList(new ReqGetAccList()
                    {
                        Platform = (int)aPlatform
                    });


                    // A failed status, an empty body, an empty JSON string or an empty
                    // deserialized list all return null, which LoadAccounts treats as no accounts.
                    if (tResult.Status != EIpcStatus.Success || tResult.Body == null)
                    {
                        return null;
                    }

                    if (tResult.Body == null || tResult.Body.AccountList == null || string.IsNullOrEmpty(tResult.Body.AccountList))
                    {
                        return null;
                    }

                    List<JwComboBoxItem> dataSource = new List<JwComboBoxItem>();
                    // AccountList arrives as a JSON string and is deserialized into ResAccList
                    // entries before the combo items are built.
                    var accs = MyJson.Deserialize<List<ResAccList>>(tResult.Body.AccountList);
                    if (accs == null || accs.Count == 0)
                    {
                        return null;
                    }

                    foreach (var acc in accs)
                    {
                        dataSource.Add(new JwComboBoxItem()
                        {
                            Content = acc.AName,
                            Key = acc.Aid.ToString()
                        });
                    }

                    // The earlier count check guarantees at least one item, so indexing the first
                    // is within range.
                    dataSource[0].IsSelected = true;
                    return dataSource;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
                return null;
            }
        }

        internal ImportPlanSelectModel GetSelected()
        {
            try
            {
                ImportPlanSelectModel ret = new ImportPlanSelectModel();
                ret.AccID = _AccountId;
                // The result always carries the current account id and a non-null dictionary, so a
                // selection of nothing yields an empty dictionary, not null. Null is returned only
                // after an exception.
                ret.DicSelectPlans = new ConcurrentDictionary<long, string>();

                // Keys are the grid's selected row keys as strings, which are expected to be plan
                // or group UUIDs.
                List<string> keys = ImportGrid.GetSelectedKeysList();
                if (keys == null || keys.Count == 0)
                {
                    return ret;
                }

                foreach (var key in keys)
                {
                    long uuid = MyConvert.ToLong(key, 0);
                    // Keys that convert to 0 are skipped, so a non-numeric key never reaches the
                    // dictionary.
                    if (uuid == 0)
                    {
                        continue;
                    }
                    // Here an entry counts even when its value is an empty string, unlike the
                    // selection handler, which falls back to the original name in that case.
                    if (_DicImportNames.ContainsKey(uuid))
                    {
                        ret.DicSelectPlans[uuid] = _DicImportNames[uuid];
                    }
                    else
                    {
                        // With no edited name, the original name is used. This can query the
                        // database when the UUID is not cached.
                        ret.DicSelectPlans[uuid] = _GetSourceName(uuid);
                    }
                }

                return ret;
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
                return null;
            }
        }

        // The forms ImportSelect calls them by.
        internal void QosplsyVPK(List<string> aUUIDs) => ResetAccounts(aUUIDs);
        /// <summary>
        /// Each of these members only forwards to the method it names and adds no logic.
        /// </summary>
        internal void RemoveAccountByUuid(string aUUID) => RemoveAccount(aUUID);
        internal void LoadPlatformAccounts(EPlatform aPlatform, List<string> aSelectedAccs) => LoadAccounts(aPlatform, aSelectedAccs);
        internal ImportPlanSelectModel GetSelectedModel() => GetSelected();
        internal string GetQueryText() => GetQueryName();

        internal string GetQueryName()
        {
            return _QueryName;
        }

        internal void RemoveAccount(string aUUID)
        {
            // Matching is by exact key. An unknown key leaves the list and the combo box as they
            // are.
            JwComboBoxItem tAccountInfo = _AccountItems.Find(m => m.Key.Equals(aUUID));
            if (tAccountInfo == null)
            {
                return;
            }
            _AccountItems.Remove(tAccountInfo);
            _RefreshAccountComboBox();
        }

        internal void ResetAccounts(List<string> aUUIDs)
        {
            // The visible list is rebuilt in the order of aUUIDs, and UUIDs not found in
            // _AllAccountItems are dropped. For example, ["3","9"] with only 3 known leaves a
            // single item.
            _AccountItems.Clear();
            foreach (var item in aUUIDs)
            {
                JwComboBoxItem tAccountInfo = _AllAccountItems.Find(m => m.Key.Equals(item));
                if (tAccountInfo != null)
                {
                    _AccountItems.Add(tAccountInfo);

                }
            }
            // An empty result clears the combo box and queues a grid clear, and either way the
            // grid is emptied at the end of the refresh.
            _RefreshAccountComboBox();
        }

        private void _RefreshAccountComboBox()
        {
            if (_AccountItems != null && _AccountItems.Count > 0)
            {
                JwComboBox_Account.SetDataSource(_AccountItems);
                JwComboBox_Account.SetSelectedByKey();
            }
            else
            {
                JwComboBox_Account.ClearDataSource();
                ToClearDisplayCenter();
            }
            // The grid is cleared after every refresh, so rows from the previously selected
            // account never stay on screen.
            _BindDataSource();
        }

        #endregion
        #region 数据加载

        /// <summary>
        /// 数据加载线程
        /// </summary>
        private void _DisplayCallback(TaskQueueState state)
        {
            try
            {
                // A task without a parameter is a clear request. Unless it was cancelled, it only
                // empties the grid.
                if (state == null || state.TaskParam == null)
                {
                    if (state.TaskCancel)
                    {
                        return;
                    }
                    _BindDataSource();
                    return;
                }

                // A cancelled load task exits before touching the database.
                if (state.TaskCancel)
                {
                    return;
                }
                // The first parameter is the account id queued by ToDisplayCenter. A value that
                // converts to 0 makes _GetData return without querying.
                long tSingleUUID = MyConvert.ToLong(state.TaskParam[0], 0);
                _GetData(tSingleUUID);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }
        /// <summary>
        /// 具体方法获取数据
        /// </summary>
        /// <param name="akey">账户ID</param>
        private void _GetData(long akey)
        {
            try
            {
                //获取账户id
                if (akey == 0) { return; }

                //记录当前列表
                _DicSourceNames.Clear();
                // The lock covers the database read and the cache refill, so _ReloadPlansAndGroup
                // and _ClearDetailData cannot run against a half-built cache.
                lock (_DicSourceNames)
                {
                    // XiaoluV3 lists groups and every other platform lists plans. Both branches
                    // fill the same view model, cache and grid.
                    if (mType == EPlatform.XiaoluV3)
                    {
                        //小鹿获取分组
                        var cmd = GroupEditor.Select(GroupEditor.GroupName, GroupEditor.GroupId);
                        if (!string.IsNullOrEmpty(_SearchWord))
                        {
                            // The search word becomes a contains match. For example, "abc" filters
                            // on GroupName LIKE '%abc%'. An empty word lists every group.
                            cmd.WhereBuilder = GroupEditor.GroupName.Like("%" + _SearchWord + "%");
                        }
                        // GetDBIndex maps the account id to the database that holds its data, so
                        // each account is read from its own store.
                        DataReader dr2 = cmd.ExecuteDataReader(GetDBIndex(akey));
                        // The collection is emptied just before the new rows are read, so stale
                        // rows never mix with results for another account or search.
                        _DataSource.Clear();
                        foreach (var item in dr2.Read())
                        {
                            ImportPlanViewModel vm = new ImportPlanViewModel();
                            // Unboxing requires the column to hold exactly a long and a string.
                            // Any other stored type throws and ends up in the catch below.
                            vm.UUID = (long)item[GroupEditor.GroupId];
                            vm.Name = (string)item[GroupEditor.GroupName];

                            // Every listed row is cached by UUID, so GetSelected can usually
                            // resolve the original name without another query.
                            _DicSourceNames[vm.UUID] = vm.Name;

                            _DataSource.Add(vm);
                        }
                        ImportGrid.SetDataSource(_DataSource, JwDataGridConditionType.ProductStandardCard);
                    }
                    else
                    {
                        //获取计划
                        var cmd = PlanEditor.Select(PlanEditor.PlanName, PlanEditor.PlanId);
                        // Same contains filter as the group branch, applied to PlanName.
                        if (!string.IsNullOrEmpty(_SearchWord))
                        {
                            cmd.WhereBuilder = PlanEditor.PlanName.Like("%" + _SearchWord + "%");
                        }
                        DataReader dr2 = cmd.ExecuteDataReader(GetDBIndex(akey));
                        _DataSource.Clear();
                        foreach (var item in dr2.Read())
                        {
                            ImportPlanViewModel vm = new ImportPlanViewModel();
                            // The plan branch reads PlanId and PlanName with the same exact
                            // unboxing rule.
                            vm.UUID = (long)item[PlanEditor.PlanId];
                            vm.Name = (string)item[PlanEditor.PlanName];

                            _DicSourceNames[vm.UUID] = vm.Name;

                            _DataSource.Add(vm);
                        }
                        ImportGrid.SetDataSource(_DataSource, JwDataGridConditionType.ProductStandardCard);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(ImportPlan), ex);
            }
        }

        /// <summary>
        /// 异步获取列表数据
        /// </summary>
        public void ToDisplayCenter(long? akey)
        {
            try
            {
                // A long argument converts to a long? that always has a value, so the null branch
                // runs only when null is passed explicitly.
                if (!akey.HasValue)
                {
                    _DisplayTaskQueue.AddTask((object[])null);
                }
                else
                {
                    // The account id is queued as the single task parameter that _DisplayCallback
                    // reads back.
                    _DisplayTaskQueue.AddTask(new object[] { akey });
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        /// <summary>
        /// 显示绑定数据
        /// </summary>
        private void _BindDataSource()
        {
            // Only the grid is emptied. _DataSource and the name caches are left as they are.
            ImportGrid.ClearDataSource();
        }
        /// <summary>
        /// 异步清空方法
        /// </summary>
        public void ToClearDisplayCenter()
        {
            try
            {
                // The clear request is queued with a null parameter, so the callback empties the
                // grid instead of querying.
                TaskQueueState taskParam = new TaskQueueState(null);
                _DisplayTaskQueue.AddTask(taskParam);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(ex);
            }
        }

        private void _ClearDetailData()
        {
            // The lock keeps this clear from running during a load or reload that is filling the
            // cache.
            lock (_DicSourceNames)
            {
                _DicSourceNames.Clear();
            }
        }

        private void _ReloadPlansAndGroup(List<long> aUUIDs)
        {
            try
            {
                // With no ids or no account selected, there is nothing to look up, so the cache
                // stays as it is.
                if (aUUIDs == null || aUUIDs.Count == 0 || _AccountId == 0)
                {
                    return;
                }

                lock (_DicSourceNames)
                {

                    // Only ids not yet cached are fetched. For example, with [5, 7] requested and
                    // 5 already cached, only 7 is queried.
                    List<long> ref1 = new List<long>();
                    foreach (var id in aUUIDs)
                    {
                        if (!_DicSourceNames.ContainsKey(id))
                        {
                            ref1.Add(id);
                        }
                    }

                    // If every requested id is already cached, the database query is skipped.
                    if (ref1.Count <= 0)
                    {
                        return;
                    }

                    if (mType == EPlatform.XiaoluV3)
                    {
                        // Missing group names are looked up by account and id list, reading the
                        // columns in _GroupColumns. A null reader leaves the cache unchanged.
                        DataReader dr = BGroup.Select(_AccountId, ref1, _GroupColumns.ToArray());
                        if (dr == null)
                        {
                            return;
                        }

                        foreach (var item in dr.Read())
                        {
                            // Rows are written into the shared cache, so later lookups for these
                            // ids skip the database.
                            _DicSourceNames[(long)item[GroupEditor.GroupId]] = (string)item[GroupEditor.GroupName];
                        }
                    }
                    else
                    {
                        // Plan platforms run the same lookup against plans, reading the columns in
                        // _PlanColumns.
                        DataReader dr = BPlan.Select(_AccountId, ref1, _PlanColumns.ToArray());
                        if (dr == null)
                        {
                            return;
                        }

                        foreach (var item in dr.Read())
                        {
                            _DicSourceNames[(long)item[PlanEditor.PlanId]] = (string)item[PlanEditor.PlanName];
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(ImportPlan), ex);
            }
        }

        /// <summary>
        /// 获取详情数据名称
        /// </summary>
        /// <param name="akey"></param>
        /// <returns></returns>
        private string _GetSourceName(long akey)
        {
            try
            {
                // A cache hit returns at once. On a miss, the cache is reloaded once and checked
                // again.
                if (_DicSourceNames.ContainsKey(akey))
                {
                    return _DicSourceNames[akey];
                }

                // The reload skips the query when no account is selected, so the lookup then falls
                // through to the empty-string result.
                _ReloadPlansAndGroup(new List<long>() { akey });

                if (_DicSourceNames.ContainsKey(akey))
                {
                    return _DicSourceNames[akey];
                }
                // An id that is not found even after the reload is logged and maps to an empty
                // string, so the caller still gets an entry for it.
                LogHelper.Logger.Error("未找到推广指标");
                return "";
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(nameof(ImportPlan), ex);
                return "";
            }
        }
        #endregion
        /// <summary>
        /// 设置平台
        /// </summary>
        /// <param name="aPlatform"></param>
        public void SetPlatform(EPlatform aPlatform)
        {
            // This switches later loads between groups (XiaoluV3) and plans. It does not reload
            // rows already on screen.
            mType = aPlatform;
        }
        #region 字段
        /// <summary>
        /// 缓存导入名称
        /// </summary>
        private ConcurrentDictionary<long, string> _DicImportNames = new ConcurrentDictionary<long, string>();
        /// <summary>
        /// 缓存计划或分组原名称
        /// </summary>
        private ConcurrentDictionary<long, string> _DicSourceNames = new ConcurrentDictionary<long, string>();
        /// <summary>
        /// 数据线程
        /// </summary>
        private LIFOTaskQueue _DisplayTaskQueue;
        /// <summary>
        /// 平台类型
        /// </summary>
        public EPlatform mType = EPlatform.XiaoluV3;
        /// <summary>
        /// 查询名称
        /// </summary>
        private string _QueryName;
        /// <summary>
        /// 搜索关键字
        /// </summary>
        private string _SearchWord = "";
        /// <summary>
        /// 账户ID
        /// </summary>
        private long _AccountId;
        /// <summary>
        /// 下拉框数据
        /// </summary>
        private List<JwComboBoxItem> _AccountItems = new List<JwComboBoxItem>();

        /// <summary>
        /// Reference list for ResetAccounts. It is filled once in _Init, and nothing in this class
        /// adds to it or removes from it.
        /// </summary>
        private List<JwComboBoxItem> _AllAccountItems = new List<JwComboBoxItem>();
        /// <summary>
        /// 绑定数据
        /// </summary>
        private ObservableCollection<ImportPlanViewModel> _DataSource = new ObservableCollection<ImportPlanViewModel>();
        /// <summary>
        /// 数据库查询字段
        /// </summary>
        private static List<SqlColumn> _PlanColumns = new List<SqlColumn>()
        {
             PlanEditor.PlanId,
             PlanEditor.PlanName,
        };

        /// <summary>
        /// Columns read when missing group names are reloaded. They match the two columns _GetData
        /// reads for groups.
        /// </summary>
        private static List<SqlColumn> _GroupColumns = new List<SqlColumn>()
        {
             GroupEditor.GroupId,
             GroupEditor.GroupName,
        };
        #endregion
    }
}
