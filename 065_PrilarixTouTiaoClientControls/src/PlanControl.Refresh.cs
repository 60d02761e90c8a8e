/*
 * Gives the plan list screen its data query, its event wiring, its saved advanced-search filters
 * and its export formatting. InitEvents connects the toolbar buttons, the right-hand menu items,
 * the grid's loading and tracking hooks and the advanced-search combo box, then starts loading the
 * saved search templates on a worker thread. Choosing or saving a template turns its conditions
 * into one combined WhereBuilder, sets it as the grid's custom filter and refreshes the grid.
 * Export_Calback converts each raw cell into the text written by both export paths.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.ExControl;
using QuaveNor.Ellanix.V4;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Helper;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Tables = Prilarix.Data.V3;


namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// PlanControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// Refreshes the grid in place; the grid then calls back into the LoadData delegate that
        /// InitEvents assigns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void RefreshData()
        {
            JwDataGrid_Unit.ToRefreshData();
        }

        /// <summary>
        /// Does the same grid refresh as RefreshData, but is reachable from other classes in the
        /// assembly without going through the base-class override.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReloadData()
        {
            JwDataGrid_Unit.ToRefreshData();
        }

        /// <summary>
        /// Builds the plan query from the BPlan display columns. The two inner joins keep only
        /// plans that have a PlanList row whose GroupId matches a Group row. The two left joins
        /// keep plans that have no report statistics or no privative-word rows; their columns come
        /// back empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Command cmdLoadData0()
        {
            Command cmd = Tables.TouTiao.Plan.Select(BPlan.DisplayColumn.Values.ToArray());
            cmd.InnerJoin(Tables.TouTiao.PlanList, new ColumnPair(Tables.TouTiao.Plan.PlanId, Tables.TouTiao.PlanList.PlanId));
            cmd.InnerJoin(Tables.TouTiao.PlanList, Tables.TouTiao.Group, new ColumnPair(Tables.TouTiao.PlanList.GroupId, Tables.TouTiao.Group.GroupId));
            cmd.LeftJoin(Tables.TouTiao.PlanReportStatis,new ColumnPair(Tables.TouTiao.Plan.PlanId,Tables.TouTiao.PlanReportStatis.PlanId));
            cmd.LeftJoin(Tables.TouTiao.Plan, Tables.TouTiao.PlanPrivativeWord, new ColumnPair(Tables.TouTiao.Plan.PlanId,Tables.TouTiao.PlanPrivativeWord.PlanId));
            return cmd;
        }

        /// <summary>
        /// Subscribes every handler with +=, so each extra call would add a second subscription and
        /// run each handler twice per click. Call it once per control instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitEvents()
        {
            Button_Add.Click += Button_Add_Click;
            Button_EasyCopy.Click += Button_EasyCopy_Click;
            Button_DateSet.Click += Button_DateSet_Click;
            Button_ScheduleSet.Click += Button_ScheduleSet_Click;
            Button_PauseSet.Click += Button_PauseSet_Click;
            Button_Delete.Click += Button_Delete_Click;
            Button_BudgetSet.Click += Button_BudgetSet_Click;
            Button_Export.Click += Button_Export_Click;
            Button_ExportDetails.Click += Button_ExportDetails_Click;
            Button_Filter.Click += Button_Filter_Click;
            Button_WordSet.Click += Button_WordSet_Click;
            JwDataGrid_Unit.ColumnHeaderChanged += JwDataGrid_Unit_ColumnHeaderChanged;

            #region 右侧菜单项

            MenuScheduleBudgetSet.Click += MenuScheduleBudgetSet_Click;
            MenuDateBudgetSet.Click += MenuDateBudgetSet_Click;
            MenuPauseSet.Click += MenuPauseSet_Click;
            MenuDelete.Click += MenuDelete_Click;
            MenuQCCSet.Click += Button_QCCSet_Click;
            MenuBatchEdit.Click += Button_BatchEdit_Click;
            MenuBudgetSet.Click += MenuBudgetSet_Click;
            MenuWordSet.Click += MenuWordSet_Click;
            MenuOther1.Click += MenuOther1_Click;
            MenuOther2.Click += MenuOther2_Click;
            MenuOther3.Click += MenuOther3_Click;
            MenuOther4.Click += MenuOther4_Click;
            MenuOther5.Click += MenuOther5_Click;
            MenuOther6.Click += MenuOther6_Click;
            MenuOther7.Click += MenuOther7_Click;
            MenuOther8.Click += MenuOther8_Click;


            #endregion

            // These delegates and the search key decide how the grid loads rows and builds its
            // search index. SearchUnique combines the runtime type name with a fixed suffix.
            JwDataGrid_Unit.GetSearchIndex = GetSearchIndexData;
            JwDataGrid_Unit.LoadData = LoadData;
            JwDataGrid_Unit.SearchUnique = $"{this.GetType().FullName}{303.ToString()}";
            JwDataGrid_Unit.SearchWatermark = "可搜索计划ID/计划名称";
            JwDataGrid_Unit.TrackingTextSearchEvent += JwDataGrid_Unit_TrackingTextSearchEvent;
            JwDataGrid_Unit.TrackingSortChangedEvent += JwDataGrid_Unit_TrackingSortChangedEvent;
            JwDataGrid_Unit.TrackingFilterEvent += JwDataGrid_Unit_TrackingFilterEvent;

            // Combo items are bound by their UUID and show their TemplateName. The delete and edit
            // handlers read the same template object back from the button's Tag.
            JwComboBoxSearch_AdvSearch.SelectedValuePath = "UUID";
            JwComboBoxSearch_AdvSearch.DisplayMemberPath = "TemplateName";

            JwComboBoxSearch_AdvSearch.ItemBorderMouseDown += CmbAdvSearch_ItemBorderMouseDown;
            JwComboBoxSearch_AdvSearch.ButtonAddClick += CmbAdvSearch_ButtonAddClick;
            JwComboBoxSearch_AdvSearch.ButtonDeleteClick += CmbAdvSearch_ButtonDeleteClick;
            JwComboBoxSearch_AdvSearch.ButtonEditClick += CmbAdvSearch_ButtonEditClick;

            // Runs last, after the combo box is configured, so the loaded templates land in a
            // control that already has its paths and handlers.
            IniAdvSearchTemplatesAsync();
        }

        #region Events

        /// <summary>
        /// Each tracking handler catches and logs its own exceptions, so a failure in tracking
        /// never interrupts the search, sort or filter that raised it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Unit_TrackingTextSearchEvent(object obj)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Exe, 2001000, AppDefine.UiCaption, "搜索");
            }
            catch (Exception fex)
            {
                AppDefine.Logger.Error("Track", fex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Unit_TrackingSortChangedEvent(object obj)
        {
            try
            {
                // The sender object is expected to be the sort description. Any other type is
                // ignored silently, with no tracking and no log.
                JwDataGridColumnSort sort = obj as JwDataGridColumnSort;
                if (sort == null)
                    return;

                TrackingManager.ClickAsync(ETrackCode.Exe, 2003000, "排序字段" + sort.ColumnSortName, "搜索");
            }
            catch (Exception fex)
            {
                AppDefine.Logger.Error("Track", fex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void JwDataGrid_Unit_TrackingFilterEvent(object obj)
        {
            try
            {
                // Only an ExGridDataColumn argument is tracked; its ColumnName is appended to the
                // tracking caption.
                ExGridDataColumn col = obj as ExGridDataColumn;
                if (col == null)
                    return;

                TrackingManager.ClickAsync(ETrackCode.Exe, 2002000, $"筛选字段" + col.ColumnName, "搜索");
            }
            catch (Exception fex)
            {
                AppDefine.Logger.Error("Track", fex);
            }
        }

        #endregion

        /// <summary>
        /// Opens the advanced-search dialog with no existing template, so it creates a new one.
        /// When the user saves, the dialog calls AdvSearchTemplateSaved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CmbAdvSearch_ButtonAddClick(object obj, RoutedEventArgs e)
        {
            try
            {
                ModuleAdvSearch window = new ModuleAdvSearch();
                window.IniAdvSearch(UiCaption, ModuleBusinessServiceName, AdvSearchTemplateSaved, null);
                ShellWindow.PopupShowDialog("高级筛选", window, Window.GetWindow(this));
            }
            catch (Exception fex)
            {
                AppDefine.Logger.Error(UiCaption + "-高级搜索器AddClick忽略一个错误：", fex);
            }
        }

        /// <summary>
        /// The clicked element is a Border whose Tag holds the template. If there is no template,
        /// or its conditions yield no clauses, the grid's current filter and data stay as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CmbAdvSearch_ItemBorderMouseDown(object obj, RoutedEventArgs e)
        {
            MAdvSearchTemplateItem item = null;
            var button = obj as Border;
            if (button != null)
            {
                item = button.Tag as MAdvSearchTemplateItem;
            }
            if (item == null)
                return;

            var where = GetAdvWhere(item.Conditions);
            if (where.WhereCount <= 0)
                return;

            JwDataGrid_Unit.SetFilterCustomWhere(SearchTemplatesType.GridStructure, item.TemplateName, where);

            RefreshData();
        }

        /// <summary>
        /// Returns an empty builder for null or empty input. Otherwise it ANDs together only the
        /// conditions that produce at least one clause. For example, three conditions where one
        /// produces nothing give a filter of the other two joined by AND.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WhereBuilder GetAdvWhere(List<MAdvSearchColumnCondition> conditions)
        {
            WhereBuilder where = new WhereBuilder();
            if (conditions == null || conditions.Count <= 0)
                return where;

            foreach (var condition in conditions)
            {
                WhereBuilder item = AdvSearchWhereHelper.GetWhere(condition.Column, condition.Filter);
                if (item.WhereCount > 0)
                {
                    where.And(item);
                }
            }
            return where;
        }

        /// <summary>
        /// Deletion re-reads the stored template list instead of using the combo's items. It
        /// removes the entry whose UUID matches the clicked item and saves the whole list back. If
        /// nothing matches, the unchanged list is saved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CmbAdvSearch_ButtonDeleteClick(object obj, RoutedEventArgs e)
        {
            try
            {
                Button button = obj as Button;
                if (button == null)
                    return;

                MAdvSearchTemplateItem item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                    return;

                // Nothing is changed unless the user answers Yes to the confirmation box.
                if (JwMessageBox.Show("确定要删除灵活查询方案 \"" + item.TemplateName + "\" 吗？", "询问", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    var templates = AdvSearchManager.GetSearchTemplates(UiCaption, QuaveNor.Ellanix.V4.User.UserId, Tables.TouTiao.DataBase);
                    MAdvSearchTemplateItem target = null;
                    foreach (var temp in templates)
                    {
                        if (item.UUID == temp.UUID)
                        {
                            target = temp;
                            break;
                        }
                    }
                    if (target != null)
                    {
                        templates.Remove(target);
                    }

                    AdvSearchManager.SaveTemplates
                    (
                        UiCaption,
                        QuaveNor.Ellanix.V4.User.UserId,
                        templates);

                    // Reloads the combo on a worker thread so the deleted template disappears from
                    // the list.
                    IniAdvSearchTemplatesAsync();
                }
            }
            catch (Exception fex)
            {
                AppDefine.Logger.Error(UiCaption + "-高级搜索器DeleteClick忽略一个错误：", fex);
            }
        }

        /// <summary>
        /// Same as the add handler, except that the clicked template is passed in, so the dialog
        /// opens pre-filled for editing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CmbAdvSearch_ButtonEditClick(object obj, RoutedEventArgs e)
        {
            try
            {
                Button button = obj as Button;
                if (button == null)
                    return;

                MAdvSearchTemplateItem item = button.Tag as MAdvSearchTemplateItem;
                if (item == null)
                    return;

                ModuleAdvSearch window = new ModuleAdvSearch();
                window.IniAdvSearch(UiCaption, ModuleBusinessServiceName, AdvSearchTemplateSaved, item);
                ShellWindow.PopupShowDialog("高级筛选", window, Window.GetWindow(this));
            }
            catch (Exception fex)
            {
                AppDefine.Logger.Error(UiCaption + "-高级搜索器EditClick忽略一个错误：", fex);
            }
        }

        /// <summary>
        /// Reloads the template list first, then applies the saved template. Unlike the item click,
        /// this applies the filter and refreshes even when the conditions produce no clauses.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AdvSearchTemplateSaved(MAdvSearchTemplateItem item)
        {
            IniAdvSearchTemplatesAsync();
            if (item == null)
                return;

            var where = GetAdvWhere(item.Conditions);
            JwDataGrid_Unit.SetFilterCustomWhere(SearchTemplatesType.GridStructure, item.TemplateName, where);

            RefreshData();
        }

        /// <summary>
        /// Queues LoadAdvSearchTemplates on the thread pool with an empty-string state, so the
        /// caller returns before the templates are loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void IniAdvSearchTemplatesAsync()
        {
            ThreadPoolHelper.Work(LoadAdvSearchTemplates, "");
        }


        #region 菜单事件

        /// <summary>
        /// Needs at least one selected row; otherwise the user gets a tip and nothing is exported.
        /// The total passed to ExportDetails is the sum of the key counts across all selected index
        /// entries. For example, entries holding 2 and 3 keys give 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_ExportDetails_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.Click, 1012000, AppDefine.UiCaption, TrackCaption.Export);

                var indexes = GetSelectedIndexes();
                if (indexes == null || indexes.Count == 0)
                {
                    JwControlHelper.Tip("请先选择要导出的记录行", "询问", false);
                    return;
                }
                int unitCount = 0;
                foreach (var item in indexes)
                {
                    unitCount += item.keys.Count();
                }
                ExportHelper.ExportDetails(indexes, BPlan.ColumnsReportDetails, unitCount, "计划列表", 3, Export_Calback);
            }
            catch (Exception fex)
            {
                AppDefine.Logger.Error($"导出出错", fex);
            }

        }

        /// <summary>
        /// Exports the grid under the caption 计划列表, with each cell formatted by Export_Calback.
        /// Errors are logged and not shown to the user.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Export_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ExportHelper.Export(JwDataGrid_Unit,"计划列表",Export_Calback);

            }
            catch (Exception fex)
            {
                AppDefine.Logger.Error($"导出出错", fex);
            }
        }

        /// <summary>
        /// Null cells become an empty string before any column-specific handling. Column names are
        /// matched in lower case, so the match does not depend on how the column name is cased.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object Export_Calback(DataReaderItem reader, SqlColumn col)
        {
            string res = (string)reader[col];
            if (res == null)
            {
                return "";
            }
            switch (col.Name?.ToLower())
            {
                case "budget_mode":
                    return DateTimeHelper.GetDateTimeByDay(MyConvert.ToInt(res, 0)).ToString("yyyy-MM-dd");

                case "budget":
                    return MyConvert.ToDouble(res, 0).ToString();
                case "roi_goal":
                    return MyConvert.ToDouble(res, 0).ToString("F2");
                case "bid_type":
                    // Enum-coded columns parse the text as an integer, falling back to 0 when
                    // parsing fails. They output the enum's description.
                    return ((EBudgetType)(MyConvert.ToInt(res, 0))).ToDesc();
                case "pricing":
                    // Only the exact text "1" maps to oCPC; every other value, including empty
                    // text, maps to 传统投放.
                    return (res.ToString() == "1") ? "oCPC" : "传统投放";
                case "convert_id":
                    return ((EGroupPutInType)(MyConvert.ToInt(res, 0))).GetAttachBinderData();
                case "launch_range":
                    return ((ELaunchRange)(MyConvert.ToInt(res, 0))).ToDesc();
                case "download_type":
                    return ((EDownloadType)(MyConvert.ToInt(res, 0))).ToDesc();
                case "dpa_id":
                    return res.ToString();
                case "download_url":
                    return res.ToString();
                case "inventory_type":
                    // The cell holds a JSON list of numeric strings. Each one becomes its
                    // EInventoryType description followed by a full-width comma, and the final
                    // comma is cut off. For example, ["1","2"] becomes "A，B，" and then "A，B". A
                    // null or empty list gives an empty string.
                    List<string> ss= MyJson.Deserialize<List<string>>(res);
                    string content = string.Empty;
                    if (ss != null && ss.Count > 0)
                    {
                        foreach (var item in ss)
                        {
                            string value = ((EInventoryType)(MyConvert.ToInt(item, 0))).ToDesc();
                            content += value;
                            content += "，";
                        }
                        int total = content.Length;
                        content = content.Substring(0, total - 1);
                        return content;
                    }
                        return "";
                case "send_speed_type":
                    return ((EGroupPutInSpeedType)(MyConvert.ToInt(res, 0))).ToDesc();
                case "start_time_type":
                    return ((EGroupPutInTimeType)(MyConvert.ToInt(res, 0))).ToDesc();
                case "delivery_type":
                    return ((EPlanBidType)(MyConvert.ToInt(res, 0))).ToDesc();
                case "bid":
                    {
                        // A bid of -1 is exported as 自动; any other value is written with two
                        // decimals, so 1.5 becomes 1.50.
                        double val = MyConvert.ToDouble(res, 0);
                        if (val == -1)
                            return "自动";
                        return val.ToString("F2");
                    }
            }
            // Columns not handled above are checked against the rate-name table and formatted by
            // ConvertRate.
            if (!string.IsNullOrEmpty(col.Name) && ExportHelper.DicRateName.ContainsKey(col.Name.ToLower()))
            {
                return  ConvertRate(res);
            }

            // Remaining numeric columns are written with two decimals.
            if (col.Column.Type == DataType.Num)
            {
                return ((double)reader[col]).ToString("F2");
            }
            else
            {
                // Non-empty text is written with a tab on each side; empty text falls through to
                // the empty-string return.
                if (!string.IsNullOrEmpty(res.ToString()))
                {
                    return "\t" + res + "\t";
                }
            }
            return "";
        }

       
        #endregion
    }
}
