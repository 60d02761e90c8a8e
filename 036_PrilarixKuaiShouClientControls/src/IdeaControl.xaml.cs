/*
 * Lists Kuaishou creatives in a data grid and runs batch operations on the rows the user selects.
 * The constructor builds a SearchCache over a joined query from GetCommand, wires the button and
 * grid events, and lays out the columns from the saved column configuration. The grid then pulls
 * rows through LoadData, which turns SelectTreeItems into one SearchIndex per account and merges
 * in the grid's own filter and sort. Each operation handler checks permission, gathers the
 * selected keys, opens a popup and, on submit, hands per-account work to ClientHelper as Progress
 * objects that call the Kuaishou API and log failures. Saved advanced-search templates are loaded
 * on a pool thread and applied to the grid as a named custom filter.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.ExControl.Controls.ExWordEdit;
using QuaveNor;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client.Controls.EasyCopy.Models;
using Prilarix.KuaiShou.Client.Common;
using Prilarix.KuaiShou.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.KuaiShou.Helper;
using EPlatform = Prilarix.Common.EPlatform;
// EResultState: the popups' result state (036 ResultState).
using EResultState = Prilarix.KuaiShou.Client.Controls.ResultState;
// The group and plan look-ups (KuaiShouDataHelper), the Kuaishou API's Idea and the signed-in user (as MainControl).
using EditInfoHelper = KuaiShouClient.Data.KuaiShouDataHelper;
using Idea = QuaveNor.Feed.Kuaishou.Idea;
using User = QuaveNor.Ellanix.V4.User;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// IdeaControl.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaControl
    {
        /// <summary>
        /// The column configuration groups read together by GetDataGridColumns; the header-changed
        /// handler saves only the IdeaList group.
        /// </summary>
        private static readonly List<ColumnConfigEnum> ColumnConfigEnums = new List<ColumnConfigEnum> { ColumnConfigEnum.IdeaList, ColumnConfigEnum.StaticReport, ColumnConfigEnum.IdeaReport, ColumnConfigEnum.AccountColumnList, ColumnConfigEnum.IdeaReportRate };
        #region 页面初始化

        /// <summary>
        /// The order matters: SelectTreeItems must exist before the grid can ask for search
        /// indexes, the named controls exist only after InitializeComponent, and InitDataGrid
        /// passes the SearchCache created here into the grid.
        /// </summary>
        public IdeaControl()
        {
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // The cache wraps the joined command from GetCommand, so every row the grid loads
            // comes from that one query shape.
            SearchCache = new SearchCache(GetCommand());
            RegisterEvent();
            InitDataGrid();
        }

        /// <summary>
        /// Subscribes every handler, gives the grid its data callbacks and search settings, sets up
        /// the template combo box, and finally starts the background template load.
        /// </summary>
        private void RegisterEvent()
        {
            // The cover button's handler is empty.
            Button_Cover.Click += (value, arg) =>
            {

            };

            Button_CreativeStatus.Click += Button_CreativeStatus_Click;
            Button_CreativeDelete.Click += Button_CreativeDelete_Click;
            Button_Export.Click += Button_Export_Click;
            Button_Add.Click += Button_Add_Click;
            Button_EasyCopy.Click += Button_EasyCopy_Click;

            Button_Naming.Click += Button_Naming_Click;
            Button_Creative.Click += Button_Creative_Click;

            JwDataGrid_Idea.ColumnHeaderChanged += JwDataGrid_Idea_ColumnHeaderChanged;
            // The grid calls GetSearchIndex and LoadData with its current condition; both go
            // through GetSearchIndexsOne, so the account list and plan filter are rebuilt on each
            // call.
            JwDataGrid_Idea.GetSearchIndex = GetSearchIndexs;
            JwDataGrid_Idea.LoadData = JwDataGrid_Idea_LoadData;
            JwDataGrid_Idea.SearchWatermark = "输入创意ID/名称搜索";
            JwDataGrid_Idea.SearchUnique = "IdeaControl" + 302.ToString();

            JwDataGrid_Idea.TrackingFilterEvent += JwDataGrid_Idea_TrackingFilterEvent;
            JwDataGrid_Idea.TrackingSortChangedEvent += JwDataGrid_Idea_TrackingSortChangedEvent;
            JwDataGrid_Idea.TrackingTextSearchEvent += JwDataGrid_Idea_TrackingTextSearchEvent;

            // Templates are shown and selected by their TemplateName property.
            this.JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            this.JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            // Clicking a template row applies it; the add, delete and edit buttons manage the
            // saved template list.
            this.JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            this.JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            this.JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            this.JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            // Needs JwComboBoxSearch_AdvSearch to exist, which is why RegisterEvent runs after
            // InitializeComponent.
            ThreadQueryAdvSearch();
        }

        /// <summary>
        /// Reloads the grid through ToRefreshData; the popups' success paths call either this or
        /// RefreshControl.
        /// </summary>
        public override void RefreshData()
        {
            this.JwDataGrid_Idea.ToRefreshData();
        }
        #endregion
        #region 列表配置 列表加载

        /// <summary>
        /// Static, so every IdeaControl shares one list, and each InitDataGrid replaces it with a
        /// new list before refilling it on the pool thread.
        /// </summary>
        private static List<MSearchColumnType> AdvSearchColumns = new List<MSearchColumnType>();
        /// <summary>
        /// Keys the saved search templates, the pool work item names and the group filter key.
        /// </summary>
        private readonly string PageKey = "IdeaControl";

        private SearchCache SearchCache;

        /// <summary>
        /// Builds the visible columns on the calling thread and starts the grid sorted by IdeaId
        /// descending, then builds the advanced-search column list on a pool thread so it does not
        /// hold up the first layout.
        /// </summary>
        private void InitDataGrid()
        {
            try
            {
                var columns = GetDataGridColumns(out var width);
                var sort = new ExGridDataSort(Prilarix.Data.V3.KuaiShou.IdeaList.IdeaId, System.ComponentModel.ListSortDirection.Descending);
                JwDataGrid_Idea.InitDataGrid(SearchCache, columns, sort, width, 120, 50, 2000);
                // Only the MSearchColumnType half of GetDataGridColumn's output is kept here; the
                // returned grid column is dropped. Because this runs off the UI thread,
                // GetDataGridColumn reads its cell templates through InvokeHelper.
                ThreadPoolHelper.Work(() =>
                {
                    try
                    {
                        AdvSearchColumns = new List<MSearchColumnType>();
                        foreach (var item in Prilarix.KuaiShou.Bll.BIdea.AdvSearchColumn)
                        {
                            var column = GetDataGridColumn(item.Value, out var mSearchColumn);
                            // A column whose setup threw comes back with a null search type and is
                            // left out of the advanced search.
                            if (mSearchColumn != null)
                            {
                                AdvSearchColumns.Add(mSearchColumn);
                            }
                        }
                    }
                    catch (Exception exc)
                    {
                        ExceptionHelper.Error("高级搜索配置初始化", exc);
                    }
                }, PageKey + "_AdvSearchColumns");
            }
            catch (Exception exc)
            {
                ExceptionHelper.Error("初始化创意列表", exc);
            }
        }

        // The forms 036 MainControl calls: after a column setup is saved, and after a group name is clicked.
        internal void RefreshParentType() => ResetDataGrid();
        internal void SimulateOpenGroupDetail(KeyValueItem item) => FilterByCampaignId(item);

        /// <summary>
        /// Replaces the grid's columns with a fresh build from the saved configuration, passing
        /// null for the sort, and then reloads the rows so the new columns get data.
        /// </summary>
        internal void ResetDataGrid()
        {
            try
            {
                var columns = GetDataGridColumns(out var width);
                JwDataGrid_Idea.ResetColumn(SearchCache, columns, null, width);
                this.JwDataGrid_Idea.ToRefreshData();
            }
            catch (Exception exc)
            {
                ExceptionHelper.Error("重置列表", exc);
            }
        }

        /// <summary>
        /// Walks the saved configs in order and keeps only those whose lower-cased ColumnName is a
        /// key of BIdea.DisplayColumn, overriding the column's title and width with the user's
        /// saved Name and Width.
        /// </summary>
        private List<ExGridDataColumn> GetDataGridColumns(out int width)
        {
            var configs = ColumnConfigHelper.GetColumnConfig(ColumnConfigEnums, out width);
            var columns = new List<ExGridDataColumn>();
            // The out value from GetColumnConfig is replaced: width starts at 1 and gains one for
            // each fixed config whose column is known. For example, two fixed known columns give
            // 3. A fixed config is still counted when GetDataGridColumn returns null for it.
            width = 1;
            foreach (var config in configs)
            {
                if (!BIdea.DisplayColumn.TryGetValue(config.ColumnName.ToLower(), out var column)) continue;
                var dataGridColumn = GetDataGridColumn(column, out var _);
                if (dataGridColumn != null)
                {
                    dataGridColumn.ColumnTitle = config.Name;
                    dataGridColumn.Width = new DataGridLength(config.Width);
                    columns.Add(dataGridColumn);
                }
                if (config.IsFixed)
                {
                    width++;
                }
            }
            return columns;
        }

        /// <summary>
        /// Picks the grid filter, cell template and advanced-search type for a column by comparing
        /// its lower-cased name with known report and list columns. The last branch is the default,
        /// with a digit filter and an OnlyValue search that carries the title. On any exception
        /// both outputs are null.
        /// </summary>
        private ExGridDataColumn GetDataGridColumn(SqlColumn column, out MSearchColumnType mSearch)
        {
            try
            {
                var name = column.Name.ToLower();
                // Consumption gets a text filter in the grid but searches as a number.
                if (name == Prilarix.Data.V3.KuaiShou.IdeaReportStatis.Consumption.Name.ToLower())
                {
                    var dataGridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText());
                    mSearch = new MSearchColumnType(column, FilterEnum.Digit);
                    return dataGridColumn;
                }
                else if (name == Prilarix.Data.V3.KuaiShou.IdeaReportRateStatis.Ctr.Name.ToLower())
                {
                    // Ctr is the only branch that passes ExTemplateType.Create to the column
                    // constructor; the nulls fill the optional arguments in between.
                    var dataGridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Create);
                    mSearch = new MSearchColumnType(column, FilterEnum.Digit);
                    return dataGridColumn;
                }
                else if (name == Prilarix.Data.V3.KuaiShou.IdeaReportRateStatis.ActionbarCtr.Name.ToLower()
                    || name == Prilarix.Data.V3.KuaiShou.IdeaReportRateStatis.ActionbarCtr2.Name.ToLower())
                {
                    // The template is read from this control's Resources through
                    // InvokeHelper.Invoke, because InitDataGrid also calls this method from a pool
                    // thread.
                    DataTemplate dataTemplate = null;
                    InvokeHelper.Invoke(this, () =>
                    {
                        dataTemplate = (Resources["dataGridTemplateColumn_Create_Text"] as DataGridTemplateColumn).CellTemplate;
                    });
                    var dataGridColumn = new ExGridDataColumn(column, dataTemplate, true, true, new ExGridDataFilterText());
                    mSearch = new MSearchColumnType(column, FilterEnum.Digit);
                    return dataGridColumn;
                }
                else if (name == Prilarix.Data.V3.KuaiShou.IdeaReportRateStatis.NegativeFeedback.Name.ToLower()
                    || name == Prilarix.Data.V3.KuaiShou.IdeaReportRateStatis.RetentionRate.Name.ToLower())
                {
                    // These two rate columns use a template without a filter, and the first flag
                    // passed to the column is false where the other branches pass true.
                    DataTemplate dataTemplate = null;
                    InvokeHelper.Invoke(this, () =>
                    {
                        dataTemplate = (Resources["dataGridTemplateColumn_Create_Text_None_Filter"] as DataGridTemplateColumn).CellTemplate;
                    });
                    var dataGridColumn = new ExGridDataColumn(column, dataTemplate, false, true);
                    mSearch = new MSearchColumnType(column, FilterEnum.Digit);
                    return dataGridColumn;
                }
                else if (name == Prilarix.Data.V3.KuaiShou.IdeaList.Pause.Name.ToLower())
                {
                    // The three enum columns share one pattern: the grid filter and the search
                    // type use the same EnumFilterManager list, so their choices match.
                    var dataGridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                    mSearch = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.Pause);
                    return dataGridColumn;
                }
                else if (name == Prilarix.Data.V3.KuaiShou.IdeaList.CreativeStatus.Name.ToLower())
                {
                    var dataGridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.CreativeStatus));
                    mSearch = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.CreativeStatus);
                    return dataGridColumn;
                }
                else if (name == Prilarix.Data.V3.KuaiShou.Plan.CampaignType.Name.ToLower())
                {
                    var dataGridColumn = new ExGridDataColumn(column, true, true, new ExGridDataFilterEnum(EnumFilterManager.CampaignType));
                    mSearch = new MSearchColumnType(column, FilterEnum.Enum, EnumFilterManager.CampaignType);
                    return dataGridColumn;
                }
                else
                {
                    var title = column.Title;
                    var dataGridColumn = new ExGridDataColumn(column, title, true, true, new ExGridDataFilterDigit());
                    mSearch = new MSearchColumnType(column, FilterEnum.OnlyValue, null, title);
                    return dataGridColumn;
                }
            }
            catch (Exception exc)
            {
                mSearch = null;
                ExceptionHelper.Error("设置列表", exc);
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Rows are read from the SearchCache as IdeaItem objects for the indexes built from the
        /// grid's condition.
        /// </summary>
        private Prilarix.Control.IJwDataGridItem[] JwDataGrid_Idea_LoadData(ExGridDataCondition c)
        {
            return SearchCache.GetItems<IdeaItem>(GetSearchIndexsOne(c));
        }
        private SearchIndex[] GetSearchIndexs(ExGridDataCondition c)
        {
            return GetSearchIndexsOne(c);
        }
        /// <summary>
        /// Builds one SearchIndex per entry of SelectTreeItems, located by the account id. When an
        /// entry has plan ids, its Where is PlanId == those ids, and the grid's own Where is then
        /// added with And; when it has none, the grid's Where is used as is. For example, two
        /// selected accounts, one limited to plans 5 and 7, give two indexes, and only the first
        /// also carries the plan condition. With no tree selection the array is empty. If anything
        /// throws, the error is logged and null is returned to the grid.
        /// </summary>
        private SearchIndex[] GetSearchIndexsOne(ExGridDataCondition c)
        {
            try
            {
                var loadData = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    var searchIndex = new Data.V3.SearchIndex();
                    searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        searchIndex.Where = Data.V3.KuaiShou.Plan.PlanId == item.Ids.ToArray();
                    }
                    if (searchIndex.Where == null)
                    {
                        searchIndex.Where = c.Where;
                    }
                    else
                    {
                        searchIndex.Where.And(c.Where);
                    }
                    loadData.Add(searchIndex);
                    //更新日数据
                    DBKeyHelper.ReportStatis(Data.V3.KuaiShou.IdeaReportStatis, searchIndex.Index);
                }
                // Setting the sort is a side effect of building the indexes, so the cache uses the
                // grid's latest sort on the next GetItems.
                SearchCache.Sort = c.Sort;
                return loadData.ToArray();
            }
            catch (Exception exc)
            {
                ExceptionHelper.Error("获取请求参数", exc);
                return null;
            }
        }

        /// <summary>
        /// Selects every BIdea.DisplayColumn from Idea, joined through IdeaList, Group, GroupList,
        /// Plan, PlanList and Account with inner joins, so a creative missing any of those rows is
        /// not listed. The report statistics use a left join, so creatives with no report rows
        /// still appear with empty report values.
        /// </summary>
        private Prilarix.Data.V3.Command GetCommand()
        {
            var command = Data.V3.KuaiShou.Idea.Select(Prilarix.KuaiShou.Bll.BIdea.DisplayColumn.Values.ToArray());
            command.InnerJoin(Data.V3.KuaiShou.IdeaList, new Data.V3.ColumnPair[] { new Data.V3.ColumnPair(Data.V3.KuaiShou.Idea.IdeaId, Data.V3.KuaiShou.IdeaList.IdeaId) });
            command.InnerJoin(Data.V3.KuaiShou.Group, new Data.V3.ColumnPair[] { new Data.V3.ColumnPair(Data.V3.KuaiShou.IdeaList.GroupId, Data.V3.KuaiShou.Group.GroupId) });
            command.InnerJoin(Data.V3.KuaiShou.GroupList, new Data.V3.ColumnPair[] { new Data.V3.ColumnPair(Data.V3.KuaiShou.Group.GroupId, Data.V3.KuaiShou.GroupList.GroupId) });
            command.InnerJoin(Data.V3.KuaiShou.Plan, new Data.V3.ColumnPair[] { new Data.V3.ColumnPair(Data.V3.KuaiShou.Plan.PlanId, Data.V3.KuaiShou.GroupList.PlanId) });
            command.InnerJoin(Data.V3.KuaiShou.PlanList, new Data.V3.ColumnPair[] { new Data.V3.ColumnPair(Data.V3.KuaiShou.Plan.PlanId, Data.V3.KuaiShou.PlanList.PlanId) });
            command.InnerJoin(Data.V3.KuaiShou.Account, new Data.V3.ColumnPair[] { new Data.V3.ColumnPair(Data.V3.KuaiShou.PlanList.AccountId, Data.V3.KuaiShou.Account.AccountId) });
            command.LeftJoin(Data.V3.KuaiShou.IdeaReportStatis, new Data.V3.ColumnPair[] { new Data.V3.ColumnPair(Data.V3.KuaiShou.IdeaList.IdeaId, Data.V3.KuaiShou.IdeaReportStatis.IdeaId) });

            return command;
        }
        #region 控制按钮
        //导出
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // GetDataReaderValue converts each cell to its exported text.
                ExportHelper.Export(JwDataGrid_Idea, "创意", GetDataReaderValue);
            }
            catch (System.Exception exc)
            {
                ExceptionHelper.Error("导出失败！", exc);
            }
        }

        /// <summary>
        /// Turns a raw cell into export text. Null or empty gives "". The three status and type
        /// columns are looked up in EnumFilterManager's name tables, and an unknown code gives "".
        /// Other columns are passed through, except that a title ending in "(%)" or a name ending
        /// in "rate" gets a percent suffix.
        /// </summary>
        private object GetDataReaderValue(DataReaderItem item, SqlColumn column)
        {
            var s = (string)item[column];
            if (s == null || string.IsNullOrEmpty(s))
            {
                return "";
            }
            // Falls back to AsName for aliased columns; unlike Name, it is not lower-cased before
            // the comparisons.
            var name = column.Name?.ToLower();
            if (string.IsNullOrEmpty(name))
            {
                name = column.AsName;
            }
            if (name == Prilarix.Data.V3.KuaiShou.Plan.CampaignType.Name.ToLower())
            {
                var i1 = MyConvert.ToInt(s);
                return EnumFilterManager.CampaignTypeName.TryGetValue(i1, out var r1) ? r1 : "";
            }
            else if (name == Prilarix.Data.V3.KuaiShou.IdeaList.CreativeStatus.Name.ToLower())
            {
                var i1 = MyConvert.ToInt(s);
                return EnumFilterManager.CreativeStatusName.TryGetValue(i1, out var r1) ? r1 : "";
            }
            else if (name == Prilarix.Data.V3.KuaiShou.IdeaList.Pause.Name.ToLower())
            {
                var i1 = MyConvert.ToInt(s);
                // The Pause column is shown through PutStatusName.
                return EnumFilterManager.PutStatusName.TryGetValue(i1, out var r1) ? r1 : "";
            }
            else
            {
                if (s != null)
                {
                    if (column.Title.EndsWith("(%)") || name.EndsWith("rate"))
                    {
                        return GetDataFormatPercent(s);
                    }
                }
                return s;
            }
        }
        private string GetDataFormatPercent(object s)
        {
            return MyConvert.ToDouble(s).ToString("0.00") + "%";
        }
        /// <summary>
        /// Flattens the grouped selection into one SelectedIndex per platform and account pair,
        /// holding that account's idea ids. This is the shape the ClientHelper batch calls take. If
        /// grouping throws, the error is logged and the list built so far is returned.
        /// </summary>
        private List<SelectedIndex<long>> GetSelectedIdAccs()
        {
            var list = new List<SelectedIndex<long>>();
            try
            {
                var selectKeys = GetSelectedIdsByAccount(JwDataGrid_Idea.GetSelectedKeys());
                foreach (var item in selectKeys)
                {

                    foreach (var item1 in item.Value)
                    {
                        list.Add(new SelectedIndex<long>(item.Key, item1.Key, item1.Value, 0));
                    }
                }
            }
            catch (System.Exception exc)
            {
                ExceptionHelper.Error("", exc);
            }
            return list;
        }
        /// <summary>
        /// Groups the selected keys first by the DBIndex platform and then by account id, using the
        /// first key part as the idea id. For example, keys (plat 3, acc 10, id 100), (3, 10, 101)
        /// and (3, 11, 200) give {3: {10: [100, 101], 11: [200]}}. Duplicate keys are added twice.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GetSelectedIdsByAccount(List<SearchKey> selectKeys)
        {
            var dic = new Dictionary<int, Dictionary<long, List<long>>>();
            var selKeys = selectKeys.ToArray();
            if (selKeys == null || selKeys.Length == 0)
            {
                return dic;
            }
            foreach (var item in selKeys)
            {
                var plat = item.DBIndex.Plat;
                var accountid = item.DBIndex.ID;
                var id = MyConvert.ToLong(item.Key[0]);
                if (!dic.ContainsKey(plat))
                {
                    dic[plat] = new Dictionary<long, List<long>>();
                }
                if (!dic[plat].ContainsKey(accountid))
                {
                    dic[plat][accountid] = new List<long>();
                }
                dic[plat][accountid].Add(id);
            }
            return dic;
        }
        /// <summary>
        /// Returns the selected row only when exactly one is selected; with none, several, or a key
        /// that is not an IdeaItem, the result is null.
        /// </summary>
        private IdeaItem GetIdeaItem()
        {
            var selectKeys = this.JwDataGrid_Idea.GetSelectedKeys();
            if (selectKeys == null || selectKeys.Count != 1)
            {
                return null;
            }
            return selectKeys[0] as IdeaItem;
        }

        /// <summary>
        /// Only the IdeaList group is saved when the user reorders or resizes headers.
        /// </summary>
        private void JwDataGrid_Idea_ColumnHeaderChanged()
        {
            ClientHelper.SaveColumnConfig(ColumnConfigEnum.IdeaList, JwDataGrid_Idea.Columns);
        }
        #region 新建创意
        //添加创意
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.MenuVideo, 1013000, "新建创意", "url");
            try
            {
                // Each operation starts with a permission check; on denial it returns silently
                // here.
                if (!ClientHelper.CheckPermission(EPermissionOper.Edit)) return;
                var accItems = new List<AccItem>();
                // The target accounts are those SelectTreeItems entries found in
                // AppConfig.AccountList. The match is on the Aid string, so a tree account missing
                // from that list is dropped without notice.
                foreach (var item in SelectTreeItems)
                {
                    var accItem = AppConfig.AccountList.Find(a => a.Aid == item.accId.ToString());
                    if (accItem != null)
                    {
                        accItems.Add(accItem);
                    }
                }
                if (accItems.Count <= 0)
                {
                    MessageHelper.Show("请选择账户", "提示", false);
                    return;
                }

                var title = "新建创意";
                var userControlPopup = new IdeaCreateControl
                {
                    Width = 1120,
                    MaxHeight = 700,
                    HorizontalAlignment = HorizontalAlignment.Center
                };
                // Runs when the popup is submitted. The creatives are created as a batch, and the
                // popup's own Result is returned on success so the dialog can close; otherwise the
                // batch result is returned.
                userControlPopup.ClickSubmit += (a, b) =>
                {
                    var itemAdd = ((IdeaCreateControl)b).Result.Data;
                    var resultAdd = ClientHelper.EventAction(() => itemAdd, item =>
                    {
                        var sp = new Progress();
                        sp.StartRunFunction = delegate (Progress p, IProgress parent)
                        {
                            // Each entry of item.keys is one creative to create. A failed upload
                            // logs and skips only that creative, and the others continue.
                            foreach (var keyValueItem in item.keys)
                            {
                                Return<IdeaInfo> responseAdd;
                                // A video that belongs to another account is uploaded to the
                                // target account first, and the new id replaces PhotoId.
                                // CreativeMaterialType 1 selects Material_URL; any other value
                                // selects Video_URL.
                                if (item.accId != keyValueItem.VideoAccountId)
                                {
                                    //投放视频
                                    var videoResult = Video.UploadVideo(item.accId, keyValueItem.CreativeMaterialType == 1 ? EUploadVideoType.Material_URL : EUploadVideoType.Video_URL, keyValueItem.VideoPath, keyValueItem.VideoName);
                                    if (videoResult.Status != EStatus.SUCCESS)
                                    {
                                        sp.WriteLog(EPlatform.KuaiShou.ToDesc(), item.accId.ToString(), string.Empty, videoResult.Code.ToString(), videoResult.Message);
                                        continue;
                                    }
                                    keyValueItem.PhotoId = videoResult.Data.Id;
                                }

                                // A cover is uploaded again only when one is set and it came from
                                // another account, and the uploaded id replaces ImageToken.
                                if (keyValueItem.ImageToken != null && item.accId != keyValueItem.ImageAccountId)
                                {
                                    //投放封面
                                    var imageResult = SDK.Feed.Kuaishou.Image.UploadImage(item.accId, SDK.Feed.Kuaishou.EUploadImageType.Material_URL, keyValueItem.ImagePath);
                                    if (imageResult.Status != EStatus.SUCCESS)
                                    {
                                        sp.WriteLog(EPlatform.KuaiShou.ToDesc(), item.accId.ToString(), string.Empty, imageResult.Code.ToString(), imageResult.Message);
                                        continue;
                                    }
                                    keyValueItem.ImageToken = imageResult.Data.Id;
                                }
                                //新建创意
                                responseAdd = Idea.Add(item.accId, keyValueItem);

                                if (responseAdd.Status != EStatus.SUCCESS)
                                {
                                    sp.WriteLog(EPlatform.KuaiShou.ToDesc(), item.accId.ToString(), string.Empty, responseAdd.Code.ToString(), responseAdd.Message);
                                }
                                else
                                {
                                    // After a successful add, the new creative is fetched by id
                                    // through Idea.List; the response is not checked.
                                    Idea.List(item.accId, new IdeaList() { Ids = new long[] { responseAdd.Data.IdeaId.Value } });
                                }
                            }
                            // Successful is returned even when some creatives failed; those
                            // failures are only in the log written through sp.
                            return ProgressState.Successful;
                        };
                        return sp;
                    }, "批量操作", false);
                    if (resultAdd.State == EResultState.Successful) return userControlPopup.Result;
                    else return resultAdd;
                };

                userControlPopup.SetAccountItems(accItems);
                // The grid is reloaded only when the dialog reports true.
                if (ShellWindow.PopupShowDialog(title, userControlPopup, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (System.Exception exc)
            {
                ExceptionHelper.Error("创建创意", exc);
            }
        }
        #endregion

        #region 编辑创意
        /// <summary>
        /// Edits the one selected creative. It loads the creative, then its group, then the group's
        /// plan, and stops with a message at the first step that fails. A group without PlanId
        /// throws at .Value and ends in the outer catch.
        /// </summary>
        private void Button_Edit_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.MenuVideo, 1014000, "编辑创意", "url");
            try
            {
                if (!ClientHelper.CheckPermission(EPermissionOper.Edit)) return;
                var ideaIt = GetIdeaItem();
                if (JwDataGrid_Idea.SelectedCount <= 0 || ideaIt == null)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择创意");
                    return;
                }
                // The account item may be null if the account is not in AppConfig.AccountList; it
                // is passed on as is.
                var accItem = AppConfig.AccountList.Find(a => a.Aid == ideaIt.accountid.ToString());
                if (!GetIdeaEdit(ideaIt.accountid, ideaIt.ideaid, out var ideaEdit, out var ideaInfo))
                {
                    Prilarix.Control.JwMessageBox.Show("获取创意信息失败");
                    return;
                }
                // The popup takes its starting values as a one-element list keyed by platform and
                // account.
                var selectedIndex = new SelectedIndex<IdeaEdit>((int)EPlatform.KuaiShou, ideaIt.accountid, new List<IdeaEdit>() { ideaEdit }, 0);
                if (!EditInfoHelper.GetGroupEdit(ideaIt.accountid, ideaEdit.GroupId, out var groupEdit))
                {
                    Prilarix.Control.JwMessageBox.Show("获取广告组信息失败");
                    return;
                }
                if (!EditInfoHelper.GetPlanEdit(ideaIt.accountid, groupEdit.PlanId.Value, out var planEdit))
                {
                    Prilarix.Control.JwMessageBox.Show("获取计划信息失败");
                    return;
                }
                var title = "编辑创意";
                var userControlPopup = new IdeaEditControl
                {
                    Width = 900,
                    MaxHeight = 700,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    PlanEdit = planEdit,
                    GroupEdit = groupEdit,
                    IdeaInfo = ideaInfo
                };
                userControlPopup.JwTextBox_Group.Tag = ideaIt.groupid;
                userControlPopup.JwTextBox_Group.Text = ideaIt.groupname;
                userControlPopup.JwTextBox_Plan.Tag = ideaIt.planid;
                userControlPopup.JwTextBox_Plan.Text = ideaIt.planname;
                userControlPopup.ClickSubmit += (a, b) =>
                {
                    var itemEdit = ((IdeaEditControl)b).Result.Data;
                    var resultEdit = ClientHelper.EventAction(() => itemEdit, item =>
                    {
                        var sp = new Progress();
                        sp.StartRunFunction = delegate (Progress p, IProgress parent)
                        {
                            foreach (var keyValueItem in item.keys)
                            {
                                Return<IdeaInfo> responseEdit;
                                // Same upload rules as when creating, but log lines carry the
                                // IdeaId, and a successful edit is not followed by an Idea.List
                                // fetch.
                                if (item.accId != keyValueItem.VideoAccountId)
                                {
                                    //投放视频
                                    var videoResult = Video.UploadVideo(item.accId, keyValueItem.CreativeMaterialType == 1 ? EUploadVideoType.Material_URL : EUploadVideoType.Video_URL, keyValueItem.VideoPath, keyValueItem.VideoName);
                                    if (videoResult.Status != EStatus.SUCCESS)
                                    {
                                        sp.WriteLog(EPlatform.KuaiShou.ToDesc(), item.accId.ToString(), keyValueItem.IdeaId.ToString(), videoResult.Code.ToString(), videoResult.Message);
                                        continue;
                                    }
                                    keyValueItem.PhotoId = videoResult.Data.Id;
                                }

                                if (keyValueItem.ImageToken != null && item.accId != keyValueItem.ImageAccountId)
                                {
                                    //投放封面
                                    var imageResult = SDK.Feed.Kuaishou.Image.UploadImage(item.accId, SDK.Feed.Kuaishou.EUploadImageType.Material_URL, keyValueItem.ImagePath);
                                    if (imageResult.Status != EStatus.SUCCESS)
                                    {
                                        sp.WriteLog(EPlatform.KuaiShou.ToDesc(), item.accId.ToString(), keyValueItem.IdeaId.ToString(), imageResult.Code.ToString(), imageResult.Message);
                                        continue;
                                    }
                                    keyValueItem.ImageToken = imageResult.Data.Id;
                                }
                                //修改创意
                                responseEdit = Idea.Edit(item.accId, keyValueItem);
                                if (responseEdit.Status != EStatus.SUCCESS)
                                {
                                    sp.WriteLog(EPlatform.KuaiShou.ToDesc(), item.accId.ToString(), keyValueItem.IdeaId.ToString(), responseEdit.Code.ToString(), responseEdit.Message);
                                }
                            }
                            return ProgressState.Successful;
                        };
                        return sp;
                    }, "批量操作", false);
                    if (resultEdit.State == EResultState.Successful) return userControlPopup.Result;
                    else return resultEdit;
                };
                userControlPopup.SetAccountItems(accItem);
                userControlPopup.SetValue(new List<SelectedIndex<IdeaEdit>>() { selectedIndex });
                // An accepted edit calls RefreshControl rather than RefreshData.
                if (ShellWindow.PopupShowDialog(title, userControlPopup, Window.GetWindow(this)))
                {
                    RefreshControl();
                }
            }
            catch (System.Exception exc)
            {
                ExceptionHelper.Error("编辑创意", exc);
            }
        }

        /// <summary>
        /// Fetches a single creative by id and copies its editable fields into an IdeaEdit;
        /// ideaInfo keeps the full response row for the popup. A failed status or an empty Datas
        /// array logs the serialized response and returns false, leaving both outputs null. A null
        /// CreativeMaterialType becomes 1, a null GroupId throws at .Value, and an exception is
        /// logged and gives false.
        /// </summary>
        private bool GetIdeaEdit(long accountId, long ideaId, out IdeaEdit ideaEdit, out IdeaInfo ideaInfo)
        {
            ideaEdit = null;
            ideaInfo = null;
            try
            {
                var response = Idea.List(accountId, new IdeaList() { Ids = new long[] { ideaId } });
                if (response.Status != EStatus.SUCCESS || response.Datas == null || response.Datas.Length == 0)
                {
                    ExceptionHelper.Error("获取创意失败：" + ideaId.ToString() + "，" + MyJson.SerializeObject(response));
                    return false;
                }
                ideaInfo = response.Datas[0];
                ideaEdit = new IdeaEdit
                {
                    AccountId = accountId,
                    ActionBarText = ideaInfo.DisplayInfo.ActionBarText,
                    ClickTrackUrl = ideaInfo.ClickTrackUrl,
                    CreativeCategory = ideaInfo.CreativeCategory,
                    CreativeMaterialType = ideaInfo.CreativeMaterialType ?? 1,
                    CreativeTag = ideaInfo.CreativeTag,
                    Description = ideaInfo.DisplayInfo.Description,
                    GroupId = ideaInfo.GroupId.Value,
                    IdeaId = ideaInfo.IdeaId,
                    IdeaName = ideaInfo.IdeaName,
                    ImageToken = ideaInfo.ImageToken,
                    ImageTokens = ideaInfo.ImageTokens,
                    PhotoId = ideaInfo.PhotoId,
                    SiteId = ideaInfo.SiteId,
                    OverlayType = ideaInfo.OverlayType,
                    StickerTitle = ideaInfo.StickerTitle
                };
                return true;
            }
            catch (System.Exception exc)
            {
                ExceptionHelper.Error("获取创意失败：", exc);
                return false;
            }
        }
        #endregion

        #region 操作-创意状态
        /// <summary>
        /// Changes the put status of every selected creative, sending one EditPutStatus call per
        /// account with all of that account's ids.
        /// </summary>
        private void Button_CreativeStatus_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClientHelper.CheckPermission(EPermissionOper.Edit)) return;
                if (JwDataGrid_Idea.SelectedCount <= 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择创意");
                    return;
                }
                var title = "选择创意状态";
                var idea = GetIdeaItem();
                // The popup starts from the single selected creative's pause flag; with several
                // selected it starts from false.
                var pause = idea == null ? false : idea.vpause;
                var userControlModule = new ModulePause();
                userControlModule.ClickSubmit += (a, b) =>
                {
                    var value = ((ModulePause)b).Result.Data;
                    var result = ClientHelper.EventAction(() => GetSelectedIdAccs(), item =>
                    {
                        var sp = new Progress();
                        sp.StartRunFunction = delegate (Progress p, IProgress parent)
                        {
                            var response = Idea.EditPutStatus(item.accId, item.keys.ToArray(), value);
                            if (response.Status != EStatus.SUCCESS)
                            {
                                foreach (var fail in response.Fails)
                                {
                                    // Each failure names its own id through GetItem on the key
                                    // list that was sent.
                                    sp.WriteLog(EPlatform.KuaiShou.ToDesc(), item.accId.ToString(), fail.GetItem<long>(item.keys).ToString(), fail.Code.ToString(), fail.Message);
                                }
                            }
                            else
                            {
                                // On success the changed ids are fetched again with Idea.List; the
                                // response is not checked.
                                Idea.List(item.accId, new IdeaList() { Ids = item.keys.ToArray() });
                            }
                            return ProgressState.Successful;
                        };
                        return sp;
                    }, "批量操作", false);
                    if (result.State == EResultState.Successful) return userControlModule.Result;
                    return result;
                };
                // The tracking click is sent only after the dialog returns true.
                userControlModule.SetShow(pause, this.JwDataGrid_Idea.SelectedCount, "url");
                if (ShellWindow.PopupShowDialog(title, userControlModule, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.MenuVideo, 1003000, "批量创意状态 - 确定", "url");
                    RefreshControl();
                }
            }
            catch (System.Exception exc)
            {
                ExceptionHelper.Error("操作-创意状态", exc);
            }
        }
        #endregion

        #region 重命名
        /// <summary>
        /// Makes copies of each selected creative through EasyCopyHelper.IdeaCopy, using the Ids
        /// and Num from the popup. EventCopy calls the factory once per account and idea pair.
        /// </summary>
        private void Button_EasyCopy_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.MenuVideo, 1001000, "轻松复制_参数_创意", "参数编辑");

            try
            {
                if (!ClientHelper.CheckPermission(EPermissionOper.Copy)) return;
                var selIdAccs = GetSelectedIdAccs();
                // GetSelectedIdAccs catches its own errors, so an empty list covers both no
                // selection and a failed read.
                if (selIdAccs == null || selIdAccs.Count == 0)
                {
                    MessageHelper.Show("请选择参数", "提示", false);
                    return;
                }

                var ideaIds = new List<long>();
                foreach (var item in selIdAccs)
                {
                    ideaIds.Add(item.accId);
                }
                string title = "批量创建";
                var userControlPopup = new ModuleCopyNumIdea(ideaIds) { Width = 460 };
                userControlPopup.SetShow(this.JwDataGrid_Idea.SelectedCount);
                userControlPopup.ClickSubmit += (a, b) =>
                {
                    TrackingManager.ClickAsync(ETrackCode.MenuVideo, 1001001, "创建_确定", "参数编辑");
                    var copyValue = ((ModuleCopyNumIdea)b).Result.Data;
                    var result = ClientHelper.EventCopy(() => GetSelectedIdAccs(), (accId, ideaId) =>
                    {
                        var sp = new Progress();
                        sp.StartRunFunction = delegate (Progress p, IProgress parent)
                        {
                            EasyCopyHelper.IdeaCopy(accId, ideaId, copyValue.Ids, copyValue.Num, sp);
                            return ProgressState.Successful;
                        };
                        return sp;
                    }, "批量操作", true);
                    if (result.State == EResultState.Successful) return userControlPopup.Result;
                    else return result;
                };
                if (ShellWindow.PopupShowDialog(title, userControlPopup, Window.GetWindow(this)))
                {
                    this.RefreshData();
                }
            }
            catch (System.Exception exc)
            {
                ExceptionHelper.Error("批量创建", exc);
            }
        }
        /// <summary>
        /// Renames the selected creatives. The list here is used only for the count shown in the
        /// popup; the submit handler reads the selection again when it runs.
        /// </summary>
        private void Button_Naming_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClientHelper.CheckPermission(EPermissionOper.Edit)) return;
                var selectKeys = this.JwDataGrid_Idea.GetSelectedKeys();
                if (selectKeys == null || selectKeys.Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择创意");
                    return;
                }
                var ids = selectKeys.Select(a => a as IdeaItem).ToList();
                var userControlModule = new ModuleBatchName(false, "创意名称", ids.Count, 100);
                userControlModule.ClickSubmit += (a, b) =>
                {
                    var value = ((ModuleBatchName)b).Result.Data;
                    // With no selection at submit time this is null, Select then throws, and the
                    // catch below returns a failed result.
                    var ideaItems = this.JwDataGrid_Idea.GetSelectedKeys()?.Select(key => key as IdeaItem).ToList();
                    try
                    {
                        // Each row becomes a KeyValueItem of idea id and current name, with the
                        // IdeaItem in Tag for grouping by account.
                        var keyValueItems = ideaItems.Select(idea => new KeyValueItem(idea.ideaid, idea.name, idea)).ToArray();
                        for (var i = 0; i < keyValueItems.Length; i++)
                        {
                            // Rows whose id does not convert to a positive number keep their
                            // current name but are still grouped and submitted.
                            if (MyConvert.ToLong(keyValueItems[i].Key, 0) > 0)
                            {
                                // Type 2 runs a find-and-replace over the current name using the
                                // popup's pattern and case flag. Type 0 gives every row Names[0].
                                // Any other type takes Names[i] by row position; for example,
                                // Names ["a", "b"] on two rows names them "a" and "b". Fewer names
                                // than rows throws and is caught below.
                                keyValueItems[i].Value = value.Type == 2
                                    ? WordEditHelper.GetWordEditRegex(value.FindString, value.IsCaps)
                                        .Replace(keyValueItems[i].Value, value.ReplaceString)
                                    : value.Names[value.Type == 0 ? 0 : i];
                            }
                        }
                        // Groups the rows by account id so EventActions gets one SelectedIndex per
                        // account.
                        var tdic = new Dictionary<long, List<KeyValueItem>>();

                        foreach (var keyValueItem in keyValueItems)
                        {
                            var ideaIt = keyValueItem.Tag as IdeaItem;
                            if (!tdic.TryGetValue(ideaIt.accountid, out var li))
                            {
                                tdic[ideaIt.accountid] = li = new List<KeyValueItem>() { keyValueItem };

                            }
                            else
                            {
                                li.Add(keyValueItem);
                            }
                        }
                        // Unlike EventAction, EventActions takes a list of Progress objects per
                        // account, so each creative is edited by its own request.
                        var r = ClientHelper.EventActions(() => tdic.Select(pair => new SelectedIndex<KeyValueItem>((int)EPlatform.KuaiShou, pair.Key, pair.Value, 0)).ToList(),
                            acc =>
                            {
                                List<IProgress> reqItems = new List<IProgress>();
                                foreach (var item1 in acc.keys)
                                {
                                    var sp = new Progress();
                                    sp.StartRunFunction = delegate (Progress p, IProgress parent)
                                    {
                                        // Only AccountId, IdeaId and IdeaName are filled, so this
                                        // edit sends only the new name.
                                        var response = Idea.Edit(acc.accId, new IdeaEdit
                                        {
                                            AccountId = acc.accId,
                                            IdeaId = MyConvert.ToLong(item1.Key, 0),
                                            IdeaName = item1.Value
                                        });
                                        if (response.Status != EStatus.SUCCESS)
                                        {
                                            foreach (var fail in response.Fails)
                                            {
                                                sp.WriteLog(EPlatform.KuaiShou.ToDesc(), acc.accId.ToString(), item1.Key,
                                                    fail.Code.ToString(), fail.Message);
                                            }
                                        }
                                        return ProgressState.Successful;
                                    };
                                    reqItems.Add(sp);
                                }

                                return reqItems;
                            }, "批量操作");
                        if (r.State == EResultState.Successful)
                        {
                            return userControlModule.Result;
                        }
                        return r;
                    }
                    catch (System.Exception exc)
                    {
                        ExceptionHelper.Error("批量修改创意名称", exc);
                        return userControlModule.Result.Fail("修改创意名称失败");
                    }
                };
                // The dialog's return value is ignored, and the grid is refreshed however the
                // popup closed.
                ShellWindow.PopupShowDialog("批量修改创意名称", userControlModule, Window.GetWindow(this));
                RefreshControl();
            }
            catch (System.Exception exc)
            {
                ExceptionHelper.Error("批量修改创意名称", exc);
            }
        }
        #endregion

        #region 设置创意链接
        /// <summary>
        /// Sets the click-track link on the selected creatives through the same batch-name popup,
        /// with a limit of 1024 instead of 100.
        /// </summary>
        private void Button_Creative_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClientHelper.CheckPermission(EPermissionOper.Edit)) return;
                var selectKeys = this.JwDataGrid_Idea.GetSelectedKeys();
                if (selectKeys == null || selectKeys.Count == 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择创意");
                    return;
                }
                var ids = selectKeys.Select(a => a as IdeaItem).ToList();
                var userControlModule = new ModuleBatchName(false, "创意链接", ids.Count, 1024);
                userControlModule.ClickSubmit += (a, b) =>
                {
                    var value = ((ModuleBatchName)b).Result.Data;
                    int row = 0;
                    if (value.Type != 2)
                    {
                        foreach (var item in value.Names)
                        {
                            row++;
                            if (!item.StartsWith("http://")) return userControlModule.Result.Fail("链接不是http://开头");
                            var ps = 0;
                            foreach (var item1 in BIdea.PlaceHolders)
                            {
                                if (item.Contains(item1))
                                {
                                    ps++;
                                    break;
                                }
                            }
                            if (ps == 0) return userControlModule.Result.Fail(string.Format("第:\t{0}\t行,未包含占位符(替换符需要从输入框选取!)", row));
                        }
                    }
                    var ideaItems = this.JwDataGrid_Idea.GetSelectedKeys()?.Select(key => key as IdeaItem).ToList();
                    try
                    {
                        var keyValueItems = ideaItems.Select(idea => new KeyValueItem(idea.ideaid, idea.name, idea)).ToArray();
                        for (var i = 0; i < keyValueItems.Length; i++)
                        {
                            if (MyConvert.ToLong(keyValueItems[i].Key, 0) > 0)
                            {
                                // For find-and-replace, the current link is read with BIdea.Select
                                // per creative. If any creative has no link, the whole submit
                                // fails before any edit is sent.
                                if (value.Type == 2)
                                {
                                    var kv = BIdea.Select(((IdeaItem)keyValueItems[i].Tag).accountid,
                                        ((IdeaItem)keyValueItems[i].Tag).ideaid, Data.V3.KuaiShou.Idea.ClickTrackUrl);
                                    if (kv == null || kv.Count() <= 0) return userControlModule.Result.Fail("未获得链接");
                                    keyValueItems[i].Value = (string)kv.First()[Data.V3.KuaiShou.Idea.ClickTrackUrl];
                                }

                                // Same choice as the rename: Type 2 replaces within the link read
                                // above, Type 0 uses Names[0] for all rows, and other types use
                                // Names[i].
                                keyValueItems[i].Value = value.Type == 2
                                    ? WordEditHelper.GetWordEditRegex(value.FindString, value.IsCaps)
                                        .Replace(keyValueItems[i].Value, value.ReplaceString)
                                    : value.Names[value.Type == 0 ? 0 : i];
                            }
                        }
                        var tdic = new Dictionary<long, List<KeyValueItem>>();
                        foreach (var keyValueItem in keyValueItems)
                        {
                            var ideaIt = keyValueItem.Tag as IdeaItem;
                            if (!tdic.TryGetValue(ideaIt.accountid, out var li))
                            {
                                tdic[ideaIt.accountid] = li = new List<KeyValueItem>() { keyValueItem };
                            }
                            else
                            {
                                li.Add(keyValueItem);
                            }
                        }
                        var r = ClientHelper.EventActions(() => tdic.Select(pair => new SelectedIndex<KeyValueItem>((int)EPlatform.KuaiShou, pair.Key, pair.Value, 0)).ToList(), acc => {
                            List<IProgress> reqItems = new List<IProgress>();
                            foreach (var item1 in acc.keys)
                            {
                                var sp = new Progress();
                                sp.StartRunFunction = delegate (Progress p, IProgress parent)
                                {
                                    // Only ClickTrackUrl is filled besides the ids, so this edit
                                    // sends only the new link.
                                    var response = Idea.Edit(acc.accId, new IdeaEdit
                                    {
                                        AccountId = acc.accId,
                                        IdeaId = MyConvert.ToLong(item1.Key, 0),
                                        ClickTrackUrl = item1.Value
                                    });
                                    if (response.Status != EStatus.SUCCESS)
                                    {
                                        foreach (var fail in response.Fails)
                                        {
                                            sp.WriteLog(EPlatform.KuaiShou.ToDesc(), acc.accId.ToString(), item1.Key, fail.Code.ToString(), fail.Message);
                                        }
                                    }
                                    return ProgressState.Successful;
                                };
                                reqItems.Add(sp);
                            }
                            return reqItems;
                        }, "批量操作");
                        if (r.State == EResultState.Successful)
                        {
                            return userControlModule.Result;
                        }
                        return r;
                    }
                    catch (System.Exception exc)
                    {
                        ExceptionHelper.Error("批量修改创意链接", exc);
                        return userControlModule.Result.Fail("修改创意链接失败");
                    }
                };
                ShellWindow.PopupShowDialog("批量修改创意链接", userControlModule, Window.GetWindow(this));
                RefreshControl();
            }
            catch (System.Exception exc)
            {
                ExceptionHelper.Error("批量修改创意链接", exc);
            }
        }
        #endregion

        #region 创意删除
        /// <summary>
        /// Deletes the selected creatives by setting their put status to Delete, after an OK/Cancel
        /// confirmation that shows the count.
        /// </summary>
        private void Button_CreativeDelete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!ClientHelper.CheckPermission(EPermissionOper.Edit)) return;
                // The batch size check runs before the confirmation, so too large a selection
                // never reaches the prompt.
                if (JwDataGrid_Idea.SelectedCount <= 0)
                {
                    Prilarix.Control.JwMessageBox.Show("请选择创意");
                    return;
                }
                if (JwDataGrid_Idea.SelectedCount > 20)
                {
                    Prilarix.Control.JwMessageBox.Show("创意删除最多可选择30个");
                    return;
                }
                var dialogResult = Control.JwMessageBox.Show("确认要删除选中的" + this.JwDataGrid_Idea.SelectedCount.ToString() + "个创意吗？", "提示", Prilarix.Control.JwMessageBoxButton.OKCancel);
                if (dialogResult == MessageBoxResult.OK)
                {
                    TrackingManager.ClickAsync(ETrackCode.MenuVideo, 1008000, "删除创意_确定", "url");
                    // The batch result is not checked, and the grid is reloaded whatever the
                    // outcome.
                    ClientHelper.EventAction(GetSelectedIdAccs, item =>
                    {
                        var sp = new Progress();
                        sp.StartRunFunction = delegate (Progress p, IProgress parent)
                        {
                            var response = Idea.EditPutStatus(item.accId, item.keys.ToArray(), EPutStatus.Delete);
                            if (response.Status != EStatus.SUCCESS)
                            {
                                foreach (var fail in response.Fails)
                                {
                                    sp.WriteLog(EPlatform.KuaiShou.ToDesc(), item.accId.ToString(), fail.GetItem<long>(item.keys).ToString(), fail.Code.ToString(), fail.Message);
                                }
                            }
                            return ProgressState.Successful;
                        };
                        return sp;
                    }, "删除创意", false);
                    this.RefreshData();
                }
            }
            catch (System.Exception exc)
            {
                ExceptionHelper.Error("删除创意", exc);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Goes through the grid's FreshChontrol, where the other handlers use RefreshData's
        /// ToRefreshData.
        /// </summary>
        private void RefreshControl()
        {
            JwDataGrid_Idea.FreshChontrol();
        }

        #region 高级组合搜索

        /// <summary>
        /// The clicked row's Border carries its template in Tag. A template whose conditions build
        /// no filter is ignored, so the grid keeps its current filter.
        /// </summary>
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem t = null;
            if (sender is Border b)
                t = b.Tag as MAdvSearchTemplateItem;

            if (t == null) return;

            //获取高级组合搜索条件
            var where = GetAdvSearchWhere(t.Conditions);
            if (where.WhereCount <= 0) return;

            // Applying a template replaces the grid's "AdvSearch" custom filter, which is labelled
            // with the template name.
            this.JwDataGrid_Idea.SetFilterCustomWhere("AdvSearch", t.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// ANDs together the filters from each condition that AdvSearchManager turns into at least
        /// one clause; conditions that give no clause are skipped. A null or empty list gives an
        /// empty builder with WhereCount 0.
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var where = new WhereBuilder();
            if (conditions != null && conditions.Count > 0)
            {
                foreach (var condition in conditions)
                {
                    var subWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                    if (subWhere.WhereCount > 0)
                    {
                        where.And(subWhere);
                    }
                }
            }

            return where;
        }

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem t = null;
                if (sender is Button b)
                    t = b.Tag as MAdvSearchTemplateItem;

                if (t == null) return;

                var userControlPopup = new ModuleAdvSearch();
                // The popup gets the shared column list, and ReloadTemplate is the callback it
                // uses after a save.
                userControlPopup.IniAdvSearch(PageKey, AdvSearchColumns, ReloadTemplate, t);
                ShellWindow.PopupShowDialog("搜索条件", userControlPopup, Window.GetWindow(this));
            }
            catch (Exception exc)
            {
                ExceptionHelper.Error($"{PageKey}->高级组合，更新搜索模板错误！", exc);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem t = null;
                if (sender is Button b)
                    t = b.Tag as MAdvSearchTemplateItem;

                if (t == null) return;

                // Deletion rereads the saved list, removes the first template with the same UUID,
                // saves the whole list back, and then reloads the combo box. If no UUID matches,
                // the unchanged list is saved.
                var result = Control.JwMessageBox.Show("是否确定要删除模板 \"" + t.TemplateName + "\" 吗？", "提示", Prilarix.Control.JwMessageBoxButton.YesNo);
                if (result == MessageBoxResult.Yes)
                {
                    var searchTemplates = AdvSearchManager.GetSearchTemplates(PageKey, User.UserId, Data.V3.KuaiShou.DataBase);
                    MAdvSearchTemplateItem removeItem = null;
                    foreach (var item in searchTemplates)
                    {
                        if (t.UUID == item.UUID)
                        {
                            removeItem = item;
                            break;
                        }
                    }
                    if (removeItem != null)
                    {
                        searchTemplates.Remove(removeItem);
                    }
                    AdvSearchManager.SaveTemplates(PageKey, User.UserId, searchTemplates);
                    ThreadQueryAdvSearch();
                }
            }
            catch (Exception exc)
            {
                ExceptionHelper.Error($"{PageKey}->高级组合，删除搜索模板错误！", exc);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var userControlPopup = new ModuleAdvSearch();
                userControlPopup.IniAdvSearch(PageKey, AdvSearchColumns, ReloadTemplate, null);
                ShellWindow.PopupShowDialog("搜索条件", userControlPopup, Window.GetWindow(this));
            }
            catch (Exception exc)
            {
                ExceptionHelper.Error($"{PageKey}->高级组合，创建搜索模板错误！", exc);
            }
        }
        /// <summary>
        /// Callback from the template popup. The combo box is always reloaded; a non-null template
        /// is also applied. Unlike the row click, it is applied even when its conditions build no
        /// clause.
        /// </summary>
        private void ReloadTemplate(MAdvSearchTemplateItem item)
        {
            ThreadQueryAdvSearch();
            if (item == null) return;
            //获取高级组合搜索条件
            var where = GetAdvSearchWhere(item.Conditions);
            this.JwDataGrid_Idea.SetFilterCustomWhere("AdvSearch", item.TemplateName, where);
            RefreshData();
        }
        /// <summary>
        /// The templates are read on a pool thread, and ItemsSource is set on the control's thread
        /// through BeginInvoke, because the combo box belongs to the UI thread.
        /// </summary>
        private void ThreadQueryAdvSearch()
        {
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(PageKey, User.UserId, Data.V3.KuaiShou.DataBase);
                InvokeHelper.BeginInvoke(this, () =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                });
            });
        }
        #endregion

        /// <summary>
        /// These three handlers only send tracking clicks for the grid's text search, sort change
        /// and column filter.
        /// </summary>
        private void JwDataGrid_Idea_TrackingTextSearchEvent(object sender)
        {
            TrackingManager.ClickAsync(ETrackCode.Search, 2001000, "关键字搜索 - 确定", "url");
        }
        private void JwDataGrid_Idea_TrackingSortChangedEvent(object sender)
        {
            var name = string.Empty;
            // The sort column's name is added to the tracking label; if the sender is not a
            // JwDataGridColumnSort, the label ends with an empty name.
            if (sender is JwDataGridColumnSort sort)
            {
                name = sort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.Search, 2003000, "排序搜索 - " + name, "url");
        }
        private void JwDataGrid_Idea_TrackingFilterEvent(object sender)
        {
            if (sender is ExGridDataColumn column)
            {
                TrackingManager.ClickAsync(ETrackCode.Search, 2002000, "点击筛选 - " + column.ColumnName, "url");
            }
        }

        /// <summary>
        /// Tag holds the id, and it is matched against Group.GroupId. A Tag that does not convert
        /// to a positive number adds no filter. The filter is attached under PageKey + "_Group"
        /// with item.Key as its label, so a later call replaces the earlier one.
        /// </summary>
        internal void FilterByCampaignId(KeyValueItem item)
        {
            try
            {
                var campaignId = MyConvert.ToLong(item.Tag);
                if (campaignId > 0)
                {
                    var value = item.Key;
                    var where = new WhereBuilder();
                    where.And(Data.V3.KuaiShou.Group.GroupId == campaignId);
                    this.JwDataGrid_Idea.SetFilterAttach(PageKey + "_Group", "FilterByCampaignId", value, where);
                }
            }
            catch (System.Exception exc)
            {
                ExceptionHelper.Error("", exc);
            }
        }
    }
}
