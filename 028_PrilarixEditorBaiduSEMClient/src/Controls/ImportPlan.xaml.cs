/*
 * Lets the user pick an account and choose which of its plans to import, giving each plan an
 * optional custom import name. Picking an account or running a search goes through the task queue
 * to RunTask, which runs LoadPlans to fill the grid and the _planNames cache from the account's
 * table. Custom names live in _importNames and outlive account switches. GetImportPlanSelectModel
 * merges both dictionaries into the final selection. SetPlatform must run before plans load,
 * because it sets _platform, which picks the table LoadPlans and CachePlans query.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Control.IPC;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Client.Common;
using Prilarix.Editor.BaiduSEM.Client.Common.ClientShell.Actions;
using Prilarix.Editor.BaiduSEM.Client.Controls.ImportExport.Import;
using Prilarix.Editor.BaiduSEM.ImportExport.Import;
using Prilarix.Editor.BaiduSEM.Model.Import;
using static QuaveNor.Ellanix.V4.Account;
using ReqGetAccList = Prilarix.IPC.ReqGetAccList;
using ResGetAccList = Prilarix.IPC.ResGetAccList;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public partial class ImportPlan : UserControl
    {
        /// <summary>
        /// 当前已选择的账户中所有的计划名称字典
        /// </summary>
        private ConcurrentDictionary<long, string> _importNames = new ConcurrentDictionary<long, string>();

        /// <summary>
        /// 当前账户中的计划数据缓存
        /// </summary>
        private ConcurrentDictionary<long, string> _planNames = new ConcurrentDictionary<long, string>();

        /// <summary>
        /// 任务队列
        /// </summary>
        private Prilarix.ExControl.Models.ExLIFOTaskQueue _taskQueue;

        /// <summary>
        /// 当前平台
        /// </summary>
        private EPlatform _platform;

        /// <summary>
        /// 搜索关键字
        /// </summary>
        private string _searchKey;

        /// <summary>
        /// 当前选中账户
        /// </summary>
        private long _accountId;

        /// <summary>
        /// 当前账户过滤后账户来源
        /// </summary>
        private List<JwComboBoxItem> _accountItems = new List<JwComboBoxItem>();

        /// <summary>
        /// 所有账户来源(未过滤)
        /// </summary>
        private List<JwComboBoxItem> _allAccountItems = new List<JwComboBoxItem>();

        /// <summary>
        /// 表格数据集合
        /// </summary>
        private ObservableCollection<ImportPlanViewModel> _gridItems =
            new ObservableCollection<ImportPlanViewModel>();

        /// <summary>
        /// 计划数据需要查询的字段
        /// </summary>
        private static List<SqlColumn> PlanColumns = new List<SqlColumn>
        {
            Sem.PlanEditor.PlanId,
            Sem.PlanEditor.PlanName
        };

        public ImportPlan()
        {
            InitializeComponent();
            InitControl();
        }

        /// <summary>
        /// 组件初始化
        /// </summary>
        private void InitControl()
        {
            try
            {
                // The queue must exist before the handlers below are attached, since they enqueue
                // work on it.
                _taskQueue = new Prilarix.ExControl.Models.ExLIFOTaskQueue(RunTask);

                JwComboBox_Account.Selected += JwComboBox_Account_Selected;

                _accountItems = CommonDataSource.GetImportAccountItems();
                // A second call fills the unfiltered list, so later removals from _accountItems do
                // not change _allAccountItems.
                _allAccountItems = CommonDataSource.GetImportAccountItems();

                JwComboBox_Account.SetDataSource(_accountItems);

                TextBox_Search.SearchEvent += TextBox_Search_SearchEvent;
                // The search box key is built from the fixed Xiaolu platform, whatever platform
                // SetPlatform later sets.
                TextBox_Search.Unique = ActionType.账户管理_选择计划.ToString() + EPlatform.Xiaolu.ToString();

                ImportGrid.SelectedDataChanged += ImportGrid_SelectedDataChanged;
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error("计划管理_初始化ERROR", ex);
            }
        }

        /// <summary>
        /// 数据表格-选择项变动
        /// </summary>
        /// <param name="items"></param>
        private void ImportGrid_SelectedDataChanged(List<IJwDataGridItem> items)
        {
            try
            {
                // An empty or null selection leaves every row's ImportName as it was.
                if (items == null || items.Count == 0)
                {
                    return;
                }

                foreach (IJwDataGridItem item in items)
                {
                    ImportPlanViewModel plan = item as ImportPlanViewModel;
                    if (plan == null)
                    {
                        continue;
                    }

                    // A custom name wins; with none, the row shows its original name, e.g. plan 42
                    // "Brand" with no entry gets ImportName "Brand".
                    _importNames.TryGetValue(plan.UUID, out string importName);
                    if (string.IsNullOrEmpty(importName))
                    {
                        plan.ImportName = plan.Name;
                        continue;
                    }

                    plan.ImportName = importName;
                }
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error("计划列表当前页面计划数据缓存,初始化ERROR", ex);
            }
        }

        /// <summary>
        /// 账户下拉列表-选择项变化
        /// </summary>
        /// <param name="item"></param>
        private void JwComboBox_Account_Selected(JwComboBoxItem item)
        {
            try
            {
                // An empty key is treated as no account: the prompt is shown and the previous
                // _accountId and grid are left unchanged.
                if (item == null || string.IsNullOrEmpty(item.Key))
                {
                    SetMessage("请选择账户");
                    return;
                }

                _accountId = MyConvert.ToLong(item.Key);
                SetMessage("");

                //清空当前页面数据缓存
                ClearPlanCache();

                ToDisplayCenter(_accountId);
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error("计划管理_账户下拉列表选中账户, 表格数据源设置ERROR", ex);
            }
        }

        /// <summary>
        /// 关键词搜索
        /// </summary>
        /// <param name="text"></param>
        private void TextBox_Search_SearchEvent(string text)
        {
            // A search reloads the current account; if no account has been picked yet, _accountId
            // is 0 and LoadPlans returns without changing the grid.
            _searchKey = text;
            ToDisplayCenter(_accountId);
        }

        /// <summary>
        /// 账户计划导入-设置提醒文案
        /// </summary>
        /// <param name="message">文案, 留空则隐藏</param>
        private void SetMessage(string message)
        {
            try
            {
                // Both branches change the TextBlock inside the InvokeHelper.Invoke callback, so
                // callers do not touch the control themselves.
                InvokeHelper.Invoke(() =>
                {
                    if (string.IsNullOrEmpty(message))
                    {
                        TextBlock_Message.Visibility = Visibility.Hidden;
                        TextBlock_Message.Text = "";
                        return;
                    }

                    TextBlock_Message.Visibility = Visibility.Visible;
                    TextBlock_Message.Text = message;
                });
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error("计划管理_账户计划导入提醒文本设置ERROR", ex);
            }
        }

        /// <summary>
        /// 编辑计划导入名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditImportName_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The edit button carries its row's view model in Tag; clicks from anything else
                // are ignored.
                if (!(sender is JwButton button) || !(button.Tag is ImportPlanViewModel data))
                {
                    return;
                }

                string title = "编辑计划名称";
                // The editor gets the original name from the cache and the current custom name,
                // which is null if none has been set.
                _planNames.TryGetValue(data.UUID, out string planName);
                _importNames.TryGetValue(data.UUID, out string importName);
                ImportPlanEdit editor = new ImportPlanEdit(planName, importName);
                if (ShellWindow.PopupShowDialog(title, editor, Window.GetWindow(this)))
                {
                    // The name is saved only when the dialog is confirmed, reports success and
                    // differs from the stored name. With no stored name, Equals(null) is false, so
                    // any non-null result is saved.
                    if (editor.Result.State == UpdateUIState.Code.成功 && !editor.Result.Data.Equals(importName))
                    {
                        data.ImportName = editor.Result.Data;
                        _importNames[data.UUID] = editor.Result.Data;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error("编辑导入计划名称ERROR", ex);
            }
        }

        /// <summary>
        /// 设置平台与导入账户列表
        /// </summary>
        /// <param name="platform"></param>
        /// <param name="selectedAccs"></param>
        internal void SetPlatform(EPlatform platform, List<string> selectedAccs)
        {
            try
            {
                InvokeHelper.Invoke(() =>
                {
                    // A null result becomes an empty list, so the else branch clears the combo box
                    // and queues a grid clear.
                    _accountItems = GetAccountItems(platform, selectedAccs) ?? new List<JwComboBoxItem>();
                    if (_accountItems != null && _accountItems.Count > 0)
                    {
                        JwComboBox_Account.SetDataSource(_accountItems);
                        // The first remaining account is selected by key after the source is set.
                        JwComboBox_Account.SetSelectedByKey(new string[] { _accountItems[0].Key });
                    }
                    else
                    {
                        JwComboBox_Account.ClearDataSource();
                        ToClearDisplayCenter();
                    }
                });
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error(ex);
            }
        }

        /// <summary>
        /// 获取账户列表数据
        /// </summary>
        /// <param name="platform">平台</param>
        /// <param name="importedAccs">已导入账户ID</param>
        /// <returns></returns>
        private List<JwComboBoxItem> GetAccountItems(EPlatform platform, List<string> importedAccs)
        {
            try
            {
                // All returns null before _platform is touched, so the previous platform stays in
                // effect.
                if (platform == EPlatform.All)
                {
                    return null;
                }

                _platform = platform;

                //小鹿主包
                if (platform == EPlatform.Xiaolu)
                {
                    List<AccItem> accounts = AppConfig.AccountList;
                    if (accounts == null || accounts.Count == 0)
                    {
                        return null;
                    }

                    List<JwComboBoxItem> items = new List<JwComboBoxItem>();
                    foreach (AccItem account in accounts)
                    {
                        // Accounts whose Aid, as a string, is in importedAccs are skipped. A null
                        // importedAccs throws here, and the catch turns that into a null result.
                        if (importedAccs.Contains(account.Aid.ToString()))
                        {
                            continue;
                        }

                        items.Add(new JwComboBoxItem
                        {
                            Content = account.AName,
                            Key = account.Aid.ToString()
                        });
                    }

                    return items;
                }

                //从IPC获取
                IpcResult<ResGetAccList> ipcResult = IpcClient.Request.Acc.GetAccList(new ReqGetAccList
                {
                    Platform = (int)platform
                });

                // A non-OK status, missing body, empty JSON or empty deserialized list all return
                // null, which SetPlatform treats as no accounts.
                if (ipcResult.Status != EIpcStatus.OK || ipcResult.Body == null)
                {
                    return null;
                }

                if (ipcResult.Body == null || ipcResult.Body.AccountList == null || string.IsNullOrEmpty(ipcResult.Body.AccountList))
                {
                    return null;
                }

                List<JwComboBoxItem> result = new List<JwComboBoxItem>();
                List<ResAccList> resAccLists = MyJson.Deserialize<List<ResAccList>>(ipcResult.Body.AccountList);
                if (resAccLists == null || resAccLists.Count == 0)
                {
                    return null;
                }

                foreach (ResAccList resAcc in resAccLists)
                {
                    result.Add(new JwComboBoxItem
                    {
                        Content = resAcc.AName,
                        Key = resAcc.Aid.ToString()
                    });
                }

                // The checks above ensure the list is non-empty, so index 0 exists.
                result[0].IsSelected = true;
                return result;
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取导入计划模型数据
        /// </summary>
        /// <returns></returns>
        internal ImportPlanSelectModel GetImportPlanSelectModel()
        {
            try
            {
                // AccID and an empty dictionary are always set, so with no rows selected the
                // caller gets a model with no plans, not null; null is returned only after an
                // exception.
                ImportPlanSelectModel result = new ImportPlanSelectModel
                {
                    AccID = _accountId, DicSelectPlans = new ConcurrentDictionary<long, string>()
                };

                List<string> keys = ImportGrid.GetSelectedKeysList();
                if (keys == null || keys.Count == 0)
                {
                    return result;
                }

                foreach (string key in keys)
                {
                    long planId = MyConvert.ToLong(key);
                    // Keys that convert to 0 are skipped, so no plan is ever recorded under ID 0.
                    if (planId == 0)
                    {
                        continue;
                    }

                    // A custom import name is preferred; otherwise GetPlanName falls back to the
                    // cache and, if needed, the database, giving "" when the plan is not found.
                    if (_importNames.ContainsKey(planId))
                    {
                        result.DicSelectPlans[planId] = _importNames[planId];
                        continue;
                    }

                    result.DicSelectPlans[planId] = GetPlanName(planId);
                }

                return result;
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// 获取搜索关键词
        /// </summary>
        /// <returns></returns>
        internal string GetSearchKey()
        {
            return _searchKey;
        }

        /// <summary>
        /// 从账户下拉源中移除当前导入账户列表
        /// </summary>
        /// <param name="accountKey"></param>
        internal void RemoveAccount(string accountKey)
        {
            // Matching is exact on Key. Removing an item resets the combo with no selection, so
            // the user must pick again.
            JwComboBoxItem found = _accountItems.Find(item => item.Key.Equals(accountKey));
            if (found == null)
            {
                return;
            }

            _accountItems.Remove(found);
            ResetAccountDataSource();
        }

        /// <summary>
        /// 从账户下拉源中添加账户列表
        /// </summary>
        /// <param name="accountKeys"></param>
        internal void ResetAccounts(List<string> accountKeys)
        {
            // The list is rebuilt in the order of accountKeys, using only keys in
            // _allAccountItems; unknown keys are dropped, e.g. keys {"5","9"} with only "5" known
            // yield one item.
            _accountItems.Clear();
            foreach (string item in accountKeys)
            {
                JwComboBoxItem jwComboBoxItem = _allAccountItems.Find(source => source.Key.Equals(item));
                if (jwComboBoxItem != null)
                {
                    _accountItems.Add(jwComboBoxItem);
                }
            }

            ResetAccountDataSource();
        }

        /// <summary>
        /// 重设置账户下拉源
        /// </summary>
        private void ResetAccountDataSource()
        {
            // A non-empty list is rebound with nothing selected; an empty one clears the combo box
            // and queues a grid clear.
            if (_accountItems != null && _accountItems.Count > 0)
            {
                JwComboBox_Account.SetDataSource(_accountItems);
                JwComboBox_Account.SetSelectedByKey(new string[] { });
                return;
            }

            JwComboBox_Account.ClearDataSource();
            ToClearDisplayCenter();
        }

        /// <summary>
        /// 数据表格-重新配置数据
        /// </summary>
        /// <param name="state"></param>
        private void RunTask(TaskQueueState state)
        {
            try
            {
                // A task with no parameter means clear the grid unless it was cancelled.
                // ToClearDisplayCenter queues such tasks.
                if (state == null || state.TaskParam == null)
                {
                    if (state.TaskCancel)
                    {
                        return;
                    }

                    ClearGrid(); //清空
                    return;
                }

                // Cancelled tasks return before any query, so a replaced load does no database
                // work.
                if (state.TaskCancel)
                {
                    return;
                }

                // The account ID is the first element of the parameter array that ToDisplayCenter
                // builds.
                long accountId = MyConvert.ToLong(state.TaskParam[0]);

                LoadPlans(accountId); //重设置数据
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error(ex);
            }
        }

        /// <summary>
        /// 数据表格-重新配置数据
        /// </summary>
        /// <param name="accountId"></param>
        private void LoadPlans(long accountId)
        {
            try
            {
                // Account 0 returns early without clearing the grid, so old rows stay visible.
                if (accountId == 0)
                {
                    return;
                }

                _planNames.Clear();
                // The lock covers the query and the refill, so CachePlans cannot add rows for the
                // same dictionary in the middle of a load.
                lock (_planNames)
                {
                    Command command = Sem.PlanEditor.Select(Sem.PlanEditor.PlanName, Sem.PlanEditor.PlanId);
                    if (!string.IsNullOrEmpty(_searchKey))
                    {
                        // The search text is wrapped in % wildcards for a contains match on the
                        // plan name, e.g. "shoe" becomes "%shoe%".
                        command.WhereBuilder = Sem.PlanEditor.PlanName * ("%" + _searchKey + "%");
                    }

                    // The table is chosen from the platform and account, so _platform must already
                    // be set by SetPlatform.
                    DataReader dataReader = command.ExecuteDataReader(DBKeyHelper.GetTableIndex((int)_platform, accountId));
                    _gridItems.Clear();
                    foreach (DataReaderItem row in dataReader.Read())
                    {
                        ImportPlanViewModel plan = new ImportPlanViewModel();
                        plan.UUID = (long)row[Sem.PlanEditor.PlanId];
                        plan.Name = (string)row[Sem.PlanEditor.PlanName];
                        // Each loaded plan is also cached, so GetPlanName finds these IDs without
                        // another query.
                        _planNames[plan.UUID] = plan.Name;
                        _gridItems.Add(plan);
                    }

                    // The grid is rebound with the condition 移除全部选中项 each time the plan rows are
                    // replaced.
                    ImportGrid.SetDataSource(_gridItems, JwDataGridConditionType.移除全部选中项);
                }
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error("设置表格数据ERROR", ex);
            }
        }

        /// <summary>
        /// 将请求设置数据任务挂入队列中
        /// </summary>
        /// <param name="akey"></param>
        public void ToDisplayCenter(long? akey)
        {
            try
            {
                // A null key queues a task with no arguments; the shown callers always pass an
                // account ID.
                if (akey == null)
                {
                    _taskQueue.AddTask();
                    return;
                }

                _taskQueue.AddTask(new object[] { akey });
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error(ex);
            }
        }

        /// <summary>
        /// 清空计划选择列表中的计划
        /// </summary>
        private void ClearGrid()
        {
            ImportGrid.ClearDataSource();
        }

        /// <summary>
        /// 清空计划选择列表中的计划
        /// </summary>
        public void ToClearDisplayCenter()
        {
            try
            {
                // The state is built with no parameter, which RunTask turns into ClearGrid.
                TaskQueueState state = new TaskQueueState(null);
                _taskQueue.AddTask(state);
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error(ex);
            }
        }

        /// <summary>
        /// 清空当前账户的计划数据缓存
        /// </summary>
        private void ClearPlanCache()
        {
            lock (_planNames)
            {
                _planNames.Clear();
            }
        }

        /// <summary>
        /// 根据计划ID列表将不存在缓存中的计划查询出来加入缓存
        /// </summary>
        /// <param name="planIds"></param>
        private void CachePlans(List<long> planIds)
        {
            try
            {
                // Without a current account there is nothing to query, so the cache is left
                // unchanged.
                if (planIds == null || planIds.Count == 0 || _accountId == 0)
                {
                    return;
                }

                // Only IDs not yet cached are queried; if every ID is cached, no database call is
                // made.
                lock (_planNames)
                {
                    List<long> missingIds = new List<long>();
                    foreach (long planId in planIds)
                    {
                        //是否已存在缓存
                        if (_planNames.ContainsKey(planId))
                        {
                            continue;
                        }

                        missingIds.Add(planId);
                    }

                    if (missingIds.Count <= 0)
                    {
                        return;
                    }

                    DataReader dataReader = Prilarix.Editor.BaiduSEM.Bll.BPlan.Select(_accountId, missingIds, _platform, PlanColumns.ToArray());
                    if (dataReader == null)
                    {
                        return;
                    }

                    foreach (DataReaderItem row in dataReader.Read())
                    {
                        // Rows returned by the query overwrite or add entries; IDs with no row
                        // stay uncached.
                        _planNames[(long)row[Sem.PlanEditor.PlanId]] = (string)row[Sem.PlanEditor.PlanName];
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error("计划管理_加入计划缓存ERROR", ex);
            }
        }

        /// <summary>
        /// 缓存中根据计划ID获取计划名称
        /// </summary>
        /// <param name="planId"></param>
        /// <returns></returns>
        private string GetPlanName(long planId)
        {
            try
            {
                // Cache first; on a miss one CachePlans query for that ID is tried, and if it
                // still is not found an error is logged and "" is returned.
                if (_planNames.ContainsKey(planId))
                {
                    return _planNames[planId];
                }

                CachePlans(new List<long> { planId });
                if (_planNames.ContainsKey(planId))
                {
                    return _planNames[planId];
                }

                Log.Ic16V1Bxx.Error("无法找到计划ID对应的名字");
                return "";
            }
            catch (Exception ex)
            {
                Log.Ic16V1Bxx.Error("计划管理_获取当前计划名称ERROR", ex);
                return "";
            }
        }
    }
}
