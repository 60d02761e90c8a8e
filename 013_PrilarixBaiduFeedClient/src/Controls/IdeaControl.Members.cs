// Members 013 IdeaControl's core (IdeaControl.xaml.cs) hooks up or calls and no built piece declares,
// written in the built PlanControl's form on the idea tables (BIdea, BaiduFeed.Idea/IdeaList): its
// columns, query, search and summary, its advanced search templates, and its toolbar jobs (pause,
// delete, status filters) through the SDK's Idea calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Prilarix.Baidu.Feed.Bll;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using QuaveNor.Ellanix;
using IdeaEdit = QuaveNor.Model.IdeaBfEdit;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class IdeaControl
    {
        /// <summary>The page name the grid's search and the tracking are keyed under.</summary>
        private string PageName => UpdatePanel.TrackModule.PageName.Idea;

        /// <summary>The key the advanced search templates are stored under (a choice, as PlanControl's).</summary>
        private const string AdvSearchKey = "BaiduFeed.Idea";

        /// <summary>MainControl's column-set refresh (Control_Idea.RefreshColumns): the core's InitColumn does it.</summary>
        internal void RefreshColumns() => InitColumn();

        #region 表格
        /// <summary>The grid's query: the idea columns, with the idea statistics left-joined (as the summary's).</summary>
        private Command TreeFilter()
        {
            Command command = BaiduFeed.Idea.Select(BIdea.DisplaySqlColumn.Values.ToArray());
            command.LeftJoin(BaiduFeed.IdeaReportConvertStatis, new ColumnPair(BaiduFeed.IdeaReportConvertStatis.IdeaId, BaiduFeed.Idea.IdeaId));
            return command;
        }

        /// <summary>A grid column and its advanced-search type for a display column (as PlanControl's GetColumnAndFilterType).</summary>
        private void CacheColumn(SqlColumn sqlColumn, out ExGridDataColumn outColumn, out MSearchColumnType outFilterType)
        {
            try
            {
                switch (sqlColumn.Name.ToLower())
                {
                    case "ideaid":
                        outColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText());
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                        break;
                    case "pause":
                        List<MEnumFilterItem> enumList = new List<MEnumFilterItem>
                        {
                            new MEnumFilterItem() { Text = "有", Value = 0 },
                            new MEnumFilterItem() { Text = "无", Value = 1 }
                        };
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(enumList));
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, enumList);
                        break;
                    case "ctr":
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterDigitPercent());
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Number);
                        break;
                    default:
                        // The idea's own columns filter as text; the summed statistics (BIdea.SummaryColumn) as numbers.
                        if (!BIdea.SummaryColumn.ContainsValue(sqlColumn))
                        {
                            outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText());
                            outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Text);
                            break;
                        }
                        outColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterDigit());
                        outFilterType = new MSearchColumnType(sqlColumn, FilterEnum.Number, null, sqlColumn.Title);
                        break;
                }
            }
            catch (Exception e)
            {
                outColumn = null;
                outFilterType = null;
                Log.Error("IdeaControl.CacheColumn 出现异常", e);
            }
        }

        /// <summary>One search index per selected account, narrowed to its selected plans and the grid's filter.</summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                List<SearchIndex> list = new List<SearchIndex>();
                foreach (var item in SelectTreeItems)
                {
                    SearchIndex index = new SearchIndex();
                    index.Index = DBKeyHelper.GetTableIndex(item.plat, item.accId);
                    WhereBuilder where = new WhereBuilder();
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        where.And(BaiduFeed.IdeaList.PlanId == item.Ids.ToArray());
                    }
                    where.And(condition.Where);
                    index.Where = where;
                    list.Add(index);
                    DBKeyHelper.ReportStatis(BaiduFeed.IdeaReportConvertStatis, index.Index);
                }
                Cache.Sort = condition.Sort;
                return list.ToArray();
            }
            catch (Exception e)
            {
                Log.Error("IdeaControl.GetSearchIndex 出现异常", e);
                return null;
            }
        }

        private SearchIndex[] GetSummarySearchIndex(ExGridDataCondition condition) => GetSearchIndex(condition);

        private IJwDataGridItem[] LoadData(ExGridDataCondition condition)
        {
            return Cache.GetIndexs<IdeaItem>(GetSearchIndex(condition));
        }

        private IJwDataGridItem AddSummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> items) => GetSummaryRow(condition, items);

        private void JwDataGrid_Idea_ColumnHeaderChanged()
        {
            try
            {
                ColumnConfigHelper.SaveConfig(ColumnConfigEnum.Idea, JwDataGrid_Idea.Columns);
            }
            catch (Exception e)
            {
                Log.Error("IdeaControl.JwDataGrid_Idea_ColumnHeaderChanged 出现异常", e);
            }
        }
        #endregion

        #region 高级筛选
        private void InitAdvSearch()
        {
            ThreadPoolHelper.Work(() =>
            {
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(AdvSearchKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.BaiduFeed.DataBase);
                InvokeHelper.BeginInvoke(new Action(() => { JwComboBoxSearch_AdvSearch.ItemsSource = templates; }), this, true, DispatcherPriority.Normal);
            });
        }

        private WhereBuilder GetAdvSearchWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null)
                return where;
            foreach (var condition in conditions)
            {
                WhereBuilder filterWhere = AdvSearchManager.FilterValue(condition.Column, condition.Filter);
                if (filterWhere != null && filterWhere.WhereCount > 0)
                    where.And(filterWhere);
            }
            return where;
        }

        private void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((sender as Border)?.Tag is not MAdvSearchTemplateItem item)
                    return;
                WhereBuilder where = GetAdvSearchWhere(item.Conditions);
                if (where.WhereCount <= 0)
                    return;
                JwDataGrid_Idea.SetFilterCustomWhere(MStaticConfig.GeneralAdvSearch, item.TemplateName, where);
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("JwComboBoxSearch_AdvSearch_ItemBorderMouseDown异常", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            if ((sender as Button)?.Tag is MAdvSearchTemplateItem item)
                ShowAdvSearch(item);
        }

        private void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e) => ShowAdvSearch(null);

        private void ShowAdvSearch(MAdvSearchTemplateItem item)
        {
            try
            {
                ModuleAdvSearch content = new ModuleAdvSearch() { Height = 500 };
                content.IniAdvSearch(AdvSearchKey, AddAdvColumn ?? new List<MSearchColumnType>(), AdvSearchCompletedCallback, item);
                ShellWindow.PopupShowDialog("高级筛选", content, Window.GetWindow(this));
            }
            catch (Exception ex)
            {
                Log.Error("IdeaControl.ShowAdvSearch异常", ex);
            }
        }

        private void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if ((sender as Button)?.Tag is not MAdvSearchTemplateItem item)
                    return;
                if (JwMessageBox.Show($"是否删除模板{item.TemplateName}？", MStaticConfig.GeneralMessage, JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    return;
                MSearchTemplates templates = AdvSearchManager.GetSearchTemplates(AdvSearchKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, Prilarix.Data.V3.BaiduFeed.DataBase);
                MAdvSearchTemplateItem stored = templates.FirstOrDefault(t => t.UUID == item.UUID);
                if (stored != null)
                    templates.Remove(stored);
                AdvSearchManager.SaveTemplates(AdvSearchKey, Prilarix.Data.V3.Ellanix.DataCache.UserId, templates);
                InitAdvSearch();
            }
            catch (Exception ex)
            {
                Log.Error("JwComboBoxSearch_AdvSearch_ButtonDeleteClick异常", ex);
            }
        }

        private void AdvSearchCompletedCallback(MAdvSearchTemplateItem item)
        {
            InitAdvSearch();
            if (item == null)
                return;
            JwDataGrid_Idea.SetFilterCustomWhere(MStaticConfig.GeneralAdvSearch, item.TemplateName, GetAdvSearchWhere(item.Conditions));
            RefreshData();
        }
        #endregion

        /// <summary>The run of a job over the selection by account (the create popup's add): the client's queued progress run.</summary>
        private IResult OperateAction<T>(Func<List<SelectedIndex<T>>> getKeys, Func<SelectedIndex<T>, List<IProgress>> action, string title)
        {
            return ClientHelpers.ClientHelper.RunProgressQueued(getKeys, action, title);
        }

        #region 工具栏
        /// <summary>The quick copy button: the core's quick copy (Menu_CopyTitle_Click, which logs under this name).</summary>
        private void Button_EasyCopy_Click(object sender, RoutedEventArgs e) => Menu_CopyTitle_Click(sender, e);

        private void Button_PauseSet_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!AuthManager.JudgmentAccount(EPermissionOper.Edit))
                    return;
                if (JwDataGrid_Idea.SelectedCount == 0)
                {
                    ThirdClient.Error(ResBaidu.ErrorMessage_SelectNoRow, ResBaidu.Title_Confirm, isOwner: false);
                    return;
                }
                IdeaItem item = GetCopyIndexItem();
                // A single idea already paused ("有") opens the popup in resume mode (as PlanControl).
                bool showPause = item != null && !"有".Equals(item.pause);
                ModulePause content = new ModulePause();
                content.ClickSubmit += PauseSet_ClickSubmit;
                content.SetShow(showPause, JwDataGrid_Idea.SelectedCount);
                if (ShellWindow.PopupShowDialog("暂停推广", content, Window.GetWindow(this)))
                    RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("Button_PauseSet_Click异常", ex);
            }
        }

        private IResult PauseSet_ClickSubmit(UserControlPopup.ButtonType type, UserControlPopup popup)
        {
            try
            {
                ModulePause content = (ModulePause)popup;
                bool pause = content.Result.Data;
                IResult n = ClientHelpers.ClientHelper.RunProgressQueued(GetSelectForEdit, item => IdeaSteps(item, QuaveNor.EOperationType.Edit,
                    ids => QuaveNor.Baidu.Feed.Idea.Edit(item.accId, ids.Select(id => new IdeaEdit { IdeaId = id, Pause = pause }).ToArray()).Fails), "执行");
                return n.State == ResultState.Success ? content.Result : n;
            }
            catch (Exception ex)
            {
                Log.Error("PauseSet_ClickSubmit异常", ex);
                return null;
            }
        }

        private void Button_Delete_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!AuthManager.JudgmentAccount(EPermissionOper.Edit))
                    return;
                int count = JwDataGrid_Idea.SelectedCount;
                if (count == 0)
                {
                    ThirdClient.Error(ResBaidu.ErrorMessage_SelectNoRow, ResBaidu.Title_Confirm, isOwner: false);
                    return;
                }
                if (JwMessageBox.Show($"是否删除【{count}】项，删除后不能恢复，是否确定删除！", "删除", JwMessageBoxButton.OKCancel) != MessageBoxResult.OK)
                    return;
                ClientHelpers.ClientHelper.RunProgressQueued(GetSelectForEdit, item => IdeaSteps(item, QuaveNor.EOperationType.Delete,
                    ids => QuaveNor.Baidu.Feed.Idea.Delete(item.accId, ids.ToArray()).Fails), "执行");
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("Button_Delete_Click异常", ex);
            }
        }

        /// <summary>
        /// The account's selected ideas in chunks of the platform's limit for the operation, each chunk
        /// one step that sends it and logs its failures by idea id (as PlanControl's pause and delete).
        /// </summary>
        private static List<IProgress> IdeaSteps(SelectedIndex<long> item, QuaveNor.EOperationType operation, Func<List<long>, QuaveNor.Fail[]> send)
        {
            var quantityLimit = QuaveNor.OperManager.GetQuantityLimit((QuaveNor.EPlatform)item.plat, QuaveNor.EMaterialType.Idea, operation);
            var spList = new List<IProgress>();
            foreach (var idList in ListSplitHelper<long>.SplitByCount(item.keys, quantityLimit))
            {
                var sp = new Prilarix.Common.Progress();
                sp.StartRunFunction = (p, parent) =>
                {
                    foreach (var fail in send(idList) ?? new QuaveNor.Fail[0])
                    {
                        sp.WriteLog(QuaveNor.Extensions.ToDesc(QuaveNor.EPlatform.百度), item.accId.ToString(), fail.GetItem(idList).ToString(), fail.Code.ToString(), fail.Message);
                    }
                    return ProgressState.Completed;
                };
                spList.Add(sp);
            }
            return spList;
        }

        // The status values the three filter buttons select: choices (no file shows the idea
        // status codes), the platform's valid, in-audit and audit-refused states.
        private const int StatusValid = 0;
        private const int StatusAudit = 2;
        private const int StatusNoAudit = 3;

        private void Button_SelectFilter_Click(object sender, RoutedEventArgs e) => SelectStatus("有效", StatusValid);

        private void Button_Select_Audit_Click(object sender, RoutedEventArgs e) => SelectStatus("审核中", StatusAudit);

        private void Button_Select_NoAudit_Click(object sender, RoutedEventArgs e) => SelectStatus("审核未通过", StatusNoAudit);

        private void SelectStatus(string text, int status)
        {
            try
            {
                WhereBuilder where = new WhereBuilder();
                where.And(BaiduFeed.Idea.Status == status);
                JwDataGrid_Idea.SetFilterCustomWhere("状态", text, where);
                RefreshData();
            }
            catch (Exception ex)
            {
                Log.Error("IdeaControl.SelectStatus异常", ex);
            }
        }

        /// <summary>"更多" → the totals: the grid reloads with its summary row.</summary>
        private void MenuItem_Total_Click(object sender, RoutedEventArgs e) => JwDataGrid_Idea.ToRefreshData();

        /// <summary>"更多" → query: the grid's data read again from the database.</summary>
        private void MenuItem_Query_Click(object sender, RoutedEventArgs e) => RefreshData();
        #endregion
    }
}
