/*
 * Runs a WPF page that lists creatives (ideas) in a paged grid and acts on the checked rows:
 * create, edit, copy, pause or start, delete, batch rename and export. The constructor builds the
 * column set and a SearchCache around one joined Command, then wires the grid so that every load
 * goes through GetIndexs. GetIndexs combines the left-tree selection in SelectTreeItems with the
 * grid's own filter and produces one SearchIndex per selected account. Each toolbar handler checks
 * the login, opens a popup and registers a ClickSubmit callback. That callback sends the change to
 * the Lanmenia Idea API inside AvalonProgressHelper.ExecuteWrapper, with one Progress per group of
 * selections. Saved advanced-search templates are loaded off the UI thread and applied to the grid
 * as a custom where clause.
 */
using EIdType = QuaveNor.Feed.Lanmenia.EIdType;
using EPlatform = QuaveNor.EPlatform;
using InvokeHelper = Prilarix.Control.InvokeHelper;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;
using EIdeaStatus = Prilarix.HuiChuan.Common.EIdeaStatus;
using Prilarix.LanmeNia;
using Prilarix.Common.Extensions;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Feed.Lanmenia.Model;
using static QuaveNor.Ellanix.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Bll;
using QuaveNor.Ellanix;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Ellanix;
using Prilarix.HuiChuan.Client.Controls.EasyCopy.Models;
using Prilarix.HuiChuan.Helper;
using log4net;
using HcData = Prilarix.Data.V3.HuiChuan;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// IdeaControl.xaml 的交互逻辑
    /// </summary>
    public partial class IdeaControl : MainControlContent
    {
        /// <summary>
        /// Columns the user can configure on this page; ColumnConfigHelper turns them into the
        /// ordered, sized entries that GetColumns maps to grid columns. The list is static, so
        /// every instance of the page shares it.
        /// </summary>
        static List<ColumnConfigEnum> m_ColumnConfig = new List<ColumnConfigEnum>()
        {
            ColumnConfigEnum.Idea_checkbox ,
            ColumnConfigEnum.Idea_ideaname,
            ColumnConfigEnum.Idea_videoname,
            ColumnConfigEnum.Idea_style,
            ColumnConfigEnum.Idea_nidstatus,
            ColumnConfigEnum.Idea_stages,
            ColumnConfigEnum.Idea_acctreename,
            ColumnConfigEnum.Idea_vpause
        };
        /// <summary>
        /// Assigned in the constructor before IniDataGrid runs, because IniDataGrid and GetConfig
        /// write to it from their catch blocks.
        /// </summary>
        ILog log;
        public IdeaControl()
        {
            // Created first so that GetIndexs and Button_Create_Click can loop over it before any
            // tree selection is pushed in. An empty list produces no SearchIndex and no accounts.
            SelectTreeItems = new List<MLeftTreeFilter>();
            // Must run before any named element below (grid, buttons, combo box) is touched,
            // because those fields are only set by InitializeComponent.
            InitializeComponent();
            log = LogManager.GetLogger(this.GetType());
            // The cache has to exist before IniDataGrid, which hands it to InitDataGrid.
            // GetCommand supplies the single joined select that every page of data reuses.
            Search_cache = new SearchCache(GetCommand());
            IniDataGrid();
            Button_CreativePause.Click += ButtonItemPause_Click;
            Button_CreativeDelete.Click += Button_Delete_Click;
            ButtonItem_ExportAll.Click += Button_ExportAll_Click;

            ButtonItem_ExportDetails.Click += ComboBoxItem_ExportDetails_Click;
            ButtonItem_SmartFeed.Click += Button_Smart_Feed_Time_Edit_Click;
            Button_Create.Click += Button_Create_Click;
            Button_EasyCopy.Click += Button_EasyCopy_Click;

          

            #region Event
            // Rows are given a minimum height of 60, which leaves room for the multi-line template
            // used by the ideaname column.
            JwDataGrid_Idea.MinRowHeight = 60;

            // GetSearchIndex and LoadData both end up in GetIndexs, so any reload rebuilds the
            // per-account where clauses from the current tree selection and the current grid
            // condition.
            JwDataGrid_Idea.GetSearchIndex += JwDataGrid_Idea_GetSearchIndex;
            JwDataGrid_Idea.LoadData += JwDataGrid_Idea_LoadData;

            JwDataGrid_Idea.SearchWatermark = "请输入创意/视频的ID";
            //设置对这个进行搜索 - ID 固定值是307
            JwDataGrid_Idea.SearchUnique = "columSearch" + 307.ToString();
            //Data Track
            //1.[数据跟踪需求].条件过滤
            JwDataGrid_Idea.TrackingFilterEvent += JwDataGrid_Filter_TrackingFilterEvent;
            // These tracking handlers only send click statistics; they do not change the grid's
            // filter, sort or data.
            JwDataGrid_Idea.TrackingSortChangedEvent += JwDataGrid_SortChanged_TrackingSortChangedEvent;
            JwDataGrid_Idea.TrackingTextSearchEvent += JwDataGrid_Idea_TrackingTextSearchEvent;


            // Templates in the advanced-search combo box are identified and shown by their
            // TemplateName property.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "TemplateName";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";

            // Clicking a template applies it, while the add, edit and delete buttons open or
            // change stored templates and then reload the list through ShowAdvSearchList.
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;

            //加载高级搜索
            ShowAdvSearchList();

            #endregion
        }

        /// <summary>
        /// 执行一次智能投放
        /// </summary>
        private void Button_Smart_Feed_Time_Edit_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The grid itself is passed in, so the export works from what the grid currently
                // holds; failures are only logged.
                ExportHelper.SmartFeedExport(ELocalMateriayType.Huichuan_Idea, this.JwDataGrid_Idea);
            }
            catch (Exception ex)
            {
                log.Error("分时投放-执行投放", ex);
            }
        }
        #region 下拉菜单导出选中数据
        //下拉菜单导出选中数据
        private void Button_ExportAll_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // When LoginAccountExpired returns false the action stops without a message from
                // this handler. Most action handlers here begin with the same check.
                if (!PublicFunManager.LoginAccountExpired())
                {
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1012000, "导出-下拉菜单导出勾选数据", "渠道>管理>创意");

                // GetCell formats each exported cell, so enum codes, dates and percentages come
                // out as readable text rather than raw stored strings.
                ExportHelper.ExportByFlow(JwDataGrid_Idea, "创意列表", GetCell);

                TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1012001, "导出-下拉菜单导出勾选数据", "渠道>管理>创意");
            }
            catch (Exception ex)
            {
                log.Error("Button_ExportAll_Click.Error", ex);
            }
        }
        #endregion

        /// <summary>
        /// Key under which this page's advanced-search templates are stored and loaded. It also
        /// prefixes log messages, the background job name and the plan filter key.
        /// </summary>
        private readonly string mFilterKey = "Huichuan_Idea_AdvSearch";
        /// <summary>
        /// Static and shared across instances. IniColumnsSearch replaces it from a pool thread, so
        /// an advanced-search dialog opened before that job finishes receives whatever list was
        /// there before.
        /// </summary>
        static List<MSearchColumnType> mColumnsSearch = new List<MSearchColumnType>();
        /// <summary>
        /// Shared by IniDataGrid, FreshColumn and LoadData; GetIndexs also writes the grid's
        /// current sort into it.
        /// </summary>
        SearchCache Search_cache;
        /// <summary>
        /// Holds the condition from the most recent GetIndexs call and is overwritten on every
        /// call.
        /// </summary>
        private ExGridDataCondition mCondCache;
        /// <summary>
        /// 批量修改的类型：0 来源，1 标题
        /// </summary>
        private int Idea_EditIndex;

        #region Initalize DataGrid
        /// <summary>
        /// 关键词-Columns
        /// </summary>
		void IniDataGrid()
        {
            try
            {
                // GetColumns returns the fixed-column count through size. The grid starts sorted
                // by IdeaId ascending, and the search-column list is built on the thread pool so
                // that construction does not wait for it.
                int size;
                var columns = GetColumns(out size);
                //排序
                var defaultsort = new ExGridDataSort(HcData.IdeaList.IdeaId, System.ComponentModel.ListSortDirection.Ascending);
                //固定列
                JwDataGrid_Idea.InitDataGrid(Search_cache, columns, defaultsort, size, 120, 50, 2000);
                //3.[数据跟踪需求].加载时初始化创意列，获取所有列初始化搜索
                ThreadPoolHelper.Work(IniColumnsSearch, mFilterKey + "_IniColumnsSearch");
            }
            catch (Exception ex)
            {
                log.Error("IniDataGrid_Idea.Error", ex);
            }
        }

        /// <summary>
        /// GetColumns(根据配置读取对应的列)
        /// </summary>
        /// <returns></returns>
        List<ExGridDataColumn> GetColumns(out int size)
        {
            // fixedColumnCount is only the helper's out value; the size handed back to the caller
            // is counted separately in the loop below.
            int fixedColumnCount = 0;
            var configs = ColumnConfigHelper.GetColumnConfig(m_ColumnConfig, out fixedColumnCount);

            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            // size starts at 1 and grows by one for each configured column that is fixed and also
            // has an entry in OnlieDisplayColumn. For example, two such fixed columns give 3. A
            // fixed column still counts when GetConfig returns a null grid column for it.
            size = 1;
            foreach (var item in configs)
            {
                // The config name is lowercased before the lookup, and any config entry without a
                // matching key is skipped entirely, including its fixed flag.
                if (BIdea.OnlieDisplayColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn sqlColumn))
                {
                    ExGridDataColumn _column;
                    MSearchColumnType _search;
                    GetConfig(sqlColumn, out _column, out _search);
                    if (_column != null)
                    {
                        // The width comes from the user's column configuration, not from
                        // GetConfig.
                        _column.Width = item.Width;
                        columns.Add(_column);
                    }
                    if (item.IsFixed)
                    {
                        size += 1;
                    }
                }
            }
            return columns;
        }


        /// <summary>
        /// GetConfig(根据列名称获取对应的配置)
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="c"></param>
        void GetConfig(SqlColumn a, out ExGridDataColumn b, out MSearchColumnType c)
        {
            // Picks the grid column and its advanced-search descriptor from the lowercased column
            // name. Six names get their own filter or template, and every other column is treated
            // as numeric with a digit filter.
            try
            {
                switch (a.Name.ToLower())
                {
                    case "ideaid":
                        // The ID column takes a text filter. Its second constructor argument is
                        // false, which differs from the veditstatus and ideaname columns.
                        b = new ExGridDataColumn(a, false, true, new ExGridDataFilterText());
                        c = new MSearchColumnType(a, FilterEnum.Text);
                        break;
                    case "veditstatus":
                        b = new ExGridDataColumn(a, true, true, new ExGridDataFilterText(), templateType: ExTemplateType.趋势);
                        c = new MSearchColumnType(a, FilterEnum.Text);
                        break;
                    // The ideaname cell template is the HuaTi resource of this control. If that
                    // resource is missing or not a DataGridTemplateColumn, the as-cast yields
                    // null, reading CellTemplate throws, and the catch sets both outputs to null.
                    case "ideaname":
                        DataTemplate dataTemplate = null;
                        // GetConfig is also called from IniColumnsSearch on a pool thread, so the
                        // resource is read through InvokeHelper.Invoke with this control rather
                        // than directly.
                        InvokeHelper.Invoke(() =>
                        {
                            dataTemplate = (this.Resources["HuaTi"] as DataGridTemplateColumn).CellTemplate;
                        }, this);
                        //设置文案
                        b = new ExGridDataColumn(a, dataTemplate, true, true, new ExGridDataFilterText());
                        c = new MSearchColumnType(a, FilterEnum.Text);
                        break;
                    case "vpause":
                        //创意暂停
                        b = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                        c = new MSearchColumnType(a, FilterEnum.Enum, EnumFilterManager.Pause);
                        break;
                    case "style":
                        //创意样式
                        b = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.CreativeStyle));
                        c = new MSearchColumnType(a, FilterEnum.Enum, EnumFilterManager.CreativeStyle);
                        break;
                    case "nidstatus":
                        //创意状态
                        b = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.CreativeStates));
                        c = new MSearchColumnType(a, FilterEnum.Enum, EnumFilterManager.CreativeStates);
                        break;
                    case "objectivetype":
                        //营销目的
                        b = new ExGridDataColumn(a, false, true, new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType));
                        c = new MSearchColumnType(a, FilterEnum.Enum, EnumFilterManager.ObjectiveType);
                        break;
                    default:
                        // Report columns get a period suffix on their title. For example, a column
                        // titled 消费 whose name ends in reportbycurr is shown as 消费（昨日）. The same
                        // text is used as the search descriptor's title.
                        var templateStr = a.Title;
                        // The suffix test uses a.Name exactly as stored, unlike the switch above,
                        // which lowercases it; a name ending in ReportByCurr would therefore get
                        // no suffix.
                        if (a.Name.EndsWith("reportbycurr"))
                        {
                            templateStr += "（昨日）";
                        }
                        else if (a.Name.EndsWith("reportbydate"))
                        {
                            templateStr += "（自定义）";
                        }
                        else if (a.Name.EndsWith("reportbytoday"))
                        {
                            templateStr += "（今日）";
                        }
                        b = new ExGridDataColumn(a, templateStr, false, true, new ExGridDataFilterDigit());
                        c = new MSearchColumnType(a, FilterEnum.Digit, null, templateStr);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Both outputs are null on failure. GetColumns then adds no column, and
                // IniColumnsSearch adds no search entry.
                b = null;
                c = null;
                log.Error("IniDataGrid_Idea.GetDataGridColumn", ex);
            }
        }
        #endregion
        #region 高级搜索-Init
        void IniColumnsSearch()
        {
            try
            {
                // Collected in a local list and swapped in with one assignment, so readers of
                // mColumnsSearch see either the old list or the complete new one.
                List<MSearchColumnType> _mColumnsSearch = new List<MSearchColumnType>();
                // Goes through every display column rather than only the configured ones, so
                // templates can filter on columns the user has hidden.
                foreach (var item in BIdea.OnlieDisplayColumn)
                {
                    GetConfig(item.Value, out var _column, out var _search);
                    if (_search != null)
                    {
                        _mColumnsSearch.Add(_search);
                    }
                }
                mColumnsSearch = _mColumnsSearch;
            }
            catch (Exception ex)
            {
                log.Error("IniColumnsSearch.Error", ex);
            }
        }
        #endregion
        #region Table-Data
        /// <summary>
        /// 分页数据
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        SearchIndex[] JwDataGrid_Idea_GetSearchIndex(ExGridDataCondition a)
        {
            // Delegates directly to GetIndexs; the grid asks for indexes separately from LoadData.
            return GetIndexs(a);
        }
        /// <summary>
        /// 获取查询条件
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        SearchIndex[] GetIndexs(ExGridDataCondition a)
        {
            try
            {
                // Stored before the loop so that later calls can read the last condition the grid
                // sent.
                mCondCache = a;
                List<SearchIndex> list = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    // One SearchIndex is built per selected tree item, and its database index is
                    // resolved from that item's account ID.
                    SearchIndex searchIndex = new SearchIndex();
                    //查询条件
                    searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                    // The grid's where clause is ANDed into a new WhereBuilder, so the tree
                    // restriction below is added to that builder rather than to mCondCache.Where.
                    if (mCondCache != null && mCondCache.Where != null)
                    {
                        searchIndex.Where = new WhereBuilder();
                        searchIndex.Where.And(mCondCache.Where);
                    }
                    WhereBuilder who = null;
                    // The tree limits rows to plans in Ids OR groups in FirstLevelIds. For
                    // example, Ids {10} and FirstLevelIds {5} give PlanId in (10) OR GroupId in
                    // (5), which is then ANDed with the grid filter.
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        who = HcData.IdeaList.PlanId == item.Ids.ToArray();
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        //一级ID是GroupId
                        if (who == null)
                        {
                            who = HcData.IdeaList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            who.Or(HcData.IdeaList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }
                    if (searchIndex.Where == null)
                    {
                        searchIndex.Where = who;
                    }
                    else
                    {
                        searchIndex.Where.And(who);
                    }
                    list.Add(searchIndex);

                    //统计报告刷新
                    DBKeyHelper.ReportStatis(HcData.IdeaReportStatis, searchIndex.Index);
                }
                // The sort is copied into the shared cache so the following GetIndexs<IdeaItem>
                // fetch returns rows in the grid's order.
                Search_cache.Sort = a.Sort;
                return list.ToArray();
            }
            catch (Exception ex)
            {
                log.Error("IniDataGrid_Idea.GetIndexs", ex);
                // On any failure the grid receives null instead of a partial index array.
                return null;
            }
        }


        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        Prilarix.Control.IJwDataGridItem[] JwDataGrid_Idea_LoadData(ExGridDataCondition a)
        {

            // Rebuilds the indexes from the condition passed in and fetches IdeaItem rows through
            // the cache with the sort set by GetIndexs.
            var data = Search_cache.GetIndexs<IdeaItem>(GetIndexs(a));
            return data;
        }

        /// <summary>
        /// GetCommand
        /// </summary>
        /// <returns></returns>
        Command GetCommand()
        {
            // Selects every display column from the idea table. The left joins keep ideas that
            // have no report row or no matching video, so those rows still appear with empty
            // joined columns.
            var command = HcData.Idea.Select(BIdea.OnlieDisplayColumn.Values.ToArray());
            command.LeftJoin(HcData.Idea, HcData.IdeaReportStatis, new ColumnPair(HcData.Idea.IdeaId, HcData.IdeaReportStatis.IdeaId));
            command.LeftJoin(HcData.Idea, HcData.MaterialMcVideo, new ColumnPair(HcData.Idea.VideoId, HcData.MaterialMcVideo.HcVideoId));
            return command;
        }
        #endregion
        public override void RefreshData()
        {
            // Every confirmed dialog below reloads through this call, which re-runs GetIndexs with
            // the grid's current condition.
            JwDataGrid_Idea.ToRefreshData();
        }

        #region omitted
        /// <summary>
        /// Flattens GetFormatKeys into one SelectedIndex per pair of platform and database-index
        /// ID, each with the list of parsed IDs. If an exception occurs, the entries built so far
        /// are returned.
        /// </summary>
        private List<QuaveNor.Ellanix.SelectedIndex<long>> GetSelectedIndexs()
        {
            List<QuaveNor.Ellanix.SelectedIndex<long>> list = new List<QuaveNor.Ellanix.SelectedIndex<long>>();
            try
            {
                foreach (var item in GetFormatKeys(JwDataGrid_Idea.GetSelectedKeys()))
                {
                    foreach (var idx in item.Value)
                    {
                        list.Add(new QuaveNor.Ellanix.SelectedIndex<long>(item.Key, idx.Key, idx.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("IdeaControl.GetSelectedIndexs", ex);
            }

            return list;
        }

        /// <summary>
        /// GetFormatKeys
        /// </summary>
        Dictionary<int, Dictionary<long, List<long>>> GetFormatKeys(List<SearchKey> keys)
        {
            // Groups the selected keys first by platform and then by database-index ID. For
            // example, three keys where two share a database index give one platform entry holding
            // two inner lists, of two IDs and one ID.
            var dic = new Dictionary<int, Dictionary<long, List<long>>>();
            var sks = keys.ToArray();
            if (sks == null || sks.Length == 0)
            {
                return dic;
            }
            foreach (var sk in sks)
            {
                int plat = sk.DBIndex.Plat;
                long idx = sk.DBIndex.ID;
                // Key[0] is cast to string, so it must be a string or null; a value that cannot be
                // converted becomes 0 and is still added.
                long accid = MyConvert.ToLong((string)sk.Key[0], 0);
                if (!dic.ContainsKey(plat))
                {
                    dic[plat] = new Dictionary<long, List<long>>();
                }
                if (!dic[plat].ContainsKey(idx))
                {
                    dic[plat][idx] = new List<long>();
                }
                dic[plat][idx].Add(accid);
            }
            return dic;
        }
        /// <summary>
        /// 获取选决的实体- 单选
        /// </summary>
        /// <returns></returns>
        IdeaItem GetSelectedIdeaItem()
        {
            // Returns null unless exactly one row is selected, and also when that key is not an
            // IdeaItem. Callers use this to enforce single selection.
            var gitems = JwDataGrid_Idea.GetSelectedKeys();
            if (gitems == null || gitems.Count != 1)
            {
                return null;
            }
            return gitems[0] as IdeaItem;
        }
        /// <summary>
        /// 获取对应的ITEM值
        /// </summary>
        /// <returns></returns>
        List<IdeaItem> GetSelectedIdeaItems()
        {
            // Returns null, not an empty list, when nothing is selected; each element is null when
            // its key is not an IdeaItem.
            var gitems = JwDataGrid_Idea.GetSelectedKeys();
            List<IdeaItem> itemList = new List<IdeaItem>();
            if (gitems == null || gitems.Count == 0)
            {
                return null;
            }
            foreach (var item in gitems)
            {
                itemList.Add(item as IdeaItem);
            }
            return itemList;

        }


        /// <summary>
        /// 新建创意
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void Button_Create_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!PublicFunManager.LoginAccountExpired())
                {
                    return;
                }

                // Only tree accounts that also appear in AppConfig.AccountList, matched by Aid,
                // are offered to the create dialog.
                List<QuaveNor.Ellanix.Account.AccItem> accounts = new List<QuaveNor.Ellanix.Account.AccItem>();
                foreach (var item in SelectTreeItems)
                {
                    var arrAccItem = AppConfig.AccountList.Find(x => x.Aid == item.accId);
                    if (arrAccItem != null)
                    {
                        accounts.Add(arrAccItem);
                    }
                }

                // With no matched account the dialog never opens.
                if (accounts.Count <= 0)
                {
                    PopupMessageManager.PopupMsg_Left("请选择账户。", "系统提示", false);
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1013000, "浏览创意-创建按钮", "渠道>管理>创意");

                string title = "新建创意";
                var content = new IdeaCreateControl()
                {
                    Width = 900,
                    MaxHeight = 768,
                    HorizontalAlignment = HorizontalAlignment.Center
                };
                content.ClickSubmit += Control_Create_ClickSubmit;
                content.SetAccountItems(accounts);
                // The grid is refreshed whether the dialog is confirmed or closed.
                if (ShellWindow.PopupShowDialog(title, content, Window.GetWindow(this)))
                {
                    RefreshData();
                }
                else
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                log.Error("IdeaControl.Button_Create_Click", ex);
            }
        }
        /// <summary>
        /// 创建的回调
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        IResult Control_Create_ClickSubmit(UserControlPopup.ButtonType   a, UserControlPopup b)
        {
            // Result.Data holds the groups to create. ExecuteWrapper takes that collection and
            // builds one Progress per group with the second delegate.
            IdeaCreateControl control = b as IdeaCreateControl;
            var itemAdd = control.Result.Data;

            var resultAdd = AvalonProgressHelper.ExecuteWrapper(() => itemAdd,
                item =>
                {
                    Progress sp = new Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var result = QuaveNor.Feed.Lanmenia.Idea.Add(item.accId, item.keys.ToArray());
                        if (result.Status != EStatus.成功)
                        {
                            foreach (var fail in result.Fails)
                            {
                                // Failures with this code get extra guidance appended to their
                                // message before they are written to the progress log.
                                if (fail.Code == 9016033L)
                                {
                                    fail.Message += "【请在账户管理并做金额同步后重试。】";
                                }
                                sp.WriteLog(EPlatform.huichuan.ToDesc(), item.accId.ToString(), string.Empty, fail.Code.ToString(), fail.Message);
                            }
                        }
                        // The run reports 完成 even when some items failed, because failures are
                        // reported through sp.WriteLog instead of the state.
                        return ProgressState.完成;
                    };
                    return sp;
                }, "正在执行操作");
            // On completion the popup receives its own result, which lets
            // ShellWindow.PopupShowDialog report success; otherwise the wrapper's result is
            // returned.
            return resultAdd.State == EResultState.Complete ? control.Result : resultAdd;
        }

        private void Button_EasyCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1001000, "复制-创意", "渠道>管理>创意");

                if (!PublicFunManager.LoginAccountExpired())
                {
                    return;
                }

                // Copying works on the grouped selection, and the dialog receives one account
                // entry per group.
                var indexs = GetSelectedIndexs();

                if (indexs == null || indexs.Count == 0)
                {
                    PopupMessageManager.PopupMsg_Left("请至少勾选1个创意", "提示框", false);
                    return;
                }
                List<long> accIds = new List<long>();
                foreach (var index in indexs)
                {
                    accIds.Add(index.accId);
                }
                string title = "复制";
                var contentControl = new ModuleCopyNumIdea(accIds)
                {
                    Width = 450,
                    Height = 370
                };
                // The dialog is told how many rows are checked so it can show the count.
                contentControl.SetShow(JwDataGrid_Idea.SelectedCount);
                contentControl.ClickSubmit += Control_CopyIdea_ClickSubmit;
                if (ShellWindow.PopupShowDialog(title, contentControl, Window.GetWindow(this)))
                {
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                log.Error("IdeaControl.Button_EasyCopy_Click", ex);
            }
        }

        /// <summary>
        /// 复制按钮的回调
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private IResult Control_CopyIdea_ClickSubmit(UserControlPopup.ButtonType     a, UserControlPopup b)
        {
            TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1001001, "复制-确定按钮", "渠道>管理>创意");

            ModuleCopyNumIdea result = b as ModuleCopyNumIdea;
            MEasyCopyValue copyValue = result.Result.Data;
            // Declared outside the per-group delegate, so every group's closure shares it and the
            // progress value keeps counting across groups instead of restarting at 1.
            int idx = 1;

            IResult rit = AvalonProgressHelper.ExecuteWrapper(GetSelectedIndexs, item =>
            {
                Progress sp = new Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    foreach (var key in item.keys)
                    {
                        // Each selected key is copied with the target IDs and copy count chosen in
                        // the dialog, and errors go to this group's progress log.
                        EasyCopyHelper.IdeaCopy(item.accId, key, copyValue.Ids, copyValue.Num, sp);
                        p.SetValue(idx++);
                    }
                    return ProgressState.完成;
                };
                return sp;
            }, "拷贝");

            return rit.State == EResultState.Complete ? result.Result : rit;
        }

        /// <summary>
        /// 批量修改创意标题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonItem_EditTitle_Click(object sender, RoutedEventArgs e)
        {
            // Selects the title branch in Control_NameBatch_ClickSubmit. It is set before the
            // dialog opens because the callback reads the field, not anything from the dialog.
            Idea_EditIndex = 1;
            var ideaItems = GetSelectedIdeaItems();
            try
            {
                TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1014001, "批量编辑-修改标题", "渠道>管理>创意>批量编辑");

                if (!PublicFunManager.LoginAccountExpired())
                {
                    return;
                }
                if (ideaItems == null || ideaItems.Count == 0)
                {
                    JwMessageBox.Show("请选择需要操作的创意。");
                    return;
                }
                // The batch dialog is sized to the number of selected creatives, and the per-item
                // count label is hidden for this use.
                ModuleNameBatch content = new ModuleNameBatch(70, ideaItems.Count);
                content.ClickSubmit += Control_NameBatch_ClickSubmit;
                content.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                content.JwTextBox_Name.Watermark = "请输入创意标题";
                content.JwLabel_BatchItem.Content = "已选择" + ideaItems.Count.ToString() + "个创意";
                if (ShellWindow.PopupShowDialog("修改标题", content, Window.GetWindow(this)))
                {
                    // Sent only after the dialog is confirmed, with the same code as the click
                    // tracking above.
                    TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1014001, "批量编辑-修改标题", "渠道>管理>创意>批量编辑");
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                log.Error("IdeaControl.ButtonItem_EditTitle_Click", ex);
            }
        }

        /// <summary>
        /// 批量修改创意来源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ButtonItem_EditSource_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the title handler, Idea_EditIndex is set to 0 only after the login and
            // selection checks pass.
            try
            {
                if (!PublicFunManager.LoginAccountExpired())
                {
                    return;
                }
                var ideaItems = GetSelectedIdeaItems();
                if (ideaItems == null || ideaItems.Count <= 0)
                {
                    JwMessageBox.Show("请选择需要操作的创意。");
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1014000, "批量编辑-修改来源", "渠道>管理>创意>批量编辑");

                Idea_EditIndex = 0;
                ModuleNameBatch content = new ModuleNameBatch(16, ideaItems.Count)
                {
                    Height = 250
                };
                content.ClickSubmit += Control_NameBatch_ClickSubmit;
                content.JwLabelCount_NameBatch.Visibility = Visibility.Collapsed;
                content.JwTextBox_Name.Watermark = "请输入创意来源";
                content.JwLabel_BatchItem.Content = "已选择" + ideaItems.Count.ToString() + "个创意";
                if (ShellWindow.PopupShowDialog("修改来源", content, Window.GetWindow(this)))
                {
                    TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1014001, "批量编辑-修改来源(确定)", "渠道>管理>创意>批量编辑");
                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                log.Error("IdeaControl.ButtonItem_EditSource_Click", ex);
            }
        }

        /// <summary>
        /// 批量修改的回调
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private IResult Control_NameBatch_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            // values is read by position, so it must hold one entry per selected row in the same
            // order as GetSelectedIdeaItems returns them.
            ModuleNameBatch nameBatch = b as ModuleNameBatch;
            List<string> values = nameBatch.Result.Data;
            var ideaIts = GetSelectedIdeaItems();
            // Each selected row becomes a KeyValueItem keyed by its idea ID, with the row kept in
            // Tag for grouping and editing.
            KeyValueItem[] keyItems = ideaIts.Select(x => new KeyValueItem(x.ideaid, null, x)).ToArray();
            for (int i = 0; i < keyItems.Length; i++)
            {
                // Only rows whose ID parses to a positive number receive a new value; all others
                // keep a null Value.
                if (MyConvert.ToLong(keyItems[i].Key, 0) > 0)
                {
                    keyItems[i].Value = values[i];
                }
            }
            // Rows are grouped by account, because the edit API is called per account ID.
            var tdic = new Dictionary<long, List<KeyValueItem>>();
            foreach (var keyItem in keyItems)
            {
                IdeaItem ideaItem = keyItem.Tag as IdeaItem;
                List<KeyValueItem> list;
                if (!tdic.TryGetValue(ideaItem.accountid, out list))
                {
                    tdic[ideaItem.accountid] = new List<KeyValueItem> { keyItem };
                }
                else
                {
                    list.Add(keyItem);
                }
            }

            // One SelectedIndex per account, all tagged with the huichuan platform, so every
            // account gets its own Progress.
            var resultEdit = AvalonProgressHelper.ExecuteWrapper(
                () => tdic.Select(x => new SelectedIndex<KeyValueItem>((int)EPlatform.huichuan, x.Key, x.Value)).ToList(),
                item =>
                {
                    Progress sp = new Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        List<IdeaEdit> edits = new List<IdeaEdit>();
                        List<KeyValueItem> plans = null;
                        // Each idea is re-read through GetEditItem so the edit carries its current
                        // server values. Ideas that cannot be read are skipped and not reported.
                        for (int c = 0; c < item.keys.Count; c++)
                        {
                            IdeaItem ideaIt = item.keys[c].Tag as IdeaItem;
                            IdeaEdit edit;
                            if (GetEditItem(ideaIt.accountid, ideaIt.ideaid, out edit))
                            {
                                // Uses the value chosen by the click handler: 0 sets the source, 1
                                // sets the title, and any other value falls back to the source.
                                switch (Idea_EditIndex)
                                {
                                    case 0:
                                        edit.Content.Source = item.keys[c].Value;
                                        break;
                                    case 1:

                                        edit.Content.Title = item.keys[c].Value;
                                        // Wildcards is cleared first and only set again when the
                                        // new title contains a bracketed term that matches a plan
                                        // name. For example, a term equal to a plan's Tag stores
                                        // that plan's Key in Wildcards.
                                        edit.Wildcards = ""; //通配符通过判断推广创意名里含有推广计划name这个泛词进行匹配

                                        if (plans == null)
                                        {
                                            // The account's plans are loaded at most once per
                                            // group, and only when a title edit occurs.
                                            plans = PlanBll.GetIdsByAccId(item.accId);
                                        }
                                        string _Name = WildcardangledBracketHelper.WildcardangledBracket(edit.Content.Title);
                                        if (!string.IsNullOrEmpty(_Name)) //若推广创意名存在泛词，提取出需要泛词匹配的字符
                                        {
                                            if ((plans != null) && (plans.Count > 0))
                                            {
                                                KeyValueItem _result = plans.Find(x => x.Tag != null && _Name.Equals(x.Tag.ToString()));               //获取 对应的计划的那个key   通过key的名字且不为null赋给_result
                                                if (_result != null)
                                                {
                                                    edit.Wildcards = _result.Key;
                                                }
                                            }
                                        }
                                        break;
                                    default:
                                        edit.Content.Source = item.keys[c].Value;
                                        break;
                                }
                                edits.Add(edit);
                            }
                        }

                        // Edits are sent in chunks sized by the platform's edit limit for ideas,
                        // with one Edit call per chunk; every failure in any chunk is logged.
                        foreach (var part in ListSplitHelper<IdeaEdit>.SplitByCount(edits, OperManager.GetQuantityLimit(EPlatform.huichuan, EMaterialType.Idea, EOperationType.Edit)))
                        {
                            var result = QuaveNor.Feed.Lanmenia.Idea.Edit(item.accId, part.ToArray());
                            if (result.Status != EStatus.成功)
                            {
                                foreach (var fail in result.Fails)
                                {
                                    sp.WriteLog(EPlatform.huichuan.ToDesc(), item.accId.ToString(), string.Empty, fail.Code.ToString(), fail.Message);
                                }
                            }
                        }
                        return ProgressState.完成;
                    };
                    return sp;
                }, "正在执行操作");
            return resultEdit.State == EResultState.Complete ? nameBatch.Result : resultEdit;
        }

        ///<summary>
        /// 导出勾选数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ComboBoxItem_ExportDetails_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!PublicFunManager.LoginAccountExpired())
                {
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1012000, "导出-下拉菜单导出勾选数据", "渠道>管理>创意");

                // The selection is grouped by GetSelectedIndexs, and allcount is the total number
                // of selected IDs across all groups.
                var indexs = GetSelectedIndexs();
                if (indexs == null || indexs.Count == 0)
                {
                    PopupMessageManager.PopupMsg_Left("请至少勾选1个创意", "提示框", false);
                    return;
                }
                int allcount = 0;
                foreach (var item in indexs)
                {
                    allcount += item.keys.Count();
                }
                // Uses the detail report columns and the same GetCell formatting as the full
                // export.
                ExportHelper.ExportDetails(indexs, BIdea.ColumnsReportDetails, allcount, "创意报表", 4, GetCell);

                TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1012001, "导出-下拉菜单导出勾选数据", "渠道>管理>创意");
            }
            catch (Exception ex)
            {
                log.Error("ComboBoxItem_ExportDetails_Click.Error", ex);
            }
        }

        /// <summary>
        /// Cell values are read as strings; a null value is exported as '- instead of empty.
        /// </summary>
        private object GetCell(DataReaderItem a, SqlColumn b)
        {
            string value = (string)a[b];
            if (value == null)
            {
                return "'-";
            }

            switch (b.Name.ToLower())
            {
                case "createdtime":
                    // createdtime holds a day number that DateTimeHelper converts to a date shown
                    // as yyyy-MM-dd. A non-numeric value is read as 0.
                    return DateTimeHelper.GetDateTimeByDay(value.ToInt(0)).ToString("yyyy-MM-dd");
                case "style":
                    // The enum columns store numeric codes that are turned into their
                    // descriptions; a value that does not parse is treated as code 0.
                    return ((EIdeaStyle)value.ToInt(0)).ToDesc();
                case "nidstatus":
                    return ((EIdeaStatus)value.ToInt(0)).ToDesc();
                case "vpause":
                    return CommonTypeManager.GetPauseDesc(value);
                case "objectivetype":
                    return ((EObjectiveType)value.ToInt(0)).ToDesc();
                case "veditstatus":
                    // For example, a stored value of 35 is exported as 35% with a trailing space.
                    return value + "% ";
                default:
                    return value;
            }
        }


        /// <summary>
        /// 编辑-创意(渠道修改范围可以改类型了)
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void Button_Edit_Click(object a, RoutedEventArgs b)
        {
            try
            {

                if (!PublicFunManager.LoginAccountExpired())
                {
                    return;
                }

                // The edit needs exactly one selected row. With several rows checked,
                // GetSelectedIdeaItem returns null and the message is shown.
                var ideaIt = GetSelectedIdeaItem();
                if (JwDataGrid_Idea.SelectedCount <= 0 || ideaIt == null)
                {
                    JwMessageBox.Show("请选择需要操作的创意。");
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1014000, "编辑创意按钮(四个按钮，单一或者多选后完成)", "渠道>管理>创意");

                // The account may be absent from AppConfig.AccountList, in which case null is
                // passed to the dialog.
                var item = AppConfig.AccountList.Find(x => x.Aid == ideaIt.accountid);
                IdeaEdit _Edit;
                // The dialog is filled from a fresh API read instead of the grid row, so it shows
                // the server's current values.
                if (!GetEditItem(ideaIt.accountid, ideaIt.ideaid, out _Edit))
                {
                    JwMessageBox.Show("不存在该创意。");
                    return;
                }
                var select = new SelectedIndex<IdeaEdit>((int)EPlatform.huichuan, ideaIt.accountid, new List<IdeaEdit>
                {
                    _Edit
                });
                string title = "编辑创意";
                IdeaEditControl content = new IdeaEditControl()
                {
                    Width = 900,
                    MaxHeight = 768,
                    HorizontalAlignment = HorizontalAlignment.Center
                };
                // The group and plan boxes show the row's names and keep their IDs in Tag.
                content.JwTextBox_Group.Tag = ideaIt.groupid;
                content.JwTextBox_Group.Text = ideaIt.groupname;
                content.JwTextBox_Plan.Tag = ideaIt.planid;
                content.JwTextBox_Plan.Text = ideaIt.planname;
                content.ClickSubmit += Control_EditIdea_ClickSubmit;
                content.SetAccountItems(item);
                // The dialog receives a single group holding the one edit.
                content.SetValue(new List<SelectedIndex<IdeaEdit>> { select });
                if (ShellWindow.PopupShowDialog(title, content, Window.GetWindow(this)))
                {
                    IdeaEdit _NewEdit;
                    GetEditItem(ideaIt.accountid, ideaIt.ideaid, out _NewEdit);

                    RefreshData();
                }
            }
            catch (Exception ex)
            {
                log.Error("IdeaControl.Button_Edit_Click", ex);
            }
        }
        /// <summary>
        /// 编辑按钮的回调
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private IResult Control_EditIdea_ClickSubmit(UserControlPopup.ButtonType     a, UserControlPopup b)
        {
            IdeaEditControl EditIdea = b as IdeaEditControl;
            var itemAdd = EditIdea.Result.Data;

            // Result.Data is the edited group list; each group is sent in one Edit call for its
            // account.
            var resultAdd = AvalonProgressHelper.ExecuteWrapper(() => itemAdd,
                item =>
                {
                    Progress sp = new Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        var result = QuaveNor.Feed.Lanmenia.Idea.Edit(item.accId, item.keys.ToArray());
                        if (result.Status != EStatus.成功)
                        {
                            foreach (var fail in result.Fails)
                            {
                                sp.WriteLog(EPlatform.huichuan.ToDesc(), item.accId.ToString(), string.Empty, fail.Code.ToString(), fail.Message);
                            }
                        }
                        return ProgressState.完成;
                    };
                    return sp;
                }, "正在执行操作");
            return resultAdd.State == EResultState.Complete ? EditIdea.Result : resultAdd;
        }
        /// <summary>
        /// 编辑- 初始化编辑按钮的值
        /// </summary>
        /// <param name="_account"></param>
        /// <param name="ID"></param>
        /// <param name="Edit"></param>
        /// <returns></returns>
        private bool GetEditItem(long _account, long ID, out IdeaEdit Edit)
        {
            // Edit is null whenever false is returned, so callers must check the result before
            // using it.
            Edit = null;
            try
            {
                var strArr = new long[1]
                {
                    ID
                };
                // Looks up the single ID under the given account by Id.
                var result = QuaveNor.Feed.Lanmenia.Idea.List(_account, strArr, EIdType.Id);
                // A failed or empty lookup logs the whole serialized result together with the ID.
                if (result.Status != EStatus.成功 || result.Datas == null || result.Datas.Length == 0)
                {
                    log.Error(string.Concat("GetEditIdeaItem", ID, "Result:", Prilarix.Common.MyJson.SerializeObject(result)));
                    return false;
                }
                var idea = result.Datas[0];
                // GroupId and PlanId are nullable on the returned idea; if either is missing,
                // .Value throws and the catch returns false.
                Edit = new IdeaEdit()
                {
                    AttachCreative = idea.AttachCreative,
                    ClickMonitorUrl = idea.ClickMonitorUrl,
                    Content = idea.Content,
                    GroupId = idea.GroupId.Value,
                    IdeaId = idea.IdeaId,
                    Industry = idea.Industry,
                    Label = idea.Label,
                    LogoId = idea.LogoId,
                    Paused = idea.Paused,
                    PlanId = idea.PlanId.Value,
                    ShowMode = idea.ShowMode,
                    Style = idea.Style,
                    VideoId = idea.VideoId,
                    Wildcards = idea.Wildcards,
                    ExposureMonitorUrl = idea.ExposureMonitorUrl
                };
                return true;
            }
            catch (Exception ex)
            {
                log.Error("GetEditIdeaItem", ex);
                return false;
            }
        }
        ///<summary>
        /// 删除【创意页面-brake】
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        void Button_Delete_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!PublicFunManager.LoginAccountExpired())
                {
                    return;
                }

                if (JwDataGrid_Idea.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择需要删除的创意。");
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1008000, "删除-创意(选中某个创意信息，点击删除按钮)", "渠道>管理>创意");


                // The prompt shows how many rows are checked; cancelling leaves everything
                // unchanged.
                if (JwMessageBox.Show("确定删除已选择的创意(" + JwDataGrid_Idea.SelectedCount + ")吗？", "系统提示", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1008001, "删除-创意(确定)", "渠道>管理>创意");

                    // GetSelectedIndexs is passed as a delegate for the wrapper to call, and one
                    // Progress is built per group.
                    AvalonProgressHelper.ExecuteWrapper(GetSelectedIndexs, sKeys =>
                    {
                        Progress progress = new Progress();
                        progress.StartRunFunction = (p, _p) =>
                        {
                            var result = QuaveNor.Feed.Lanmenia.Idea.Delete(sKeys.accId, sKeys.keys.ToArray());
                            if (result.Status != EStatus.成功)
                            {
                                foreach (var fail in result.Fails)
                                {
                                    // fail.GetItem maps each failure back to the key it concerns,
                                    // so the log names the ID that could not be deleted.
                                    progress.WriteLog(EPlatform.huichuan.ToDesc(),
                                        sKeys.accId.ToString(),
                                        fail.GetItem(sKeys.keys).ToString(),
                                        fail.Code.ToString(), fail.Message);
                                }
                            }

                            // The grid is reloaded inside each group's run, so it refreshes once
                            // per group.
                            RefreshData();
                            return ProgressState.完成;
                        };
                        return progress;
                    }, "正在删除创意");
                }
            }
            catch (Exception ex)
            {
                log.Error("IdeaControl.Button_Delete_Click", ex);
            }
        }
        ///<summary>
        /// 暂停【创意页面-brake】
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void ButtonItemPause_Click(object a, RoutedEventArgs b)
        {
            try
            {
                if (!PublicFunManager.LoginAccountExpired())
                {
                    return;
                }
                if (JwDataGrid_Idea.SelectedCount <= 0)
                {
                    JwMessageBox.Show("请选择需要操作的创意。");
                    return;
                }

                TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1003000, "暂停/启动-创意(选中某个创意信息，点击暂停/启动创意)", "渠道>管理>创意");


                string title = "投放控制";
                var ideaItem = GetSelectedIdeaItem();
                // The dialog's initial state follows the sole selected row. With several rows
                // checked, GetSelectedIdeaItem returns null and the state starts as not paused.
                var selectedFirst = ideaItem != null ? ideaItem.vpause : false;
                ModulePause control = new ModulePause();
                control.ClickSubmit += Control_ClickSubmit;
                control.SetShow(selectedFirst, JwDataGrid_Idea.SelectedCount);
                if (ShellWindow.PopupShowDialog(title, control, Window.GetWindow(this)))
                {
                    // This dialog uses RefreshControl instead of RefreshData.
                    RefreshControl();
                }
            }
            catch (Exception ex)
            {
                log.Error("ButtonItemPause_Click.Error", ex);
            }
        }

        /// <summary>
        /// 暂停的回调
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private IResult Control_ClickSubmit(UserControlPopup.ButtonType a, UserControlPopup b)
        {
            TrackingManager.ClickAsync(ETrackCode.创意页_左侧按钮和右下按钮点击事件, 1003001, "暂停/启动-创意(选中某个创意信息，点击暂停/启动创意->确定)", "渠道>管理>创意");

            ModulePause _Pause = b as ModulePause;

            // The pause flag chosen in the dialog is applied to every selected idea in each group.
            var value = _Pause.Result.Data;

            IResult resultAdd = AvalonProgressHelper.ExecuteWrapper(GetSelectedIndexs,
                    item =>
                    {

                        Progress sp = new Progress();
                        sp.StartRunFunction = (p, parent) =>
                        {
                            var result = QuaveNor.Feed.Lanmenia.Idea.EditPaused(item.accId, new QuaveNor.Feed.Lanmenia.Model.HcPauseEdit
                            {
                                Ids = item.keys.ToArray(),
                                Pause = value
                            });
                            if (result.Status != EStatus.成功)
                            {
                                foreach (var fail in result.Fails)
                                {
                                    sp.WriteLog(EPlatform.huichuan.ToDesc(),
                                        item.accId.ToString(),
                                        fail.GetItem(item.keys).ToString(),
                                        fail.Code.ToString(), fail.Message);
                                }
                            }

                            // Re-reads the changed ideas by Id right after the pause edit.
                            QuaveNor.Feed.Lanmenia.Idea.List(item.accId, item.keys.ToArray(), EIdType.Id);

                            return ProgressState.完成;
                        };
                        return sp;
                    }, "正在执行操作");
            return resultAdd.State == EResultState.Complete ? _Pause.Result : resultAdd;
        }
        /// <summary>
        /// 刷新列
        /// </summary>
        internal void FreshColumn()
        {
            // Rebuilds columns from the current configuration and resets them on the grid before
            // reloading the data.
            try
            {
                int size;
                var columns = GetColumns(out size);
                JwDataGrid_Idea.ResetColumn(Search_cache, columns, size);
                RefreshData();
            }
            catch (Exception ex)
            {
                log.Error("FreshColumns_Idea.Error", ex);
            }
        }
        /// <summary>
        /// 刷新Control
        /// </summary>
        void RefreshControl()
        {
            JwDataGrid_Idea.FreshChontrol();
        }
        #region Event-Search
        private void JwDataGrid_Idea_TrackingTextSearchEvent(object Data_Item)
        {
            TrackingManager.ClickAsync(ETrackCode.创意页_条件搜索_取值_点击事件, 2001001, "筛选-投放管理页面", "渠道>管理>创意");
        }
        private void JwDataGrid_SortChanged_TrackingSortChangedEvent(object Data_Item)
        {
            // The sort name is left empty when the event data is not a JwDataGridColumnSort.
            string display = string.Empty;
            JwDataGridColumnSort column = Data_Item as JwDataGridColumnSort;
            if(column != null)
            {
                display = column.ColumnSortName;
            }

            TrackingManager.ClickAsync(ETrackCode.创意页_条件搜索_取值_点击事件, 2003001, "筛选-" + display + "排序", "渠道>管理>创意");
        }

        private void JwDataGrid_Filter_TrackingFilterEvent(object Data_Item)
        {
            // Filter tracking is sent only when the event data is an ExGridDataColumn.
            ExGridDataColumn column = Data_Item as ExGridDataColumn;
            if (column != null)
            {
            TrackingManager.ClickAsync(ETrackCode.创意页_条件搜索_取值_点击事件, 2002001, "筛选-" + column.ColumnName + "排序", "渠道>管理>创意");
            }
        }
        #endregion
        #region  高级搜索的具体执行
        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            // The clicked template comes from the Tag of the border that raised the event.
            MAdvSearchTemplateItem advTemplateItem = null;
            Border border = sender as Border;
            if (border != null)
            {
                advTemplateItem = border.Tag as MAdvSearchTemplateItem;
            }
            if (advTemplateItem == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(advTemplateItem.Conditions);
            // A template whose conditions produce no where clause is ignored, and the grid's
            // filter stays as it was.
            if (where.WhereCount <= 0)
            {
                return;
            }
            // Uses the same "AdvSearch" key as ShowAdvSearchList(a), labelled with the template
            // name.
            JwDataGrid_Idea.SetFilterCustomWhere("AdvSearch", advTemplateItem.TemplateName, where);
        }
        public Prilarix.Data.V3.WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            // No conditions give an empty builder, which callers detect through WhereCount.
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var item in conditions)
            {
                // Each condition is turned into a clause for its column; conditions that produce
                // nothing are skipped, and the rest are joined with AND.
                var where2 = AdvSearchManager.FilterValue(item.Column, item.Filter);
                if (where2.WhereCount > 0)
                {
                    where.And(where2);
                }
            }
            return where;
        }

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                MAdvSearchTemplateItem item = null;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                }
                if ((button == null) || (item == null))
                {
                    return;
                }
                ModuleAdvSearch content = new ModuleAdvSearch();
                // mColumnsSearch supplies the columns offered in the dialog, and ShowAdvSearchList
                // is passed so a saved template reloads the list and is applied.
                content.IniAdvSearch(mFilterKey, mColumnsSearch, ShowAdvSearchList, item);
                ShellWindow.PopupShowDialog("高级搜索", content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                log.Error(mFilterKey + ".ButtonEdit_Click", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                var button = sender as Button;
                MAdvSearchTemplateItem item = null;
                if (button != null)
                {
                    item = button.Tag as MAdvSearchTemplateItem;
                }
                if ((button == null) || (item == null))
                {
                    return;
                }
                if (JwMessageBox.Show("确定要删除模板[" + item.TemplateName + "]吗？", "提示框", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    // Templates are reloaded from storage and matched by UUID, because the object
                    // in the button's Tag may not be the same instance as the stored one.
                    var templates = AdvSearchManager.GetSearchTemplates(mFilterKey, DataCache.UserId, HcData.DataBase);
                    MAdvSearchTemplateItem removeAdvItem = null;
                    foreach (var advItem in templates)
                    {
                        if (item.UUID == advItem.UUID)
                        {
                            removeAdvItem = advItem;
                            break;
                        }
                    }
                    if (removeAdvItem != null)
                    {
                        templates.Remove(removeAdvItem);
                    }
                    // The list is saved and reloaded even when no template matched.
                    AdvSearchManager.SaveTemplates(mFilterKey, DataCache.UserId, templates);
                    ShowAdvSearchList();
                }
            }
            catch (Exception ex)
            {
                log.Error(mFilterKey + ".ButtonDelete_Click", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch content = new ModuleAdvSearch();
                content.IniAdvSearch(mFilterKey, mColumnsSearch, ShowAdvSearchList, null);
                ShellWindow.PopupShowDialog("高级搜索", content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                log.Error(mFilterKey + ".Button_Click", ex);
            }
        }
        /// <summary>
        /// Called by the advanced-search dialog after a save. It reloads the list, then applies the
        /// saved template as the grid filter and reloads the data; a null template only reloads the
        /// list.
        /// </summary>
        private void ShowAdvSearchList(MAdvSearchTemplateItem a)
        {
            ShowAdvSearchList();
            if (a == null)
            {
                return;
            }
            var where = GetAdvSearchWhere(a.Conditions);
            JwDataGrid_Idea.SetFilterCustomWhere("AdvSearch", a.TemplateName, where);

            RefreshData();
        }
        void ShowAdvSearchList()
        {
            // Templates are read on a pool thread, and ItemsSource is set through
            // InvokeHelper.BeginInvoke with this control so the combo box is updated from the
            // control's own thread.
            ThreadPoolHelper.Work(() =>
            {
                var templates = AdvSearchManager.GetSearchTemplates(mFilterKey, DataCache.UserId, HcData.DataBase);
                InvokeHelper.BeginInvoke(() =>
                {
                    JwComboBoxSearch_AdvSearch.ItemsSource = templates;
                }, this);
            }, "");
        }
        #endregion
        #endregion
        #region Event
        internal void JwComboBoxSearch_AdvSearch_SelectEvent(KeyValueItem a)
        {
            try
            {
                // The plan ID comes from Tag; a value that is zero, negative or not convertible
                // adds no filter.
                var planid = MyConvert.ToLong(a.Tag, 0);
                if (planid > 0)
                {
                    var planName = a.Key;
                    WhereBuilder where = new WhereBuilder();
                    where.And(HcData.PlanList.PlanId == planid);
                    // Attaches a "所属计划：" filter showing the plan name, under a key derived from
                    // mFilterKey.
                    JwDataGrid_Idea.SetFilterAttach(mFilterKey + "_Filter", "所属计划：", planName, where);
                }
            }
            catch (Exception ex)
            {
                log.Error("IdeaControl_PlanNameFilter", ex);

            }
        }
        #endregion
    }
}
