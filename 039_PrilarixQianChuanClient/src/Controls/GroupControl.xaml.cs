/*
 * Lists, filters, exports and batch-edits ad groups in a data grid backed by a SearchCache, which
 * is built from a group query left-joined to its report statistics. The constructor builds the
 * cache and columns, loads the advanced-search column models on a pool thread and wires the
 * buttons. After that, the grid calls GetSearchIndex and GetData, which turn the tree's selected
 * accounts in SelectTreeItems into one SearchIndex per account. Create, budget, pause, delete and
 * name edit each open a popup whose submit handler feeds the chosen items into DoWork as Progress
 * jobs; the jobs call the Group methods and log each failure as a five-column row. After a change,
 * the grid is refreshed and ReloadTreeGroupEvent tells listeners which accounts to reload, while
 * saved advanced-search templates, keyed by module_name and the user id, become custom WHERE
 * filters on the grid.
 */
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
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using EPlatform = Prilarix.Common.EPlatform;
using User = QuaveNor.Ellanix.V4.User;
using Group = QuaveNor.Feed.Qianchuan.Group;
using EnumExtensions = Prilarix.Common.Extensions.EnumExtensions;
// DoWork answers the screens' result, whose state is a ResultState.
using InvokeState = Prilarix.QianChuan.Client.Controls.Models.ResultState;

namespace Prilarix.QianChuan.Client.Controls
{
    using Prilarix.QianChuan.Client.Controls.Interface;
    public partial class GroupControl : MainControlContent
    {
        #region 变量

        /// <summary>
        /// 数据表缓存实例
        /// </summary>
        private SearchCache SearchCacheInstance;
        /// <summary>
        /// 列配置枚举
        /// </summary>
        private static readonly List<ColumnConfigEnum> enums = new List<ColumnConfigEnum>
        {
            ColumnConfigEnum.广告组
        };
        /// <summary>
        /// 筛选栏高级搜索列模型
        /// </summary>
        private static List<MSearchColumnType> ListSearchColumnType = new List<MSearchColumnType>();

        /// <summary>
        /// Serves as the storage key for advanced-search templates, the prefix of pool-thread task
        /// names and log messages, and the base of the grid's SearchUnique. The budget, pause and
        /// name-edit handlers each declare a local variable of the same name that hides this field
        /// and holds their dialog title instead.
        /// </summary>
        private readonly string module_name;


        #endregion

        #region 属性及事件

        /// <summary>
        /// 点击广告组名称
        /// </summary>
        public event Action<KeyValueItem> ClickGroupNameEvent = null;
        /// <summary>
        /// 重载加载树
        /// </summary>
        public event Action<List<SelectedIndex<long>>> ReloadTreeGroupEvent = null;

        #endregion

        #region 构造函数

        /// <summary>
        /// 广告组实例化
        /// </summary>
        public GroupControl()
        {
            // Assigned first because Init already uses it in its pool-thread task name, and
            // IniEvent builds SearchUnique and loads the templates with it.
            this.module_name = "广告组编辑";
            // Starts empty, so CreatbrilaViaIndex returns no indexes until the tree supplies
            // accounts.
            this.SelectTreeItems = new List<MLeftTreeFilter>();
            // InitializeComponent must run before Init and IniEvent, because both use
            // JwDataGrid_Campaign, the button fields and the GroupNameTemplateColumn resource that
            // the XAML creates. Init must come before IniEvent so that SearchCacheInstance exists
            // before the grid is given GetData as its loader.
            InitializeComponent();
            //初始化数据
            Init();
            //事件注册
            IniEvent();
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        private void Init()
        {
            // Builds the cache from CreateCommand and gives the grid its configured columns,
            // sorted by GroupId descending with the leading searchIndex columns frozen. It then
            // fills ListSearchColumnType in the background. Any exception here is only logged.
            try
            {
                this.SearchCacheInstance = new SearchCache(CreateCommand());

                int searchIndex;
                // searchIndex receives the frozen-column count from GetExGridDataColumns, which is
                // one plus the number of matched configuration entries marked IsFixed.
                List<ExGridDataColumn> ExGridDataColumns = this.GetExGridDataColumns(out searchIndex);

                // The default order puts the highest GroupId first until the user sorts by another
                // column.
                ExGridDataSort exGridDataSort = new ExGridDataSort(Data.V3.QianChuan.GroupList.GroupId, System.ComponentModel.ListSortDirection.Descending);

                // Each column's width is bounded between 120 and 2000, and the frozen count is the
                // one computed just above.
                this.JwDataGrid_Campaign.InitDataGrid(
                    this.SearchCacheInstance,
                    ExGridDataColumns,
                    exGridDataSort,
                    aFrozenColumnCount: searchIndex,
                    aMinWidth: 120,
                    aMaxWidth: 2000);

                // The search column models are not needed to show the grid, so they are built off
                // the UI thread; because of this, CreateColumn sends its one resource lookup back
                // to the control's thread.
                ThreadPoolHelper.Work(() =>
                {
                    this.LoadSearchColumnTypes();
                }, module_name + "广告组:加载筛选参数");
            }
            catch (Exception ex)
            {
                LogHelper.LogError("Init", ex);
            }
        }
        /// <summary>
        /// 加载筛选参数
        /// </summary>
        private void LoadSearchColumnTypes()
        {
            // Rebuilds the static ListSearchColumnType from every column in BGroup.DisplayColumn,
            // not only the configured ones, so advanced search offers every display column,
            // including those not shown in the grid. Columns for which CreateColumn returned a
            // null model are skipped.
            try
            {
                // The list is replaced rather than cleared. Because the field is static, every
                // GroupControl instance passes the same rebuilt list to its advanced-search
                // dialogs.
                ListSearchColumnType = new List<MSearchColumnType>();
                foreach (var item in BGroup.DisplayColumn)
                {
                    ExGridDataColumn exGridDataColumn;
                    MSearchColumnType mSearchColumnType;
                    this.CreateColumn(item.Value, out exGridDataColumn, out mSearchColumnType);
                    if (mSearchColumnType != null)
                    {
                        ListSearchColumnType.Add(mSearchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("LoadSearchColumnTypes", ex);
            }
        }
        /// <summary>
        /// 加载数据表列配置
        /// </summary>
        /// <returns></returns>
        private List<ExGridDataColumn> GetExGridDataColumns(out int fixedCount)
        {
            // Walks the user's column configuration for ColumnConfigEnum.广告组 in its stored order.
            // It keeps only entries whose lowercased ColumnName is a key of BGroup.DisplayColumn
            // and copies each entry's stored width onto the built column.
            int checksum;
            //获取拥有的列集合
            var columnConfigs = ColumnConfigHelper.GetColumnConfig(enums, out checksum);
            List<ExGridDataColumn> ExGridDataColumns = new List<ExGridDataColumn>();
            // Starts at 1, not 0. For example, five matched entries of which two are IsFixed give
            // a fixedCount of 3.
            fixedCount = 1;
            foreach (var item in columnConfigs)
            {
                // A configuration entry with no matching display column is dropped silently and
                // never counts toward fixedCount, even when it is marked fixed.
                if (BGroup.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn column))
                {
                    ExGridDataColumn exGridDataColumn;
                    MSearchColumnType mSearchColumnType;
                    this.CreateColumn(column, out exGridDataColumn, out mSearchColumnType);
                    if (exGridDataColumn != null)
                    {
                        exGridDataColumn.Width = item.Width;
                        ExGridDataColumns.Add(exGridDataColumn);
                    }

                    // IsFixed is counted for every matched entry, including one whose column came
                    // back null from CreateColumn.
                    if (item.IsFixed)
                    {
                        fixedCount++;
                    }
                }
            }
            return ExGridDataColumns;
        }
        /// <summary>
        /// 数据表列赋值
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private void CreateColumn(SqlColumn column, out ExGridDataColumn dataColumn, out MSearchColumnType columnType)
        {
            // Both out parameters are assigned on every path. The catch block sets both to null,
            // and callers then skip the column, the search model or both.
            try
            {
                // Chooses the grid column and the advanced-search model by the lowercased column
                // name. Name, date and product name get text filters; budget mode, marketing goal,
                // marketing scene and status get enum drop-downs; campaignid gets a digit filter;
                // every other column becomes a digit column with a unit-suffixed title.
                switch (column.Name.ToLower())
                {
                    case "groupname":
                        DataTemplate dataTemplate = null;
                        // The cell template lives in the control's resources, and this method may
                        // be reached from a pool thread through LoadSearchColumnTypes, so the
                        // lookup goes through InvokeHelper.Invoke on this control. The next line
                        // builds the column from dataTemplate, so it relies on the delegate having
                        // run by then.
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate = (this.Resources["GroupNameTemplateColumn"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        dataColumn = new ExGridDataColumn(column, dataTemplate, true, true, new ExGridDataFilterText(), null, null, null, null);
                        columnType = new MSearchColumnType(column, FilterEnum.文本, null, "", "", true);
                        break;
                    case "statisdate":
                        // statisdate uses the date template type. Export formats the same column
                        // from a day number in GetDisplayValue.
                        dataColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.日期);
                        columnType = new MSearchColumnType(column, FilterEnum.文本, null, "", "", true);
                        break;
                    case "bd_productname":
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterText());
                        columnType = new MSearchColumnType(column, FilterEnum.文本, null, "", "", true);
                        break;
                    case "vbudgetmode":
                        // Each enum column uses the same EnumFilterManager list for its grid
                        // filter and for its drop-down search model, so the header filter and the
                        // advanced-search dialog offer the same choices.
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.BudgetMode));
                        columnType = new MSearchColumnType(column, FilterEnum.下拉, EnumFilterManager.BudgetMode, "", "", true);
                        break;
                    case "vmarketinggoal":
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.MarketingGoal));
                        columnType = new MSearchColumnType(column, FilterEnum.下拉, EnumFilterManager.MarketingGoal, "", "", true);
                        break;
                    case "vmarketingscene":
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.MarketingScene));
                        columnType = new MSearchColumnType(column, FilterEnum.下拉, EnumFilterManager.MarketingScene, "", "", true);
                        break;
                    case "vstatus":
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterEnum(EnumFilterManager.GroupStatus));
                        columnType = new MSearchColumnType(column, FilterEnum.下拉, EnumFilterManager.GroupStatus, "", "", true);
                        break;
                    case "campaignid":
                        // campaignid is numeric, so both the column filter and the search model
                        // use digit filtering rather than text.
                        dataColumn = new ExGridDataColumn(column, false, true, new ExGridDataFilterDigit());
                        columnType = new MSearchColumnType(column, FilterEnum.数字, null, "", "", true);
                        break;
                    default:
                        // The title suffix depends on how the column name ends. For example, a
                        // column named cost_yuan gets GlobalConfig.CoinUnit appended to its title.
                        // A name ending in _yuanfen does not end with _yuan, so it reaches the
                        // second branch and gets CoinAmountUnit. A name ending in _bizi gets
                        // CoinRatioUnit, and any other name keeps its plain Title.
                        string columnNameShow = column.Title;
                        if (column.Name.EndsWith("_yuan"))
                        {
                            columnNameShow += GlobalConfig.CoinUnit;
                        }
                        else if (column.Name.EndsWith("_yuanfen"))
                        {
                            columnNameShow += GlobalConfig.CoinAmountUnit;
                        }
                        else if (column.Name.EndsWith("_bizi"))
                        {
                            columnNameShow += GlobalConfig.CoinRatioUnit;
                        }
                        // The suffixed title goes to both the grid column and the search model, so
                        // the header and the advanced-search dialog show the same text. These
                        // default columns use the shorter MSearchColumnType overload.
                        dataColumn = new ExGridDataColumn(column, columnNameShow, false, true, new ExGridDataFilterDigit());
                        columnType = new MSearchColumnType(column, FilterEnum.数字, null, columnNameShow);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failure is reported only through the log; callers detect it by the null outputs.
                dataColumn = null;
                columnType = null;
                LogHelper.LogError("CreateColumn", ex);
            }
        }
        /// <summary>
        /// 创建SQL命令
        /// </summary>
        /// <returns></returns>
        private Command CreateCommand()
        {
            // Selects every BGroup.DisplayColumn value and left-joins GroupReportStatis on
            // GroupId, so a group with no statistics row still appears, with null report values.
            Command sqlCommand = Data.V3.QianChuan.Group.Select(BGroup.DisplayColumn.Values.ToArray());
            sqlCommand.LeftJoin(Data.V3.QianChuan.Group, Data.V3.QianChuan.GroupReportStatis, new ColumnPair(Data.V3.QianChuan.Group.GroupId, Data.V3.QianChuan.GroupReportStatis.GroupId));
            return sqlCommand;
        }
        /// <summary>
        /// 事件注册
        /// </summary>
        private void IniEvent()
        {
            // Wires the five toolbar buttons, gives the grid its two data callbacks, hooks the
            // three tracking events and sets up the template combo box, then starts loading the
            // saved templates.
            this.Button_Add.Click += Button_Add_Click;
            this.Button_Delete.Click += Button_Delete_Click;
            this.Button_BudgetSet.Click += Button_BudgetSet_Click;
            this.Button_PauseSet.Click += Button_PauseSet_Click;
            this.Button_Export.Click += Button_Export_Click;

            // Both callbacks go through CreatbrilaViaIndex, so the tree selection and the grid's
            // condition shape every load. GetData also reads rows from SearchCacheInstance, which
            // Init has already created.
            this.JwDataGrid_Campaign.GetSearchIndex = GetSearchIndex;
            this.JwDataGrid_Campaign.LoadData = GetData;

            // Adding the integer appends its digits to module_name, which gives a string key for
            // this grid's search box.
            this.JwDataGrid_Campaign.SearchUnique = module_name + 308;
            this.JwDataGrid_Campaign.SearchWatermark = "输入层级ID";

            this.JwDataGrid_Campaign.TrackingTextSearchEvent += JwDataGrid_Campaign_TrackingTextSearchEvent;
            this.JwDataGrid_Campaign.TrackingSortChangedEvent += JwDataGrid_Campaign_TrackingSortChangedEvent;
            this.JwDataGrid_Campaign.TrackingFilterEvent += JwDataGrid_Campaign_TrackingFilterEvent;

            // The items are MAdvSearchTemplateItem objects loaded by AdvSearchManager. UUID
            // identifies a template and TemplateName is the text the user sees.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";

            // A choice is handled on the mouse-down of an item's border, which is why the handler
            // reads the template from a Border's Tag.
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_SelectionChanged;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Called after the value and display paths are set, so the items show their
            // TemplateName once ItemsSource arrives from the background load.
            this.LoadAdvSearch();
        }

        /// <summary>
        /// 编辑高级搜索可见模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The edit button carries its template in Tag. Any other sender or tag is ignored.
                if (!(sender is Button button)) return;
                if (!(button.Tag is MAdvSearchTemplateItem item)) return;
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Passes the template being edited and ClickEditTemplate as the callback, so
                // saving reloads the list and applies the edited conditions to the grid.
                moduleAdvSearch.IniAdvSearch(module_name, ListSearchColumnType, this.ClickEditTemplate, item);
                ShellWindow.PopupShowDialog("高级搜索模板", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.LogError(module_name + "JwComboBoxSearch_AdvSearch_ButtonEditClick", ex);
            }
        }
        /// <summary>
        /// 编辑高级搜索可见模板
        /// </summary>
        /// <param name="item"></param>
        private void ClickEditTemplate(MAdvSearchTemplateItem item)
        {
            //刷新模板
            this.LoadAdvSearch();
            // The templates are reloaded even when item is null, so the combo box shows whatever
            // the dialog saved, but only a non-null item is applied. Unlike the selection handler,
            // an item whose conditions produce no WHERE clause is still passed to
            // SetFilterCustomWhere.
            if (item == null)
            {
                return;
            }
            WhereBuilder columnWhereBuilder = GetFilterWhereBuilder(item.Conditions);
            // The grid filter is labelled with 广告组 and the template name, then RefreshData reloads
            // the grid.
            this.JwDataGrid_Campaign.SetFilterCustomWhere("广告组", item.TemplateName, columnWhereBuilder);
            this.RefreshData();
        }
        /// <summary>
        /// 获取高级搜索筛选条件命令
        /// </summary>
        /// <param name="Conditions"></param>
        /// <returns></returns>
        private WhereBuilder GetFilterWhereBuilder(List<MAdvSearchColumnCondition> Conditions)
        {
            // AdvSearchManager.FilterValue turns each condition into its own builder, and only
            // builders with at least one clause are ANDed in. Null or empty Conditions return the
            // new builder untouched. For example, three conditions of which one yields no clause
            // produce an AND of the other two.
            WhereBuilder whereBuilder = new WhereBuilder();
            if (Conditions == null || Conditions.Count <= 0)
            {
                return whereBuilder;
            }
            foreach (var itemFilterValue in Conditions)
            {
                WhereBuilder columnWhereBuilder = AdvSearchManager.FilterValue(itemFilterValue.Column, itemFilterValue.Filter);
                if (columnWhereBuilder.WhereCount > 0)
                {
                    whereBuilder.And(columnWhereBuilder);
                }
            }
            return whereBuilder;
        }
        /// <summary>
        /// 删除高级搜索可见模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!(sender is Button button)) return;
                if (!(button.Tag is MAdvSearchTemplateItem item)) return;
                // Deletes only after the user answers Yes to a prompt that names the template.
                if (JwMessageBox.Show("确定删除模板“" + item.TemplateName + "”吗？", "确定", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes) return;

                var searchTemplates = AdvSearchManager.GetSearchTemplates(module_name, User.UserId, Data.V3.QianChuan.DataBase);
                MAdvSearchTemplateItem finditem = null;
                // Matches on UUID rather than by reference, because the button's item and the
                // freshly loaded list are separate objects. If nothing matches, the unchanged list
                // is saved back.
                foreach (var item1 in searchTemplates)
                {
                    if (item.UUID == item1.UUID)
                    {
                        finditem = item1;
                        break;
                    }
                }
                if (finditem != null)
                {
                    searchTemplates.Remove(finditem);
                }
                AdvSearchManager.SaveTemplates(module_name, User.UserId, searchTemplates);
                // Reloads the list from storage so the combo box drops the deleted template.
                LoadAdvSearch();

            }
            catch (Exception ex)
            {
                LogHelper.LogError(module_name + "JwComboBoxSearch_AdvSearch_ButtonDeleteClick", ex);
            }
        }
        /// <summary>
        /// 新建高级搜索模板
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleAdvSearch = new ModuleAdvSearch();
                // Passes a null item where the edit path passes the template being edited.
                // ClickEditTemplate then reloads the list and applies whatever was saved.
                moduleAdvSearch.IniAdvSearch(module_name, ListSearchColumnType, this.ClickEditTemplate, null);
                ShellWindow.PopupShowDialog("高级搜索模板", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                LogHelper.LogError(module_name + "JwComboBoxSearch_AdvSearch_ButtonAddClick", ex);
            }
        }
        /// <summary>
        /// 高级搜索可见模板切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwComboBoxSearch_AdvSearch_SelectionChanged(object sender, RoutedEventArgs e)
        {
            // Applies the chosen template only if it yields at least one WHERE clause. A template
            // with no usable conditions leaves the current filter and data unchanged.
            MAdvSearchTemplateItem item = null;
            if (sender is Border border)
            {
                item = border.Tag as MAdvSearchTemplateItem;
            }
            if (item == null) return;
            WhereBuilder whereBuilder = GetFilterWhereBuilder(item.Conditions);
            if (whereBuilder.WhereCount <= 0) return;
            this.JwDataGrid_Campaign.SetFilterCustomWhere("广告组", item.TemplateName, whereBuilder);
            this.RefreshData();
        }
        /// <summary>
        /// 加载高级搜索栏模板
        /// </summary>
        private void LoadAdvSearch()
        {
            // Reads the user's templates for module_name on a pool thread and assigns ItemsSource
            // on the control's thread with BeginInvoke, so callers return before the combo box
            // updates. Each call replaces ItemsSource with a freshly loaded list.
            ThreadPoolHelper.Work(() =>
            {
                var searchTemplates = AdvSearchManager.GetSearchTemplates(module_name, User.UserId, Data.V3.QianChuan.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = searchTemplates;
                }, this);

            }, "");
        }

        /// <summary>
        /// 点击搜索栏按钮
        /// </summary>
        /// <param name="sender"></param>
        private void JwDataGrid_Campaign_TrackingTextSearchEvent(object sender)
        {
            try
            {
                // The tracking call is asynchronous and wrapped in try/catch, so a tracking
                // failure is only logged and never stops the search.
                TrackingManager.ClickAsync(ETrackCode.调整数据表, 2001000, "关键词搜索", "广告组");
            }
            catch (Exception ex)
            {
                LogHelper.LogError("JwDataGrid_Campaign_TrackingTextSearchEvent", ex);
            }
        }
        /// <summary>
        /// 点击表格排序按钮
        /// </summary>
        /// <param name="sender"></param>
        private void JwDataGrid_Campaign_TrackingSortChangedEvent(object sender)
        {
            try
            {
                // Only a JwDataGridColumnSort sender supplies the sorted column name for the
                // tracking label; any other sender is ignored.
                if (!(sender is JwDataGridColumnSort jwDataGridColumnSort))
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.调整数据表, 2003000, "广告组排序" + jwDataGridColumnSort.ColumnSortName, "广告组");
            }
            catch (Exception ex)
            {
                LogHelper.LogError("JwDataGrid_Campaign_TrackingSortChangedEvent", ex);
            }
        }
        /// <summary>
        /// 列筛选组件点击筛选项
        /// </summary>
        /// <param name="sender"></param>
        private void JwDataGrid_Campaign_TrackingFilterEvent(object sender)
        {
            try
            {
                // Only an ExGridDataColumn sender supplies the filtered column's name for the
                // tracking label; any other sender is ignored.
                if (!(sender is ExGridDataColumn exColumn))
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.调整数据表, 2002000, "广告组过滤" + exColumn.ColumnName, "广告组");
            }
            catch (Exception ex)
            {
                LogHelper.LogError("JwDataGrid_Campaign_TrackingFilterEvent", ex);
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        internal void Button_Refresh_Click()
        {
            // Does the same as RefreshData, exposed as internal for callers inside the assembly.
            this.JwDataGrid_Campaign.ToRefreshData();
        }

        #endregion

        #region 导出

        /// <summary>
        /// 导出明细数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tracking call runs before the selection check, so it is recorded even when
                // nothing is selected.
                TrackingManager.ClickAsync(ETrackCode.广告组, 1012000, "广告组点击“导出”", "广告组");
                List<SelectedIndex<long>> items = GetSelectedItems();
                if (items == null || items.Count == 0)
                {
                    MessageHelper.Show("请先选择广告组！");
                    return;
                }
                // count is the total number of selected groups across all accounts. For example,
                // two accounts with 3 and 2 selected groups give 5.
                int count = 0;
                foreach (var item in items)
                {
                    count += item.keys.Count();
                }
                // GetDisplayValue is passed as the per-cell formatter for the
                // BGroup.ColumnsReportDetails columns.
                ExportHelper.ExportDetails(items, BGroup.ColumnsReportDetails, count, "广告组", 2, GetDisplayValue);
            }
            catch (Exception ex)
            {
                LogHelper.LogError("Button_Export_Click", ex);
            }
        }
        /// <summary>
        /// 获取明细带入的列值
        /// </summary>
        /// <param name="dataReaderItem"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private object GetDisplayValue(DataReaderItem dataReaderItem, SqlColumn column)
        {
            // Formats one exported cell from the raw reader value cast to string. A null value
            // becomes GlobalConfig.CoinUnitDefault before any per-column rule runs.
            string networkValue = (string)dataReaderItem[column];
            if (networkValue == null)
                return GlobalConfig.CoinUnitDefault;

            switch (column.Name?.ToLower())
            {
                case "statisdate":
                    // statisdate holds a day number, which DateTimeHelper turns into a date
                    // printed as yyyy-MM-dd.
                    return DateTimeHelper.GetDateTimeByDay(MyConvert.ToInt(networkValue)).ToString("yyyy-MM-dd");
                case "campaignid":
                    // A campaignid of 0 is exported as the fixed text 新建推广计划 instead of the
                    // number; any other id is exported as it is.
                    if (networkValue.ToString() == "0")
                    {
                        return "新建推广计划";
                    }
                    return networkValue;
                case "statisdate_yuan":
                    // Positive amounts are printed with two decimals, and zero or negative amounts
                    // become 0. For example, 3.456 gives 3.46 and -2 gives 0.
                    double yuan = MyConvert.ToDouble(networkValue);
                    if (yuan > 0)
                        return yuan.ToString("F2");
                    return "0";
                case "vbudgetmode":
                    // The enum columns hold integers and are exported as their descriptions
                    // through ToDesc.
                    return ((EBudgetType)MyConvert.ToInt(networkValue)).ToDesc();
                case "vstatus":
                    return ((EGroupStatus)MyConvert.ToInt(networkValue)).ToDesc();
                case "vmarketingscene":
                    return ((EMarketingScene)MyConvert.ToInt(networkValue)).ToDesc();
                case "vmarketinggoal":
                    return ((EMarketingGoal)MyConvert.ToInt(networkValue)).ToDesc();
                default:
                    // The order of checks matters. Names listed in ExportHelper.DicRateName are
                    // formatted as percentages before the FLOAT type check, so a float rate column
                    // gets a percent sign. Other floats get two decimals, other non-empty text is
                    // wrapped in tab characters, and empty text falls back to CoinUnitDefault.
                    if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return GetRateValue(networkValue);
                    }
                    else if (column.Column.Type == Data.V3.DataType.FLOAT)
                        return ((double)(dataReaderItem[column])).ToString("F2");
                    else if (!string.IsNullOrEmpty(networkValue.ToString()))
                        return "\t" + networkValue + "\t";
                    return GlobalConfig.CoinUnitDefault;
            }
        }
        /// <summary>
        /// 获取比率数值
        /// </summary>
        /// <param name="networkValue"></param>
        /// <returns></returns>
        private string GetRateValue(object networkValue)
        {
            // The value is not multiplied by 100. For example, 12.3 gives 12.30% and 0.5 gives
            // 0.50%.
            return MyConvert.ToDouble(networkValue).ToString("F2") + "%";
        }

        #endregion

        #region 数据表接口

        /// <summary>
        /// 表格加载数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            // Returns only the per-account indexes. GetData builds the same indexes and then reads
            // rows for them.
            return CreatbrilaViaIndex(condition);
        }
        /// <summary>
        /// 表格加载数据
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        private IJwDataGridItem[] GetData(ExGridDataCondition condition)
        {
            // Builds the indexes again on each call, which also sets SearchCacheInstance.Sort,
            // then reads GroupItem rows for those indexes from the cache.
            IJwDataGridItem[] datas = this.SearchCacheInstance.GetIndexs<GroupItem>(CreatbrilaViaIndex(condition));

            return datas;
        }
        /// <summary>
        /// 创建索引
        /// </summary>
        /// <returns></returns>
        private SearchIndex[] CreatbrilaViaIndex(ExGridDataCondition condition)
        {
            try
            {
                // Produces one SearchIndex per selected tree account, so an empty SelectTreeItems
                // yields an empty array.
                List<SearchIndex> searchIndexs = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex searchIndex = new SearchIndex();
                    // The account id decides which database index that account's rows are read
                    // from.
                    searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);

                    List<long> ids = new List<long>();
                    // Group ids from FirstLevelIds and HalfFirstLevelIds are merged. When both are
                    // null or empty, the account is not limited to specific groups. For example,
                    // FirstLevelIds 1,2 and HalfFirstLevelIds 3 give a GroupId match against
                    // 1,2,3, which is then ANDed with the grid condition.
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        ids.AddRange(item.FirstLevelIds);
                    }
                    if (item.HalfFirstLevelIds != null && item.HalfFirstLevelIds.Count > 0)
                    {
                        ids.AddRange(item.HalfFirstLevelIds);
                    }
                    if (ids != null && ids.Count > 0)
                    {
                        // 每次都新建一个对象，避免引用冲突
                        searchIndex.Where = Data.V3.QianChuan.GroupList.GroupId == ids.ToArray();
                    }

                    // 保证不为空，避免空引用错误
                    if (searchIndex.Where == null)
                    {
                        searchIndex.Where = condition.Where;
                    }
                    else
                    {
                        searchIndex.Where.And(condition.Where);
                    }
                    searchIndexs.Add(searchIndex);
                    // Called once per account index with GroupReportStatis, the same table that
                    // CreateCommand joins.
                    DBKeyHelper.ReportStatis(Data.V3.QianChuan.GroupReportStatis, searchIndex.Index);
                }
                // The grid's sort is pushed into the cache here as a side effect, so any call that
                // builds indexes also sets the cache's ordering.
                this.SearchCacheInstance.Sort = condition.Sort;
                return searchIndexs.ToArray();
            }
            catch (Exception ex)
            {
                // On any exception, the error is logged and null is returned instead of an array.
                LogHelper.LogError("CreatbrilaViaIndex", ex);
                return null;
            }
        }
        /// <summary>
        /// 从缓存获取数据
        /// </summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        private GroupItem[] GetItems(SearchCache cache)
        {
            try
            {
                // Reads the GroupItem rows of the given cache without passing indexes. Errors are
                // logged and give null.
                return cache.GetIndexs<GroupItem>();
            }
            catch (Exception ex)
            {
                LogHelper.LogError("CreatbrilaViaIndex", ex);
                return null;
            }
        }
        /// <summary>
        /// 获取选择的实例列表
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetSelectedItems()
        {
            // Turns the grid's selected keys into one SelectedIndex per platform and account, each
            // carrying that account's group ids and 0 as the last argument. On error, the list
            // built so far is returned, so the result may be empty but is never null.
            List<SelectedIndex<long>> sourceItems = new List<SelectedIndex<long>>();

            try
            {
                var keys = this.JwDataGrid_Campaign.GetSelectedKeys();
                var ItemDic = SplitKeysByAccountId(keys);
                foreach (var planKeyList in ItemDic)
                {
                    foreach (var keys1 in planKeyList.Value)
                    {
                        sourceItems.Add(new SelectedIndex<long>(planKeyList.Key, keys1.Key, keys1.Value, 0));
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("GetSelectedItems", ex);
            }
            return sourceItems;
        }
        /// <summary>
        /// 分割账户
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        private Dictionary<int, Dictionary<long, List<long>>> SplitKeysByAccountId(List<SearchKey> keys)
        {
            // Groups keys by DBIndex.Plat and then by DBIndex.ID, parsing the first Key element as
            // a long group id. For example, keys (plat 1, account 100, 5), (1, 100, 7) and (1,
            // 200, 9) give {1: {100: [5, 7], 200: [9]}}, which GetSelectedItems turns into two
            // SelectedIndex entries.
            Dictionary<int, Dictionary<long, List<long>>> ItemDic = new Dictionary<int, Dictionary<long, List<long>>>();
            var itemSearchKeys = keys.ToArray();
            if (itemSearchKeys == null || itemSearchKeys.Length == 0)
            {
                return ItemDic;
            }
            foreach (var item in itemSearchKeys)
            {
                int plat = item.DBIndex.Plat;
                long accountId = item.DBIndex.ID;
                long key = MyConvert.ToLong((string)item.Key[0], 0);
                if (!ItemDic.ContainsKey(plat))
                {
                    ItemDic[plat] = new Dictionary<long, List<long>>();
                }
                if (!ItemDic[plat].ContainsKey(accountId))
                {
                    ItemDic[plat][accountId] = new List<long>();
                }
                // Duplicate keys are kept, because each account's ids are collected in a list
                // rather than a set.
                ItemDic[plat][accountId].Add(key);
            }
            return ItemDic;
        }
        /// <summary>
        /// 获取选择的单条实例
        /// </summary>
        /// <returns></returns>
        private GroupItem GetSelectedItem()
        {
            // Returns an item only when exactly one row is selected. With none or several selected
            // it returns null: the budget and pause handlers then skip the prefill, and the name
            // edit aborts.
            List<SearchKey> keys = this.JwDataGrid_Campaign.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
            {
                return null;
            }
            return keys[0] as GroupItem;
        }

        #endregion

        #region 创建广告组


        /// <summary>
        /// 点击创建广告组
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            // Requires UPDATE permission before anything else, including the tracking call.
            if (!AuthorityManager.Perform(EPermissionOper.UPDATE))
            {
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.广告组, 1013000, "广告组点击“创建广告组”", "广告组");

            var item = new GroupCreateControl();
            List<AccItem> accItems = new List<AccItem>();
            foreach (var treeItem in SelectTreeItems)
            {
                // Compares Aid with accId as text; tree accounts missing from
                // AppConfig.AccountList are left out of the dialog.
                AccItem accItem = AppConfig.AccountList.Find(r => r.Aid == treeItem.accId.ToString());
                if (accItem != null)
                {
                    accItems.Add(accItem);
                }
            }
            item.SetAccountItems(accItems);

            // ClickSubmitAdd runs when the dialog submits, and the grid is refreshed only when
            // PopupShowDialog reports success.
            item.ClickSubmit += this.ClickSubmitAdd;

            if (ShellWindow.PopupShowDialog("创建广告组", item, Window.GetWindow(this)))
            {
                this.RefreshData();
            }
        }

        /// <summary>
        /// 提交创建广告组
        /// </summary>
        /// <returns></returns>
        private IResult ClickSubmitAdd(UserControlPopup.ButtonType buttonType, object obj)
        {
            // Each SelectedIndex from the dialog becomes one Progress job for its account, adding
            // that account's GroupEdit list in a single Group.Add call.
            TrackingManager.ClickAsync(ETrackCode.广告组, 1013001, "广告组点击确定“创建广告组”", "广告组");

            GroupCreateControl createControl = (GroupCreateControl)obj;
            List<SelectedIndex<GroupEdit>> itemAdd = createControl.Result.Data;

            IResult result = DoWork<GroupEdit>(() =>
            {
                return itemAdd;
            }, (item) =>
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction += (p, parent) =>
                {
                    // On SUCCESS, waits one second and then lists each new group by its id for its
                    // own account, passing true as the last argument. Any other status instead
                    // writes one log row per failure with platform, account, group name, code and
                    // message.
                    ReturnArray<GroupInfo> animated = Group.Add(item.accId, item.keys.ToArray());
                    if (animated.Status == EStatus.SUCCESS)
                    {
                        Thread.Sleep(1000);
                        foreach (var ttAnimatedcreatives in animated.Datas)
                        {
                            GroupList creativeEditor = new GroupList();
                            creativeEditor.Ids = new long[] { (long)ttAnimatedcreatives.GroupId };
                            Group.List((long)ttAnimatedcreatives.AccountId, creativeEditor, true);
                        }
                    }
                    //写日志
                    if (animated.Status != EStatus.SUCCESS)
                    {
                        foreach (var fail in animated.Fails)
                        {
                            string column4 = EnumExtensions.ToDesc(EPlatform.巨量千川);
                            string column5 = item.accId.ToString();
                            // fail.GetItem is given the submitted GroupEdit list, and the
                            // GroupName of the item it returns is logged.
                            string column6 = fail.GetItem(item.keys).GroupName;
                            string column7 = fail.Code.ToString();
                            string column8 = fail.Message;
                            sp.WriteLog(new string[] { column4, column5, column6, column7, column8 });
                        }
                    }
                    // Complete is returned even after failures, which are reported only through
                    // the log rows.
                    return ProgressState.Complete;
                };
                return sp;
            });
            // On success, the tree is told to reload each affected account with an empty key list.
            // This runs on a pool thread so the method returns without waiting for listeners, and
            // the dialog's own Result is returned instead of DoWork's.
            if (result.State == InvokeState.Success)
            {
                ThreadPoolHelper.Work(() =>
                {
                    List<SelectedIndex<long>> sourceItems = new List<SelectedIndex<long>>();
                    foreach (var planKeyList in itemAdd)
                    {
                        sourceItems.Add(new SelectedIndex<long>((int)EPlatform.巨量千川, planKeyList.accId, new List<long>(), 0));
                    }
                    ReloadTreeGroupEvent?.Invoke(sourceItems);
                }, "");

                return createControl.Result;
            }
            return result;
        }

        #endregion

        #region 广告组修改预算

        /// <summary>
        /// 点击批量设为预算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_BudgetSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Requires UPDATE permission and at least one selected row before the dialog
                // opens.
                if (!AuthorityManager.Perform(EPermissionOper.UPDATE))
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.广告组, 1002000, "广告组点击“批量设为预算”", "广告组");

                if (this.JwDataGrid_Campaign.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择广告组！");
                    return;
                }

                string module_name = "编辑广告组预算";
                string descText = "广告组预算：";
                double budget = -1;

                GroupItem groupItem = this.GetSelectedItem();
                var item = new ModuleBid() { DescText = descText, Width = 200, Height = 65 };
                // With exactly one row selected and a positive vbudget, that budget is prefilled
                // and the label reads 批量修改预算. Otherwise -1 is passed and the label reads 批量设置预算.
                if (groupItem != null && groupItem.vbudget > 0)
                {
                    budget = groupItem.vbudget;
                    item.ItemsText = "批量修改预算";
                }
                else
                {
                    item.ItemsText = "批量设置预算";
                }
                // These bounds, 300 and 9999999.99, are handed to the budget dialog.
                item._MinPrice = 300;
                item._MaxPrice = 9999999.99;

                item.ClickSubmit += this.ClickSubmitBudget;
                item.SetShow(this.JwDataGrid_Campaign.SelectedCount, budget);
                item.DescTextShow(new EEditPriceType[] { EEditPriceType.预算 });
                ShellWindow.PopupShowDialog(module_name, item, Window.GetWindow(this));
                // The grid is reloaded after the dialog closes, whether it was submitted or
                // cancelled.
                this.ReloadGrid();
            }
            catch (Exception ex)
            {
                LogHelper.LogError("Button_BidSet_Click", ex);
            }
        }
        /// <summary>
        /// 提交修改预算
        /// </summary>
        /// <returns></returns>
        private IResult ClickSubmitBudget(UserControlPopup.ButtonType buttonType, object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.广告组, 1002001, "广告组点击确定“批量设为预算”", "广告组");

            ModuleBid bidEditor = (ModuleBid)obj;
            MEditPriceItem itemPrice = bidEditor.Result.Data;
            EBudgetType budgetType = EBudgetType.不限预算;
            // A price type of 预算 selects 自定义预算, and any other type selects 不限预算.
            if (itemPrice.Type == EEditPriceType.预算)
            {
                budgetType = EBudgetType.自定义预算;
            }
            else
            {
                budgetType = EBudgetType.不限预算;
            }
            IResult result = DoWork<long>(GetSelectedItems, (item) =>
            {
                // With a count of 1, each batch from SplitByCount holds a single group, so every
                // selected group gets its own Progress and its own Group.Edit call. For example,
                // three groups in one account give three jobs with one GroupEdit each.
                int len = 1;
                var itemKeys = ListSplitHelper<long>.SplitByCount(item.keys, len);
                List<IProgress> progresses = new List<IProgress>();
                foreach (var itemKey in itemKeys)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    // itemsBids is created once per batch, outside the job delegate, and is filled
                    // when the job starts.
                    var itemsBids = new List<GroupEdit>();
                    sp.StartRunFunction += (p, parent) =>
                    {
                        foreach (var key in itemKey)
                        {
                            GroupEdit editor = new GroupEdit();
                            editor.AccountId = item.accId;
                            editor.GroupId = key;
                            // A value of zero or less sends a null Budget, so only a positive
                            // amount is submitted.
                            editor.Budget = itemPrice.Value <= 0 ? null : itemPrice.Value;
                            editor.BudgetMode = budgetType;
                            itemsBids.Add(editor);
                        }
                        var animated = Group.Edit(item.accId, itemsBids.ToArray());
                        //写日志
                        if (animated.Status != EStatus.SUCCESS)
                        {
                            foreach (var fail in animated.Fails)
                            {
                                string column4 = EnumExtensions.ToDesc(EPlatform.巨量千川);
                                string column5 = item.accId.ToString();
                                string column6 = fail.GetItem(item.keys).ToString();
                                string column7 = fail.Code.ToString();
                                string column8 = fail.Message.ToString();
                                sp.WriteLog(new string[] { column4, column5, column6, column7, column8 });
                            }
                        }
                        return ProgressState.Complete;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            });
            // On success the dialog's own Result is returned; otherwise DoWork's result is passed
            // back.
            if (result.State == InvokeState.Success)
            {
                return bidEditor.Result;
            }
            return result;
        }

        #endregion

        #region 广告组批量暂停

        /// <summary>
        /// 点击批量暂停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_PauseSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Requires UPDATE permission before tracking and before the selection is read.
                if (!AuthorityManager.Perform(EPermissionOper.UPDATE))
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.广告组, 1003000, "广告组点击“批量暂停投放”", "广告组");

                // The selection is captured before the dialog opens so the same accounts can be
                // sent to ReloadTreeGroupEvent afterwards.
                var sourceItems = this.GetSelectedItems();
                if (this.JwDataGrid_Campaign.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请先选择广告组！");
                    return;
                }

                string module_name = "批量暂停投放";
                int Value = 0;

                // A single selected row's vstatus is passed as the dialog's starting value.
                // Otherwise 0 is used.
                GroupItem adverItem = this.GetSelectedItem();
                if (adverItem != null)
                {
                    Value = adverItem.vstatus;
                }
                var item = new ModulePause();
                item.ClickSubmit += this.ClickSubmitStatus;
                item.SetShow(this.JwDataGrid_Campaign.SelectedCount);
                item.SetValue(Value);
                // Only a successful dialog triggers the tree reload, on a pool thread, and the
                // grid refresh.
                if (ShellWindow.PopupShowDialog(module_name, item, Window.GetWindow(this)))
                {
                    ThreadPoolHelper.Work(() =>
                    {
                        ReloadTreeGroupEvent?.Invoke(sourceItems);
                    }, "");
                    this.RefreshData();
                }
            }
            catch (Exception ex)
            {
                LogHelper.LogError("Button_PauseSet_Click", ex);
            }
        }
        /// <summary>
        /// 提交广告组暂停状态
        /// </summary>
        /// <returns></returns>
        private IResult ClickSubmitStatus(UserControlPopup.ButtonType buttonType, object obj)
        {
            TrackingManager.ClickAsync(ETrackCode.广告组, 1003001, "广告组点击确定“批量暂停投放”", "广告组");

            ModulePause sd = (ModulePause)obj;
            //变更开关，需要选择是什么开关的设置动作
            int Value = sd.Result.Data;
            // The dialog's value 1 maps to DISABLE, and every other value maps to ENABLE.
            EGroupStatus status = EGroupStatus.ENABLE;
            if (Value == 1)
            {
                status = EGroupStatus.DISABLE;
            }
            else
            {
                status = EGroupStatus.ENABLE;
            }
            // idx is shared by every account's job, so progress values keep counting across
            // accounts instead of restarting at 1 for each one.
            int idx = 1;
            IResult result = DoWork<long>(GetSelectedItems, (item) =>
            {
                // Batches are sized from OperManager.GetQuantityLimit for the item's platform. All
                // batches of one account run in a single Progress job, with one EditPaused call
                // per batch.
                int len = OperManager.GetQuantityLimit((QuaveNor.EPlatform)item.plat, EMaterialType.DPA广告组, EOperationType.更新广告);
                var itemKeys = ListSplitHelper<long>.SplitByCount(item.keys, len);
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction += (p, parent) =>
                {
                    foreach (var itemKey in itemKeys)
                    {
                        var animated = Group.EditPaused(item.accId, status, itemKey.ToArray());
                        // A SUCCESS status can still carry per-item Errors; each is logged with an
                        // empty group column and ERROR_FAIL as its code. A non-success status logs
                        // its Fails along with the group instead.
                        if (animated.Status == EStatus.SUCCESS)
                        {
                            foreach (var fail in animated.Datas)
                            {
                                if (fail.Errors != null && fail.Errors.Count > 0)
                                {
                                    foreach (var error in fail.Errors)
                                    {
                                        sp.WriteLog(
                                            new string[] { EnumExtensions.ToDesc(EPlatform.巨量千川), item.accId.ToString(), string.Empty, ((int)EStatus.ERROR_FAIL).ToString(), error.Message });
                                    }
                                }
                            }
                        }
                        //写日志
                        if (animated.Status != EStatus.SUCCESS)
                        {
                            foreach (var fail in animated.Fails)
                            {
                                sp.WriteLog(
                                    new string[] { EnumExtensions.ToDesc(EPlatform.巨量千川), item.accId.ToString(), fail.GetItem(item.keys).ToString(), fail.Code.ToString(), fail.Message });
                            }
                        }
                        // Advances the shared progress counter once per batch, not once per group.
                        p.SetValue(idx++);
                    }
                    return ProgressState.Complete;
                };
                return new List<IProgress> { sp };
            });
            if (result.State == InvokeState.Success)
            {
                return sd.Result;
            }
            return result;
        }

        #endregion

        #region 广告组批量删除

        /// <summary>
        /// 点击批量删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            // Requires UPDATE permission and a selection, then an OK confirmation that states how
            // many groups will be deleted.
            if (!AuthorityManager.Perform(EPermissionOper.UPDATE))
            {
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.广告组, 1008000, "广告组点击“删除广告组”", "广告组");

            this.GetSelectedItems();
            if (this.JwDataGrid_Campaign.SelectedCount <= 0)
            {
                JwMessageBox.Show("请先选择广告组！");
                return;
            }
            if (JwMessageBox.Show("确定要删除" + this.JwDataGrid_Campaign.SelectedCount.ToString() + "个广告组吗？", "确认", JwMessageBoxButton.OKCancel) != MessageBoxResult.OK)
            {
                return;
            }

            int idx = 1;
            // Deletion goes through EditPaused with status DELETE, using the same batching and
            // logging as the pause submit.
            EGroupStatus status = EGroupStatus.DELETE;
            this.DoWork<long>(this.GetSelectedItems, (item) =>
            {
                int len = OperManager.GetQuantityLimit((QuaveNor.EPlatform)item.plat, EMaterialType.DPA广告组, EOperationType.更新广告);
                var itemKeys = ListSplitHelper<long>.SplitByCount(item.keys, len);
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction += (p, parent) =>
                {
                    foreach (var itemKey in itemKeys)
                    {
                        var animated = Group.EditPaused(item.accId, status, itemKey.ToArray());
                        if (animated.Status == EStatus.SUCCESS)
                        {
                            foreach (var fail in animated.Datas)
                            {
                                if (fail.Errors != null && fail.Errors.Count > 0)
                                {
                                    foreach (var error in fail.Errors)
                                    {
                                        sp.WriteLog(
                                            new string[] { EnumExtensions.ToDesc(EPlatform.巨量千川), item.accId.ToString(), string.Empty, ((int)EStatus.ERROR_FAIL).ToString(), error.Message });
                                    }
                                }
                            }
                        }
                        //写日志
                        if (animated.Status != EStatus.SUCCESS)
                        {
                            foreach (var fail in animated.Fails)
                            {
                                sp.WriteLog(
                                    new string[] { EnumExtensions.ToDesc(EPlatform.巨量千川), item.accId.ToString(), fail.GetItem(item.keys).ToString(), fail.Code.ToString(), fail.Message });
                            }
                        }
                        p.SetValue(idx++);
                    }
                    return ProgressState.Complete;
                };
                return new List<IProgress> { sp };
            });
            // After DoWork, the confirmation tracking call and a grid refresh follow.
            TrackingManager.ClickAsync(ETrackCode.广告组, 1008001, "广告组点击确定“删除广告组”", "广告组");
            this.RefreshData();
            // The tree reload reads the selection again on a pool thread before raising
            // ReloadTreeGroupEvent.
            ThreadPoolHelper.Work(() =>
            {
                List<SelectedIndex<long>> sourceItems = this.GetSelectedItems();
                ReloadTreeGroupEvent?.Invoke(sourceItems);
            }, "");
        }

        #endregion

        #region 广告组名称编辑

        /// <summary>
        /// 编辑广告组名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_NameEdit_Click(object sender, RoutedEventArgs e)
        {
            // Requires UPDATE permission and a selection. GetSelectedItem then limits the edit to
            // exactly one row, whose account, id, budget mode, name and budget seed the dialog.
            if (!AuthorityManager.Perform(EPermissionOper.UPDATE))
            {
                return;
            }
            if (this.JwDataGrid_Campaign.SelectedCount <= 0)
            {
                JwMessageBox.Show("请先选择广告组！");
                return;
            }
            TrackingManager.ClickAsync(ETrackCode.广告组, 1014000, "广告组点击“广告组编辑”", "广告组");

            string module_name = "广告组编辑";

            GroupItem item = this.GetSelectedItem();
            if (item == null) return;

            GroupEdit groupEdit = new GroupEdit();
            groupEdit.AccountId = item.accountid;
            groupEdit.GroupId = item.groupid;
            groupEdit.BudgetMode = item.vbudgetmode;
            groupEdit.GroupName = item.groupname;
            groupEdit.Budget = item.vbudget;

            // Wrapped as a one-item list for one account, the shape that SetValue takes and that
            // the submit handler passes to DoWork.
            SelectedIndex<GroupEdit> itemName = new SelectedIndex<GroupEdit>((int)EPlatform.巨量千川, item.accountid, new List<GroupEdit>
            {
                groupEdit
            });
            var control = new GroupEditControl();
            control.ClickSubmit += this.ClickSubmitGroupNameEdit;
            control.SetValue(new List<SelectedIndex<GroupEdit>> { itemName });
            if (ShellWindow.PopupShowDialog(module_name, control, Window.GetWindow(this)))
            {
                this.ReloadGrid();
            }
        }
        /// <summary>
        /// 提交广告组名称编辑
        /// </summary>
        /// <returns></returns>
        private IResult ClickSubmitGroupNameEdit(UserControlPopup.ButtonType buttonType, object obj)
        {
            // Each account's edits go to a single Group.Edit call, and failures are logged as
            // five-column rows.
            TrackingManager.ClickAsync(ETrackCode.广告组, 1014001, "广告组点击确定“广告组编辑”", "广告组");

            GroupEditControl sd = (GroupEditControl)obj;
            List<SelectedIndex<GroupEdit>> groupName = sd.Result.Data;
            IResult result = DoWork<GroupEdit>(() =>
            {
                return groupName;
            }, (item) =>
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction += (p, parent) =>
                {
                    // Exceptions inside the job are logged and turn the job's state into Error
                    // instead of escaping the Progress.
                    try
                    {
                        var animated = Group.Edit(item.accId, item.keys.ToArray());

                        //写日志
                        if (animated.Status != EStatus.SUCCESS)
                        {
                            foreach (var fail in animated.Fails)
                            {
                                string column4 = EnumExtensions.ToDesc(EPlatform.巨量千川);
                                string column5 = item.accId.ToString();
                                string column6 = fail.GetItem(item.keys).ToString();
                                string column7 = fail.Code.ToString();
                                string column8 = fail.Message;
                                sp.WriteLog(new string[] { column4, column5, column6, column7, column8 });
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogHelper.LogError("ClickSubmitGroupNameEdit", ex);
                        return ProgressState.Error;
                    }
                    return ProgressState.Complete;
                };
                return sp;

            });
            // On success, the tree reload reads the current selection on a pool thread, and the
            // dialog's Result is returned.
            if (result.State == InvokeState.Success)
            {
                ThreadPoolHelper.Work(() =>
                {
                    List<SelectedIndex<long>> sourceItems = this.GetSelectedItems();
                    ReloadTreeGroupEvent?.Invoke(sourceItems);
                }, "");
                return sd.Result;
            }
            return result;
        }
        #endregion

        #region Bll

        /// <summary>
        /// 重置数据表列
        /// </summary>
        internal void ResetGridColumns()
        {
            // Rebuilds the columns and the frozen count from the current configuration, keeps the
            // existing cache, passes null for the sort, then refreshes the data.
            try
            {
                int searchIndex;
                List<ExGridDataColumn> ExGridDataColumns = this.GetExGridDataColumns(out searchIndex);
                this.JwDataGrid_Campaign.ResetColumn(this.SearchCacheInstance, ExGridDataColumns, null, searchIndex);
                this.JwDataGrid_Campaign.ToRefreshData();
            }
            catch (Exception ex)
            {
                LogHelper.LogError("ResetGridColumns", ex);
            }
        }
        /// <summary>
        /// 重载
        /// </summary>
        private void ReloadGrid()
        {
            // Uses FreshChontrol, whereas RefreshData and Button_Refresh_Click use ToRefreshData.
            this.JwDataGrid_Campaign.FreshChontrol();
        }
        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            this.JwDataGrid_Campaign.ToRefreshData();
        }
        private void Name_Click(object sender, MouseButtonEventArgs e)
        {
            // Only a double click (ClickCount of 2 or more) raises ClickGroupNameEvent, passing
            // the TextBlock's Tag and its text as the key. Senders that are not a TextBlock are
            // ignored.
            if (e.ClickCount >= 2)
            {
                TextBlock textBlockTemplateColumn = sender as TextBlock;
                if (textBlockTemplateColumn == null) return;
                this.ClickGroupNameEvent?.Invoke(new KeyValueItem { Tag = textBlockTemplateColumn.Tag, Key = textBlockTemplateColumn.Text });
            }
        }

        #endregion
    }
}
