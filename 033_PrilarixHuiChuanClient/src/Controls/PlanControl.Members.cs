using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using QuaveNor.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static Prilarix.Data.V3.HuiChuan;
using GetExSelectedModel = Prilarix.Editor.SogouSEM.Model.GetExSelectedModel;
using ThreadPoolHelper = Prilarix.LanmeNia.ThreadPoolHelper;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 推广计划
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// 刷新数据
        /// </summary>
        public override void RefreshData()
        {
            this.JwDataGrid_Plan.ToRefreshData();
        }

        // The names the pieces give the screen's state: .InitEvents's constructor and search list, .Commands's last grid
        // condition and sort cache, .AdvSearch's template key and group filter.
        private string controlName;
        private RoutedCommand hotkeyCommand1, hotkeyCommand2, hotkeyCommand3, hotkeyCommand4, hotkeyCommand5,
            hotkeyCommand6, hotkeyCommand7, hotkeyCommand8, hotkeyCommand9;
        private List<long> planIdList;
        private SearchCache searchCache { get => _searchCache; set => _searchCache = value; }
        private SearchCache GridSearchCache => _searchCache;
        private ExGridDataCondition lastGridCondition;
        private List<MSearchColumnType> searchColumnTypes { get => _searchColumnType; set => _searchColumnType = value; }
        private static List<MSearchColumnType> AdvSearchColumnSpecial { get => _searchColumnType; set => _searchColumnType = value; }
        private static List<ColumnConfigEnum> _ColumnSpecial;
        // ModuleName: the storage key of the plan screen's search templates, in the form of GroupControl's
        // "搜索模块_组" (a choice); smGroup/smSearchGroup: the key suffix and title of .AdvSearch's group filter (a choice).
        private string ModuleName => "搜索模块_计划";
        private const string smGroup = "_推广组";
        private const string smSearchGroup = "推广组";

        // Logger (.AdvSearch) and MainMetroApp.Logger (the core): the client's log.
        private static class Logger
        {
            internal static void Error(string message, Exception ex) => LogHelper.Error(message, ex);
        }

        private static class MainMetroApp
        {
            internal static log4net.ILog Logger => LogHelper.Logger;
        }

        /// <summary>
        /// Columns and the grid (.InitEvents's InitColumns): the core's InitDataGrid, then the search list from
        /// every display column on a worker thread, as GroupControl's InitStatic does.
        /// </summary>
        private void InitColumns()
        {
            InitDataGrid();
            ThreadPoolHelper.Work(InitSearchColumnTypes, _pageName + "_获取DataGrid列");
        }

        /// <summary>
        /// InitGridColumns() (MainControl.ReloadAllColumns, after the column setup changed): the columns again.
        /// </summary>
        internal void InitGridColumns()
        {
            InitColumns();
        }

        /// <summary>
        /// Maps one plan column to its grid column and its advanced-search type, as GroupControl.CreateColumn.
        /// </summary>
        private void CreateColumn(SqlColumn aColumn, out ExGridDataColumn ec, out MSearchColumnType aType)
        {
            ec = null;
            aType = null;
            try
            {
                switch (aColumn.Name.ToLower())
                {
                    case "localstatus":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = (this.Resources["LocalStatusTemplate"] as DataGridTemplateColumn).CellTemplate;
                            });
                            var filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.ErrorFilter, null);
                            ec = new ExGridDataColumn(aColumn.Name, aColumn, template, false, true, filter, null, 30);
                            break;
                        }
                    case "exceptiontag":
                    case "editortag":
                        {
                            DataTemplate template = null;
                            InvokeHelper.Invoke(() =>
                            {
                                template = (this.Resources["EditorTagTemplate"] as DataGridTemplateColumn).CellTemplate;
                            });
                            var filter = new ExGridDataFilter(JwDataGridFilterType.Enum, CommonFilterHelper.TagFilter, null);
                            ec = new ExGridDataColumn(aColumn.Name, aColumn, template, false, true, filter, null, 30);
                            break;
                        }
                    case "groupid":
                    case "accountid":
                    case "planid":
                        {
                            ec = new ExGridDataColumn(aColumn, false, true);
                            break;
                        }
                    case "deletedate":
                        {
                            break;
                        }
                    case "pause":
                        {
                            ec = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pause));
                            aType = new MSearchColumnType(aColumn, FilterEnum.Emun, EnumFilterManager.Pause);
                            break;
                        }
                    case "deliverymode":
                        {
                            ec = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Deliverymode));
                            aType = new MSearchColumnType(aColumn, FilterEnum.Emun, EnumFilterManager.Deliverymode);
                            break;
                        }
                    case "objectivetype":
                        {
                            ec = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ObjectiveType));
                            aType = new MSearchColumnType(aColumn, FilterEnum.Emun, EnumFilterManager.ObjectiveType);
                            break;
                        }
                    default:
                        {
                            if (aColumn.Column.Type == DataType.String)
                            {
                                ec = new ExGridDataColumn(aColumn, false, true, new ExGridDataFilterText());
                                aType = new MSearchColumnType(aColumn, FilterEnum.Txt);
                                break;
                            }
                            string title = aColumn.Title;
                            if (aColumn.Name.EndsWith("Pv"))
                            {
                                title += "(次)";
                            }
                            else if (aColumn.Name.EndsWith("Rate"))
                            {
                                title += "(%)";
                            }
                            else if (aColumn.Name.EndsWith("Cost"))
                            {
                                title += "(元)";
                            }
                            ec = new ExGridDataColumn(aColumn, title, false, true, new ExGridDataFilterDigit());
                            aType = new MSearchColumnType(aColumn, FilterEnum.Num, null, title);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                ec = null;
                aType = null;
                MainLog.Error("CreateColumn", ex);
            }
        }

        #region 搜索 (.InitEvents's names for .AdvSearch's search-index, load and template members)
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition) => getSelectedAccount(condition);

        private IJwDataGridItem[] LoadGridData(ExGridDataCondition condition) => loadIndexsAction(condition);

        private SearchIndex[] GetAccountSelected(ExGridDataCondition condition) => PlanMultiLinkDb(condition);

        private void LoadAdvSearchItems() => IniAdvSearch();

        private void AdvSearch_AddClick(object sender, RoutedEventArgs e) => BtnAdvSearchSetup_Click(sender, e);

        private void AdvSearch_DeleteClick(object sender, RoutedEventArgs e) => BtnAdvSearchDel_Click(sender, e);

        private void AdvSearch_EditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem template = (sender as Button)?.Tag as MAdvSearchTemplateItem;
                if (template == null)
                {
                    return;
                }
                var moduleAdvSearch = new ModuleAdvSearch();
                moduleAdvSearch.IniAdvSearch(ModuleName, AdvSearchColumnSpecial, TemplateChanged, template);
                ShellWindow.PopupShowDialog("搜索设置", moduleAdvSearch, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Logger.Error(ModuleName + " 编辑搜索模板 异常。", ex);
            }
        }

        private void AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem template = (sender as Border)?.Tag as MAdvSearchTemplateItem;
            if (template == null)
            {
                return;
            }
            WhereBuilder where = GetAdvSearchWhere(template.Conditions);
            if (where.WhereCount <= 0)
            {
                return;
            }
            JwDataGrid_Plan.SetFilterCustomWhere("自定义", template.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// 高级搜索条件 (as GroupControl's, without its region column)
        /// </summary>
        public WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
            {
                return where;
            }
            foreach (var condition in conditions)
            {
                if (condition.Column.Type == DataType.String)
                {
                    if (condition.Filter.FilterSign == EFilterSign.IsNull)
                    {
                        condition.Filter.FilterSign = EFilterSign.Equal;
                        condition.Filter.TextList = new List<string>() { "" };
                        condition.Filter.ValueList = new List<object>() { "" };
                    }
                    else if (condition.Filter.FilterSign == EFilterSign.IsNotNull)
                    {
                        condition.Filter.FilterSign = EFilterSign.NotEqual;
                        condition.Filter.TextList = new List<string>() { "" };
                        condition.Filter.ValueList = new List<object>() { "" };
                    }
                }
                WhereBuilder filterWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (filterWhere.WhereCount > 0)
                {
                    where.And(filterWhere);
                }
            }
            return where;
        }
        #endregion

        /// <summary>
        /// 选中动态ids (the search cache's command, .InitEvents's GetSearchSource)
        /// </summary>
        /// <returns></returns>
        private Command GetSearchSource()
        {
            // Inner joins drop any plan that lacks a matching group, account, group editor,
            // objective or bid type row; the conversion statistics join is left so plans with no
            // statistics still appear.
            var cmd = Data.V3.HuiChuan.PlanEditor.Select(Prilarix.HuiChuan.Bll.BPlan.DisplayColumn.Values.ToArray());
            cmd.InnerJoin(Data.V3.HuiChuan.PlanEditor, Data.V3.HuiChuan.PlanList, new Data.V3.ColumnPair(Data.V3.HuiChuan.PlanEditor.PlanId, Data.V3.HuiChuan.PlanList.PlanId));
            cmd.InnerJoin(Data.V3.HuiChuan.PlanList, Data.V3.HuiChuan.GroupList, new Data.V3.ColumnPair(Data.V3.HuiChuan.PlanList.GroupId, Data.V3.HuiChuan.GroupList.GroupId));
            cmd.InnerJoin(Data.V3.HuiChuan.GroupList, Data.V3.HuiChuan.Account, new Data.V3.ColumnPair(Data.V3.HuiChuan.GroupList.AccountId, Data.V3.HuiChuan.Account.AccountId));
            cmd.InnerJoin(Data.V3.HuiChuan.PlanList, Data.V3.HuiChuan.GroupEditor, new Data.V3.ColumnPair(Data.V3.HuiChuan.PlanList.GroupId, Data.V3.HuiChuan.GroupEditor.GroupId));
            cmd.InnerJoin(Data.V3.HuiChuan.PlanList, Data.V3.HuiChuan.PlanEditorObjective, new Data.V3.ColumnPair(Data.V3.HuiChuan.PlanList.PlanId, Data.V3.HuiChuan.PlanEditorObjective.PlanId));
            cmd.InnerJoin(Data.V3.HuiChuan.PlanList, Data.V3.HuiChuan.PlanEditorBidType, new Data.V3.ColumnPair(Data.V3.HuiChuan.PlanList.PlanId, Data.V3.HuiChuan.PlanEditorBidType.PlanId));
            cmd.LeftJoin(Data.V3.HuiChuan.PlanList, Data.V3.HuiChuan.PlanReportConvertStatis, new Data.V3.ColumnPair(Data.V3.HuiChuan.PlanList.PlanId, Data.V3.HuiChuan.PlanReportConvertStatis.PlanId));

            return cmd;
        }

        /// <summary>
        /// 连接库
        /// </summary>
        /// <param name="Condition">条件</param>
        /// <returns>连接库</returns>
        private SearchIndex[] PlanMultiLinkDb(ExGridDataCondition Condition)
        {
            try
            {
                // The last condition is kept so getExSelectedModel and the advanced replace dialog
                // can rebuild the same per-account query later without a fresh grid request.
                lastGridCondition = Condition;

                var links = new List<SearchIndex>();

                foreach (var item in SelectTreeItems)
                {
                    // Each selected account gets its own search index, because plans are stored
                    // per account database and the grid query spans all of them.
                    var idx = new SearchIndex
                    {
                        Index = DBKeyHelper.GetDBIndex(item.accId),
                    };
                    if (lastGridCondition != null && lastGridCondition.Where != null)
                    {
                        idx.Where = lastGridCondition.Where.Copy();
                    }
                    WhereBuilder wi = null;
                    // A tree item with plan ids and group ids matches a plan when either its plan
                    // id or its group id is listed; the group filter is OR-ed onto the plan
                    // filter, not AND-ed.
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        wi = Data.V3.HuiChuan.PlanList.PlanId == item.Ids.ToArray();
                    }
                    if (item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if (wi == null)
                        {
                            wi = Data.V3.HuiChuan.PlanList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            wi.Or(Data.V3.HuiChuan.PlanList.GroupId == item.FirstLevelIds.ToArray());
                        }
                    }

                    if (idx.Where == null)
                    {
                        idx.Where = wi;
                    }
                    else
                    {
                        // Both this and the branch above keep the caller's condition and the plan
                        // or group filter together, so the account index is narrowed by the grid's
                        // own filter as well as by the picked plans or groups.
                        idx.Where.And(wi);
                    }
                    links.Add(idx);

                    // Conversion statistics are registered for each account index, which matches
                    // the left join on PlanReportConvertStatis in SelectKeys_.
                    DBKeyHelper.ReportStatis(Data.V3.HuiChuan.PlanReportConvertStatis, idx.Index);
                }

                // The sort is applied to a shared object, not returned, so every refresh replaces
                // any extra sort added by an earlier call.
                GridSearchCache.Sort = Condition.Sort;
                // When the user sorts by plan name, RepeatTag is added as a second sort key in the
                // same direction, so plans that share a name stay in a stable order.
                var nameSort = Condition.Sort.Items.Find((c) => c.SqlColumn.Name == Data.V3.HuiChuan.PlanList.PlanName.Name);
                if (nameSort != null)
                {
                    //1.一级推广计划名称加个排序
                    GridSearchCache.Sort.AddValue(new SqlColumnSort(Data.V3.HuiChuan.PlanEditor.RepeatTag, nameSort.Sort));
                }

                return links.ToArray();
            }
            catch (Exception e)
            {
                LogHelper.Error("连接库方法-推广计划页面出错", e);
                return null;
            }
        }

        /// <summary>
        /// 选中的key (PlanEdit.GetSelectedKey, the enable-programmatic run)
        /// </summary>
        List<SelectedIndex<long>> GetSelectedKeys()
        {
            var selectKeys = new List<SelectedIndex<long>>();

            try
            {
                // Keys are grouped per account database id, giving one entry per account with all
                // selected plan ids, each tagged with the type 8.
                foreach (var indexKey in Convert(this.JwDataGrid_Plan.GetSelectedKeys()))
                {
                    selectKeys.Add(new SelectedIndex<long>(8, indexKey.Key, indexKey.Value));
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("选中的key", ex);
            }

            return selectKeys;
        }

        /// <summary>
        /// 选中推广组ids
        /// </summary>
        /// <returns>选中的推广组ids</returns>
        private ConcurrentDictionary<long, List<long>> GetSelectedGroupIds()
        {
            var dict = new ConcurrentDictionary<long, List<long>>();
            try
            {
                var keys = this.JwDataGrid_Plan.GetSelectedKeys();
                Dictionary<long, HashSet<long>> dictGroupId = new Dictionary<long, HashSet<long>>();

                if (keys == null || keys.Count == 0)
                {
                    return dict;
                }

                // Group ids are gathered in a set per account, so several selected plans in one
                // group give that group id only once.
                for (int i = 0; i < keys.Count; i++)
                {
                    if (!dictGroupId.ContainsKey(keys[i].DBIndex.ID))
                    {
                        dictGroupId[keys[i].DBIndex.ID] = new HashSet<long>();
                    }
                    // The group id is read from the GroupEditor column of the selected row; the
                    // row must carry that column.
                    dictGroupId[keys[i].DBIndex.ID].Add((long)keys[i][Prilarix.Data.V3.HuiChuan.GroupEditor.GroupId]);
                }

                foreach (var item in dictGroupId)
                {
                    dict.TryAdd(item.Key, item.Value.ToList());
                }
            }
            catch (Exception ex)
            {
                LogHelper.Error("CollectGroupIds推广计划出错", ex);
            }

            return dict;
        }

        /// <summary>
        /// 获取选中的ExKeys
        /// </summary>
        /// <returns></returns>
        public GetExSelectedModel getExSelectedModel()
        {
            // Reuses the condition from the last grid query so the selection is resolved against
            // the same filter the user sees.
            return GetSelectKeyHelper.getExSelectedKeys(this.JwDataGrid_Plan, this.PlanMultiLinkDb(lastGridCondition));
        }

        private Dictionary<long, List<long>> Convert(List<Data.V3.SearchKey> aKeys)
        {
            var dict = new Dictionary<long, List<long>>();
            // The list must not be null; each key's first value is cast to long as the plan id, in
            // selection order, and duplicates are kept.
            for (int i = 0; i < aKeys.Count; i++)
            {
                if (!dict.ContainsKey(aKeys[i].DBIndex.ID))
                {
                    dict[aKeys[i].DBIndex.ID] = new List<long>();
                }

                dict[aKeys[i].DBIndex.ID].Add((long)aKeys[i].Key[0]);
            }

            return dict;
        }
    }
}
