/*
 * Builds one SQL INSERT … SELECT that copies per-keyword daily statistics into the
 * KeywordReportConvert table and runs it. The inner query joins SearchwordList to KeywordReport
 * and left-joins three conversion/landing-page report tables. It groups by device, keyword and
 * calendar fields and sums the conversion counters. An outer query over that derived table adds a
 * cost-per-action column for most counters and three percentage rates. The combined query is then
 * executed as a single insert whose affected-row count is returned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using Prilarix.Data.V3.Huichuan;
using QuaveNor;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        /// <summary>
        /// Returns the number of rows the insert reports as affected, or 0 without touching the
        /// database when the account's platform is not a search platform. The date range is
        /// inclusive at both ends. Rows for each device, keyword and day in the range are produced
        /// by one database statement, so all aggregation and division happens server-side rather
        /// than in C#.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisKeyword(Auth auth, DateTime startDate, DateTime endDate)
        {
            // A 0 here is indistinguishable from a run that matched no rows, so callers cannot
            // tell a skipped platform from an empty period by the return value.
            if (!ReportManager.IsSearch(auth.Plat))
                return 0;

            // Both bounds are converted with the same helper because the filter compares them
            // directly against the stored Day column; passing raw DateTime values would compare
            // mismatched representations.
            var dayStart = DateTimeHelper.GetDay(startDate);
            var dayEnd = DateTimeHelper.GetDay(endDate);

          

            // Accumulates affected-row counts; only the single insert below adds to it, so it ends
            // as that statement's count.
            var rows = 0;

            /************************** 按天统计**************************/

            var b = HuiChuan.SearchwordList
                .Select(
                    HuiChuan.SearchwordList.Device.As("Device"),
                    HuiChuan.SearchwordList.KeywordId.As("KeywordId"),
                    HuiChuan.KeywordReport.Year.As("Year"),
                    HuiChuan.KeywordReport.Month.As("Month"),
                    HuiChuan.KeywordReport.Day.As("Day"),
                    HuiChuan.KeywordReport.Week.As("Week"),
                    HuiChuan.ConvertReport.Conv.SUM().As("Conv"),
                    HuiChuan.ConvertCustomReport.Dialogue.SUM().As("Dialogue"),
                    HuiChuan.ConvertCustomReport.Guest.SUM().As("Guest"),
                    HuiChuan.ConvertCustomReport.Fleave.SUM().As("Fleave"),
                    HuiChuan.ConvertCustomReport.DeepConv.SUM().As("DeepConv"),
                    HuiChuan.ConvertCustomReport.InvalidConv.SUM().As("InvalidConv"),
                    HuiChuan.ConvertCustomReport.KfConv1.SUM().As("KfConv1"),
                    HuiChuan.ConvertCustomReport.KfConv2.SUM().As("KfConv2"),
                    HuiChuan.ConvertCustomReport.KfConv3.SUM().As("KfConv3"),
                    HuiChuan.ConvertCustomReport.KfConv4.SUM().As("KfConv4"),
                    HuiChuan.ConvertCustomReport.KfConv5.SUM().As("KfConv5"),
                    HuiChuan.ConvertCustomReport.KfConv6.SUM().As("KfConv6"),
                    HuiChuan.LandingPageReport.ClickWx.SUM().As("ClickWx"),
                    HuiChuan.LandingPageReport.ClickBtnWx.SUM().As("ClickBtnWx"),
                    HuiChuan.LandingPageReport.CopyWx.SUM().As("CopyWx"),
                    HuiChuan.LandingPageReport.OpenWx.SUM().As("OpenWx"),
                    HuiChuan.LandingPageReport.ScanWx.SUM().As("ScanWx"),
                    HuiChuan.LandingPageReport.Submit.SUM().As("Submit"),
                    HuiChuan.LandingPageReport.Phone.SUM().As("Phone"),
                    HuiChuan.LandingPageReport.Download.SUM().As("Download"),
                    HuiChuan.LandingPageReport.Register.SUM().As("Register"),
                    HuiChuan.LandingPageReport.Login.SUM().As("Login"),
                    HuiChuan.LandingPageReport.DialogueZx.SUM().As("DialogueZx"),
                    HuiChuan.LandingPageReport.Cart.SUM().As("Cart"),
                    HuiChuan.LandingPageReport.Order.SUM().As("Order"),
                    HuiChuan.LandingPageReport.Payment.SUM().As("Payment"),
                    HuiChuan.LandingPageReport.Signup.SUM().As("Signup"),
                    HuiChuan.LandingPageReport.Activity.SUM().As("Activity"),
                    HuiChuan.LandingPageReport.TConv1.SUM().As("TConv1"),
                    HuiChuan.LandingPageReport.TConv2.SUM().As("TConv2"),
                    HuiChuan.LandingPageReport.TConv3.SUM().As("TConv3"),
                    HuiChuan.KeywordReport.Cost.As("Cost"),
                    HuiChuan.KeywordReport.Click.As("Click"));

            // Filters on SearchwordList.Day while grouping uses KeywordReport.Day; the inner join
            // equates the two, so the bounds apply to both. Example: 1st–7th as bounds keeps days
            // 1 through 7 inclusive.
            b.WhereBuilder = HuiChuan.SearchwordList.Day >= dayStart & HuiChuan.SearchwordList.Day <= dayEnd;
            // Output rows are one per device, keyword and day; Year, Month and Week ride along in
            // the key so they can appear in the select list without aggregation.
            b.Group = new GroupBy(new Column[]
            {
                HuiChuan.KeywordReport.Device,
                HuiChuan.KeywordReport.KeywordId,
                HuiChuan.KeywordReport.Day,
                HuiChuan.KeywordReport.Year,
                HuiChuan.KeywordReport.Month,
                HuiChuan.KeywordReport.Week
            });
            // Inner join on device, day and keyword means a search-word row with no matching
            // KeywordReport row for that day produces no output row at all.
            b.InnerJoin(HuiChuan.SearchwordList, HuiChuan.KeywordReport, new ColumnPair[]
            {
                new ColumnPair(HuiChuan.SearchwordList.Device, HuiChuan.KeywordReport.Device),
                new ColumnPair(HuiChuan.SearchwordList.Day, HuiChuan.KeywordReport.Day),
                new ColumnPair(HuiChuan.SearchwordList.KeywordId, HuiChuan.KeywordReport.KeywordId)
            });
            // Left joins keep every search-word row even when no conversion data exists; in that
            // case the summed counters come back NULL rather than zero. The three joins use shared
            // pair sets, so changing a join key there affects every method using them.
            b.LeftJoin(HuiChuan.SearchwordList, HuiChuan.ConvertReport, ConvertReportJoinPairs);
            b.LeftJoin(HuiChuan.SearchwordList, HuiChuan.ConvertCustomReport, ConvertCustomReportJoinPairs);
            b.LeftJoin(HuiChuan.SearchwordList, HuiChuan.LandingPageReport, LandingPageReportJoinPairs);

            // Wraps the grouped query as a derived table named KeywordReportConvert; the outer
            // query addresses its columns only by the alias strings given in the first Select.
            // Renaming an alias there without updating the matching d["…"] lookup breaks the outer
            // query.
            var d = b.AsTable("KeywordReportConvert");

            // Each "…Cost" column divides the rounded Cost by one counter, guarded by a counter >
            // 0 condition so no row divides by zero or NULL. Example: Cost 150 with Conv 3 yields
            // ConvCost 50. The three unaliased CaseWhen columns are rates scaled by 100: Dialogue
            // per Click, Guest per Dialogue and Guest per Click. Example: 5 dialogues over 200
            // clicks computes 5*100/200. Column order here is what counts for the insert, not the
            // aliases.
            var c = d.Select(
                d["Device"],
                d["KeywordId"],
                d["Year"],
                d["Month"],
                d["Day"],
                d["Week"],
                d["Conv"],

                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Conv"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Conv"]))).As("ConvCost"),

                d["Dialogue"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Dialogue"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Dialogue"]))).As("DialogueCost"),

                d["Guest"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Guest"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Guest"]))).As("GuestCost"),

                d["Fleave"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Fleave"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Fleave"]))).As("FleaveCost"),

                d["Click"].CaseWhen(d["Click"], new KeyValuePair<Parameter, SqlColumn>(d["Click"] > 0, Column.To(d["Dialogue"] * Column.ToValue(100) / d["Click"]))),
                d["Dialogue"].CaseWhen(d["Dialogue"], new KeyValuePair<Parameter, SqlColumn>(d["Dialogue"] > 0, Column.To(d["Guest"] * Column.ToValue(100) / d["Dialogue"]))),
                d["Click"].CaseWhen(d["Click"], new KeyValuePair<Parameter, SqlColumn>(d["Click"] > 0, Column.To(d["Guest"] * Column.ToValue(100) / d["Click"]))),

                d["DeepConv"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["DeepConv"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["DeepConv"]))).As("DeepConvCost"),

                d["InvalidConv"],

                d["KfConv1"],
                d["KfConv2"],
                d["KfConv3"],
                d["KfConv4"],
                d["KfConv5"],
                d["KfConv6"],

                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["KfConv1"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["KfConv1"]))).As("KfConv1Cost"),
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["KfConv2"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["KfConv2"]))).As("KfConv2Cost"),
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["KfConv3"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["KfConv3"]))).As("KfConv3Cost"),
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["KfConv4"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["KfConv4"]))).As("KfConv4Cost"),
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["KfConv5"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["KfConv5"]))).As("KfConv5Cost"),
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["KfConv6"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["KfConv6"]))).As("KfConv6Cost"),

                d["ClickWx"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["ClickWx"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["ClickWx"]))).As("ClickWxCost"),

                d["ClickBtnWx"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["ClickBtnWx"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["ClickBtnWx"]))).As("ClickBtnWxCost"),

                d["CopyWx"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["CopyWx"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["CopyWx"]))).As("CopyWxCost"),

                d["OpenWx"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["OpenWx"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["OpenWx"]))).As("OpenWxCost"),

                d["ScanWx"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["ScanWx"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["ScanWx"]))).As("ScanWxCost"),

                d["Submit"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Submit"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Submit"]))).As("SubmitCost"),

                d["Phone"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Phone"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Phone"]))).As("PhoneCost"),

                d["Download"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Download"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Download"]))).As("DownloadCost"),

                d["Register"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Register"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Register"]))).As("RegisterCost"),

                d["Login"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Login"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Login"]))).As("LoginCost"),

                d["DialogueZx"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["DialogueZx"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["DialogueZx"]))).As("DialogueZxCost"),

                d["Cart"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Cart"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Cart"]))).As("CartCost"),

                d["Order"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Order"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Order"]))).As("OrderCost"),

                d["Payment"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Payment"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Payment"]))).As("PaymentCost"),

                d["Signup"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Signup"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Signup"]))).As("SignupCost"),

                d["Activity"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["Activity"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["Activity"]))).As("ActivityCost"),

                d["TConv1"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["TConv1"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["TConv1"]))).As("TConv1Cost"),
                d["TConv2"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["TConv2"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["TConv2"]))).As("TConv2Cost"),
                d["TConv3"],
                d["Cost"].CaseWhen(d["Cost"], new KeyValuePair<Parameter, SqlColumn>(d["TConv3"] > 0, Column.To(Column.ToRound(d["Cost"]) / d["TConv3"]))).As("TConv3Cost")


            );
            // INSERT … SELECT maps columns by position, so this list must stay in exactly the same
            // order and count as the outer Select above. The three rate expressions land in ITR,
            // CAR and WSR purely because they sit in the 15th–17th positions. Adding a counter
            // means inserting it at the same position in both lists. The statement runs with the
            // data context obtained from the same auth that passed the platform check.
            rows += HuiChuan.KeywordReportConvert.InsertSelect(new SqlColumn[]
            {
                HuiChuan.KeywordReportConvert.Device,
                HuiChuan.KeywordReportConvert.KeywordId,
                HuiChuan.KeywordReportConvert.Year,
                HuiChuan.KeywordReportConvert.Month,
                HuiChuan.KeywordReportConvert.Day,
                HuiChuan.KeywordReportConvert.Week,
                HuiChuan.KeywordReportConvert.Conv,
                HuiChuan.KeywordReportConvert.ConvCost,
                HuiChuan.KeywordReportConvert.Dialogue,
                HuiChuan.KeywordReportConvert.DialogueCost,
                HuiChuan.KeywordReportConvert.Guest,
                HuiChuan.KeywordReportConvert.GuestCost,
                HuiChuan.KeywordReportConvert.Fleave,
                HuiChuan.KeywordReportConvert.FleaveCost,
                HuiChuan.KeywordReportConvert.ITR,
                HuiChuan.KeywordReportConvert.CAR,
                HuiChuan.KeywordReportConvert.WSR,
                HuiChuan.KeywordReportConvert.DeepConv,
                HuiChuan.KeywordReportConvert.DeepConvCost,
                HuiChuan.KeywordReportConvert.InvalidConv,
                HuiChuan.KeywordReportConvert.KfConv1,
                HuiChuan.KeywordReportConvert.KfConv2,
                HuiChuan.KeywordReportConvert.KfConv3,
                HuiChuan.KeywordReportConvert.KfConv4,
                HuiChuan.KeywordReportConvert.KfConv5,
                HuiChuan.KeywordReportConvert.KfConv6,
                HuiChuan.KeywordReportConvert.KfConv1Cost,
                HuiChuan.KeywordReportConvert.KfConv2Cost,
                HuiChuan.KeywordReportConvert.KfConv3Cost,
                HuiChuan.KeywordReportConvert.KfConv4Cost,
                HuiChuan.KeywordReportConvert.KfConv5Cost,
                HuiChuan.KeywordReportConvert.KfConv6Cost,
                HuiChuan.KeywordReportConvert.ClickWx,
                HuiChuan.KeywordReportConvert.ClickWxCost,
                HuiChuan.KeywordReportConvert.ClickBtnWx,
                HuiChuan.KeywordReportConvert.ClickBtnWxCost,
                HuiChuan.KeywordReportConvert.CopyWx,
                HuiChuan.KeywordReportConvert.CopyWxCost,
                HuiChuan.KeywordReportConvert.OpenWx,
                HuiChuan.KeywordReportConvert.OpenWxCost,
                HuiChuan.KeywordReportConvert.ScanWx,
                HuiChuan.KeywordReportConvert.ScanWxCost,
                HuiChuan.KeywordReportConvert.Submit,
                HuiChuan.KeywordReportConvert.SubmitCost,
                HuiChuan.KeywordReportConvert.Phone,
                HuiChuan.KeywordReportConvert.PhoneCost,
                HuiChuan.KeywordReportConvert.Download,
                HuiChuan.KeywordReportConvert.DownloadCost,
                HuiChuan.KeywordReportConvert.Register,
                HuiChuan.KeywordReportConvert.RegisterCost,
                HuiChuan.KeywordReportConvert.Login,
                HuiChuan.KeywordReportConvert.LoginCost,
                HuiChuan.KeywordReportConvert.DialogueZx,
                HuiChuan.KeywordReportConvert.DialogueZxCost,
                HuiChuan.KeywordReportConvert.Cart,
                HuiChuan.KeywordReportConvert.CartCost,
                HuiChuan.KeywordReportConvert.Order,
                HuiChuan.KeywordReportConvert.OrderCost,
                HuiChuan.KeywordReportConvert.Payment,
                HuiChuan.KeywordReportConvert.PaymentCost,
                HuiChuan.KeywordReportConvert.Signup,
                HuiChuan.KeywordReportConvert.SignupCost,
                HuiChuan.KeywordReportConvert.Activity,
                HuiChuan.KeywordReportConvert.ActivityCost,
                HuiChuan.KeywordReportConvert.TConv1,
                HuiChuan.KeywordReportConvert.TConv1Cost,
                HuiChuan.KeywordReportConvert.TConv2,
                HuiChuan.KeywordReportConvert.TConv2Cost,
                HuiChuan.KeywordReportConvert.TConv3,
                HuiChuan.KeywordReportConvert.TConv3Cost
            }, c).ExecuteNonQuery(GetDataAuth(auth));

            // Returns the database's affected-row count for the insert. This is the number of
            // grouped rows written, not the number of source rows read.
            return rows;

        }
    }
}
