/*
 * Sets up a WPF view that lists plans in a data grid and lets the user filter them. The
 * constructor loads the XAML, builds the grid columns and the default sort, then links the
 * advanced search combo box to the grid's batch filter. Grid columns come from the saved column
 * configuration matched against BPlan.DisplayColumn. Each column becomes a grid column and a
 * search descriptor through one shared switch on its lowercased name. The search descriptors for
 * all display columns are rebuilt on a thread pool worker into a static list that every instance
 * shares.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.TouTiao;
using Prilarix.ExControl;
using Prilarix.Login.V4;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao;
using Prilarix.TouTiao.Bll;
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Common;
using Prilarix.TouTiao.Helper;
using Prilarix.TouTiao.Model;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Threading;
using static Prilarix.TouTiao.Client.Controls.DeleteItemsSelectControl;
using Log4NetHelper = Prilarix.TouTiao.Client.Common.Log4NetHelper.Log4NetHelper;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class PlanControl : MainControlContent
    {
        /// <summary>
        /// Every column the plan table may show, handed to ColumnConfigHelper so it can return the
        /// user's configuration limited to these entries. Being static and readonly, it is built
        /// once by the static constructor and shared by all instances.
        /// </summary>
        private static readonly List<ColumnConfigEnum> columnConfigEnums;

        /// <summary>
        /// Search descriptors for every column in BPlan.DisplayColumn. The field is static, so each
        /// new PlanControl replaces it with a fresh list from its background load, and all
        /// instances then see that latest list.
        /// </summary>
        private static List<MSearchColumnType> SearchColumnTypeList;

        /// <summary>
        /// Runs once before the first PlanControl is created, so both static lists exist before any
        /// constructor reads them. The search list stays empty until a background load assigns a
        /// filled one.
        /// </summary>
        static PlanControl()
        {
            columnConfigEnums = new List<ColumnConfigEnum>
            {
                ColumnConfigEnum.PlanTable_Unit_Checked,
                ColumnConfigEnum.PlanTable_Unit_Id,
                ColumnConfigEnum.PlanTable_Unit_Name,
                ColumnConfigEnum.PlanTable_Unit_SurvivalPlanState,
                ColumnConfigEnum.PlanTable_Unit_CallbackUrl,
                ColumnConfigEnum.PlanTable_Unit_CallbackChannel,
                ColumnConfigEnum.PlanTable_Unit_Speed,
                ColumnConfigEnum.PlanTable_Unit_Screen,
                ColumnConfigEnum.PlanTable_Unit_AllocationScreen,
                ColumnConfigEnum.PlanTable_Unit_Cid,
                ColumnConfigEnum.PlanTable_Unit_ConversionType,
                ColumnConfigEnum.PlanTable_Unit_Templated,
                ColumnConfigEnum.PlanTable_Unit_Class,
                ColumnConfigEnum.PlanTable_Unit_Width,
                ColumnConfigEnum.PlanTable_Unit_Ratio,
                ColumnConfigEnum.PlanTable_Unit_Height,
                ColumnConfigEnum.PlanTable_Unit_CampaignId,
                ColumnConfigEnum.PlanTable_Unit_AdUnit,
                ColumnConfigEnum.PlanTable_Unit_AdUnitId,
                ColumnConfigEnum.PlanTable_Unit_DatePeriod,
                ColumnConfigEnum.PlanTable_Unit_AbReverseType,
                ColumnConfigEnum.PlanTable_Unit_State,
                ColumnConfigEnum.PlanTable_Unit_HourState,
                ColumnConfigEnum.PlanTable_Unit_InventoryType,
                ColumnConfigEnum.PlanTable_Unit_Budget,
                ColumnConfigEnum.PlanTable_Unit_BudgetMode,
                ColumnConfigEnum.PlanTable_Unit_CountingMethod,
                ColumnConfigEnum.PlanTable_Unit_BidType,
                ColumnConfigEnum.PlanTable_Unit_Pause,
                ColumnConfigEnum.PlanTable_Unit_Pricing,
                ColumnConfigEnum.PlanTable_Unit_PriceType,
                ColumnConfigEnum.PlanTable_Unit_Price,
                ColumnConfigEnum.PlanTable_Unit_MaxBid,
                ColumnConfigEnum.PlanTable_Unit_MaxBidAdjust,
                ColumnConfigEnum.PlanTable_Unit_FirstIndustryId,
                ColumnConfigEnum.PlanTable_Unit_SecondIndustryIds,
                ColumnConfigEnum.PlanTable_Unit_ScheduleType,
                ColumnConfigEnum.PlanTable_Unit_ScheduleDate,
                ColumnConfigEnum.PlanTable_Unit_DeliveryRange,
                ColumnConfigEnum.PlanTable_Unit_FlowControlMode,
                ColumnConfigEnum.PlanTable_Unit_LaunchPlatformCnt,
                ColumnConfigEnum.PlanTable_Unit_XiaomiConversionType,
                ColumnConfigEnum.PlanTable_Unit_AllocationMarketingGoal,
                ColumnConfigEnum.PlanTable_Unit_MinBudgetUsageRatio,
                ColumnConfigEnum.PlanTable_Unit_ConversionOptimizeModel,
                ColumnConfigEnum.PlanTable_Unit_CovertOptimizedPriceOption,
                ColumnConfigEnum.PlanTable_Unit_CampaignCreateSource,
                ColumnConfigEnum.PlanTable_Unit_SuperExternalAction,
                ColumnConfigEnum.PlanTable_Unit_CnvIndustryIdV2,
                ColumnConfigEnum.PlanTable_Unit_ExploreBudget,
                ColumnConfigEnum.PlanTable_Unit_ExploreStatus,
                ColumnConfigEnum.PlanTable_Unit_ProcurementId,
                ColumnConfigEnum.PlanTable_Unit_SmartBidType,
                ColumnConfigEnum.PlanTable_Unit_SmartBidTypeList,
                ColumnConfigEnum.PlanTable_Unit_StudentType,
                ColumnConfigEnum.PlanTable_Unit_EpisodeType,
                ColumnConfigEnum.PlanTable_Unit_PromotionType,
                ColumnConfigEnum.PlanTable_Unit_BackCoverType,
                ColumnConfigEnum.PlanTable_Unit_DownloadType,
                ColumnConfigEnum.PlanTable_Unit_ProgramName,
                ColumnConfigEnum.PlanTable_Unit_ProgramId,
                ColumnConfigEnum.PlanTable_Unit_IsClose,
                ColumnConfigEnum.PlanTable_Unit_ConversionIdList,
                ColumnConfigEnum.PlanTable_Unit_UpStreamDirectedAction,
                ColumnConfigEnum.PlanTable_Unit_DeepExternalAction,
                ColumnConfigEnum.PlanTable_Unit_AccState,
                ColumnConfigEnum.PlanTable_Unit_GlobalState,
                ColumnConfigEnum.PlanTable_Unit_CompletePriority,
                ColumnConfigEnum.PlanTable_Unit_DeleteState,
                ColumnConfigEnum.PlanTable_Unit_Status,
                ColumnConfigEnum.PlanTable_Unit_SpecifiedLocationAction,
                ColumnConfigEnum.PlanTable_Unit_IsAdvIdSync,
                ColumnConfigEnum.PlanTable_Unit_ShareIat,
                ColumnConfigEnum.PlanTable_Unit_IsBudgetSync,
                ColumnConfigEnum.PlanTable_Unit_RecommendRatio,
                ColumnConfigEnum.PlanTable_Unit_ConvertShowType,
                ColumnConfigEnum.PlanTable_Unit_UrlStatus,
                ColumnConfigEnum.PlanTable_Unit_SearchBudgetState,
                ColumnConfigEnum.PlanTable_Unit_SearchBudget,
                ColumnConfigEnum.PlanTable_Unit_InterfaceState,
                ColumnConfigEnum.PlanTable_Unit_SmartInnovationActionCoerce,
                ColumnConfigEnum.PlanTable_Unit_BrandAction,
                ColumnConfigEnum.PlanTable_Unit_DoubleCoreUserGroup,
                ColumnConfigEnum.PlanTable_Unit_GlobalStatus,
                ColumnConfigEnum.PlanTable_Unit_UnitStatus,
                ColumnConfigEnum.PlanTable_Unit_ProblemCode,
                ColumnConfigEnum.PlanTable_Unit_SpecifyCid,
                ColumnConfigEnum.PlanTable_Unit_SpecifyUmengId,
                ColumnConfigEnum.PlanTable_Unit_ChargeMode,
                ColumnConfigEnum.PlanTable_Unit_InfoAction,
                ColumnConfigEnum.PlanTable_Unit_InformationAction,
                ColumnConfigEnum.PlanTable_Unit_SponsoredLinks,
                ColumnConfigEnum.PlanTable_Unit_ConversionSensitivity,
                ColumnConfigEnum.PlanTable_Unit_ConversionProjectType,
                ColumnConfigEnum.PlanTable_Unit_SearchCvt,
                ColumnConfigEnum.PlanTable_Unit_CalculationType,
                ColumnConfigEnum.PlanTable_Unit_WordCount,
                ColumnConfigEnum.PlanTable_Unit_SyncAiExplore,
                ColumnConfigEnum.PlanTable_Unit_SearchSourcing,
                ColumnConfigEnum.PlanTable_Unit_SearchSchedule,
                ColumnConfigEnum.PlanTable_Unit_SiteSetState,
                ColumnConfigEnum.PlanTable_Unit_BudgetRatio,
                ColumnConfigEnum.PlanTable_Unit_SearchBudgetRatio,
                ColumnConfigEnum.PlanTable_Unit_ManualBudget,
                ColumnConfigEnum.PlanTable_Unit_ManualSearchBudget,
                ColumnConfigEnum.PlanTable_Unit_FlowReason,
                ColumnConfigEnum.PlanTable_Unit_StudentSpecialType,
                ColumnConfigEnum.PlanTable_Unit_StudentMaterialTypeList
            };
            SearchColumnTypeList = new List<MSearchColumnType>();
        }

        /// <summary>
        /// Starts with an empty handler, so the event can be raised without a null check even when
        /// nothing has subscribed.
        /// </summary>
        public event Action<KeyValueItem, bool> ClickPlanNameEvent = (a, b) => { };

        /// <summary>
        /// Built in LoadDataGridColumn from the advanced-search columns and an empty column array,
        /// then handed to the grid. It stays null if that setup throws first.
        /// </summary>
        private SearchCache searchCache = null;

        /// <summary>
        /// Uses the same empty-handler default as ClickPlanNameEvent, so raising it with no
        /// subscribers does nothing.
        /// </summary>
        public event Action<List<SelectedIndex<long>>> ReloadTreePlanEvent = a => { };

        /// <summary>
        /// Holds the full type name plus a dot. Combined with a method name, it labels work queued
        /// on ThreadPoolHelper, as in LoadDataGridColumn.
        /// </summary>
        private readonly string path;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PlanControl()
        {
            // Gives "Prilarix.TouTiao.Client.Controls.PlanControl.", and the trailing dot lets a
            // method name be appended directly.
            path = $"{typeof(PlanControl).FullName}.";
            SelectTreeItems = new List<MLeftTreeFilter>();
            // InitializeComponent creates the named XAML elements such as JwDataGrid_Unit and
            // JwComboBoxSearch_AdvSearch. It has to run before the column setup and the handler
            // hookups below, which use those elements.
            InitializeComponent();
            LoadDataGridColumn();
            LoadDataGridEvent();
            // Filters picked in the advanced search box go straight to the grid's batch filter.
            // The three arguments pass through unchanged, and the grid call adds true as its last
            // argument.
            JwComboBoxSearch_AdvSearch.FilterColumnEvent += (a, b, c) =>
            {
                JwDataGrid_Unit.BatchSearchFilter(a, b, c, true);
            };
            // When the search box loads a saved filter, the grid applies the same filter, so the
            // two stay in step.
            JwComboBoxSearch_AdvSearch.LoadFilterEvent += a =>
            {
                JwDataGrid_Unit.BatchSearchLoadFilter(a);
            };
        }

        #region 加载datagrid
        /// <summary>
        /// 加载列表列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadDataGridColumn()
        {
            // Any failure while building columns is logged and swallowed. The grid is then left
            // without its initial setup, but construction of the control does not fail.
            try
            {
                searchCache = new SearchCache(GetAdvColumns(), Array.Empty<Column>());
                // The out value is the fixed-column count computed in GetColumnConfig, and it is
                // passed to InitDataGrid along with the columns.
                List<ExGridDataColumn> exGridDataColumns = GetColumnConfig(out int exGridDataColumnIndex);
                // Rows start sorted by plan id, with the highest id first.
                ExGridDataSort exGridDataSort = new ExGridDataSort(PlanList.PlanId, ListSortDirection.Descending);

                JwDataGrid_Unit.InitDataGrid(searchCache, exGridDataColumns, exGridDataSort, exGridDataColumnIndex, 120, 50, 2000);
                // Search descriptors are built on a thread pool worker, so the grid is ready
                // without waiting for them. Until the worker assigns its list,
                // SearchColumnTypeList holds whatever list it held before. The work is labelled
                // with path, the method name and "1".
                ThreadPoolHelper.Work(LoadSearchColumnType, path + nameof(LoadSearchColumnType) + "1");

            }
            catch (Exception ex)
            {
                Log4NetHelper.log.Error($"加载计划列表失败", ex);
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadSearchColumnType()
        {
            try
            {
                // A new list is assigned before it is filled, so the previous list is replaced
                // rather than cleared.
                SearchColumnTypeList = new List<MSearchColumnType>();
                // Unlike GetColumnConfig, this walks every display column, not only the configured
                // ones, so search can target columns the grid does not show.
                foreach (var column in BPlan.DisplayColumn)
                {
                    // Only the search descriptor is kept, and the grid column that CreateColumn
                    // also builds is discarded.
                    CreateColumn(column.Value, out ExGridDataColumn exGridDataColumn, out MSearchColumnType searchColumnType);
                    // CreateColumn returns null for both outputs when it throws, and such columns
                    // are left out of the search list.
                    if (searchColumnType != null)
                    {
                        SearchColumnTypeList.Add(searchColumnType);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception here stops the loop, so the list keeps only the descriptors added
                // before the failing entry.
                Log4NetHelper.log.Error($"{nameof(LoadSearchColumnType)}", ex);
            }
        }

        /// <summary>
        /// 配置列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ExGridDataColumn> GetColumnConfig(out int exGridDataColumnIndex)
        {
            // The helper's out value is overwritten two lines below, so the fixed count returned
            // is the one computed in this method.
            List<ExColumnConfigModel> exColumnConfigModels = ColumnConfigHelper.GetColumnConfig(columnConfigEnums, out exGridDataColumnIndex);
            List<ExGridDataColumn> list = new List<ExGridDataColumn>();
            // Counting starts at 1, so the result is one more than the number of fixed, matched
            // columns. For example, a configuration where Checked and Id are fixed and both are
            // found in BPlan.DisplayColumn gives 3.
            exGridDataColumnIndex = 1;
            foreach (ExColumnConfigModel columnConfig in exColumnConfigModels)
            {
                // The configured name is lowercased before the lookup. Entries with no match in
                // BPlan.DisplayColumn are skipped and do not add to the fixed count.
                if (BPlan.DisplayColumn.TryGetValue(columnConfig.ColumnName.ToLower(), out SqlColumn column))
                {
                    CreateColumn(column, out ExGridDataColumn _exGridDataColumn, out MSearchColumnType _);
                    // A null column means CreateColumn failed and logged the error. The column is
                    // dropped from the grid, but its fixed flag is still counted below.
                    if (_exGridDataColumn != null)
                    {
                        // The width saved in the column configuration replaces whatever width
                        // CreateColumn gave the column.
                        _exGridDataColumn.Width = columnConfig.Width;
                        list.Add(_exGridDataColumn);
                    }
                    if (columnConfig.IsFixed)
                    {
                        exGridDataColumnIndex += 1;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Maps one SQL column to a grid column and a matching search descriptor, choosing the
        /// filter kind from the lowercased name: free text, a fixed value list from
        /// EnumFilterManager, or a numeric filter for any name not listed. It is called on the UI
        /// thread from GetColumnConfig and on a thread pool worker from LoadSearchColumnType. Both
        /// outputs are always assigned: each case sets both, and the catch sets both to null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CreateColumn(SqlColumn sqlColumn, out ExGridDataColumn exGridDataColumn, out MSearchColumnType columnType)
        {
            try
            {
                // The switch compares a lowercased name, so the casing of the column name does not
                // change which case is taken.
                switch (sqlColumn.Name.ToLower())
                {
                    case "planid":
                        {
                            // The plan id gets a text filter, so ids are matched as text instead
                            // of through the numeric filter used by the default case.
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "", true);
                            break;
                        }
                    case "planname":
                        {
                            // Plan name is the only column here built with ExTemplateType.Modify.
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, true, true, new ExGridDataFilterText(), null, null, null, null, ExTemplateType.Modify);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "", true);
                            break;
                        }
                    case "survivalplanstate":
                        {
                            DataTemplate dataTemplate = null;
                            // FindResource on a WPF element must run on its dispatcher thread, and
                            // this method can run on a thread pool worker, so the lookup goes
                            // through InvokeHelper with this control. The next line reads
                            // dataTemplate, so the lookup must be finished when Invoke returns;
                            // otherwise the column is created with a null template.
                            InvokeHelper.Invoke(() => dataTemplate = (DataTemplate)this.FindResource("PlanSurvivalPlanStateTemplate"), this, true, DispatcherPriority.Normal);
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, dataTemplate, true, true, new ExGridDataFilterText(), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "", true);
                            break;
                        }
                    case "budgetmode":
                        {
                            // Enum columns use the same EnumFilterManager list for the grid filter
                            // and the search descriptor, so the grid and the advanced search offer
                            // the same choices.
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.PlanBudgetMode), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.PlanBudgetMode, "", "", true);
                            break;
                        }
                    case "pause":
                        {
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.PlanPause), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.PlanPause, "", "", true);
                            break;
                        }
                    case "status":
                        {
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.PlanStatus), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.PlanStatus, "", "", true);
                            break;
                        }
                    case "pricing":
                        {
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "", true);
                            break;
                        }
                    case "deliveryrange":
                        {
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.DeliveryRange), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.DeliveryRange, "", "", true);
                            break;
                        }
                    case "downloadtype":
                        {
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.DownloadType), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.DownloadType, "", "", true);
                            break;
                        }
                    case "inventorytype":
                        {
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.InventoryType), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.InventoryType, "", "", true);
                            break;
                        }
                    case "price":
                        {
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.Pricing), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.Pricing, "", "", true);
                            break;
                        }
                    case "flowcontrolmode":
                        {
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.FlowControlMode), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.FlowControlMode, "", "", true);
                            break;
                        }
                    case "smartbidtype":
                        {
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.SmartBidType), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.SmartBidType, "", "", true);
                            break;
                        }
                    case "scheduletype":
                        {
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterEnum(EnumFilterManager.ScheduleType), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Enum, EnumFilterManager.ScheduleType, "", "", true);
                            break;
                        }
                    case "scheduletime":
                        {
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, false, true, new ExGridDataFilterText(), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Text, null, "", "", true);
                            break;
                        }
                    default:
                        {
                            // Columns without a dedicated case get a numeric filter, and their
                            // title gains a hint taken from the ending of the column name.
                            string title = sqlColumn.Title;

                            // EndsWith uses the original name, not the lowercased one, and is
                            // case-sensitive. For example, a column "adunitid" titled "Unit"
                            // becomes "Unit(id)", while a name ending in "Id" keeps its title
                            // unchanged.
                            if (sqlColumn.Name.EndsWith("id"))
                            {
                                title += "(id)";
                            }
                            else if (sqlColumn.Name.EndsWith("name"))
                            {
                                title += "(名)";
                            }
                            else if (sqlColumn.Name.EndsWith("url"))
                            {
                                title += "(URL)";
                            }

                            // The adjusted title goes to both the grid column and the search
                            // descriptor, so both show the same label.
                            exGridDataColumn = new ExGridDataColumn(sqlColumn, title, false, true, new ExGridDataFilterDigit(), null, null, null, null);
                            columnType = new MSearchColumnType(sqlColumn, FilterEnum.Digit, null, title, "", true);
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // On failure both outputs are null. GetColumnConfig and LoadSearchColumnType each
                // check the output they use for null before adding it.
                exGridDataColumn = null;
                columnType = null;
                Log4NetHelper.log.Error($"{nameof(CreateColumn)}", ex);
            }
        }
    }
}
