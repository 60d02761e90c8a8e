/*
 * Rebuilds a per-account summary of the source account report for a day range and writes it into
 * this report table. ExecuteSelect turns the start and end dates into day numbers, stores them in
 * SelectDate with device 0, and calls OnAccountSelect grouped by account id. OnAccountSelect first
 * asks GetDate whether the stored result must be rebuilt. If so, it builds a grouped subquery of
 * summed counters and joins it back to the source table to add further sums, an average and
 * derived cost, rate and ROI figures. It then deletes the old rows and runs an insert-select.
 * SelectDate must be set before OnAccountSelect runs, since both of its queries filter on it.
 */
namespace Prilarix.Data.V3.Kuaishou
{
    using Prilarix.Common;
    using System.Collections.Generic;

    public class AccountReportStatis : TableReportStatisBase
    {
        public Column AccountId => accountId;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override SelectState ExecuteSelect(System.DateTime dtStartDate, System.DateTime dtEndDate, DBIndex dBIndex)
        {
            // GetDay turns each date into the integer day value that the report's Day column is
            // compared against in both Between filters.
            int DayStart = Prilarix.Common.DateTimeHelper.GetDay(dtStartDate);
            int DayEnd = Prilarix.Common.DateTimeHelper.GetDay(dtEndDate);
            // DayLastStart and DayLastEnd get the same range as DayStart and DayEnd; only Device,
            // DayStart and DayEnd are read by OnAccountSelect's filters.
            this.SelectDate = new MDateInfo
            {
                Device = 0,
                DayStart = DayStart,
                DayEnd = DayEnd,
                DayLastStart = DayStart,
                DayLastEnd = DayEnd
            };
            // With one group column there is one result row per account id found in the range. The
            // same array is passed as both the join and the group argument, and OnAccountSelect
            // builds its join pairs from groupColumns.
            Column[] groupColumns = new Column[]
            {
                KuaiShou.AccountReport.AccountId,
            };
            return this.OnAccountSelect(KuaiShou.AccountReport, groupColumns, groupColumns, dBIndex);
        }

        private readonly Column accountId;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SelectState OnAccountSelect(TableReportBase tableMain,
            Column[] join,
            Column[] groupColumns,
            DBIndex dbIndex)
        {
            string dateKey;
            // GetDate decides whether stored results are stale. Any state other than Succeed (a changed key)
            // returns at once, before any query is built.
            base.SelectState = this.GetDate(tableMain, dbIndex, out dateKey);
            if (base.SelectState != SelectState.Succeed)
            {
                return base.SelectState;
            }
            // Source columns come from tableMain; target columns are the same-named columns of
            // this table, found through the base indexer, and later head the insert column list.
            List<SqlColumn> sourceGroupColumns = new List<SqlColumn>();
            List<SqlColumn> targetGroupColumns = new List<SqlColumn>();

            for (int i = 0; i < groupColumns.Length; i++)
            {
                sourceGroupColumns.Add(groupColumns[i]);
                targetGroupColumns.Add(base[groupColumns[i].Name]);
            }

            List<SqlColumn> sumColumns = new List<SqlColumn>();
            // The group columns lead the subquery's select list so that the derived table exposes
            // them by name for the outer select and for the join.
            sumColumns.AddRange(sourceGroupColumns);
            sumColumns.Add(tableMain.Display.SUM().As("Display"));
            sumColumns.Add(tableMain.Click.SUM().As("Click"));
            sumColumns.Add(tableMain.Cost.SUM().As("Cost"));
            sumColumns.Add(tableMain.Aclick.SUM().As("Aclick"));
            sumColumns.Add(tableMain.Conv.SUM().As("Conv"));
            sumColumns.Add(tableMain.EventPayPurchaseAmountFirstDay.SUM().As("EventPayPurchaseAmountFirstDay"));
            sumColumns.Add(tableMain.EventPayPurchaseAmount.SUM().As("EventPayPurchaseAmount"));
            sumColumns.Add(tableMain.EventRegister.SUM().As("EventRegister"));
            sumColumns.Add(tableMain.EventJinJianApp.SUM().As("EventJinJianApp"));
            sumColumns.Add(tableMain.Activation.SUM().As("Activation"));
            sumColumns.Add(tableMain.EventCreditGrantApp.SUM().As("EventCreditGrantApp"));
            sumColumns.Add(tableMain.EventOrderPaid.SUM().As("EventOrderPaid"));
            sumColumns.Add(tableMain.EventNextDayStay.SUM().As("EventNextDayStay"));
            sumColumns.Add(tableMain.FormCount.SUM().As("FormCount"));
            sumColumns.Add(tableMain.EventJinJianLandingPage.SUM().As("EventJinJianLandingPage"));
            sumColumns.Add(tableMain.EventCreditGrantLandingPage.SUM().As("EventCreditGrantLandingPage"));
            sumColumns.Add(tableMain.EventValidClues.SUM().As("EventValidClues"));
            sumColumns.Add(tableMain.EventAddWechat.SUM().As("EventAddWechat"));
            sumColumns.Add(tableMain.EventGetThrough.SUM().As("EventGetThrough"));

            // The inner query yields one row per group key, with each counter summed over rows
            // whose Device equals SelectDate.Device and whose Day lies between DayStart and
            // DayEnd.
            Command command = tableMain.Select(sumColumns.ToArray());
            command.Group = new GroupBy(groupColumns);
            command.WhereBuilder = tableMain.Device == SelectDate.Device & tableMain.Day == new Between(SelectDate.DayStart, SelectDate.DayEnd);

            // The inner query becomes a derived table aliased x; from here on, table[name] reads
            // its aliased output columns, such as Display or Click, rather than tableMain's.
            Table table = command.AsTable("x");
            Command command2 = Command.From(table);
            List<SqlColumn> list3 = new List<SqlColumn>();
            foreach (var groupColumn in groupColumns)
            {
                list3.Add(table[groupColumn.Name]);
            }

            List<SqlColumn> list4 = new List<SqlColumn>();
            list4.AddRange(list3);
            list4.Add(table["Display"]);
            list4.Add(table["Click"]);
            list4.Add(table["Cost"]);
            // Percent rate: Click times 100 over Display. For 25 clicks on 1000 displays the CTR
            // is 25*100/1000 = 2.5.
            list4.Add(Column.To(Column.ToRound(table["Click"]) * Column.ToValue(100) / table["Display"]).As("CTR"));
            // Cost per thousand displays: a Cost of 50 over 20000 displays is 0.0025, and times
            // 1000 that gives a CPM of 2.5.
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / Column.To(table["Display"]) * Column.ToValue(1000)).As("CPM"));
            // Cost per click: a Cost of 50 over 25 clicks gives 2.
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["Click"]).As("CPC"));
            list4.Add(table["Aclick"]);
            list4.Add(table["Conv"]);
            list4.Add(table["Activation"]);
            list4.Add(table["EventPayPurchaseAmountFirstDay"]);
            list4.Add(table["EventPayPurchaseAmount"]);
            list4.Add(table["EventRegister"]);
            list4.Add(table["EventJinJianApp"]);
            list4.Add(table["EventCreditGrantApp"]);
            list4.Add(table["EventOrderPaid"]);
            list4.Add(table["EventNextDayStay"]);
            list4.Add(table["EventJinJianLandingPage"]);
            list4.Add(table["EventCreditGrantLandingPage"]);
            list4.Add(table["EventValidClues"]);
            list4.Add(table["EventAddWechat"]);
            list4.Add(table["EventGetThrough"]);
            list4.Add(table["FormCount"]);
            // Play3sRatio is averaged, not summed, over the source rows joined for each key.
            list4.Add(tableMain.Play3sRatio.AVG().As("Play3sRatio"));
            // The join below is limited to the same device and day range as the subquery, so
            // these sums cover only the selected range.
            list4.Add(tableMain.Share.SUM().As("Share"));
            list4.Add(tableMain.Comment.SUM().As("Comment"));
            list4.Add(tableMain.Like.SUM().As("Like"));
            list4.Add(tableMain.Follow.SUM().As("Follow"));
            list4.Add(tableMain.CancelFollow.SUM().As("CancelFollow"));
            list4.Add(tableMain.Report.SUM().As("Report"));
            list4.Add(tableMain.Block.SUM().As("Block"));
            list4.Add(tableMain.Negative.SUM().As("Negative"));
            list4.Add(tableMain.Submit.SUM().As("Submit"));
            list4.Add(tableMain.DownloadStarted.SUM().As("DownloadStarted"));
            list4.Add(tableMain.DownloadCompleted.SUM().As("DownloadCompleted"));
            list4.Add(tableMain.EventPayFirstDay.SUM().As("EventPayFirstDay"));
            list4.Add(tableMain.EventPay.SUM().As("EventPay"));
            list4.Add(tableMain.EventOrderPaidPurchaseAmount.SUM().As("EventOrderPaidPurchaseAmount"));
            // From here on, each Cost figure divides Cost by an event count, and each Ratio or Roi
            // figure multiplies a count or amount by 100 and divides by its base. For example, 30
            // conversions on 600 Aclick give a ConvRatio of 30*100/600 = 5, and a Cost of 90 over
            // those 30 gives a ConvCost of 3.
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["Conv"]).As("ConvCost"));
            list4.Add(Column.To(Column.ToRound(table["Conv"]) * Column.ToValue(100) / table["Aclick"]).As("ConvRatio"));
            list4.Add(Column.To(Column.ToRound(table["EventPayPurchaseAmountFirstDay"]) * Column.ToValue(100) / table["Cost"]).As("EventPayFirstDayRoi"));
            list4.Add(Column.To(Column.ToRound(table["EventPayPurchaseAmount"]) * Column.ToValue(100) / table["Cost"]).As("EventPayRoi"));
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["EventRegister"]).As("EventRegisterCost"));
            // The registration and next-day-stay ratios use Activation as their base, while the
            // form, add-wechat and get-through ratios use Conv.
            list4.Add(Column.To(Column.ToRound(table["EventRegister"]) * Column.ToValue(100) / table["Activation"]).As("EventRegisterRatio"));
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["EventJinJianApp"]).As("EventJinJianAppCost"));
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["EventCreditGrantApp"]).As("EventCreditGrantAppCost"));
            // The credit-grant ratios use the matching JinJian count as their base, both for the
            // app figure here and for the landing-page figure below.
            list4.Add(Column.To(Column.ToRound(table["EventCreditGrantApp"]) * Column.ToValue(100) / table["EventJinJianApp"]).As("EventCreditGrantAppRatio"));
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["EventOrderPaid"]).As("EventOrderPaidCost"));
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["EventNextDayStay"]).As("EventNextDayStayCost"));
            list4.Add(Column.To(Column.ToRound(table["EventNextDayStay"]) * Column.ToValue(100) / table["Activation"]).As("EventNextDayStayRatio"));
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["FormCount"]).As("FormCost"));
            list4.Add(Column.To(Column.ToRound(table["FormCount"]) * Column.ToValue(100) / table["Conv"]).As("FormActionRatio"));
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["EventJinJianLandingPage"]).As("EventJinJianLandingPageCost"));
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["EventCreditGrantLandingPage"]).As("EventCreditGrantLandingPageCost"));
            list4.Add(Column.To(Column.ToRound(table["EventCreditGrantLandingPage"]) * Column.ToValue(100) / table["EventJinJianLandingPage"]).As("EventCreditGrantLandingPageRatio"));
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["EventValidClues"]).As("EventValidCluesCost"));
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["EventAddWechat"]).As("EventAddWechatCost"));
            list4.Add(Column.To(Column.ToRound(table["EventAddWechat"]) * Column.ToValue(100) / table["Conv"]).As("EventAddWechatRatio"));
            list4.Add(Column.To(Column.ToRound(table["Cost"]) / table["EventGetThrough"]).As("EventGetThroughCost"));
            list4.Add(Column.To(Column.ToRound(table["EventGetThrough"]) * Column.ToValue(100) / table["Conv"]).As("EventGetThroughRatio"));
            command2.Columns = list4.ToArray();

            // These are the columns of this table that the insert fills; the target group columns
            // are put in front of them further down.
            List<SqlColumn> list5 = new List<SqlColumn>
            {
                this.Display,
                this.Click,
                this.Cost,
                this.CTR,
                this.CPM,
                this.CPC,
                this.Aclick,
                this.Conv,
                this.Play3sRatio,
                this.Share,
                this.Comment,
                this.Like,
                this.Follow,
                this.CancelFollow,
                this.Report,
                this.Block,
                this.Negative,
                this.Submit,
                this.DownloadStarted,
                this.DownloadCompleted,
                this.Activation,
                this.EventPayFirstDay,
                this.EventPayPurchaseAmountFirstDay,
                this.EventPay,
                this.EventPayPurchaseAmount,
                this.EventRegister,
                this.EventJinJianApp,
                this.EventCreditGrantApp,
                this.EventOrderPaid,
                this.EventOrderPaidPurchaseAmount,
                this.EventNextDayStay,
                this.EventJinJianLandingPage,
                this.EventCreditGrantLandingPage,
                this.EventValidClues,
                this.EventAddWechat,
                this.EventGetThrough,
                this.FormCount,
                this.ConvCost,
                this.ConvRatio,
                this.EventPayFirstDayRoi,
                this.EventPayRoi,
                this.EventRegisterCost,
                this.EventRegisterRatio,
                this.EventJinJianAppCost,
                this.EventCreditGrantAppCost,
                this.EventCreditGrantAppRatio,
                this.EventOrderPaidCost,
                this.EventNextDayStayCost,
                this.EventNextDayStayRatio,
                this.FormCost,
                this.FormActionRatio,
                this.EventJinJianLandingPageCost,
                this.EventCreditGrantLandingPageCost,
                this.EventCreditGrantLandingPageRatio,
                this.EventValidCluesCost,
                this.EventAddWechatCost,
                this.EventAddWechatRatio,
                this.EventGetThroughCost,
                this.EventGetThroughRatio
            };

            // groups holds x's group columns for the outer GROUP BY. Each ColumnPair links
            // tableMain's column to x's same-named column, pairing on name alone, so every group
            // column must exist under the same name in tableMain and in the subquery.
            List<Column> groups = new List<Column>();
            List<ColumnPair> columnPair = new List<ColumnPair>();
            for (int i = 0; i < groupColumns.Length; i++)
            {
                var groupColumn = groupColumns[i];
                groups.Add(table[groupColumn.Name]);
                var mainColumn = tableMain[groupColumn.Name];
                var tempColumn = table[groupColumn.Name];
                columnPair.Add(new ColumnPair(mainColumn, tempColumn));
            }
            // The join matches tableMain to the subquery on the group columns. Each extra
            // aggregate then runs over the joined rows for that key in the selected range.
            command2.InnerJoin(tableMain, columnPair.ToArray());
            // This repeats the inner filter on the joined side; dropping it would let Share,
            // Play3sRatio and the other outer aggregates take in rows from other days or devices.
            command2.WhereBuilder = tableMain.Device == SelectDate.Device & tableMain.Day == new Between(SelectDate.DayStart, SelectDate.DayEnd);
            // Grouping on x's columns collapses the joined rows back into one output row per key.
            command2.Group = new GroupBy(groups.ToArray());

            // Putting the target group columns first makes the key columns head both the insert
            // column list and the outer select list.
            list5.InsertRange(0, targetGroupColumns);
            Command importCommand = base.InsertSelect(list5.ToArray(), command2);
            Command delteCommand = base.Delete();
            // The delete is passed before the insert-select, so the table's previous rows are
            // cleared before the new summary is written in the same call.
            Operation.ExecuteNonQuery(dbIndex, delteCommand, importCommand);
            // The key is stored only after both statements run. If ExecuteNonQuery throws,
            // UpdateKey keeps its old value and SelectState stays at the Succeed set earlier.
            this.UpdateKey = dateKey;
            // Succeeded is a different value from Succeed, and it records on the instance that
            // this rebuild finished.
            return base.SelectState = SelectState.Succeeded;
        }
    }
}
