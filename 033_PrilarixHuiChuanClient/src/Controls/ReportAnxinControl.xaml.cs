/*
 * Shows two report grids over one shared day range: plan rows keyed by plan and day, and account
 * rows keyed by account and day. Each grid reads rows from a SearchCache built on a join command.
 * On every load, a worker builds one SearchIndex per selected tree account, combining the grid's
 * keyword filter with an inclusive day-range condition. The view button saves the picked range,
 * can reset report indexes, queues download tasks and refreshes both grids when they finish. Each
 * export button stores the file name, visible columns and selected count in shared fields, and a
 * progress-driven delegate then writes the selected rows to CSV.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Huichuan;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Helper;
using Prilarix.HuiChuan.Model;
using Prilarix.HuiChuan.Common;
using Microsoft.Win32;
using QuaveNor;
using System.Linq;
using Prilarix.Data.V3.Ellanix;
using QuaveNor.Ellanix.Model;
using QuaveNor.Ellanix;
using Newtonsoft.Json;
using System.Windows.Interop;
using System.IO;
using System.Text;
using CsvHelper;
using System.Globalization;

namespace Prilarix.HuiChuan.Client.Controls
{
    using HuiChuan = Prilarix.Data.V3.HuiChuan;
    using AnxinReportItem = QuaveNor.Ellanix.V4.AnxinReportItem;

    /// <summary>
    /// ReportAnxinControl.xaml 的交互逻辑
    /// </summary>
    public partial class ReportAnxinControl : MainControlContent
    {

        #region 分析数据缓存
        /// <summary>
        /// Row source for the account grid, built in the constructor from GetTableCommand;
        /// GetIndexsWorker replaces its Sort before each load and LoadData reads typed rows from
        /// it.
        /// </summary>
        SearchCache CacheAccount;

        /// <summary>
        /// Row source for the plan grid, built from GetPlanTableCommand; GetIndexsPlanWorker sets
        /// its Sort and LoadPlanData reads ReportAnxinPlanItem rows from it.
        /// </summary>
        SearchCache CachePlan;

        /// <summary>
        /// Set by the first OnLoadHandler run so the date picker defaults are applied once, even if
        /// WPF raises Loaded again when the control re-enters the visual tree.
        /// </summary>
        bool LoadFlag = false;
        #endregion

        #region 静态类成员
        /// <summary>
        /// 计划数据下拉
        /// </summary>
        public class ReportAnxinPlanItem : ExGridDataItem
        {
            /// <summary>
            /// 重写键值方法
            /// </summary>
            /// <returns></returns>
            public override string GetKey()
            {
                // The grid identifies a row by plan id plus formatted day, so plan 123 with day
                // text D gives "123_D". Two rows for the same plan and day share one key, and
                // export looks rows up by these keys.
                return this.planid + "_" + this.day;
            }
            /// <summary>
            /// 日期
            /// </summary>
            public string day
            {
                get
                {
                    // The stored day is an integer that Tools.GetDateTimeByDay turns into a date,
                    // shown as yyyy/MM/dd. GetData uses the same conversion and format for a
                    // column named "day", so the grid and the CSV show identical text.
                    return Tools.GetDateTimeByDay(MyConvert.ToInt(this[HuiChuan.OcpcPaidReport.Day])).ToString("yyyy/MM/dd");
                }
            }
            /// <summary>
            /// 计划id
            /// </summary>
            public long planid
            {
                get
                {
                    return MyConvert.ToLong(this[HuiChuan.OcpcPaidReport.PlanId]);
                }
            }
            /// <summary>
            /// 计划名称
            /// </summary>
            public string planname
            {
                get
                {
                    // The name comes from the PlanList column, which the plan command joins in. An
                    // empty cell gives an empty string rather than null.
                    var item = this[HuiChuan.PlanList.PlanName];
                    if(item.Value!= null)
                    {
                        return item.ToString();
                    }
                    return "";
                }
            }
            /// <summary>
            /// 账户id
            /// </summary>
            public long accountid
            {
                get
                {
                    // Read from the Account table column that the plan command reaches through
                    // GroupList.
                    return MyConvert.ToLong(this[HuiChuan.Account.AccountId]);
                }
            }
            /// <summary>
            /// 账户名称
            /// </summary>
            public string accountname
            {
                get
                {
                    var item = this[HuiChuan.Account.AccountName];
                    if (item.Value != null)
                    {
                        return item.ToString();
                    }
                    return "";
                }
            }
            /// <summary>
            /// 支付区间
            /// </summary>
            public string paiddaterange
            {
                get
                {
                    var item = this[HuiChuan.OcpcPaidReport.PaidDateRange];
                    if (item.Value != null)
                    {
                        return item.ToString();
                    }
                    return "";
                }
            }
            /// <summary>
            /// 连续七天消耗
            /// </summary>
            public Nullable<double> sevendayconsume
            {
                get
                {
                    // An empty cell returns null instead of 0, so a missing value stays distinct
                    // from a real zero. The other nullable numeric properties follow the same
                    // pattern.
                    var item = this[HuiChuan.OcpcPaidReport.SevenDayConsume];
                    if (item.Value != null)
                    {
                        return Prilarix.Common.MyConvert.ToDouble(item);
                    }
                    return null;
                }
            }
            /// <summary>
            /// 7天转化数
            /// </summary>
            public Nullable<int> sevendayconversion
            {
                get
                {
                    var item = this[HuiChuan.OcpcPaidReport.SevenDayConversion];
                    if (item.Value != null)
                    {
                        return MyConvert.ToInt(item);
                    }
                    return null;
                }
            }
            /// <summary>
            /// 7日转化率
            /// </summary>
            public string sevendayratio
            {
                get
                {
                    var item = this[HuiChuan.OcpcPaidReport.SevenDayRatio];
                    // Unlike the numeric properties, there is no null check here; the cell always
                    // goes through ConvertPercentage and comes back as formatted text.
                    return ConvertPercentage(item);
                }
            }
            /// <summary>
            /// 按后7日总消
            /// </summary>
            public Nullable<double> sevendaycost
            {
                get
                {
                    var item = this[HuiChuan.OcpcPaidReport.SevenDayCost];
                    if (item.Value != null)
                    {
                        return Prilarix.Common.MyConvert.ToDouble(item);
                    }
                    return null;
                }
            }
            /// <summary>
            /// 付费类型
            /// </summary>
            public string paidtype
            {
                get
                {
                    // Unlike the name properties, which return an empty string, an empty cell
                    // returns null here. The same holds for paidstate.
                    var item = this[HuiChuan.OcpcPaidReport.PaidType];
                    if (item.Value != null)
                    {
                        return item.ToString();
                    }
                    return null;
                }
            }
            /// <summary>
            /// 下代余额
            /// </summary>
            public Nullable<double> acceptamount
            {
                get
                {
                    var item = this[HuiChuan.OcpcPaidReport.AcceptAmount];
                    if (item.Value != null)
                    {
                        return MyConvert.ToDouble(item);
                    }
                    return null;
                }
            }
            /// <summary>
            /// 状态  
            /// </summary>
            public string paidstate
            {
                get
                {
                    var item = this[HuiChuan.OcpcPaidReport.PaidState];
                    if (item.Value != null)
                    {
                        return item.ToString();
                    }
                    return null;
                }
            }
            /// <summary>
            /// 金额
            /// </summary>
            public Nullable<double> amount
            {
                get
                {
                    var item = this[HuiChuan.OcpcPaidReport.Amount];
                    if (item.Value != null)
                    {
                        return MyConvert.ToDouble(item);
                    }
                    return null;
                }
            }
            /// <summary>
            /// 占比
            /// </summary>
            public string paidrate
            {
                get
                {
                    var item = this[HuiChuan.OcpcPaidReport.PaidRate];
                    // Formatted like sevendayratio, without a null check.
                    return ConvertPercentage(item);
                }
            }
            /// <summary>
            /// 原因
            /// </summary>
            public string paidreason
            {
                get
                {
                    var item = this[HuiChuan.OcpcPaidReport.PaidReason];
                    if (item.Value != null)
                    {
                        return item.ToString();
                    }
                    return "";
                }
            }

            private string ConvertPercentage(object item)
            {
                var cvtVal = Prilarix.Common.MyConvert.ToDouble(item);
                // The value gets two decimals and a percent sign with no scaling, so 0.5 becomes
                // "0.50%" and 7 becomes "7.00%". Stored values are therefore shown as
                // already-percent numbers.
                return cvtVal.ToString("0.00") + "%";
            }
        }

        /// <summary>
        /// 账户数据下拉
        /// </summary>
        public class ReportAnxinAccountItem : ExGridDataItem
        {

            public override string GetKey()
            {
                // Key is account id plus formatted day, so one row per account per day;
                // GetSelectedKeys in the account export returns these keys.
                return this.accountid + "_" + this.day;
            }
            /// <summary>
            /// 日期
            /// </summary>
            public string day
            {
                get
                {
                    // Uses the OcpcPayCostReport day column, which the account command joins in,
                    // with the same yyyy/MM/dd format as the plan rows.
                    return Tools.GetDateTimeByDay(MyConvert.ToInt(this[HuiChuan.OcpcPayCostReport.Day])).ToString("yyyy/MM/dd");
                }
            }
            /// <summary>
            /// 账户id
            /// </summary>
            public long accountid
            {
                get
                {
                    return MyConvert.ToLong(this[HuiChuan.Account.AccountId]);
                }
            }
            /// <summary>
            /// 账户名称
            /// </summary>
            public string accountname
            {
                get
                {
                    var item = this[HuiChuan.Account.AccountName];
                    if (item.Value != null)
                    {
                        return item.ToString();
                    }
                    return "";
                }
            }
            /// <summary>
            /// 开户消耗
            /// </summary>
            public Nullable<double> paidconsume
            {
                get
                {
                    // An empty cell returns null, keeping missing consumption distinct from zero.
                    var item = this[HuiChuan.OcpcPayCostReport.PaidConsume];
                    if (item.Value != null)
                    {
                        return MyConvert.ToDouble(item);
                    }
                    return null;
                }
            }
        }

        #endregion

        /// <summary>
        /// 时间改变标记
        /// </summary>
        bool dateChange = false;

        /// <summary>
        /// 开始时间
        /// </summary>
        System.DateTime? startDateTime = DateTime.Now;
        /// <summary>
        /// 结束时间
        /// </summary>
        System.DateTime? endDateTime = DateTime.Now;
        /// <summary>
        /// 实例化
        /// </summary>
        public ReportAnxinControl()
        {
            // Holds the accounts chosen in the left tree. Both index workers and CallBackLook
            // iterate it, and with an empty list the workers return an empty index array.
            SelectTreeItems = new List<MLeftTreeFilter>();
            InitializeComponent();
            // A provisional end date; OnLoadHandler reassigns the picker's range and selection on
            // first load.
            DateFrame_SelectRange.EndDate = DateTime.Now;
            // The caches must exist before InitDataGrid, because it hands them to the grids. No
            // extra columns are passed; the command alone defines the selected columns.
            CacheAccount = new SearchCache(GetTableCommand(), new Column[] { });
            CachePlan = new SearchCache(GetPlanTableCommand(), new Column[] { });
            InitDataGrid();
            // The grid calls GetSearchIndex to build its query indexes and LoadData to fetch rows.
            // LoadPlanData builds the indexes again itself before asking the cache.
            JwDataGrid_ReportPlanAnxin.GetSearchIndex = GetIndexsPlanWorker;
            JwDataGrid_ReportPlanAnxin.LoadData = LoadPlanData;
            // SearchUnique combines the report type name with a fixed number, giving each grid its
            // own identifier.
            JwDataGrid_ReportPlanAnxin.SearchWatermark = "账户名称或账号或计划名称";
            //计划表
            JwDataGrid_ReportPlanAnxin.SearchUnique = QuaveNor.EReportType.OcpcConsumeAlert.ToString() + 307;

            Button_Export_Plan.Click += new RoutedEventHandler(CallBackBtnExport_Plan);
            // Starts the download-and-report flow in CallBackLook; export and view are separate
            // buttons.
            Button_LookReport.Click += new RoutedEventHandler(CallBackLook);
            // Any range change marks dateChange, so both index workers use the picker's dates
            // instead of the saved config. It copies the start and end, then refreshes both grids
            // at once, before any new download has run.
            DateFrame_SelectRange.SelectedDateChanged += (sender, e) =>
            {
                dateChange = true;
                startDateTime = DateFrame_SelectRange.SelectedStartDate;
                endDateTime = DateFrame_SelectRange.SelectedEndDate;
                RefreshData();
            };
            // These three handlers only send tracking clicks and do not change what the grid
            // loads.
            JwDataGrid_ReportPlanAnxin.TrackingFilterEvent += OnFilterSwitchEvent;
            JwDataGrid_ReportPlanAnxin.TrackingSortChangedEvent += OnSortSwitchEvent;
            JwDataGrid_ReportPlanAnxin.TrackingTextSearchEvent += OnTextSearchEvent;


            // The account grid is wired the same way as the plan grid, with its own worker,
            // loader, watermark, identifier, export button and tracking handlers.
            JwDataGrid_ReportAccountAnxin.GetSearchIndex = GetIndexsWorker;
            JwDataGrid_ReportAccountAnxin.LoadData = LoadData;
            JwDataGrid_ReportAccountAnxin.SearchWatermark = "账户名称或账号";

            JwDataGrid_ReportAccountAnxin.SearchUnique = QuaveNor.EReportType.OcpcCostReport.ToString() + 307;

            Button_ExportAccount.Click += new RoutedEventHandler(CallBackBtnExport_Account);

            JwDataGrid_ReportAccountAnxin.TrackingFilterEvent += OnFilterSwitchEvent_Account;
            JwDataGrid_ReportAccountAnxin.TrackingSortChangedEvent += OnSortSwitchEvent_Account;
            JwDataGrid_ReportAccountAnxin.TrackingTextSearchEvent += OnTextSearchEvent_Account;

            // Default dates are applied on Loaded rather than here, guarded by LoadFlag.
            this.Loaded += new RoutedEventHandler(OnLoadHandler);
        }

        /// <summary>
        /// 初始化数据表
        /// </summary>
        private void InitDataGrid()
        {
            // Any exception while building columns is only logged, and the constructor then
            // continues with the remaining wiring.
            try
            {
                #region 初始化数据表(计划cache)
                // The order of this list sets the plan grid's column order. Day gets a localized
                // title from the language helper; the other columns get a text or numeric filter
                // depending on whether the value is text or a number.
                var _tableColumns = new List<ExGridDataColumn>();
                //日期
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.Day, JwLanguageHelper.GetText(101424)));
                //账户id
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.Account.AccountId, false, true, new ExGridDataFilterText()));

                //账户名称
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.Account.AccountName, false, true, new ExGridDataFilterText()));

                //计划id
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.PlanId, false, true, new ExGridDataFilterText()));

                //计划名称
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.PlanList.PlanName, true, true, new ExGridDataFilterText()));

                //支付区间
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.PaidDateRange, false, true, new ExGridDataFilterText()));

                //连续七天消耗
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.SevenDayConsume, false, true, new ExGridDataFilterDigit()));

                //7日转化数
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.SevenDayConversion, false, true, new ExGridDataFilterDigit()));

                //7日转化率
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.SevenDayRatio, false, true, new ExGridDataFilterDigit()));

                //按后7日总消
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.SevenDayCost, false, true, new ExGridDataFilterDigit()));
                //付费类型
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.PaidType, false, true, new ExGridDataFilterText()));
                //下代余额
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.AcceptAmount, false, true, new ExGridDataFilterDigit()));
                //状态
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.PaidState, false, true, new ExGridDataFilterText()));
                //金额
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.Amount, false, true, new ExGridDataFilterDigit()));
                //占比
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.PaidRate, false, true, new ExGridDataFilterDigit()));
                //原因
                _tableColumns.Add(new ExGridDataColumn(HuiChuan.OcpcPaidReport.PaidReason, false, true, new ExGridDataFilterText()));

                //计划
                JwDataGrid_ReportPlanAnxin.InitDataGrid(CachePlan, _tableColumns, null, 0);


                #endregion


                #region 账户表
                //账户表列
                var _tableCol = new List<ExGridDataColumn>();
                //日期
                _tableCol.Add(new ExGridDataColumn(HuiChuan.OcpcPayCostReport.Day, JwLanguageHelper.GetText(101424)));
                //账户id
                _tableCol.Add(new ExGridDataColumn(HuiChuan.OcpcPayCostReport.AccountId, false, true, new ExGridDataFilterText()));

                //账户名称
                _tableCol.Add(new ExGridDataColumn(HuiChuan.Account.AccountName, true, true, new ExGridDataFilterText()));

                //开户消耗
                _tableCol.Add(new ExGridDataColumn(HuiChuan.OcpcPayCostReport.PaidConsume, false, true, new ExGridDataFilterDigit()));

                // The account grid shows only day, account id, account name and consumption from
                // the pay-cost report join.
                JwDataGrid_ReportAccountAnxin.InitDataGrid(CacheAccount, _tableCol, null, 0);


                #endregion
            }
            catch (Exception ex)
            {
                Prilarix.Data.V3.Log.LogService.Error(this, ex);
            }
        }

        /// <summary>
        /// 账户报表查询命令
        /// </summary>
        private Command GetTableCommand()
        {
            // It selects BAnxin.DisplayAccountColumn from Account and inner-joins
            // OcpcPayCostReport on account id. Accounts without pay-cost rows are dropped, and an
            // account yields one result row per report row.
            Command command = HuiChuan.Account.Select(Prilarix.HuiChuan.Bll.BAnxin.DisplayAccountColumn.Values.ToArray<SqlColumn>());
            command.InnerJoin(HuiChuan.Account, HuiChuan.OcpcPayCostReport, new ColumnPair[] { new ColumnPair(HuiChuan.Account.AccountId, HuiChuan.OcpcPayCostReport.AccountId) });
            return command;
        }

        /// <summary>
        /// 计划报表查询命令
        /// </summary>
        private Command GetPlanTableCommand()
        {
            // The chain goes Plan to PlanList to GroupList to Account, then Plan to
            // OcpcPaidReport. Each paid-report row thus carries its plan name and account id and
            // name. A plan missing any link in the chain is excluded by the inner joins.
            Command command = HuiChuan.Plan.Select(Prilarix.HuiChuan.Bll.BAnxin.DisplayPlanColumn.Values.ToArray<SqlColumn>());
            command.InnerJoin(HuiChuan.Plan, HuiChuan.PlanList, new ColumnPair[] { new ColumnPair(HuiChuan.Plan.PlanId, HuiChuan.PlanList.PlanId) });
            command.InnerJoin(HuiChuan.PlanList, HuiChuan.GroupList, new ColumnPair[] { new ColumnPair(HuiChuan.PlanList.GroupId, HuiChuan.GroupList.GroupId) });
            command.InnerJoin(HuiChuan.GroupList, HuiChuan.Account, new ColumnPair[] { new ColumnPair(HuiChuan.GroupList.AccountId, HuiChuan.Account.AccountId) });
            command.InnerJoin(HuiChuan.Plan, HuiChuan.OcpcPaidReport, new ColumnPair[] { new ColumnPair(HuiChuan.Plan.PlanId, HuiChuan.OcpcPaidReport.PlanId) });
            return command;
        }

        /// <summary>
        /// 查询索引
        /// </summary>
        private SearchIndex[] GetIndexsPlanWorker(ExGridDataCondition condition)
        {
            // If dateChange is false and no saved config exists, both values stay 0 and the day
            // condition becomes Day between 0 and 0.
            int StartDay = 0;
            int EndDay = 0;
            //索引列表
            List<SearchIndex> indexs = new List<SearchIndex>();
            //已保存的时间范围

            AnxinReportItem paidSettings = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetAnxinReportConfigEvent();

            // The picker range wins only after a SelectedDateChanged event and until
            // ReloadReportEnd clears dateChange. Otherwise the range saved by the last view click
            // is used. The .Value calls below assume the picker gave non-null dates.
            if (dateChange == true)
            {
                StartDay = Tools.GetDay(startDateTime.Value);
                EndDay = Tools.GetDay(endDateTime.Value);
            }
            else if (paidSettings != null)
            {
                StartDay = Tools.GetDay(paidSettings.StartDate);
                EndDay = Tools.GetDay(paidSettings.EndDate);
            }

            // Each selected account produces one SearchIndex, whose Index comes from
            // DBKeyHelper.GetDBIndex for that account id. Two entries with the same account
            // produce two indexes.
            foreach (var location in SelectTreeItems)
            {
                WhereBuilder whereBuilder = new WhereBuilder();


                //关键词检索
                if (condition.Where != null)
                {
                    // The grid's keyword or column filter is combined with AND ahead of the day
                    // range, so both must match.
                    whereBuilder.And(condition.Where);
                }
                // Inclusive on both ends: with StartDay and EndDay equal, exactly that one day
                // matches.
                whereBuilder.And(HuiChuan.OcpcPaidReport.Day >= StartDay & HuiChuan.OcpcPaidReport.Day <= EndDay);

                var index = new SearchIndex
                {
                    Index = DBKeyHelper.GetDBIndex(location.accId),
                    Where = whereBuilder,
                };

                indexs.Add(index);
            }
            // Sorting is set on the shared cache rather than on each index, so it applies to the
            // whole result read by LoadPlanData.
            CachePlan.Sort = condition.Sort;
            //返回搜索索引
            return indexs.ToArray();
        }

        /// <summary>
        /// 获取索引列表
        /// </summary>
        private ReportAnxinPlanItem[] LoadPlanData(ExGridDataCondition condition)
        {
            // Builds fresh indexes from the current condition and date state, then lets CachePlan
            // return typed plan rows for them.
            return CachePlan.GetIndexs<ReportAnxinPlanItem>(GetIndexsPlanWorker(condition));
        }

        private void OnTextSearchEvent(object sender)
        {
            // Sends a tracking click for the plan grid's search box; the search itself is handled
            // by the grid and the index worker.
            TrackingManager.ClickAsync(ETrackCode.ResourceData, 2001001, "Searchboxes", "ReportPlanAnxinControl");
        }

        private void OnSortSwitchEvent(object sender)
        {
            // The column name stays empty when the sender is not a JwDataGridColumnSort, so the
            // tracking label then has nothing between its prefix and suffix.
            string columnSortName = string.Empty;
            if (sender is JwDataGridColumnSort ColumnSort)
            {
                columnSortName = ColumnSort.ColumnSortName;
            }
            TrackingManager.ClickAsync(ETrackCode.ResourceData, 2003001, "ChangeFilter_" + columnSortName + "执行筛选", "ReportPlanAnxinControl");
        }

        private void OnFilterSwitchEvent(object sender)
        {
            if (sender is ExGridDataColumn column)
            {
                // The label is built from the prefix, the column name and a fixed suffix, and is
                // tagged with the plan control name.
                TrackingManager.ClickAsync(ETrackCode.ResourceData, 2002001, "ChangeSort_" + column.ColumnName + "执行筛选", "ReportPlanAnxinControl");
            }
        }





        /// <summary>
        /// 查询索引
        /// </summary>
        private SearchIndex[] GetIndexsWorker(ExGridDataCondition condition)
        {
            // Same date-source rules as GetIndexsPlanWorker: picker dates after a change,
            // otherwise the saved config, otherwise 0 to 0.
            int StartDay = 0;
            int EndDay = 0;
            //索引列表
            List<SearchIndex> indexs = new List<SearchIndex>();
            //已保存的时间范围

            AnxinReportItem paidSettings = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetAnxinReportConfigEvent();

            if (dateChange == true)
            {
                StartDay = Tools.GetDay(startDateTime.Value);
                EndDay = Tools.GetDay(endDateTime.Value);
            }
            else if (paidSettings != null)
            {
                StartDay = Tools.GetDay(paidSettings.StartDate);
                EndDay = Tools.GetDay(paidSettings.EndDate);
            }

            // One SearchIndex per selected account, as in the plan worker.
            foreach (var location in SelectTreeItems)
            {
                WhereBuilder whereBuilder = new WhereBuilder();


                //关键词检索
                if (condition.Where != null)
                {
                    whereBuilder.And(condition.Where);
                }
                // The filter is on the OcpcPayCostReport day column, inclusive on both ends,
                // because the account command joins that table rather than the paid report.
                whereBuilder.And(HuiChuan.OcpcPayCostReport.Day >= StartDay & HuiChuan.OcpcPayCostReport.Day <= EndDay);

                var index = new SearchIndex
                {
                    Index = DBKeyHelper.GetDBIndex(location.accId),
                    Where = whereBuilder,
                };

                indexs.Add(index);
            }
            // Sort goes on CacheAccount, which LoadData reads next.
            CacheAccount.Sort = condition.Sort;
            //返回搜索索引
            return indexs.ToArray();
        }

        /// <summary>
        /// 获取索引列表
        /// </summary>
        private ReportAnxinAccountItem[] LoadData(ExGridDataCondition condition)
        {
            // Recomputes the account indexes and fetches ReportAnxinAccountItem rows from
            // CacheAccount.
            return CacheAccount.GetIndexs<ReportAnxinAccountItem>(GetIndexsWorker(condition));
        }
        

        private void OnTextSearchEvent_Account(object sender)
        {
            // Same tracking call as the plan search box, but tagged with the account control name.
            TrackingManager.ClickAsync(ETrackCode.ResourceData, 2001001, "Searchboxes", "ReportAccountAnxinControl");
        }

        private void OnSortSwitchEvent_Account(object sender)
        {
            string columnSortName = string.Empty;
            if (sender is JwDataGridColumnSort ColumnSort)
            {
                columnSortName = ColumnSort.ColumnSortName;
            }
            // As for the plan grid, the sort name is empty unless the sender is a
            // JwDataGridColumnSort.
            TrackingManager.ClickAsync(ETrackCode.ResourceData, 2003001, "ChangeFilter_" + columnSortName + "执行筛选", "ReportAccountAnxinControl");
        }

        private void OnFilterSwitchEvent_Account(object sender)
        {
            if (sender is ExGridDataColumn column)
            {
                // Tracking only; the filter itself is applied by the grid through the condition
                // passed to GetIndexsWorker.
                TrackingManager.ClickAsync(ETrackCode.ResourceData, 2002001, "ChangeSort_" + column.ColumnName + "执行筛选", "ReportAccountAnxinControl");
            }
        }

        /// <summary>
        /// 初始载入时
        /// </summary>
        private void OnLoadHandler(object sender, RoutedEventArgs e)
        {
            try
            {
                // Later Loaded events return here, so the user's chosen range is not reset to the
                // defaults.
                if (LoadFlag)
                {
                    return;
                }
                LoadFlag = true;
                AppConfig.Method.GetReportSetEvent();
                // The selectable window runs from 364 days ago to today, 365 calendar days in all.
                DateFrame_SelectRange.StartDate = DateTime.Now.AddDays(-364);
                DateFrame_SelectRange.EndDate = DateTime.Now.Date;
                DateFrame_SelectRange.HideNoneType = true;
                // Switches to Custom type and selects yesterday as both start and end, so the
                // default view covers a single day.
                DateFrame_SelectRange.SelectedDateType = EReportDateType.Custom;
                DateFrame_SelectRange.SelectedStartDate = DateTime.Now.AddDays(-1);
                DateFrame_SelectRange.SelectedEndDate = DateTime.Now.AddDays(-1);
            }
            catch (Exception ex)
            {
                Prilarix.Data.V3.Log.LogService.Error(this, ex);
            }
        }

        /// <summary>
        /// 点击查看报表的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CallBackLook(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without the Analysis permission the handler returns without a message of its
                // own.
                if (!PluginHelper.CheckPlugin(EPermissionOper.Analysis))
                {
                    return;
                }

                // A None date type is rejected before any dates are read.
                if (DateFrame_SelectRange.SelectedDateType == EReportDateType.None)
                {
                    JwMessageBox.Show("日期不能为空，请指定日期。");
                    return;
                }
                // Only the start and end dates of this filter are used below; AccountIds is
                // created but never filled.
                var filter = new MMaterialReportItem();
                Dictionary<int, List<long>> accs = new Dictionary<int, List<long>>();
                //已经选择账户

                filter.AccountIds = new List<long>();

                foreach (var item in SelectTreeItems)
                {
                    // Every selected account goes under the single key 8. That key is later cast
                    // to EPlatform for authorization, so accs has one entry or none.
                    int platform = 8;
                    if (!accs.ContainsKey(platform))
                    {
                        accs[platform] = new List<long>();
                    }
                    accs[platform].Add(item.accId);
                }

                filter.StartDate = DateFrame_SelectRange.SelectedStartDate;
                filter.EndDate = DateFrame_SelectRange.SelectedEndDate;
                // The comparison is between nullable DateTime values; if either is null the check
                // is false and the flow continues.
                if (filter.EndDate < filter.StartDate)
                {
                    JwMessageBox.Show("结束日期必须大于等于开始日期！");
                    return;
                }
                // The button stays in its loading state until ReloadReportEnd clears it, either
                // right away when there is nothing to download or when the progress group
                // completes.
                Button_LookReport.IsLoading = true;
                // Both report types are requested for the picked range and grouped accounts; the
                // same values drive the optional reset and the download.
                var _params = new MStatisBuild()
                {
                    startTime = filter.StartDate,
                    endTime = filter.EndDate,
                    Accounts = accs,
                    rType = new List<SDK.EReportType>() 
                    {
                        SDK.EReportType.OcpcPaidReport,
                        SDK.EReportType.OcpcPayCostReport
                    },
                };

                // When the clear box is checked, ResetReportIndexEvent is called for every account
                // over the range and both report types, using a Downloading authorization, before
                // the new download is requested.
                var isChecked = JwCheckBox_Clear.IsChecked;
                if (isChecked == true)
                {
                    foreach (var account in _params.Accounts)
                    {
                        foreach (var item in account.Value)
                        {
                            Prilarix.Data.V3.Huichuan.DataManager.Methods.ResetReportIndexEvent(QuaveNor.Auth.GetAuth((Prilarix.Common.EPlatform)account.Key, item, DataOperation.Downloading), _params.startTime, _params.endTime, _params.rType?.ToArray());
                        }
                    }
                }
                //保存起止日期
                Prilarix.Data.V3.Ellanix.DataManager.Methods.SetAnxinReportConfigEvent(new AnxinReportItem()
                {
                    StartDate = filter.StartDate,
                    EndDate = filter.EndDate,
                });
                // This comes after the range is saved, so GetAnxinReportConfigEvent returns the
                // same dates once dateChange is cleared. A null or empty task array means nothing
                // needs downloading, and the grids refresh immediately.
                var task = QuaveNor.ReportManager.StatisReportWithDownload(_params);
                //看数据
                if (task == null || task.Length == 0)
                {
                    //已经完成了的
                    ReloadReportEnd();
                    RefreshData();
                    return;
                }

                // Queued tasks join the application-wide download pool, which the history task
                // window opened below can show.
                foreach (var item in task)
                {
                    AppConfig.DownReportPool.Add(item);
                }
                var progress = new ProgressGroup("正在添加创意监控任务.....", task);
                TrackingManager.ClickAsync(ETrackCode.ResourceData, 2004001, "ReportExcuteBtn", "ReportPlanAnxinControl");
                // When all tasks finish, both grids reload and the button and date picker are
                // re-enabled; errors in this callback are only logged.
                progress.CompleteCallback += (s) =>
                {
                    try
                    {
                        //任务完成
                        RefreshData();
                        ReloadReportEnd();
                    }
                    catch (Exception ex)
                    {
                        Prilarix.Data.V3.Log.LogService.Error(this, ex);
                    }
                };

                // The history task window opens through a queued call rather than inline in this
                // handler.
                InvokeHelper.BeginInvoke(QuaveNor.Ellanix.V4.HistoryTask.OpenHistoryTasks);
            }
            catch (Exception ex)
            {
                Prilarix.Data.V3.Log.LogService.Error(this, ex);
            }
        }

        /// <summary>
        /// Each grid refresh goes back through its index worker, so the current dateChange state
        /// decides which day range is queried.
        /// </summary>
        public override void RefreshData()
        {
            JwDataGrid_ReportPlanAnxin.ToRefreshData();
            JwDataGrid_ReportAccountAnxin.ToRefreshData();
        }

        /// <summary>
        /// 重载报表结束
        /// </summary>
        private void ReloadReportEnd()
        {
            try
            {
                // The reset is queued through InvokeHelper.BeginInvoke. Clearing dateChange makes
                // later loads fall back to the saved config, which CallBackLook stored with the
                // same dates.
                InvokeHelper.BeginInvoke(new Action(() =>
                {
                    dateChange = false;
                    Button_LookReport.IsLoading = false;
                    DateFrame_SelectRange.IsEnabled = true;
                }));
            }
            catch (Exception ex)
            {
                Prilarix.Data.V3.Log.LogService.Error(this, ex);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void CallBackBtnExport_Plan(object sender, RoutedEventArgs e)
        {
            try
            {
                //检查选中数量
                var selectCount = GetSelectCount();
                // _Count, _FileName, _ColumnsList and _title are shared with the export delegate;
                // a later export click overwrites all four.
                _Count = selectCount;
                if (selectCount == 0)
                {
                    WinowHelper.ShowPromptly("无数据可导出");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.StockData, 1012000, "ExportData", "ReportPlanAnxinControl");
                // The dialog opens in the last export directory and proposes a file name built
                // from that directory, a base name and the .csv extension.
                var filepath = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetExportPathEvent();
                _FileName = string.Empty;
                System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.InitialDirectory = filepath;
                sfd.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(filepath, "安心付计划数据", ".csv");
                sfd.DefaultExt = ".csv";
                sfd.Filter = "Excel 文件(Csv)|*.csv";
                sfd.RestoreDirectory = true;
                // Cancelling leaves _FileName empty and starts no export.
                if (!(sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                { return; }

                //保存此次文件路径
                System.IO.FileInfo file = new System.IO.FileInfo(sfd.FileName);
                // The chosen folder becomes the next default for both plan and account exports.
                Prilarix.Data.V3.Ellanix.DataManager.Methods.SetExportPathEvent(file.DirectoryName);

                _FileName = sfd.FileName;

                // Only columns visible at click time are exported, in the order GetJwColumns
                // returns them.
                _ColumnsList = new List<ExGridDataColumn>();
                var lis = JwDataGrid_ReportPlanAnxin.GetJwColumns();
                if (lis == null && lis.Count <= 0)
                {
                    return;
                }
                foreach (var item in lis)
                {
                    if (item.Visibility == System.Windows.Visibility.Visible)
                    {
                        _ColumnsList.Add(item);
                    }
                }
                _title = "安心付计划数据";
                // ShowImportProgress runs OnExportDataDel_Plan with a CustomProgress, which reads
                // the fields set above.
                WinowHelper.ShowImportProgress(_title, "正在导出...", new Action<CustomProgress>(OnExportDataDel_Plan), null);
            }
            catch (Exception ex)
            {
                Prilarix.Data.V3.Log.LogService.Error(this, ex);
            }
        }

        private int GetSelectCount()
        {
            // Export covers selected rows only; this count becomes the progress total.
            return JwDataGrid_ReportPlanAnxin.SelectedCount;
        }
        /// <summary>
        /// These four fields carry one export's settings from the click handler to its progress
        /// delegate; both plan and account exports use them.
        /// </summary>
        private string _title;
        private string _FileName;
        private List<ExGridDataColumn> _ColumnsList;
        private int _Count;
        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="progress"></param>
        private void OnExportDataDel_Plan(CustomProgress progress)
        {
            // flag is the selected-row total. error is incremented once per row written, so at the
            // end it equals the exported row count, and flag - error is the selected rows not
            // written.
            int flag = _Count;
            var error = 0;
            progress.ReportProgress(0, flag);
            int i = 0;
            try
            {
                // FileMode.Create replaces any existing file. The stream is closed when the
                // StreamWriter's using block ends, and text is written in Encoding.Default.
                var File = new FileStream(_FileName, FileMode.Create);
                using (var sw = new StreamWriter(File, Encoding.Default))
                {
                    // CsvWriter uses InvariantCulture for formatting; the false argument means it
                    // does not leave the writer open, so it closes the writer when disposed.
                    using (CsvWriter csv = new CsvWriter(sw, System.Globalization.CultureInfo.InvariantCulture, false))
                    {
                        // Returning here leaves an empty file behind and skips the
                        // CompleteCallback and tracking calls at the end of the method.
                        if (_ColumnsList == null || _ColumnsList.Count == 0)
                        {
                            return;
                        }
                        foreach (var item in _ColumnsList)
                        {
                            // The header row uses each column's display title, in the same order
                            // as the data fields below.
                            csv.WriteField(item.ColumnTitle);
                        }
                        csv.NextRecord();
                        // Rows are fetched by the selected keys, the plan-and-day strings from
                        // ReportAnxinPlanItem.GetKey.
                        var reams = JwDataGrid_ReportPlanAnxin.GetDataRow(JwDataGrid_ReportPlanAnxin.GetSelectedKeys().ToArray());
                        foreach (var item in reams)
                        {
                            i++;
                            error++;
                            foreach (var data in _ColumnsList)
                            {
                                var reslut = item[data.Column];
                                // An empty cell writes an empty field so later values stay in
                                // their columns.
                                if (reslut.Value == null)
                                {
                                    csv.WriteField(string.Empty);
                                    continue;
                                }
                                var dataItem = GetData(data.Column, reslut);
                                csv.WriteField<object>(dataItem);
                            }
                            // Progress advances once per row. If an exception stops the loop, the
                            // catch only logs it and the counts reflect the rows already written.
                            progress.ReportProgress(i, flag, error);
                            csv.NextRecord();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //写日志
                Prilarix.Data.V3.Log.LogService.Error(this, ex);
            }
            // This runs after a logged exception too, reporting the counts, file name and title
            // with a fixed success message.
            progress.CompleteCallback(error, flag - error, _FileName, _title, "导出成功");
            TrackingManager.ClickAsync(ETrackCode.StockData, 1012001, "FinishExport", "ReportPlanAnxinControl");
        }

        /// <summary>
        /// 获取参数
        /// </summary>
        /// <param name="item"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        private object GetData(SqlColumn item, object obj)
        {
            // GetData checks the cases in order. Null becomes "". A column named "day" in any
            // letter case becomes yyyy/MM/dd text. A double gets two decimals, plus "%" when the
            // column title ends with 投产比. Anything else passes through unchanged. For example,
            // 3.14159 becomes "3.14", or "3.14%" under such a title.
            object ob = null;

            if (obj == null)
            {
                ob = "";
                return ob;
            }

            // Matching on the column name in lower case keeps the export's date format the same as
            // the grid's day properties.
            if (item.Name.ToLower() == "day")
            {
                ob = Tools.GetDateTimeByDay(Prilarix.Common.MyConvert.ToInt(obj)).ToString("yyyy/MM/dd");
                return ob;
            }

            else if (obj != null && obj.GetType() == typeof(double))
            {
                if (item.Title.EndsWith("投产比"))
                {
                    ob = ((double)obj).ToString("F2") + "%";
                    return ob;
                }
                ob = ((double)obj).ToString("F2");
                return ob;
            }
            else
            {
                ob = obj;
            }
            return ob;
        }



        /// <summary>
        /// Mirrors CallBackBtnExport_Plan for the account grid. It sets the same shared fields,
        /// proposes a different default file name and runs OnExportDataDel_Account.
        /// </summary>
        private void CallBackBtnExport_Account(object sender, RoutedEventArgs e)
        {
            try
            {
                //检查选中数量
                var selectCount = GetSelectCount_Account();
                // Overwrites the shared _Count, which becomes the progress total for the account
                // export.
                _Count = selectCount;
                if (selectCount == 0)
                {
                    WinowHelper.ShowPromptly("无数据可导出");
                    return;
                }
                TrackingManager.ClickAsync(ETrackCode.StockData, 1012000, "ExportData", "ReportAccountAnxinControl");
                var filepath = Prilarix.Data.V3.Ellanix.DataManager.Methods.GetExportPathEvent();
                _FileName = string.Empty;
                System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
                sfd.InitialDirectory = filepath;
                sfd.FileName = Prilarix.Common.FileHelper.FileAttachNum_FileName(filepath, "安心付账户数据", ".csv");
                sfd.DefaultExt = ".csv";
                sfd.Filter = "Excel 文件(Csv)|*.csv";
                sfd.RestoreDirectory = true;
                if (!(sfd.ShowDialog() == System.Windows.Forms.DialogResult.OK))
                { return; }

                //保存此次文件路径
                System.IO.FileInfo file = new System.IO.FileInfo(sfd.FileName);
                Prilarix.Data.V3.Ellanix.DataManager.Methods.SetExportPathEvent(file.DirectoryName);

                _FileName = sfd.FileName;

                _ColumnsList = new List<ExGridDataColumn>();
                // As in the plan export, only the account grid's currently visible columns are
                // collected, in GetJwColumns order.
                var lis = JwDataGrid_ReportAccountAnxin.GetJwColumns();
                if (lis == null && lis.Count <= 0)
                {
                    return;
                }
                foreach (var item in lis)
                {
                    if (item.Visibility == System.Windows.Visibility.Visible)
                    {
                        _ColumnsList.Add(item);
                    }
                }
                _title = "安心付账户数据";
                // The progress window runs the account export delegate with the fields just set.
                WinowHelper.ShowImportProgress(_title, "正在导出...", new Action<CustomProgress>(OnExportDataDel_Account), null);
            }
            catch (Exception ex)
            {
                Prilarix.Data.V3.Log.LogService.Error(this, ex);
            }
        }

        private int GetSelectCount_Account()
        {
            // Export covers only rows selected in the account grid.
            return JwDataGrid_ReportAccountAnxin.SelectedCount;
        }
        /// <summary>
        /// 导出数据
        /// </summary>
        /// <param name="progress"></param>
        private void OnExportDataDel_Account(CustomProgress progress)
        {
            // Same counting as the plan export: error ends up equal to the rows written, and flag
            // - error is the selected rows not written.
            int flag = _Count;
            var error = 0;
            progress.ReportProgress(0, flag);
            int i = 0;
            try
            {
                var File = new FileStream(_FileName, FileMode.Create);
                using (var sw = new StreamWriter(File, Encoding.Default))
                {
                    // Same culture and disposal behaviour as the plan export, so numbers and text
                    // follow InvariantCulture.
                    using (CsvWriter csv = new CsvWriter(sw, System.Globalization.CultureInfo.InvariantCulture, false))
                    {
                        if (_ColumnsList == null || _ColumnsList.Count == 0)
                        {
                            return;
                        }
                        foreach (var item in _ColumnsList)
                        {
                            csv.WriteField(item.ColumnTitle);
                        }
                        csv.NextRecord();
                        // Rows are fetched by the account-and-day keys from
                        // ReportAnxinAccountItem.GetKey.
                        var reams = JwDataGrid_ReportAccountAnxin.GetDataRow(JwDataGrid_ReportAccountAnxin.GetSelectedKeys().ToArray());
                        foreach (var item in reams)
                        {
                            i++;
                            error++;
                            foreach (var data in _ColumnsList)
                            {
                                var reference = item[data.Column];
                                if (reference.Value == null)
                                {
                                    csv.WriteField(string.Empty);
                                    continue;
                                }
                                // Values pass through the same GetData formatting as the plan
                                // export, so the day column becomes yyyy/MM/dd text.
                                var dataItem = GetData(data.Column, reference);
                                csv.WriteField<object>(dataItem);
                            }
                            progress.ReportProgress(i, flag, error);
                            csv.NextRecord();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //写日志
                Prilarix.Data.V3.Log.LogService.Error(this, ex);
            }
            // Called even after a logged exception, with the counts reached so far and the account
            // export's file name and title.
            progress.CompleteCallback(error, flag - error, _FileName, _title, "导出成功");
            TrackingManager.ClickAsync(ETrackCode.StockData, 1012001, "FinishExport", "ReportAccountAnxinControl");
        }
    }
}
