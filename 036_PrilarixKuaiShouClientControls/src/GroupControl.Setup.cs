/*
 * Sets up the Kuaishou group grid: it builds the joined query, wires the toolbar and grid
 * callbacks, turns selected rows into per-account id lists, formats export cells and opens the
 * group-creation dialog. The constructor builds the base query once and stores it in the search
 * cache before any grid callback is wired. When the grid searches, GetSearchIndex turns each
 * left-tree selection into one database index with its own filter and copies the grid's sort into
 * that cache. Batch actions read the selection through GetSelectItem, which groups the grid's
 * selected keys by platform and then by account.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Kuaishou;
using QuaveNor.Ellanix.V4;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.KuaiShou.Bll;
using Prilarix.KuaiShou.Client.Common;
using Prilarix.KuaiShou.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.KuaiShou.Helper;
using Column = Prilarix.Data.V3.Column;
using Log = Prilarix.KuaiShou.Client.LogHelper;
using Account = QuaveNor.Ellanix.V4.Account;
using AuthorityManager = Prilarix.KuaiShou.Client.Common.ClientHelper;
using LocalConfigManager = Prilarix.KuaiShou.Client.Common.ClientHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    using KuaiShou = Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// GroupControl.xaml 的交互逻辑
    /// </summary>
    public partial class GroupControl: MainControlContent
    {
        // The fields the pieces share, written from their uses:
        // the grid's settings key, its search cache, the ClickGroupNameEvent handlers, the
        // advanced-search columns and the column groups fixed for this grid.
        private string gridSettingsKey;
        /// <summary>
        /// Built once in the constructor from BuildCommand; GetSearchIndex later overwrites its
        /// Sort on every search, so the join shape stays fixed while ordering follows the grid.
        /// </summary>
        private SearchCache groupSearchCache;
        /// <summary>
        /// Backing delegate for ClickGroupNameEvent; it stays null until a handler subscribes.
        /// </summary>
        private Action<long, KeyValueItem> clickGroupNameHandlers;
        /// <summary>
        /// Static, so every GroupControl instance shares it, and each call to InitAdvSearchColumn
        /// replaces it for all of them.
        /// </summary>
        private static List<MSearchColumnType> advSearchColumns;
        private static List<ColumnConfigEnum> gridColumnConfigs;

        #region 事件
        /// <summary>
        /// Uses explicit add and remove so subscribers are combined into the private delegate field
        /// instead of a compiler-generated one.
        /// </summary>
        public event Action<long, KeyValueItem> ClickGroupNameEvent
        {
            add { clickGroupNameHandlers += value; }
            remove { clickGroupNameHandlers -= value; }
        }
        #endregion

        #region 构造函数

        void InitAdvSearchColumn()
        {
            try
            {
                // A new list is assigned before filling, so if an exception stops the loop, the
                // columns added so far stay in the shared list.
                advSearchColumns = new List<MSearchColumnType>();
                foreach (var sqlColumn in BGroup.AdvSearchColumn)
                {
                    GetDataGridColumn(sqlColumn.Value, out var col, out var et);
                    // Only entries for which GetDataGridColumn yields a search column type are
                    // kept; the grid column it also returns is ignored here.
                    if (et != null)
                    {
                        advSearchColumns.Add(et);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("组|创建高级搜索列失败", ex);
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public GroupControl()
        {
            // Set before InitializeComponent, like SelectTreeItems, so any handler that XAML
            // loading triggers sees a key and a non-null, empty selection list.
            gridSettingsKey = "配置组控件列";
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // The cache must exist before InitEvent, because InitEvent hands the grid callbacks
            // that can start a search against it.
            groupSearchCache = new SearchCache(BuildCommand());
            InitEvent();
            InitCustomControl();
        }

        private void InitEvent()
        {
            Button_Add.Click += this.Button_Add_OnClick;
            b5UhRrTngC.Click += this.m_ButtonPause_Click;
            LY8hftMq2q.Click += this.Button_UnitEnable_Click;
            kNRh4Ib9BK.Click += this.m_ButtonPublish_Click;
            emXhdMG908.Click += this.m_ButtonBroaden_Click;
            OUwh58Pp7t.Click += this.m_ButtonRestore_Click;
            zUvhJYuVnZ.Click += this.m_ButtonCopy_Click;
            OC5hjhFlrR.Click += this.m_ButtonCopyManyAccount_Click;
            lJUh1vo3xs.Click += this.m_ButtonKeyValue_Click;
            kZOhcmiwyf.Click += this.m_EditCoreWordBag_Click;
            Button_UnitEndTime.Click += this.setEndTime;
            Button_UnitSchedule.Click += this.setSchedule;
            Button_UnitBudget.Click += this.ChangeBudget_Click;
            Button_UnitStatus.Click += this.PauseGroups_Click;
            Button_UnitDelete.Click += this.DeleteGroups_Click;
            Button_Export.Click += this.Button_Export_Click;
            Button_EasyCopy.Click += this.Button_CopyPlan_Click;
            GTqhouOgWJ.Click += this.Button_SearchGroup_Click;
            JwDataGrid_Group.ColumnHeaderChanged += this.JwDataGrid_Plan_ColumnHeaderChanged;
            // The grid calls OnGetSearchIndex to learn which databases and filters to query, and
            // LoadData to fetch the rows.
            JwDataGrid_Group.GetSearchIndex = OnGetSearchIndex;
            JwDataGrid_Group.LoadData = LoadData;
            JwDataGrid_Group.SearchWatermark = "请输入关键词/多关键词中间用“，”分割";
            // Evaluates to the literal "组302" and tells the grid which stored search history
            // belongs to this control.
            JwDataGrid_Group.SearchUnique = "组" + 302.ToString();
            JwDataGrid_Group.TrackingFilterEvent += this.m_TrackingFilterEvent;
            JwDataGrid_Group.TrackingSortChangedEvent += this.m_TrackingSortChangedEvent;
            JwDataGrid_Group.TrackingTextSearchEvent += this.JwDataGrid_CcJw_TrackingTextSearchEvent;

            JwComboBoxSearch_AdvSearch.SelectedValuePath = "ModelType";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "Name";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += this.JwComboBoxSearch_AdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += this.JwComboBoxSearch_AdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += this.JwComboBoxSearch_AdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += this.JwComboBoxSearch_AdvSearch_ButtonEditClick;
            // Runs last, after every handler above is attached.
            InitControl();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            // Hands the reload to the grid, which then calls back into the search-index and
            // load-data delegates set in InitEvent.
            JwDataGrid_Group.ToRefreshData();
        }


        #endregion

        #region 加载数据

        /// <summary>
        /// 获取搜索索引
        /// </summary>
        SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> list = new List<SearchIndex>();
                // Yields one index per selected tree item, so an empty selection returns an empty
                // array and no database is queried.
                foreach (MLeftTreeFilter item in this.SelectTreeItems)
                {
                    var index = new SearchIndex();
                    index.Index = DBKeyHelper.GetDBIndex(item.accId);
                    if(item.Ids !=null && item.Ids.Count > 0)
                    {
                        // A tree item that carries ids narrows that account's query to those plan
                        // ids; an item without ids uses only the grid's own condition.
                        index.Where = KuaiShou.Plan.PlanId == item.Ids.ToArray();
                    }
                    if (index.Where == null)
                    {
                        index.Where = condition.Where;
                    }
                    else
                    {
                        // When a plan filter was set, And is called on it with the grid's
                        // condition, so the plan-id filter comes first.
                        index.Where.And(condition.Where);
                    }

                    list.Add(index);
                    // Registers the report-statistics table for each queried database index.
                    DBKeyHelper.ReportStatis(KuaiShou.GroupReportStatis, index.Index);
                }
                groupSearchCache.Sort = condition.Sort;
                return list.ToArray();
            }
            catch (Exception ex)
            {

                Log.Error("组|获取搜索索引", ex);
                // On any failure the error is logged and null is returned in place of an array.
                return null;
            }
        }

        /// <summary>
        /// 创建查询命令
        /// </summary>
        Command BuildCommand()
        {
            // Selects every column in BGroup.DisplayColumn, in that dictionary's value order, as
            // the grid's column set.
            Command command = KuaiShou.Group.Select(BGroup.DisplayColumn.Values.ToArray());
            command.InnerJoin(KuaiShou.GroupList, new ColumnPair(KuaiShou.Group.GroupId, KuaiShou.GroupList.GroupId));
            command.InnerJoin(KuaiShou.Plan, new ColumnPair(KuaiShou.Plan.PlanId, KuaiShou.GroupList.PlanId));
            command.InnerJoin(KuaiShou.PlanList, new ColumnPair(KuaiShou.Plan.PlanId, KuaiShou.PlanList.PlanId));
            // The four inner joins keep only groups that link to a plan, a plan-list row and an
            // account, so a group missing any link is left out of the grid.
            command.InnerJoin(KuaiShou.Account, new ColumnPair(KuaiShou.PlanList.AccountId, KuaiShou.Account.AccountId));
            // A left join, so groups with no report-statistics row still appear, with empty report
            // cells.
            command.LeftJoin(KuaiShou.GroupReportStatis, new ColumnPair(KuaiShou.GroupList.GroupId, KuaiShou.GroupReportStatis.GroupId));
            return command;
        }

        #endregion

        #region 导出
        public void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // GetExportValue is passed as the per-cell formatter, so every exported cell goes
                // through its switch.
                ExportHelper.Export(this.JwDataGrid_Group, "组", new Func<DataReaderItem, SqlColumn, object>(GetExportValue)); ;
            }
            catch (Exception ex)
            {
                Log.Error("组 | 点击导出按钮", ex);
            }
        }

        object GetExportValue(DataReaderItem reader, SqlColumn item)
        {
            string text = (string)reader[item];
            // Empty cells export as "-" unless the column is EndTime; only an empty EndTime cell
            // can reach the "正在同步" and "是" branches below.
            if ((text == null || string.IsNullOrEmpty(text)) && !ReferenceEquals(item.Column, KuaiShou.Group.EndTime))
            {
                return "-";
            }
            // The display name is lower-cased and, when missing, replaced by the alias name.
            // Lower-casing leaves the Chinese case labels unaffected.
            string itemName = item.Name?.ToLower();
            if (string.IsNullOrEmpty(itemName))
            {
                itemName = item.AsName;
            }
            switch (itemName)
            {
                case "推广目标":
                    {
                        var id = MyConvert.ToInt(text);
                        if (EnumFilterManager.CampaignTypeName.TryGetValue(id,out var token))
                        {
                            return token;
                        }
                        return "-";
                    }
                case "优化目标":
                    {
                        var id = MyConvert.ToInt(text);
                        if (EnumFilterManager.OcpxActionTypeName.TryGetValue(id,out var token))
                        {
                            return token;
                        }
                        return "-";
                    }
                case "出价方式":
                    {
                        var id = MyConvert.ToInt(text);
                        if (EnumFilterManager.BidTypeName.TryGetValue(id, out var token))
                        {
                            return token;
                        }
                        return "-";
                    }
                case "出价":
                    {
                        double cpaBid = 0;
                        double bid = 0;
                        // Without a bid type the result is always "0.00". With one, the CPA bid is
                        // the starting value.
                        string bidType = (string)reader[KuaiShou.Group.BidType];
                        if (bidType != null)
                        {
                            string cpaBidText = (string)reader[KuaiShou.Group.CpaBid];
                            if (cpaBidText != null)
                            {
                                cpaBid = MyConvert.ToDouble(cpaBidText);
                                bid = cpaBid;
                            }
                            // Bid type 10 always exports the CPA bid. Other types use the cell's
                            // own bid and fall back to the CPA bid when that bid is zero; for
                            // example, a bid of "0" with a CPA bid of "3.5" exports "3.50".
                            if (MyConvert.ToInt(bidType) == 10)
                            {
                                bid = cpaBid;
                            }
                            else if (text != null)
                            {
                                bid = MyConvert.ToDouble(text);
                                if (bid == 0.0)
                                {
                                    bid = cpaBid;
                                }
                            }
                        }
                        return bid.ToString("F2");
                    }
                case "深度转化目标":
                    {
                        var id = MyConvert.ToInt(text);
                        if (EnumFilterManager.DeepConvsionTypeName.TryGetValue(id, out var token))
                        {
                            return token;
                        }
                        return "-";
                    }
                case "深度转化出价(元)":
                    {
                        double? deepBid = null;
                        int? deepType = null;
                        string deepTypeText = (string)reader[KuaiShou.Group.DeepConversionType];
                        if (deepTypeText != null)
                        {
                            deepType = MyConvert.ToInt(deepTypeText);
                        }
                        // A deep-conversion bid is shown only when the group has a non-zero deep
                        // conversion type; a zero or missing type exports "-" whatever the cell
                        // holds.
                        if (deepType.HasValue && deepType.Value != 0 && text != null)
                        {
                            deepBid = MyConvert.ToDouble(text);
                        }
                        if (!deepBid.HasValue)
                        {
                            return "-";
                        }
                        return deepBid.Value.ToString("F2");
                    }
                case "创建时间":
                    {
                        if (string.IsNullOrEmpty(text))
                        {
                            return "正在同步";
                        }
                        // Joins the begin time and this cell's time into one range, such as
                        // "2020-01-01 08:00至2020-01-31 23:59", both in yyyy-MM-dd HH:mm.
                        var dt1 = MyConvert.ToDateTime((string)reader[KuaiShou.Group.BeginTime]).ToString("yyyy-MM-dd HH:mm");
                        var dt2 = MyConvert.ToDateTime(text).ToString("yyyy-MM-dd HH:mm");
                        return $@"{dt1}至{dt2}";
                    }
                case "托管":
                    {
                        // A non-empty value exports "否" unless it contains both "AD" and "CD"; for
                        // example "AD" alone gives "否" and "AD,CD" gives "是".
                        if (!string.IsNullOrEmpty(text) && (!text.Contains("AD") || !text.Contains("CD")))
                        {
                            return "否";
                        }
                        return "是";
                    }
                case "组状态":
                    {
                        var id = MyConvert.ToInt(text);
                        if (EnumFilterManager.UnitStatusName.TryGetValue(id,out var token))
                        {
                            return token;
                        }
                        return "-";
                    }
                case "状态":
                    {
                        var id = MyConvert.ToInt(text);
                        if (EnumFilterManager.PutStatusName.TryGetValue(id,out var token))
                        {
                            return token;
                        }
                        return "-";
                    }
                case "日预算":
                    {
                        double budget;
                        // A per-weekday budget schedule, when present, wins over the plain day
                        // budget in the cell.
                        var list = MyJson.Deserialize<Int64[]>((string)reader[KuaiShou.Group.DayBudgetSchedule]);
                        if (list != null && list.Length != 0)
                        {
                            // Maps DayOfWeek, where Sunday is 0, onto a Monday-first array:
                            // Wednesday (3) reads index 2 and Sunday (0) becomes -1 and then 6.
                            // The schedule therefore needs at least seven entries.
                            int dayIndex = (int)DateTime.Now.DayOfWeek - 1;
                            if (dayIndex == -1)
                            {
                                dayIndex = 6;
                            }
                            budget = list[dayIndex];
                        }
                        else
                        {
                            if (text == null)
                            {
                                return "-";
                            }
                            budget = MyConvert.ToDouble(text);
                        }
                        // A zero budget, whether from the schedule or the cell, exports "原计划"
                        // instead of a number.
                        if (budget == 0.0)
                        {
                            return "原计划";
                        }
                        return budget.ToString("F2");
                    }
                default:
                    // Any other money column, one whose title or name ends in "元", is shown in
                    // units of ten thousand; all remaining cells export their raw text.
                    if (text != null && (item.Title.EndsWith("元") || itemName.EndsWith("元")))
                    {
                        return GetDayPlanBudgetFormat(text);
                    }
                    return text;
            }
        }
        string GetDayPlanBudgetFormat(object value)
        {
            // For example, 12345 becomes "1.2万"; the value is divided by ten thousand.
            return (MyConvert.ToDouble(value) / 10000).ToString("F1") + "万";
        }
        #endregion

        // The name the batch edits of GroupControl.BatchEdits pass to their runs.
        private List<SelectedIndex<long>> GetSelectedIndexes() => GetSelectItem();

        /// <summary>
        /// 获取选中ids
        /// </summary>
        private List<SelectedIndex<long>> GetSelectItem()
        {
            List<SelectedIndex<long>> items = new List<SelectedIndex<long>>();
            try
            {
                // Flattens the grouped ids into one SelectedIndex for each distinct platform and
                // account pair.
                foreach (KeyValuePair<int, Dictionary<long, List<long>>> plat in GetPlatWiseSelectedIds(JwDataGrid_Group.GetSelectedKeys()))
                {
                    foreach (KeyValuePair<long, List<long>> account in plat.Value)
                    {
                        items.Add(new SelectedIndex<long>(plat.Key, account.Key, account.Value));
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure is logged and whatever pairs were already collected are still
                // returned, possibly none.
                Log.Error("组|获取选择组", ex);
            }
            return items;
        }

        /// <summary>
        /// 按平台，账户分组分别获取id集合
        /// </summary>
        private Dictionary<int, Dictionary<long, List<long>>> GetPlatWiseSelectedIds(List<SearchKey> selectedKeys)
        {
            Dictionary<int, Dictionary<long, List<long>>> platIds = new Dictionary<int, Dictionary<long, List<long>>>();

            // Copies the keys into an array; an empty selection returns an empty dictionary.
            var curKeys = selectedKeys.ToArray();
            if (curKeys == null || curKeys.Length == 0)
            {
                return platIds;
            }

            foreach (var searchKey in curKeys)
            {
                int plat = searchKey.DBIndex.Plat;
                long accountId = searchKey.DBIndex.ID;
                // The first element of each key is read as the group id in string form and
                // converted to long.
                long groupId = MyConvert.ToLong((string)searchKey.Key[0]);

                if (!platIds.ContainsKey(plat))
                {
                    platIds[plat] = new Dictionary<long, List<long>>();
                }
                if (!platIds[plat].ContainsKey(accountId))
                {
                    platIds[plat][accountId] = new List<long>();
                }

                // For example, keys (plat 1, account 5, "10"), (1, 5, "11") and (1, 6, "12") give
                // {1: {5: [10, 11], 6: [12]}}. A key selected twice is added twice.
                platIds[plat][accountId].Add(groupId);
            }

            return platIds;
        }

        /// <summary>
        /// 获取选择
        /// </summary>
        GroupItem GetSelectItem1()
        {
            var keys = JwDataGrid_Group.GetSelectedKeys();
            // Returns a model only when exactly one key is selected and that key is a GroupItem;
            // no selection, several selections or another key type all yield null.
            if (keys != null && keys.Count == 1)
            {
                if (keys[0] is GroupItem model)
                {
                    return model;
                }
            }
            return null;
        }

        #region 表头
        /// <summary>
        /// 表格表头改变
        /// </summary>
        private void JwDataGrid_Plan_ColumnHeaderChanged()
        {
            // Saves the grid's current columns under ColumnConfigEnum.V301 whenever the header
            // layout changes.
            LocalConfigManager.Save(ColumnConfigEnum.V301, JwDataGrid_Group.Columns);
        }


        /// <summary>
        /// 添加组
        /// </summary>
        void Button_Add_OnClick(object sender, RoutedEventArgs e)
        {
            // The click is tracked before the permission check, so it is recorded even when
            // creation is then refused.
            TrackingManager.ClickAsync(ETrackCode.V2, 1013000L, "创建组点击", "点击创建快手组按钮");
            try
            {
                if (!AuthorityManager.CheckOper(EPermissionOper.Group创建))
                {
                    return;
                }

                List<Account.AccItem> accounts = new List<Account.AccItem>();
                foreach (var item in this.SelectTreeItems)
                {
                    // Tree items are matched to configured accounts by comparing the account's Aid
                    // string with accId as text; items without a match are skipped silently.
                    var acc = AppConfig.AccountList.Find(x => { return x.Aid == item.accId.ToString(); });
                    if (acc != null)
                    {
                        accounts.Add(acc);
                    }
                }
                if (accounts.Count <= 0)
                {
                    MessageHelper.Show("账户不能为空", "提示", false);
                    return;
                }
                string title = "快手-组-创建";
                // The dialog receives the matched accounts, and its ClickSubmit is routed to
                // GroupCreateControl_ClickSubmit before it opens.
                var control = new GroupCreateControl();
                control.Width = 900;
                control.MaxHeight = 700;
                control.SetAccountItems(accounts);
                control.ClickSubmit += this.GroupCreateControl_ClickSubmit;
                // The grid is reloaded only when the modal dialog returns true; a cancelled dialog
                // leaves the data as it was.
                if (ShellWindow.PopupShowDialog(title, control, System.Windows.Window.GetWindow(this)))
                    this.RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("组|创建点击异常", ex);
            }
        }
        #endregion
    }
}
