/*
 * Builds a summary table of live-room report metrics by aggregating a TableLiveRoomReport source
 * over a day range and writing the result into this table's own columns. InitializeAttribute has
 * to run first so the column properties exist. OnSelect then asks GetDate whether a rebuild is
 * needed, composes a grouped sum subquery over the source, and wraps it in an outer query that
 * recomputes averages and percentage rates from those sums. It replaces this table's rows with one
 * delete plus an insert-from-select. The refresh key stored per database index in m_Keys is built
 * from the source's timestamps and SelectDate, so repeat calls with unchanged inputs return early
 * without touching the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prilarix.Data.V3.Toutiao
{
    /// <summary>
    /// Holds one Column per metric: the count and amount columns receive group sums of the
    /// same-named source columns, while the average and rate columns receive values that OnSelect
    /// derives from those sums.
    /// </summary>
    public class TableLiveRoomReportStatis : Table
    {
        ///<summary>
        /// 日期信息 只用于查询
        /// </summary>
        public class MDateInfo
        {
            /// <summary>
            /// Takes part in the refresh key through ToString, but OnSelect's row filter does not
            /// use it, so here it only decides whether a stored result can be reused.
            /// </summary>
            public int Device { get; set; }
            /// <summary>
            /// 本次开始时间;
            /// </summary>
            public int DayStart { get; set; }
            /// <summary>
            /// 本次结束时间;
            /// </summary>
            public int DayEnd { get; set; }
            /// <summary>
            /// 上次开始时间;
            /// </summary>
            public int DayLastStart { get; set; }
            /// <summary>
            /// 上次结束时间;
            /// </summary>
            public int DayLastEnd { get; set; }
            /// <summary>
            /// 获取关键字;
            /// </summary>
            /// <returns></returns>
            public override string ToString()
            {
                // Joins the five fields with underscores, previous range first, e.g. DayLastStart
                // 1, DayLastEnd 7, DayStart 8, DayEnd 14, Device 2 give "1_7_8_14_2"; because
                // every field is included, changing any of them, even the previous range that
                // OnSelect never filters on, yields a new key and forces a rebuild.
                return this.DayLastStart.ToString() + "_"+this.DayLastEnd.ToString()+"_"+this.DayStart+"_"+this.DayEnd+"_"+this.Device;
            }
        }
        /// <summary>
        /// Range and device for the next rebuild; while it is null GetDate reports Completed and
        /// OnSelect runs no query, and when set its DayStart and DayEnd bound the source's Day
        /// column through Between.
        /// </summary>
        protected MDateInfo SelectDate { get; set; }
        protected string UpdateKey;
        /// <summary>
        /// Last refresh key per database index, keyed by DBIndex.ToString(); an entry is written
        /// only after the delete and insert have executed, so a run that throws leaves the old key
        /// in place and the next call retries the rebuild.
        /// </summary>
        readonly Dictionary<string, string> m_Keys = new Dictionary<string, string>();

        /// <summary>
        /// Chains to the public constructor with a null name, an empty title and an empty dbKeys
        /// array.
        /// </summary>
        protected TableLiveRoomReportStatis() : this(null, string.Empty) { }
        /// <summary>
        /// Forwards name, title and keys to Table without creating any metric columns, so the
        /// column properties stay null until InitializeAttribute is called.
        /// </summary>
        public TableLiveRoomReportStatis(string name, string title, params DBKey[] dbKeys)
            : base(name, title, dbKeys)
        {
        }

        /// <summary>
        /// Creates every metric column on this table through base.Create, reusing the column name
        /// as its title; each column is Int32 or Decimal, and the Decimal ones pass 7 and false as
        /// extra arguments to Create. The names must match the aliases OnSelect gives the outer
        /// query, because the insert targets these columns while the values come from aliased
        /// select columns.
        /// </summary>
        protected void InitializeAttribute()
        {
            this.LiveWatchCount = base.Create("LiveWatchCount", "LiveWatchCount", DataType.Int32);
            this.LiveWatchUcount = base.Create("LiveWatchUcount", "LiveWatchUcount", DataType.Int32);
            this.LiveWatchDuration = base.Create("LiveWatchDuration", "LiveWatchDuration", DataType.Decimal, 7, false);
            this.PayOrderGmv = base.Create("PayOrderGmv", "PayOrderGmv", DataType.Decimal, 7, false);
            this.LiveCount = base.Create("LiveCount", "LiveCount", DataType.Int32);
            // This average and the next two decimal averages are not summed from the source;
            // OnSelect derives them from the group totals.
            this.LiveAvgWatchCount = base.Create("LiveAvgWatchCount", "LiveAvgWatchCount", DataType.Int32);
            this.LiveAvgWatchDuration = base.Create("LiveAvgWatchDuration", "LiveAvgWatchDuration", DataType.Decimal, 7, false);
            this.LivePayAvgOrderGmv = base.Create("LivePayAvgOrderGmv", "LivePayAvgOrderGmv", DataType.Decimal, 7, false);
            this.LiveDuration60sCount = base.Create("LiveDuration60sCount", "LiveDuration60sCount", DataType.Int32);
            this.LiveDuration60sUcount = base.Create("LiveDuration60sUcount", "LiveDuration60sUcount", DataType.Int32);
            this.LiveOnlineUcount = base.Create("LiveOnlineUcount", "LiveOnlineUcount", DataType.Int32);
            this.ClickProductCount = base.Create("ClickProductCount", "ClickProductCount", DataType.Int32);
            this.ClickProductUcount = base.Create("ClickProductUcount", "ClickProductUcount", DataType.Int32);
            this.LiveOrdersCount = base.Create("LiveOrdersCount", "LiveOrdersCount", DataType.Int32);
            this.OrderUcount = base.Create("OrderUcount", "OrderUcount", DataType.Int32);
            this.PayOrderCount = base.Create("PayOrderCount", "PayOrderCount", DataType.Int32);
            this.PayOrderUcount = base.Create("PayOrderUcount", "PayOrderUcount", DataType.Int32);
            // Filled as PayOrderCount × 100 / ClickProductUcount, the formula in its summary
            // scaled to a percentage.
            this.OrderConvertRate = base.Create("OrderConvertRate", "OrderConvertRate", DataType.Decimal, 7, false);
            // Unlike the averages, this column receives the plain sum of the source column over
            // the group.
            this.PerCustomerTransaction = base.Create("PerCustomerTransaction", "PerCustomerTransaction", DataType.Decimal, 7, false);
            this.LiveFollowCount = base.Create("LiveFollowCount", "LiveFollowCount", DataType.Int32);
            this.LiveFansCount = base.Create("LiveFansCount", "LiveFansCount", DataType.Int32);
            this.LiveCommentCount = base.Create("LiveCommentCount", "LiveCommentCount", DataType.Int32);
            this.LiveShareCount = base.Create("LiveShareCount", "LiveShareCount", DataType.Int32);
            this.LiveGiftCount = base.Create("LiveGiftCount", "LiveGiftCount", DataType.Int32);
            this.LiveGiftMoney = base.Create("LiveGiftMoney", "LiveGiftMoney", DataType.Int32);
            this.ClickCartCount = base.Create("ClickCartCount", "ClickCartCount", DataType.Int32);
            // The eight funnel rates that follow are filled in OnSelect as a later stage's total ×
            // 100 over an earlier stage's total, so they hold percentages rather than fractions.
            this.LiveDuration60sCountToLiveWatchCountRate = base.Create("LiveDuration60sCountToLiveWatchCountRate", "LiveDuration60sCountToLiveWatchCountRate", DataType.Decimal, 7, false);
            this.ClickProductCountToLiveDuration60sCountRate = base.Create("ClickProductCountToLiveDuration60sCountRate", "ClickProductCountToLiveDuration60sCountRate", DataType.Decimal, 7, false);
            this.LiveOrdersCountToClickProductCountRate = base.Create("LiveOrdersCountToClickProductCountRate", "LiveOrdersCountToClickProductCountRate", DataType.Decimal, 7, false);
            this.PayOrderCountToLiveOrdersCountRate = base.Create("PayOrderCountToLiveOrdersCountRate", "PayOrderCountToLiveOrdersCountRate", DataType.Decimal, 7, false);
            this.LiveDuration60sUcountToLiveWatchUcountRate = base.Create("LiveDuration60sUcountToLiveWatchUcountRate", "LiveDuration60sUcountToLiveWatchUcountRate", DataType.Decimal, 7, false);
            this.ClickProductUcountToLiveDuration60sUcountRate = base.Create("ClickProductUcountToLiveDuration60sUcountRate", "ClickProductUcountToLiveDuration60sUcountRate", DataType.Decimal, 7, false);
            this.OrderUcountToClickProductUcountRate = base.Create("OrderUcountToClickProductUcountRate", "OrderUcountToClickProductUcountRate", DataType.Decimal, 7, false);
            this.PayOrderUcountToOrderUcountRate = base.Create("PayOrderUcountToOrderUcountRate", "PayOrderUcountToOrderUcountRate", DataType.Decimal, 7, false);
            this.LiveCardIconComponentClickCount = base.Create("LiveCardIconComponentClickCount", "LiveCardIconComponentClickCount", DataType.Int32);
            this.LiveCardIconComponentShowCount = base.Create("LiveCardIconComponentShowCount", "LiveCardIconComponentShowCount", DataType.Int32);
            // Filled with LiveCardIconComponentClickCount × 100 / LiveCardIconComponentShowCount
            // from the group totals.
            this.LiveComponentCtr = base.Create("LiveComponentCtr", "LiveComponentCtr", DataType.Decimal, 7, false);
            this.LiveAppDownloadStartCount = base.Create("LiveAppDownloadStartCount", "LiveAppDownloadStartCount", DataType.Int32);
            this.LiveAppDownloadFinishCount = base.Create("LiveAppDownloadFinishCount", "LiveAppDownloadFinishCount", DataType.Int32);
            this.LiveAppInstallFinishCount = base.Create("LiveAppInstallFinishCount", "LiveAppInstallFinishCount", DataType.Int32);
            this.LiveAppActiveCount = base.Create("LiveAppActiveCount", "LiveAppActiveCount", DataType.Int32);
            this.LiveAppActiveRegisterCount = base.Create("LiveAppActiveRegisterCount", "LiveAppActiveRegisterCount", DataType.Int32);
            this.LiveAppGamePayCount = base.Create("LiveAppGamePayCount", "LiveAppGamePayCount", DataType.Int32);
            this.LiveAppActivePayCount = base.Create("LiveAppActivePayCount", "LiveAppActivePayCount", DataType.Int32);
            this.LiveAppAttributionNextDayOpenCount = base.Create("LiveAppAttributionNextDayOpenCount", "LiveAppAttributionNextDayOpenCount", DataType.Int32);
            // Filled with next-day opens × 100 / LiveAppActiveCount from the group totals.
            this.LiveAppAttributionNextDayOpenRate = base.Create("LiveAppAttributionNextDayOpenRate", "LiveAppAttributionNextDayOpenRate", DataType.Decimal, 7, false);
            this.LiveGroupbuyOrderCount = base.Create("LiveGroupbuyOrderCount", "LiveGroupbuyOrderCount", DataType.Int32);
            this.StatLiveGroupbuyOrderGmv = base.Create("StatLiveGroupbuyOrderGmv", "StatLiveGroupbuyOrderGmv", DataType.Decimal, 7, false);
            this.LiveFormSubmitCount = base.Create("LiveFormSubmitCount", "LiveFormSubmitCount", DataType.Int32);
        }

        /// <summary>
        /// Decides whether OnSelect has to rebuild the table for dbIndex and hands back the
        /// candidate key through key. Completed means there is no SelectDate, Initialized means the
        /// stored key for this index equals the new one, and Default means a rebuild is needed. The
        /// key combines the source table's inserted, updated and deleted timestamps for the index
        /// with SelectDate.ToString(), so a change in any of those timestamps or in SelectDate
        /// invalidates it.
        /// </summary>
        protected SelectState GetDate(TableLiveRoomReport table,DBIndex dbIndex, out string key)
        {
            // Assigned before the early return because an out parameter must be set on every path;
            // the Completed path leaves it empty.
            key = string.Empty;
            if (this.SelectDate == null)
            {
                // No range to query: OnSelect passes this state straight back and builds nothing.
                return SelectState.Completed;
            }
            // Example: timestamps 5, 9 and 0 with a SelectDate key of 1_7_8_14_2 give "5_9_0_*
            // 1_7_8_14_2".
            key = table.GetInsertedTimeStamp(dbIndex).ToString() +"_"
            + table.GetUpdatedTimeStamp(dbIndex).ToString() +"_"
            + table.GetDeletedTimeStamp(dbIndex).ToString() + "_* "

            + this.SelectDate.ToString();

            string value;
            // Only an existing entry equal to the new key counts as current; a missing entry, as
            // on the first call for an index, or a different stored key falls through to Default.
            if (this.m_Keys.TryGetValue(dbIndex.ToString(), out value) == true && value == key)
            {
                // The table already holds the result for this exact source state and range.
                return SelectState.Initialized;
            }
            return SelectState.Default;
        }
        /// <summary>
        /// Base behaviour does nothing with its arguments and reports Completed; derived types can
        /// override it.
        /// </summary>
        public virtual SelectState ExecuteSelect(int device, DateTime dtStartDate, DateTime dtEndDate, DBIndex dBIndex)
        {
            return SelectState.Completed;
        }
        /// <summary>
        /// Rebuilds this table for dbIndex from tableMain, grouped by groupColumns, and returns the
        /// resulting state, which is also stored in SelectState. Every group column appears in the
        /// inner query under its own name. Only group columns whose name also exists on this table
        /// are carried into the outer query and the insert. Unless GetDate yields Default, the
        /// method returns without running any command.
        /// </summary>
        public SelectState OnSelect(
            TableLiveRoomReport tableMain,
            SqlColumn[] groupColumns,
            DBIndex dbIndex)
        {
            // Receives the key computed by GetDate; it is written to m_Keys only at the end, after
            // both commands have run.
            string UpdateKey;
            this.SelectState = GetDate(tableMain, dbIndex, out UpdateKey);
            // Completed (no SelectDate) and Initialized (key unchanged) are returned as they are,
            // with no query built.
            if (this.SelectState != SelectState.Default)
            {
                return this.SelectState;
            }

            // Inner select list: each group column is aliased to its own name so the outer query
            // can reach it through tableRpt by that name.
            List<SqlColumn> selectColumns = new List<SqlColumn>();
            selectColumns.AddRange(
                 from c in groupColumns
                 select c.As(c.Name)
                 );
            // Every source column is summed over the group, including PerCustomerTransaction and
            // the unit-price column, except the per-live averages, which the outer query derives
            // from the totals. The aliases must match the names used for tableRpt lookups below
            // and the column names created in InitializeAttribute.
            selectColumns.Add(tableMain.LiveWatchCount.SUM().As("LiveWatchCount"));
            selectColumns.Add(tableMain.LiveWatchUcount.SUM().As("LiveWatchUcount"));
            selectColumns.Add(tableMain.LiveWatchDuration.SUM().As("LiveWatchDuration"));
            selectColumns.Add(tableMain.PayOrderGmv.SUM().As("PayOrderGmv"));
            selectColumns.Add(tableMain.LiveCount.SUM().As("LiveCount"));
            selectColumns.Add(tableMain.LiveDuration60sCount.SUM().As("LiveDuration60sCount"));
            selectColumns.Add(tableMain.LiveDuration60sUcount.SUM().As("LiveDuration60sUcount"));
            selectColumns.Add(tableMain.LiveOnlineUcount.SUM().As("LiveOnlineUcount"));
            selectColumns.Add(tableMain.ClickProductCount.SUM().As("ClickProductCount"));
            selectColumns.Add(tableMain.ClickProductUcount.SUM().As("ClickProductUcount"));
            selectColumns.Add(tableMain.LiveOrdersCount.SUM().As("LiveOrdersCount"));
            selectColumns.Add(tableMain.OrderUcount.SUM().As("OrderUcount"));
            selectColumns.Add(tableMain.PayOrderCount.SUM().As("PayOrderCount"));
            selectColumns.Add(tableMain.PayOrderUcount.SUM().As("PayOrderUcount"));
            selectColumns.Add(tableMain.PerCustomerTransaction.SUM().As("PerCustomerTransaction"));
            selectColumns.Add(tableMain.LiveFollowCount.SUM().As("LiveFollowCount"));
            selectColumns.Add(tableMain.LiveFansCount.SUM().As("LiveFansCount"));
            selectColumns.Add(tableMain.LiveCommentCount.SUM().As("LiveCommentCount"));
            selectColumns.Add(tableMain.LiveShareCount.SUM().As("LiveShareCount"));
            selectColumns.Add(tableMain.LiveGiftCount.SUM().As("LiveGiftCount"));
            selectColumns.Add(tableMain.LiveGiftMoney.SUM().As("LiveGiftMoney"));
            selectColumns.Add(tableMain.ClickCartCount.SUM().As("ClickCartCount"));
            selectColumns.Add(tableMain.LiveCardIconComponentClickCount.SUM().As("LiveCardIconComponentClickCount"));
            selectColumns.Add(tableMain.LiveCardIconComponentShowCount.SUM().As("LiveCardIconComponentShowCount"));
            selectColumns.Add(tableMain.LiveAppDownloadStartCount.SUM().As("LiveAppDownloadStartCount"));
            selectColumns.Add(tableMain.LiveAppDownloadFinishCount.SUM().As("LiveAppDownloadFinishCount"));
            selectColumns.Add(tableMain.LiveAppInstallFinishCount.SUM().As("LiveAppInstallFinishCount"));
            selectColumns.Add(tableMain.LiveAppActiveCount.SUM().As("LiveAppActiveCount"));
            selectColumns.Add(tableMain.LiveAppActiveRegisterCount.SUM().As("LiveAppActiveRegisterCount"));
            selectColumns.Add(tableMain.LiveAppGamePayCount.SUM().As("LiveAppGamePayCount"));
            selectColumns.Add(tableMain.LiveAppActivePayCount.SUM().As("LiveAppActivePayCount"));
            selectColumns.Add(tableMain.LiveAppAttributionNextDayOpenCount.SUM().As("LiveAppAttributionNextDayOpenCount"));
            selectColumns.Add(tableMain.LiveGroupbuyOrderCount.SUM().As("LiveGroupbuyOrderCount"));
            selectColumns.Add(tableMain.StatLiveGroupbuyOrderGmv.SUM().As("StatLiveGroupbuyOrderGmv"));
            selectColumns.Add(tableMain.LiveFormSubmitCount.SUM().As("LiveFormSubmitCount"));
            // Builds the inner SELECT on the source table from the aliased group columns and the
            // sums.
            Command command = tableMain.Select(selectColumns.ToArray());
            // Groups on the underlying Column of each group entry rather than the aliased form
            // used in the select list.
            command.Group = new GroupBy(groupColumns.Select(c => c.Column).ToArray());
            // Keeps source rows whose Day lies between SelectDate.DayStart and DayEnd; SelectDate
            // is non-null here because GetDate returned Default, and neither the previous range
            // nor Device enters this filter.
            command.WhereBuilder = tableMain.Day == new Between(SelectDate.DayStart, SelectDate.DayEnd);
            // Wraps the inner query as a derived table aliased rpt_cid; indexing tableRpt by name
            // yields that derived table's columns.
            var tableRpt = command.AsTable("rpt_cid");
            // Outer query reading from the derived table; its column list is assigned once it is
            // complete.
            var rpt_cid = Command.From(tableRpt);

            // Outer select list whose order must match the insert list built below column for
            // column, so anything added here has to be added at the same position there.
            List<SqlColumn> columns = new List<SqlColumn>();
            // this[c.Name] drops group columns that this table has no column for; the insert list
            // applies the same filter, which keeps both lists the same length and order.
            columns.AddRange(groupColumns
                .Select(c => this[c.Name])
                .Where(gc => !(gc is null))
                .Select(c => (SqlColumn)tableRpt[c.Name])
            );
            // Totals pass through unchanged from the inner sums.
            columns.Add(tableRpt["LiveWatchCount"]);
            columns.Add(tableRpt["LiveWatchUcount"]);
            columns.Add(tableRpt["LiveWatchDuration"]);
            columns.Add(tableRpt["PayOrderGmv"]);
            columns.Add(tableRpt["LiveCount"]);
            // Per-live and per-customer averages are recomputed from the group totals instead of
            // adding up the daily averages.
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["LiveWatchCount"]) / (SqlColumn)tableRpt["LiveCount"]
                    )
                .As("LiveAvgWatchCount"));
            // Total watch duration over total live count, e.g. 3600 seconds over 4 lives gives
            // 900.
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["LiveWatchDuration"]) / (SqlColumn)tableRpt["LiveCount"]
                    )
                .As("LiveAvgWatchDuration"));
            // Divides GMV by paying users rather than by live count, e.g. 1000 over 8 paying users
            // gives 125.
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["PayOrderGmv"]) / (SqlColumn)tableRpt["PayOrderUcount"]
                    )
                .As("LivePayAvgOrderGmv"));
            // Remaining totals copied through in the same order the insert list expects.
            columns.Add(tableRpt["LiveDuration60sCount"]);
            columns.Add(tableRpt["LiveDuration60sUcount"]);
            columns.Add(tableRpt["LiveOnlineUcount"]);
            columns.Add(tableRpt["ClickProductCount"]);
            columns.Add(tableRpt["ClickProductUcount"]);
            columns.Add(tableRpt["LiveOrdersCount"]);
            columns.Add(tableRpt["OrderUcount"]);
            columns.Add(tableRpt["PayOrderCount"]);
            columns.Add(tableRpt["PayOrderUcount"]);
            columns.Add(tableRpt["PerCustomerTransaction"]);
            columns.Add(tableRpt["LiveFollowCount"]);
            columns.Add(tableRpt["LiveFansCount"]);
            columns.Add(tableRpt["LiveCommentCount"]);
            columns.Add(tableRpt["LiveShareCount"]);
            columns.Add(tableRpt["LiveGiftCount"]);
            columns.Add(tableRpt["LiveGiftMoney"]);
            columns.Add(tableRpt["ClickCartCount"]);

            // App-component, group-buy and form totals, also plain copies of the inner sums.
            columns.Add(tableRpt["LiveCardIconComponentClickCount"]);
            columns.Add(tableRpt["LiveCardIconComponentShowCount"]);
            columns.Add(tableRpt["LiveAppDownloadStartCount"]);
            columns.Add(tableRpt["LiveAppDownloadFinishCount"]);
            columns.Add(tableRpt["LiveAppInstallFinishCount"]);
            columns.Add(tableRpt["LiveAppActiveCount"]);
            columns.Add(tableRpt["LiveAppActiveRegisterCount"]);
            columns.Add(tableRpt["LiveAppGamePayCount"]);
            columns.Add(tableRpt["LiveAppActivePayCount"]);
            columns.Add(tableRpt["LiveAppAttributionNextDayOpenCount"]);
            columns.Add(tableRpt["LiveGroupbuyOrderCount"]);
            columns.Add(tableRpt["StatLiveGroupbuyOrderGmv"]);
            columns.Add(tableRpt["LiveFormSubmitCount"]);
            // Paid orders per product-clicking user as a percentage: PayOrderCount 30 and
            // ClickProductUcount 200 give 30 × 100 / 200 = 15; the numerator counts orders while
            // the denominator counts users.
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["PayOrderCount"])
                    * Column.ToValue(100)
                    / (SqlColumn)tableRpt["ClickProductUcount"]
                    )
                .As("OrderConvertRate"));
            // Each funnel rate from here is a later stage's total × 100 over an earlier stage's
            // total, e.g. 40 sixty-second views out of 160 views give 25.
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["LiveDuration60sCount"]) * Column.ToValue(100) / (SqlColumn)tableRpt["LiveWatchCount"]
                    )
                .As("LiveDuration60sCountToLiveWatchCountRate"));
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["ClickProductCount"]) * Column.ToValue(100) / (SqlColumn)tableRpt["LiveDuration60sCount"]
                    )
                .As("ClickProductCountToLiveDuration60sCountRate"));
            // Orders placed per product click, e.g. 18 orders on 120 clicks give 15.
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["LiveOrdersCount"]) * Column.ToValue(100) / (SqlColumn)tableRpt["ClickProductCount"]
                    )
                .As("LiveOrdersCountToClickProductCountRate"));
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["PayOrderCount"]) * Column.ToValue(100) / (SqlColumn)tableRpt["LiveOrdersCount"]
                    )
                .As("PayOrderCountToLiveOrdersCountRate"));
            // The user-based funnel repeats the count-based one above, using the Ucount totals.
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["LiveDuration60sUcount"]) * Column.ToValue(100) / (SqlColumn)tableRpt["LiveWatchUcount"]
                    )
                .As("LiveDuration60sUcountToLiveWatchUcountRate"));
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["ClickProductUcount"]) * Column.ToValue(100) / (SqlColumn)tableRpt["LiveDuration60sUcount"]
                    )
                .As("ClickProductUcountToLiveDuration60sUcountRate"));
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["OrderUcount"]) * Column.ToValue(100) / (SqlColumn)tableRpt["ClickProductUcount"]
                    )
                .As("OrderUcountToClickProductUcountRate"));
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["PayOrderUcount"]) * Column.ToValue(100) / (SqlColumn)tableRpt["OrderUcount"]
                    )
                .As("PayOrderUcountToOrderUcountRate"));
            // Click-through rate of the card component: 12 clicks on 300 shows give 4.
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["LiveCardIconComponentClickCount"]) * Column.ToValue(100) / (SqlColumn)tableRpt["LiveCardIconComponentShowCount"]
                    )
                .As("LiveComponentCtr"));
            // Next-day opens over activations, e.g. 5 opens out of 50 activations give 10.
            columns.Add(
                Column.To(
                    Column.ToRound(tableRpt["LiveAppAttributionNextDayOpenCount"]) * Column.ToValue(100) / (SqlColumn)tableRpt["LiveAppActiveCount"]
                    )
                .As("LiveAppAttributionNextDayOpenRate"));
            // From here rpt_cid is the complete SELECT whose rows feed the insert.
            rpt_cid.Columns = columns.ToArray();

            // Target columns of this table in the outer list's order: totals, the three averages,
            // the remaining totals, then the eleven derived rates.
            List<SqlColumn> insert = new List<SqlColumn>();
            insert.Add(this.LiveWatchCount);
            insert.Add(this.LiveWatchUcount);
            insert.Add(this.LiveWatchDuration);
            insert.Add(this.PayOrderGmv);
            insert.Add(this.LiveCount);
            // The averages sit right after LiveCount, where the outer list computes them.
            insert.Add(this.LiveAvgWatchCount);
            insert.Add(this.LiveAvgWatchDuration);
            insert.Add(this.LivePayAvgOrderGmv);
            insert.Add(this.LiveDuration60sCount);
            insert.Add(this.LiveDuration60sUcount);
            insert.Add(this.LiveOnlineUcount);
            insert.Add(this.ClickProductCount);
            insert.Add(this.ClickProductUcount);
            insert.Add(this.LiveOrdersCount);
            insert.Add(this.OrderUcount);
            insert.Add(this.PayOrderCount);
            insert.Add(this.PayOrderUcount);
            insert.Add(this.PerCustomerTransaction);
            insert.Add(this.LiveFollowCount);
            insert.Add(this.LiveFansCount);
            insert.Add(this.LiveCommentCount);
            insert.Add(this.LiveShareCount);
            insert.Add(this.LiveGiftCount);
            insert.Add(this.LiveGiftMoney);
            insert.Add(this.ClickCartCount);

            // Same order as the app-component block of the outer list, ending with
            // LiveFormSubmitCount.
            insert.Add(this.LiveCardIconComponentClickCount);
            insert.Add(this.LiveCardIconComponentShowCount);
            insert.Add(this.LiveAppDownloadStartCount);
            insert.Add(this.LiveAppDownloadFinishCount);
            insert.Add(this.LiveAppInstallFinishCount);
            insert.Add(this.LiveAppActiveCount);
            insert.Add(this.LiveAppActiveRegisterCount);
            insert.Add(this.LiveAppGamePayCount);
            insert.Add(this.LiveAppActivePayCount);
            insert.Add(this.LiveAppAttributionNextDayOpenCount);
            insert.Add(this.LiveGroupbuyOrderCount);
            insert.Add(this.StatLiveGroupbuyOrderGmv);
            insert.Add(this.LiveFormSubmitCount);
            // Rates come last because the outer list appends them after LiveFormSubmitCount,
            // starting with OrderConvertRate.
            insert.Add(this.OrderConvertRate);
            insert.Add(this.LiveDuration60sCountToLiveWatchCountRate);
            insert.Add(this.ClickProductCountToLiveDuration60sCountRate);
            insert.Add(this.LiveOrdersCountToClickProductCountRate);
            insert.Add(this.PayOrderCountToLiveOrdersCountRate);
            insert.Add(this.LiveDuration60sUcountToLiveWatchUcountRate);
            insert.Add(this.ClickProductUcountToLiveDuration60sUcountRate);
            insert.Add(this.OrderUcountToClickProductUcountRate);
            insert.Add(this.PayOrderUcountToOrderUcountRate);
            insert.Add(this.LiveComponentCtr);
            insert.Add(this.LiveAppAttributionNextDayOpenRate);
            // Group columns go to the front, filtered by this[c.Name] exactly as in the outer
            // list, so positions still line up after inserting at index 0.
            insert.InsertRange(0, (from c in groupColumns
                                   let gc = this[c.Name]
                                   where !(gc is null)
                                   select (SqlColumn)gc).ToArray());

            // Pairs the target columns with rpt_cid's rows; the returned command runs below
            // together with the delete.
            var rptResult = this.InsertSelect(
                insert.ToArray(),
                rpt_cid
            );
            // Delete called with no condition, listed ahead of the insert in the call below so the
            // old rows are removed before the new aggregates are added.
            var delResult = this.Delete();

            // Runs both commands against dbIndex; if this throws, the key below is never stored
            // and the next call rebuilds again.
            Operation.ExecuteNonQuery(dbIndex, delResult, rptResult);

            // Records the key so a later call with the same source timestamps and SelectDate gets
            // Initialized from GetDate and skips the rebuild.
            this.m_Keys[dbIndex.ToString()] = UpdateKey;
            // Stores and returns Initialized, the same state GetDate reports for an up-to-date
            // table.
            return this.SelectState = SelectState.Initialized;
        }

        /// <summary>
        /// 直播间观看次数;
        /// </summary>
        public Column LiveWatchCount { get; private set; }

        /// <summary>
        /// 直播间观看人数;
        /// </summary>
        public Column LiveWatchUcount { get; private set; }

        /// <summary>
        /// 观看总时长(s);
        /// </summary>
        public Column LiveWatchDuration { get; private set; }

        /// <summary>
        /// 成交金额(元);
        /// </summary>
        public Column PayOrderGmv { get; private set; }

        /// <summary>
        /// 开播场次;
        /// </summary>
        public Column LiveCount { get; private set; }

        /// <summary>
        /// 场均观看次数;
        /// </summary>
        public Column LiveAvgWatchCount { get; private set; }

        /// <summary>
        /// 场均观看时长(s);
        /// </summary>
        public Column LiveAvgWatchDuration { get; private set; }

        /// <summary>
        /// 平均客单价(元);
        /// </summary>
        public Column LivePayAvgOrderGmv { get; private set; }

        /// <summary>
        /// 超60秒观看次数;
        /// </summary>
        public Column LiveDuration60sCount { get; private set; }

        /// <summary>
        /// 超60秒观看人数;
        /// </summary>
        public Column LiveDuration60sUcount { get; private set; }

        /// <summary>
        /// 累计在线人数;
        /// </summary>
        public Column LiveOnlineUcount { get; private set; }

        /// <summary>
        /// 商品点击次数;
        /// </summary>
        public Column ClickProductCount { get; private set; }

        /// <summary>
        /// 商品点击人数;
        /// </summary>
        public Column ClickProductUcount { get; private set; }

        /// <summary>
        /// 下单次数;
        /// </summary>
        public Column LiveOrdersCount { get; private set; }

        /// <summary>
        /// 下单人数;
        /// </summary>
        public Column OrderUcount { get; private set; }

        /// <summary>
        /// 成交次数;
        /// </summary>
        public Column PayOrderCount { get; private set; }

        /// <summary>
        /// 成交人数;
        /// </summary>
        public Column PayOrderUcount { get; private set; }

        /// <summary>
        /// 下单转成交率   （下单转成交率 = 成交次数 / 商品点击人数）;
        /// </summary>
        public Column OrderConvertRate { get; private set; }

        /// <summary>
        /// 人均成交金额(元);
        /// </summary>
        public Column PerCustomerTransaction { get; private set; }

        /// <summary>
        /// 关注数;
        /// </summary>
        public Column LiveFollowCount { get; private set; }

        /// <summary>
        /// 加粉数;
        /// </summary>
        public Column LiveFansCount { get; private set; }

        /// <summary>
        /// 评论数;
        /// </summary>
        public Column LiveCommentCount { get; private set; }

        /// <summary>
        /// 直播间分享次数;
        /// </summary>
        public Column LiveShareCount { get; private set; }

        /// <summary>
        /// 总送礼次数;
        /// </summary>
        public Column LiveGiftCount { get; private set; }

        /// <summary>
        /// 总送礼金额（单位分）;
        /// </summary>
        public Column LiveGiftMoney { get; private set; }

        /// <summary>
        /// 购物车点击次数;
        /// </summary>
        public Column ClickCartCount { get; private set; }

        /// <summary>
        /// 超60秒观看次数／直播间观看次数;
        /// </summary>
        public Column LiveDuration60sCountToLiveWatchCountRate { get; private set; }

        /// <summary>
        /// 商品点击次数／超60秒观看次数;
        /// </summary>
        public Column ClickProductCountToLiveDuration60sCountRate { get; private set; }

        /// <summary>
        /// 下单次数／商品点击次数;
        /// </summary>
        public Column LiveOrdersCountToClickProductCountRate { get; private set; }

        /// <summary>
        /// 成交次数／下单次数;
        /// </summary>
        public Column PayOrderCountToLiveOrdersCountRate { get; private set; }

        /// <summary>
        /// 超60秒观看人数／直播间观看人数;
        /// </summary>
        public Column LiveDuration60sUcountToLiveWatchUcountRate { get; private set; }

        /// <summary>
        /// 直播商品点击人数／超60秒观看人数;
        /// </summary>
        public Column ClickProductUcountToLiveDuration60sUcountRate { get; private set; }

        /// <summary>
        /// 直播下单人数／直播商品点击人数;
        /// </summary>
        public Column OrderUcountToClickProductUcountRate { get; private set; }

        /// <summary>
        /// 直播成交人数／直播下单人数;
        /// </summary>
        public Column PayOrderUcountToOrderUcountRate { get; private set; }

        /// <summary>
        /// 直播卡片专题组件组件点击次数;
        /// </summary>
        public Column LiveCardIconComponentClickCount { get; private set; }

        /// <summary>
        /// 直播卡片专题组件组件显示次数;
        /// </summary>
        public Column LiveCardIconComponentShowCount { get; private set; }

        /// <summary>
        /// 组件CTR;
        /// </summary>
        public Column LiveComponentCtr { get; private set; }

        /// <summary>
        /// 直播间应用广告组件 新增:下载开始数;
        /// </summary>
        public Column LiveAppDownloadStartCount { get; private set; }

        /// <summary>
        /// 直播间应用广告组件-新增:下载完成数;
        /// </summary>
        public Column LiveAppDownloadFinishCount { get; private set; }

        /// <summary>
        /// 直播间应用广告组件-新增：安装完成数;
        /// </summary>
        public Column LiveAppInstallFinishCount { get; private set; }

        /// <summary>
        /// 直播间应用广告组件 新增:激活数;
        /// </summary>
        public Column LiveAppActiveCount { get; private set; }

        /// <summary>
        /// 直播间应用广告组件 新增:激活并注册数;
        /// </summary>
        public Column LiveAppActiveRegisterCount { get; private set; }

        /// <summary>
        /// 直播间应用广告组件 新增:游戏付费数;
        /// </summary>
        public Column LiveAppGamePayCount { get; private set; }

        /// <summary>
        /// 直播间应用广告组件 新增:激活并付费数;
        /// </summary>
        public Column LiveAppActivePayCount { get; private set; }

        /// <summary>
        /// 直播间应用广告组件-归因次日打开数;
        /// </summary>
        public Column LiveAppAttributionNextDayOpenCount { get; private set; }

        /// <summary>
        /// 直播间应用广告组件-归因次日打开率;
        /// </summary>
        public Column LiveAppAttributionNextDayOpenRate { get; private set; }

        /// <summary>
        /// 直播间团购组件成交订单数（拍下口径）;
        /// </summary>
        public Column LiveGroupbuyOrderCount { get; private set; }

        /// <summary>
        /// 直播间团购订单拍下 GMV（单位：元）;
        /// </summary>
        public Column StatLiveGroupbuyOrderGmv { get; private set; }

        /// <summary>
        /// 直播间表单提交数;
        /// </summary>
        public Column LiveFormSubmitCount { get; private set; }
    }
}
