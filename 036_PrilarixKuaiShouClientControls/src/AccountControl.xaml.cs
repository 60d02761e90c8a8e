/*
 * A WPF screen lists advertising accounts in a data grid, lets the user set account budgets,
 * export the grid, and apply saved advanced-search templates. The constructor builds a SearchCache
 * from a query that selects the account display columns, left-joined to the account report
 * statistics. The grid calls back into GetSearchIndex and GetSearchData. These turn the selected
 * tree items and the grid's filter into per-account search indices, and the cache reads rows
 * through them. The budget dialog and the template add, edit and delete handlers all work on the
 * current grid selection or the template store. Each ends by refreshing the grid or reloading the
 * template list. Column search types live in a static list that a thread-pool task builds, and the
 * template editors read from it.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client.Common;
using Prilarix.KuaiShou.Model;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Prilarix.KuaiShou.Helper;
// Log.Logger: the client's logger (LogHelper), not Prilarix.Common.Log / Prilarix.ExControl.Log.
using Log = Prilarix.KuaiShou.Client.LogHelper;
// User stands in QuaveNor and QuaveNor.Ellanix.V4: the screen means the signed-in Ellanix user.
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// 账户控件逻辑
    /// </summary>
    public partial class AccountControl : MainControlContent
    {
        /// <summary>
        /// 所有的列配置
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigs = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.账户, ColumnConfigEnum.账户预算, ColumnConfigEnum.账户余额, ColumnConfigEnum.消耗, ColumnConfigEnum.展现时间
        };

        /// <summary>
        /// 高级搜索列
        /// </summary>
        private static List<MSearchColumnType> AdvSearchColumnType = new List<MSearchColumnType>();
        /// <summary>
        /// 页面名称
        /// </summary>
        private readonly string SceneName = "AccountControl";

        /// <summary>
        /// 响应缓存
        /// </summary>
        private SearchCache SearchCache;


        /// <summary>
        /// 初始化
        /// </summary>
        public AccountControl()
        {
            // The cache must exist before InitDataGridColumn, because InitDataGrid receives
            // this.SearchCache. The grid callbacks wired in InitControlEvent also read it once the
            // grid starts loading.
            InitializeComponent();
            //初始化缓存
            this.SearchCache = new SearchCache(this.InitCommand(), System.Array.Empty<Column>());
            //初始化控件相关
            this.InitControlEvent();
            //初始化列
            this.InitDataGridColumn();
        }

        #region UI 处理

        /// <summary>
        /// 初始化控件事件
        /// </summary>
        private void InitControlEvent()
        {
            //预算设置
            this.Button_BudgetSet.Click += Button_BudgetSet_Click;
            //导出
            this.Button_Export.Click += Button_Export_Click;

            //列头改变
            this.JwDataGrid_Account.ColumnHeaderChanged += ColumnHeaderChanged;

            //根据搜索条件获取选中
            this.JwDataGrid_Account.GetSearchIndex = GetSearchIndex;

            //通过查询条件获取列表
            this.JwDataGrid_Account.LoadData = GetSearchData;

            //直接搜索 水印设置
            this.JwDataGrid_Account.SearchWatermark = "账户/账户ID";
            //关联查询，多次查询是否查询同一个
            this.JwDataGrid_Account.SearchUnique = "AccountSearch" + 302;

            //搜索过滤事件需要统计（必须实现）
            this.JwDataGrid_Account.TrackingFilterEvent += DataGrid_TrackingFilterEvent;
            //排序事件（必须实现）
            this.JwDataGrid_Account.TrackingSortChangedEvent += DataGrid_TrackingSortChangedEvent;
            //直接搜索事件（必须实现）
            this.JwDataGrid_Account.TrackingTextSearchEvent += DataGrid_TrackingTextSearchEvent;

            //高级搜索
            //显示字段
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            // Templates are bound by TemplateName for both the selected value and the displayed
            // text. Two templates with the same name therefore look identical in the box.
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";

            //过滤项单击过滤
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += AdvSearch_ItemBorderMouseDown;
            //高级搜索的增删改功能
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += AdvSearch_Add;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += AdvSearch_Delete;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += AdvSearch_Edit;
            
            //初始化高级搜索
            this.InitAdvSearchFromDataBase();
        }

        /// <summary>
        /// 列头改变
        /// </summary>
        private void ColumnHeaderChanged()
        {
            // Each header change (reorder, resize) hands the grid's current columns to the
            // column-config store under the 账户 key. GetIsDisplayColumn reads that key back later.
            Common.ClientHelper.DelaySaveColumnConfig(ColumnConfigEnum.账户, this.JwDataGrid_Account.Columns);
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // The grid reloads through its LoadData callback, which is GetSearchData. The current
            // filter and sort therefore carry over.
            this.JwDataGrid_Account.ToRefreshData();
        }
        #endregion


        #region 静态数据处理

        /// <summary>
        /// 初始化列
        /// </summary>
        private void InitDataGridColumn()
        {
            try
            {
                // lockCount comes back as 1 plus the number of fixed columns that were recognised.
                // The grid uses it to freeze the leading columns.
                List<ExGridDataColumn> dataColumns = this.GetIsDisplayColumn(out int lockCount);

                // The grid is bound to the shared SearchCache, so rows come from the command built
                // in InitCommand. After that, advanced-search column types are built on a
                // thread-pool thread so the constructor is not held up.
                this.JwDataGrid_Account.InitDataGrid<ExGridDataColumn>(this.SearchCache
                                                , dataColumns
                                                , null
                                                , lockCount
                                                , 120, 50, 2000);


                //初始化高级搜索数据
                ThreadPoolHelper.Work(this.InitAdvSearchData, this.SceneName + "InitAdvSearchData");
            }
            catch (Exception ex)
            {
                // A failure here is only logged, so the control can end up with no columns instead
                // of throwing from its constructor.
                Log.Logger.Error(this.SceneName + "." + "InitDataGridColumn", ex);
            }
        }

        /// <summary>
        /// 获取显示的列
        /// </summary>
        /// <param name="lockCount"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> GetIsDisplayColumn(out int lockCount)
        {
            // Saved settings supply each column's title, width and fixed flag, limited to the
            // column kinds listed in ColumnConfigs.
            List<ExColumnConfigModel> configurations = Prilarix.KuaiShou.Client.Common.ColumnConfigHelper.GetColumnConfig(ColumnConfigs, out lockCount);

            List<ExGridDataColumn> dataColumns = new List<ExGridDataColumn>();
            // Whatever count GetColumnConfig wrote is replaced here. The lock count is rebuilt
            // from the fixed flags below, starting at 1.
            lockCount = 1;
            foreach (ExColumnConfigModel dataColumn in configurations)
            {
                SqlColumn sqlColumn = null;
                // Config names are matched case-insensitively against BAccount.DisplayColumn keys.
                // An entry with no match adds no column and does not count toward lockCount.
                if (BAccount.DisplayColumn.TryGetValue(dataColumn.ColumnName.ToLower(), out sqlColumn))
                {
                    ExGridDataColumn column;
                    MSearchColumnType searchType;

                    GetColumnType(sqlColumn, out column, out searchType);

                    // column is null only when GetColumnType caught an exception. Such a column is
                    // dropped, but its fixed flag below still counts.
                    if (column != null)
                    {
                        column.ColumnTitle = dataColumn.Name;
                        column.Width = dataColumn.Width;

                        dataColumns.Add(column);
                    }

                    // For example, with two fixed columns that both match, lockCount ends at 1 + 2
                    // = 3.
                    if (dataColumn.IsFixed)
                    {
                        lockCount++;
                    }
                }
            }

            return dataColumns;
        }
        /// <summary>
        /// 获取列类型
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="dataColumn"></param>
        /// <param name="searchType"></param>
        private void GetColumnType(SqlColumn sqlColumn, out ExGridDataColumn dataColumn, out MSearchColumnType searchType)
        {
            try
            {
                // The switch compares lowercased names. Any column not listed falls to the default
                // numeric filter with a 数字 search type.
                string columnName = sqlColumn.Name.ToLower();

                switch (columnName)
                {
                    case "accountstate":
                        // The state, balance and count columns get a free-text filter and an
                        // input-type search field. Only the state column uses the Status display
                        // template.
                        dataColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Status);
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.输入, null);
                        break;

                    case "vbalance":
                        dataColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Normal);
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.输入, null);
                        break;

                    case "commount":
                        dataColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Normal);
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.输入, null);
                        break;

                    case "vbudget":
                        string title = sqlColumn.Title;
                        // The budget column's digit filter builds its WHERE clause through
                        // GetDayBudgetOrBudgetSchedule instead of a plain numeric comparison, so
                        // the daily-budget schedule column also takes part.
                        dataColumn = new ExGridDataColumn(sqlColumn, title, true, true, new ExGridDataFilterDigit(GetDayBudgetOrBudgetSchedule), null, null, null, null, ExTemplateType.Normal);
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.数字, null, title, "");
                        break;

                    default:
                        string title2 = sqlColumn.Title;
                        dataColumn = new ExGridDataColumn(sqlColumn, title2, true, true, new ExGridDataFilterDigit(), null, null, null, null, ExTemplateType.Normal);
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.数字, null, title2, "");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Both outputs are cleared, so callers can skip the column by testing for null.
                dataColumn = null;
                searchType = null;
                Log.Logger.Error(this.SceneName + ".GetColumnType", ex);
            }
        }

        /// <summary>
        /// 日预算与分日预算过滤处理
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        private WhereBuilder GetDayBudgetOrBudgetSchedule(SqlColumn sqlColumn, MSearchFilter filter)
        {
            // The same builder serves two callers: the grid's budget column filter, and
            // GetAdvSearchWhere for DayBudget conditions. Header filters and templates therefore
            // match budgets the same way.
            return FilterHelper.GetBudgetWhere(sqlColumn, Prilarix.Data.V3.KuaiShou.Account.DayBudgetSchedule, filter);
        }

        /// <summary>
        /// 初始化高级搜索
        /// </summary>
        private void InitAdvSearchData()
        {
            try
            {
                // The static list is replaced before it is filled. All AccountControl instances
                // share the result, and the template editors read it.
                AdvSearchColumnType = new List<MSearchColumnType>();

                foreach (KeyValuePair<string, SqlColumn> keyValuePair in BAccount.AdvSearchColumn)
                {
                    ExGridDataColumn dataColumn;
                    MSearchColumnType searchType;

                    GetColumnType(keyValuePair.Value, out dataColumn, out searchType);

                    // searchType is null only when GetColumnType failed. That column is then left
                    // out of the advanced search.
                    if (searchType != null)
                    {
                        AdvSearchColumnType.Add(searchType);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error(this.SceneName + ".InitAdvSearchData", ex);
            }
        }
        #endregion


        #region DataGrid方法

        /// <summary>
        /// 通过查询条件获取列表
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IJwDataGridItem[] GetSearchData(ExGridDataCondition condition)
        {
            // Rows are read as AccountItem for each index that GetSearchIndex produced. If
            // GetSearchIndex failed and returned null, that null is passed on to the cache.
            IJwDataGridItem[] items = this.SearchCache.GetIndexs<AccountItem>(this.GetSearchIndex(condition));

            return items;
        }

        /// <summary>
        /// 获取索引
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> indexList = new List<SearchIndex>();
                // One index is built for each selected tree account. Every index shares the grid's
                // single WHERE clause. With three accounts selected, the cache queries three
                // account databases under the same filter.
                foreach (MLeftTreeFilter pl in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(pl.accId);

                    index.Where = condition.Where;

                    indexList.Add(index);

                    // The report-statistics table is prepared for each account index. This matches
                    // the left join on AccountReportStatis in InitCommand.
                    DBKeyHelper.ReportStatisBase(Prilarix.Data.V3.KuaiShou.AccountReportStatis, index.Index);
                }

                //设置排序
                this.SearchCache.Sort = condition.Sort;
                // Sort is stored on the cache as a side effect, so the next GetIndexs call returns
                // rows in the grid's sort order.
                return indexList.ToArray();
            }
            catch (Exception ex)
            {
                Log.Logger.Error(this.SceneName + ".GetSearchIndex", ex);
            }
            // On an exception, null is returned rather than an empty array.
            return null;
        }

        /// <summary>
        /// 初始化命令
        /// </summary>
        /// <returns></returns>
        private Command InitCommand()
        {
            // Every display column is selected, so any column that GetIsDisplayColumn can show is
            // already in the result set.
            Command cmd = Prilarix.Data.V3.KuaiShou.Account.Select(BAccount.DisplayColumn.Values.ToArray<SqlColumn>());
            // The left join keeps accounts that have no statistics row. Their statistics columns
            // come back empty.
            cmd.LeftJoin(Prilarix.Data.V3.KuaiShou.AccountReportStatis, new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.KuaiShou.Account.AccountId, Prilarix.Data.V3.KuaiShou.AccountReportStatis.AccountId) });

            return cmd;
        }

        /// <summary>
        /// 获取选中
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetSelectInfo()
        {
            List<SelectedIndex<long>> selectInfo = new List<SelectedIndex<long>>();

            try
            {
                //选中项
                List<SearchKey> selectKeys = this.JwDataGrid_Account.GetSelectedKeys();


                // With nothing selected, an empty list is returned and RunPerAccount gets no
                // accounts to process.
                if (selectKeys.Count <= 0)
                {
                    return selectInfo;
                }

                //Key分组
                Dictionary<int, List<long>> millList = this.GetPlaformID(selectKeys);

                foreach (MLeftTreeFilter pl in SelectTreeItems)
                {
                    int plat = pl.plat;
                    long accId = pl.accId;


                    // A tree account is kept only if its platform and id both appear among the
                    // selected keys. For example, keys {plat 1: [10, 11]} against tree items
                    // (1,10) and (2,10) yield only (1,10).
                    if (millList.ContainsKey(plat) && millList[plat].Contains(accId))
                    {
                        // Each result covers one account. Its id appears as the account, as the
                        // only item id, and as the final 0 argument.
                        selectInfo.Add(new SelectedIndex<long>(plat, accId, new List<long>() { accId }, 0));
                    }
                }


                return selectInfo;
            }
            catch (Exception ex)
            {
                Log.Logger.Error(this.SceneName + ".GetSelectInfo", ex);
            }

            return selectInfo;
        }
        private Dictionary<int, List<long>> GetPlaformID(List<SearchKey> selectKeys)
        {
            Dictionary<int, List<long>> millList = new Dictionary<int, List<long>>();
            // A null or empty input gives an empty map, and GetSelectInfo then matches nothing.
            if (selectKeys == null || selectKeys.Count <= 0)
            {
                return millList;
            }

            foreach (SearchKey key in selectKeys)
            {
                // A key with no DBIndex cannot be grouped by platform and is skipped.
                if (key == null || key.DBIndex == null)
                {
                    continue;
                }
                int platid = key.DBIndex.Plat;
                if (!millList.ContainsKey(platid))
                {
                    millList[platid] = new List<long>();
                }

                // Ids are appended without de-duplication. The same account selected twice appears
                // twice, which does not affect the Contains check in GetSelectInfo.
                millList[platid].Add(key.DBIndex.ID);
            }

            return millList;
        }

        /// <summary>
        /// 获取账户修改的消息
        /// </summary>
        /// <returns></returns>
        private AccountItem GetModifyInfo()
        {
            List<SearchKey> selectKeys = this.JwDataGrid_Account.GetSelectedKeys();
            // Only a single selection yields a row to prefill from. With two or more selected, the
            // dialog opens with empty values.
            if (selectKeys == null || selectKeys.Count != 1)
            {
                return null;
            }

            // A selected key that is not an AccountItem also gives null.
            return selectKeys[0] as AccountItem;
        }

        #endregion


        #region 事件处理

        /// <summary>
        /// 预算设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_BudgetSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The permission check runs before the selection check, so a user without edit
                // rights gets no selection prompt.
                if (!Common.ClientHelper.CheckPermission(EPermissionOper.修改))
                {
                    return;
                }

                if (this.JwDataGrid_Account.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择账户再操作");
                    return;
                }

                string title = "账户预算";
                // modifyInfo is null for multi-selection, and the dialog then starts without
                // current budget values.
                AccountItem modifyInfo = this.GetModifyInfo();
                ModuleBudget budget = new ModuleBudget() { Width = 420, Height = 156 };
                budget.Scene = "账户";



                // The current daily budget and the weekly schedule are copied into the dialog so a
                // single account can be edited from its existing values.
                if (modifyInfo != null)
                {
                    MBudget val = new MBudget()
                    {
                        DayBudget = modifyInfo.vbudget,
                        DayBudgetSchedule = modifyInfo.budgetSchedule
                    };

                    budget.SetValue(val);
                }


                // The submit handler runs while the dialog is open. The dialog's result, shown
                // below, decides whether the grid refreshes.
                budget.ClickSubmit += this.Budget_SubmitRequest;
                budget.SetShow(this.JwDataGrid_Account.SelectedCount);

                //弹出
                if (ShellWindow.PopupShowDialog(title, budget, Window.GetWindow(this)))
                {
                    // The click is tracked and the grid refreshed only when the dialog reports
                    // success, not when it is cancelled.
                    TrackingManager.ClickAsync(ETrackCode.BtnClick, 1002000, "预算设置", "账户");

                    this.RefreshFresh();
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error("AccountControl.Button_BudgetSet_Click", ex);
            }
        }
        /// <summary>
        /// 预算请求
        /// </summary>
        /// <param name="buttonType"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private IResult Budget_SubmitRequest(UserControlPopup.ButtonType buttonType, object result)
        {
            // result is the dialog itself. Its Result.Data holds the daily budget and the schedule
            // the user entered.
            var budget = (ModuleBudget)result;
            var model = budget.Result.Data;
            // GetSelectInfo is passed in and called by RunPerAccount, so the account list reflects
            // the selection at submit time. Each account gets its own Progress task.
            IResult a = Common.ClientHelper.RunPerAccount<long>(GetSelectInfo, delegate (SelectedIndex<long> item)
            {
                var sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = delegate (Prilarix.Common.Progress p, Prilarix.Common.IProgress parent)
                {
                    //修改账户预算
                    Return<AccountInfo> rAccInoF = QuaveNor.Feed.Kuaishou.Account.Edit(item.accId, new AccountEdit() { AccountId = item.accId, Budget = model.DayBudget, WeeklyBudget = model.DayBudgetSchedule });
                    // A failed edit writes a five-field log row: platform, account id twice, error
                    // code and message.
                    if (rAccInoF.Status != EStatus.Success)
                    {
                        //记录日志
                        sp.WriteLog(new string[5]
                        {
                                    Prilarix.Common.EPlatform.KuaiShou.ToDesc(),
                                    item.accId.ToString(),
                                    item.accId.ToString(),
                                    rAccInoF.Code.ToString(),
                                    rAccInoF.Message
                        });
                    }
                    // Completed is returned even after a failure, so one account's error does not
                    // stop the others. Failures show up only in the progress log.
                    return Prilarix.Common.ProgressState.Completed;
                };
                return sp;
            }, "账户预算设置");

            // On overall success the dialog's own result is returned. Otherwise the RunPerAccount
            // result, carrying its error, goes back to the dialog.
            if (a.State == ResultState.Success)
            {
                return budget.Result;
            }

            return a;
        }

        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Export_GetValueFun formats each cell as the rows are written.
                ExportHelper.Export(this.JwDataGrid_Account, "账户", Export_GetValueFun);
            }
            catch (Exception ex)
            {
                Log.Logger.Error("AccountControl.Button_Export_Click", ex);
            }
        }

        /// <summary>
        /// 导出获取值
        /// </summary>
        /// <param name="readerItem"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private object Export_GetValueFun(DataReaderItem readerItem, SqlColumn column)
        {
            // The cell is cast to string, so every exported column is handled as text. An empty or
            // missing value is written as "noneinfo".
            string value1 = (string)readerItem[column];
            if (value1 == null || string.IsNullOrEmpty(value1))
            {
                return "noneinfo";
            }

            // When a column has no name, its alias is used, so aliased budget columns are still
            // recognised.
            string columnName = column.Name?.ToLower();
            if (string.IsNullOrEmpty(columnName))
            {
                columnName = column.AsName;
            }

            if (columnName == "vbudget")
            {
                // When a weekly schedule exists, the exported budget is today's entry from it
                // rather than the stored daily budget.
                long[] values = MyJson.Deserialize<long[]>((string)readerItem[Prilarix.Data.V3.KuaiShou.Account.DayBudgetSchedule]);
                if (values != null && values.Length != 0)
                {
                    // The schedule starts on Monday. DayOfWeek is 0 for Sunday, so Monday 1 maps
                    // to 0, Wednesday 3 maps to 2, and Sunday gives -1, which is changed to 6.
                    var index = (int)DateTime.Now.DayOfWeek - 1;
                    if (index == -1)
                    {
                        index = 6;
                    }
                    double? value = values[index];
                    // A budget of 0 is exported as 不限. Any other value is exported as a whole
                    // number, so 1500.6 becomes "1501".
                    return (value == 0 ? "不限" : value.Value.ToString("#0"));
                }
                else
                {
                    if (value1 == null)
                    {
                        return "noneinfo";
                    }
                    // Without a schedule, the cell text is parsed with a fallback of 0. Text that
                    // cannot be parsed is therefore also exported as 不限.
                    double? value = MyConvert.ToDouble(value1, 0);
                    return (value == 0 ? "不限" : value.Value.ToString("#0"));
                }
            }
            return value1;
        }
        #endregion



        #region ColumnConfigurationWindow方法

        // The form 036 MainControl calls after a column setup is saved.
        internal void RefreshParentType() => ReplaceColumnList();

        /// <summary>
        /// 替换列表
        /// </summary>
        internal void ReplaceColumnList()
        {
            try
            {
                //初始化列
                List<ExGridDataColumn> dataColumns = this.GetIsDisplayColumn(out int lockCount);

                // The columns are rebuilt from the saved configuration on the same SearchCache. A
                // refresh then follows so the new columns get data.
                this.JwDataGrid_Account.ResetColumn<ExGridDataColumn>(this.SearchCache, dataColumns, null, lockCount);

                this.JwDataGrid_Account.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.Logger.Error("AccountControl.ReplaceColumnList", ex);
            }
        }
        #endregion


        #region FWindow方法

        /// <summary>
        /// 刷新控件数据
        /// </summary>
        private void RefreshFresh()
        {
            try
            {
                // This refresh runs only after a successful budget dialog, so the grid shows the
                // edited budgets.
                this.JwDataGrid_Account.FreshChontrol();
            }
            catch (Exception ex)
            {
                Log.Logger.Error("AccountControl.RefreshFresh", ex);
            }
        }
        #endregion


        #region 统计相关

        /// <summary>
        /// 直接搜索统计（必须实现）
        /// </summary>
        /// <param name="e"></param>
        private void DataGrid_TrackingTextSearchEvent(object e)
        {
            //用于统计直接搜索事件
            TrackingManager.ClickAsync(ETrackCode.RecordClick, 2001000, "搜索", "账户");
        }

        /// <summary>
        /// 排序统计（必须实现）
        /// </summary>
        /// <param name="e"></param>
        private void DataGrid_TrackingSortChangedEvent(object e)
        {
            string name = string.Empty;
            // When the event argument is not a column sort, the tracked name is just "排序-" with
            // nothing after it.
            if (e is JwDataGridColumnSort columnSort)
            {
                name = columnSort.ColumnSortName;
            }

            //用于记录操作统计
            TrackingManager.ClickAsync(ETrackCode.RecordClick, 2003000, "排序-" + name, "账户");
        }

        /// <summary>
        /// 过滤统计（必须实现）
        /// </summary>
        /// <param name="e"></param>
        private void DataGrid_TrackingFilterEvent(object e)
        {
            // Only filters raised from a grid column are tracked. Other argument types are
            // ignored.
            if (e is ExGridDataColumn column)
            {
                //用于统计过滤事件
                TrackingManager.ClickAsync(ETrackCode.RecordClick, 2002000, "表头过滤-" + column.ColumnName, "账户");
            }
        }
        #endregion


        #region 高级搜索相关逻辑

        /// <summary>
        /// 单击过滤搜索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            //对应载入点击事件的模板
            MAdvSearchTemplateItem item = null;
            // The template is carried in the clicked Border's Tag. A click outside a tagged border
            // does nothing.
            if (sender is Border border)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }

            if (item == null)
            {
                return;
            }

            //获取搜索条件
            WhereBuilder where = this.GetAdvSearchWhere(item.Conditions);
            // A template whose conditions all build empty clauses is ignored, and the current
            // filter is kept.
            if (where.WhereCount <= 0)
            {
                return;
            }

            //设置过滤条件后刷新数据
            this.JwDataGrid_Account.SetFilterCustomWhere("AdvSearchWhere", item.TemplateName, where);
            // The template's clause is stored under the "AdvSearchWhere" key, so a later template
            // replaces it. The reload then goes through GetSearchIndex, which copies
            // condition.Where into every index.
            this.RefreshData();
        }

        /// <summary>
        /// 获取高级搜索条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            //获取高级搜索条件
            WhereBuilder where = new WhereBuilder();
            // No conditions gives an empty builder, and callers check WhereCount to see this.
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }

            //组合高级搜索条件
            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                WhereBuilder whereBuilder = new WhereBuilder();
                // DayBudget is detected by reference to the table's column object and routed
                // through the budget builder. All other columns use the generic filter.
                if (object.ReferenceEquals(condition.Column, Prilarix.Data.V3.KuaiShou.Account.DayBudget))
                {
                    whereBuilder = this.GetDayBudgetOrBudgetSchedule((SqlColumn)condition.Column, new Prilarix.Control.MSearchFilter() { FilterItem = condition.Filter });
                }
                else
                {
                    whereBuilder = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                }

                // Each condition that produced a clause is combined with AND. With two conditions
                // on budget and balance, a row must satisfy both.
                if (whereBuilder.WhereCount > 0)
                {
                    where.And(whereBuilder);
                }
            }

            return where;
        }

        /// <summary>
        /// 编辑统计模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearch_Edit(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;

                MAdvSearchTemplateItem item = null;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                }

                if (item == null)
                {
                    return;
                }

                //高级搜索
                ModuleAdvSearch content = new ModuleAdvSearch();
                // The editor receives the static column list and the chosen template. Its callback
                // always reloads the template list first, so edits show in the combo box even when
                // nothing is applied.
                content.IniAdvSearch(this.SceneName, AdvSearchColumnType, (obj) =>
                {
                    this.InitAdvSearchFromDataBase();

                    // A null result adds no filter and leaves the grid unchanged.
                    if (obj == null)
                    {
                        return;
                    }

                    //获取搜索条件
                    WhereBuilder where = this.GetAdvSearchWhere(obj.Conditions);

                    this.JwDataGrid_Account.SetFilterCustomWhere("AdvSearchWhere", obj.TemplateName, where);
                    this.RefreshData();
                }, item);

                // The edit and add handlers open a dialog with the same title, 编辑统计模板.
                ShellWindow.PopupShowDialog("编辑统计模板", content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Logger.Error(this.SceneName + "." + "AdvSearch_Edit", ex);
            }
        }
        /// <summary>
        /// 删除统计模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearch_Delete(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;

                MAdvSearchTemplateItem item = null;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                }

                if (item == null)
                {
                    return;
                }

                //询问是否删除
                if (JwMessageBox.Show("确认要删除" + item.TemplateName + "吗?", "删除提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from the store instead of read from the combo box.
                    // Deletion therefore works on the stored set, matched by UUID.
                    MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.SceneName, User.UserId, Prilarix.Data.V3.KuaiShou.DataBase);

                    MAdvSearchTemplateItem delItem = null;
                    foreach (MAdvSearchTemplateItem searchItem in templates)
                    {
                        if (item.UUID == searchItem.UUID)
                        {
                            delItem = searchItem;
                            break;
                        }
                    }

                    // If no stored template has that UUID, the set is saved back unchanged.
                    if (delItem != null)
                    {
                        templates.Remove(delItem);
                    }

                    // The whole template set is written back for this scene and user, and the
                    // combo box is then reloaded from the store.
                    AdvSearchManager.SaveTemplates(this.SceneName, User.UserId, templates);

                    this.InitAdvSearchFromDataBase();
                }
            }
            catch (Exception ex)
            {
                Log.Logger.Error(this.SceneName + "." + "AdvSearch_Delete", ex);
            }
        }
        /// <summary>
        /// 增加统计模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdvSearch_Add(object sender, RoutedEventArgs e)
        {
            try
            {
                //高级搜索
                ModuleAdvSearch content = new ModuleAdvSearch();
                // The add handler uses the same callback as editing but passes no template, so the
                // editor starts empty.
                content.IniAdvSearch(this.SceneName, AdvSearchColumnType, (obj) =>
                {
                    this.InitAdvSearchFromDataBase();

                    if (obj == null)
                    {
                        return;
                    }

                    //获取搜索条件
                    WhereBuilder where = this.GetAdvSearchWhere(obj.Conditions);

                    this.JwDataGrid_Account.SetFilterCustomWhere("AdvSearchWhere", obj.TemplateName, where);
                    this.RefreshData();
                });

                // The callback is what applies the filter, so the dialog's return value is not
                // checked here.
                ShellWindow.PopupShowDialog("编辑统计模板", content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Logger.Error(this.SceneName + "." + "AdvSearch_Add", ex);
            }
        }

        /// <summary>
        /// 高级搜索初始化
        /// </summary>
        private void InitAdvSearchFromDataBase()
        {
            // Templates for this scene and the signed-in user are read on a thread-pool thread.
            ThreadPoolHelper.Work(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(this.SceneName, User.UserId, Prilarix.Data.V3.KuaiShou.DataBase);

                // The ItemsSource assignment is marshalled back through InvokeHelper, because a
                // WPF control may only be changed on its dispatcher thread.
                InvokeHelper.BeginInvoke(this, () =>
                {
                    this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this.SceneName + ".InitAdvSearchFromDataBase");
            }, string.Empty);
        }
        #endregion
    }
}
