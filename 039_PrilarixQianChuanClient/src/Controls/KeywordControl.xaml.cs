/*
 * Shows Qianchuan keywords in a searchable, filterable data grid and runs bulk pause/resume,
 * match-type change, delete and export on the rows the user selects. The grid pulls rows through a
 * SearchCache built from a keyword query joined to keyword list, plan and group data.
 * GetSearchIndexes turns each left-tree selection into one per-account index and ANDs in the
 * grid's own filter. Saved advanced-search templates become WhereBuilder filters that are applied
 * under the "AdvSearch" key. The edit actions group the selected keys by platform and account,
 * build one KeywordEdit per keyword row and send each edit as its own progress step.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.QianChuan.Bll;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Client.Controls.Modules;
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Qianchuan;
using QuaveNor.Ellanix.V4;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using QcData = Prilarix.Data.V3.QianChuan;
using Tools = Prilarix.Data.V3.Tools;
using Management = Prilarix.QianChuan.Client.Tasks.TaskDialogHelper;
using EPlanOptStatus = QuaveNor.Feed.Qianchuan.EOptStatus;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 关键词
    /// </summary>
    public partial class KeywordControl : MainControlContent
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(KeywordControl));
        /// <summary>
        /// Column-config keys passed to ColumnConfigHelper.GetColumnConfig by InitColumn; only the
        /// keyword column set is requested.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigs = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.Keyword
        };
        /// <summary>
        /// Static, so every KeywordControl instance shares it. InitAdvSearch replaces it on a pool
        /// thread, so an advanced-search dialog opened right after construction may see a list that
        /// is still filling.
        /// </summary>
        private static List<MSearchColumnType> ColumnSearchTypes = new List<MSearchColumnType>();
        /// <summary>
        /// Created in InitGrid and used by LoadData, GetSearchIndexes (which sets its Sort) and
        /// RefreshColumns; it must exist before the grid asks for data.
        /// </summary>
        private SearchCache SearchCache;
        private readonly string LogPosition;
        /// <summary>
        /// The order matters: SelectTreeItems must be non-null before the grid loads, because
        /// GetSearchIndexes loops over it. InitGrid creates SearchCache before InitAction hooks up
        /// the grid's data delegates.
        /// </summary>
        public KeywordControl() : base()
        {
            LogPosition = "KeywordControl";
            // Starts empty, so GetSearchIndexes returns an empty index array and the grid shows
            // nothing until tree items are added.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            InitGrid();
            InitAction();
        }

        /// <summary>
        /// Hooks the toolbar buttons, the grid's index/data delegates and tracking events, and the
        /// advanced-search combo box, then starts loading the saved templates.
        /// </summary>
        private void InitAction()
        {
            //暂停/开启
            Button_PauseSet.Click += Button_PauseSet_Click;
            //匹配类型
            Button_MatchTypeSet.Click += Button_MatchTypeSet_Click;
            //删除
            Button_Delete.Click += Button_Delete_Click;
            //导出
            Button_Export.Click += Button_Export_Click;

            // The grid calls these two delegates with its current condition. Both end in
            // GetSearchIndexes, so tree selection and grid filter are merged the same way for
            // counting and for loading.
            this.JwDataGrid_Keyword.GetSearchIndex = GetIndex;
            this.JwDataGrid_Keyword.LoadData = LoadData;

            //搜索
            JwDataGrid_Keyword.SearchWatermark = "请输入关键词ID / 推广组ID / 推广计划ID";
            // Builds the key "Keyword308" by plain concatenation.
            JwDataGrid_Keyword.SearchUnique = "Keyword" + 308.ToString();
            JwDataGrid_Keyword.TrackingTextSearchEvent += JwDataGrid_Keyword_TrackingTextSearchEvent;
            JwDataGrid_Keyword.TrackingSortChangedEvent += JwDataGrid_Keyword_TrackingSortChangedEvent;
            JwDataGrid_Keyword.TrackingFilterEvent += JwDataGrid_Keyword_TrackingFilterEvent;

            //高级筛选
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_Border_MouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAdd_Click;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeletet_Click;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEdit_Click;
            LoadTemplate();
        }

        /// <summary>
        /// Reads the current user's templates on a pool thread and sets ItemsSource through
        /// InvokeHelper.BeginInvoke, so the control is only touched on its own thread. It is called
        /// again after every add, edit or delete to reload the list.
        /// </summary>
        private void LoadTemplate()
        {
            ThreadPoolHelper.Work(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(LogPosition, QuaveNor.Ellanix.V4.User.UserId, QcData.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            }, "");
        }

        /// <summary>
        /// The template being edited comes from the Tag of the clicked button. A missing button or
        /// a Tag that is not a template item ends the handler quietly.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEdit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }
                MAdvSearchTemplateItem item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                ModuleAdvSearch module = new ModuleAdvSearch();
                // The callback reloads the template list first, then, if the dialog returned a
                // template, turns its conditions into a WhereBuilder and applies it under the
                // "AdvSearch" filter key with the template name as label before reloading the
                // grid.
                module.IniAdvSearch(LogPosition, ColumnSearchTypes, (MAdvSearchTemplateItem template) =>
                {
                    LoadTemplate();
                    if (template == null)
                    {
                        return;
                    }
                    WhereBuilder where = GetSQL(template.Conditions);
                    JwDataGrid_Keyword.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);
                    RefreshData();
                }
                , item);
                // Opens modally; the callback above runs from inside the module when it finishes.
                ShellWindow.PopupShowDialog("高级筛选方案", module, Window.GetWindow(this));
            }
            catch (Exception err)
            {
                Log.Error(LogPosition + "-JwComboBoxSearch_AdvSearch_ButtonEdit_Click,运行错误", err);
            }
        }

        /// <summary>
        /// ANDs together the filters of all conditions; a condition whose FilterValue produces no
        /// clauses (WhereCount 0) is skipped. Null or empty input gives an empty builder. Example:
        /// conditions "cost &gt; 100" and an empty one give just the cost clause.
        /// </summary>
        private WhereBuilder GetSQL(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (MAdvSearchColumnCondition condition in conditions)
            {
                WhereBuilder itemWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (itemWhere.WhereCount > 0)
                {
                    where.And(itemWhere);
                }
            }
            return where;
        }

        /// <summary>
        /// Deletes a saved template after a Yes/No confirmation by working on a fresh copy read
        /// from storage, not on the bound list.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeletet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                if (button == null)
                {
                    return;
                }
                MAdvSearchTemplateItem item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                {
                    return;
                }
                var result = JwMessageBox.Show("是否确认删除 " + item.TemplateName + " 方案 ？", "温馨提示", JwMessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    // Matches by UUID instead of by reference, because the Tag object comes from
                    // the earlier load and is not the same instance as the freshly read one.
                    var templates = AdvSearchManager.GetSearchTemplates(LogPosition, QuaveNor.Ellanix.V4.User.UserId, QcData.DataBase);
                    MAdvSearchTemplateItem itemOfDb = null;
                    foreach (var template in templates)
                    {
                        if (item.UUID == template.UUID)
                        {
                            itemOfDb = template;
                            break;
                        }
                    }
                    // If no UUID matches, the unchanged list is still saved and the combo box
                    // reloaded.
                    if (itemOfDb != null)
                    {
                        templates.Remove(itemOfDb);
                    }
                    AdvSearchManager.SaveTemplates(LogPosition, QuaveNor.Ellanix.V4.User.UserId, templates);
                    LoadTemplate();
                }
            }
            catch (Exception err)
            {
                Log.Error(LogPosition + "-JwComboBoxSearch_AdvSearch_ButtonDeletet_Click,运行错误", err);
            }
        }

        /// <summary>
        /// Same flow as the edit handler but passes null as the existing template, so the module
        /// starts a new one.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                module.IniAdvSearch(LogPosition, ColumnSearchTypes, (MAdvSearchTemplateItem template) =>
                {
                    LoadTemplate();
                    if (template == null)
                    {
                        return;
                    }
                    WhereBuilder where = GetSQL(template.Conditions);
                    JwDataGrid_Keyword.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);
                    RefreshData();
                }, null);
                ShellWindow.PopupShowDialog("高级筛选方案", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error(LogPosition + "-JwComboBoxSearch_AdvSearch_ButtonAdd_Click,运行错误", ex);
            }
        }
        /// <summary>
        /// Applies a saved template when the user clicks its row in the combo box. The template
        /// comes from the Border's Tag.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_Border_MouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem template = null;
            Border border = sender as Border;
            if (border != null)
            {
                template = border.Tag as MAdvSearchTemplateItem;
            }
            if (template == null)
            {
                return;
            }
            WhereBuilder where = GetSQL(template.Conditions);
            // A template whose conditions yield no clauses is ignored here, so the current filter
            // stays. The add and edit callbacks apply the result even when it is empty.
            if (where.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Keyword.SetFilterCustomWhere("AdvSearch", template.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// Sends a tracking click when the grid's text search is used. Tracking failures are only
        /// logged, so they never break the search.
        /// </summary>
        private void JwDataGrid_Keyword_TrackingTextSearchEvent(object obj)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.QianChuan_KeywordSearchTrack,
                                                               2001000, "搜索经理名称", "keyword");
            }
            catch (Exception ex)
            {
                Log.Error("JwDataGrid_Keyword_TrackingTextSearchEvent,运行错误", ex);
            }
        }

        /// <summary>
        /// Tracks sort changes with the sorted column's name appended to the label. Objects that
        /// are not JwDataGridColumnSort are ignored.
        /// </summary>
        private void JwDataGrid_Keyword_TrackingSortChangedEvent(object obj)
        {
            try
            {
                JwDataGridColumnSort jwDataGridColumnSortSend = obj as JwDataGridColumnSort;
                if (jwDataGridColumnSortSend == null) return;
                TrackingManager.ClickAsync(ETrackCode.QianChuan_KeywordSearchTrack,
                                                                2003000, "关键词" + jwDataGridColumnSortSend.ColumnSortName, "keyword");
            }
            catch (Exception ex)
            {
                Log.Error("JwDataGrid_Keyword_TrackingSortChangedEvent,运行错误", ex);
            }
        }

        /// <summary>
        /// Tracks column-filter use with the filtered column's name. Objects that are not
        /// ExGridDataColumn are ignored.
        /// </summary>
        private void JwDataGrid_Keyword_TrackingFilterEvent(object obj)
        {
            try
            {
                ExGridDataColumn exGridDataColumn = obj as ExGridDataColumn;
                if (exGridDataColumn == null) return;
                TrackingManager.ClickAsync(ETrackCode.QianChuan_KeywordSearchTrack,
                                                               2002000, "关键词-" + exGridDataColumn.ColumnName, "keyword");
            }
            catch (Exception ex)
            {
                Log.Error("JwDataGrid_Keyword_TrackingFilterEvent,运行错误", ex);
            }
        }

        /// <summary>
        /// Same reload as RefreshData, exposed internally to other client code.
        /// </summary>
        internal void RefreshGrid()
        {
            JwDataGrid_Keyword.ToRefreshData();
        }

        /// <summary>
        /// 刷新表数据
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Keyword.ToRefreshData();
        }
        /// <summary>
        /// Exports the selected keywords. The selection is grouped per platform and account by
        /// GetValues, and each cell is formatted by GetExportValue.
        /// </summary>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(
                    ETrackCode.QC_BATCH_EXPORT_REALTIME_REPORT_TRACK,
                    1012000, "关键词-导出", "keyword");
                List<SelectedIndex<long>> lstIndex = GetValues();
                // GetValues returns an empty list when nothing is selected or when grouping
                // throws, and both cases show this message.
                if (lstIndex == null || lstIndex.Count == 0)
                {
                    MessageHelper.Show("无法获取图表数据,请检查基础数据", "温馨提示", false);
                }
                else
                {
                    // Total keyword count over all account groups, e.g. groups of 3 and 2 keys
                    // give 5, passed to ExportHelper with the groups.
                    var keyNum = 0;
                    foreach (var item in lstIndex)
                    {
                        keyNum += item.keys.Count();
                    }
                    ExportHelper.ExportDetails(lstIndex, BKeyword.ColumnsReportDetails, keyNum, "keyword", 5, GetExportValue);
                }
            }
            catch (Exception ex)
            {
                Log.Error("Button_Export_Click,运行错误", ex);
            }
        }

        /// <summary>
        /// Turns one raw cell into export text. The checks run in order: null becomes an empty
        /// string, then specific columns by name, then rate columns, then double columns, then
        /// everything else.
        /// </summary>
        private object GetExportValue(DataReaderItem itemOrgin, SqlColumn column)
        {
            string obj = (string)itemOrgin[column];
            if (obj == null)
            {
                return "";
            }
            switch (column.Name?.ToLower())
            {
                case "lastmodifytime":
                    // The stored value is parsed as an integer and turned into a date by
                    // Tools.GetDateTimeByDay; unparsable text becomes 0 before conversion.
                    return Tools.GetDateTimeByDay(MyConvert.ToInt(obj, 0)).ToString("yyyy-MM-dd HH:mm");
                case "planpause":
                    // Plan status and match type are parsed to their enum and exported as the text
                    // given by GetAttachBinderData.
                    return ((EPlanOptStatus)MyConvert.ToInt(obj, 0)).GetAttachBinderData();
                case "keywordmatchtype":
                    return ((EMatchType)MyConvert.ToInt(obj, 0)).GetAttachBinderData();
            }
            // Names found in ExportHelper.DicRateName (lower-cased) are exported as percentages
            // through GetFormatPercent.
            if (!string.IsNullOrEmpty(column.Name) &&
                ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
            {
                return GetFormatPercent(obj);
            }
            if (column.Column.Type == DataType.Double)
            {
                return ((double)itemOrgin[column]).ToString("F2");
            }
            // Non-empty text is wrapped as ="value", the spreadsheet formula form that keeps it as
            // text, so e.g. a long keyword ID 1234567890123456 is not shown in scientific
            // notation.
            if (!string.IsNullOrEmpty(obj.ToString()))
            {
                return "=\"" + obj + "\"";
            }
            return "";
        }

        /// <summary>
        /// Formats with two decimals and appends "%" without scaling: 12.3456 becomes "12.35%". A
        /// value that cannot be parsed becomes "0.00%".
        /// </summary>
        private string GetFormatPercent(object objValue)
        {
            double dPercent = MyConvert.ToDouble(objValue, 0d);
            return dPercent.ToString("F2") + "%";
        }

        #region 搜索

        private SearchIndex[] GetIndex(ExGridDataCondition condition)
        {
            return GetSearchIndexes(condition);
        }

        /// <summary>
        /// Computing the indexes also sets SearchCache.Sort, and this happens before GetIndexs runs
        /// because it is the argument, so rows come back in the grid's current sort order.
        /// </summary>
        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            IJwDataGridItem[] items = SearchCache.GetIndexs<KeywordItem>(GetSearchIndexes(condition));
            return items;
        }

        /// <summary>
        /// Builds one SearchIndex per selected tree item. The account id picks the database index,
        /// and the item's plan ids and group ids are ORed together. Example: Ids [1,2] and
        /// FirstLevelIds [9] give PlanId in (1,2) OR GroupId in (9), which is then ANDed with a
        /// copy of the grid filter.
        /// </summary>
        private SearchIndex[] GetSearchIndexes(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> indexes = new List<SearchIndex>();
                foreach (MLeftTreeFilter treeItem in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(treeItem.accId);
                    // The grid's Where object is copied into a new builder for each tree item, so
                    // the And below does not change the grid's own filter.
                    if (condition != null && condition.Where != null)
                    {
                        index.Where = condition.Where.Copy();
                    }
                    WhereBuilder where = null;
                    // Plan ids are matched against the keyword list's PlanId column.
                    if (treeItem.Ids != null && treeItem.Ids.Count > 0)
                    {
                        where = QcData.KeywordList.PlanId == treeItem.Ids.ToArray();
                    }
                    if (treeItem.FirstLevelIds != null && treeItem.FirstLevelIds.Count > 0)
                    {
                        // With no plan ids the group clause stands alone; otherwise it is ORed
                        // onto the plan clause, so a keyword matches by either plan or group.
                        if (where == null)
                        {
                            where = QcData.KeywordList.GroupId == treeItem.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            where.Or(QcData.KeywordList.GroupId == treeItem.FirstLevelIds.ToArray());
                        }
                    }
                    // With no grid filter the tree clause is used on its own; otherwise it is
                    // ANDed onto the copied filter.
                    if (index.Where == null)
                    {
                        index.Where = where;
                    }
                    else
                    {
                        index.Where.And(where);
                    }
                    indexes.Add(index);
                }
                // Side effect shared with LoadData: the cache sorts by whatever condition was
                // passed last.
                SearchCache.Sort = condition.Sort;
                return indexes.ToArray();
            }
            catch (Exception ex)
            {
                Log.Error("GetSearchIndexes,运行错误", ex);
                // Any exception gives null instead of an index array, after logging.
                return null;
            }
        }

        /// <summary>
        /// 高级搜素
        /// </summary>
        private void InitAdvSearch()
        {
            // Rebuilds the static ColumnSearchTypes from every display column, keeping only those
            // GetColumnObj could describe. Runs on a pool thread from InitGrid.
            try
            {
                //高级搜索
                ColumnSearchTypes = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> item in BKeyword.DisplayColumn)
                {
                    ExGridDataColumn dataColumn;
                    MSearchColumnType column;

                    GetColumnObj(item.Value, out dataColumn, out column);
                    if (column != null)
                    {
                        ColumnSearchTypes.Add(column);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("InitAdvSearch,运行错误", ex);
            }
        }

        /// <summary>
        /// 绑定表格控件
        /// </summary>
        private void InitGrid()
        {
            // Creates the SearchCache from the joined keyword query, builds the columns from saved
            // configuration, and sets the grid's default sort to KeywordId descending.
            // Advanced-search columns are prepared in the background afterwards.
            try
            {
                //搜索框数据加载
                SearchCache = new SearchCache(GetCommandForDataGrid(), new Column[] { });
                //表格头部数据加载
                int composerNum;//锁定的列数

                // composerNum comes back as the number of locked leading columns and is passed to
                // InitDataGrid.
                List<ExGridDataColumn> tasks = InitColumn(out composerNum);

                //默认列number=0为排序
                ExGridDataSort dataSort = new ExGridDataSort(QcData.Keyword.KeywordId, System.ComponentModel.ListSortDirection.Descending);
                JwDataGrid_Keyword.InitDataGrid<ExGridDataColumn>(SearchCache, tasks, dataSort, composerNum, 120, 50, 2000);
                ThreadPoolHelper.Work(new Action(InitAdvSearch), LogPosition + "-InitAdvSearch");
            }
            catch (Exception ex)
            {
                Log.Error("InitGrid,运行错误", ex);
            }
        }

        /// <summary>
        /// 获取字段信息
        /// </summary>
        /// <param name="column"></param>
        /// <param name="dataColumn"></param>
        /// <param name="columnType"></param>
        private void GetColumnObj(SqlColumn column, out ExGridDataColumn dataColumn, out MSearchColumnType columnType)
        {
            // Chooses a grid column and an advanced-search column type from the lower-cased column
            // name. Listed metric names get a text filter, link names a Link template, status and
            // match-type names an enum filter, and "ctr" plus all unlisted names a digit filter.
            // If anything throws, both outputs are null and callers skip the column.
            try
            {
                string name = column.Name.ToLower();
                switch (name)
                {
                    case "cost":
                    //消耗
                    case "avgshow":
                    //展现
                    case "cpc":
                    //点击价格
                    case "cpm":
                    //千次展现价格
                    case "cpa":
                    //转化
                    case "convertdirect":
                    //直接转化数
                    case "showcandclick":
                    //展现+点击
                    case "directcost":
                    //直接成交
                    case "directdeposit":
                    //直接成交订单总金额
                    case "directarpu":
                    //直接成交均价
                    case "indirectcost":
                    //间接成交
                    case "indirectdeposit":
                    //间接成交订单总金额
                    case "indirectarpu":
                    case "deposit":
                    //间接成交均价
                    case "deliverycost":
                    //总成交成本
                    case "depositarpu":
                    //总成交均价
                    case "smartcost":
                    //智能计费消耗
                    case "downloadcost":
                    //直接应用下载成本
                    case "shopshow":
                    //商品曝光数
                    case "shopclick":
                    //商品点击数
                    case "shopcpm":
                    //商品曝光均价
                    case "shopctr":
                    //商品点击率
                    case "shopcpc":
                    //商品点击均价
                    case "shopconvertdirect":
                    //直接购物车数
                    case "shopcpa":
                    //商品加购物车数
                    case "statcost":
                    //新智能计费消耗
                    case "failedcostarray":
                    //失败产生的扣费
                    case "realshow":
                    case "realclick":
                    //实点点击价格成本
                    case "realdepositarpu":
                    //实点成交均价
                    case "realshowcost":
                    //实点展现成本
                    case "realclickcost":
                    //实点点击成本
                    case "realstattedcost":
                    //实点单媒体消耗
                    case "realpaycount":
                    //实点单媒体成交金额
                    case "realctr":
                    //实点 点击率
                    case "realcost":
                    //实点消耗成本
                    case "realoroi2":
                    //实点投括比
                    case "realpayordercpa":
                        // Listed metric columns: not fixed, filterable with a text filter.
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        columnType = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    case "materialbatchname":
                    //素材批次
                    case "createdate":
                    //创意上线
                    case "createdby":
                    //操作员
                    case "promotionurl":
                    //落地页
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Link);
                        columnType = new MSearchColumnType(column, FilterEnum.Text);
                        break;
                    case "materialbatchname_url":
                    //素材批次
                    case "createdate_url":
                    //创意上线
                    case "createdby_url":
                    //操作员
                    DataTemplate dataTemplate = null;
                    // The cell template is read from the control's Resources through
                    // InvokeHelper.Invoke, because this method also runs on the pool thread from
                    // InitAdvSearch. The value is used on the next line, so it must be set before
                    // Invoke returns.
                    InvokeHelper.Invoke(() =>
                    {
                        dataTemplate = (Resources["comboboxlinktemplate"] as DataGridTemplateColumn).CellTemplate;
                    }, this);
                    dataColumn = new ExGridDataColumn(column, dataTemplate, true, true, new ExGridDataFilterText());
                    columnType = new MSearchColumnType(column, FilterEnum.Text);
                    break;
                    case "planpause":
                    //推广计划状态
                    case "offerpriceunitstatus":
                    //出价状态
                    dataColumn = new ExGridDataColumn(column, false, true,
                        new ExGridDataFilterEnum(Prilarix.QianChuan.Common.EnumFilterManager.PlanPause, null));
                    columnType = new MSearchColumnType(column, FilterEnum.Enum, Prilarix.QianChuan.Common.EnumFilterManager.PlanPause);
                    break;
                    case "keywordmatchtype":
                    //匹配方式
                    dataColumn = new ExGridDataColumn(column, false, true,
                        new ExGridDataFilterEnum(Prilarix.QianChuan.Common.EnumFilterManager.KeywordMatchType, null));
                    columnType = new MSearchColumnType(column, FilterEnum.Enum, Prilarix.QianChuan.Common.EnumFilterManager.KeywordMatchType);
                    break;
                    case "ctr":
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterDigit());
                        columnType = new MSearchColumnType(column, FilterEnum.Digit);
                        break;
                    default:
                        // The title suffix check uses the original name and is case-sensitive:
                        // "Show_Rate" titled "展示率" becomes "展示率(%)", and "_CPM" gets "(CPM)". The
                        // suffixed title is used in both the grid and advanced search.
                        string columnTitle = column.Title;
                        if (column.Name.EndsWith("_Rate"))
                        {
                            columnTitle += "(%)";
                        }
                        else if (column.Name.EndsWith("_Ratio"))
                        {
                            columnTitle += "(%)";
                        }
                        else if (column.Name.EndsWith("_CPM"))
                        {
                            columnTitle += "(CPM)";
                        }
                        dataColumn = new ExGridDataColumn(column, columnTitle, false, true, new ExGridDataFilterDigit());
                        columnType = new MSearchColumnType(column, FilterEnum.Digit, null, columnTitle);
                        break;
                }
            }
            catch (Exception ex)
            {
                dataColumn = null;
                columnType = null;
                Log.Error("GetColumnObj,运行错误", ex);
            }

        }

        /// <summary>
        /// Selects all display columns from Keyword and inner-joins KeywordList on KeywordId, Plan
        /// on PlanId and Group on GroupId. A keyword without matching rows in all three never
        /// appears in the grid.
        /// </summary>
        private Command GetCommandForDataGrid()
        {
            Command select = QcData.Keyword.Select(BKeyword.DisplayColumn.Values.ToArray());
            select.InnerJoin(QcData.Keyword, QcData.KeywordList, new ColumnPair(QcData.Keyword.KeywordId, QcData.KeywordList.KeywordId));
            select.InnerJoin(QcData.KeywordList, QcData.Plan, new ColumnPair(QcData.KeywordList.PlanId, QcData.Plan.PlanId));
            select.InnerJoin(QcData.KeywordList, QcData.Group, new ColumnPair(QcData.KeywordList.GroupId, QcData.Group.GroupId));
            return select;
        }

        /// <summary>
        /// 读取所有列配置信息
        /// </summary>
        /// <param name="composerNum"></param>
        /// <returns></returns>
        private List<ExGridDataColumn> InitColumn(out int composerNum)
        {
            // Configs whose lower-cased ColumnName is not in BKeyword.DisplayColumn are skipped.
            // Saved widths are copied onto the built columns in config order.
            List<ExColumnConfigModel> columnConfigModel = ColumnConfigHelper.GetColumnConfig(ColumnConfigs, out composerNum);
            List<ExGridDataColumn> dataColumns = new List<ExGridDataColumn>();
            // The locked-column count is recomputed here: it starts at 1 and gains one per config
            // marked IsFixed, e.g. two fixed configs give 3. A fixed config still counts even if
            // its column could not be built.
            composerNum = 1;
            foreach (var item in columnConfigModel)
            {
                if (BKeyword.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn column))
                {
                    //基础配置信息
                    ExGridDataColumn dataColumn;
                    MSearchColumnType columnType;

                    GetColumnObj(column, out dataColumn, out columnType);
                    if (dataColumn != null)
                    {
                        dataColumn.Width = item.Width;
                        dataColumns.Add(dataColumn);
                    }
                    if (item.IsFixed == true)
                    {
                        composerNum += 1;
                    }
                }
            }
            return dataColumns;
        }

        /// <summary>
        /// Rebuilds the columns from the current configuration, resets the grid with the same
        /// SearchCache, then reloads the rows.
        /// </summary>
        internal void RefreshColumns()
        {
            try
            {
                int composerNum;
                List<ExGridDataColumn> dataColumns = InitColumn(out composerNum);
                JwDataGrid_Keyword.ResetColumn(SearchCache, dataColumns, null, composerNum);
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("RefreshColumns,运行错误", ex);
            }

        }

        #region 操作数据
        /// <summary>
        /// Flattens the grouped selection into one SelectedIndex per (platform, account) pair,
        /// holding that account's keyword ids. Management.Execute calls it to get the batches, and
        /// export calls it too. On error it returns whatever was collected before the exception.
        /// </summary>
        private List<SelectedIndex<long>> GetValues()
        {
            List<SelectedIndex<long>> _itemChecker = new List<SelectedIndex<long>>();
            try
            {

                //获取搜索组建的数据
                Dictionary<int, Dictionary<long, List<long>>> dicEntity = GroupSelectedKeys(JwDataGrid_Keyword.GetSelectedKeys());
                foreach (var itemPlat in dicEntity)
                {
                    foreach (var itemEntity in itemPlat.Value)
                    {
                        _itemChecker.Add(new SelectedIndex<long>(itemPlat.Key, itemEntity.Key, itemEntity.Value, 0L));
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Error("获取高级搜素方案,运行错误", ex);
            }
            return _itemChecker;
        }

        /// <summary>
        /// Groups selected keys as platform → account → keyword ids, keeping selection order and
        /// duplicates. Example: keys (plat 1, acc 10, "5"), (1, 10, "6"), (1, 11, "7") give {1:
        /// {10: [5, 6], 11: [7]}}.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GroupSelectedKeys(List<SearchKey> keys)
        {
            Dictionary<int, Dictionary<long, List<long>>> dicEntity = new Dictionary<int, Dictionary<long, List<long>>>();
            SearchKey[] selectedKeys = keys.ToArray();
            if (selectedKeys == null || selectedKeys.Length == 0)
            {
                return dicEntity;
            }
            foreach (SearchKey key in selectedKeys)
            {
                int plat = key.DBIndex.Plat;
                long accId = key.DBIndex.ID;
                // The first key part is parsed as the keyword id; text that is not a number
                // becomes 0.
                long keywordId = MyConvert.ToLong((string)key.Key[0], 0L);
                if (!dicEntity.ContainsKey(plat))
                {
                    dicEntity[plat] = new Dictionary<long, List<long>>();
                }
                if (!dicEntity[plat].ContainsKey(accId))
                {
                    dicEntity[plat][accId] = new List<long>();
                }
                dicEntity[plat][accId].Add(keywordId);
            }
            return dicEntity;
        }

        /// <summary>
        /// 获取选择的列表
        /// </summary>
        /// <returns></returns>
        private KeywordItem GetSelectItem()
        {
            List<SearchKey> keys = JwDataGrid_Keyword.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return keys[0] as KeywordItem;
        }

        /// <summary>
        /// 暂停/开启事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_PauseSet_Click(object sender, RoutedEventArgs e)
        {
            // Requires Modify permission and at least one selected row. The dialog is preset with
            // the row's pause value only when a single row is selected.
            try
            {
                if (!Management.IsPermission(EPermissionOper.Modify))
                {
                    return;
                }
                if (JwDataGrid_Keyword.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择关键词!");
                    return;
                }
                string value = "设置关键词暂停/开启";
                int select = 0;
                KeywordItem keywordItem = GetSelectItem();

                if (keywordItem != null)
                {
                    select = keywordItem.vpause;
                }
                ModulePause module = new ModulePause();
                // The submit handler does the edits; this method only opens the dialog and queues
                // a grid refresh once it returns.
                module.ClickSubmit += ModulePause_BtnSubmit_Click;
                module.SetShow(JwDataGrid_Keyword.SelectedCount);
                module.SetValue(select);
                ShellWindow.PopupShowDialog(value, module, Window.GetWindow(this));

                //刷新
                Refresh();
            }
            catch (Exception ex)
            {
                Log.Error("Button_PauseSet_BtnSubmit_Click,运行错误", ex);
            }
        }

        /// <summary>
        /// The dialog result value 0 sets each keyword to Valid and any other value sets it to
        /// Pause. One progress step is created per keyword edit, grouped per account by
        /// Management.Execute.
        /// </summary>
        private Interface.IResult ModulePause_BtnSubmit_Click(UserControlPopup.ButtonType type, object userControlPopup)
        {
            ModulePause Module = (ModulePause)userControlPopup;
            int value = Module.Result.Data;
            //设置暂停开启
            Interface.IResult result = Management.Execute(GetValues, delegate (SelectedIndex<long> item)
            {
                KeywordEdit[] items = SetKeywordEdit(item.accId, item.keys).ToArray();
                List<IProgress> progress = new List<IProgress>();
                foreach (var its in items)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (Prilarix.Common.Progress p, IProgress parent) =>
                    {
                        foreach (var keyword in its.Keywords)
                        {
                            keyword.StatusType = value == 0 ? EKeywordStatusType.Valid : EKeywordStatusType.Pause;
                        }
                        its.KeywordStatus = value == 0 ? EKeywordStatusType.Valid : EKeywordStatusType.Pause;
                        ReturnArray<QuaveNor.Feed.Qianchuan.KeywordInfo> ret = null;
                        // Up to three calls (i = 2, 1, 0). The loop stops on OK, when there is no
                        // fail list, or when the first failure code is anything other than 51010;
                        // otherwise it waits one second and tries again.
                        for (int i = 2; i >= 0; i--)
                        {
                            ret = QuaveNor.Feed.Qianchuan.Keywords.Edit(item.accId, new KeywordEdit[] { its });
                            if (ret.Status == EStatus.OK || ret.Fails == null || ret.Fails[0].Code != 51010)
                            {
                                break;
                            }
                            Thread.Sleep(1000);
                        }
                        // Each remaining failure is logged with the platform, the account, the
                        // keyword id found by GetItem in the account's keys, the code and the
                        // message. The step still reports OK, so failures show up only in the log.
                        if (ret.Status != EStatus.OK && ret.Fails != null)
                        {
                            foreach (Fail itemFail in ret.Fails)
                            {
                                sp.WriteLog(EPlatform.QianChuan.ToDesc(),
                                   item.accId.ToString(), itemFail.GetItem<long>(item.keys).ToString(), itemFail.Code.ToString(), itemFail.Message);
                            }
                        }
                        return ProgressState.OK;
                    };
                    progress.Add(sp);
                }
                return progress;
            }, "设置关键词");

            // On success the module's own result is returned so the dialog gets its value back;
            // otherwise the Execute result carrying the error goes back instead.
            if (result.State == Models.ResultState.OK)
            {
                return Module.Result;
            }
            else
            {
                return result;
            }
        }

        //匹配类型事件
        private void Button_MatchTypeSet_Click(object sender, RoutedEventArgs e)
        {
            // Same checks and single-row preset as pause/resume, using the row's match type id.
            // Tracking is sent only when the dialog reports it was confirmed.
            try
            {
                if (!Management.IsPermission(EPermissionOper.Modify))
                {
                    return;
                }
                if (JwDataGrid_Keyword.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择关键词!");
                    return;
                }
                string value = "设置匹配类型";
                int select = 0;
                //这里只有修改一个时，才会显示上次的数据   不显示如果多个的话就不显示
                KeywordItem keywordItem = GetSelectItem();

                if (keywordItem != null)
                {
                    select = keywordItem.matchtypeid;
                }

                ModuleKeywordMathType module = new ModuleKeywordMathType();
                module.ClickSubmit += BtnSubmit_Click;
                module.SetShow(JwDataGrid_Keyword.SelectedCount);
                module.SetValue(select);
                if (ShellWindow.PopupShowDialog(value, module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.QC_BATCH_EXPORT_REALTIME_REPORT_TRACK,
                                                        1003000, "关键词", "keyword");
                }
                //刷新
                Refresh();
            }
            catch (Exception ex)
            {
                Log.Error("Button_PauseSet_BtnSubmit_Click,运行错误", ex);
            }
        }

        /// <summary>
        /// Sets the match type (the dialog value cast to EMatchType) on the edit and its keyword
        /// item, then sends each edit with the same three-try loop and failure logging as the pause
        /// handler.
        /// </summary>
        private Prilarix.QianChuan.Client.Controls.Interface.IResult BtnSubmit_Click(UserControlPopup.ButtonType type, UserControlPopup userControlPopup)
        {
            ModuleKeywordMathType Module = (ModuleKeywordMathType)userControlPopup;
            int value = Module.Result.Data;
            //匹配类型
            Interface.IResult result = Management.Execute(GetValues, delegate (SelectedIndex<long> item)
            {
                KeywordEdit[] items = SetKeywordEdit(item.accId, item.keys).ToArray();

                List<IProgress> progress = new List<IProgress>();
                foreach (var its in items)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (Prilarix.Common.Progress p, IProgress parent) =>
                    {
                        // An edit with no keyword items is finished without calling the API.
                        if (its.Keywords.Count == 0)
                        {
                            return ProgressState.OK;
                        }
                        foreach (var keyword in its.Keywords)
                        {
                            keyword.MatchType = (EMatchType)value;
                        }
                        its.MatchType = (EMatchType)value;

                        ReturnArray<QuaveNor.Feed.Qianchuan.KeywordInfo> ret = null;
                        for (int i = 2; i >= 0; i--)
                        {

                            ret = QuaveNor.Feed.Qianchuan.Keywords.Edit(item.accId, new KeywordEdit[] { its });
                            if (ret.Status == EStatus.OK || ret.Fails == null || ret.Fails[0].Code != 51010)
                            {
                                break;
                            }
                            Thread.Sleep(1000);
                        }
                        if (ret.Status != EStatus.OK && ret.Fails != null)
                        {
                            foreach (Fail itemFail in ret.Fails)
                            {
                                sp.WriteLog(EPlatform.QianChuan.ToDesc(),
                                   item.accId.ToString(), itemFail.GetItem<long>(item.keys).ToString(), itemFail.Code.ToString(), itemFail.Message);
                            }
                        }
                        return ProgressState.OK;
                    };
                    progress.Add(sp);
                }
                return progress;
            }, "设置关键词");
            if (result.State == Models.ResultState.OK)
            {
                return Module.Result;
            }
            else
            {
                return result;
            }


        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Asks OK/Cancel with the selected count, then per account builds edits marked Delete,
            // each to be sent as its own progress step.
            try
            {
                if (!Management.IsPermission(EPermissionOper.Modify))
                {
                    return;
                }
                if (JwDataGrid_Keyword.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择关键词!");
                    return;
                }

                var result = JwMessageBox.Show("是否删除所选的 " + JwDataGrid_Keyword.SelectedCount.ToString() + " 个关键词！", "温馨提醒", JwMessageBoxButton.OKCancel);
                if (result == MessageBoxResult.OK)
                {
                    Management.Execute(GetValues, delegate (SelectedIndex<long> item)
                    {
                        KeywordEdit[] items = SetKeywordEdit(item.accId, item.keys, true).ToArray();
                        List<IProgress> progress = new List<IProgress>();
                        foreach (var its in items)
                        {
                            Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                            sp.StartRunFunction = (Prilarix.Common.Progress p, IProgress parent) =>
                            {

                                ReturnArray<QuaveNor.Feed.Qianchuan.KeywordInfo> ret = null;
                                // Up to two calls (i = 1, 0). This loop checks the top-level
                                // ret.Code against 51010, not the first failure's code, and waits
                                // one second between tries.
                                for (int i = 1; i >= 0; i--)
                                {
                                    ret = QuaveNor.Feed.Qianchuan.Keywords.Edit(item.accId, new KeywordEdit[] { its });
                                    if (ret.Status == EStatus.OK || ret.Code != 51010)
                                    {
                                        break;
                                    }
                                    Thread.Sleep(1000);
                                }
                                if (ret.Status != EStatus.OK && ret.Fails != null)
                                {
                                    foreach (Fail itemFail in ret.Fails)
                                    {
                                        sp.WriteLog(EPlatform.QianChuan.ToDesc(),
                                           item.accId.ToString(), itemFail.GetItem<long>(item.keys).ToString(), itemFail.Code.ToString(), itemFail.Message);
                                    }
                                }
                                return ProgressState.OK;
                            };
                            progress.Add(sp);
                        }
                        // Runs for every account batch while the progress list is being built,
                        // using write authorization for that account and its selected keyword ids.
                        QuaveNor.Feed.Qianchuan.Keywords.Delete(QuaveNor.Auth.GetAuth(EPlatform.QianChuan, item.accId, DataOperation.Write, 0), item.keys?.ToArray());
                        return progress;
                    }, "删除关键词");
                    // Reloads the grid right after Execute returns, unlike pause and match type,
                    // which use Refresh.
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Button_Delete_Click,运行错误", ex);
            }
        }

        #region 刷新后重新选择上次的计划

        /// <summary>
        /// Queues FreshChontrol on the UI dispatcher and logs any error instead of throwing, so it
        /// can be called right after a dialog without blocking.
        /// </summary>
        private void Refresh()
        {
            InvokeHelper.BeginInvoke(() =>
            {
                try
                {
                    JwDataGrid_Keyword.FreshChontrol();
                }
                catch (Exception ex)
                {
                    Log.Error("Refresh,运行错误", ex);
                }
            });
        }

        #endregion

        /// <summary>
        /// Reads the stored rows for one account and its keyword ids and makes one KeywordEdit per
        /// row, with plan, group, keyword, word and word id plus a single KeywordsItem. Match type
        /// is parsed from its stored text and defaults to 0. With IsDelete, the item's status is
        /// set to Delete. Ids with no stored row produce no edit.
        /// </summary>
        public List<KeywordEdit> SetKeywordEdit(long accId, List<long> keys, bool IsDelete = false)
        {
            List<KeywordEdit> itemsCheck = new List<KeywordEdit>();

            var reader = BKeyword.SelectList(accId, keys).Read();
            foreach (DataReaderItem item in reader)
            {
                //修改
                KeywordEdit editTemp = new KeywordEdit();
                KeywordsItem edittemp = new KeywordsItem();
                editTemp.PlanId = item[QcData.KeywordList.PlanId];
                editTemp.GroupId = item[QcData.KeywordList.GroupId];
                editTemp.Id = item[QcData.Keyword.KeywordId];
                editTemp.Keyword = item[QcData.KeywordList.Word];
                editTemp.WordId = item[QcData.KeywordList.WordId];

                edittemp.Id = item[QcData.Keyword.KeywordId];
                edittemp.MatchType = (EMatchType)MyConvert.ToInt((string)item[QcData.Keyword.MatchType], 0);
                if (IsDelete)
                {
                    edittemp.StatusType = EKeywordStatusType.Delete;
                }
                editTemp.Keywords = new List<KeywordsItem> { edittemp };
                itemsCheck.Add(editTemp);
            }
            return itemsCheck;
        }
        #endregion
        #endregion


        #region 删选

        /// <summary>
        /// 通过左侧树生成筛选
        /// </summary>
        /// <param name="item"></param>
        internal void SetFilterByTreeSelect(Prilarix.Common.KeyValueItem item)
        {
            // Applies a tree node as a plan filter. The node's Tag is read as the plan id, and
            // null, non-numeric, zero or negative values are ignored.
            if (item == null)
            {
                return;
            }
            long entityid = MyConvert.ToLong(item.Tag, 0L);
            if (entityid <= 0)
            {
                return;
            }
            // Stored under the "SearchTree" key with the node's Key as the label, separate from
            // the "AdvSearch" filter. The grid is not reloaded here.
            JwDataGrid_Keyword.SetFilterCustomWhere("SearchTree", item.Key, QcData.KeywordList.PlanId == entityid);
        }

        #endregion
    }
}
