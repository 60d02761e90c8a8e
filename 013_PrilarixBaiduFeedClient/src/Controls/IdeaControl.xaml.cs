/*
 * Hosts the list grid for ideas: it builds the grid columns from the saved column configuration
 * and loads them into JwDataGrid_Idea. It also wires the buttons, context menu, keyboard
 * shortcuts, tracking events and advanced search to handlers. Selected rows come back from the
 * grid as SearchKey lists, which are regrouped by platform and DBIndex.ID before being handed to
 * edit or copy routines. The constructor must create Cache before ReloadColumn, because the grid
 * is initialised with it. ReloadColumn then starts a thread-pool job that fills the static
 * AddAdvColumn list, which all instances share.
 */
using CsvHelper;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using CommonSearchProvider = ClientHelpers.ClientHelper;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;
using EResult = Prilarix.Baidu.Feed.Client.Controls.ResultState;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class IdeaControl : MainControlContent
    {
        /// <summary>
        /// Used as the prefix of the work name given to ThreadPoolHelper when CacheColumnList is
        /// queued.
        /// </summary>
        private readonly string TrackClassName = "IdeaControl";
        private readonly static List<ColumnConfigEnum> IdeaColumnConfig = new(){ColumnConfigEnum.Idea};
        /// <summary>
        /// Static, so it is shared by every instance; it stays null until CacheColumnList first
        /// runs, and each run replaces it with a new list.
        /// </summary>
        private static List<MSearchColumnType> AddAdvColumn = null;

        /// <summary>
        /// Built in the constructor from TreeFilter() and an empty column array, then handed to
        /// both InitDataGrid and ResetColumn, so the grid and later column resets work against the
        /// same cache.
        /// </summary>
        private SearchCache Cache = null;
        private bool IsFirstLoad = false;
        private CommonSearchProvider SearchProvider = new();
        /// <summary>
        /// The lazy quantifier makes each match the shortest span that starts with "#d" and ends at
        /// the next "#d", allowing one optional CR or LF just before the closing marker.
        /// </summary>
        private Regex Regex = new Regex(@"(#d.+?[\r\n]?#d)");

        /// <summary>
        /// Keeps only the configured columns whose lowercased name exists in
        /// BIdea.DisplaySqlColumn, and copies each configured width onto the grid column made by
        /// CacheColumn. Results go to temporaries and are published only after the loop finishes.
        /// If anything throws, the caller therefore gets an empty list and a fixedCount of 0, never
        /// a partial set.
        /// </summary>
        private List<ExGridDataColumn> GetColumn(out int fixedCount)
        {
            List<ExGridDataColumn> columns = new List<ExGridDataColumn>();
            fixedCount = 0;
            try
            {
                List<ExColumnConfigModel> configs = ColumnConfigHelper.GetColumnConfig(IdeaColumnConfig, out int plate);
               
                List<ExGridDataColumn> tempColumns = new List<ExGridDataColumn>();
                // The count starts at 1, so the result is one more than the number of matched
                // fixed configs; for example, two fixed and three unfixed matches give fixedCount
                // 3.
                int tempFixedCount = 1;
                foreach (var item in configs)
                {
                    if(BIdea.DisplaySqlColumn.TryGetValue(item.ColumnName.ToLower(), out SqlColumn column))
                    {
                        CacheColumn(column, out ExGridDataColumn t, out _);
                        if (t != null)
                        {
                            t.Width = item.Width;//列宽
                            tempColumns.Add(t);
                        }
                        // A fixed config is counted even when CacheColumn yields no grid column,
                        // as long as its name was found in DisplaySqlColumn.
                        if (item.IsFixed)
                            tempFixedCount++;
                    }
                }
                fixedCount = tempFixedCount;
                columns = tempColumns;
                return columns;
            }
            catch (Exception ex)
            {
                Log.Error("GetColumn异常", ex);
                return columns;
            }
        }
        /// <summary>
        /// Sets up the grid with the configured columns and a default sort of IdeaId descending. It
        /// queues CacheColumnList only after InitDataGrid returns, so a failure there (caught
        /// below) also skips the background caching.
        /// </summary>
        private void ReloadColumn()
        {
            try
            {
                List<ExGridDataColumn> columns = GetColumn(out int fixedCount);
                ExGridDataSort gridDataSort = new ExGridDataSort(BaiduFeed.IdeaList.IdeaId, ListSortDirection.Descending);  
                JwDataGrid_Idea.InitDataGrid(Cache, columns, gridDataSort, fixedCount, 120, 50, 2000);
                ThreadPoolHelper.Work(CacheColumnList,TrackClassName + "CacheColumnList");
            }
            catch (Exception ex)
            {
                Log.Error("NewReloadColumn异常", ex);
            }
        }
        /// <summary>
        /// Unlike GetColumn, it walks every entry of BIdea.DisplaySqlColumn, not only the
        /// configured ones, and keeps just the search-column output of CacheColumn. The field is
        /// assigned before the loop, so it is filled in place.
        /// </summary>
        private void CacheColumnList()
        {
            try
            {
                AddAdvColumn = new List<MSearchColumnType>();
                foreach (var kvp in BIdea.DisplaySqlColumn)
                {
                    //取默认列填充到初始件搜索列中
                    CacheColumn(kvp.Value, out _, out MSearchColumnType type);
                    if (type != null)
                        AddAdvColumn.Add(type);
                }
            }
            catch (Exception ex)
            {
                Log.Error("CacheColumnList异常", ex);
            }
        }
        
        /// <summary>
        /// Re-reads the column configuration and swaps the grid's columns without passing a sort
        /// (null), then reloads the data so the rows match the new columns.
        /// </summary>
        internal void InitColumn()
        {
            try
            {
                List<ExGridDataColumn> columns = GetColumn(out int fixedCount);
                JwDataGrid_Idea.ResetColumn(Cache, columns, null, fixedCount);
                JwDataGrid_Idea.ToRefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("InitColumn异常", ex);
            }
        }
        /// <summary>
        /// InitializeComponent must run first so the named controls exist. Cache must exist before
        /// ReloadColumn passes it to the grid, and handlers are attached last.
        /// </summary>
        public IdeaControl()
        {
            InitializeComponent();
            Cache = new SearchCache(TreeFilter(), new Column[0]);
            ReloadColumn();
            AddHandler();
        }
        /// <summary>
        /// Handlers are attached with += and are meant to be wired once; the constructor is the
        /// only caller here. Button_Select_Success and Button_Export share
        /// Button_SelectFilter_Click. GetSearchIndex, LoadData and SummaryRowDelegate are plain
        /// assignments, so each replaces any earlier delegate. InitAdvSearch runs only after the
        /// advanced-search combo has its paths and handlers set.
        /// </summary>
        private void AddHandler()
        {
            Button_Create.Click += Button_Create_Click;
            Button_EasyCopy.Click += Button_EasyCopy_Click;
            Button_PauseSet.Click += Button_PauseSet_Click;
            //右键
            Menu_CopyTitle.Click += Menu_CopyTitle_Click;
            Button_Delete.Click += Button_Delete_Click;
            Button_Select_Success.Click += Button_SelectFilter_Click;
            Button_Select_Audit.Click += Button_Select_Audit_Click;
            Button_Export.Click += Button_SelectFilter_Click;
            Button_Select_NoAudit.Click += Button_Select_NoAudit_Click;
            //搜索
            JwDataGrid_Idea.GetSearchIndex = GetSearchIndex;
            JwDataGrid_Idea.LoadData = LoadData;
            JwDataGrid_Idea.SearchWatermark = "搜索:计划ID、计划名称、创意ID、创意标题";
            JwDataGrid_Idea.SearchUnique = $"{PageName}_Search_{(int)MainMenuTypeEnum.Idea}";
            JwDataGrid_Idea.TrackingTextSearchEvent += JwDataGrid_Idea_TrackingTextSearchEvent;
            JwDataGrid_Idea.TrackingSortChangedEvent += JwDataGrid_Idea_TrackingSortChangedEvent;
            JwDataGrid_Idea.TrackingFilterEvent += JwDataGrid_Idea_TrackingFilterEvent;

            //更多
            MenuItem_Total.Click += MenuItem_Total_Click;
            MenuItem_Query.Click += MenuItem_Query_Click;
            //键盘
            JwDataGrid_Idea.PreviewKeyDown += JwDataGrid_Idea_PreviewKeyDown;
            //高级搜索
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "DisplayCondition";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "DisplayCondition";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += JwComboBoxSearch_AdvSearch_ButtonEditClick;
            InitAdvSearch();
            //合计
            JwDataGrid_Idea.SummaryRowDelegate = AddSummaryRow;

            JwDataGrid_Idea.ColumnHeaderChanged += JwDataGrid_Idea_ColumnHeaderChanged;
        }

        /// <summary>
        /// Reads the live keyboard state rather than e.Key, so only the left Ctrl key counts.
        /// Ctrl+D or Ctrl+Delete triggers delete, and Ctrl+N triggers create. Handlers get null
        /// sender and args, and e.Handled is left unset, so the key still reaches the grid.
        /// </summary>
        private void JwDataGrid_Idea_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if ((Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.D)) || (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.Delete)))
            {
                Button_Delete_Click(null, null);
                return;
            }
            //新建
            if (Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.N))
            {
                Button_Create_Click(null, null);
                return;
            }
        }

        /// <summary>
        /// Combines the summary query from GetQueryCommand with search indexes derived from the
        /// grid condition, then lets SearchProvider compute the totals row. Any exception yields
        /// null instead of a row.
        /// </summary>
        private IJwDataGridItem GetSummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> listFilter)
        {
            try
            {
                Command cmd = GetQueryCommand();
                SearchIndex[] si = GetSummarySearchIndex(condition);
                return SearchProvider.GetSummaryResult(JwDataGrid_Idea, cmd, si, BIdea.SummaryColumn, BIdea.DisplaySqlColumn);
            }
            catch (Exception ex)
            {
                Log.Error("AddSummaryRow" + "异常", ex);
                return null;
            }
        }
        /// <summary>
        /// The left join on IdeaId keeps ideas that have no matching conversion-statistics row. A
        /// failure is logged and returns null.
        /// </summary>
        private Command GetQueryCommand()
        {
            try
            {
                Command command = BaiduFeed.Idea.Select(BIdea.SummaryColumn.Values.ToArray());
                command.LeftJoin(BaiduFeed.IdeaReportConvertStatis, new ColumnPair(BaiduFeed.Idea.IdeaId, BaiduFeed.IdeaReportConvertStatis.IdeaId));
                return command;
            }
            catch (Exception ex)
            {
                Log.Error("GetQueryCommand异常", ex);
                return null;
            }

        }
        /// <summary>
        /// Only a column argument is tracked, as event 2002001 with the column name; any other
        /// argument sends nothing.
        /// </summary>
        private void JwDataGrid_Idea_TrackingFilterEvent(object e)
        {
            try
            {
                //页面名称-事件ID-功能名称
                if (e is ExGridDataColumn column)
                    TrackingManager.ClickAsync(ETrackCode.Opt, 2002001, $"{column.ColumnName}", PageName);
            }
            catch (Exception ex)
            {
                Log.Error("JwDataGrid_Idea_TrackingFilterEvent异常", ex);
            }
        }

        /// <summary>
        /// Unlike the filter handler, this one always sends event 2003001, with an empty name when
        /// the argument is not a JwDataGridColumnSort.
        /// </summary>
        private void JwDataGrid_Idea_TrackingSortChangedEvent(object e)
        {
            try
            {
                string name = string.Empty;
                if (e is JwDataGridColumnSort sortInfo)
                {
                    name = sortInfo.ColumnSortName;
                }
                TrackingManager.ClickAsync(ETrackCode.Opt, 2003001, $"{name}", UpdatePanel.TrackModule.PageName.Idea);
            }
            catch (Exception ex)
            {
                Log.Error("JwDataGrid_Idea_TrackingSortChangedEvent异常", ex);
            }
        }

        private void JwDataGrid_Idea_TrackingTextSearchEvent(object e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Opt, 2001001, "文本搜索", UpdatePanel.TrackModule.PageName.Idea);
            }
            catch (Exception ex)
            {
                Log.Error("JwDataGrid_Idea_TrackingTextSearchEvent异常", ex);
            }
        }

        public override void RefreshData()
        {
            JwDataGrid_Idea.ToRefreshData();
        }
        /// <summary>
        /// 按组合ID进行分组, 解决跨账户编辑创意的问题
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetSelectForEdit()
        {
            // Flattens the platform → DBIndex.ID → values grouping into one SelectedIndex per
            // (platform, DBIndex.ID) pair. If the grouping fails it returns null, the loop throws
            // and the exception is caught, so the caller receives whatever was added before the
            // failure.
            var temp = new List<SelectedIndex<long>>();
            try
            {
                var groups = GroupByDbByIdeaId(JwDataGrid_Idea.GetSelectedKeys());
                foreach (var index in groups)
                {
                    foreach (var sit in index.Value)
                    {
                        temp.Add(new SelectedIndex<long>(index.Key, sit.Key, sit.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetSelectForEdit异常", ex);
            }
            return temp;
        }
        private List<SearchKey> GetSelectKeys()
        {
            return JwDataGrid_Idea.GetSelectedKeys();
        }
        /// <summary>
        /// Groups the boxed long in Key[0] by DBIndex.ID; for example, keys (7,101), (7,102) and
        /// (9,103) give {7:[101,102], 9:[103]}. Null or empty input gives an empty dictionary. Any
        /// exception, including a Key[0] that is not a boxed long, gives null.
        /// </summary>
        private Dictionary<long, List<long>> GroupByFeedId(List<SearchKey> list)
        {
            try
            {
                Dictionary<long, List<long>> ideaIdGroup = new Dictionary<long, List<long>>();
                if (list == null || list.Count == 0)
                    return ideaIdGroup;
                for (int i = 0; i<list.Count; i++)
                {
                    if (!ideaIdGroup.ContainsKey(list[i].DBIndex.ID))
                    {
                        ideaIdGroup[ list[i].DBIndex.ID] = new List<long>();
                    }
                    ideaIdGroup[list[i].DBIndex.ID].Add((long)list[i].Key[0]);
                }   
                return ideaIdGroup;
            }
            catch (Exception ex)
            {
                Log.Error("GroupByFeedId异常", ex);
                return null;
            }
        }
        /// <summary>
        /// Builds a two-level map: platform, then DBIndex.ID, then the values parsed from the
        /// string in Key[0], with 0 passed to MyConvert.ToLong as the fallback. For example, (plat
        /// 1, ID 5, "88"), (1, 5, "89") and (2, 6, "90") give {1:{5:[88,89]}, 2:{6:[90]}}. A null
        /// list throws in ToArray and comes back as null.
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GroupByDbByIdeaId(List<SearchKey> list)
        {
            try
            {
                Dictionary<int, Dictionary<long, List<long>>> gourp = new Dictionary<int, Dictionary<long, List<long>>>();
                SearchKey[] keys = list.ToArray();
                if (keys == null || keys.Length == 0)
                    return gourp;
                foreach (SearchKey key in keys)
                {
                    int plat = key.DBIndex.Plat;
                    long ideaID = key.DBIndex.ID;
                    long feedID = MyConvert.ToLong((string)key.Key[0], 0);
                    if (!gourp.ContainsKey(plat))
                    {
                        gourp[plat] = new Dictionary<long, List<long>>();
                    }
                    if (!gourp[plat].ContainsKey(ideaID))
                    {
                        gourp[plat][ideaID] = new List<long>();
                    }
                    gourp[plat][ideaID].Add(feedID);
                }
                return gourp;
            }
            catch (Exception ex)
            {
                Log.Error("GroupByDbByIdeaId异常", ex);
                return null;
            }
        }


        /// <summary>
        /// Returns an item only when exactly one row is selected and its key is an IdeaItem;
        /// otherwise it returns null.
        /// </summary>
        private IdeaItem GetCopyIndexItem()
        {
            List<SearchKey> keys = JwDataGrid_Idea.GetSelectedKeys();
            if (keys == null || keys.Count != 1)
                return null;
            if(keys[0] is IdeaItem item)
                return item;
            return null;
        }
        /// <summary>
        /// 快捷复制
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Menu_CopyTitle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                int count = JwDataGrid_Idea.SelectedCount;
                // With nothing selected, the user gets an error and no copy starts.
                if (count == 0)
                {
                    ThirdClient.Error(ResBaidu.ErrorMessage_SelectNoRow, ResBaidu.Title_Confirm, isOwner: false);
                    return;
                }
                // Selections above 5000 rows are refused before any keys are gathered.
                if(count > 5000)
                {
                    ThirdClient.Error("批量复制数量最多支持5000条", ResBaidu.Title_Confirm, isOwner: false);
                    return;
                }
                // Passes the key getter and GroupByFeedId as delegates, so CopyManager fetches and
                // groups the selection itself.
                CopyManager.CopyIdea(GetSelectKeys, GroupByFeedId, count, true);
            }
            catch (Exception ex)
            {
                Log.Error("Button_EasyCopy_Click异常", ex);
            }

        }

        /// <summary>
        /// 新建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Create_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The click is tracked before the permission check, so it is recorded even when
                // editing is denied.
                TrackingManager.ClickAsync(ETrackCode.EditRight, 1013000, "新建弹窗", PageName);
                if (!AuthManager.JudgmentAccount(EPermissionOper.Edit))
                    return;
                //获取客户列表
                List<QuaveNor.Ellanix.Account.AccItem> accItems = new List<QuaveNor.Ellanix.Account.AccItem>();
                foreach (var item in SelectTreeItems)
                {
                    // An account must match on both Aid and Plat. Tree items with no
                    // loaded account are silently dropped.
                    var acc = AppConfig.AccountList.Find(x => x.Aid == item.accId && (int)x.Plat == item.plat);
                    if (acc != null)
                        accItems.Add(acc);
                }
                // Shows an error when none of the selected tree items matched a loaded account,
                // because the form needs at least one target account.
                if (accItems.Count <= 0)
                {
                    ThirdClient.Error(ResBaidu.ErrorMessage_NoAccountNoAdd, ResBaidu.Title_Confirm, isOwner: false);
                    return;
                }
                string title = "新建创意（以下信息将在对应账户下都创建）";
                IdeaCreateControl ucIdea = new()
                {
                    Width = 900,
                    MaxHeight = 700,
                    HorizontalAlignment = HorizontalAlignment.Center
                };
                // The submit handler is hooked before the dialog opens, so submission is handled
                // inside the popup.
                ucIdea.ClickSubmit += CreateIdea_CreateIdeaClick;
                ucIdea.SetAccountItems(accItems);

                ShellWindow.PopupShowDialog(title, ucIdea, Window.GetWindow(this));
                // The grid reloads after PopupShowDialog returns, whether or not anything was
                // submitted.
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("Button_Create_Click异常", ex);
            }
        }
       
        /// <summary>
        /// The cast assumes the popup is the IdeaCreateControl created in Button_Create_Click;
        /// anything else throws and returns null. The form data runs through OperateAction with
        /// AddChangeStack. On success the form's own Result is returned and the submit is tracked;
        /// otherwise the operation's failed result goes back to the popup.
        /// </summary>
        private IResult CreateIdea_CreateIdeaClick(UserControlPopup.ButtonType type, UserControlPopup ucpopup)
        {
            try
            {
                IdeaCreateControl uc = (IdeaCreateControl)ucpopup;
                var itemAdd = uc.Result.Data;
                var result = OperateAction<IdeaEdit>(() => itemAdd, o => o.AddChangeStack(), "批量修改");
                if (result.State == EResult.Success)
                {
                    TrackingManager.ClickAsync(ETrackCode.EditRight, 1013001, "新建提交", UpdatePanel.TrackModule.PageName.Idea);
                    return uc.Result;
                }
                return result;
            }
            catch (Exception ex)
            {
                Log.Error("CreateIdea_CreateIdeaClick异常", ex);
                return null;
            }
        }
    }
}
