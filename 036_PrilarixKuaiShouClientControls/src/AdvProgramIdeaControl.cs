/*
 * Shows programmatic creatives from the local database in a paged grid, limited to the accounts
 * picked in the left tree, and sends create, edit, batch rename and batch link changes to the
 * Kuaishou advertising API. The grid pulls rows through two callbacks. DataGrid_GetSearchIndex
 * builds one database index and where clause per selected account, and DataGrid_LoadData passes
 * them to the shared SearchCache, whose command joins creatives to groups, plans, accounts and
 * report statistics. Each popup hands its input to a ClickSubmit handler. The handler groups the
 * work by account, runs it as Progress steps through PlatformExec, and re-lists each creative
 * after a successful remote write. Advanced search templates load on a worker thread and become
 * where clauses that the grid applies as a custom filter. The static advanced-search column list
 * is filled as a side effect of building columns.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Kuaishou;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client.Common;
using Prilarix.KuaiShou.Model;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.KuaiShou.Helper;
// EResultState: the popups' result state (036 ResultState).
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;
using AppHelper = Prilarix.KuaiShou.Client.Common.ClientHelper;
// The group and plan look-ups (KuaiShouDataHelper).
using SDKHelper = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    using KuaiShou = global::Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// 程序化创意
    /// </summary>
    public partial class AdvProgramIdeaControl : MainControlContent
    {
        /// <summary>
        /// The module description string keys several things: the saved search templates, the
        /// grid's search box id, the thread-pool job name and the attached account filter. Changing
        /// it detaches existing templates from this view.
        /// </summary>
        private readonly string ConfigName = EModuleName.AdvProgramIdea.ToDesc();

        #region 表格数据存储

        /// <summary>
        /// 创意数据
        /// </summary>
        private SearchCache CacheData = new SearchCache(CreateCommand());

        #endregion

        /// <summary>
        /// 表格列配置
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigList = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.程序化创意ID,
            ColumnConfigEnum.创意组件ID,
            ColumnConfigEnum.创意组件状态,
            ColumnConfigEnum.计划id,
            ColumnConfigEnum.计划状态
        };

        /// <summary>
        /// 高级搜索列
        /// </summary>
        private static List<MSearchColumnType> AdvSearchColumns = new List<MSearchColumnType>();

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public AdvProgramIdeaControl()
        {
            // Must run first, because IniEvents and InitDataGrid use the named XAML elements
            // created here.
            InitializeComponent();

            //初始化数据
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Starts with an empty selection instead of null. DataGrid_GetSearchIndex then yields
            // no indexes, and Button_Add_Click reports that no account is authorised, until a real
            // tree selection is assigned.
            IniEvents();
            // Runs after IniEvents, so the grid already has its GetSearchIndex and LoadData
            // callbacks when it receives the cache, columns and default sort.
            InitDataGrid();
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void IniEvents()
        {
            //======================================================
            //功能事件

            Button_Cover.Click += Button_Cover_Click;
            // The export writes the grid through ValueConverter, so status codes come out as text
            // rather than raw numbers.
            Button_Export.Click += Button_Export_Click;
            Button_Add.Click += Button_Add_Click;
            // The batch-name button goes to Button_BatchCover_Click, which opens the rename popup;
            // the handler name and the button name differ.
            ButtonBox_BatchName.Click += Button_BatchCover_Click;
            // The batch link button reuses the same ModuleBatchName popup as renaming, but submits
            // through UcModuleBatchClickUrl_ClickSubmit.
            ButtonBox_BatchClickUrl.Click += Button_BatchClickUrl_Click;

            //======================================================
            //表格操作

            JwDataGrid_Idea.ColumnHeaderChanged += ColumnHeaderChanged;
            // The grid calls back with its current filter and sort. DataGrid_LoadData calls the
            // same method again, so both paths build indexes identically.
            JwDataGrid_Idea.GetSearchIndex = DataGrid_GetSearchIndex;
            // LoadData returns the rows the grid shows. Each call rebuilds the search indexes from
            // the current tree selection.
            JwDataGrid_Idea.LoadData = DataGrid_LoadData;
            JwDataGrid_Idea.SearchWatermark = "输入创意组件ID，创意ID搜索";
            // The search box id is the module description with a fixed suffix appended, which
            // keeps it distinct per view.
            JwDataGrid_Idea.SearchUnique = ConfigName + 302;

            //事件跟踪
            JwDataGrid_Idea.TrackingFilterEvent += AdvProgramIdeaControl_TrackingFilterEvent;
            // The three tracking handlers only send click statistics; they do not change grid
            // state.
            JwDataGrid_Idea.TrackingSortChangedEvent += AdvProgramIdeaControl_TrackingSortChangedEvent;
            JwDataGrid_Idea.TrackingTextSearchEvent += AdvProgramIdeaControl_TrackingTextSearchEvent;

            //======================================================
            //高级搜索

            JwComboBoxSearch_AdvSearch.SelectedValuePath = nameof(MAdvSearchTemplateItem.UUID);
            // Templates are shown by TemplateName and selected by UUID. The delete handler also
            // matches saved templates by UUID.
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = nameof(MAdvSearchTemplateItem.TemplateName);
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Templates load on a worker thread, so the combo box stays empty until the
            // BeginInvoke in ReloadAdvSearchTemplate sets its ItemsSource.
            ReloadAdvSearchTemplate();
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                // Columns come from the saved column configuration. fixedCount is the number of
                // leading columns the grid keeps frozen.
                var cs = GetColumns(out var fixedCount);
                // The default order is descending idea id, so the largest ids show first.
                var sort = new ExGridDataSort(KuaiShou.AdvProgramIdea.IdeaId, ListSortDirection.Descending);
                JwDataGrid_Idea.InitDataGrid(CacheData, cs, sort, fixedCount, 120, 50, 2000);
                // ColumnsInit runs on the thread pool. Until it finishes, AdvSearchColumns holds
                // whatever list was there before, at first the empty list from its initializer.
                // CreateColumn reaches XAML resources through InvokeHelper.Invoke, which makes it
                // usable from that worker thread.
                ThreadPoolHelper.Work(ColumnsInit, ConfigName + "-ColumnsInit");
            }
            catch (Exception ex)
            {
                // Any failure while setting up the grid is only logged; the control is left with
                // whatever was initialised before the exception.
                LogHelper.Log.Error("InitDataGrid", ex);
            }
        }

        #endregion

        #region 数据加载

        /// <summary>
        /// 刷新
        /// </summary>
        public override void RefreshData()
        {
            // Asks the grid to reload. The add path and both advanced-search paths call this after
            // they change data or filters.
            JwDataGrid_Idea.ToRefreshData();
        }

        /// <summary>
        /// 加载链接数据
        /// </summary>
        /// <param name="condition">查询条件</param>
        private SearchIndex[] DataGrid_GetSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                // Builds one SearchIndex per selected tree item. Selecting three accounts queries
                // three database indexes and merges the results.
                var index = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    // The database index is derived from the tree item's account id, so rows are
                    // read from that account's store.
                    var newIndex = new SearchIndex()
                    {
                        Index = DBKeyHelper.GetDBIndex(item.accId),
                    };

                    // When the tree item lists specific plan ids, the query is narrowed to those
                    // plans. An item with a null or empty Ids list covers the whole account.
                    if (item.Ids != null
                        && item.Ids.Count > 0)
                    {
                        newIndex.Where = KuaiShou.Plan.PlanId == item.Ids.ToArray();
                    }

                    // With no plan restriction, the grid's own where clause is used directly. The
                    // same condition.Where object is then shared by every index that has no plan
                    // list.
                    if (newIndex.Where == null)
                    {
                        newIndex.Where = condition.Where;
                    }
                    else
                    {
                        // Otherwise the grid's filter is combined with the plan restriction. For
                        // example, plan ids [5, 6] plus a status filter keep only rows matching
                        // both.
                        newIndex.Where.And(condition.Where);
                    }

                    index.Add(newIndex);
                    // Called with the report statistics table and the index of every account being
                    // queried, before the indexes are returned.
                    DBKeyHelper.ReportStatis(KuaiShou.AdvProgramIdeaReportStatis, newIndex.Index);
                }

                // A SearchIndex here carries only Index and Where, so the grid's sort travels on
                // the shared cache instead. It must be set before LoadData reads from the cache.
                this.CacheData.Sort = condition.Sort;

                // An empty tree selection returns an empty array, so the grid shows no rows.
                return index.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"AdvProgramIdeaControl-DataGrid_GetSearchIndex", ex);
                // On error the result is null, and DataGrid_LoadData passes that null straight to
                // the cache.
                return null;
            }
        }

        /// <summary>
        /// 加载表格数据
        /// </summary>
        /// <param name="condition">查询条件</param>
        private IJwDataGridItem[] DataGrid_LoadData(ExGridDataCondition condition)
        {
            // Indexes are rebuilt on every load, so a new tree selection or filter takes effect on
            // the next refresh without extra bookkeeping.
            var items = CacheData.GetIndexs<AdvProgramIdeaItem>(DataGrid_GetSearchIndex(condition));
            return items;
        }

        /// <summary>
        /// 创建查询语句
        /// </summary>
        /// <returns></returns>
        private static Command CreateCommand()
        {
            // Static because the CacheData field initializer calls it. The selected columns are
            // exactly BAdvProgramIdea.DisplayColumn, the same set GetColumns looks names up in.
            var cmd = KuaiShou.AdvProgramIdea.Select(BAdvProgramIdea.DisplayColumn.Values.ToArray());

            // A creative reaches its plan through the group, and the group-list table carries the
            // group's plan id.
            cmd.InnerJoin(KuaiShou.Group, new ColumnPair(KuaiShou.AdvProgramIdea.GroupId, KuaiShou.Group.GroupId));
            cmd.InnerJoin(KuaiShou.GroupList, new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.GroupList.GroupId));

            // Plan joins on GroupList.PlanId. PlanList supplies the account id used by the next
            // join.
            cmd.InnerJoin(KuaiShou.Plan, new ColumnPair(KuaiShou.Plan.PlanId, KuaiShou.GroupList.PlanId));
            cmd.InnerJoin(KuaiShou.PlanList, new ColumnPair(KuaiShou.Plan.PlanId, KuaiShou.PlanList.PlanId));

            // These are inner joins, so a creative appears only if its group, group list, plan,
            // plan list and account rows all exist locally.
            cmd.InnerJoin(KuaiShou.Account, new ColumnPair(KuaiShou.PlanList.AccountId, KuaiShou.Account.AccountId));

            // A left join, so creatives without report statistics still appear. Statistics are
            // matched by group id, not by idea id.
            cmd.LeftJoin(KuaiShou.AdvProgramIdeaReportStatis, new ColumnPair(KuaiShou.AdvProgramIdea.GroupId, KuaiShou.AdvProgramIdeaReportStatis.GroupId));

            return cmd;
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void Button_Export_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Exports what the grid currently holds. ValueConverter turns each cell into
                // display text.
                ExportHelper.Export(JwDataGrid_Idea, "导出创意程序化数据.csv", ValueConverter);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error($"导出创意程序化数据", ex);
            }
        }

        /// <summary>
        /// 值类型转换
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="column">列</param>
        private object ValueConverter(DataReaderItem data, SqlColumn column)
        {
            // Every cell is read as a string. A null or empty cell exports as an empty string
            // before any column logic runs.
            var value = (string)data[column];
            if (value == null || string.IsNullOrEmpty(value))
            {
                return "";
            }

            // The lower-cased column name picks the conversion. The alias is used only when the
            // column has no name.
            var colName = column.Name?.ToLower();
            if (string.IsNullOrEmpty(colName))
            {
                colName = column.AsName;
            }

            switch (colName)
            {
                // Campaign type, creative status and put status are stored as numeric codes and
                // exported as their names. For example, the value "2" becomes the integer 2, which
                // is looked up in CampaignTypeName; a code absent from the dictionary exports as
                // "".
                case "campaigntype":
                    var campaignType = MyConvert.ToInt(value);
                    if (EnumFilterManager.CampaignTypeName.TryGetValue(campaignType, out var campaignTypeDesc))
                    {
                        return campaignTypeDesc;
                    }
                    return "";
                case "creativestatus":
                    var CreativeStatus = MyConvert.ToInt(value);
                    if (EnumFilterManager.CreativeStatusName.TryGetValue(CreativeStatus, out var CreativeStatusDesc))
                    {
                        return CreativeStatusDesc;
                    }
                    return "";
                case "putstatus":
                    var PutStatus = MyConvert.ToInt(value);
                    if (EnumFilterManager.PutStatusName.TryGetValue(PutStatus, out var PutStatusDesc))
                    {
                        return PutStatusDesc;
                    }
                    return "";
                default:
                    if (value != null)
                    {
                        // Any other column whose title ends in 率 or whose name ends in "rate" is
                        // formatted as a percentage. All remaining columns export the raw string.
                        if (column.Title.EndsWith("率") || colName.EndsWith("rate"))
                        {
                            return GetPercentageValue(value);
                        }
                    }
                    return value;
            }
        }

        /// <summary>
        /// 获取百分比值
        /// </summary>
        /// <param name="value">值</param>
        private string GetPercentageValue(object value)
        {
            // The value is not scaled. "0.456" becomes "0.46%", and "5" becomes "5%", because the
            // format keeps at most two decimals and drops trailing zeros.
            return MyConvert.ToDouble(value).ToString("0.##") + "%";
        }

        /// <summary>
        /// 获取选中的组件Keys
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedData()
        {
            // Flattens the grid selection into one SelectedIndex per platform and account. For
            // example, selected keys (plat 1, acc 10, id 7), (1, 10, 8) and (1, 11, 9) give two
            // entries: (1, 10, [7, 8]) and (1, 11, [9]), each with 0 as the last argument.
            var list = new List<SelectedIndex<long>>();

            try
            {
                foreach (var keys in IdToDictionary(JwDataGrid_Idea.GetSelectedKeys()))
                {
                    foreach (var gids in keys.Value)
                    {
                        list.Add(new SelectedIndex<long>(keys.Key, gids.Key, gids.Value, 0));
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the entries built so far are returned, so callers may receive only part
                // of the selection.
                LogHelper.Log.Error("StrategyIdeaControl-GetSelectedData", ex);
            }

            return list;
        }

        /// <summary>
        /// IDS转换为字典
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> IdToDictionary(List<SearchKey> selectedIds)
        {
            var d = new Dictionary<int, Dictionary<long, List<long>>>();
            // An empty selection returns an empty dictionary.
            var searchKeys = selectedIds.ToArray();
            if (searchKeys == null || searchKeys.Length == 0)
            {
                return d;
            }

            foreach (var key in searchKeys)
            {
                // Platform and account come from the key's database index. The creative id is the
                // first component of the key.
                var plat = key.DBIndex.Plat;
                var accountId = key.DBIndex.ID;
                var id = key.Key[0].ToLong();

                // Ids are nested by platform, then by account. Selecting the same id twice adds it
                // twice.
                if (!d.ContainsKey(plat))
                {
                    d[plat] = new Dictionary<long, List<long>>();
                }

                if (!d[plat].ContainsKey(accountId))
                {
                    d[plat][accountId] = new List<long>();
                }

                d[plat][accountId].Add(id);
            }

            return d;
        }

        /// <summary>
        /// 获取选中的程序化创意数据
        /// </summary>
        private AdvProgramIdeaItem SelectedAdvProgramIdeaItem()
        {
            // Yields an item only when exactly one row is selected. Otherwise it returns null, and
            // callers treat that as "nothing to edit".
            var item = JwDataGrid_Idea.GetSelectedKeys();
            if (item == null || item.Count != 1)
            {
                return null;
            }

            // The selected key object is expected to be the grid row itself; the as-cast gives
            // null if it is any other type.
            return item[0] as AdvProgramIdeaItem;
        }

        #endregion

        #region 表格

        /// <summary>
        /// 表格列变动
        /// </summary>
        private void ColumnHeaderChanged()
        {
            // Each column header change stores the current layout under the
            // ColumnConfigEnum.程序化创意ID key. GetColumns reads it back on the next build.
            AppHelper.SaveColumnConfig(ColumnConfigEnum.程序化创意ID, JwDataGrid_Idea.Columns);
        }

        // The form 036 MainControl calls after a column setup is saved.
        internal void RefreshParentType() => ResetColumns();
        // The form 036 MainControl calls after a programmatic group's name is clicked.
        internal void SimulateOpenGroupDetail(KeyValueItem change) => ChangeAccountIdCause(change);

        /// <summary>
        /// 修改列
        /// </summary>
        internal void ResetColumns()
        {
            try
            {
                // Rebuilds columns from the saved configuration, for example after the column
                // setup dialog is saved elsewhere.
                var cs = GetColumns(out var fixedCount);

                //设置列，排序
                JwDataGrid_Idea.ResetColumn(CacheData, cs, null, fixedCount);
                // Reloads rows so the new column set is filled at once.
                JwDataGrid_Idea.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("ResetColumns", ex);
            }
        }

        #endregion

        #region 功能栏

        /// <summary>
        /// 添加程序化创意
        /// </summary>
        private void Button_Add_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The click is tracked before the permission check, so denied attempts are counted
            // too.
            TrackingManager.ClickAsync(ETrackCode.DATA_AdvProgramIdea, 1013000, "程序化创意", "查询");
            try
            {
                // Creating needs the ADD permission. Without it the handler simply returns.
                if (!AppHelper.HasPermission(EPermissionOper.ADD))
                {
                    return;
                }

                // Only tree accounts that also appear in AppConfig.AccountList are offered. The
                // match compares the account's Aid string with the tree item's account id text.
                var accounts = new List<SDK.Ellanix.V4.Account.AccItem>();
                foreach (var item in SelectTreeItems)
                {
                    var account = AppConfig.AccountList.Find(a => a.Aid == item.accId.ToString());
                    if (account != null)
                    {
                        accounts.Add(account);
                    }
                }

                // No matching account means nothing can be created, so the user is told to
                // authorise an account first.
                if (accounts.Count <= 0)
                {
                    MessageHelper.ShowTip("提示", "请先授权账户", false);
                    return;
                }

                const string title = "程序化创意-新建";
                // The popup keeps a fixed width and is capped in height. Its submit handler
                // performs the remote create.
                var uc = new AdvProgramIdeaCreateControl()
                {
                    Width = 990,
                    MaxHeight = 700,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                };
                // Submitting does not close the popup directly. UcIdeaCreate_ClickSubmit runs the
                // uploads and the creation, and its return value decides the outcome.
                uc.ClickSubmit += UcIdeaCreate_ClickSubmit;
                uc.SetAccountItems(accounts);
                // The grid reloads only when the dialog reports true.
                if (ShellWindow.PopupShowDialog(title, uc, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("Button_Add_Click", ex);
            }
        }

        /// <summary>
        /// 创建确认
        /// </summary>
        private IResult UcIdeaCreate_ClickSubmit(UserControlPopup.ButtonType eClick, UserControlPopup p)
        {
            #region 验证输入

            // The popup's Result.Data is the per-account work list that PlatformExec iterates.
            // Each item exposes accId and keys, the ideas for that account.
            var uc = (AdvProgramIdeaCreateControl)p;
            var data = uc.Result.Data;
            #endregion

            var itemAdd = data;

            //提交数据
            var start = AppHelper.PlatformExec(() => itemAdd,
                item =>
                {
                    // Each account gets one Progress step, which runs every idea for that account
                    // in sequence.
                    var sp = new Progress();
                    sp.StartRunFunction = (progress, parent) =>
                    {
                        // Each idea's upload outcome is tracked separately, so a failed idea does
                        // not stop the following ideas.
                        foreach (var idea in item.keys)
                        {
                            var isSuccess = true;

                            foreach (var s in idea.PhotoList)
                            {
                                // A video is uploaded only when its material belongs to a
                                // different account than the one being written. Material type 1
                                // goes up as INSTREAM and anything else as SLIDE.
                                if (item.accId != s.VideoAccountId)
                                {
                                    var retApi = SDK.Feed.Kuaishou.Video.UploadVideo(item.accId, s.CreativeMaterialType == 1 ? EUploadVideoType.INSTREAM : EUploadVideoType.SLIDE, s.VideoPath, s.VideoName);
                                    if (retApi.Status != SDK.EStatus.OK)
                                    {
                                        // The failure is logged as platform, account, an empty
                                        // group id, the API code and the message. The break skips
                                        // this idea's remaining materials and its creation.
                                        sp.WriteLog(new[] { EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), string.Empty, retApi.Code.ToString(), retApi.Message });
                                        isSuccess = false;
                                        break;
                                    }

                                    // The new account-local photo id replaces the old one, because
                                    // the creative must reference material owned by the target
                                    // account.
                                    s.PhotoId = retApi.Data.Id.ToLong();
                                }

                                // A cover image is uploaded when it has no token yet or when its
                                // token belongs to another account. The size check runs before the
                                // upload.
                                if (s.ImageToken == null || item.accId != s.ImageAccountId)
                                {
                                    ImageSizeHelper.ImageSizeCheck(s.ImagePath);
                                    var retApi = SDK.Feed.Kuaishou.Image.UploadImage(item.accId, EUploadImageType.POSTER, s.ImagePath);
                                    if (retApi.Status != SDK.EStatus.OK)
                                    {
                                        sp.WriteLog(new[] { EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), string.Empty, retApi.Code.ToString(), retApi.Message });
                                        isSuccess = false;
                                        break;
                                    }

                                    s.ImageToken = retApi.Data.Id;
                                }
                            }

                            // The creative is created only after every material for it uploaded
                            // successfully.
                            if (isSuccess)
                            {
                                //新建创意
                                var ret = SDK.Feed.Kuaishou.Idea.Add(item.accId, idea);
                                // A failed creation is logged, and the loop moves on to the next
                                // idea.
                                if (ret.Status != SDK.EStatus.OK)
                                {
                                    sp.WriteLog(new[] { EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), string.Empty, ret.Code.ToString(), ret.Message });
                                }
                                else
                                {//本地保存
                                    // After success, the creative is listed again by the returned
                                    // group id; the code marks this step as saving locally.
                                    SDK.Feed.Kuaishou.Idea.List(item.accId, new ProgramIdeaList()
                                    {
                                        Ids = new[] { ret.Data.GroupId.Value },
                                    });
                                }
                            }

                        }
                        // The step reports Completed whether or not any idea failed. Failures show
                        // only through the WriteLog rows.
                        return ProgressState.Completed;
                    };
                    return sp;
                });

            // On success the popup's own result is returned. Otherwise the PlatformExec result,
            // with its state, goes back to the popup.
            if (start.State == EResultState.Success)
            {
                return uc.Result;
            }
            return start;
        }

        #endregion

        #region 编辑

        /// <summary>
        /// 编辑
        /// </summary>
        private void Button_Edit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The click is tracked before any checks run.
            TrackingManager.ClickAsync(ETrackCode.DATA_AdvProgramIdea, 1014000, "程序化创意", "查询");
            try
            {
                // Editing is gated on the ADD permission.
                if (!AppHelper.HasPermission(EPermissionOper.ADD))
                {
                    return;
                }

                // Exactly one row must be selected. SelectedAdvProgramIdeaItem returns null for
                // zero or several selected rows.
                var selectedIdeaItem = SelectedAdvProgramIdeaItem();
                if (JwDataGrid_Idea.SelectedCount <= 0 || selectedIdeaItem == null)
                {
                    JwMessageBox.Show("请选择个组件编辑");
                    return;
                }

                // Rows with a hosting project id were generated by hosting and are refused.
                if (selectedIdeaItem.hostingprojectid != null)
                {
                    JwMessageBox.Show("托管自动生成的创意不能修改");
                    return;
                }

                // The account lookup can return null when the row's account is not configured.
                // That value is passed to SetAccountItems as it is.
                var account = AppConfig.AccountList.Find(a => a.Aid == selectedIdeaItem.accountid.ToString());
                // The editable data is fetched from the server rather than taken from the grid
                // row, so the popup starts from the remote state.
                if (!TryGetProgramIdeaFromServer(selectedIdeaItem.accountid, selectedIdeaItem.ideaid, out var idea))
                {
                    JwMessageBox.Show("获取原始创意数据失败");
                    return;
                }

                //服务器修改组件数据
                var data = new SelectedIndex<ProgramIdeaEdit>(
                    (int)EPlatform.Kuaishou, selectedIdeaItem.accountid,
                    new List<ProgramIdeaEdit> { idea }
                    );


                //计划
                if (!SDKHelper.TryGetGroup(selectedIdeaItem.accountid, idea.GroupId, out var group))
                {
                    // The group is looked up by the group id from the server copy. Its PlanId then
                    // finds the plan, so the popup sees consistent group and plan data.
                    JwMessageBox.Show("获取广告组数据失败");
                    return;
                }

                // group.PlanId.Value throws when the group has no plan id. The surrounding catch
                // logs that as an ordinary failure.
                if (!SDKHelper.TryGetPlan(selectedIdeaItem.accountid, group.PlanId.Value, out var plan))
                {
                    JwMessageBox.Show("获取计划数据失败");
                    return;
                }

                //弹出输入框
                const string title = "创意组件-编辑";
                // The plan and group objects go into the popup for display and validation there.
                var uc = new AdvProgramIdeaEditControl()
                {
                    Width = 990,
                    MaxHeight = 700,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center,
                    PlanEdit = plan,
                    GroupEdit = group,
                };

                // The text boxes take their ids and names from the grid row, with each id in Tag
                // and each name as Text, while the creative data itself came from the server.
                uc.JwTextBox_Group.Tag = selectedIdeaItem.groupid;
                uc.JwTextBox_Group.Text = selectedIdeaItem.groupname;

                uc.JwTextBox_Plan.Tag = selectedIdeaItem.planid;
                uc.JwTextBox_Plan.Text = selectedIdeaItem.planname;


                uc.ClickSubmit += UcIdeaEdit_ClickSubmit;
                uc.SetAccountItems(account);
                // The popup receives one account-scoped entry, holding the single idea fetched
                // above.
                uc.SetValue(new List<SelectedIndex<ProgramIdeaEdit>> { data });
                if (ShellWindow.PopupShowDialog(title, uc, Window.GetWindow(this)))
                {
                    // After a successful edit, the grid refreshes through its own FreshChontrol
                    // rather than RefreshData.
                    FreshChontrol();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("Button_Edit_Click", ex);
            }
        }

        /// <summary>
        /// Uploads account-local copies of the edited creative's materials, then submits the edit.
        /// If the idea has no PhotoList, it uses three path lists: vertical videos, horizontal
        /// videos and cover images. Each entry carries its owning account id, and only entries
        /// owned by another account are uploaded.
        /// </summary>
        private IResult UcIdeaEdit_ClickSubmit(UserControlPopup.ButtonType eClick, UserControlPopup p)
        {
            #region 验证输入

            var uc = (AdvProgramIdeaEditControl)p;
            var data = uc.Result.Data;
            #endregion

            var itemAdd = data;

            //提交数据
            var results = AppHelper.PlatformExec(() => itemAdd,
                item =>
                {
                    var sp = new Progress();
                    sp.StartRunFunction = (progress, parent) =>
                    {
                        foreach (var idea in item.keys)
                        {
                            var isSuccess = true;

                            // This branch works on the parallel path and id lists. Without a
                            // PhotoList, materials come from these lists.
                            if (idea.PhotoList == null || idea.PhotoList.Length == 0)
                            {
                                // Each upload writes its new id at the same position in
                                // VerticalPhotoIds. For example, for account 10 with paths [A
                                // tagged 10, B tagged 20], only B is uploaded, and
                                // VerticalPhotoIds[1] is replaced.
                                for (int i = 0; i < idea.VerticalVideoPaths.Count; i++)
                                {
                                    var video = idea.VerticalVideoPaths[i];
                                    // The video's Tag holds the id of the account that owns it.
                                    // The Key is the file path, and the Value is the video name
                                    // passed to the upload.
                                    if (item.accId != video.Tag.ToLong())
                                    {
                                        var retApi = SDK.Feed.Kuaishou.Video.UploadVideo(item.accId, EUploadVideoType.INSTREAM, video.Key, video.Value);
                                        if (retApi.Status != SDK.EStatus.OK)
                                        {
                                            sp.WriteLog(new[] { EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), idea.GroupId.ToString(), retApi.Code.ToString(), retApi.Message });
                                            isSuccess = false;
                                            break;
                                        }

                                        // The id arrays must be at least as long as the path
                                        // lists, because results are written by index.
                                        idea.VerticalPhotoIds[i] = retApi.Data.Id;
                                    }
                                }
                                // Horizontal videos are processed only if every vertical video
                                // succeeded, so a failure stops the later material kinds too.
                                if (isSuccess)
                                {
                                    for (int i = 0; i < idea.HorizontalVideoPaths.Count; i++)
                                    {
                                        var video = idea.HorizontalVideoPaths[i];
                                        if (item.accId != video.Tag.ToLong())
                                        {
                                            // Horizontal videos always upload as SLIDE, and
                                            // vertical ones as INSTREAM.
                                            var retApi = SDK.Feed.Kuaishou.Video.UploadVideo(item.accId, EUploadVideoType.SLIDE, video.Key, video.Value);
                                            if (retApi.Status != SDK.EStatus.OK)
                                            {
                                                sp.WriteLog(new[] { EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), idea.GroupId.ToString(), retApi.Code.ToString(), retApi.Message });
                                                isSuccess = false;
                                                break;
                                            }

                                            idea.HorizontalPhotoIds[i] = retApi.Data.Id;
                                        }
                                    }
                                }

                                if (isSuccess)
                                {
                                    // For cover images, Key is the file path and Value holds the
                                    // owning account id. A new token replaces the entry at the
                                    // same index in CoverImageTokens.
                                    for (int i = 0; i < idea.CoverImagePaths.Count; i++)
                                    {
                                        var image = idea.CoverImagePaths[i];
                                        if (item.accId != image.Value.ToLong())
                                        {
                                            var retApi = SDK.Feed.Kuaishou.Image.UploadImage(item.accId, EUploadImageType.POSTER, image.Key);
                                            if (retApi.Status != SDK.EStatus.OK)
                                            {
                                                sp.WriteLog(new[] { EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), idea.GroupId.ToString(), retApi.Code.ToString(), retApi.Message });
                                                isSuccess = false;
                                                break;
                                            }

                                            idea.CoverImageTokens[i] = retApi.Data.Id;
                                        }
                                    }
                                }

                            }
                            else
                            {
                                // With a PhotoList, materials are handled per photo, as in
                                // creation.
                                foreach (var s in idea.PhotoList)
                                {
                                    if (item.accId != s.VideoAccountId)
                                    {
                                        var retApi = SDK.Feed.Kuaishou.Video.UploadVideo(item.accId, s.CreativeMaterialType == 1 ? EUploadVideoType.INSTREAM : EUploadVideoType.SLIDE, s.VideoPath, s.VideoName);
                                        if (retApi.Status != SDK.EStatus.OK)
                                        {
                                            sp.WriteLog(new[] { EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), idea.GroupId.ToString(), retApi.Code.ToString(), retApi.Message });
                                            isSuccess = false;
                                            break;
                                        }

                                        s.PhotoId = retApi.Data.Id.ToLong();
                                    }

                                    // Cover images are uploaded only when SmartCover is null or
                                    // false. With SmartCover true, existing image tokens are left
                                    // as they are.
                                    if (idea.SmartCover == null || idea.SmartCover != true)
                                    {
                                        if (s.ImageToken == null || item.accId != s.ImageAccountId)
                                        {
                                            ImageSizeHelper.ImageSizeCheck(s.ImagePath);
                                            var retApi = SDK.Feed.Kuaishou.Image.UploadImage(item.accId, EUploadImageType.POSTER, s.ImagePath);
                                            if (retApi.Status != SDK.EStatus.OK)
                                            {
                                                sp.WriteLog(new[] { EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), idea.GroupId.ToString(), retApi.Code.ToString(), retApi.Message });
                                                isSuccess = false;
                                                break;
                                            }

                                            s.ImageToken = retApi.Data.Id;
                                        }
                                    }
                                }
                            }


                            // The edit is sent only if every needed upload succeeded.
                            if (isSuccess)
                            {
                                //修改创意
                                var ret = SDK.Feed.Kuaishou.Idea.Edit(item.accId, idea);
                                if (ret.Status != SDK.EStatus.OK)
                                {
                                    sp.WriteLog(new[] { EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), string.Empty, ret.Code.ToString(), ret.Message });
                                }
                                else
                                {//本地保存
                                    // After a successful edit, the creative is listed again by the
                                    // returned group id, as after creation.
                                    SDK.Feed.Kuaishou.Idea.List(item.accId, new ProgramIdeaList()
                                    {
                                        Ids = new[] { ret.Data.GroupId.Value },
                                    });
                                }
                            }

                        }
                        // The step completes regardless of failures, which are reported through
                        // the log rows.
                        return ProgressState.Completed;
                    };
                    return sp;
                });

            // Success returns the popup's result; anything else returns the PlatformExec result.
            if (results.State == EResultState.Success)
            {
                return uc.Result;
            }
            return results;
        }

        /// <summary>
        /// 获取程序化创意数据
        /// </summary>
        /// <param name="ideaId">创意Id</param>
        private bool TryGetProgramIdeaFromServer(long accountId, long ideaId, out ProgramIdeaEdit idea)
        {
            // idea is null on every failure path, and the caller checks only the boolean.
            idea = null;
            try
            {
                // Queries the server with a single id. A successful response is expected to hold
                // that creative first.
                var ret = SDK.Feed.Kuaishou.Idea.List(accountId,
                new ProgramIdeaList()
                {
                    Ids = new[] { ideaId },
                });

                // A non-OK status, a null list or an empty list all count as failure. The whole
                // response is serialised into the log.
                if (ret.Status != SDK.EStatus.OK || ret.Datas == null || ret.Datas.Length == 0)
                {
                    LogHelper.Log.Error($"获取修改的创意组件错误：{ideaId}，" + MyJson.SerializeObject(ret, ""));
                    return false;
                }

                var data = ret.Datas[0];

                // Only the listed fields are copied into the edit model. Other members keep the
                // defaults of ProgramIdeaEdit.
                var item = new ProgramIdeaEdit
                {
                    AccountId = accountId,

                    ActionBar = data.ActionBar,
                    Captions = data.Captions,
                    ClickUrl = data.ClickUrl,
                    CreativeTag = data.CreativeTag,
                    CoverImageTokens = data.CoverImageTokens,
                    CoverSlogans = data.CoverSlogans,
                    CreativeCategory = data.CreativeCategory,
                    HorizontalPhotoIds = data.HorizontalPhotoIds,
                    VerticalPhotoIds = data.VerticalPhotoIds,
                    PackageName = data.PackageName,
                    GroupId = data.GroupId.Value,
                    SiteId = data.SiteId,
                    StickerStyles = data.StickerStyles,

                    PhotoList = data.PhotoList,
                };


                idea = item;

                return true;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("获取修改的创意组件错误：", ex);
                return false;
            }
        }

        #endregion

        #region 批量修改程序化创意封面

        /// <summary>
        /// 批量修改程序化创意封面
        /// </summary>
        private void Button_Cover_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        #endregion

        #region 批量成组件

        /// <summary>
        /// 批量修改创意组件
        /// </summary>
        private void Button_BatchCover_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Batch renaming is gated on the ADD permission.
                if (!AppHelper.HasPermission(EPermissionOper.ADD))
                {
                    return;
                }

                // The selected rows are the grid's key objects. They are cast to
                // AdvProgramIdeaItem below.
                var selectKeys = JwDataGrid_Idea.GetSelectedKeys();
                if (selectKeys == null || selectKeys.Count == 0)
                {
                    JwMessageBox.Show("请选择商品数据进行批量修改");
                    return;
                }
                    
                var items = selectKeys.Select(a => a as AdvProgramIdeaItem).ToList();
                // One hosting-generated row among the selection blocks the whole batch.
                foreach (var it in items)
                {
                    if (it.hostingprojectid != null)
                    {
                        JwMessageBox.Show("托管自动生成的创意不能修改");
                        return;
                    }
                }
                // The popup is told how many rows are selected, so that per-row names can be
                // entered.
                var uc = new ModuleBatchName(false, "修改名称", items.Count, 100, 0, true);
                uc.ClickSubmit += UcModuleBatchName_ClickSubmit;
                // The dialog's return value is ignored here; the submit handler does the remote
                // work.
                ShellWindow.PopupShowDialog("批量修改创意组件名称", uc, Window.GetWindow(this));

                // The grid refreshes after the dialog closes, whether it was submitted or
                // cancelled.
                FreshChontrol();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("Button_BatchName_Click", ex);
            }
        }

        /// <summary>
        /// 提交修改
        /// </summary>
        private IResult UcModuleBatchName_ClickSubmit(UserControlPopup.ButtonType eClick, UserControlPopup p)
        {
            // Reads the popup's choices: the mode (Type), names, and find and replace text.
            var uc = (ModuleBatchName)p;
            var data = uc.Result.Data;

            // The selection is read again at submit time, so it must still match what was selected
            // when the popup opened.
            var selectKeys = JwDataGrid_Idea.GetSelectedKeys();
            var items = selectKeys?.Select(a => a as AdvProgramIdeaItem).ToList();

            //修改名称
            try
            {
                // Each row becomes a pair with the group id as Key, the current title as Value,
                // and the row itself as Tag.
                var kvs = items.Select(a => new KeyValueItem(a.groupid, a.title, a)).ToArray();
                for (int i1 = 0; i1 < kvs.Length; i1++)
                {
                    // Rows whose group id is not positive keep their current title.
                    if (kvs[i1].Key.ToLong() > 0)
                    {
                        // Type 2 replaces FindString with ReplaceString in the current title,
                        // using a regex built from FindString and IsCaps. Type 0 gives every row
                        // Names[0]. Any other type gives row i its own Names[i]: with three rows
                        // and names [a, b, c], the second row gets b.
                        kvs[i1].Value = data.Type == 2 ? ExControl.Controls.ExWordEdit.WordEditHelper.GetWordEditRegex(data.FindString, data.IsCaps).Replace(kvs[i1].Value, data.ReplaceString) : data.Names[data.Type == 0 ? 0 : i1];
                    }
                }

                // Rows are grouped by account id, because the API calls are made per account.
                var tdic = new Dictionary<long, List<KeyValueItem>>();
                foreach (var kv in kvs)
                {
                    var article = kv.Tag as AdvProgramIdeaItem;
                    if (!tdic.TryGetValue(article.accountid, out var ls))
                    {
                        tdic[article.accountid] = new List<KeyValueItem>
                    {
                        kv,
                    };
                    }
                    else
                    {
                        ls.Add(kv);
                    }
                }

                // Each account becomes one SelectedIndex, marked with the Kuaishou platform,
                // carrying that account's rows.
                var results = AppHelper.PlatformExec(() => tdic.ToList().Select(a => new SelectedIndex<KeyValueItem>((int)EPlatform.Kuaishou, a.Key, a.Value, 0)).ToList(),
                    item =>
                    {
                        // Unlike creation, each row gets its own Progress step, so each rename is
                        // a separate unit of work.
                        var plist = new List<IProgress>();
                        foreach (var kv in item.keys)
                        {
                            var sp = new Progress();
                            sp.StartRunFunction = (progress, parent) =>
                            {
                                // Sends a sparse edit holding only the account, the group id and
                                // the new name, which is set as PackageName.
                                var ret = SDK.Feed.Kuaishou.Idea.Edit(item.accId, new ProgramIdeaEdit()
                                {
                                    AccountId = item.accId,
                                    GroupId = kv.Key.ToLong(),
                                    PackageName = kv.Value,
                                });
                                if (ret.Status != SDK.EStatus.OK)
                                {
                                    // Every failure entry in the response is logged against the
                                    // row's group id.
                                    foreach (var s in ret.Fails)
                                    {
                                        sp.WriteLog(new[] { EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), kv.Key, s.Code.ToString(), s.Message });
                                    }
                                }

                                return ProgressState.Completed;
                            };
                            plist.Add(sp);
                        }
                        return plist;
                    });

                // Success returns the popup's result; anything else returns the PlatformExec
                // outcome.
                if (results.State == EResultState.Success)
                {
                    return uc.Result;
                }                   
                return results;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("UcModuleBatchName_ClickSubmit", ex);
                // An exception fails the submit with a generic message, and the popup stays open.
                return uc.Result.Fail("发生故障");
            }
        }

        #endregion

        #region 批量修改链接

        /// <summary>
        /// 批量修改程序化创意链接
        /// </summary>
        private void Button_BatchClickUrl_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                // Batch link changes are gated on the ADD permission.
                if (!AppHelper.HasPermission(EPermissionOper.ADD))
                {
                    return;
                }

                var selectKeys = JwDataGrid_Idea.GetSelectedKeys();
                if (selectKeys == null || selectKeys.Count == 0)
                {
                    JwMessageBox.Show("请选择商品数据进行批量修改");
                    return;
                }

                var items = selectKeys.Select(a => a as IdeaItem).ToList();
                // The same batch popup is used in its link mode. Only the count of selected rows
                // is passed to it.
                var uc = new ModuleBatchName(false, "修改链接", items.Count, 1024, 0, true);
                uc.ClickSubmit += UcModuleBatchClickUrl_ClickSubmit;
                ShellWindow.PopupShowDialog("批量修改程序化创意链接", uc, Window.GetWindow(this));

                // Refreshes after the dialog closes, whatever its result.
                FreshChontrol();
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("Button_BatchClickUrl_Click", ex);
            }
        }

        /// <summary>
        /// 提交链接修改
        /// </summary>
        private IResult UcModuleBatchClickUrl_ClickSubmit(UserControlPopup.ButtonType eClick, UserControlPopup p)
        {
            var uc = (ModuleBatchName)p;
            var data = uc.Result.Data;

            //数据验证
            int i = 0;
            // Entries are checked only when names are given directly (any type except 2).
            if (data.Type != 2)
            {
                foreach (var n in data.Names)
                {
                    i++;
                    // Every entry must start with the 程序化_ prefix, or the submit fails.
                    if (!n.StartsWith("程序化_"))
                    {
                        return uc.Result.Fail("批量组件名称前缀必须为程序化_");
                    }
                    // have counts whether the entry contains at least one of BIdea.PlaceHolders.
                    // An entry with none fails, and the message cites its 1-based position i.
                    int have = 0;
                    foreach (var s in BIdea.PlaceHolders)
                    {
                        if (n.Contains(s))
                        {
                            have++;
                            break;
                        }
                    }
                    if (have == 0)
                    {
                        return uc.Result.Fail($"第{i}组件名称不能全部都是占位符，必须加入其它名称");
                    }
                }
            }
            // The selection is read again at submit time, as in the rename path.
            var selectKeys = JwDataGrid_Idea.GetSelectedKeys();
            var items = selectKeys?.Select(a => a as AdvProgramIdeaItem).ToList();

            //修改链接
            try
            {
                // Pairs start with the title as Value. In find-and-replace mode this is then
                // replaced by the stored link below.
                var kvs = items.Select(a => new KeyValueItem(a.groupid, a.title, a)).ToArray();
                for (int i1 = 0; i1 < kvs.Length; i1++)
                {
                    if (kvs[i1].Key.ToLong() > 0)
                    {
                        // In find-and-replace mode the current link is read from the local
                        // database for each row. A row with no stored link fails the whole submit.
                        if (data.Type == 2)
                        {
                            var idea = kvs[i1].Tag as AdvProgramIdeaItem;
                            var rows = BAdvProgramIdea.Select(idea.accountid, idea.ideaid, new SqlColumn[] { KuaiShou.AdvProgramIdea.ClickUrl });
                            if (rows == null || !rows.Any())
                            {
                                return uc.Result.Fail("获取创意链接失败");
                            }

                            kvs[i1].Value = (string)rows.First()[KuaiShou.AdvProgramIdea.ClickUrl];
                        }
                        // The same rule as renaming applies. Type 2 runs the regex replace on the
                        // stored link, Type 0 uses Names[0] for every row, and other types use
                        // Names by row position.
                        kvs[i1].Value = data.Type == 2 ? ExControl.Controls.ExWordEdit.WordEditHelper.GetWordEditRegex(data.FindString, data.IsCaps).Replace(kvs[i1].Value, data.ReplaceString) : data.Names[data.Type == 0 ? 0 : i1];
                    }
                }

                // Rows are grouped per account for per-account API calls.
                var tdic = new Dictionary<long, List<KeyValueItem>>();
                foreach (var kv in kvs)
                {
                    var article = kv.Tag as AdvProgramIdeaItem;
                    if (!tdic.TryGetValue(article.accountid, out var ls))
                    {
                        tdic[article.accountid] = new List<KeyValueItem>
                        {
                            kv,
                        };
                    }
                    else
                    {
                        ls.Add(kv);
                    }
                }

                var results = AppHelper.PlatformExec(() => tdic.Select(a => new SelectedIndex<KeyValueItem>((int)EPlatform.Kuaishou, a.Key, a.Value, 0)).ToList(),
                    item =>
                    {
                        var plist = new List<IProgress>();
                        foreach (var kv in item.keys)
                        {
                            var sp = new Progress();
                            sp.StartRunFunction = (progress, parent) =>
                            {
                                // A sparse edit carrying only the account, the group id and the
                                // new click link.
                                var ret = SDK.Feed.Kuaishou.Idea.Edit(item.accId, new ProgramIdeaEdit()
                                {
                                    AccountId = item.accId,
                                    GroupId = kv.Key.ToLong(),
                                    ClickUrl = kv.Value,
                                });
                                if (ret.Status != SDK.EStatus.OK)
                                {
                                    // Each failure entry is logged against the row's group id.
                                    foreach (var s in ret.Fails)
                                    {
                                        sp.WriteLog(new[] { EPlatform.Kuaishou.ToDesc(), item.accId.ToString(), kv.Key, s.Code.ToString(), s.Message });
                                    }
                                }

                                return ProgressState.Completed;
                            };
                            plist.Add(sp);
                        }
                        return plist;
                    });

                // Success returns the popup's result; otherwise the PlatformExec outcome is passed
                // back.
                if (results.State == EResultState.Success)
                {
                    return uc.Result;
                }
                return results;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("UcModuleBatchClickUrl_ClickSubmit", ex);
                // An exception fails the submit with a link-specific message.
                return uc.Result.Fail("修改链接发生故障");
            }
        }

        #endregion

        #region 表格选中项

        /// <summary>
        /// 刷新页面
        /// </summary>
        private void FreshChontrol()
        {
            // Delegates to the grid's own refresh, which the edit and batch paths call after their
            // dialogs close.
            JwDataGrid_Idea.FreshChontrol();
        }

        #endregion

        #region 事件跟踪

        /// <summary>
        /// 快捷搜索被点击跟踪
        /// </summary>
        private void AdvProgramIdeaControl_TrackingTextSearchEvent(object obj)
        {
            // Sends a click statistic for the quick text search.
            TrackingManager.ClickAsync(ETrackCode.DATA_Function, 2001000, "创意程序化", "查询");
        }

        /// <summary>
        /// 排序被点击跟踪
        /// </summary>
        private void AdvProgramIdeaControl_TrackingSortChangedEvent(object obj)
        {
            // The column name is included only when the event argument is a JwDataGridColumnSort;
            // otherwise the label ends with an empty name.
            var sortName = string.Empty;
            if (obj is JwDataGridColumnSort dSort)
            {
                sortName = dSort.ColumnSortName;
            }
            // The sort statistic label carries the sorted column's name.
            TrackingManager.ClickAsync(ETrackCode.DATA_Function, 2003000, $"创意程序化-排序-{sortName}", "查询");
        }

        /// <summary>
        /// 过滤器被点击跟踪
        /// </summary>
        private void AdvProgramIdeaControl_TrackingFilterEvent(object obj)
        {
            // Filter clicks are tracked only when the argument is a grid column. The label carries
            // its column name.
            if (obj is ExGridDataColumn dColumn)
            {
                TrackingManager.ClickAsync(ETrackCode.DATA_Function, 2002000, $"创意TDK_{dColumn.ColumnName}", "查询");
            }
        }

        #endregion

        #region 表格列头

        /// <summary>
        /// 列表头
        /// </summary>
        private List<ExGridDataColumn> GetColumns(out int fixedCount)
        {
            // The saved column configuration's own fixed count is not used. fixedCount starts at
            // 1, and one more is added for each fixed configured column.
            var cs = ColumnConfigHelper.GetColumnConfig(ColumnConfigList, out var outFixedCount);
            fixedCount = 1;

            var columns = new List<ExGridDataColumn>();
            foreach (var config in cs)
            {
                // Configured columns whose lower-cased name is not in DisplayColumn are skipped. A
                // fixed column whose CreateColumn call fails is still counted: two such known
                // fixed columns give a fixedCount of 3.
                if (BAdvProgramIdea.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out var sc))
                {
                    CreateColumn(sc, out var binding, out var type);
                    if (binding != null)
                    {
                        // The title and width from the saved configuration override the column's
                        // defaults.
                        binding.ColumnTitle = config.Name;
                        binding.Width = new DataGridLength(config.Width);
                        columns.Add(binding);
                    }

                    if (config.IsFixed)
                    {
                        fixedCount += 1;
                    }
                }
            }
            return columns;
        }

        /// <summary>
        /// 获取列
        /// </summary>
        private void CreateColumn(SqlColumn sc, out ExGridDataColumn column, out MSearchColumnType searchColumnType)
        {
            try
            {
                // The lower-cased column name picks the grid filter kind and the matching
                // advanced-search input. Both outputs are always assigned as a pair.
                var colName = sc.Name.ToLower();
                switch (colName)
                {
                    case "accountid":
                    case "groupid":
                    case "ideaid":
                        // The id columns get text filters and text search.
                        column = new ExGridDataColumn(sc, true, true, new ExGridDataFilterText(), null);
                        searchColumnType = new MSearchColumnType(sc, FilterEnum.SearchText);
                        break;
                    case "clickurl":
                        // Links use the ellipsis text template, so long URLs do not widen the
                        // grid.
                        column = new ExGridDataColumn(sc, true, true, new ExGridDataFilterText(), null, templateType: ExTemplateType.文本省略号);
                        searchColumnType = new MSearchColumnType(sc, FilterEnum.SearchText);
                        break;
                    case "sequence":
                        {
                            DataTemplate dataTemplate = null;
                            // The cell template comes from the control's XAML resources. It is
                            // fetched on the UI thread because ColumnsInit calls this from the
                            // thread pool.
                            InvokeHelper.Invoke(this, () =>
                            {
                                dataTemplate = (Resources["CellTemplateTools"] as DataGridTemplateColumn).CellTemplate;
                            });
                            column = new ExGridDataColumn(sc, dataTemplate, true, true, new ExGridDataFilterText(), null);
                            searchColumnType = new MSearchColumnType(sc, FilterEnum.SearchText);
                        }
                        break;
                    case "coverimageinfo":
                    case "ideasize":
                        {
                            DataTemplate dataTemplate = null;
                            InvokeHelper.Invoke(this, () =>
                            {
                                // The image columns share one expandable cell template, fetched
                                // from resources on the UI thread.
                                dataTemplate = (Resources["CellTemplateImageExpand"] as DataGridTemplateColumn).CellTemplate;
                            });
                            column = new ExGridDataColumn(sc, dataTemplate, false, true);
                            searchColumnType = new MSearchColumnType(sc, FilterEnum.SearchText);
                        }
                        break;
                    case "putstatus":
                        // Put status is filtered with the Pause option list, in both the grid
                        // filter and the advanced-search dropdown.
                        column = new ExGridDataColumn(sc, true, true, new ExGridDataFilterEnum(EnumFilterManager.Pause), null);
                        searchColumnType = new MSearchColumnType(sc, FilterEnum.SearchDropDown, EnumFilterManager.Pause);
                        break;
                    case "creativestatus":
                        column = new ExGridDataColumn(sc, true, true, new ExGridDataFilterEnum(EnumFilterManager.CreativeStatus), null);
                        searchColumnType = new MSearchColumnType(sc, FilterEnum.SearchDropDown, EnumFilterManager.CreativeStatus);
                        break;
                    case "campaigntype":
                        column = new ExGridDataColumn(sc, true, true, new ExGridDataFilterEnum(EnumFilterManager.CampaignType), null);
                        searchColumnType = new MSearchColumnType(sc, FilterEnum.SearchDropDown, EnumFilterManager.CampaignType);
                        break;
                    default:
                        {
                            var title = sc.Title;
                            // Every other column is treated as numeric: a digit filter, and a
                            // digital range in advanced search.
                            column = new ExGridDataColumn(sc, title, true, true, new ExGridDataFilterDigit(), null);
                            searchColumnType = new MSearchColumnType(sc, FilterEnum.SearchDigital, null, title);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure both outputs are null. GetColumns and ColumnsInit skip null results.
                column = null;
                searchColumnType = null;
                LogHelper.Log.Error("CreateColumn", ex);
            }
        }

        /// <summary>
        /// 初始化高级搜索列
        /// </summary>
        private void ColumnsInit()
        {
            try
            {
                // AdvSearchColumns is static, so each control instance's ColumnsInit replaces the
                // list that every instance uses. Only the search types are kept; the grid columns
                // built alongside are discarded.
                AdvSearchColumns = new List<MSearchColumnType>();
                foreach (var s in BAdvProgramIdea.AdvSearchColumn)
                {
                    CreateColumn(s.Value, out var column, out var searchColumnType);
                    if (searchColumnType != null)
                    {
                        AdvSearchColumns.Add(searchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("ColumnsInit", ex);
            }
        }

        #endregion

        #region 高级搜索

        /// <summary>
        /// 重新加载高级搜索数据
        /// </summary>
        private void ReloadAdvSearchTemplate()
        {
            // Templates are read on a worker thread for this module and user. The combo box is
            // then updated through BeginInvoke on the UI thread.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(ConfigName, User.UserId, KuaiShou.DataBase);

                InvokeHelper.BeginInvoke(this, () =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                });
            }, "");
        }

        /// <summary>
        /// 过滤器显示框被点击
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // Each template row's Border carries its template in Tag. Clicks from anything else
            // are ignored.
            MAdvSearchTemplateItem item = null;
            if (sender is Border box)
            {
                item = box.Tag as MAdvSearchTemplateItem;
            }

            if (item == null)
            {
                return;
            }

            var where = GetAdvSearchWhere(item.Conditions);
            // A template that yields no conditions changes nothing, so the current filter stays.
            if (where.WhereCount <= 0)
            {
                return;
            }

            // Applied as a named custom filter using the same key string as AdvSearchEvent, then
            // reloaded.
            JwDataGrid_Idea.SetFilterCustomWhere(nameof(MAdvSearchTemplateItem), item.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 获取高级搜索条件
        /// </summary>
        /// <param name="conditions">条件列</param>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            // A null or empty condition list gives an empty builder, which callers detect through
            // WhereCount.
            var tempWhere = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return tempWhere;
            }

            foreach (var condition in conditions)
            {
                // Each condition becomes its own clause. Conditions that produce no terms are
                // skipped, and the rest are combined with And.
                var cw = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (cw.WhereCount > 0)
                {
                    tempWhere.And(cw);
                }
            }

            return tempWhere;
        }

        /// <summary>
        /// 编辑高级搜索模板列
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The edit button carries its template in Tag; any other sender or tag is ignored.
                if (!(sender is Button button)
                    || !(button.Tag is MAdvSearchTemplateItem item))
                {
                    return;
                }

                var uc = new ModuleAdvSearch();
                // Opens the template editor on the existing template. AdvSearchEvent runs when a
                // template is chosen or saved.
                uc.IniAdvSearch(ConfigName, AdvSearchColumns, AdvSearchEvent, item);
                ShellWindow.PopupShowDialog("高级搜索", uc, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ConfigName + "高级搜索-编辑", ex);
            }
        }

        /// <summary>
        /// 删除高级搜索模板
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button)
                    || !(button.Tag is MAdvSearchTemplateItem item))
                {
                    return;
                }

                // Deletion needs an explicit Yes.
                if (JwMessageBox.Show("确认删除高级搜索模板【" + item.TemplateName + "】？", "高级搜索-删除", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // The stored templates are read fresh, and the entry with the same UUID is
                    // removed. If none matches, the unchanged list is saved.
                    var templates = AdvSearchManager.GetSearchTemplates(ConfigName, User.UserId, KuaiShou.DataBase);
                    MAdvSearchTemplateItem selectTemplate = null;
                    foreach (var template in templates)
                    {
                        if (item.UUID == template.UUID)
                        {
                            selectTemplate = template;
                            break;
                        }
                    }

                    if (selectTemplate != null)
                    {
                        templates.Remove(selectTemplate);
                    }

                    AdvSearchManager.SaveTemplates(ConfigName, User.UserId, templates);
                    // Reloads the combo box so the deleted template disappears.
                    ReloadAdvSearchTemplate();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ConfigName + "高级搜索-删除", ex);
            }
        }

        /// <summary>
        /// 新建高级搜索模板
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var uc = new ModuleAdvSearch();
                // A null template opens the editor for a new one.
                uc.IniAdvSearch(ConfigName, AdvSearchColumns, AdvSearchEvent, null);
                ShellWindow.PopupShowDialog("高级搜索", uc, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error(ConfigName + "高级搜索-明细编辑", ex);
            }
        }

        /// <summary>
        /// 高级搜索
        /// </summary>
        /// <param name="template">模板</param>
        private void AdvSearchEvent(MAdvSearchTemplateItem template)
        {
            // Reloads first, so the combo box reflects any template just saved. A null template
            // stops here without changing the filter.
            ReloadAdvSearchTemplate();
            if (template == null)
            {
                return;
            }

            //获取搜索输入条件
            var tempWhere = GetAdvSearchWhere(template.Conditions);

            // Unlike the combo-box click path, this applies the filter even when the template
            // yields no conditions.
            JwDataGrid_Idea.SetFilterCustomWhere(nameof(MAdvSearchTemplateItem), template.TemplateName, tempWhere);
            RefreshData();
        }

        #endregion

        #region 平台

        /// <summary>
        /// 选择账号
        /// </summary>
        internal void ChangeAccountIdCause(KeyValueItem change)
        {
            try
            {
                // The change item's Tag holds the account id and its Key the display name. Ids of
                // zero or less are ignored.
                var accountId = change.Tag.ToLong();
                if (accountId > 0)
                {
                    var accName = change.Key;

                    var where = new WhereBuilder();
                    where.And(KuaiShou.Account.AccountId == accountId);
                    // Attaches an account filter under a key specific to this module. The label
                    // shows the account name, and no reload is requested here.
                    JwDataGrid_Idea.SetFilterAttach(ConfigName + "AccountId", "Account", accName, where);
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("AdvProgramIdeaControl-ChangeAccountIdCause", ex);
            }
        }

        #endregion
    }
}
