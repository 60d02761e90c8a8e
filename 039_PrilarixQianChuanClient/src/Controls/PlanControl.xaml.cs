/*
 * Builds the plan list screen: a data grid whose columns, filters and search-bar entries come from
 * the plan display columns, fed by a query that joins plans with their list, group and report
 * statistics. The constructor loads the XAML, then InitDataGrid creates the search cache from that
 * query, builds the visible columns from the saved column configuration and hands both to the grid
 * with a descending plan id sort. The search-bar column types are then built in thread-pool work
 * into a static list that all instances share. Both paths use CreateGridColumn to map a display
 * column to its grid column and search type.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using QuaveNor.Feed.Qianchuan;
using System.Collections.Generic;
using Prilarix.Common;
using System.Linq;
using QuaveNor.V3;
using QuaveNor.Ellanix.V4;
using Prilarix.QianChuan.Bll;
using Prilarix.QianChuan.Common;
using Prilarix.QianChuan.Client.Common;
using Prilarix.QianChuan.Helper;
using System.Windows.Media.Animation;
using Prilarix.ExControl.Models;
using Microsoft.Win32;
using CsvHelper;
using Prilarix.ExControl;
using Prilarix.Control;
using System.ComponentModel;
using Newtonsoft.Json;
using Prilarix.QianChuan.Model;
using Prilarix.Data.V3;

namespace Prilarix.QianChuan.Client.Controls
{
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// 固定列移动后不允许设置的列
        /// </summary>
        private static readonly List<ColumnConfigEnum> LockedColumns = [ColumnConfigEnum.PlanId, ColumnConfigEnum.PlanName];

        /// <summary>
        /// Backing delegate for ClickPlanNameEvent; it is null until a handler is added.
        /// </summary>
        private System.Action<KeyValueItem>? clickPlanNameHandler;

        public event Action<KeyValueItem> ClickPlanNameEvent
        {
            // Delegate combination keeps duplicates, so a handler added twice runs twice, and
            // remove takes off only its last occurrence.
            add => clickPlanNameHandler += value;
            remove => clickPlanNameHandler -= value;
        }


        /// <summary>
        /// Backing delegate for ReloadTreePlanEvent, kept the same way as the plan-name click
        /// handler.
        /// </summary>
        private System.Action<List<SelectedIndex<long>>>? reloadTreePlanHandler;

        public event Action<List<SelectedIndex<long>>> ReloadTreePlanEvent
        {
            add => reloadTreePlanHandler += value;
            remove => reloadTreePlanHandler -= value;
        }


        /// <summary>
        /// 搜索缓存
        /// </summary>
        private SearchCache searchCache;

        /// <summary>
        /// 搜索栏数据源
        /// </summary>
        private static List<MSearchColumnType> searchColumnTypes;

        /// <summary>
        /// Holds the screen name; InitDataGrid appends a menu code to it to key its background
        /// work.
        /// </summary>
        private readonly string workKey;

        private PlanEdit planEdit = new PlanEdit();


        /// <summary>
        /// 投放
        /// </summary>
        public PlanControl()
        {
            // The exe's App (and its key NQ) is out of the library's reach: the screen's own name keys its work (a choice).
            workKey = nameof(PlanControl);
            SelectTreeItems = [];

            // InitializeComponent must run first because it creates the XAML elements, such as
            // JwDataGrid_Unit, that InitDataGrid configures.
            InitializeComponent();

            InitDataGrid();

            InitEvents();
        }

        /// <summary>
        /// 初始化表格
        /// </summary>
        private void InitDataGrid()
        {
            // Any failure while setting up the grid is logged and swallowed, so the control is
            // still constructed, possibly with an unconfigured grid.
            try
            {
                //搜索表
                searchCache = new SearchCache(CreatbrilaViaCommand(), []);

                //表格列

                List<ExGridDataColumn> gridColumn = GetGridColumns(out int locked);

                // Rows start sorted by the plan list's PlanId, highest first.
                ExGridDataSort? gridDataSort = new ExGridDataSort(Prilarix.Data.V3.QianChuan.PlanList.PlanId, ListSortDirection.Descending);

                //初始化Datagrid
                JwDataGrid_Unit.InitDataGrid<ExGridDataColumn>(searchCache, gridColumn, gridDataSort, locked, 120, 50, 2000);

                // The search-bar column types are built off the UI thread; the key joins workKey
                // with the enum's integer value, giving "PlanControl" followed by that number.
                ThreadPoolHelper.Work(() => { InitSearchColumnTypes(); }, workKey + (int)MenuCodeEnum.Plan_Optimization_List);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(PreferTrinitroresorcinol.N, ex);
            }

        }

        /// <summary>
        /// Rebuilds the static searchColumnTypes list from every display column, so each new
        /// PlanControl replaces the list an earlier one built; until this work finishes the field
        /// holds the old list, or null on first use.
        /// </summary>
        private void InitSearchColumnTypes()
        {
            try
            {
                //组装搜索栏ComboBox
                searchColumnTypes = new List<MSearchColumnType>();
                foreach (KeyValuePair<string, SqlColumn> item in BPlan.DisplayColumn)
                {
                    CreateGridColumn(item.Value, out var c, out var searchType);
                    // CreateGridColumn leaves searchType null when it throws, so failed columns
                    // are left out of the search bar.
                    if (searchType != null)
                    {
                        searchColumnTypes.Add(searchType);
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error(AdmonitionHexanoylglutamine.D, ex);
            }
        }


        /// <summary>
        /// 表格列
        /// </summary>
        /// <returns></returns>
        private List<ExGridDataColumn> GetGridColumns(out int fixColumnNumber)
        {

            // The helper also reports a fixed-column count through the out parameter, but the loop
            // below recounts it.
            List<ExColumnConfigModel> columnConfigs = ColumnConfigHelper.GetColumnConfig(LockedColumns, out fixColumnNumber);

            List<ExGridDataColumn> neizi = new List<ExGridDataColumn>();

            // The count starts at 1 for the locked plan column and grows only for fixed entries
            // that match a display column, so two fixed matches give 3.
            fixColumnNumber = 1; //锁定的投放列
            foreach (var item in columnConfigs)
            {
                // Configuration names are lower-cased before lookup; a name with no display column
                // is skipped entirely, including its fixed flag.
                if (BPlan.DisplayColumn.TryGetValue(item.ColumnName.ToLower(), out var columnInfo))
                {
                    CreateGridColumn(columnInfo, out var c, out var searchType);
                    // A null column means CreateGridColumn failed; it is dropped and its saved
                    // width goes unused.
                    if (c != null)
                    {
                        // The saved width replaces whatever width the column was created with.
                        c.Width = item.Width;
                        neizi.Add(c);
                    }
                    if (item.IsFixed)
                    {
                        fixColumnNumber++;
                    }
                }
            }

            return neizi;
        }

        /// <summary>
        /// 生成表格列
        /// </summary>
        /// <param name="columnInfo"></param>
        /// <param name="searchType"></param>
        /// <returns></returns>
        private void CreateGridColumn(SqlColumn columnInfo, out ExGridDataColumn? c, out MSearchColumnType? searchType)
        {
            DataTemplate? dataTemplate;
            try
            {

                // Chooses each column's filter and search kind by its lower-cased name: text
                // columns get a text filter and an input box, enum columns a dropdown, and all
                // others a numeric filter.
                switch (columnInfo.Name.ToLower())
                {
                    case PostaldiaconicalJ.PstcodG:
                    case TransactionferretL.SwdwB:
                        c = new ExGridDataColumn(columnInfo, false, true, new ExGridDataFilterText(), null);

                        searchType = new MSearchColumnType(columnInfo, FilterEnum.Input, null);
                        break;
                    case nameof(Prilarix.Data.V3.QianChuan.PlanList.PlanName):
                        // The plan name column is the only one here created with a button
                        // template.
                        c = new ExGridDataColumn(columnInfo, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Button);
                        searchType = new MSearchColumnType(columnInfo, FilterEnum.Input, null);
                        break;
                    case nameof(Prilarix.Data.V3.QianChuan.Plan.RoiGoal):
                        dataTemplate = null;
                        // CreateGridColumn also runs inside the thread-pool work started in
                        // InitDataGrid, so the "showRoiGoal" template is fetched from the
                        // control's Resources through InvokeHelper with this control and a
                        // dispatcher priority rather than read directly.
                        InvokeHelper.Invoke(() => { dataTemplate = (DataTemplate)this.Resources["showRoiGoal"]; }, this, true, DispatcherPriority.Normal);
                        c = new ExGridDataColumn(columnInfo, dataTemplate, true, true, new ExGridDataFilterText(), null, null, null);
                        searchType = new MSearchColumnType(columnInfo, FilterEnum.Input, null);
                        break;
                    case nameof(Prilarix.Data.V3.QianChuan.Plan.BudgetMode):
                        // The grid filter and the dropdown search use the same EnumFilterManager
                        // list, so both offer the same choices; the bid type, scene, goal and
                        // status cases follow this pattern.
                        c = new ExGridDataColumn(columnInfo, false, true, new ExGridDataFilterEnum(EnumFilterManager.PlanBudgetMode));
                        searchType = new MSearchColumnType(columnInfo, FilterEnum.Dropdown, EnumFilterManager.PlanBudgetMode);
                        break;
                    case nameof(Prilarix.Data.V3.QianChuan.Plan.SmartBidType):
                        c = new ExGridDataColumn(columnInfo, false, true, new ExGridDataFilterEnum(EnumFilterManager.PlanBidType));
                        searchType = new MSearchColumnType(columnInfo, FilterEnum.Dropdown, EnumFilterManager.PlanBidType);
                        break;
                    case nameof(Prilarix.Data.V3.QianChuan.Plan.MarketingScene):
                        c = new ExGridDataColumn(columnInfo, false, true, new ExGridDataFilterEnum(EnumFilterManager.MarketingScene));
                        searchType = new MSearchColumnType(columnInfo, FilterEnum.Dropdown, EnumFilterManager.MarketingScene);
                        break;
                    case nameof(Prilarix.Data.V3.QianChuan.Plan.MarketingGoal):
                        c = new ExGridDataColumn(columnInfo, false, true, new ExGridDataFilterEnum(EnumFilterManager.MarketingGoal));
                        searchType = new MSearchColumnType(columnInfo, FilterEnum.Dropdown, EnumFilterManager.MarketingGoal);
                        break;
                    case nameof(Prilarix.Data.V3.QianChuan.Plan.Status):
                        c = new ExGridDataColumn(columnInfo, false, true, new ExGridDataFilterEnum(EnumFilterManager.PlanStatus));
                        searchType = new MSearchColumnType(columnInfo, FilterEnum.Dropdown, EnumFilterManager.PlanStatus);
                        break;
                    // Group and plan ids are matched as text input rather than by numeric ranges.
                    case nameof(Prilarix.Data.V3.QianChuan.PlanList.GroupId):
                    case nameof(Prilarix.Data.V3.QianChuan.Plan.PlanId):
                        c = new ExGridDataColumn(columnInfo, false, true, new ExGridDataFilterText(), null);
                        searchType = new MSearchColumnType(columnInfo, FilterEnum.Input, null);
                        break;
                    // Any column not named above is treated as numeric, with a digit filter in the
                    // grid and a number field in the search bar.
                    default:
                        string title = columnInfo.Title;
                        if (columnInfo.Name.EndsWith(WheatstonepainfulH.Y))
                        {
                            title += "";
                        }
                        else if (columnInfo.Name.EndsWith(WheatstonepainfulH.Z))
                        {
                            title += "";
                        }
                        else if (columnInfo.Name.EndsWith(WheatstonepainfulH.G))
                        {
                            title += "";
                        }
                        // The same title goes to the column and to the search type, so the header
                        // and the search entry show one label.
                        c = new ExGridDataColumn(columnInfo, title, false, true, new ExGridDataFilterDigit(), null);
                        searchType = new MSearchColumnType(columnInfo, FilterEnum.Number, null, title);
                        break;
                }
            }
            catch (Exception ex)
            {
                // On failure both outputs are cleared so callers can test them for null; the
                // exception is only logged.
                c = null;
                searchType = null;
                LogHelper.Logger.Error(WheatstonepainfulH.E, ex);
            }
        }

        /// <summary>
        /// 搜索语句
        /// </summary>
        /// <returns></returns>
        private Command CreatbrilaViaCommand()
        {
            // Selects every display column from the plan table; this command is the base handed to
            // the SearchCache in InitDataGrid.
            Command command = Prilarix.Data.V3.QianChuan.Plan.Select(BPlan.DisplayColumn.Values.ToArray());
            // Inner joins keep only plans that have a plan list row whose GroupId matches an
            // existing group.
            command.InnerJoin(Prilarix.Data.V3.QianChuan.PlanList, new ColumnPair(Prilarix.Data.V3.QianChuan.Plan.PlanId, Prilarix.Data.V3.QianChuan.PlanList.PlanId));
            command.InnerJoin(Prilarix.Data.V3.QianChuan.PlanList, Prilarix.Data.V3.QianChuan.Group, new ColumnPair(Prilarix.Data.V3.QianChuan.PlanList.GroupId, Prilarix.Data.V3.QianChuan.Group.GroupId));
            // The report statistics join is a left join, so plans without a statistics row still
            // appear, with nulls in those columns.
            command.LeftJoin(Prilarix.Data.V3.QianChuan.PlanReportStatis, new ColumnPair(Prilarix.Data.V3.QianChuan.Plan.PlanId, Prilarix.Data.V3.QianChuan.PlanReportStatis.PlanId));
            return command;
        }
    }
}
