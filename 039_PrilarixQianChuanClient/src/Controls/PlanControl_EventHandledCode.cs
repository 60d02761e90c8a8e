/*
 * Wires the plan list screen's buttons, menu items, data grid and saved advanced-search templates
 * to their handlers, and holds the code those handlers use. Grid tracking events send
 * click-tracking records and log any exception instead of letting it escape. Export handlers pass
 * the grid or the selected keys to ExportHelper with ExportReportData, which turns each cell into
 * export text. Advanced-search handlers open the template dialog, apply a template's conditions as
 * a custom grid filter, or delete a template, and then reload the template list on a worker
 * thread. GetSearchIndex builds one search index per selected tree item, and the selection helpers
 * group the grid's selected keys by platform and ID.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.QianChuan;
using Prilarix.Data.V3.Qianchuan;
using Prilarix.Data.V3.Ellanix;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using Prilarix.QianChuan.Bll;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Helper;
using Prilarix.QianChuan.Model;
using QuaveNor.Feed.Qianchuan;
using QuaveNor.Ellanix.V4;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using EPlanStatus = QuaveNor.Feed.Qianchuan.EOptStatus;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        #region InitEvents

        /// <summary>
        /// Attaches every handler with +=, so calling this more than once would attach each handler
        /// again and run it that many times per event. It also hands the grid its index and row
        /// loading delegates, sets the search box text, and starts the first template load.
        /// </summary>
        private void InitEvents()
        {
            Button_Add.Click += AddButton_Click;
            Button_ScheduleSet.Click += ScheduleSetButton_Click;
            Button_PauseSet.Click += PauseSetButton_Click;
            Button_Delete.Click += DeleteButton_Click;
            Button_BudgetSet.Click += BudgetSetButton_Click;
            exportAllItem.Click += ButtonExport_Click;
            // The export-selected menu item runs Button_Add_Click, the handler that exports
            // details for the selected rows.
            exportSelectedItem.Click += Button_Add_Click;
            priceItem1.Click += PriceItem1_Click;
            priceItem2.Click += PriceItem2_Click;
            priceItem3.Click += PriceItem3_Click;
            dateSetButton.Click += DateSetButton_Click;
            easyCopyButton.Click += EasyCopyButton_Click;
            moreButton.Click += MoreButton_Click;
            setColumnButton.Click += SetColumnButton_Click;
            addTestButton.Click += AddTestButton_Click;
            JwDataGrid_Unit.GetSearchIndex = GetGridSearchIndexs;
            JwDataGrid_Unit.LoadData = GetGridItems;
            // Concatenation gives the grid the search key "PlanControl308".
            JwDataGrid_Unit.SearchUnique = "PlanControl" + 308.ToString();
            JwDataGrid_Unit.SearchWatermark = "请输入计划名称或ID";
            JwDataGrid_Unit.TrackingTextSearchEvent += TrackingTextSearchEvent;
            JwDataGrid_Unit.TrackingSortChangedEvent += TrackingSortChangedEvent;
            JwDataGrid_Unit.TrackingFilterEvent += TrackingFilterEvent;
            // Template items are bound by their UUID, and the list shows each TemplateName.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";
            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += ComboBoxSearch_UserControl_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += ComboBoxSearch_UserControl_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += ComboBoxSearch_UserControl_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += ComboBoxSearch_UserControl_ButtonEditClick;
            GetAdvSearchList();
        }

        private void GetAdvSearchList()
        {
            // ReloadSearchTemplates runs on a thread-pool thread with an empty-string argument, so
            // the template list changes after this method returns and not before.
            ThreadPoolHelper.Work(ReloadSearchTemplates, "");
        }

        #endregion

        #region TrackingTextSearch

        private void TrackingTextSearchEvent(object sender)
        {
            // Any tracking exception is logged here, so a failed tracking call never breaks the
            // search itself.
            try
            {
                TrackingManager.ClickAsync(ETrackCode.PlatformFunction, 2001000, "青橙投放计划分析_搜索文本", "20000007");
            }
            catch (Exception ex) { log.Error("", ex); }

        }

        #endregion

        #region TrackingGridSortChangedEvent

        private void TrackingSortChangedEvent(object sender)
        {
            try
            {
                // Only a JwDataGridColumnSort sender is tracked; any other sender type makes the
                // handler return without tracking.
                JwDataGridColumnSort resultClass = sender as JwDataGridColumnSort;
                if (resultClass == null)
                {
                    return;
                }
                // The sorted column's name is appended to the label, so each column is tracked
                // under its own name.
                TrackingManager.ClickAsync(ETrackCode.PlatformFunction, 2003000, "青橙投放计划分析_点击字段排序_" + resultClass.ColumnSortName,
                    "20000007");
            }
            catch (Exception ex) { log.Error("", ex); }


        }
        #endregion

        #region TrackingGridFilterEvent

        private void TrackingFilterEvent(object sender)
        {
            try
            {
                // Only an ExGridDataColumn sender is tracked, with its ColumnName appended to the
                // label.
                ExGridDataColumn resultClass = sender as ExGridDataColumn;
                if (resultClass == null)
                {
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.PlatformFunction, 2002000, "青橙投放计划分析_点击筛选_" + resultClass.ColumnName,
                    "20000007");
            }
            catch (Exception ex) { log.Error("", ex); }


        }
        #endregion

        #region RefreshData

        /// <summary>
        /// RefreshData (the override) and RefreshGrid (internal) both only ask the grid to reload
        /// its data.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_Unit.ToRefreshData();
        }

        internal void RefreshGrid()
        {
            JwDataGrid_Unit.ToRefreshData();
        }
        #endregion

        #region Button_Add_Click
        private void Button_Add_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The tracking call is made before the selection check, so it is sent even when
                // nothing is selected.
                TrackingManager.ClickAsync(ETrackCode.ButtonClick, 1012000, "qianchuan_plan_audit_createcampaign_click", "20000007");
                List<SelectedIndex<long>> selectedIndexes = GetSelectIDS();
                // Without selected rows the user is told to pick an ad account on the left and
                // nothing is exported.
                if (selectedIndexes == null || selectedIndexes.Count == 0)
                {
                    JwMessageBox.Show("请先左侧选择所属广告账户！", "提示", JwMessageBoxButton.OK);
                    return;
                }
                // Adds up the keys in every group, for example groups of 3 and 2 keys give count
                // 5, and this total goes to ExportHelper with the groups.
                int count = 0;
                foreach (var selectedIndex in selectedIndexes)
                {
                    count += selectedIndex.keys.Count();
                }
                ExportHelper.ExportDetails(selectedIndexes, BPlan.ColumnsReportDetails, count,"BatchCreatePlan",3, ExportReportData);
            }
            catch (Exception ex)
            {
                log.Error("", ex);
            }

        }

        private void ButtonExport_Click(object sender, RoutedEventArgs e)
        {
            // Exports the grid's rows under the title 计划列表, and ExportReportData converts each
            // cell.
            ExportHelper.Export(JwDataGrid_Unit, "计划列表", ExportReportData);
        }

        /// <summary>
        ///纪录需要导出报表的数据
        /// </summary>
        private object ExportReportData(DataReaderItem data, SqlColumn column)
        {
            // A null cell becomes an empty string before any column rule runs.
            object value = data[column];
            if(value==null)
            {
                return "";
            }
            // Column names are lower-cased so that reportdate_end matches however the name is
            // cased. The null-conditional gives null for an unnamed column, and null falls to the
            // default branch.
            string columnName = column.Name?.ToLower();
            switch (columnName)
            {
                case "国知局id":
                    // Only the string "3" gives the first label; any other value, including an
                    // empty one, gives the second.
                    if (value.ToString() == "3")
                    {
                        return "微快递";
                    }
                    else
                    {
                        return "爱速递";
                    }
                case "reportdate_end":
                    // The value is read as an int day number and formatted as year-month-day; a
                    // value that cannot be converted becomes 0 first.
                    return DateTimeHelper.GetDateTimeByDay(MyConvert.ToInt(value, 0)).ToString("yyyy-MM-dd");
                case "总花费":
                    double _value = MyConvert.ToDouble(value, 0);
                    // Total spend keeps the default double format, so 5 becomes "5", while the
                    // consumed column below always shows two decimals, so 12.3 becomes "12.30".
                    return _value.ToString();
                case "已消耗":
                    double s = MyConvert.ToDouble(value, 0);
                    return s.ToString("F2");
                case "预算类型":
                    // Stored integer codes are cast to their enums and shown as the enum's
                    // description text; an unconvertible value becomes code 0.
                    return ((EBudgetType)MyConvert.ToInt(value, 0)).ToDesc();
                case "自动放量方式":
                    return ((ESmartBidType)MyConvert.ToInt(value, 0)).ToDesc();
                case "计划状态":
                    return ((EPlanStatus)MyConvert.ToInt(value, 0)).GetAttachBinderData();
                case "监测机型":
                    return ((EMarketingScene)MyConvert.ToInt(value, 0)).GetAttachBinderData();
                case "营销目的":
                    return ((EMarketingGoal)MyConvert.ToInt(value, 0)).GetAttachBinderData();
                default:
                    // Columns listed in ExportHelper.DicRateName are shown as percentages and
                    // bypass the type checks below.
                    if (!string.IsNullOrEmpty(column.Name) && ExportHelper.DicRateName.ContainsKey(column.Name.ToLower()))
                    {
                        return WithdrawRateValue(value);
                    }
                    // The cast unboxes data[column] directly, so it needs the cell to hold a boxed
                    // double; the converted value read above is not used here.
                    if (column.Column.Type == DataType.DOUBLE)
                    {
                        return ((double)data[column]).ToString("F2");
                    }else if (!string.IsNullOrEmpty(value.ToString()))
                    {
                        // Other non-empty values are wrapped as a spreadsheet text formula, so
                        // 1234567890123 becomes ="1234567890123" and Excel shows it as text, not
                        // as a rounded number.
                        return "=\"" + value + "\"";
                    }
                    return "";

            }
        }

        /// <summary>
        ///返回百分比值
        /// </summary>
        private string WithdrawRateValue(object value)
        {
            // The value is not multiplied, so 0.5 becomes "0.50%" and 12 becomes "12.00%"; an
            // unconvertible value gives "0.00%".
            return MyConvert.ToDouble(value, 0).ToString("f2") + "%";
        }
        #endregion

        #region ResetGridColumns
        internal void ResetGridColumns()
        {
            try
            {
                // GetResetColumns returns the new column list and, through the out parameter, how
                // many leading columns stay frozen. Both go to the grid with gridSearchCache
                // before the data is reloaded.
                List<ExGridDataColumn> columns = GetResetColumns(out int frozenCount);
                JwDataGrid_Unit.ResetColumn<ExGridDataColumn>(gridSearchCache, columns, null, frozenCount);
                JwDataGrid_Unit.ToRefreshData();
            }
            catch (Exception ex)
            {
                log.Error("计划列表重置列失败", ex);
            }
        }
        #endregion

        #region 高级筛选方法-重新加载高级筛选
        /// <summary>
        /// Called by the template dialog after a save. The list reload always starts, even when no
        /// template is passed back.
        /// </summary>
        private void ModuleConfigSearch_OnSaveTemplateEvent(MAdvSearchTemplateItem resultClass)
        {
            GetAdvSearchList();

            if (resultClass == null)
            {
                return;
            }

            // Unlike a click on a list item, a saved template's filter is applied even when it has
            // no conditions.
            var where = SetAdvSeachWhere(resultClass.Conditions);
            JwDataGrid_Unit.SetFilterCustomWhere("AdvSearch", resultClass.TemplateName, where);
            RefreshData();
        }
        #endregion

        #region 高级筛选方法-单击高级筛选子项
        private void ComboBoxSearch_UserControl_ItemBorderMouseDown(object sender, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem advSearchTemplateItem = null;
            // The clicked item's template object is carried in the Border's Tag; a click that
            // carries no template does nothing.
            Border border = sender as Border;
            if (border != null)
            {
                advSearchTemplateItem = border.Tag as MAdvSearchTemplateItem;
            }
            if (advSearchTemplateItem == null)
            {
                return;
            }

            WhereBuilder where = SetAdvSeachWhere(advSearchTemplateItem.Conditions);
            // A template whose conditions give no expression leaves the current filter and data
            // untouched.
            if (where.WhereCount <= 0) { return; }
            // The filter is set under the "AdvSearch" key with the template name, then the grid
            // reloads.
            JwDataGrid_Unit.SetFilterCustomWhere("AdvSearch", advSearchTemplateItem.TemplateName, where);
            RefreshData();
        }

        /// <summary>
        /// Joins the expression of each condition with AND. Conditions whose expression has no
        /// clauses are skipped, and null or empty conditions give an empty WhereBuilder with
        /// WhereCount 0.
        /// </summary>
        private WhereBuilder SetAdvSeachWhere(List<MAdvSearchColumnCondition> conditions)
        {
            var where = new WhereBuilder();

            if (conditions == null || conditions.Count <= 0) { return where; }

            foreach (var condition in conditions)
            {
                var expr = AdvSearchManager.GetWhere(condition.Column, condition.Filter);
                if (expr.WhereCount <= 0)
                    continue;

                where.And(expr);
            }

            return where;
        }
        #endregion

        #region 高级筛选方法-新增高级筛选
        private void ComboBoxSearch_UserControl_ButtonAddClick(object sender, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch moduleConfigSearch = new ModuleAdvSearch();
                // Passing null as the last argument opens the dialog without a template to edit,
                // and saving calls ModuleConfigSearch_OnSaveTemplateEvent.
                moduleConfigSearch.IniAdvSearch(z8GuGEysBQ, advSearchColumnTypes, ModuleConfigSearch_OnSaveTemplateEvent, null);
                ShellWindow.PopupShowDialog("高级筛选", moduleConfigSearch, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                log.Error(z8GuGEysBQ + "ComboBoxSearch_UserControl_ButtonEditClick", ex);
            }
        }
        #endregion

        #region 高级筛选方法-删除高级筛选
        private void ComboBoxSearch_UserControl_ButtonDeleteClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem advSearchTemplateItem = null;
                Button btn = sender as Button;
                if (btn != null)
                {
                    advSearchTemplateItem = btn.Tag as MAdvSearchTemplateItem;
                }

                if (advSearchTemplateItem == null)
                {
                    return;
                }
                if (JwMessageBox.Show("您确定要删除模板【" + advSearchTemplateItem.TemplateName + "】吗?", "提示", JwMessageBoxButton.YesNo) ==
                    MessageBoxResult.Yes)
                {
                    // Templates are read again from storage for z8GuGEysBQ and the current user.
                    // The one to remove is found by UUID, not by object identity, because the
                    // clicked item is not one of these freshly read objects.
                    var templates = AdvSearchManager.GetSearchTemplates(z8GuGEysBQ, QuaveNor.Ellanix.V4.User.UserId, DataBase);
                    MAdvSearchTemplateItem item = null;
                    foreach (var template in templates)
                    {
                        if (advSearchTemplateItem.UUID == template.UUID)
                        {
                            item = template;
                            break;
                        }
                    }
                    if (item != null)
                    {
                        templates.Remove(item);
                    }
                    // The whole list is saved back; if no UUID matched, the list is saved
                    // unchanged.
                    AdvSearchManager.SaveTemplates(z8GuGEysBQ, QuaveNor.Ellanix.V4.User.UserId, templates);
                    GetAdvSearchList();
                }

            }
            catch (Exception ex)
            {
                log.Error(z8GuGEysBQ + "ComboBoxSearch_UserControl_ButtonDeleteClick", ex);
            }
        }
        #endregion

        #region 高级筛选方法-编辑高级筛选
        private void ComboBoxSearch_UserControl_ButtonEditClick(object sender, RoutedEventArgs e)
        {
            try
            {
                MAdvSearchTemplateItem advSearchTemplateItem = null;
                Button btn = sender as Button;
                if (btn != null)
                {
                    advSearchTemplateItem = btn.Tag as MAdvSearchTemplateItem;
                }

                if (advSearchTemplateItem == null)
                {
                    return;
                }

                ModuleAdvSearch moduleConfigSearch = new ModuleAdvSearch();
                // Unlike the add handler, this passes the clicked template so the dialog opens
                // with it for editing; the same save callback then re-applies it.
                moduleConfigSearch.IniAdvSearch(z8GuGEysBQ, advSearchColumnTypes, ModuleConfigSearch_OnSaveTemplateEvent, advSearchTemplateItem);

                ShellWindow.PopupShowDialog("高级筛选", moduleConfigSearch, Window.GetWindow(this));

            }
            catch (Exception ex)
            {
                log.Error(z8GuGEysBQ + "ComboBoxSearch_UserControl_ButtonDeleteClick", ex);
            }
        }

        #endregion

        #region 索引方法

        /// <summary>
        /// Builds one SearchIndex per selected tree item, on the database index given by
        /// DBKeyHelper.GetDBIndex for that item's account.
        /// </summary>
        private SearchIndex[] GetSearchIndex(ExGridDataCondition condition)
        {
            try
            {
                var searchIndexList = new List<SearchIndex>();                

                foreach (var item in SelectTreeItems)
                {
                    #region 设置大表名
                    var searchIndex = new SearchIndex();
                    searchIndex.Index = DBKeyHelper.GetDBIndex(item.accId);
                    // Each account's index starts from its own copy of the grid's condition.Where,
                    // so the tree filter ANDed on below stays per account.
                    if (condition != null && condition.Where != null) searchIndex.Where = condition.Where.Copy();
                    #endregion

                    #region 设置目录筛选条件

                    WhereBuilder viewWhere = null;
                    // Plan IDs and group IDs are joined with OR, so with both lists filled a row
                    // matches if its PlanId is matched by Ids or its GroupId by FirstLevelIds. Or
                    // changes viewWhere in place.
                    if (item.Ids != null && item.Ids.Count > 0)
                    {
                        viewWhere = Prilarix.Data.V3.QianChuan.PlanList.PlanId == item.Ids.ToArray();
                    }
                    if(item.FirstLevelIds != null && item.FirstLevelIds.Count > 0)
                    {
                        if(viewWhere == null)
                        {
                            viewWhere = Prilarix.Data.V3.QianChuan.PlanList.GroupId == item.FirstLevelIds.ToArray();
                        }
                        else
                        {
                            viewWhere.Or(Prilarix.Data.V3.QianChuan.PlanList.GroupId==item.FirstLevelIds.ToArray());
                        }

                    }

                    // With no grid condition the tree filter becomes the whole Where. With neither
                    // a grid condition nor any IDs, Where stays null.
                    if (searchIndex.Where == null) searchIndex.Where = viewWhere;
                    else searchIndex.Where.And(viewWhere);

                    #endregion  

                    searchIndexList.Add(searchIndex);

                    // DBKeyHelper.ReportStatis is called once for each index that is built, with
                    // PlanReportStatis and that index.
                    DBKeyHelper.ReportStatis(Prilarix.Data.V3.QianChuan.PlanReportStatis, searchIndex.Index);
                }

                // The grid's sort is stored in gridSearchCache after the indexes are built.
                gridSearchCache.Sort = condition.Sort;
                return searchIndexList.ToArray();
            }
            catch (Exception ex)
            {
                log.Error("方案计划列表获取索引失败", ex);
                // Any exception is logged and the method returns null instead of a partial array.
                return null;
            }
        }
        #endregion               

        #region GetSelectIDS
        /// <summary>
        /// 获取广告计划的已选择CEId集合
        /// </summary>
        /// <returns></returns>
        private List<SelectedIndex<long>> GetSelectIDS()
        {
            // The list is created before the try, so a failure gives back whatever was collected
            // so far, not null.
            List<SelectedIndex<long>> selectedIndexes = new List<SelectedIndex<long>>();
            try
            {
                Dictionary<int, Dictionary<long, List<long>>> keys = GetRealTableKeys(JwDataGrid_Unit.GetSelectedKeys());
                foreach (var item in keys)
                {
                    foreach (var vitem in item.Value)
                    {
                        // One SelectedIndex per platform and ID pair, holding all that pair's
                        // keys, with 0 as the last argument.
                        selectedIndexes.Add(new SelectedIndex<long>(item.Key, vitem.Key, vitem.Value, 0));
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error("GetSelectIDS", ex);
            }

            return selectedIndexes;
        }
        /// <summary>
        /// 切换主动作数据集和key集
        /// </summary>
        /// <param name="jedis"></param>
        /// <returns></returns>
        private Dictionary<int, Dictionary<long, List<long>>> GetRealTableKeys(List<SearchKey> jedis)
        {
            // Groups keys by platform and then by the index ID. For example, selections
            // (1,10,"5"), (1,10,"6") and (1,11,"7") give {1: {10: [5,6], 11: [7]}}.
            Dictionary<int, Dictionary<long, List<long>>> keys = new Dictionary<int, Dictionary<long, List<long>>>();

            SearchKey[] jediskeys = jedis.ToArray();

            if (jediskeys == null || jediskeys.Length == 0) { return keys; }
            foreach (SearchKey k in jediskeys)
            {
                int platform = k.DBIndex.Plat;
                long prefix = k.DBIndex.ID;
                // Only the first key part is read, and it becomes 0 if it cannot be converted to a
                // long.
                long key = MyConvert.ToLong(k.Key[0], 0);
                if (!keys.ContainsKey(platform))
                {
                    keys[platform] = new Dictionary<long, List<long>>();
                }
                if (!keys[platform].ContainsKey(prefix))
                {
                    keys[platform][prefix] = new List<long>();
                }
                keys[platform][prefix].Add(key);
            }

            return keys;
        }
        #endregion

        #region GetSelectIDS

        /// <summary>
        /// 获取广告计划的已选择CEId集合
        /// </summary>
        /// <returns></returns>
        private PlanItem GetPlanItemSingle()
        {
            List<SearchKey> jedis = JwDataGrid_Unit.GetSelectedKeys();
            // Null unless exactly one row is selected. If that row's key is not a PlanItem, the as
            // cast also gives null.
            if (jedis == null || jedis.Count != 1) { return null; }
            else { return jedis[0] as PlanItem; }
        }

        /// <summary>
        /// 获取广告计划的已选择CEId集合
        /// </summary>
        /// <returns></returns>
        private List<SearchKey> GetPlanItems()
        {
            // Returns the grid's selected keys as they are, with no conversion or grouping.
            List<SearchKey> jedis = JwDataGrid_Unit.GetSelectedKeys();
            if(jedis == null) { return null; }
            else { return jedis; }
        }
        #endregion
    }

}
