/*
 * Fills HuiChuan.IdeaReportConvert for a day range with a single INSERT ... SELECT statement that
 * the database runs. StatisIdea first checks the platform of the given Auth and then builds an
 * inner query. That query joins SearchwordList to IdeaReport and left-joins three conversion and
 * landing-page tables, summing their counts per device, idea and date. The grouped result becomes
 * the derived table "t", and an outer select over it adds a per-unit cost for most counts plus
 * three ratio columns. The outer select is inserted into the target columns by position, and the
 * value the statement returns is passed back to the caller.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        //投放效果报表-按创意统计
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int StatisIdea(Auth auth, DateTime startDate, DateTime endDate)
        {
            // For platforms where ReportManager.IsSearch is false, nothing is queried or written
            // and the caller gets 0. That is the same value as a run that inserted no rows, so a 0
            // return alone does not tell the two cases apart.
            if (!ReportManager.IsSearch(auth.Plat))
            {
                return 0;
            }

            // Both bounds become the int form that the filter below compares against
            // SearchwordList.Day. The range is inclusive at both ends. If start ends up greater
            // than end, the filter matches nothing and no rows are inserted.
            int start = DateTimeHelper.GetDay(startDate);
            // endDate is converted the same way, and the two values are never swapped, so callers
            // must pass the earlier date as startDate.
            int end = DateTimeHelper.GetDay(endDate);

            // Collects the count returned by the one insert below. It stays 0 if the statement
            // affects nothing.
            int recordCount = 0;

            // Inner query, giving one row per group keyed on device, idea and the date parts.
            // Every count from ConvertReport, ConvertCustomReport and LandingPageReport is wrapped
            // in SUM. The attributes ideaStyle and objectiveType, and the cost and click values,
            // are read from IdeaReport, and cost and click later feed every per-unit cost and
            // ratio. The aliases given here are the names the outer select reads through
            // table[...], so renaming one here means renaming it there as well.
            var cmd = HuiChuan.SearchwordList.Select(
                 HuiChuan.SearchwordList.Device.As("device")
                , HuiChuan.SearchwordList.IdeaId.As("ideaId")
                , HuiChuan.IdeaReport.IdeaStyle.As("ideaStyle")
                , HuiChuan.IdeaReport.ObjectiveType.As("objectiveType")
                , HuiChuan.IdeaReport.Year.As("year")
                , HuiChuan.IdeaReport.Month.As("month")
                , HuiChuan.IdeaReport.Day.As("day")
                , HuiChuan.IdeaReport.Week.As("week")
                , HuiChuan.ConvertReport.Conv.SUM().As("conv")
                , HuiChuan.ConvertCustomReport.Dialogue.SUM().As("dialogue")
                , HuiChuan.ConvertCustomReport.Guest.SUM().As("guest")
                , HuiChuan.ConvertCustomReport.Fleave.SUM().As("fleave")
                , HuiChuan.ConvertCustomReport.DeepConv.SUM().As("deepConv")
                , HuiChuan.ConvertCustomReport.InvalidConv.SUM().As("invalidConv")
                , HuiChuan.ConvertCustomReport.KfConv1.SUM().As("kfConv1")
                , HuiChuan.ConvertCustomReport.KfConv2.SUM().As("kfConv2")
                , HuiChuan.ConvertCustomReport.KfConv3.SUM().As("kfConv3")
                , HuiChuan.ConvertCustomReport.KfConv4.SUM().As("kfConv4")
                , HuiChuan.ConvertCustomReport.KfConv5.SUM().As("kfConv5")
                , HuiChuan.ConvertCustomReport.KfConv6.SUM().As("kfConv6")
                , HuiChuan.LandingPageReport.ClickWx.SUM().As("clickWx")
                , HuiChuan.LandingPageReport.ClickBtnWx.SUM().As("clickBtnWx")
                , HuiChuan.LandingPageReport.CopyWx.SUM().As("copyWx")
                , HuiChuan.LandingPageReport.OpenWx.SUM().As("openWx")
                , HuiChuan.LandingPageReport.ScanWx.SUM().As("scanWx")
                , HuiChuan.LandingPageReport.Submit.SUM().As("submit")
                , HuiChuan.LandingPageReport.Phone.SUM().As("phone")
                , HuiChuan.LandingPageReport.Download.SUM().As("download")
                , HuiChuan.LandingPageReport.Register.SUM().As("register")
                , HuiChuan.LandingPageReport.Login.SUM().As("login")
                , HuiChuan.LandingPageReport.DialogueZx.SUM().As("dialogueZx")
                , HuiChuan.LandingPageReport.Cart.SUM().As("cart")
                , HuiChuan.LandingPageReport.Order.SUM().As("order")
                , HuiChuan.LandingPageReport.Payment.SUM().As("payment")
                , HuiChuan.LandingPageReport.Signup.SUM().As("signup")
                , HuiChuan.LandingPageReport.Activity.SUM().As("activity")
                , HuiChuan.LandingPageReport.TConv1.SUM().As("tConv1")
                , HuiChuan.LandingPageReport.TConv2.SUM().As("tConv2")
                , HuiChuan.LandingPageReport.TConv3.SUM().As("tConv3")
                , HuiChuan.IdeaReport.Cost.As("cost")
                , HuiChuan.IdeaReport.Click.As("click")
            );
            // Filters only on SearchwordList.Day, inclusive at both ends. Because the inner join
            // also matches on Day, every IdeaReport row that is kept falls in the same range.
            cmd.WhereBuilder = HuiChuan.SearchwordList.Day >= start & HuiChuan.SearchwordList.Day <= end;
            // Groups by the IdeaReport side of the device, idea and day keys, plus year, month and
            // week. The inner join forces these keys to equal the SearchwordList values, so each
            // output row stands for one device, one idea and one day.
            cmd.Group = new GroupBy(HuiChuan.IdeaReport.Device, HuiChuan.IdeaReport.IdeaId, HuiChuan.IdeaReport.Day, HuiChuan.IdeaReport.Year, HuiChuan.IdeaReport.Month, HuiChuan.IdeaReport.Week);
            // Inner join on device, day and idea id. Search-word rows that have no IdeaReport row
            // for all three keys are dropped and never reach the report.
            cmd.InnerJoin(HuiChuan.SearchwordList, HuiChuan.IdeaReport, new ColumnPair[] { new ColumnPair(HuiChuan.SearchwordList.Device, HuiChuan.IdeaReport.Device), new ColumnPair(HuiChuan.SearchwordList.Day, HuiChuan.IdeaReport.Day), new ColumnPair(HuiChuan.SearchwordList.IdeaId, HuiChuan.IdeaReport.IdeaId) });
            // These left joins keep every row matched above, even when a joined table has no data
            // for it. Their join keys come from the pair arrays kept on the class. When there is
            // no match, that table's columns are NULL, and SUM over only NULLs is NULL, not 0.
            cmd.LeftJoin(HuiChuan.SearchwordList, HuiChuan.ConvertReport, ConvertReportJoinPairs);
            // Supplies the custom conversion counts (dialogue, guest, fleave, deepConv,
            // invalidConv and the six kfConv columns). Unmatched rows leave all of them NULL.
            cmd.LeftJoin(HuiChuan.SearchwordList, HuiChuan.ConvertCustomReport, ConvertCustomReportJoinPairs);
            // Supplies the landing-page action counts. Each of the three left joins is attached to
            // SearchwordList on its own, not chained through one another.
            cmd.LeftJoin(HuiChuan.SearchwordList, HuiChuan.LandingPageReport, LandingPageReportJoinPairs);
            // Wraps the grouped query as derived table "t". The outer select can then divide the
            // summed values by their aliases, which SQL does not allow inside the same SELECT that
            // defines them.
            var table = cmd.AsTable("t");

            // Outer select, whose column order must match the insert list below one for one,
            // because INSERT ... SELECT pairs columns by position. Each xxxCost CASE yields the
            // rounded cost divided by its count when the count is above 0, and otherwise the first
            // argument, which here is cost itself. For example, cost 150 and conv 3 give 50, while
            // conv 0 gives 150. The test keeps divisors off zero, and a NULL count also fails it.
            // The three unnamed ratios fall back to 0 instead; for example, dialogue 5 and click
            // 200 give 5*100/200.
            var sqlCmd = table.Select(
                table["device"],
                table["ideaId"],
                table["ideaStyle"],
                table["objectiveType"],
                table["year"],
                table["month"],
                table["day"],
                table["week"],
                table["conv"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["conv"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["conv"]) }).As("convCost"),
                table["dialogue"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["dialogue"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["dialogue"]) }).As("dialogueCost"),
                table["guest"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["guest"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["guest"]) }).As("guestCost"),
                table["fleave"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["fleave"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["fleave"]) }).As("fleaveCost"),
                table["cost"].CaseWhen(Column.To(Column.ToValue(0)), new KeyValuePair<Parameter, SqlColumn>[] { table["click"] > 0 & Column.To(table["dialogue"] * Column.ToValue(100) / table["click"]) }),
                table["cost"].CaseWhen(Column.To(Column.ToValue(0)), new KeyValuePair<Parameter, SqlColumn>[] { table["dialogue"] > 0 & Column.To(table["guest"] * Column.ToValue(100) / table["dialogue"]) }),
                table["cost"].CaseWhen(Column.To(Column.ToValue(0)), new KeyValuePair<Parameter, SqlColumn>[] { table["click"] > 0 & Column.To(table["guest"] * Column.ToValue(100) / table["click"]) }),
                table["deepConv"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["deepConv"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["deepConv"]) }).As("deepConvCost"),
                table["invalidConv"],
                table["kfConv1"],
                table["kfConv2"],
                table["kfConv3"],
                table["kfConv4"],
                table["kfConv5"],
                table["kfConv6"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["kfConv1"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["kfConv1"]) }).As("kfConv1Cost"),
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["kfConv2"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["kfConv2"]) }).As("kfConv2Cost"),
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["kfConv3"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["kfConv3"]) }).As("kfConv3Cost"),
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["kfConv4"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["kfConv4"]) }).As("kfConv4Cost"),
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["kfConv5"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["kfConv5"]) }).As("kfConv5Cost"),
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["kfConv6"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["kfConv6"]) }).As("kfConv6Cost"),
                table["clickWx"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["clickWx"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["clickWx"]) }).As("clickWxCost"),
                table["clickBtnWx"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["clickBtnWx"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["clickBtnWx"]) }).As("clickBtnWxCost"),
                table["copyWx"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["copyWx"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["copyWx"]) }).As("copyWxCost"),
                table["openWx"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["openWx"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["openWx"]) }).As("openWxCost"),
                table["scanWx"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["scanWx"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["scanWx"]) }).As("scanWxCost"),
                table["submit"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["submit"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["submit"]) }).As("submitCost"),
                table["phone"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["phone"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["phone"]) }).As("phoneCost"),
                table["download"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["download"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["download"]) }).As("downloadCost"),
                table["register"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["register"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["register"]) }).As("registerCost"),
                table["login"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["login"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["login"]) }).As("loginCost"),
                table["dialogueZx"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["dialogueZx"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["dialogueZx"]) }).As("dialogueZxCost"),
                table["cart"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["cart"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["cart"]) }).As("cartCost"),
                table["order"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["order"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["order"]) }).As("orderCost"),
                table["payment"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["payment"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["payment"]) }).As("paymentCost"),
                table["signup"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["signup"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["signup"]) }).As("signupCost"),
                table["activity"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["activity"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["activity"]) }).As("activityCost"),
                table["tConv1"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["tConv1"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["tConv1"]) }).As("tConv1Cost"),
                table["tConv2"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["tConv2"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["tConv2"]) }).As("tConv2Cost"),
                table["tConv3"],
                table["cost"].CaseWhen((SqlColumn)table["cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["tConv3"] > 0 & Column.To(Column.ToRound(table["cost"]) / table["tConv3"]) }).As("tConv3Cost")
            );

            // Inserts the outer select into IdeaReportConvert by position. The three unnamed ratio
            // columns land in ITR (dialogue per click), CAR (guest per dialogue) and WSR (guest
            // per click), in that order. Adding, removing or moving a metric therefore means
            // changing both lists at the same place. The statement runs with GetReportAuth(auth),
            // and the value ExecuteNonQuery returns is added to recordCount.
            recordCount += HuiChuan.IdeaReportConvert.InsertSelect(new SqlColumn[] {
                 HuiChuan.IdeaReportConvert.Device
                , HuiChuan.IdeaReportConvert.IdeaId
                , HuiChuan.IdeaReportConvert.IdeaStyle
                , HuiChuan.IdeaReportConvert.ObjectiveType
                , HuiChuan.IdeaReportConvert.Year
                , HuiChuan.IdeaReportConvert.Month
                , HuiChuan.IdeaReportConvert.Day
                , HuiChuan.IdeaReportConvert.Week
                , HuiChuan.IdeaReportConvert.Conv
                , HuiChuan.IdeaReportConvert.ConvCost
                , HuiChuan.IdeaReportConvert.Dialogue
                , HuiChuan.IdeaReportConvert.DialogueCost
                , HuiChuan.IdeaReportConvert.Guest
                , HuiChuan.IdeaReportConvert.GuestCost
                , HuiChuan.IdeaReportConvert.Fleave
                , HuiChuan.IdeaReportConvert.FleaveCost
                , HuiChuan.IdeaReportConvert.ITR
                , HuiChuan.IdeaReportConvert.CAR
                , HuiChuan.IdeaReportConvert.WSR
                , HuiChuan.IdeaReportConvert.DeepConv
                , HuiChuan.IdeaReportConvert.DeepConvCost
                , HuiChuan.IdeaReportConvert.InvalidConv
                , HuiChuan.IdeaReportConvert.KfConv1
                , HuiChuan.IdeaReportConvert.KfConv2
                , HuiChuan.IdeaReportConvert.KfConv3
                , HuiChuan.IdeaReportConvert.KfConv4
                , HuiChuan.IdeaReportConvert.KfConv5
                , HuiChuan.IdeaReportConvert.KfConv6
                , HuiChuan.IdeaReportConvert.KfConv1Cost
                , HuiChuan.IdeaReportConvert.KfConv2Cost
                , HuiChuan.IdeaReportConvert.KfConv3Cost
                , HuiChuan.IdeaReportConvert.KfConv4Cost
                , HuiChuan.IdeaReportConvert.KfConv5Cost
                , HuiChuan.IdeaReportConvert.KfConv6Cost
                , HuiChuan.IdeaReportConvert.ClickWx
                , HuiChuan.IdeaReportConvert.ClickWxCost
                , HuiChuan.IdeaReportConvert.ClickBtnWx
                , HuiChuan.IdeaReportConvert.ClickBtnWxCost
                , HuiChuan.IdeaReportConvert.CopyWx
                , HuiChuan.IdeaReportConvert.CopyWxCost
                , HuiChuan.IdeaReportConvert.OpenWx
                , HuiChuan.IdeaReportConvert.OpenWxCost
                , HuiChuan.IdeaReportConvert.ScanWx
                , HuiChuan.IdeaReportConvert.ScanWxCost
                , HuiChuan.IdeaReportConvert.Submit
                , HuiChuan.IdeaReportConvert.SubmitCost
                , HuiChuan.IdeaReportConvert.Phone
                , HuiChuan.IdeaReportConvert.PhoneCost
                , HuiChuan.IdeaReportConvert.Download
                , HuiChuan.IdeaReportConvert.DownloadCost
                , HuiChuan.IdeaReportConvert.Register
                , HuiChuan.IdeaReportConvert.RegisterCost
                , HuiChuan.IdeaReportConvert.Login
                , HuiChuan.IdeaReportConvert.LoginCost
                , HuiChuan.IdeaReportConvert.DialogueZx
                , HuiChuan.IdeaReportConvert.DialogueZxCost
                , HuiChuan.IdeaReportConvert.Cart
                , HuiChuan.IdeaReportConvert.CartCost
                , HuiChuan.IdeaReportConvert.Order
                , HuiChuan.IdeaReportConvert.OrderCost
                , HuiChuan.IdeaReportConvert.Payment
                , HuiChuan.IdeaReportConvert.PaymentCost
                , HuiChuan.IdeaReportConvert.Signup
                , HuiChuan.IdeaReportConvert.SignupCost
                , HuiChuan.IdeaReportConvert.Activity
                , HuiChuan.IdeaReportConvert.ActivityCost
                , HuiChuan.IdeaReportConvert.TConv1
                , HuiChuan.IdeaReportConvert.TConv1Cost
                , HuiChuan.IdeaReportConvert.TConv2
                , HuiChuan.IdeaReportConvert.TConv2Cost
                , HuiChuan.IdeaReportConvert.TConv3
                , HuiChuan.IdeaReportConvert.TConv3Cost
            }, sqlCmd).ExecuteNonQuery(GetReportAuth(auth));

            // Returns the count from the single insert, which is 0 when the filtered and joined
            // data forms no groups.
            return recordCount;
        }
    }
}
