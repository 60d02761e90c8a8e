/*
 * Aggregates search-report data for a range of days into the GroupReportConvert table with one
 * INSERT ... SELECT, and returns the number of rows written. StatisGroup first checks the platform
 * in auth, then turns both dates into day numbers that bound SearchwordList.Day, inclusive at both
 * ends. An inner query joins SearchwordList to GroupReport, left-joins three conversion sources
 * and sums their counts per device, group and day. That query becomes a derived table, and an
 * outer select over it adds per-action costs and three percentage rates. The outer select's
 * columns feed the insert in order.
 */
using System;
using System.Data;
using Prilarix.Common;
using QuaveNor;
using Prilarix.Data.V3;


namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {

        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it always runs as its own call
        /// frame. The method returns either 0, when the platform check fails, or the affected-row
        /// count that the single insert reports. Nothing is deleted beforehand, so the rows this
        /// call writes are added to whatever GroupReportConvert already holds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int StatisGroup(Auth auth, DateTime startDate, DateTime endDate)
        {
            //获取平台
            if (!ReportManager.IsSearch(auth.Plat))
            {
                // When the check fails, no query is built or sent. The caller gets the same 0 that
                // a date range with no matching rows would give, so a return of 0 alone does not
                // tell the two cases apart.
                return 0;
            }

            //获取日期
            int StartDate = startDate.GetDay();
            // Both bounds go through the same GetDay conversion, so they are on the same scale as
            // the stored Day columns they are compared with. If startDate falls after endDate, the
            // two conditions built below cannot both hold, and the insert writes no rows.
            int EndDate = endDate.GetDay();
            // This stays 0 unless the insert below runs. It then takes the count that
            // ExecuteNonQuery returns for that one statement.
            int affectedRows = 0;

            //查询统计
            var cmd = HuiChuan.SearchwordList.Select(
                HuiChuan.SearchwordList.Device.As(nameof(HuiChuan.GroupReportConvert.Device)),
                HuiChuan.SearchwordList.GroupId.As(nameof(HuiChuan.GroupReportConvert.GroupId)),
                HuiChuan.GroupReport.ObjectiveType.As(nameof(HuiChuan.GroupReportConvert.ObjectiveType)),
                HuiChuan.GroupReport.Year.As(nameof(HuiChuan.GroupReportConvert.Year)),
                HuiChuan.GroupReport.Month.As(nameof(HuiChuan.GroupReportConvert.Month)),
                HuiChuan.GroupReport.Day.As(nameof(HuiChuan.GroupReportConvert.Day)),
                HuiChuan.GroupReport.Week.As(nameof(HuiChuan.GroupReportConvert.Week)),
                HuiChuan.ConvertReport.Conv.SUM().As(nameof(HuiChuan.GroupReportConvert.Conv)),
                HuiChuan.ConvertCustomReport.Dialogue.SUM().As(nameof(HuiChuan.GroupReportConvert.Dialogue)),
                HuiChuan.ConvertCustomReport.Guest.SUM().As(nameof(HuiChuan.GroupReportConvert.Guest)),
                HuiChuan.ConvertCustomReport.Fleave.SUM().As(nameof(HuiChuan.GroupReportConvert.Fleave)),
                HuiChuan.ConvertCustomReport.DeepConv.SUM().As(nameof(HuiChuan.GroupReportConvert.DeepConv)),
                HuiChuan.ConvertCustomReport.InvalidConv.SUM().As(nameof(HuiChuan.GroupReportConvert.InvalidConv)),
                HuiChuan.ConvertCustomReport.KfConv1.SUM().As(nameof(HuiChuan.GroupReportConvert.KfConv1)),
                HuiChuan.ConvertCustomReport.KfConv2.SUM().As(nameof(HuiChuan.GroupReportConvert.KfConv2)),
                HuiChuan.ConvertCustomReport.KfConv3.SUM().As(nameof(HuiChuan.GroupReportConvert.KfConv3)),
                HuiChuan.ConvertCustomReport.KfConv4.SUM().As(nameof(HuiChuan.GroupReportConvert.KfConv4)),
                HuiChuan.ConvertCustomReport.KfConv5.SUM().As(nameof(HuiChuan.GroupReportConvert.KfConv5)),
                HuiChuan.ConvertCustomReport.KfConv6.SUM().As(nameof(HuiChuan.GroupReportConvert.KfConv6)),
                HuiChuan.LandingPageReport.ClickWx.SUM().As(nameof(HuiChuan.GroupReportConvert.ClickWx)),
                HuiChuan.LandingPageReport.ClickBtnWx.SUM().As(nameof(HuiChuan.GroupReportConvert.ClickBtnWx)),
                HuiChuan.LandingPageReport.CopyWx.SUM().As(nameof(HuiChuan.GroupReportConvert.CopyWx)),
                HuiChuan.LandingPageReport.OpenWx.SUM().As(nameof(HuiChuan.GroupReportConvert.OpenWx)),
                HuiChuan.LandingPageReport.ScanWx.SUM().As(nameof(HuiChuan.GroupReportConvert.ScanWx)),
                HuiChuan.LandingPageReport.Submit.SUM().As(nameof(HuiChuan.GroupReportConvert.Submit)),
                HuiChuan.LandingPageReport.Phone.SUM().As(nameof(HuiChuan.GroupReportConvert.Phone)),
                HuiChuan.LandingPageReport.Download.SUM().As(nameof(HuiChuan.GroupReportConvert.Download)),
                HuiChuan.LandingPageReport.Register.SUM().As(nameof(HuiChuan.GroupReportConvert.Register)),
                HuiChuan.LandingPageReport.Login.SUM().As(nameof(HuiChuan.GroupReportConvert.Login)),
                HuiChuan.LandingPageReport.DialogueZx.SUM().As(nameof(HuiChuan.GroupReportConvert.DialogueZx)),
                HuiChuan.LandingPageReport.Cart.SUM().As(nameof(HuiChuan.GroupReportConvert.Cart)),
                HuiChuan.LandingPageReport.Order.SUM().As(nameof(HuiChuan.GroupReportConvert.Order)),
                HuiChuan.LandingPageReport.Payment.SUM().As(nameof(HuiChuan.GroupReportConvert.Payment)),
                HuiChuan.LandingPageReport.Signup.SUM().As(nameof(HuiChuan.GroupReportConvert.Signup)),
                HuiChuan.LandingPageReport.Activity.SUM().As(nameof(HuiChuan.GroupReportConvert.Activity)),
                HuiChuan.LandingPageReport.TConv1.SUM().As(nameof(HuiChuan.GroupReportConvert.TConv1)),
                HuiChuan.LandingPageReport.TConv2.SUM().As(nameof(HuiChuan.GroupReportConvert.TConv2)),
                HuiChuan.LandingPageReport.TConv3.SUM().As(nameof(HuiChuan.GroupReportConvert.TConv3)),
                HuiChuan.GroupReport.Cost.As(nameof(HuiChuan.GroupReportConvert.Cost)),
                HuiChuan.GroupReport.Click.As(nameof(HuiChuan.GroupReportConvert.Click)));

            // Only SearchwordList.Day is filtered here. The inner join below also requires
            // GroupReport.Day to equal SearchwordList.Day, so report rows outside the range are
            // excluded without a second condition. Both bounds are inclusive: when both dates map
            // to the same day number, exactly that day is read.
            cmd.WhereBuilder =
                HuiChuan.SearchwordList.Day >= StartDate &
                HuiChuan.SearchwordList.Day <= EndDate;

            // The grouping uses the GroupReport columns, but the inner join equates Device,
            // GroupId and Day with the SearchwordList columns that the inner select reads. Each
            // output row is therefore one device, group and day, with Year, Month and Week carried
            // along as part of the key. For example, if two joined rows for the same device, group
            // and day carry Conv 2 and 3, they collapse into one row with Conv 5.
            cmd.Group = new GroupBy(
                HuiChuan.GroupReport.Device,
                HuiChuan.GroupReport.GroupId,
                HuiChuan.GroupReport.Day,
                HuiChuan.GroupReport.Year,
                HuiChuan.GroupReport.Month,
                HuiChuan.GroupReport.Week);

            // Because this is an inner join, a SearchwordList row with no GroupReport row for the
            // same Device, Day and GroupId is dropped. A group and day therefore produces output
            // only when report data exists for it. GroupReport is also the only source of
            // ObjectiveType, Cost, Click and the calendar columns in the select.
            cmd.InnerJoin(HuiChuan.SearchwordList, HuiChuan.GroupReport,
                new ColumnPair(HuiChuan.SearchwordList.Device, HuiChuan.GroupReport.Device),
                new ColumnPair(HuiChuan.SearchwordList.Day, HuiChuan.GroupReport.Day),
                new ColumnPair(HuiChuan.SearchwordList.GroupId, HuiChuan.GroupReport.GroupId));

            // This is a left join, so search rows with no conversion data are kept. When no
            // ConvertReport row matches anywhere in a group, the Conv sum comes out as SQL NULL
            // rather than 0. The count column is copied straight into the insert, so it can be
            // stored as NULL while its cost column falls back to Cost. The pairs passed here
            // decide which rows attach.
            cmd.LeftJoin(HuiChuan.SearchwordList, HuiChuan.ConvertReport, ConvertReportJoinPairs);

            // This join supplies all the custom sums, from Dialogue through KfConv6, including
            // InvalidConv. InvalidConv is the one summed count here that gets no derived cost
            // column in the outer select. As with the join above, a group with no matching rows
            // gets NULL sums from this source.
            cmd.LeftJoin(HuiChuan.SearchwordList, HuiChuan.ConvertCustomReport, ConvertCustomReportJoinPairs);

            // This join supplies the landing-page sums, from ClickWx through TConv3. Each of these
            // counts is paired with a cost column in the outer select. The three left joins are
            // independent of one another, so any of them can match while the others do not.
            cmd.LeftJoin(HuiChuan.SearchwordList, HuiChuan.LandingPageReport, LandingPageReportJoinPairs);

            // The inner query is wrapped as a derived table under the alias GroupReportConvert.
            // Its columns are then looked up by the names given in each As(nameof(...)) above. The
            // alias in the inner select and the name passed to the convertTable indexer must stay
            // identical; renaming only one side leaves the outer select pointing at a column that
            // does not exist. Using nameof on the same properties on both sides keeps them tied
            // together.
            var convertTable = cmd.AsTable(nameof(HuiChuan.GroupReportConvert));

            // The outer select reads the aggregated derived table, so each cost-per-action is
            // computed once per grouped row, not once per joined source row. Every XxxCost column
            // follows the same rule: it holds the count divided into the rounded Cost when the
            // count is above zero, and otherwise the raw Cost. For example, a rounded cost of 124
            // with 4 Conv gives a ConvCost of 31. With 0 Conv, ConvCost holds the full Cost and is
            // not zero. A NULL count from an unmatched left join also fails the "> 0" test, so it
            // falls back to Cost as well. The three unaliased expressions that follow are
            // percentages: Dialogue*100/Click, then Guest*100/Dialogue, then Guest*100/Click. For
            // example, 10 dialogues on 200 clicks gives 5. When the divisor is not above 0, these
            // rates hold the divisor.
            var convertCmd = convertTable.Select(
                convertTable[nameof(HuiChuan.GroupReportConvert.Device)],
                convertTable[nameof(HuiChuan.GroupReportConvert.GroupId)],
                convertTable[nameof(HuiChuan.GroupReportConvert.ObjectiveType)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Year)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Month)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Day)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Week)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Conv)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Conv)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Conv)]))).As(nameof(HuiChuan.GroupReportConvert.ConvCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Dialogue)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Dialogue)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Dialogue)]))).As(nameof(HuiChuan.GroupReportConvert.DialogueCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Guest)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Guest)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Guest)]))).As(nameof(HuiChuan.GroupReportConvert.GuestCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Fleave)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Fleave)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Fleave)]))).As(nameof(HuiChuan.GroupReportConvert.FleaveCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Click)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Click)], (convertTable[nameof(HuiChuan.GroupReportConvert.Click)] > 0) & (Column.To(convertTable[nameof(HuiChuan.GroupReportConvert.Dialogue)] * Column.ToValue(100) / convertTable[nameof(HuiChuan.GroupReportConvert.Click)]))),
                convertTable[nameof(HuiChuan.GroupReportConvert.Dialogue)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Dialogue)], (convertTable[nameof(HuiChuan.GroupReportConvert.Dialogue)] > 0) & (Column.To(convertTable[nameof(HuiChuan.GroupReportConvert.Guest)] * Column.ToValue(100) / convertTable[nameof(HuiChuan.GroupReportConvert.Dialogue)]))),
                convertTable[nameof(HuiChuan.GroupReportConvert.Click)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Click)], (convertTable[nameof(HuiChuan.GroupReportConvert.Click)] > 0) & (Column.To(convertTable[nameof(HuiChuan.GroupReportConvert.Guest)] * Column.ToValue(100) / convertTable[nameof(HuiChuan.GroupReportConvert.Click)]))),
                convertTable[nameof(HuiChuan.GroupReportConvert.DeepConv)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.DeepConv)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.DeepConv)]))).As(nameof(HuiChuan.GroupReportConvert.DeepConvCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.InvalidConv)],
                convertTable[nameof(HuiChuan.GroupReportConvert.KfConv1)],
                convertTable[nameof(HuiChuan.GroupReportConvert.KfConv2)],
                convertTable[nameof(HuiChuan.GroupReportConvert.KfConv3)],
                convertTable[nameof(HuiChuan.GroupReportConvert.KfConv4)],
                convertTable[nameof(HuiChuan.GroupReportConvert.KfConv5)],
                convertTable[nameof(HuiChuan.GroupReportConvert.KfConv6)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.KfConv1)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.KfConv1)]))).As(nameof(HuiChuan.GroupReportConvert.KfConv1Cost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.KfConv2)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.KfConv2)]))).As(nameof(HuiChuan.GroupReportConvert.KfConv2Cost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.KfConv3)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.KfConv3)]))).As(nameof(HuiChuan.GroupReportConvert.KfConv3Cost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.KfConv4)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.KfConv4)]))).As(nameof(HuiChuan.GroupReportConvert.KfConv4Cost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.KfConv5)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.KfConv5)]))).As(nameof(HuiChuan.GroupReportConvert.KfConv5Cost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.KfConv6)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.KfConv6)]))).As(nameof(HuiChuan.GroupReportConvert.KfConv6Cost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.ClickWx)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.ClickWx)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.ClickWx)]))).As(nameof(HuiChuan.GroupReportConvert.ClickWxCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.ClickBtnWx)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.ClickBtnWx)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.ClickBtnWx)]))).As(nameof(HuiChuan.GroupReportConvert.ClickBtnWxCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.CopyWx)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.CopyWx)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.CopyWx)]))).As(nameof(HuiChuan.GroupReportConvert.CopyWxCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.OpenWx)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.OpenWx)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.OpenWx)]))).As(nameof(HuiChuan.GroupReportConvert.OpenWxCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.ScanWx)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.ScanWx)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.ScanWx)]))).As(nameof(HuiChuan.GroupReportConvert.ScanWxCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Submit)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Submit)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Submit)]))).As(nameof(HuiChuan.GroupReportConvert.SubmitCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Phone)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Phone)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Phone)]))).As(nameof(HuiChuan.GroupReportConvert.PhoneCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Download)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Download)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Download)]))).As(nameof(HuiChuan.GroupReportConvert.DownloadCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Register)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Register)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Register)]))).As(nameof(HuiChuan.GroupReportConvert.RegisterCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Login)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Login)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Login)]))).As(nameof(HuiChuan.GroupReportConvert.LoginCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.DialogueZx)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.DialogueZx)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.DialogueZx)]))).As(nameof(HuiChuan.GroupReportConvert.DialogueZxCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Cart)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Cart)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Cart)]))).As(nameof(HuiChuan.GroupReportConvert.CartCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Order)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Order)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Order)]))).As(nameof(HuiChuan.GroupReportConvert.OrderCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Payment)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Payment)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Payment)]))).As(nameof(HuiChuan.GroupReportConvert.PaymentCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Signup)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Signup)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Signup)]))).As(nameof(HuiChuan.GroupReportConvert.SignupCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.Activity)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.Activity)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.Activity)]))).As(nameof(HuiChuan.GroupReportConvert.ActivityCost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.TConv1)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.TConv1)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.TConv1)]))).As(nameof(HuiChuan.GroupReportConvert.TConv1Cost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.TConv2)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.TConv2)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.TConv2)]))).As(nameof(HuiChuan.GroupReportConvert.TConv2Cost)),
                convertTable[nameof(HuiChuan.GroupReportConvert.TConv3)],
                convertTable[nameof(HuiChuan.GroupReportConvert.Cost)].CaseWhen(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)],
                    (convertTable[nameof(HuiChuan.GroupReportConvert.TConv3)] > 0) & (Column.To(Column.ToRound(convertTable[nameof(HuiChuan.GroupReportConvert.Cost)]) / convertTable[nameof(HuiChuan.GroupReportConvert.TConv3)]))).As(nameof(HuiChuan.GroupReportConvert.TConv3Cost))
            );

            // An INSERT ... SELECT pairs the target columns with the select list by position, not
            // by name. This list must therefore keep exactly the order of convertCmd's columns. By
            // that order, the three unaliased rate expressions land in ITR, CAR and WSR. For a row
            // with Click 200, Dialogue 10 and Guest 4, that gives ITR 5, CAR 40 and WSR 2. Cost
            // and Click are only used inside those expressions and are not inserted themselves.
            // Adding a column on one side only shifts every value after it into the wrong target.
            affectedRows += HuiChuan.GroupReportConvert.InsertSelect(new SqlColumn[] {
                HuiChuan.GroupReportConvert.Device,
                HuiChuan.GroupReportConvert.GroupId,
                HuiChuan.GroupReportConvert.ObjectiveType,
                HuiChuan.GroupReportConvert.Year,
                HuiChuan.GroupReportConvert.Month,
                HuiChuan.GroupReportConvert.Day,
                HuiChuan.GroupReportConvert.Week,
                HuiChuan.GroupReportConvert.Conv,
                HuiChuan.GroupReportConvert.ConvCost,
                HuiChuan.GroupReportConvert.Dialogue,
                HuiChuan.GroupReportConvert.DialogueCost,
                HuiChuan.GroupReportConvert.Guest,
                HuiChuan.GroupReportConvert.GuestCost,
                HuiChuan.GroupReportConvert.Fleave,
                HuiChuan.GroupReportConvert.FleaveCost,
                HuiChuan.GroupReportConvert.ITR,
                HuiChuan.GroupReportConvert.CAR,
                HuiChuan.GroupReportConvert.WSR,
                HuiChuan.GroupReportConvert.DeepConv,
                HuiChuan.GroupReportConvert.DeepConvCost,
                HuiChuan.GroupReportConvert.InvalidConv,
                HuiChuan.GroupReportConvert.KfConv1,
                HuiChuan.GroupReportConvert.KfConv2,
                HuiChuan.GroupReportConvert.KfConv3,
                HuiChuan.GroupReportConvert.KfConv4,
                HuiChuan.GroupReportConvert.KfConv5,
                HuiChuan.GroupReportConvert.KfConv6,
                HuiChuan.GroupReportConvert.KfConv1Cost,
                HuiChuan.GroupReportConvert.KfConv2Cost,
                HuiChuan.GroupReportConvert.KfConv3Cost,
                HuiChuan.GroupReportConvert.KfConv4Cost,
                HuiChuan.GroupReportConvert.KfConv5Cost,
                HuiChuan.GroupReportConvert.KfConv6Cost,
                HuiChuan.GroupReportConvert.ClickWx,
                HuiChuan.GroupReportConvert.ClickWxCost,
                HuiChuan.GroupReportConvert.ClickBtnWx,
                HuiChuan.GroupReportConvert.ClickBtnWxCost,
                HuiChuan.GroupReportConvert.CopyWx,
                HuiChuan.GroupReportConvert.CopyWxCost,
                HuiChuan.GroupReportConvert.OpenWx,
                HuiChuan.GroupReportConvert.OpenWxCost,
                HuiChuan.GroupReportConvert.ScanWx,
                HuiChuan.GroupReportConvert.ScanWxCost,
                HuiChuan.GroupReportConvert.Submit,
                HuiChuan.GroupReportConvert.SubmitCost,
                HuiChuan.GroupReportConvert.Phone,
                HuiChuan.GroupReportConvert.PhoneCost,
                HuiChuan.GroupReportConvert.Download,
                HuiChuan.GroupReportConvert.DownloadCost,
                HuiChuan.GroupReportConvert.Register,
                HuiChuan.GroupReportConvert.RegisterCost,
                HuiChuan.GroupReportConvert.Login,
                HuiChuan.GroupReportConvert.LoginCost,
                HuiChuan.GroupReportConvert.DialogueZx,
                HuiChuan.GroupReportConvert.DialogueZxCost,
                HuiChuan.GroupReportConvert.Cart,
                HuiChuan.GroupReportConvert.CartCost,
                HuiChuan.GroupReportConvert.Order,
                HuiChuan.GroupReportConvert.OrderCost,
                HuiChuan.GroupReportConvert.Payment,
                HuiChuan.GroupReportConvert.PaymentCost,
                HuiChuan.GroupReportConvert.Signup,
                HuiChuan.GroupReportConvert.SignupCost,
                HuiChuan.GroupReportConvert.Activity,
                HuiChuan.GroupReportConvert.ActivityCost,
                HuiChuan.GroupReportConvert.TConv1,
                HuiChuan.GroupReportConvert.TConv1Cost,
                HuiChuan.GroupReportConvert.TConv2,
                HuiChuan.GroupReportConvert.TConv2Cost,
                HuiChuan.GroupReportConvert.TConv3,
                HuiChuan.GroupReportConvert.TConv3Cost
                }, convertCmd).ExecuteNonQuery(ToDataAuth(auth));



            // This holds the single insert's affected-row count, since the early return above
            // exits before this line is reached.
            return affectedRows;
        }
    }
}
