// 013 GroupControl: the handlers that the core (GroupControl.xaml.cs) wires under the names of its
// version, handing on (the grid's tracking handlers in PlanControl's form) to the pieces that do the same job under theirs; the grid's
// double-click moved word for word from the other version GroupControl.BindCrowds.cs (left out).
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Baidu.Feed.Bll;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Baidu.Feed.Client.Controls.EasyCopy.Models;
using Prilarix.Baidu.Feed.Model;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Baidufeed;
using Prilarix.ExControl;
using StatisticsHelper = global::ClientHelpers.ClientHelper;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class GroupControl
    {
        /// <summary>The group-name event the double-click raises: the built ClickGroupNameEvent.</summary>
        Action<KeyValueItem> GroupNameClicked => ClickGroupNameEvent;

        /// <summary>The search cache's command (constructor): .GridHandlers's search command.</summary>
        Command GetDatabaseIndex() => OnGetSearchCommandHandler();

        SearchIndex[] SearchIndexHandler(ExGridDataCondition condition) => DataCondition(condition);

        IJwDataGridItem[] LoadDataHandler(ExGridDataCondition condition) => DataSource(condition);

        IJwDataGridItem SummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> rows) => DataList_Foot(condition, rows);

        /// <summary>The grid's summary row (.DataSource's DataList_Foot), in PlanControl's form: the group totals over BGroup.SummaryColumn for the grid's search indexes.</summary>
        IJwDataGridItem GetFootItem(ExGridDataCondition condition, List<IJwDataGridItem> rows)
        {
            try
            {
                Command command = BaiduFeed.Group.Select(BGroup.SummaryColumn.Values.ToArray());
                command.LeftJoin(BaiduFeed.GroupReportConvertStatis, new ColumnPair(BaiduFeed.Group.GroupId, BaiduFeed.GroupReportConvertStatis.GroupId));
                return new StatisticsHelper().CreateSummaryRow(JwDataGrid_Group, command, GetSearchIndex(condition), BGroup.SummaryColumn, BGroup.DisplayColumn);
            }
            catch (Exception e)
            {
                LogContext.Error("统计出现异常", e);
                return null;
            }
        }

        /// <summary>The grid's redraw that .GridHandlers's BeginRefreshView queues: the grid's FreshChontrol, as .DataSource's ResetItems redraws it.</summary>
        void RefreshView() => JwDataGrid_Group.FreshChontrol();

        void ColumnHeaderChanged() => JwDataGrid_Group_OnChooserChanged();

        void InitSearchAdvConfig() => LoadTreeAdvSearch();

        void LoadTreeAdvSearch_Do() => InitAdvSearch();

        void JwComboBoxSearch_AdvSearch_ItemBorderMouseDown(object sender, RoutedEventArgs e) => IniAdvSearch_Click((sender as Border)?.Tag as MAdvSearchTemplateItem);

        void JwComboBoxSearch_AdvSearch_ButtonAddClick(object sender, RoutedEventArgs e) => UpdateWhere_Click(sender, e);

        void JwComboBoxSearch_AdvSearch_ButtonEditClick(object sender, RoutedEventArgs e) => CustomWhere_Click(sender, e);

        void JwComboBoxSearch_AdvSearch_ButtonDeleteClick(object sender, RoutedEventArgs e) => DelWhere_Click(sender, e);

        void ButtonCopy_Click(object sender, RoutedEventArgs e) => BtnCopy_Click(sender, e);

        void CopyItem_Copy_Click(object sender, RoutedEventArgs e) => BtnCopy_Click(sender, e);

        void ButtonDelete_Click(object sender, RoutedEventArgs e) => BtnDelete_Click(sender, e);

        void ButtonPriceSet_Click(object sender, RoutedEventArgs e) => BtnSetBid_Click(sender, e);

        void ButtonPauseSet_Click(object sender, RoutedEventArgs e) => BtnPause_Click(sender, e);

        void CopyItem_Pause_Click(object sender, RoutedEventArgs e) => BtnPause_Click(sender, e);

        void Button_Export_Click(object sender, RoutedEventArgs e) => BtnExport_Click(sender, e);

        // The core's copy menu: the three copy targets (to accounts, to the current account, to the same
        // account) are the unit copy popup (CopySet picks the target accounts), the export tool box the
        // piece's smart export, batch edit the unit edit popup (.GridHandlers).
        void CopyItem_CopyToAccount_Click(object sender, RoutedEventArgs e) => BtnCopy_Click(sender, e);

        void CopyItem_CopyCurrent_Click(object sender, RoutedEventArgs e) => BtnCopy_Click(sender, e);

        void CopyItem_Copy_SameWindow_Click(object sender, RoutedEventArgs e) => BtnCopy_Click(sender, e);

        void CopyItem_ExportToolBox_Click(object sender, RoutedEventArgs e) => BtnSmartExport_Click(sender, e);

        void CopyItem_BatchEdit_Click(object sender, RoutedEventArgs e) => queryFlowAddPlan_Click(sender, e);

        // The core's SEM menu items (tag, location match, rational price, batch write, examine state,
        // import of copied fields, night pause, smart CPC and match schemes, title themes, word list,
        // prefix/suffix, batch replace): no part holds a feed-unit job for them, so they do nothing.
        void CopyItem_Tag_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_Location_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_Rational_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_WriteList_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_ExamineStatus_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_Import_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_NightPause_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_CreateScheme_SmartCPCSetting_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_MatchScheme_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_Theme_KeywordPlan_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_Theme_Industry_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_WriteToList_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_EditPrefix_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_EditSuffix_Click(object sender, RoutedEventArgs e) { }

        void CopyItem_BatchReplace_Click(object sender, RoutedEventArgs e) { }

        /// <summary>
        /// 高级复制: each selected unit copied Num times into the picked plans (or its own plan), in
        /// PlanControl's form (JwButtonBoxItem_CopyNum_Click/CopyNum_ClickSubmit) on EasyCopyHelper.GroupCopy,
        /// with the popup the other version .ToolButtons opens (ModuleCopyNumGroup).
        /// </summary>
        void Button_EasyCopy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!CheckAccountPermission(EPermissionOper.操作))
                    return;
                List<QuaveNor.Model.SelectedIndex<long>> keys = GetSelectedGroupKeys();
                if (keys == null || keys.Count == 0)
                {
                    ShellWindow.ShowMessage("请先选择要操作的单元", "提示", show_cacel: false);
                    return;
                }
                ModuleCopyNumGroup content = new ModuleCopyNumGroup(keys.Select(k => k.accId).Distinct().ToList());
                content.SetShow(JwDataGrid_Group.SelectedCount);
                content.ClickSubmit += EasyCopy_ClickSubmit;
                if (ShellWindow.PopupShowDialog("复制", content, Window.GetWindow(this)))
                    ReloadGroups();
            }
            catch (Exception ex)
            {
                LogContext.Error("Button_EasyCopy_Click处理出现异常。", ex);
            }
        }

        IResult EasyCopy_ClickSubmit(UserControlPopup.ButtonType type, object sender)
        {
            try
            {
                ModuleCopyNumGroup content = (ModuleCopyNumGroup)sender;
                MEasyCopyValue copyValue = content.Result.Data;
                int idx = 1;
                var n = SelectedIndex.Execute(GetSelectedGroupKeys, (item) =>
                {
                    var sp = new Prilarix.Common.Progress();
                    sp.StartRunFunction = (p, parent) =>
                    {
                        foreach (long id in item.keys)
                        {
                            EasyCopyHelper.GroupCopy(item.accId, id, copyValue.Ids, copyValue.Num, sp);
                            p.SetValue(idx++);
                        }
                        return ProgressState.Completed;
                    };
                    return sp;
                }, "执行");
                if (n.State == ResultState.Success)
                    return content.Result;
                return n;
            }
            catch (Exception ex)
            {
                LogContext.Error("EasyCopy_ClickSubmit处理出现异常。", ex);
                return null;
            }
        }

        private void TrackingFilterEventHandle(object columnObject)
        {
            try
            {
                ExGridDataColumn column = columnObject as ExGridDataColumn;
                if (column == null)
                    return;
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 2002001L, $"直接筛选列:{column.ColumnName}", MStaticConfig.GeneralSearch);
            }
            catch (Exception e)
            {
                LogContext.Error("筛选列：业务行为追踪异常", e);
            }
        }

        private void TrackingSortChangedHandler(object sortObject)
        {
            try
            {
                string column = string.Empty;
                JwDataGridColumnSort sort = sortObject as JwDataGridColumnSort;
                if (sort != null)
                {
                    column = sort.ColumnSortName;
                }
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 2003001L, $"排序列:{column}", MStaticConfig.GeneralSearch);
            }
            catch (Exception e)
            {
                LogContext.Error("排序列：业务行为追踪异常", e);
            }
        }

        private void tracking_TextSearchEventHandler(object textObject)
        {
            try
            {
                TrackingManager.ClickAsync(ETrackCode.DataGrid, 2001001L, "搜索框检索", MStaticConfig.GeneralSearch);
            }
            catch (Exception e)
            {
                LogContext.Error("搜索框检索：业务行为追踪异常", e);
            }
        }

        private void JwDataGrid_Group_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The double-clicked row supplies the group's id in Tag and its name in Key. When no
            // row is selected, nothing is raised.
            var selectedData = JwDataGrid_Group.GetSelectedData() as GroupItem;
            if (selectedData == null)
            {
                return;
            }


            var args = new KeyValueItem
            {
                Tag = selectedData.groupid,
                Key = selectedData.groupname
            };
            // The null-conditional invoke means nothing happens when no handler is attached.
            GroupNameClicked?.Invoke(args);
        }
    }

    /// <summary>The advanced-search box's template list in the form GroupControl.DataSource calls: its templates become the box's items (the drop lists' column sets are the search popup's).</summary>
    static class ExAdvSearchGroupForms
    {
        internal static void InitSearchTemplates(this ExAdvSearch search, MSearchTemplates templates, List<ColumnConfigEnum> dropLists) => search.ItemsSource = templates;

        /// <summary>GroupControl.DataSource's custom columns for the platform: the built box keeps no column list; the search popup takes them from the screen (.GridHandlers's IniAdvSearch).</summary>
        internal static void InitCustomColumns(this ExAdvSearch search, int platform, List<MSearchColumnType> columns) { }
    }
}
