/*
 * Shows a filterable, paged grid of creatives joined to their plans, groups and report statistics.
 * It also lets the user save and apply advanced-search templates, export rows, and pause or enable
 * the selected creatives. The constructor builds a SearchCache from the joined select command,
 * builds grid columns from the stored column configuration, and then wires the events. The grid
 * calls back into GetSearchIndex and LoadData, which combine the left-tree selection in
 * SelectTreeItems with the grid's own condition into one SearchIndex per selected account.
 * Search-column metadata is gathered on a worker thread into the static mSearchColumnTypes list,
 * which the template dialogs read. Template picks and the pause dialog both end by refreshing the
 * grid.
 */
#pragma warning disable CS1591

namespace Prilarix.QianChuan.Client.Controls
{
    using Prilarix.Common;
    using Prilarix.Common.Extensions;
    using Prilarix.Control;
    using Prilarix.Data.V3;
    using Prilarix.ExControl;
    using Prilarix.Login.V4;
    using Prilarix.QianChuan.Bll;
    using Prilarix.QianChuan.Client.Common;
    using Prilarix.QianChuan.Common;
    using Prilarix.QianChuan.Client.Controls.Interface;
    using Prilarix.QianChuan.Client.Controls.Modules;
    using Prilarix.QianChuan.Helper;
    using Prilarix.QianChuan.Model;
    using QuaveNor;
    using QuaveNor.Feed.Qianchuan;
    using QuaveNor.Ellanix.V4;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using LogHelper = Prilarix.QianChuan.Client.LogHelper;
    using User = QuaveNor.Ellanix.V4.User;
    using EPlatform = Prilarix.Common.EPlatform;
    using ShellProgressor = Prilarix.QianChuan.Client.Tasks.TaskDialogHelper;

    /// <summary>
    ///     广告计划管理
    /// </summary>
    public partial class IdeaControl : MainControlContent
    {
        /// <summary>
        /// Built once from LoadSqlCommand and shared by grid initialisation, LoadData and
        /// UpdatbrilaViaCache; GetSearchIndex overwrites its Sort on every query.
        /// </summary>
        private SearchCache mSearchCache;

        /// <summary>
        /// Keys passed to ColumnConfigHelper.GetColumnConfig to fetch the user's chosen columns,
        /// their widths and which of them are fixed.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigEnums = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.巨量千川广告计划管理_按钮列表_列表操作_选择列配置,
            ColumnConfigEnum.巨量千川广告计划管理_按钮列表_列表操作_重置
        };

        /// <summary>
        /// Set once in the constructor; it scopes which saved advanced-search templates are read
        /// and written, and prefixes error log entries and the worker name.
        /// </summary>
        private readonly string cComTemplateTag;
        /// <summary>
        /// Static, so every instance shares one list. LoadAdvSearch replaces it with a new list
        /// rather than filling the old one, so a dialog opened before the worker finishes gets the
        /// previous list, which is empty at start.
        /// </summary>
        private static List<MSearchColumnType> mSearchColumnTypes = new List<MSearchColumnType>();

        /// <summary>
        /// Order matters: the tag must be set before IniDataGrid and IniEvent use it, and
        /// InitializeComponent must run before the grid, buttons and Resources are touched.
        /// </summary>
        public IdeaControl()
        {
            cComTemplateTag = VarHelper.QIANChuanAdvSearch;
            // Starts empty, so GetSearchIndex returns an empty array until the left tree supplies
            // accounts.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            IniDataGrid();
            IniEvent();
        }

        private void IniDataGrid()
        {
            try
            {
                // The command selects every display column, so any column chosen later in the
                // configuration is already present in the cached rows.
                mSearchCache = new SearchCache(LoadSqlCommand());

                // Also yields the count of leading columns to keep fixed, which the grid receives
                // next.
                var columns = InitCloumn(out var defaultFixedColumnIndex);
                // With no user sort, rows come newest creative id first.
                var defaultSort = new ExGridDataSort(QianChuan.IdeaList.IdeaId, ListSortDirection.Descending);
                JwDataGrid_Creative.InitDataGrid(mSearchCache, columns, defaultSort, defaultFixedColumnIndex,120,50,2000);

                // Runs LoadAdvSearch on a pool thread; GetExGridDataColumn marshals its own
                // resource lookup back to the UI thread for the one column that needs it.
                ThreadPoolHelper.Work(LoadAdvSearch, cComTemplateTag + VarHelper.QIANChuanAdvSearchConfigEvent);
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
            }
        }

        private void LoadAdvSearch()
        {
            try
            {
                // Columns whose builder threw are left out, because that path returns a null
                // search type.
                mSearchColumnTypes = new List<MSearchColumnType>();

                foreach (var item in BIdea.DisplayColumn)
                {
                    // Only the search metadata is kept here; the grid column built alongside it is
                    // discarded.
                    var a = GetExGridDataColumn(item.Value, out var c);
                    if (c != null)
                    {
                        mSearchColumnTypes.Add(c);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
            }
        }

        /// <summary>
        /// The fixed-column count starts at 1 and rises by one for each configured column that is
        /// found in BIdea.DisplayColumn and marked fixed. For example, a configuration with two
        /// fixed known columns gives 3. Unknown names are skipped entirely. A known fixed column
        /// whose builder returns null is still counted even though no column is added.
        /// </summary>
        private List<ExGridDataColumn> InitCloumn(out int defaultFixedColumnIndex)
        {
            var fixedColumn = ColumnConfigHelper.GetColumnConfig(ColumnConfigEnums, out var configDefaultFixedColumnIndex);

            var columns = new List<ExGridDataColumn>();
            defaultFixedColumnIndex = 1;
            foreach (var item in fixedColumn)
            {
                // Lookup is by lower-cased name, so the configuration's casing does not have to
                // match the dictionary keys.
                if (BIdea.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out var a))
                {
                    var exGridDataColumn = GetExGridDataColumn(a, out var _);
                    if (exGridDataColumn != null)
                    {
                        exGridDataColumn.Width = item.Width;
                        columns.Add(exGridDataColumn);
                    }

                    if (item.IsFixed) defaultFixedColumnIndex++;
                }
            }

            return columns;
        }

        /// <summary>
        /// Chooses the grid filter and the search filter type from the lower-cased column name. id,
        /// gid and pid get text filters and return at once. The four status/mode columns get enum
        /// filters backed by EnumFilterManager lists. Every other column is treated as a number
        /// with a digit filter. The out parameter is assigned on every path, including the catch,
        /// where both results are null.
        /// </summary>
        private ExGridDataColumn GetExGridDataColumn(SqlColumn column, out MSearchColumnType searchColumnType)
        {
            try
            {
                ExGridDataColumn gridDataColumn = null;
                switch (column.Name.ToLower())
                {
                    case ("id"):
                        gridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        searchColumnType = new MSearchColumnType(column, Prilarix.ExControl.FilterEnum.TEXT, moreTips: string.Empty);
                        return gridDataColumn;
                    case ("gid"):
                        gridDataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                        searchColumnType = new MSearchColumnType(column, Prilarix.ExControl.FilterEnum.TEXT, moreTips: string.Empty);
                        return gridDataColumn;
                    case ("pid"):
                        DataTemplate dataTemplate = null;
                        // Invoke runs synchronously on the UI thread, because Resources belongs to
                        // the control and this method is also reached from the LoadAdvSearch
                        // worker.
                        InvokeHelper.Invoke(() => { dataTemplate = (Resources[@"DataTemplate_PlanDisplay"] as DataGridTemplateColumn).CellTemplate; }, this);
                        gridDataColumn = new ExGridDataColumn(column, dataTemplate, true, true, new ExGridDataFilterText());
                        searchColumnType = new MSearchColumnType(column, Prilarix.ExControl.FilterEnum.TEXT,moreTips: string.Empty);
                        return gridDataColumn;
                    case ("vpause"):
                        gridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaPause));

                        searchColumnType = new MSearchColumnType(column, FilterEnum.ENUM, EnumFilterManager.IdeaPause,
                            string.Empty, string.Empty); 
                        break;
                    case ("ideastatus"):
                        gridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.IdeaStatus));
                        searchColumnType = new MSearchColumnType(column, FilterEnum.ENUM, EnumFilterManager.IdeaStatus,
                            string.Empty, string.Empty);
                        break;
                    case ("imagemode"):
                        gridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.ImageMode));
                        searchColumnType = new MSearchColumnType(column, FilterEnum.ENUM, EnumFilterManager.ImageMode,
                            string.Empty, string.Empty);
                        break;
                    case ("creativematerialmode"):
                        gridDataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.CreativeMaterialMode));
                        searchColumnType = new MSearchColumnType(column, FilterEnum.ENUM, EnumFilterManager.CreativeMaterialMode,
                            string.Empty, string.Empty);
                        break;

                    default:
                        // For other columns the displayed title gets a suffix taken from the
                        // name's ending, tested in the order _hour, _day, _cumulative. A column
                        // named x_day titled T shows as "T(按天)". These suffix tests are
                        // case-sensitive, unlike the switch above.
                        var disPlayName = column.Title;
                        if (column.Name.EndsWith("_hour")) //指标 hour
                        {
                            disPlayName += "(按秒)";
                        }
                        else if (column.Name.EndsWith("_day")) //指标 day
                        {
                            disPlayName += "(按天)";
                        }
                        else if (column.Name.EndsWith("_cumulative")) //指标 累计
                        {
                            disPlayName += "(累计)";
                        }

                        gridDataColumn = new ExGridDataColumn(column, disPlayName, false, true,new ExGridDataFilterDigit());
                        // The suffixed title doubles as the search column's tip, so the template
                        // editor shows the same label as the grid header.
                        searchColumnType = new MSearchColumnType(column, FilterEnum.DIGIT, moreTips: disPlayName);

                        break;
                }

                return gridDataColumn;
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
                searchColumnType = null;
                return null;
            }
        }

        /// <summary>
        /// Joins each creative to its list row by idea id, then through that row to its plan and
        /// group. Inner joins drop creatives lacking any of those rows. The report statistics use a
        /// left join, so creatives with no statistics still appear with empty metric columns.
        /// </summary>
        private Command LoadSqlCommand()
        {
            var command = QianChuan.Idea.Select(BIdea.DisplayColumn.Values.ToArray());
            command.InnerJoin(QianChuan.Idea, QianChuan.IdeaList, new ColumnPair(QianChuan.Idea.IdeaId, QianChuan.IdeaList.IdeaId));
            command.InnerJoin(QianChuan.IdeaList, QianChuan.Plan, new ColumnPair(QianChuan.IdeaList.PlanId, QianChuan.Plan.PlanId));
            command.InnerJoin(QianChuan.IdeaList, QianChuan.Group, new ColumnPair(QianChuan.IdeaList.GroupId, QianChuan.Group.GroupId));
            command.LeftJoin(QianChuan.Idea, QianChuan.IdeaReportStatis, new ColumnPair(QianChuan.Idea.IdeaId, QianChuan.IdeaReportStatis.IdeaId));
            return command;
        }

        private void IniEvent()
        {
            Button_PauseSet.Click += Button_PauseSet_Click;
            Button_TemplateDownload.Click += Button_TemplateDownload_Click;
            Button_Download.Click += Button_Download_Click;
            
            // The grid pulls its data through these two callbacks whenever it filters, sorts or
            // refreshes.
            JwDataGrid_Creative.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Creative.LoadData = LoadData;
            JwDataGrid_Creative.SearchWatermark = "输入广告ID搜索";
            // Key made of the type name and a fixed suffix, kept per control type by the grid's
            // search box.
            JwDataGrid_Creative.SearchUnique = GetType().ToString() + 308;
            JwDataGrid_Creative.TrackingTextSearchEvent += JwDataGrid_Keywords_TrackingTextSearchEvent;
            JwDataGrid_Creative.TrackingSortChangedEvent += JwDataGrid_Creative_TrackingSortChangedEvent;
            JwDataGrid_Creative.TrackingFilterEvent += JwDataGrid_Creative_TrackingFilterEvent;

            // Templates are identified and displayed by their name alone.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = @"TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = @"TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += Button_Name_Click;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Fills the template drop-down once at start-up; add, edit and delete call it again
            // afterwards.
            IniTempalteAdvSearch();
        }

        /// <summary>
        /// Reads the templates for this tag and user on a pool thread, then assigns ItemsSource
        /// through BeginInvoke, because the combo box may only be touched on the UI thread.
        /// </summary>
        private void IniTempalteAdvSearch()
        {
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(cComTemplateTag, User.UserId, QianChuan.DataBase);
                InvokeHelper.BeginInvoke(() => { JwComboBoxSearch_AdvSearch.ItemsSource = templates; }, this);
            }, "");
        }

        /// <summary>
        /// The clicked button's Tag carries the template. Clicks from anything else, or with no
        /// template attached, are ignored. The dialog receives the current search columns and an
        /// IniTempalteAdvSearch callback so it can reload the list when it saves.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as Button;
                if (btn == null) return;
                var item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null) return;

                var advSearch = new ModuleAdvSearch();
                advSearch.IniAdvSearch(cComTemplateTag, mSearchColumnTypes, IniTempalteAdvSearch, item);
                ShellWindow.PopupShowDialog(VarHelper.ComMergePopupCaption, advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(cComTemplateTag + VarHelper.JwQCAppNameUIProcessError, ex);
            }
        }

        private void Btn_Name_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Reloads the template list, then, when a template is given, installs its conditions as
        /// the grid's advanced-search filter and refreshes. Unlike Button_Name_Click, this applies
        /// the filter even when the conditions produce no clauses, which replaces any earlier
        /// template filter.
        /// </summary>
        private void IniTempalteAdvSearch(MAdvSearchTemplateItem tmp)
        {
            IniTempalteAdvSearch();
            if (tmp == null) return;

            var where = GetAdvSearchCondition(tmp.Conditions);

            JwDataGrid_Creative.SetFilterCustomWhere(VarHelper.QIANChuanAdvSearch, tmp.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// ANDs together the clause built for each column condition. Conditions that yield no
        /// clauses are skipped. Null or empty input returns an empty builder whose WhereCount is 0,
        /// which callers test.
        /// </summary>
        private WhereBuilder GetAdvSearchCondition(List<MAdvSearchColumnCondition> advSearchColumnConditions)
        {
            var where = new WhereBuilder();
            if (advSearchColumnConditions == null || advSearchColumnConditions.Count <= 0)
                return where;


            foreach (var item in advSearchColumnConditions)
            {
                var a = AdvSearchManager.GetWhere(item.Column, item.Filter);
                if (a.WhereCount > 0)
                {
                    where.And(a);
                }
            }

            return where;
        }

        /// <summary>
        /// After the user confirms, the templates are read again from storage rather than taken
        /// from the combo box, and the first one with the same UUID is removed. The list is then
        /// saved and the drop-down reloaded. If no UUID matches, the unchanged list is still saved.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var btn = sender as Button;
                if (btn == null) return;
                var item = btn.Tag as MAdvSearchTemplateItem;
                if (item == null) return;

                if (JwMessageBox.Show("确认要删除 " + item.TemplateName + " 嘛？", "询问", JwMessageBoxButton.YesNo) ==
                    MessageBoxResult.Yes)
                {
                    var folder =
                        AdvSearchManager.GetSearchTemplates(cComTemplateTag, User.UserId, QianChuan.DataBase);
                    MAdvSearchTemplateItem item2 = null;
                    foreach (var item1 in folder)
                        if (item.UUID == item1.UUID)
                        {
                            item2 = item1;
                            break;
                        }

                    if (item2 != null) folder.Remove(item2);

                    AdvSearchManager.SaveTemplates(cComTemplateTag, User.UserId, folder);
                    IniTempalteAdvSearch();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(cComTemplateTag + VarHelper.JwQCAppNameUIProcessError, ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var advSearch = new ModuleAdvSearch();
                // A null template tells the dialog to create a new one instead of editing.
                advSearch.IniAdvSearch(cComTemplateTag, mSearchColumnTypes, IniTempalteAdvSearch, null);
                ShellWindow.PopupShowDialog(VarHelper.ComMergePopupCaption, advSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.Error(cComTemplateTag + VarHelper.JwQCAppNameUIProcessError, ex);
            }
        }

        /// <summary>
        /// Clicking a template entry applies it directly. A template whose conditions produce no
        /// clauses is ignored and leaves the current filter in place.
        /// </summary>
        private void Button_Name_Click(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem tmp = null;
            var b = sender as Border;
            if (b != null) tmp = b.Tag as MAdvSearchTemplateItem;
            if (tmp == null) return;

            var where = GetAdvSearchCondition(tmp.Conditions);
            if (where.WhereCount <= 0) return;

            JwDataGrid_Creative.SetFilterCustomWhere(VarHelper.QIANChuanAdvSearch, tmp.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// Records a usage click for the search box; a tracking failure is logged and never reaches
        /// the grid.
        /// </summary>
        private void JwDataGrid_Keywords_TrackingTextSearchEvent(object value)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.JwQianChuan, 2001000L, "搜索", JwQCAppHelper.TrackModuleName);
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
            }
        }

        /// <summary>
        ///     根据搜索列表排序
        /// </summary>
        /// <param name="value"></param>
        private void JwDataGrid_Creative_TrackingSortChangedEvent(object value)
        {
            try
            {
                // Only sort events carrying a JwDataGridColumnSort are tracked, and the sorted
                // column's name is appended to the label.
                var order = value as JwDataGridColumnSort;
                if (order == null) return;
                TrackingManager.ClickAsync(ETrackCode.JwQianChuan, 2003000L, "列表排序-" + order.ColumnSortName, JwQCAppHelper.TrackModuleName);
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
            }
        }

        /// <summary>
        ///     根据搜索列表过滤
        /// </summary>
        /// <param name="value"></param>
        private void JwDataGrid_Creative_TrackingFilterEvent(object value)
        {
            try
            {
                // The filtered column's name goes into the tracking label; other payload types are
                // ignored.
                var order = value as ExGridDataColumn;
                if (order == null) return;
                TrackingManager.ClickAsync(ETrackCode.JwQianChuan, 2002000L, "列表过滤-" + order.ColumnName, JwQCAppHelper.TrackModuleName);
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
            }
        }

        /// <summary>
        /// Asks the grid to reload through LoadData with its current condition.
        /// </summary>
        internal void UppdateColumns()
        {
            JwDataGrid_Creative.ToRefreshData();
        }

        private void Button_TemplateDownload_Click(object sender, RoutedEventArgs e)
        {
            // Exports what the grid currently holds, passing every cell through
            // NewFuncBaseColumnValueGetter.
            ExportHelper.Export(JwDataGrid_Creative, "广告创意列表", NewFuncBaseColumnValueGetter);
        }

        private void Button_Download_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.JwQianChuan, 1012000L, "导出报表", JwQCAppHelper.TrackModuleName);
                // Selected keys arrive grouped into one entry per platform and account pair.
                var items = GetSelectedItemKeys();
                if (items == null || items.Count == 0)
                {
                    JwMessageBox.Show(VarHelper.ComMergeSelecteIsEmpty, VarHelper.ComMergePopupCaption);
                    return;
                }

                var selectCount = 0;

                // Adds up the ids across those groups. For example, three creatives from one
                // account and two from another give two entries and a count of 5.
                foreach (var item in items) selectCount += item.keys.Count();

                ExportHelper.ExportDetails(items, BIdea.ColumnsReportDetails, selectCount, VarHelper.QIANChuanIdeaBasicMaterialFileName, 4, NewFuncBaseColumnValueGetter);
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
            }
        }



        /// <summary>
        /// Turns a cell into export text. The raw value is read as a string, and null becomes "-".
        /// createtime is a day number converted to a yyyy-MM-dd date, and the four coded columns
        /// are cast to their enums and described. Rate columns listed in ExportHelper.DicRateName
        /// become percentages. Double columns are formatted to two decimals. Everything else is
        /// wrapped in tab characters, and an empty string becomes "-".
        /// </summary>
        private object NewFuncBaseColumnValueGetter(DataReaderItem data, SqlColumn column)
        {
            var value = (string)data[column];
            if (value == null) return @"-";
            switch (column.Name?.ToLower())
            {
                case "createtime":
                    return DateTimeHelper.GetDateTimeByDay(value.ToInt()).ToString(@"yyyy-MM-dd");
                case "ideastatus":
                    return ((EIdeaStatus)value.ToInt()).GetAttachBinderData();
                case "vpause":
                    return ((EIdeaOptStatus)value.ToInt()).ToDesc();
                case "imagemode":
                    return ((EMaterialType1)value.ToInt()).ToDesc();
                case "creativematerialmode":
                    return ((ECreativeMaterialModel)value.ToInt()).ToDesc();
            }

            if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower())) return ChangeValueToPercent(value);

            // Reads the raw cell again and casts it to double, instead of using the string read
            // above.
            if (column.Column.Type == DataType.DBDOUBLE)
                return ((double)data[column]).ToString("#0.00");
            return !string.IsNullOrEmpty(value.ToString()) ? "\t" + value + "\t" : @"-";
        }

        /// <summary>
        /// Parses with a fallback of 0, so "3.1" gives "3.10%" and unparsable text gives "0.00%".
        /// </summary>
        private string ChangeValueToPercent(object value)
        {
            return MyConvert.ToDouble(value, 0).ToString("0.00") + "%";
        }


        /// <summary>
        /// Builds one SearchIndex per left-tree item, with its database index derived from the
        /// item's account id. The filter for each index is a copy of the grid's condition ANDed
        /// with the tree filter: the item's plan ids, ORed with its group ids when both exist. For
        /// plan ids [1,2] and group ids [9], the tree part matches PlanId 1 or 2, or GroupId 9. Any
        /// exception is logged and gives null.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition cond)
        {
            try
            {
                var indexs = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    var v = new SearchIndex();
                    v.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (cond != null && cond.Where!=null)
                    {
                        // Copying matters because And below mutates the builder; without it every
                        // tree item would pile its filter onto the grid's shared condition.
                        v.Where = cond.Where.Copy();
                    }

                    WhereBuilder where = null;
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        where = QianChuan.IdeaList.PlanId == item.Ids.ToArray();
                    }

                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (where == null)
                        {
                            where = QianChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            where.Or(QianChuan.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }
                    
                    if (v.Where == null)
                    {
                        v.Where = where;
                    }
                    else
                    {
                        v.Where.And(where);
                    }

                    indexs.Add(v);
                    // Called once per index with the report statistics table, so each account's
                    // database is handled before the left-joined statistics are read.
                    DBKeyHelper.ReportStatis(QianChuan.IdeaReportStatis, v.Index);
                }


                
                // The grid's sort is stored on the shared cache, so it applies to the whole query
                // rather than to each index.
                mSearchCache.Sort = cond.Sort;
                return indexs.ToArray();
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
                return null;
            }
        }

        private IJwDataGridItem[] LoadData(ExGridDataCondition cond)
        {
            // Resolves the grid's condition into per-account indexes and returns the matching rows
            // from the shared cache as IdeaItem objects.
            return mSearchCache.GetIndexs<IdeaItem>(GetSearchIndex(cond));
        }

        /// <summary>
        /// Rebuilds the columns from the current column configuration and resets the grid on the
        /// existing cache before reloading, so changes to the column configuration take effect
        /// without rebuilding the control.
        /// </summary>
        internal void UpdatbrilaViaCache()
        {
            try
            {
                var a = InitCloumn(out var defaultFixedColumnIndex);
                JwDataGrid_Creative.ResetColumn(mSearchCache, a, null, defaultFixedColumnIndex);
                RefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
            }
        }

        /// <summary>
        /// Returns every cached row as IdeaItem without a search index; any exception is logged and
        /// gives null.
        /// </summary>
        private IdeaItem[] GetData(SearchCache obj)
        {
            try
            {
                return obj.GetIndexs<IdeaItem>();
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
                return null;
            }
        }

        /// <summary>
        /// Flattens the nested selection map into one SelectedIndex per platform and account pair,
        /// holding that account's ids. An exception is logged, and whatever was collected so far is
        /// returned.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedItemKeys()
        {
            var items = new List<SelectedIndex<long>>();
            try
            {
                var selected = GetSelectedItems(JwDataGrid_Creative.GetSelectedKeys());
                if (selected == null || selected.Count == 0) return items;

                foreach (var item in selected)
                {
                    foreach (var item2 in item.Value)
                        items.Add(new SelectedIndex<long>(item.Key, item2.Key, item2.Value));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
            }

            return items;
        }

        /// <summary>
        /// Groups selected keys by DBIndex.Plat and then DBIndex.ID, parsing the first key part as
        /// a long with 0 as fallback. Keys (1,100,"5"), (1,100,"7") and (1,200,"9") give
        /// {1:{100:[5,7], 200:[9]}}.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GetSelectedItems(List<SearchKey> datas)
        {
            var items = new Dictionary<int, Dictionary<long, List<long>>>();
            var sourcedatas = datas.ToArray();
            if (sourcedatas == null || sourcedatas.Length == 0) return items;

            foreach (var item in sourcedatas)
            {
                var dbind = item.DBIndex.Plat;
                var dbkey = item.DBIndex.ID;
                var id = ((string)item.Key[0]).ToLong(0);
                if (!items.ContainsKey(dbind))
                    items[dbind] = new Dictionary<long, List<long>>();
                if (!items[dbind].ContainsKey(dbkey))
                    items[dbind][dbkey] = new List<long>();
                items[dbind][dbkey].Add(id);
            }

            return items;
        }


        /// <summary>
        /// Returns an item only when exactly one row is selected; with zero or several, the result
        /// is null.
        /// </summary>
        private IdeaItem GetSelectedItem()
        {
            var datas = JwDataGrid_Creative.GetSelectedKeys();
            if (datas == null || datas.Count != 1) return null;

            return (object)datas[0] as IdeaItem;
        }

        /// <summary>
        /// Permission is checked before anything else, then a selection is required. The dialog's
        /// preset is 0 only when exactly one row is selected and its vpause is 0; any other
        /// selection presets 1. The grid is refreshed once PopupShowDialog returns, whatever the
        /// outcome.
        /// </summary>
        private void Button_PauseSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!AuthorityManager.Perform(EPermissionOper.WaiLianPause)) return;
                TrackingManager.ClickAsync(ETrackCode.JwQianChuan, 1003000L, "暂停/开启", JwQCAppHelper.TrackModuleName);
                if (JwDataGrid_Creative.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择广告");
                    return;
                }

                var caption = "暂停/开启";

                var item = GetSelectedItem();
                var pause = item != null && item.vpause == 0;

                var plan = new ModulePause();
                plan.ClickSubmit += Button_Confirm_ClickPause;
                plan.SetShow(JwDataGrid_Creative.SelectedCount);
                plan.JwGroupBox_Text.Visibility = Visibility.Visible;
                plan.SetValue(pause ? 0 : 1);
                ShellWindow.PopupShowDialog(caption, plan, Window.GetWindow(this));
                RefreshItemData();
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
            }
        }

        /// <summary>
        /// Runs when the pause dialog is submitted. A result of 1 means ENABLE and any other value
        /// means DISABLE. For each account group, the ids are split by SplitByCount with 10, and
        /// one progress step is queued per chunk. If the progress run succeeds, the dialog's own
        /// result is returned; otherwise the progress result is.
        /// </summary>
        private Prilarix.QianChuan.Client.Controls.Interface.IResult Button_Confirm_ClickPause(UserControlPopup.ButtonType button, object item)
        {
            TrackingManager.ClickAsync(ETrackCode.JwQianChuan, 1003001L, "提交暂停/开启", JwQCAppHelper.TrackModuleName);
            var plan = (ModulePause)item;
            var status = EIdeaOptStatus.ENABLE;

            if (plan.Result.Data == 1)
            {
                status = EIdeaOptStatus.ENABLE;
            }
            else
            {
                status = EIdeaOptStatus.DISABLE;
            }

            // GetSelectedItemKeys is passed as a function, so the selection is read at run time by
            // the progress helper. The factory receives one account group at a time.
            var iResult = ShellProgressor.BeginInvoke(GetSelectedItemKeys, item2 =>
            {
                var items = ListSplitHelper<long>.SplitByCount(item2.keys, 10);

                var progresses = new List<IProgress>();

                foreach (var item1 in items)
                {                    
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        // The chunk's keys are resolved through BIdea.SelectByPlanId for that
                        // account. An empty result finishes the step without calling the remote
                        // API.
                        var sss = BIdea.SelectByPlanId(item2.accId, item1);

                        if (sss.Count == 0) return ProgressState.SUCCESS;
                        // One remote status update covers the whole resolved chunk.
                        var a = QuaveNor.Feed.Qianchuan.Idea.UpdateStatus(item2.accId, sss.ToArray(), status);

                        if (a.Status == EStatus.SUCCESS)
                        {
                            if (a.Datas.Length > 0)
                            {
                                var ideaids = new List<long>();

                                foreach (var it in a.Datas)
                                {
                                    ideaids.AddRange(it.IdeaIds);
                                }

                                if (ideaids.Count > 0)
                                {
                                    // After a successful update, the step waits one second on its
                                    // worker thread and then requests the list entry for each
                                    // returned idea id; the results of those requests are not
                                    // read.
                                    Thread.Sleep(1000);
                                    foreach (var itt in ideaids)
                                    {
                                        QuaveNor.Feed.Qianchuan.Idea.List(item2.accId, new QuaveNor.Feed.Qianchuan.IdeaList
                                        {
                                            IdeaId = itt
                                        });
                                    }
                                }
                            }

                        }

                        // On failure, every resolved id whose text appears in the error message
                        // gets a log line, and each reported failure is logged against its key
                        // taken from the group's keys.
                        if (a.Status != EStatus.SUCCESS)
                        {
                            foreach (var itt in sss)
                            {
                                if (a.Message!=null && a.Message.Contains(itt.ToString()))
                                {
                                    sp.WriteLog(EPlatform.QianChuan.ToDesc(), item2.accId.ToString(), string.Format("成功失败日志 {0}", itt), a.Code.ToString(),
                                        a.Message);
                                }
                            }
                        }

                        if (a.Status != EStatus.SUCCESS)
                            foreach (var b in a.Fails)
                                sp.WriteLog(EPlatform.QianChuan.ToDesc(), item2.accId.ToString(), b.GetItem<long>(item2.keys).ToString(), b.Code.ToString(),
                                    b.Message);
                        // The step reports SUCCESS in every case, so failures show only in the
                        // progress log and not in the step state.
                        return ProgressState.SUCCESS;
                    };
                    progresses.Add(sp);
                }

                return progresses;
            }, "修改计划");

            if (iResult.State == Models.ResultState.Success)
            {
                return plan.Result;
            }

            return iResult;
        }

        private void RefreshItemData()
        {

            // Queued on the dispatcher, so callers on any thread can request it and the grid is
            // touched only on the UI thread.
            InvokeHelper.BeginInvoke(RefreshItemDataUI);
        }


        private void RefreshItemDataUI()
        {

            try
            {

                // Only redraws the existing rows; it does not requery the way RefreshData does.
                JwDataGrid_Creative.FreshChontrol();
            }
            catch (Exception ex)
            {
                LogHelper.Error(VarHelper.QIANChuanUIProcessError, ex);
            }

            
        }

        public override void RefreshData()
        {
            // Full reload through LoadData with the grid's current condition.
            JwDataGrid_Creative.ToRefreshData();
        }

        /// <summary>
        /// 左侧菜单
        /// </summary>
        /// <param name="item"></param>
        internal void Event_SelectedTreeItem(KeyValueItem item)
        {
            // The node's Tag must parse to a positive plan id; anything else leaves the filter
            // unchanged. The filter is stored under a key separate from the template filter's key
            // and limits rows to that plan. No refresh is requested here.
            if (item == null) return;
            var id = item.Tag.ToLong();
            if (id <= 0) return;

            JwDataGrid_Creative.SetFilterCustomWhere(VarHelper.QIANChuanAdvSearchIdea, item.Key, QianChuan.IdeaList.PlanId == id);
        }
    }
}
