// 013 GroupControl: the handlers that the core (GroupControl.xaml.cs) wires under the names of its
// version, handing on (the grid's tracking handlers in PlanControl's form) to the pieces that do the same job under theirs (RULINGS 3); the grid's
// double-click moved word for word from the other version GroupControl.2.xaml.cs (left out).
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Baidu.Feed.Bll;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Baidu.Feed.Client.Common;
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
        /// <summary>The group-name event under the hidden name the double-click raises: the built ClickGroupNameEvent.</summary>
        Action<KeyValueItem> QNxVFqTx06 => ClickGroupNameEvent;

        /// <summary>The search cache's command (constructor): .8's search command.</summary>
        Command GetDatabaseIndex() => OnGetSearchCommandHandler();

        SearchIndex[] SearchIndexHandler(ExGridDataCondition condition) => DataCondition(condition);

        IJwDataGridItem[] LoadDataHandler(ExGridDataCondition condition) => DataSource(condition);

        IJwDataGridItem SummaryRow(ExGridDataCondition condition, List<IJwDataGridItem> rows) => DataList_Foot(condition, rows);

        /// <summary>The grid's summary row (.9's DataList_Foot), in PlanControl's form: the group totals over BGroup.SummaryColumn for the grid's search indexes.</summary>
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

        /// <summary>The grid's redraw that .8's BeginRefreshView queues: the grid's FreshChontrol, as .9's ResetItems redraws it.</summary>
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
            var selectedData = ((JwDataGrid)JwDataGrid_Group).GetSelectedData() as GroupItem;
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
            QNxVFqTx06?.Invoke(args);
        }
    }

    /// <summary>The advanced-search box's template list in the form GroupControl.9 calls: its templates become the box's items (the drop lists' column sets are the search popup's).</summary>
    static class ExAdvSearchGroupForms
    {
        internal static void InitSearchTemplates(this ExAdvSearch search, MSearchTemplates templates, List<ColumnConfigEnum> dropLists) => search.ItemsSource = templates;
    }
}
