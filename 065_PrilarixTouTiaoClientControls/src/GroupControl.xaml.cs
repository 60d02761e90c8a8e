using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.Toutiao;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Copy;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Modules;
using Prilarix.TouTiao.Common;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ColumnConfigEnum = Prilarix.TouTiao.Model.ColumnConfigEnum;
using ExportHelper = Prilarix.TouTiao.Client.Common.ExportHelper;
using Group = QuaveNor.Toutiao.Group;
using TouTiaoDb = Prilarix.Data.V3.TouTiao;
using GroupEdit = global::QuaveNor.Model.GroupTtEdit;
using GroupInfo = global::QuaveNor.Model.GroupTtInfo;
using GroupList = global::QuaveNor.Model.GroupList;
using EPlatform = QuaveNor.EPlatform;
using EOptStatus = QuaveNor.Toutiao.EOptStatus;
using User = QuaveNor.Ellanix.V4.User;
using Tools = QuaveNor.Toutiao.Tools;
using Prilarix.TouTiao.Client.Controls.EasyCopy.Models;
using MsgBox = Prilarix.Control.JwMessageBox;
using ConvertHelper = Prilarix.ExControl.WhereBuilderConvertExtensions;
using EResultState = Prilarix.TouTiao.Client.Controls.Models.ResultState;
using ELandingType = QuaveNor.Toutiao.ELandingType;
using EPlanStatus = QuaveNor.Toutiao.EPlanStatus;
using EGoodsType = QuaveNor.Toutiao.EGoodsType;
using ELaunchType = QuaveNor.Toutiao.ELaunchType;

#pragma warning disable CS1591
#pragma warning disable CS1998
#pragma warning disable CS0168
#pragma warning disable CS0219
#pragma warning disable SYSLIB0014
#pragma warning disable CS8632
#pragma warning disable CS8634
#pragma warning disable CS8625
#pragma warning disable CS8618
#pragma warning disable CS0108
#pragma warning disable CS8603
#pragma warning disable CS0067
#pragma warning disable CA1416
#pragma warning disable CS8600
#pragma warning disable CS8602
#pragma warning disable CS8604
namespace Prilarix.TouTiao.Client.Controls
{
    using Prilarix.TouTiao.Client.Controls.Interface;
    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl : MainControlContent
    {

        #region 列定义

        /// <summary>
        /// 列定义 - 需要添加的列类型
        /// </summary>
        private static readonly List<ColumnConfigEnum> _columnConfigEnums = new List<ColumnConfigEnum>{
            ColumnConfigEnum.ToutiaoGroup,
            ColumnConfigEnum.ToutiaoGroupName,
            ColumnConfigEnum.ToutiaoIndexAmountTotal,
            ColumnConfigEnum.ToutiaoGroupBudget,
            ColumnConfigEnum.ToutiaoGroupBudgetMode
        };

        #endregion

        #region 变量

        /// <summary>
        /// Single cache created in InitColumns over the query from CreateCommand. InitDataGrid and
        /// ResetColumn hand it to the grid, LoadCampaignData reads rows through it, and
        /// GetSearchIndices writes the grid's sort into it before every load, so it must exist
        /// before any of those run.
        /// </summary>
        private SearchCache _cache;

        /// <summary>
        ///  模板名id前缀
        /// </summary>
        private readonly string _leftTemplateIdPre = "template_leftpanel_group_";

        /// <summary>
        /// Static, so every GroupControl instance shares this one list. BgFreshMoreCol replaces it
        /// with a new list and fills it with one search type per display column. Both
        /// advanced-search dialogs pass it to ModuleAdvSearch as the columns a template can filter
        /// on.
        /// </summary>
        private static List<MSearchColumnType> _columnTypes = new List<MSearchColumnType>();

        /// <summary>
        /// 广告计划名称点击事件
        /// </summary>
        public event Action<KeyValueItem> ClickGroupNameEvent;

        /// <summary>
        /// 刷新左侧树的单元操作事件
        /// </summary>
        public event Action<List<SelectedIndex<long>>> ReloadTreeGroupEvent;

        #endregion

        /// <summary>
        /// The order of these steps is required: InitColumns and BindEvents both touch named
        /// controls that exist only after InitializeComponent, and BindEvents hands the grid load
        /// delegates that read the cache InitColumns creates.
        /// </summary>
        public GroupControl()
        {
            // Starts empty so GetSearchIndices has a list to walk; with no tree node selected it
            // yields zero search indices and the grid loads nothing.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            InitColumns();
            BindEvents();
        }

        #region 初始化列

        /// <summary>
        /// Builds the grid once: an empty-column cache over the group query, the saved column
        /// layout with its fixed count, and a default sort. It then starts filling the
        /// advanced-search column list in the background. Any exception is only logged, and the
        /// grid is left without columns.
        /// </summary>
        private void InitColumns()
        {
            try
            {
                // The cache gets the query but an empty column array; the visible columns are
                // supplied separately to InitDataGrid.
                _cache = new SearchCache(CreateCommand(), new Column[0]);


                int fixedColumnCount;
                var dataGridColumns = GetColumnConfigGridColumns(out fixedColumnCount);
                // The initial order is GroupList.GroupId descending; a sort the user picks later
                // reaches the cache through GetSearchIndices.
                ExGridDataSort sort = new ExGridDataSort(TouTiaoDb.GroupList.GroupId, ListSortDirection.Descending);
                JwDataGrid_Campaign.InitDataGrid(_cache, dataGridColumns, sort, fixedColumnCount, 120, 50, 2000);

                // Runs BgFreshMoreCol on a pool thread so the constructor does not wait for every
                // display column to be built. Because of this, GetDataGridColumn can run off the
                // UI thread, and its name-column branch reaches Resources through
                // Dispatcher.Invoke.
                ThreadPoolHelper.Work(BgFreshMoreCol, _leftTemplateIdPre + "302");
            }
            catch (Exception ex)
            {
                SLoger.Error("初始化列", ex);
            }
        }

        /// <summary>
        /// 计划列表查询命令
        /// </summary>
        private Command CreateCommand()
        {
            // Selects every column listed in BGroup.DisplayColumn and left joins the report
            // statistics and private-word tables on GroupId. A group with no statistics row or
            // word row still yields a row, with those columns empty.
            Command command = TouTiaoDb.Group.Select(BGroup.DisplayColumn.Values.ToArray());
            command.LeftJoin(TouTiaoDb.Group, TouTiaoDb.GroupReportStatis, new[] { new ColumnPair(TouTiaoDb.Group.GroupId, TouTiaoDb.GroupReportStatis.GroupId) });
            command.LeftJoin(TouTiaoDb.Group, TouTiaoDb.GroupPrivativeWord, new[] { new ColumnPair(TouTiaoDb.Group.GroupId, TouTiaoDb.GroupPrivativeWord.GroupId) });
            return command;
        }


        /// <summary>
        /// 刷新模板信息
        /// </summary>
        private void BgFreshMoreCol()
        {
            // Walks every entry in BGroup.DisplayColumn, not only the configured visible ones, so
            // advanced search can filter on hidden columns too.
            try
            {
                _columnTypes = new List<MSearchColumnType>();

                foreach (var item in BGroup.DisplayColumn)
                {
                    ExGridDataColumn column;
                    MSearchColumnType searchType;

                    GetDataGridColumn(item.Value, out column, out searchType);
                    // A null search type means GetDataGridColumn failed for that column; the
                    // failure is logged there and the column is left out of the list.
                    if (searchType != null)
                    {
                        _columnTypes.Add(searchType);
                    }
                }
            }
            catch (Exception ex)
            {
                SLoger.Error("刷新模板信息", ex);
            }
        }

        /// <summary>
        /// 获取列配置对应的列
        /// </summary>
        private List<ExGridDataColumn> GetColumnConfigGridColumns(out int fixedColumnCount)
        {
            // GetColumnConfig also writes fixedColumnCount, but that value is replaced just below,
            // so only the IsFixed flags of the returned entries decide the count.
            var columnConfig = ColumnConfigHelper.GetColumnConfig(_columnConfigEnums, out fixedColumnCount);


            List<ExGridDataColumn> resultDataGridColumns = new List<ExGridDataColumn>();

            //剔除不需要显示的列;

            fixedColumnCount = 1;//固定多选列
            // The count starts at one for the multi-select column and grows by one for each fixed
            // entry whose name is found in DisplayColumn. Example: entries A (fixed), B (fixed,
            // not in DisplayColumn) and C (fixed) give 1 + 1 + 1 = 3, because the continue skips B
            // before it is counted.
            foreach (var config in columnConfig)
            {
                // 1.长生成列
                // 2.剔除不显示的列
                SqlColumn sqlColumn;
                // DisplayColumn keys are matched against the lowercased config name; a configured
                // column with no matching key is neither shown nor counted.
                if (!BGroup.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out sqlColumn))
                {
                    continue;
                }

                ExGridDataColumn column;
                MSearchColumnType searchType;
                GetDataGridColumn(sqlColumn, out column, out searchType);
                // A null column comes from a failed build inside GetDataGridColumn. It is not
                // added, but its IsFixed flag is checked below all the same.
                if (column != null)
                {
                    // The width saved in the configuration overrides whatever width the new column
                    // was created with.
                    column.Width = config.Width;
                    resultDataGridColumns.Add(column);
                }


                if (config.IsFixed)
                {
                    fixedColumnCount++;
                }
            }

            return resultDataGridColumns;
        }

        /// <summary>
        /// 循环添加列
        /// </summary>
        /// <param name="sqlColumn"></param>
        /// <param name="column"></param>
        /// <param name="searchType"></param>
        private void GetDataGridColumn(SqlColumn sqlColumn, out ExGridDataColumn column, out MSearchColumnType searchType)
        {
            // Chooses filter, template and title by the lowercased column name; each plain name
            // and its "v"-prefixed variant share one case. Every branch assigns both out
            // parameters, and any exception sets both to null so that callers can skip the column.
            try
            {
                string Bgname = sqlColumn.Name.ToLower();
                switch (Bgname)
                {
                    case "groupid":
                        // The group id is shown as text with a text filter, matching its text
                        // search type.
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(), null);
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        break;

                    case "pause":
                    case "vpause":
                        // Pause columns take the ListMulOper template, while filtering on them
                        // stays plain text.
                        column = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.ListMulOper);
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        break;

                    case "groupname":
                    case "vgroupname":
                        {
                            // The template lives in this control's Resources, which belong to the
                            // UI thread. Dispatcher.Invoke waits for the lambda, so dataTemplate
                            // is set before the column is built even when BgFreshMoreCol calls
                            // this from a pool thread.
                            DataTemplate dataTemplate = null;
                            Dispatcher.Invoke(() =>
                            {
                                // If the resource is missing or is not a DataGridTemplateColumn,
                                // the as-cast yields null and reading CellTemplate throws. The
                                // catch then nulls both outputs, and the name column is dropped.
                                dataTemplate = (Resources[GlobalKeys.TemplateIconTextTooltip] as DataGridTemplateColumn).CellTemplate;

                            }, System.Windows.Threading.DispatcherPriority.Normal);
                            column = new ExGridDataColumn(sqlColumn, dataTemplate, true, true, new ExGridDataFilterText());
                            searchType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        }
                        break;

                    case "vbudget":
                    case "budget":
                        // The grid filter and the search type use the same EnumFilterManager
                        // source, so the grid and advanced search offer the same choices. The
                        // remaining enum cases follow this pattern, each with its own source.
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.BudgetMode));
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.BudgetMode);
                        break;

                    case "vcampaigntype":
                    case "campaigntype":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.CampaignType));
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.CampaignType);
                        break;

                    case "vstatus":
                    case "status":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.GroupStatus));
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.GroupStatus);
                        break;

                    case "vpausestatus":
                    case "pausestatus":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.GroupPause));
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.GroupPause);
                        break;

                    case "vlandingtype":
                    case "landingtype":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.LandingType));
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.LandingType);
                        break;

                    case "vmarketingpurpose":
                    case "marketingpurpose":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.MarketingType));
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.MarketingType);
                        break;

                    case "vdeliveryreletadnum":
                    case "deliveryreletadnum":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.DeliveryreLatedNum));
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.DeliveryreLatedNum);
                        break;

                    case "vdeliverymode":
                    case "deliverymode":
                        column = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.DeliveryMode));
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.DeliveryMode);
                        break;

                    default:

                        // Every column not named above is treated as a number with a digit filter,
                        // and its title gets a suffix chosen by how the column name ends.
                        string title = sqlColumn.Title;

                        // EndsWith here is case-sensitive, and the suffixes are checked in this
                        // order, so only the first match applies. Example: a column titled Cost
                        // whose name ends with "Total" gets the header "Cost(合计)".
                        if (sqlColumn.Name.EndsWith("Existing"))
                        {
                            title += "(存量)";
                        }
                        else if (sqlColumn.Name.EndsWith("Superposition"))
                        {
                            title += "(叠加)";
                        }
                        else if (sqlColumn.Name.EndsWith("Total"))
                        {
                            title += "(合计)";
                        }

                        // The adjusted title goes to both the grid column and the search type, so
                        // the grid header and the advanced-search label read the same.
                        column = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilterDigit());
                        searchType = new MSearchColumnType(sqlColumn, FilterEnum.Digit, null, title);
                        break;



                }
            }
            catch (Exception ex)
            {
                // Both outputs are nulled because out parameters must be assigned on every path;
                // callers treat null as "skip this column".
                column = null;
                searchType = null;
                SLoger.Error("添加数据库字段列", ex);
            }
        }

        #endregion



        #region 事件

        /// <summary>
        /// Wires the toolbar buttons, the grid callbacks and the filter-template combo box, then
        /// starts loading the saved templates. It runs once from the constructor, so each handler
        /// is attached a single time.
        /// </summary>
        private void BindEvents()
        {
            Button_Add.Click += Button_Add_Click;
            Button_Copy_NewLevel.Click += Button_Copy_NewLevel_Click;
            Button_Copy_NewAccount.Click += Button_Copy_NewAccount_Click;
            Button_BudgetSet.Click += Button_BudgetSet_Click;
            Button_Delete.Click += Button_Delete_Click;
            Button_PauseSet.Click += Button_PauseSet_Click;
            Button_Export_Group.Click += Button_Export_Group_Click;
            Button_NameEdit.Click += Button_NameEdit_Click;
            Button_Export_Display.Click += Button_Export_Display_Click;
            Button_WordSet.Click += Button_WordSet_Click;
            // Any header change goes straight to the saved column configuration.
            JwDataGrid_Campaign.ColumnHeaderChanged += JwDataGrid_Campaign_ColumnHeaderChanged;

            // 加载数据
            JwDataGrid_Campaign.GetSearchIndex = DataGrid_Campaign_GetSearchIndex;
            // The grid calls GetSearchIndex and LoadData itself when it needs data. Both pass the
            // grid's condition through GetSearchIndices, so the tree selection and the filters
            // apply the same way to each.
            JwDataGrid_Campaign.LoadData = LoadCampaignData;

            // 搜索标题和充值暗名
            JwDataGrid_Campaign.SearchUnique = UserControlHelper.DataGridSearchExingKey + 303;
            JwDataGrid_Campaign.SearchWatermark = "计划名称";
            // 记录操作
            JwDataGrid_Campaign.TrackingTextSearchEvent += JwDataGrid_Campaign_TrackingTextSearchEvent;
            JwDataGrid_Campaign.TrackingSortChangedEvent += JwDataGrid_Campaign_TrackingSortChangedEvent;
            JwDataGrid_Campaign.TrackingFilterEvent += JwDataGrid_Campaign_TrackingFilterEvent;
            // Template items are bound with UUID as the value and TemplateName as the text; the
            // list itself comes from BgLoadAdvanceSeach.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            //自定义选项 点击事件 加载数据
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // Templates load on a pool thread, so the combo box fills a little after the control
            // appears.
            LoadAdvanceSeach();
        }

        /// <summary>
        /// 列头变化时保存列配置
        /// </summary>
        private void JwDataGrid_Campaign_ColumnHeaderChanged()
        {
            // Saves under the ToutiaoGroup key, the first entry of _columnConfigEnums, which
            // GetColumnConfigGridColumns reads back on the next rebuild.
            AppConfigControlHelper.SaveColumnConfig(ColumnConfigEnum.ToutiaoGroup, JwDataGrid_Campaign.Columns);
        }

        #region 加载筛选模板
        /// <summary>
        /// 筛选模板 编辑按钮
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            // The template to edit travels in the clicked button's Tag. If the sender is not a
            // Button, or the Tag is not a template item, nothing happens.
            try
            {
                var button = sender as Button;
                if (button == null) return;
                var templateItem = button.Tag as MAdvSearchTemplateItem;
                if (templateItem == null) return;
                ModuleAdvSearch module = new ModuleAdvSearch();
                // Add and edit use the same prefix and column list, so the dialog saves into the
                // same store that BgLoadAdvanceSeach and the delete handler read.
                // ModuleAdvSearch_SubmitEvent runs when the dialog submits.
                module.IniAdvSearch(_leftTemplateIdPre, _columnTypes, ModuleAdvSearch_SubmitEvent, templateItem);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                SLoger.Error(_leftTemplateIdPre + "筛选模板 编辑按钮", ex);
            }
        }

        /// <summary>
        /// Picking a template from the list applies its conditions as the grid's custom filter and
        /// reloads the grid; the item comes from the clicked Border's Tag.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem templateItem = null;
            var border = sender as Border;
            if (border != null)
            {
                templateItem = border.Tag as MAdvSearchTemplateItem;
            }
            if (templateItem == null) return;
            var where = SetTemplateItem(templateItem.Conditions);
            // A template whose conditions produce no clause leaves the current filter and data
            // untouched. The submit callback differs: it applies the builder even when it is
            // empty.
            if (where.WhereCount <= 0) return;
            JwDataGrid_Campaign.SetFilterCustomWhere("筛选模板", templateItem.TemplateName, where);
            RefreshData();
        }
        /// <summary>
        /// 根据模版返回查询条件
        /// </summary>
        /// <param name="conditions"></param>
        /// <returns></returns>
        private WhereBuilder SetTemplateItem(List<MAdvSearchColumnCondition> conditions)
        {
            // Joins every condition with AND; a null or empty list returns an empty builder
            // (WhereCount 0). Example: three conditions, one of which converts to no clause, give
            // a builder holding the other two joined by AND.
            WhereBuilder builder = new WhereBuilder();

            if (conditions is null || conditions.Count <= 0)
            {
                return builder;
            }
            foreach (var item in conditions)
            {
                var tempBuilder = ConvertHelper.GetWhereBuilder(item.Column, item.Filter);
                // Conditions that convert to nothing are skipped rather than added as empty
                // clauses.
                if (tempBuilder.WhereCount > 0) builder.And(tempBuilder);
            }
            return builder;

        }
        /// <summary>
        /// 筛选模板 删除按钮
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                if (button == null) return;
                var templateItem = button.Tag as MAdvSearchTemplateItem;
                if (templateItem == null) return;
                // Nothing is removed unless the user answers Yes.
                if (JwMessageBox.Show("是否删除筛选模板“" + templateItem.TemplateName + "”？", "提示", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Reads the stored list again instead of using the combo box items, then
                    // removes the entry whose UUID matches the clicked one; the tagged object
                    // itself is not searched for in the new list.
                    var templates = AdvSearchManager.GetSearchTemplates(_leftTemplateIdPre, User.UserId, TouTiaoDb.DataBase);

                    MAdvSearchTemplateItem deleteItem = null;
                    foreach (var item in templates)
                    {
                        if (templateItem.UUID == item.UUID)
                        {
                            deleteItem = item;
                            break;
                        }
                    }
                    if (deleteItem != null)
                    {
                        templates.Remove(deleteItem);
                    }
                    // The whole list is written back even when no UUID matched, in which case it
                    // is saved unchanged. The combo box is then reloaded from the store.
                    AdvSearchManager.SaveTemplates(_leftTemplateIdPre, User.UserId, templates);
                    LoadAdvanceSeach();
                }
            }
            catch (Exception ex)
            {

                SLoger.Error(_leftTemplateIdPre + "筛选模板 删除按钮", ex);
            }
        }


        /// <summary>
        /// 筛选模板 新增按钮
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {

            try
            {
                ModuleAdvSearch module = new ModuleAdvSearch();
                // A null template item opens the dialog for a new template.
                module.IniAdvSearch(_leftTemplateIdPre, _columnTypes, ModuleAdvSearch_SubmitEvent, null);
                ShellWindow.PopupShowDialog("高级搜索", module, Window.GetWindow(this));
            }
            catch (Exception ex)
            {

                SLoger.Error(_leftTemplateIdPre + "筛选模板 新增按钮", ex);
            }

        }
        /// <summary>
        /// 筛选模板 编辑完成和新增完成得回调
        /// </summary>
        /// <param name="templateItem"></param>
        private void ModuleAdvSearch_SubmitEvent(MAdvSearchTemplateItem templateItem)
        {
            // The combo box is reloaded first so that an added or edited template shows up; a null
            // item only reloads the list and leaves the filter alone.
            LoadAdvanceSeach();
            if (templateItem == null) return;

            // The builder is applied even when the template has no conditions.
            WhereBuilder builder = SetTemplateItem(templateItem.Conditions);
            JwDataGrid_Campaign.SetFilterCustomWhere("筛选模板", templateItem.TemplateName, builder);

            RefreshData();

        }


        /// <summary>
        /// 加载筛选模板
        /// </summary>
        private void LoadAdvanceSeach()
        {
            // The work runs on a pool thread; the empty string is the second argument that
            // ThreadPoolHelper.Work takes.
            ThreadPoolHelper.Work(BgLoadAdvanceSeach, "");
        }
        /// <summary>
        /// 加载筛选模板
        /// </summary>
        private void BgLoadAdvanceSeach()
        {

            // The template store is read here, off the UI thread, for this prefix and the current
            // user.
            var templates = AdvSearchManager.GetSearchTemplates(_leftTemplateIdPre, User.UserId, TouTiaoDb.DataBase);
            // ItemsSource must be set on the UI thread, so the list is marshalled back with
            // BeginInvoke, which returns without waiting for the assignment.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                this.JwComboBoxSearch_AdvSearch.ItemsSource = templates;
            }));

        }
        #endregion

        #region 操作行为 搜索，排序，筛选
        private void JwDataGrid_Campaign_TrackingTextSearchEvent(object tag)
        {
            try
            {
                // Each tracking handler wraps its call in try/catch, so a tracking failure is only
                // logged and never interrupts searching, filtering or sorting.
                TrackingManager.ClickAsync(ETrackCode.ListOperate, 2001000L, "查询内容搜索", "点击");
            }
            catch (Exception ex)
            {
                SLoger.Error("追踪日志推广计划文本搜索", ex);
            }

        }




        private void JwDataGrid_Campaign_TrackingFilterEvent(object tag)
        {
            try
            {
                // Only tags that are an ExGridDataColumn are tracked; any other tag is ignored.
                var column = tag as ExGridDataColumn;
                if (column is null) return;
                TrackingManager.ClickAsync(ETrackCode.ListOperate, 2002000L, "列表筛选:" + column.ColumnName, "点击");
            }
            catch (Exception ex)
            {
                SLoger.Error("追踪日志推广计划排序", ex);
            }
        }

        private void JwDataGrid_Campaign_TrackingSortChangedEvent(object tag)
        {
            try
            {
                // Same rule as the filter handler: a tag that is not a JwDataGridColumnSort is
                // ignored.
                var sortInfo = tag as JwDataGridColumnSort;
                if (sortInfo is null)
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.ListOperate, 2003000L, "列表排序:" + sortInfo.ColumnSortName, "点击");
            }
            catch (Exception ex)
            {
                SLoger.Error("追踪日志推广计划筛选", ex);
            }

        }

        #endregion

        /// <summary>
        /// 刷新表格事件
        /// </summary>
        internal void Reload_DataGrid_Campaign_Click()
        {
            JwDataGrid_Campaign.ToRefreshData();
        }

        #region 新建

        /// <summary>
        /// 新建按钮
        /// </summary>
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            // Permission is checked before tracking, so a denied click is not tracked.
            if (!AppConfigControlHelper.GetPermission(EPermissionOper.Multi)) return;
            TrackingManager.ClickAsync(ETrackCode.PageClick, 1013000L, "新建广告计划", "点击");
            GroupCreateControl module = new GroupCreateControl();


            // Accounts for the create dialog come from the left-tree selection, not from grid
            // rows. A tree node whose account is missing from AppConfig.AccountList is skipped,
            // and two nodes of one account add that account twice.
            List<MLeftTreeFilter> treeItems = SelectTreeItems;
            List<AccItem> accountItems = new List<AccItem>();
            foreach (var item in treeItems)
            {
                // Aid is a string, so the tree's numeric account id is compared through ToString.
                AccItem accItem = AppConfig.AccountList.Find(a => a.Aid == item.accId.ToString());
                if (accItem != null)
                {
                    accountItems.Add(accItem);
                }
            }
            module.SetAccountItems(accountItems);

            module.ClickSubmit += GroupCreateControl_ClickSubmit;

            // The grid is reloaded only when PopupShowDialog returns true; the tree reload for the
            // created groups is raised inside the submit callback.
            if (ShellWindow.PopupShowDialog("新建广告计划", module, Window.GetWindow(this)))
            {
                RefreshData();//刷新
            }

        }

        /// <summary>
        /// Submits new groups per account: each SelectedIndex in the module's result becomes one
        /// Progress, which sends all its groups in a single Group.Add call. On success it returns
        /// module.Result rather than the helper's result.
        /// </summary>
        private IResult GroupCreateControl_ClickSubmit(UserControlPopup.ButtonType button, object data)
        {
            TrackingManager.ClickAsync(ETrackCode.PageClick, 1013001L, "新建广告计划_确认", "点击");
            var module = (GroupCreateControl)data;
            // Each entry holds one account id in accId and the groups to create in keys.
            List<SelectedIndex<GroupEdit>> itemAdd = module.Result.Data;

            var result = AppConfigControlHelper.Do<GroupEdit>(() => itemAdd, item =>
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {

                        // All groups of one account go to the platform in one call; nothing here
                        // splits them by a quantity limit.
                        var groupReturn = Group.Add(item.accId, item.keys.ToArray());
                        if (groupReturn.Status == EStatus.Success)
                        {

                            // After a successful add, the code waits 2000 ms and then calls
                            // Group.List once for each returned group by its id; the results of
                            // those calls are not read here.
                            Thread.Sleep(2000);

                            foreach (var i in groupReturn.Datas)
                            {
                                var obj = i.AccountId.Value;
                                Group.List(obj, new GroupList { Ids = new[] { i.GroupId.Value } });
                            }

                        }
                        // For a failed call, every entry in Fails is logged as platform, account,
                        // the name of the group the error maps back to through GetItem, code and
                        // message. The progress still returns Run.
                        if (groupReturn.Status != EStatus.Success)
                        {
                            foreach (var error in groupReturn.Fails)
                            {
                                sp.WriteLog(new[] { (EPlatform.Toutiao).ToDesc(), item.accId.ToString(), error.GetItem(item.keys).GroupName, error.Code.ToString(), error.Message });
                            }
                        }
                        return ProgressState.Run;
                    };
                    return sp;
                }, "正在提交计划");

            // Only on success is the tree asked to reload each account that received groups, and
            // that happens on a pool thread.
            if (result.State == EResultState.Success)
            {
                ThreadPoolHelper.Work(() =>
                {
                    List<SelectedIndex<long>> selectedIndices = new List<SelectedIndex<long>>();
                    foreach (var item in itemAdd)
                    {
                        // An empty id list tells the tree to reload the account as a whole.
                        selectedIndices.Add(new SelectedIndex<long>((byte)EPlatform.Toutiao, item.accId, new List<long>(), 0));
                    }
                    ReloadTreeGroupEvent?.Invoke(selectedIndices);

                });
                // On success the dialog gets the module's own result back; on failure it gets the
                // helper's result instead.
                return module.Result;
            }
            return result;
        }
        #endregion

        #region 编辑

        /// <summary>
        /// 编辑单个计划
        /// </summary>
        private void Button_Copy_HasEditOnClick(object sender, RoutedEventArgs e)
        {
            // Edits one group. The selection must be exactly one row, and the form is filled from
            // a fresh platform read of that group rather than from the grid row.
            try
            {
                if (!AppConfigControlHelper.GetPermission(EPermissionOper.Multi)) return;
                // The selection is captured before the dialog, so the tree reload afterwards
                // targets the rows that were edited.
                var sourceItems = GetSelectedIndices();
                TrackingManager.ClickAsync(ETrackCode.PageClick, 1014000L, "编辑计划", "点击");
                string moduleTitle = "编辑广告计划";
                GroupItem groupIt = GetSelectGroup();
                // GetSelectGroup returns null for any selection other than a single GroupItem, so
                // a multi-row selection also gets this message.
                if (JwDataGrid_Campaign.SelectedCount <= 0 || groupIt == null)
                {
                    JwMessageBox.Show("请选择要操作的数据");
                    return;
                }

                List<AccItem> accountItems = new List<AccItem>();
                // The dialog gets the group's account if it is found in AppConfig.AccountList;
                // otherwise it gets an empty account list.
                AccItem accItem = AppConfig.AccountList.Find(a => a.Aid == groupIt.accountid.ToString());
                if (accItem != null)
                {
                    accountItems.Add(accItem);
                }

                GroupEdit groupEdit;
                // If the platform read fails, the edit stops here; TryGetGroupEdit has already
                // logged the reason.
                if (!TryGetGroupEdit(groupIt.accountid, groupIt.groupid, out groupEdit))
                {
                    JwMessageBox.Show("获取计划信息失败");
                    return;
                }

                var selectedIndex = new SelectedIndex<GroupEdit>((byte)EPlatform.Toutiao, groupIt.accountid, new List<GroupEdit> { groupEdit }, 0);
                GroupEditControl module = new GroupEditControl { Width = 500, Height = 280 };
                module.SetAccountItems(accountItems);
                module.ClickSubmit += GroupEditControl_ClickSubmit;
                module.SetValue(new List<SelectedIndex<GroupEdit>> { selectedIndex });

                // After a confirmed edit, the tree reloads the captured selection on a pool
                // thread, and the grid is refreshed with FreshControl instead of RefreshData.
                if (ShellWindow.PopupShowDialog(moduleTitle, module, Window.GetWindow(this)))
                {
                    ThreadPoolHelper.Work(() =>
                    {
                        ReloadTreeGroupEvent?.Invoke(sourceItems);
                    });
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                SLoger.Error("头条编辑计划失败", ex);
            }
        }

        /// <summary>
        /// Sends the edited groups per account through Group.Edit and logs each returned failure.
        /// If data is not a GroupEditControl, it returns null without doing anything.
        /// </summary>
        private IResult GroupEditControl_ClickSubmit(UserControlPopup.ButtonType button, UserControlPopup data)
        {
            TrackingManager.ClickAsync(ETrackCode.PageClick, 1014001L, "编辑计划_确认", "点击");
            var module = data as GroupEditControl;
            if (module == null)
            {
                return null;
            }
            List<SelectedIndex<GroupEdit>> itemAddPlans = module.Result.Data;

            var result = AppConfigControlHelper.Do<GroupEdit>(() => itemAddPlans, item =>
            {
                Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    // All edits for one account go in one call, without splitting by a quantity
                    // limit.
                    var groupReturn = Group.Edit(item.accId, item.keys.ToArray());
                    if (groupReturn.Status != EStatus.Success)
                    {
                        foreach (var error in groupReturn.Fails)
                        {
                            sp.WriteLog(new[] { (EPlatform.Toutiao).ToDesc(), item.accId.ToString(), error.GetItem(item.keys).GroupName, error.Code.ToString(), error.Message });
                        }
                    }
                    return ProgressState.Run;
                };
                return sp;
            }, "正在提交计划");

            if (result.State == EResultState.Success)
            {
                return module.Result;
            }
            return result;
        }

        /// <summary>
        /// 从平台获取计划信息并转为编辑对象
        /// </summary>
        private bool TryGetGroupEdit(long accountId, long groupId, out GroupEdit groupEdit)
        {
            // groupEdit is null on every false path, so callers must check the return value before
            // using it.
            groupEdit = null;
            try
            {
                var ids = new List<long> { groupId };
                var groupReturn = Group.List(accountId, new GroupList { Ids = ids.ToArray() });
                // A failed status, a null Datas and an empty array all count as failure; the whole
                // response is serialized into the log.
                if (groupReturn.Status != EStatus.Success || groupReturn.Datas == null || groupReturn.Datas.Length == 0)
                {
                    SLoger.Error("获取计划信息失败，计划ID：" + groupId.ToString() + "，" + MyJson.SerializeObject(groupReturn, ""));
                    return false;
                }

                // Only the first returned entry is used, since the request asked for a single id.
                var info = groupReturn.Datas[0];
                // Pause is a nullable flag on the platform data: true maps to Pause, while false
                // and null both map to NoPause.
                groupEdit = new GroupEdit
                {
                    GroupId = info.GroupId,
                    GroupName = info.GroupName,
                    Budget = info.Budget,
                    BudgetMode = info.BudgetMode,
                    Pause = info.Pause == true ? QuaveNor.EOptStatus.Pause : QuaveNor.EOptStatus.NoPause,
                    LandingType = info.LandingType,
                    ModifyTime = info.ModifyTime,
                    MarketingPurpose = info.MarketingPurpose,
                    CampaignType = (ECampaignType?)info.CampaignType
                };
                return true;
            }
            catch (Exception ex)
            {
                SLoger.Error("获取计划信息失败", ex);
                return false;
            }
        }

        #endregion

        #region 复制

        /// <summary>
        /// 复制新建 同账户
        /// </summary>
        private void Button_Copy_NewLevel_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Here the click is tracked before the permission check, so denied clicks are
                // tracked too.
                TrackingManager.ClickAsync(ETrackCode.PageClick, 1001000L, "复制新建_复制新建", "复制");
                if (!AppConfigControlHelper.GetPermission(EPermissionOper.Copy)) return;
                var sourceItems = GetSelectedIndices();
                // GetSelectedIndices returns an empty list rather than null when nothing is
                // selected; both cases get the same message.
                if (sourceItems is null || sourceItems.Count == 0)
                {
                    MsgBox.ShowErrorMsg("请选择要操作的数据");
                    return;
                }
                ModuleCopyNumGroup module = new ModuleCopyNumGroup();
                module.SetShow(JwDataGrid_Campaign.SelectedCount);
                module.ClickSubmit += Module_ClickSubmit;

                // On confirmation, the tree reloads the selection captured before the dialog, and
                // the grid is reloaded.
                if (ShellWindow.PopupShowDialog("复制", module, Window.GetWindow(this)))
                {
                    ThreadPoolHelper.Work(() =>
                    {
                        ReloadTreeGroupEvent?.Invoke(sourceItems);
                    });
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                SLoger.Error("头条复制新建失败", ex);
            }
        }
        /// <summary>
        /// Copies each selected group within its own account; the number of copies comes from the
        /// dialog's MEasyCopyValue.Num.
        /// </summary>
        private IResult Module_ClickSubmit(UserControlPopup.ButtonType a, object b)
        {
            TrackingManager.ClickAsync(ETrackCode.PageClick, 1001001L, "复制新建_确认", "复制");
            ModuleCopyNumGroup module = (ModuleCopyNumGroup)b;
            MEasyCopyValue copyValue = module.Result.Data;

            // Every account's progress closure captures this one idx. The value passed to SetValue
            // therefore counts copied groups across all accounts instead of restarting for each
            // account. Example: accounts with 3 and 2 groups report 1 to 5, in whatever order the
            // progresses run.
            int idx = 1;

            // GetSelectedIndices is passed as a method, so the selection is read when DoBool calls
            // it, not when the dialog opened. The two lists that follow are column names: the
            // first is the full log header set, and the second names two of those columns.
            var result = AppConfigControlHelper.DoBool<long>(GetSelectedIndices, (item) =>
             {
                 Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                 sp.StartRunFunction = (p, parent) =>
                 {
                     foreach (var key in item.keys)
                     {
                         // Each group is copied with its own call, and the progress sp is passed
                         // along.
                         EasyCopyHelper.GroupCopy(item.accId, key, copyValue.Num, sp);
                         p.SetValue(idx++);
                     }
                     return ProgressState.Run;

                 };
                 return sp;
             }, "正在复制计划",
             new List<string> { "平台", "账户", "源计划ID", "源计划名称", "新计划名称", "状态", "错误码", "错误信息" },
             new List<string> { "账户", "新计划名称" });

            // The tree reload is raised whether or not the copy succeeded, and it reads the
            // selection again when the pool thread runs.
            ThreadPoolHelper.Work(() =>
            {
                ReloadTreeGroupEvent?.Invoke(GetSelectedIndices());
            });

            if (result.State == EResultState.Success)
            {
                return module.Result;
            }
            return result;
        }

        /// <summary>
        /// 复制编辑 复制到其他账户
        /// </summary>
        private void Button_Copy_NewAccount_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Copies groups to a different account. The selection must cover exactly one
                // account, because GetSelectedIndices returns one entry per platform and account
                // pair.
                if (!AppConfigControlHelper.GetPermission(EPermissionOper.Copy)) return;
                TrackingManager.ClickAsync(ETrackCode.PageClick, 1001000L, "复制新建_复制新建", "点击");
                var sourceItems = GetSelectedIndices();

                if (sourceItems is null || sourceItems.Count == 0)
                {
                    MsgBox.ShowErrorMsg("请选择要操作的数据");
                    return;
                }
                // Example: rows from accounts 10 and 11 give two entries here and are refused.
                if (sourceItems.Count > 1)
                {
                    MsgBox.ShowErrorMsg("请选择单个账户的计划进行操作");
                    return;
                }

                long targetAccountId = 0;
                string targetAccountName = null;

                //选择需要复制到的账户
                var targetAccountList = JwButton_Edit_Account();
                //复制到账户是否已选择
                foreach (var account in targetAccountList)
                {
                    // JwButton_Edit_Account returns at most one entry, so this loop just takes it.
                    // An empty result leaves targetAccountName null, and the method returns below.
                    targetAccountId = account.Key;
                    targetAccountName = account.Value;
                }
                if (string.IsNullOrEmpty(targetAccountName))
                {
                    return;
                }
                string sourceAccountName = string.Empty;

                // The source account is looked up in AppConfig.AccountList by its id and by
                // platform Toutiao.
                var item = AppConfig.AccountList.Find(a => a.Aid == sourceItems[0].accId.ToString() && a.Plat == Prilarix.Common.EPlatform.Toutiao);
                if (item != null)
                {
                    sourceAccountName = item.AName;
                }
                ModuleNewCopy module = new ModuleNewCopy { Width = 960, Height = 550 };

                // The module gets the source and target accounts, then the selected group ids of
                // the single account, before InitControl runs.
                module.SetAccount(item.Aid.ToLong(), item.AName, targetAccountId, targetAccountName);

                module.SetGroups(sourceItems[0].keys);
                module.InitControl();

                // Subscribes to a static event on ModuleCopy; the handler asks the tree to reload
                // whatever account id it receives.
                ModuleCopy.RefreshTreeByAccountId += ModuleCopy_RefreshTreeByAccountId;

                ShellWindow.PopupShowDialog("复制", module, Window.GetWindow(this));
                // IsFresh is read no matter what PopupShowDialog returned. When it is set, the
                // tree reloads both the source selection and the target account on a pool thread,
                // and the grid is reloaded.
                if (module.IsFresh)
                {
                    ThreadPoolHelper.Work(() =>
                        {
                            ReloadTreeGroupEvent?.Invoke(sourceItems);

                            List<SelectedIndex<long>> selectedIndices = new List<SelectedIndex<long>>();
                            selectedIndices.Add(new SelectedIndex<long>((byte)EPlatform.Toutiao, targetAccountId, new List<long>(), 0));
                            ReloadTreeGroupEvent?.Invoke(selectedIndices);

                        });
                    RefreshData();
                }

                // This confirmation tracking runs on every path that gets past the account choice,
                // including when no copy was made.
                TrackingManager.ClickAsync(ETrackCode.PageClick, 1001001L, "复制新建_确认", "按钮");
            }
            catch (Exception ex)
            {
                SLoger.Error("头条复制到其他账户失败", ex);
            }
        }

        /// <summary>
        /// 按账户刷新左侧树
        /// </summary>
        /// <param name="obj"></param>
        private void ModuleCopy_RefreshTreeByAccountId(long obj)
        {
            // Wraps the account id in a single SelectedIndex with no group ids, so the tree
            // reloads that whole account; the event is raised off the UI thread.
            ThreadPoolHelper.Work(() =>
            {

                ReloadTreeGroupEvent?.Invoke(new List<SelectedIndex<long>> { new SelectedIndex<long>((byte)EPlatform.Toutiao, obj, new List<long>(), 0) });

            });
        }

        /// <summary>
        /// 编辑到哪里
        /// </summary>
        private Dictionary<long, string> JwButton_Edit_Account()
        {
            // Asks for one target account in a single-selection radio list. A cancelled dialog or
            // an empty choice returns an empty dictionary; otherwise the dictionary holds exactly
            // one account id and name.
            var accountIds = new Dictionary<long, string>();
            ModuleSelectBox module = new ModuleSelectBox { Width = 360, Height = 400 };
            module.SelectBox.Title = "账户";
            module.SelectBox.SetStyle = JwSelectBoxStyleTag.RadioButtonLine;
            module.SelectBox.ShowCount = true;
            module.SelectBox.ShowSearch = true;
            module.SelectBox.SelectionMode = SelectionMode.Single;
            // The list offers every account from ClientData.ItemQuery.GetAccountItems; the second
            // argument is passed as true.
            module.SetItemsSource(ClientData.ItemQuery.GetAccountItems(), true);


            if (!ShellWindow.PopupShowDialog("账户", module, Window.GetWindow(this)))
            {
                return accountIds;
            }
            var accounts = module.Result.Data;
            if (accounts.Count <= 0) return accountIds;

            // In single selection mode the first selected item is the only one; its string key is
            // converted to a long id.
            var accItem = accounts[0];
            long accountId = accItem.Key.ToLong();
            accountIds.Add(accountId, accItem.Value);
            return accountIds;
        }

        #endregion

        #region 预算设置

        /// <summary>
        /// 预算设置
        /// </summary>
        private void Button_BudgetSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!AppConfigControlHelper.GetPermission(EPermissionOper.Multi)) return;
                TrackingManager.ClickAsync(ETrackCode.PageClick, 1002000L, "预算设置", "点击");
                if (JwDataGrid_Campaign.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择要操作的数据");
                    return;
                }

                string moduleTitle = "预算设置";
                // Starts at -1 and is replaced only when exactly one row is selected and its
                // vbudget is above zero; that case also switches the label away from the batch
                // wording.
                double value = -1;
                GroupItem oneGroupItem = GetSelectGroup();
                ModuleBid module = new ModuleBid
                {
                    DescText = "为新增或编辑的项目设置统一预算",
                    Width = 200,
                    Height = 65,
                    ItemsText = "批量预算"
                };
                if (oneGroupItem is not null && oneGroupItem.vbudget > 0)
                {
                    value = oneGroupItem.vbudget;
                    module.ItemsText = "预算";
                }

                // The budget bounds 300 and 9999999.99 are handed to the module as its minimum and
                // maximum.
                module._MinPrice = 300;
                module._MaxPrice = 9999999.99;
                module.ClickSubmit += Module_ClickSubmit_BudgetSet;

                module.SetShow(JwDataGrid_Campaign.SelectedCount, value);
                module.DescTextShow(EEditPriceType.Dynamic);

                // After a confirmed dialog, the grid is refreshed with FreshControl; the tree is
                // not reloaded here.
                if (ShellWindow.PopupShowDialog(moduleTitle, module, Window.GetWindow(this)))
                {
                    FreshControl();
                }
            }
            catch (Exception ex)
            {
                SLoger.Error("头条点击设置预算失败", ex);
            }
        }

        private IResult Module_ClickSubmit_BudgetSet(UserControlPopup.ButtonType a, object b)
        {
            var module = (ModuleBid)b;
            MEditPriceItem itemPrice = module.Result.Data;
            EBudgetType budgetType = EBudgetType.DayBudget;
            // The entered type decides the budget mode that is sent: Dynamic becomes NoBudget, and
            // any other type becomes DayBudget.
            if (itemPrice.Type == EEditPriceType.Dynamic)
            {
                budgetType = EBudgetType.NoBudget;
            }
            else
            {
                budgetType = EBudgetType.DayBudget;
            }
            // Runs once per account and returns one Progress per chunk, so each chunk runs as its
            // own progress.
            var result = AppConfigControlHelper.DoBatch<long>(GetSelectedIndices, (item) =>
            {
                int limit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Group, EOperationType.Update);
                // Keys are split into chunks no larger than the platform's update limit. Example:
                // 250 groups with a limit of 100 give chunks of 100, 100 and 50, and so three
                // progresses.
                var allkeysList = ListSplitHelper<long>.SplitByCount(item.keys, limit);
                var progresses = new List<IProgress>();
                foreach (var itemkeys in allkeysList)
                {
                    // groupTtEditors is created per chunk, outside the run function, so each chunk
                    // sends only its own edits.
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    var groupTtEditors = new List<GroupEdit>();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (var key in itemkeys)
                        {
                            // ModifyTime and GroupName are read from the local database for each
                            // group and sent together with the new budget.
                            var reader = BGroup.Select(item.accId, key, new SqlColumn[] { TouTiaoDb.Group.ModifyTime, TouTiaoDb.GroupList.GroupName });
                            // A group missing from the local database cancels the whole chunk
                            // before Group.Edit is called, so none of that chunk's budgets change.
                            if (reader == null || reader.Read().Count() <= 0)
                            {
                                return ProgressState.Cancel;
                            }
                            groupTtEditors.Add(new GroupEdit
                            {
                                AccountId = item.accId,
                                GroupId = key,
                                Budget = itemPrice.Value,
                                BudgetMode = budgetType,
                                ModifyTime = reader.Read().First()[TouTiaoDb.Group.ModifyTime].ToString(),
                                GroupName = reader.Read().First()[TouTiaoDb.GroupList.GroupName].ToString()
                            });
                        }
                        // One edit call per chunk carries every group in the chunk, all with the
                        // same budget value and mode.
                        var groupReturn = Group.Edit(item.accId, groupTtEditors.ToArray());

                        List<long> groupids = new List<long>();
                        // On success the returned ids are queried again with Group.List, but only
                        // if at least one id came back; that call's result is not read here.
                        if (groupReturn.Status == EStatus.Success) {
                            foreach (var groupItem in groupReturn.Datas) {
                                groupids.Add(groupItem.GroupId.Value);
                            }
                            if (groupids.Count > 0) {
                                Group.List(item.accId, new GroupList { Ids = groupids.ToArray() });
                            }
                        }

                        if (groupReturn.Status != EStatus.Success)
                        {
                            foreach (var error in groupReturn.Fails)
                            {
                                // Failures are logged with the item that GetItem maps the error
                                // to, converted to text, in the column where other handlers put
                                // the group name.
                                sp.WriteLog(new[] { EPlatform.Toutiao.ToDesc(), item.accId.ToString(), error.GetItem(item.keys).ToString(), error.Code.ToString(), error.Message.ToString() });
                            }
                        }

                        return ProgressState.Run;
                    };
                    progresses.Add(sp);
                }
                return progresses;

            }, "正在提交计划");

            if (result.State == EResultState.Success)
            {
                return module.Result;
            }
            return result;
        }

        #endregion

        #region 暂停设置
        /// <summary>
        /// 暂停设置
        /// </summary>
        private void Button_PauseSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!AppConfigControlHelper.GetPermission(EPermissionOper.Multi)) return;

                // The selection is captured before the dialog, so the tree reload afterwards
                // targets the same groups.
                var sourceItems = GetSelectedIndices();
                if (JwDataGrid_Campaign.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择要操作的数据");
                    return;
                }

                string moduleTitle = "暂停设置";
                int pauseD = 0;
                GroupItem oneGroupItem = GetSelectGroup();
                // With exactly one row selected, the dialog starts from that group's vpause value;
                // otherwise it starts from 0.
                if (oneGroupItem is not null)
                {
                    pauseD = oneGroupItem.vpause;

                }
                ModulePause module = new ModulePause();
                module.ClickSubmit += GroupPauseSetClick_submit;

                module.SetShow(JwDataGrid_Campaign.SelectedCount);
                module.SetValue(pauseD);

                if (ShellWindow.PopupShowDialog(moduleTitle, module, Window.GetWindow(this)))
                {
                    // Tracking happens only after a confirmed dialog, together with the tree
                    // reload and the grid reload.
                    TrackingManager.ClickAsync(ETrackCode.PageClick, 1003000L, "暂停设置", "点击");
                    ThreadPoolHelper.Work(() =>
                    {
                        ReloadTreeGroupEvent?.Invoke(sourceItems);

                    });

                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                SLoger.Error("头条暂停设置", ex);
            }
        }

        private IResult GroupPauseSetClick_submit(UserControlPopup.ButtonType a, object b)
        {
            var module = (ModulePause)b;
            var pausetype = module.Result.Data;
            var status = EOptStatus.NoPause;
            // Only a result of 1 pauses; any other value resumes.
            if (pausetype == 1)
            {
                status = EOptStatus.Pause;
            }
            else
            {
                status = EOptStatus.NoPause;
            }

            int idx = 1;

            // Unlike the budget batch, each account gets a single Progress that walks all of its
            // chunks in turn.
            var result = AppConfigControlHelper.DoBatch<long>(GetSelectedIndices, (item) =>
             {
                 int limit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Group, EOperationType.Update);
                 var allkeysList = ListSplitHelper<long>.SplitByCount(item.keys, limit);
                 // idx is shared by every account's closure and advances once per chunk, not once
                 // per group.
                 Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                 sp.StartRunFunction = (p, parent) =>
                 {
                     foreach (var itemkeys in allkeysList)
                     {
                         // Each chunk is paused or resumed with one EditPaused call.
                         var groupReturn = Group.EditPaused(item.accId, status, itemkeys.ToArray());

                         if (groupReturn.Status == EStatus.Success)
                         {
                             foreach (var groupReturnData in groupReturn.Datas)
                             {
                                 // A successful call can still carry per-item errors in each
                                 // returned entry, and those are logged too.
                                 if (groupReturnData.Errors != null && groupReturnData.Errors.Count > 0)
                                 {
                                     foreach (var error in groupReturnData.Errors)
                                     {
                                         // These rows carry an empty group name and a fixed -18 in
                                         // the code column, with the error's message.
                                         sp.WriteLog(new[] { EPlatform.Toutiao.ToDesc(), item.accId.ToString(), string.Empty, (-18).ToString(), error.ErrorMessage });
                                     }
                                 }
                             }
                         }
                         if (groupReturn.Status != EStatus.Success)
                         {
                             foreach (var error in groupReturn.Fails)
                             {
                                 sp.WriteLog(new[] { EPlatform.Toutiao.ToDesc(), item.accId.ToString(), error.GetItem(item.keys).ToString(), error.Code.ToString(), error.Message });
                             }
                         }
                         // Progress advances after each chunk, whether the chunk succeeded or
                         // failed.
                         p.SetValue(idx++);

                     }
                     return ProgressState.Run;

                 };
                 // The single progress is wrapped in a list, the form DoBatch takes for each
                 // account.
                 return new List<IProgress> { sp };
             }, "正在设置暂停状态");

            if (result.State == EResultState.Success)
            {
                return module.Result;
            }
            return result;
        }

        #endregion


        #region 批量设置私有词

        private void Button_WordSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!AppConfigControlHelper.GetPermission(EPermissionOper.Multi)) return;
                var sourceItems = GetSelectedIndices();
                if (JwDataGrid_Campaign.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择要操作的数据");
                    return;
                }
                string moduleTitle = "批量编辑私有词";


                var groupItem = GetSelectGroup();

                ModulePrivativeWord module = new ModulePrivativeWord();

                module.ClickSubmit += ModuleBatch_ClickSubmit_Word;

                // The dialog gets the selection grouped per account; false is passed as its second
                // argument.
                module.SetAccount(sourceItems, false);
                ShellWindow.PopupShowDialog(moduleTitle, module, Window.GetWindow(this));

                // The grid reloads after the dialog closes, whether or not it was confirmed.
                RefreshData();
            }
            catch (Exception ex)
            {
                SLoger.Error("批量编辑私有词", ex);
            }
        }

        private IResult ModuleBatch_ClickSubmit_Word(UserControlPopup.ButtonType button, object data)
        {
            var module = (ModulePrivativeWord)data;
            var value = module.Result.Data;
            var result = AppConfigControlHelper.DoBatch<long>(GetSelectedIndices, (item) =>
            {
                var progresses = new List<IProgress>();
                // A chunk size of 1 gives one Progress per group, because each group's word lists
                // are computed separately. Example: three selected groups in one account become
                // three progresses.
                List<List<long>> Items = ListSplitHelper<long>.SplitByCount(item.keys, 1);
                foreach (var its in Items)
                {
                    Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        // Computes the new phrase and precise lists from the stored ones and the
                        // dialog's choice. A null result skips the group without writing a log
                        // row.
                        var groupFort = CampaignsPrivativeUpdate(item.accId, its.First(), value);
                        if (groupFort == null)
                        {
                            return ProgressState.Run;
                        }
                        groupFort.AccountId = item.accId;
                        groupFort.CampaignId = its.First();
                        // The update carries the account and the group id, both set here just
                        // before the call.
                        var groupResult = Tools.UpdatePrivativeWordGroup(item.accId, groupFort);

                        if (groupResult.Status != EStatus.Success)
                        {
                            foreach (var error in groupResult.Fails)
                            {
                                sp.WriteLog(new[] { EPlatform.Toutiao.ToDesc(), item.accId.ToString(), error.GetItem(item.keys).ToString(), error.Code.ToString(), error.Message });
                            }
                        }
                        return ProgressState.Run;
                    };
                    progresses.Add(sp);
                }
                return progresses;
            }, "正在提交计划");

            if (result.State == EResultState.Success)
            {
                return module.Result;
            }
            return result;
        }


        /// <summary>
        /// 计划私有词批量设置
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupId"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public CampaignList CampaignsPrivativeSet(long accId, long groupId, PrivativeWordItem value)
        {
            // Builds new private-word lists for one group from the lists stored in the local
            // database. PhraseType chooses the mode for both lists here: 0 merges the dialog's
            // words into the stored set, 1 replaces it, and 2 removes the dialog's words from it.
            // It returns null when a row has campaign type 0, or in mode 2 when a stored list is
            // empty.
            CampaignList campaignList = new CampaignList();
            var CampaignResult = BGroup.SelectWords(accId, groupId);
            foreach (var item1 in CampaignResult.Read())
            {
                // Returns at the first row whose campaign type is 0.
                if (MyConvert.ToNullableInt(item1[TouTiaoDb.Group.CampaignType]) == 0)
                {
                    return null;
                }
                // The stored list is JSON text; a null from Deserialize is treated as no stored
                // words.
                var phraseCampaignRawWord = MyJson.Deserialize<HashSet<string>>((string)item1[TouTiaoDb.GroupPrivativeWord.PhraseWords]);
                if (value.PhraseType == 0)
                {
                    if (phraseCampaignRawWord == null)
                        campaignList.PhraseWords = value.PhraseWords?.ToArray();
                    else
                    {

                        // Merging into a HashSet drops duplicates. Example: stored {a, b} plus new
                        // [b, c] gives {a, b, c}.
                        phraseCampaignRawWord.AddRange(value.PhraseWords);
                        campaignList.PhraseWords = phraseCampaignRawWord != null ? phraseCampaignRawWord.ToArray() : null;
                    }
                }
                else if (value.PhraseType == 1)
                {
                    campaignList.PhraseWords = value.PhraseWords?.ToArray();
                }
                else if (value.PhraseType == 2)
                {
                    // Removing words that are not stored has no effect. Example: stored {a, b}
                    // with remove [b, c] leaves {a}.
                    if (phraseCampaignRawWord == null || phraseCampaignRawWord.Count == 0)
                        return null;
                    foreach (string str in value.PhraseWords)
                    {
                        if (phraseCampaignRawWord.Contains(str))
                            phraseCampaignRawWord.Remove(str);
                    }
                    campaignList.PhraseWords = phraseCampaignRawWord != null ? phraseCampaignRawWord.ToArray() : null;
                }

                var precisCampaignRawWords = MyJson.Deserialize<HashSet<string>>((string)item1[TouTiaoDb.GroupPrivativeWord.PreciseWords]);
                // In this method the precise list is driven by the same PhraseType value as the
                // phrase list.
                if (value.PhraseType == 0)
                {

                    if (precisCampaignRawWords == null)
                        campaignList.PreciseWords = value.PreciseWords?.ToArray();
                    else
                    {
                        precisCampaignRawWords.AddRange(value.PreciseWords);
                        campaignList.PreciseWords = precisCampaignRawWords != null ? precisCampaignRawWords.ToArray() : null;
                    }
                }
                else if (value.PhraseType == 1)
                {
                    campaignList.PreciseWords = value.PreciseWords?.ToArray();
                }
                else if (value.PhraseType == 2)
                {
                    if (precisCampaignRawWords == null || precisCampaignRawWords.Count == 0)
                        return null;
                    foreach (string str in value.PreciseWords)
                    {
                        if (precisCampaignRawWords.Contains(str))
                            precisCampaignRawWords.Remove(str);
                    }
                    campaignList.PreciseWords = precisCampaignRawWords != null ? precisCampaignRawWords.ToArray() : null;
                }
            }


            // When DeleteType is not -1 and both lists are non-empty, words present in both lists
            // are removed from one of them. Example: phrase [a, b] and precise [b, c]: DeleteType
            // 0 leaves phrase [a], and any other value leaves precise [c].
            if (value.DeleteType != -1 && campaignList.PreciseWords != null && campaignList.PreciseWords.Length != 0 && campaignList.PhraseWords != null && campaignList.PhraseWords.Length != 0)
            {
                if (value.DeleteType == 0)
                {
                    List<string> simpleWords = campaignList.PhraseWords.ToList();
                    foreach (string cusWord in campaignList.PreciseWords)
                    {
                        if (simpleWords.Contains(cusWord))
                            simpleWords.Remove(cusWord);
                    }
                    campaignList.PhraseWords = simpleWords.ToArray();
                }
                else
                {
                    List<string> cusWords = campaignList.PreciseWords.ToList();
                    foreach (string simpleWord in campaignList.PhraseWords)
                    {
                        if (cusWords.Contains(simpleWord))
                            cusWords.Remove(simpleWord);
                    }
                    campaignList.PreciseWords = cusWords.ToArray();
                }
            }

            // The group id is set on the result whichever path produced the lists.
            campaignList.CampaignId = groupId;

            return campaignList;
        }

        /// <summary>
        /// 计划私有词批量设置 update
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupId"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public PrivativeWordCampaignUpdate CampaignsPrivativeUpdate(long accId, long groupId, PrivativeWordItem value)
        {
            // Called by the batch word submit. It uses the same merge, replace and remove modes as
            // CampaignsPrivativeSet, but the phrase list follows PhraseType and the precise list
            // follows PreciseType, each on its own. It returns null only for a row with campaign
            // type 0.
            PrivativeWordCampaignUpdate campaignList = new PrivativeWordCampaignUpdate();
            // Stays true when the local database has no word row for the group; both lists are
            // then taken straight from the dialog below.
            var notConectKeys = true;
            var CampaignResult = BGroup.SelectWords(accId, groupId);
            // With more than one row, each row overwrites the lists, so the last row wins.
            foreach (var item1 in CampaignResult.Read())
            {
                notConectKeys = false;

                // A campaign type of 0 makes this return null, and the caller then skips the group
                // without logging.
                if (MyConvert.ToNullableInt(item1[TouTiaoDb.Group.CampaignType]) == 0)
                {
                    return null;
                }
                var phraseCampaignRawWord = MyJson.Deserialize<HashSet<string>>((string)item1[TouTiaoDb.GroupPrivativeWord.PhraseWords]);
                if (value.PhraseType == 0)
                {
                    if (phraseCampaignRawWord == null)
                        campaignList.PhraseWords = value.PhraseWords?.ToArray();
                    else
                    {

                        phraseCampaignRawWord.AddRange(value.PhraseWords);
                        campaignList.PhraseWords = phraseCampaignRawWord != null ? phraseCampaignRawWord.ToArray() : null;
                    }
                }
                else if (value.PhraseType == 1)
                {
                    campaignList.PhraseWords = value.PhraseWords?.ToArray();
                }
                else if (value.PhraseType == 2)
                {
                    // Remove mode with nothing stored has nothing to remove, so the stored list is
                    // kept as it is and the other list's edit still goes through.
                    if (phraseCampaignRawWord != null && phraseCampaignRawWord.Count > 0)
                    foreach (string str in value.PhraseWords)
                    {
                        if (phraseCampaignRawWord.Contains(str))
                            phraseCampaignRawWord.Remove(str);
                    }
                    campaignList.PhraseWords = phraseCampaignRawWord != null ? phraseCampaignRawWord.ToArray() : null;
                }

                var precisCampaignRawWords = MyJson.Deserialize<HashSet<string>>((string)item1[TouTiaoDb.GroupPrivativeWord.PreciseWords]);
                // The precise list has its own mode here; its three values mean the same as for
                // the phrase list.
                if (value.PreciseType == 0)
                {

                    if (precisCampaignRawWords == null)
                        campaignList.PreciseWords = value.PreciseWords?.ToArray();
                    else
                    {
                        precisCampaignRawWords.AddRange(value.PreciseWords);
                        campaignList.PreciseWords = precisCampaignRawWords != null ? precisCampaignRawWords.ToArray() : null;
                    }
                }
                else if (value.PreciseType == 1)
                {
                    campaignList.PreciseWords = value.PreciseWords?.ToArray();
                }
                else if (value.PreciseType == 2)
                {
                    if (precisCampaignRawWords != null && precisCampaignRawWords.Count > 0)
                    foreach (string str in value.PreciseWords)
                    {
                        if (precisCampaignRawWords.Contains(str))
                            precisCampaignRawWords.Remove(str);
                    }
                    campaignList.PreciseWords = precisCampaignRawWords != null ? precisCampaignRawWords.ToArray() : null;
                }
            }
            // With no stored row, the dialog's lists are used as they are, whatever the modes.
            if (notConectKeys)
            {
                campaignList.PhraseWords = value.PhraseWords?.ToArray();
                campaignList.PreciseWords = value.PreciseWords?.ToArray();
            }

            // The overlap rule from CampaignsPrivativeSet: when DeleteType is not -1 and both
            // lists are non-empty, DeleteType 0 strips shared words from the phrase list, and any
            // other value strips them from the precise list.
            if (value.DeleteType != -1 && campaignList.PreciseWords != null && campaignList.PreciseWords.Length != 0 && campaignList.PhraseWords != null && campaignList.PhraseWords.Length != 0)
            {
                if (value.DeleteType == 0)
                {
                    List<string> simpleWords = campaignList.PhraseWords.ToList();
                    foreach (string cusWord in campaignList.PreciseWords)
                    {
                        if (simpleWords.Contains(cusWord))
                            simpleWords.Remove(cusWord);
                    }
                    campaignList.PhraseWords = simpleWords.ToArray();
                }
                else
                {
                    List<string> cusWords = campaignList.PreciseWords.ToList();
                    foreach (string simpleWord in campaignList.PhraseWords)
                    {
                        if (cusWords.Contains(simpleWord))
                            cusWords.Remove(simpleWord);
                    }
                    campaignList.PreciseWords = cusWords.ToArray();
                }
            }

            // The caller sets this id again before sending.
            campaignList.CampaignId = groupId;

            return campaignList;
        }
        #endregion

        #region 编辑计划名称

        /// <summary>
        /// 点击广告名称点击事件传出
        /// </summary>
        private void ColumnTextClick(object sender, MouseButtonEventArgs e)
        {
            // Only a double click raises the event.
            if (e.ClickCount >= 2)
            {

                var block = sender as TextBlock;
                if (block == null)
                {

                    return;
                }
                // The block's Tag and displayed text go out as the Tag and Key of the
                // KeyValueItem.
                ClickGroupNameEvent?.Invoke(new KeyValueItem { Tag = block.Tag, Key = block.Text });

            }
        }

        /// <summary>
        /// 批量修改计划名称
        /// </summary>
        private void Button_NameEdit_Click(object sender, RoutedEventArgs e)
        {
            // Each selected key is cast to GroupItem, and the size of that list drives both the
            // dialog and its label.
            var selectedKeys = JwDataGrid_Campaign.GetSelectedKeys();
            List<GroupItem> groups = selectedKeys?.Select(k => k as GroupItem).ToList();
            try
            {
                if (!AppConfigControlHelper.GetPermission(EPermissionOper.Multi)) return;
                if (groups == null || groups.Count == 0)
                {
                    JwMessageBox.Show("请选择要修改的计划");
                    return;
                }
                string moduleTitle = "批量修改计划名称";
                GetSelectGroup();
                ModuleNameBatch module = new ModuleNameBatch(100, groups.Count, true);
                module.ClickSubmit += NameEdit_ClickSubmit;
                module.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                module.JwTextBox_Name.Watermark = "请输入计划名称";
                module.JwLabel_BatchItem.Content = "已选择" + groups.Count.ToString() + "个计划";
                // Tracking happens only on confirmation.
                if (ShellWindow.PopupShowDialog(moduleTitle, module, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.PageClick, 1011000L, "批量修改计划名称", "编辑");
                }
                // The grid is refreshed and the tree reloaded whether or not the dialog was
                // confirmed.
                FreshControl();
                ThreadPoolHelper.Work(() =>
                {
                    ReloadTreeGroupEvent?.Invoke(GetSelectedIndices());
                });
            }
            catch (Exception ex)
            {
                SLoger.Error("批量修改计划名称", ex);
            }
        }

        /// <summary>
        /// 批量修改计划名称 确认
        /// </summary>
        public IResult NameEdit_ClickSubmit(UserControlPopup.ButtonType button, UserControlPopup data)
        {
            ModuleNameBatch module = (ModuleNameBatch)data;
            ModuleNameBatchItem nameItem = module.Result.Data;
            // The selection is read again here, so the names are computed for the rows selected
            // when the user confirms.
            var selectedKeys = JwDataGrid_Campaign.GetSelectedKeys();
            List<GroupItem> groups = selectedKeys?.Select(k => k as GroupItem)?.ToList();
            // Each item holds the group id as Key, the current name as Value and the GroupItem as
            // Tag; Value is overwritten with the new name below.
            KeyValueItem[] items = groups.Select(g => new KeyValueItem(g.groupid, g.groupname, g)).ToArray();
            try
            {
                // Parentheses, square brackets and braces in the search text are escaped with a
                // backslash before it is used as a regular expression. Example: "a(1)" becomes
                // "a\(1\)".
                foreach (string special in new[] { "(", ")", "[", "]", "{", "}" })
                {
                    if (nameItem.FindString.Contains(special))
                    {
                        nameItem.FindString = nameItem.FindString.Replace(special, "\\" + special);
                    }
                }
                // Only items with a positive id get a new name.
                for (int i = 0; i < items.Length; i++)
                {
                    if (MyConvert.ToLong(items[i].Key, 0) > 0)
                    {
                        // Type 2 is find and replace through the regex from WordEditHelper. Every
                        // other type takes the name at the same index in nameItem.Items, so that
                        // list must be in selection order.
                        items[i].Value = nameItem.Type == 2 ? WordEditHelper.GetWordEditRegex(nameItem.FindString, nameItem.IsCaps).Replace(items[i].Value, nameItem.ReplaceString) : nameItem.Items[i];
                    }
                }
            }
            catch (Exception)
            {
                // If anything above throws, the loop runs again over all items, using plain string
                // Replace instead of a regex.
                for (int i = 0; i < items.Length; i++)
                {
                    if (MyConvert.ToLong(items[i].Key, 0) > 0)
                    {
                        items[i].Value = nameItem.Type == 2 ? items[i].Value.Replace(nameItem.FindString, nameItem.ReplaceString) : nameItem.Items[i];
                    }
                }
            }

            // Groups the items by account. Example: groups 1 and 2 in account A and group 3 in
            // account B give {A: [1, 2], B: [3]}, which become two SelectedIndex entries below.
            var accountGroups = new Dictionary<long, List<KeyValueItem>>();
            foreach (var item in items)
            {
                GroupItem groupItem = item.Tag as GroupItem;
                List<KeyValueItem> list;
                if (!accountGroups.TryGetValue(groupItem.accountid, out list))
                {
                    accountGroups[groupItem.accountid] = new List<KeyValueItem> { item };
                }
                else
                {
                    list.Add(item);
                }
            }

            // The index list is built from accountGroups rather than from GetSelectedIndices,
            // because each key must carry its new name.
            var result = AppConfigControlHelper.DoBatch<KeyValueItem>(
                () => accountGroups.Select(kv => new SelectedIndex<KeyValueItem>((byte)EPlatform.Toutiao, kv.Key, kv.Value, 0)).ToList(),
                item =>
                {
                    int limit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Group, EOperationType.Update);
                    // Each account's items are split by the update limit, and every chunk becomes
                    // its own Progress.
                    var chunks = ListSplitHelper<KeyValueItem>.SplitByCount(item.keys, limit);
                    var progresses = new List<IProgress>();
                    foreach (var idList in chunks)
                    {
                        Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            // For each group in the chunk, the edit sends only the account, the id
                            // and the new name.
                            var groupReturn = Group.Edit(item.accId, idList.Select(k => new GroupEdit { AccountId = item.accId, GroupId = MyConvert.ToLong(k.Key, 0), GroupName = k.Value }).ToArray());
                            if (groupReturn.Status != EStatus.Success)
                            {
                                foreach (var error in groupReturn.Fails)
                                {
                                    // Failures are logged with the new name of the item in this
                                    // chunk that the error maps back to.
                                    sp.WriteLog(new[] { EPlatform.Toutiao.ToDesc(), item.accId.ToString(), error.GetItem(idList).Value.ToString(), error.Code.ToString(), error.Message });
                                }
                            }
                            return ProgressState.Run;
                        };
                        progresses.Add(sp);
                    }
                    return progresses;
                }, "正在提交计划");

            if (result.State == EResultState.Success)
            {
                return module.Result;
            }
            return result;
        }

        #endregion

        /// <summary>
        /// 删除计划
        /// </summary>
        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!AppConfigControlHelper.GetPermission(EPermissionOper.Multi)) return;
                if (JwDataGrid_Campaign.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择要操作的数据");
                    return;
                }

                // Nothing is deleted unless the user clicks OK.
                if (JwMessageBox.Show("是否确认删除" + JwDataGrid_Campaign.SelectedCount.ToString() + "个计划？", "删除确认", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    TrackingManager.ClickAsync(ETrackCode.PageClick, 1008000L, "删除计划", "点击");

                    int idx = 1;
                    // Each account gets one Progress that deletes its chunks in turn; idx is
                    // shared across accounts and advances once per chunk.
                    var result = AppConfigControlHelper.DoBatch<long>(GetSelectedIndices, (item) =>
                     {
                         int limit = OperManager.GetQuantityLimit((EPlatform)item.plat, EMaterialType.Group, EOperationType.Update);
                         // Chunks respect the update limit that OperManager reports for groups.
                         var allkeysList = ListSplitHelper<long>.SplitByCount(item.keys, limit);
                         Prilarix.Common.Progress sp = new Prilarix.Common.Progress();
                         sp.StartRunFunction = (p, parent) =>
                         {
                             foreach (var itemkeys in allkeysList)
                             {
                                 ReturnArray<GroupInfo> groupReturn = null;
                                 // At most two attempts: the loop runs with retry 1 and then with
                                 // retry 0. It stops early on success or on any code other than
                                 // 40100, and after each 40100 it waits 1000 ms. Example: 40100
                                 // then success means two calls and one wait; 40100 twice means
                                 // two calls and two waits, and the second response is the one
                                 // logged.
                                 for (int retry = 1; retry >= 0; retry--)
                                 {
                                     groupReturn = Group.Delete(item.accId, itemkeys.ToArray());
                                     if (groupReturn.Status == EStatus.Success || groupReturn.Code != 40100)
                                     {
                                         break;
                                     }
                                     Thread.Sleep(1000);
                                 }

                                 if (groupReturn.Status != EStatus.Success)
                                 {
                                     foreach (var error in groupReturn.Fails)
                                     {
                                         sp.WriteLog(new[] { (EPlatform.Toutiao).ToDesc(), item.accId.ToString(), error.GetItem<long>(item.keys).ToString(), error.Code.ToString(), error.Message });
                                     }
                                 }
                                 p.SetValue(idx++);
                             }
                             return ProgressState.Run;
                         };
                         return new List<IProgress> { sp };
                     }, "正在删除计划");

                    // The grid and the tree are reloaded whatever the batch result; the tree
                    // reload reads the selection again on a pool thread.
                    RefreshData();

                    ThreadPoolHelper.Work(() =>
                    {
                        ReloadTreeGroupEvent?.Invoke(GetSelectedIndices());
                    });
                }
            }
            catch (Exception ex)
            {

                SLoger.Error("头条计划删除失败", ex);
            }
        }

        #endregion

        #region 刷新
        // The form MainControl calls after the column setup closes: hands on to the column reset below.
        internal void RefreshColumCurrentGrid() => Refresh_DataGrid_Campaign();

        /// <summary>
        /// 刷新所有
        /// </summary>
        internal void Refresh_DataGrid_Campaign()
        {
            try
            {
                //重置数据
                int fixedColumn = 0;
                // Rebuilds the columns from the saved configuration, so a changed column setup
                // takes effect.
                var columns = GetColumnConfigGridColumns(out fixedColumn);
                // The same cache is reused; null is passed where InitColumns gave the default
                // sort.
                JwDataGrid_Campaign.ResetColumn(_cache, columns, null, fixedColumn);
                JwDataGrid_Campaign.ToRefreshData();
            }
            catch (Exception ex)
            {
                SLoger.Error("刷新计划列表", ex);
            }
        }

        /// <summary>
        /// 刷新表格控件
        /// </summary>
        private void FreshControl()
        {
            // Calls the grid's FreshChontrol, which the edit, budget and name handlers use instead
            // of RefreshData.
            JwDataGrid_Campaign.FreshChontrol();
        }

        /// <summary>
        /// 刷新表格
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Campaign.ToRefreshData();
        }
        #endregion

        #region 数据源

        /// <summary>
        /// 加载Campaign数据
        /// </summary>
        private SearchIndex[] DataGrid_Campaign_GetSearchIndex(ExGridDataCondition condition)
        {
            // A thin wrapper, so the grid's GetSearchIndex delegate and LoadCampaignData build
            // their indices the same way.
            return GetSearchIndices(condition);
        }


        /// <summary>
        /// 加载Campgin数据索引
        /// </summary>
        private SearchIndex[] GetSearchIndices(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> searchs = new List<SearchIndex>();



                // Makes one SearchIndex per selected tree node, so the same account selected in
                // two nodes yields two indices.
                foreach (MLeftTreeFilter node in SelectTreeItems)
                {
                    SearchIndex search = new SearchIndex();
                    // The database index comes from the node's account id through DBKeyHelper.
                    search.Index = DBKeyHelper.GetDBIndex(node.accId);

                    var ids = new List<long>();
                    // Fully selected and half-selected first-level ids are combined into one
                    // filter list.
                    if (node.FirstLevelIds != null && node.FirstLevelIds.Count > 0)
                    {
                        ids.AddRange(node.FirstLevelIds);
                    }

                    if (node.HalfFirstLevelIds != null && node.HalfFirstLevelIds.Count > 0)
                    {
                        ids.AddRange(node.HalfFirstLevelIds);
                    }
                    // With ids, the node is limited to those groups; without ids, only the grid's
                    // own condition applies within that database index. Example: FirstLevelIds [1,
                    // 2] and HalfFirstLevelIds [3] filter on 1, 2 and 3.
                    if (ids != null && ids.Count > 0)
                    {
                        search.Where = TouTiaoDb.GroupList.GroupId == ids.ToArray();
                    }

                    // With no id filter, the grid's condition object is used directly; otherwise
                    // the condition is ANDed onto the node's id filter.
                    if (search.Where == null)
                    {
                        search.Where = condition.Where;
                    }
                    else
                    {
                        search.Where.And(condition.Where);
                    }

                    searchs.Add(search);
                    // ReportStatis is called for the report-statistics table with this node's
                    // index before moving to the next node.
                    DBKeyHelper.ReportStatis(TouTiaoDb.GroupReportStatis, search.Index);
                }
                // The cache keeps the sort, because GetIndexs in LoadCampaignData receives only
                // the indices.
                _cache.Sort = condition.Sort;
                return searchs.ToArray();
            }
            catch (Exception ex)
            {
                SLoger.Error("筛选用户计划数据索引", ex);
                // Any error yields null instead of a partial array.
                return null;
            }

        }

        /// <summary>
        /// 加载Campgin数据
        /// </summary>
        private IJwDataGridItem[] LoadCampaignData(ExGridDataCondition condition)
        {
            // Rows come back as GroupItem, the type that the selection and single-row helpers cast
            // to.
            return _cache.GetIndexs<GroupItem>(GetSearchIndices(condition));
        }

        #endregion

        #region 操作数据

        /// <summary>
        /// 获取选中的计划信息
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetSelectedIndices()
        {
            // Flattens the grid selection into one SelectedIndex per platform and account pair,
            // each carrying that account's group ids. On an error it logs and returns whatever was
            // added before the error.
            List<SelectedIndex<long>> groupsIndex = new List<SelectedIndex<long>>();
            try
            {
                var dic = GetaccAccountGroupIds(JwDataGrid_Campaign.GetSelectedKeys());
                foreach (var act in dic)
                {
                    foreach (var plat in act.Value)
                    {
                        groupsIndex.Add(new SelectedIndex<long>(act.Key, plat.Key, plat.Value, 0));
                    }
                }
            }
            catch (Exception ex)
            {
                SLoger.Error("获取选中的计划信息", ex);
            }

            return groupsIndex;
        }

        /// <summary>
        /// 计划Id分类
        /// </summary>
        /// <returns></returns>
        private Dictionary<int, Dictionary<long, List<long>>> GetaccAccountGroupIds(List<SearchKey> sks)
        {
            /*分类：1 xlplatid 2 xlaccid 3 groupid*/

            Dictionary<int, Dictionary<long, List<long>>> selectIndex = new Dictionary<int, Dictionary<long, List<long>>>();
            var keys = sks.ToArray();
            if (keys is null || keys.Length == 0) { return selectIndex; }


            foreach (var key in keys)
            {
                // Platform and account come from the key's DBIndex; the group id comes from the
                // first key part, parsed to long with 0 on failure.
                var xlplatid = key.DBIndex.Plat;
                var xlaccid = key.DBIndex.ID;
                var compain = key.Key[0].ToString().ToLong(0);



                if (!selectIndex.ContainsKey(xlplatid))
                {
                    selectIndex[xlplatid] = new Dictionary<long, List<long>>();
                }

                if (!selectIndex[xlplatid].ContainsKey(xlaccid))
                {
                    selectIndex[xlplatid][xlaccid] = new List<long>();
                }

                // Ids keep their selection order and any duplicates. Example: keys (plat 1, acc
                // 10, id 5), (1, 10, 6) and (1, 11, 7) give {1: {10: [5, 6], 11: [7]}}, which
                // GetSelectedIndices flattens into two entries.
                selectIndex[xlplatid][xlaccid].Add(compain);
            }

            return selectIndex;
        }

        /// <summary>
        /// 获取唯一选中的计划
        /// </summary>
        private GroupItem GetSelectGroup()
        {
            var selectedKeys = JwDataGrid_Campaign.GetSelectedKeys();
            // Any selection count other than one gives null, and so does a single key that is not
            // a GroupItem.
            if (selectedKeys == null || selectedKeys.Count != 1)
            {
                return null;
            }
            return selectedKeys[0] as GroupItem;
        }

        /// <summary>
        /// 导出可见字段
        /// </summary>
        private void Button_Export_Display_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exports the rows the grid holds, passing each value through
                // ExportDisplayValueConvert.
                ExportHelper.Export(JwDataGrid_Campaign, "计划", ExportDisplayValueConvert);
            }
            catch (Exception)
            {
                // The catch rethrows, so errors reach the caller as though there were no try.
                throw;
            }

        }

        /// <summary>
        /// 导出计划
        /// </summary>
        private void Button_Export_Group_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PageClick, 1012000L, "导出计划", "按钮");
                var selectIndices = GetSelectedIndices();

                if (selectIndices is null || selectIndices.Count == 0)
                {
                    MsgBox.ShowErrorMsg("请选择要操作的数据");
                    return;
                }

                // The total number of groups across all accounts is passed along with the export.
                int count = 0;
                foreach (var item in selectIndices)
                {
                    count += item.keys.Count();
                }
                // The detail export uses BGroup.ColumnsReportDetails rather than the grid's
                // visible columns; the 2 is passed as given.
                ExportHelper.ExportDetails(selectIndices, BGroup.ColumnsReportDetails, count, "计划", 2, ExportDisplayValueConvert);
            }
            catch (Exception ex)
            {
                SLoger.Error("头条报表导出计划", ex);
            }


        }


        /// <summary>
        /// 导出数据设置
        /// </summary>
        private object ExportDisplayValueConvert(DataReaderItem data, SqlColumn column)
        {
            // Turns a raw column value into export text, choosing the format by the lowercased
            // column name. The value is read as a string first, and null becomes an empty cell.
            var stritem = (string)data[column];

            if (stritem == null)
            {
                return "";
            }
            var columnName = column.Name?.ToLower();
            switch (columnName)
            {
                case "modifyday":
                    // DateTimeHelper turns the stored day number into a date shown as yyyy-MM-dd,
                    // using 0 when the text does not parse.
                    return DateTimeHelper.GetDateTimeByDay(MyConvert.ToInt(stritem, 0)).ToString("yyyy-MM-dd");

                case "vpausestatus":
                case "pausestatus":
                    // Only "1" exports as paused; anything else exports as enabled.
                    return stritem.ToString() == "1" ? "暂停" : "启用";

                case "budgetvalue":
                    // Example: 12345.6 exports as "12,345.60"; zero, negative or unparsable values
                    // export as "-".
                    double budget = MyConvert.ToDouble(stritem, 0.0);
                    return budget > 0 ? budget.ToString("#,0.00") : "-";

                case "groupid":
                    return stritem.ToString();

                case "vcampaigntype":
                case "campaigntype":
                    // Enum columns are parsed as int, with 0 on failure, cast to their enum and
                    // exported by description.
                    return ToutiaoEnumnExtensions.ToDesc((ECampaignType)MyConvert.ToInt(stritem, 0));

                case "vbudget":
                case "budget":
                    return ToutiaoEnumnExtensions.ToDesc((EBudgetType)MyConvert.ToInt(stritem, 0));

                case "vlandingtype":
                case "landingtype":
                    return ToutiaoEnumnExtensions.ToDesc((ELandingType)MyConvert.ToInt(stritem, 0));

                case "vstatus":
                case "status":
                    return ToutiaoEnumnExtensions.ToDesc((EPlanStatus)MyConvert.ToInt(stritem, 0));

                case "vdeliveryreletadnum":
                case "deliveryreletadnum":
                    return ToutiaoEnumnExtensions.ToDesc((EGoodsType)MyConvert.ToInt(stritem, 0));

                case "vdeliverymode":
                case "deliverymode":
                    return ToutiaoEnumnExtensions.ToDesc((ELaunchType)MyConvert.ToInt(stritem, 0));

                case "vmarketingpurpose":
                case "marketingpurpose":
                    return ToutiaoEnumnExtensions.ToDesc((EMarketingPurpose)MyConvert.ToInt(stritem, 0));

                default:
                    // Columns named in ExportHelper.DicRateName export as percentages through
                    // FinshedExportRate.
                    if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return FinshedExportRate(stritem);
                    }
                    else if (column.Column.Type == DataType.REAL)
                    {
                        // REAL columns get two decimals with thousands separators.
                        return ((double)data[column]).ToString("#,0.00");
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(stritem.ToString()))
                        {
                            // Any other non-empty text is wrapped in single quotes.
                            return "'" + stritem + "'";
                        }
                    }

                    return "";
            }

        }

        /// <summary>
        /// 导出数据纠正格式
        /// </summary>
        /// <returns>头条需考虑转换为小数</returns>
        private string FinshedExportRate(object value)
        {
            // The number is formatted but not scaled. Example: "3.5" gives "3.50%" and "1234.5"
            // gives "1,234.50%"; unparsable input gives "0.00%".
            return MyConvert.ToDouble(value, 0.0).ToString("#,0.00") + "%";
        }

        #endregion
    }

}
#pragma warning restore CS1591
#pragma warning restore CS1998
#pragma warning restore CS0168
#pragma warning restore CS0219
#pragma warning restore SYSLIB0014
#pragma warning restore CS8632
#pragma warning restore CS8634
#pragma warning restore CS8625
#pragma warning restore CS8618
#pragma warning restore CS0108
#pragma warning restore CS8603
#pragma warning restore CS0067
#pragma warning restore CA1416
#pragma warning restore CS8600
#pragma warning restore CS8602
#pragma warning restore CS8604
