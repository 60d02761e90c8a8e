/*
 * Builds hourly plan statistics for a date range with two INSERT ... SELECT statements on one
 * database. First it sums display, click and cost over the device 1 and device 2 rows of each
 * plan, day and hour. It then derives CPC, CTR and CPM and writes the results back into the hourly
 * plan table as device 0 rows. Next it joins hourly plan rows with hourly conversion rows, sums
 * every conversion count, and inserts the counts, a cost per conversion and three click ratios
 * into the hourly plan conversion table. The order matters because the second query has no device
 * filter, so it also reads the device 0 rows the first insert has just written.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        #region 统计计划方案小时信息

        /// <summary>
        /// Both statements cover the range from startDate to endDate by comparing the Day column
        /// with GetDay() of each date, inclusive at both ends. NoInlining keeps the JIT from
        /// inlining this method. The return value is the two ExecuteNonQuery results added
        /// together, or 0 when the platform check fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int StatisPlanHour(Auth auth, DateTime startDate, DateTime endDate)
        {
            // The platform carried by auth decides whether anything is built. When
            // ReportManager.IsSearch rejects it, the method returns 0 and writes nothing, and
            // callers cannot tell this apart from a run that inserted no rows.
            if (!ReportManager.IsSearch(auth.Plat))
                return 0;

            // The constant 0 is the first select column and lands in Device of the insert below,
            // so each aggregated row is stored as device 0. The ratios come from the group sums
            // rather than from averaging per-row ratios. Example: sums of Display 2000, Click 50
            // and Cost 100 give CPC 100/50 = 2, CTR 50*100/2000 = 2.5 and CPM 100/2000*1000 = 50,
            // with ToRound applied to each numerator.
            var cmd = Sem.PlanReportHour
                .Select(Column.ToValue(0), Sem.PlanReportHour.PlanId, Sem.PlanReportHour.Year, Sem.PlanReportHour.Month, Sem.PlanReportHour.Day, Sem.PlanReportHour.Week, Sem.PlanReportHour.Hour, Sem.PlanReportHour.Display.SUM(), Sem.PlanReportHour.Click.SUM(), Sem.PlanReportHour.Cost.SUM(), Sem.PlanReportHour.Cost.SUM().ToRound() / Sem.PlanReportHour.Click.SUM(), Sem.PlanReportHour.Click.SUM().ToRound() * 100 / Sem.PlanReportHour.Display.SUM(), Sem.PlanReportHour.Cost.SUM().ToRound() / Sem.PlanReportHour.Display.SUM() * 1000);
            // The device condition compares against an array of 1 and 2, so only those two devices
            // are read. Because the rows inserted by this step carry device 0, they are never read
            // back into the same sum.
            cmd.WhereBuilder = Sem.PlanReportHour.Day >= startDate.GetDay() & Sem.PlanReportHour.Day <= endDate.GetDay() & Sem.PlanReportHour.Device == new Value[] { 1, 2 };
            // Grouping on day, plan and hour folds the device 1 and device 2 rows of the same
            // plan, day and hour into a single output row.
            cmd.Group = new GroupBy(Sem.PlanReportHour.Day, Sem.PlanReportHour.PlanId, Sem.PlanReportHour.Hour);

            // The target columns take the select expressions by position, as in any SQL INSERT ...
            // SELECT. These thirteen columns must therefore stay in the same order as the thirteen
            // expressions above: Device takes the constant 0, and CPC, CTR and CPM take the three
            // derived ratios. GetDbIndex(auth) chooses the database, and the second insert uses
            // the same one.
            var res = Sem.PlanReportHour.InsertSelect(
                Sem.PlanReportHour.Device,
                Sem.PlanReportHour.PlanId,
                Sem.PlanReportHour.Year,
                Sem.PlanReportHour.Month,
                Sem.PlanReportHour.Day,
                Sem.PlanReportHour.Week,
                Sem.PlanReportHour.Hour,
                Sem.PlanReportHour.Display,
                Sem.PlanReportHour.Click,
                Sem.PlanReportHour.Cost,
                Sem.PlanReportHour.CPC,
                Sem.PlanReportHour.CTR,
                Sem.PlanReportHour.CPM
            , cmd).ExecuteNonQuery(GetDbIndex(auth));

            // The aliases given here are the names the outer query reads through td["..."], so
            // renaming one means changing its lookup below as well. Every conversion column is
            // summed. Cost and Click come from the plan row itself as Cost and LClick, and LClick
            // serves below as the click denominator for the ratios.
            cmd = Sem.PlanReportHour
                .Select(Sem.PlanReportHour.Device.As("Device"), Sem.PlanReportHour.PlanId.As("PlanId"), Sem.PlanReportHour.Year.As("Year"), Sem.PlanReportHour.Month.As("Month"), Sem.PlanReportHour.Day.As("Day"), Sem.PlanReportHour.Week.As("Week"), Sem.PlanReportHour.Hour.As("Hour"),
                Sem.ConvertReportPlanHour.Conv.SUM().As("Conv"),
                Sem.ConvertReportPlanHour.Dialogue.SUM().As("Dialogue"),
                Sem.ConvertReportPlanHour.Guest.SUM().As("Guest"),
                Sem.ConvertReportPlanHour.Fleave.SUM().As("Fleave"),
                Sem.ConvertReportPlanHour.DeepConv.SUM().As("DeepConv"),
                Sem.ConvertReportPlanHour.InvalidConv.SUM().As("InvalidConv"),
                Sem.ConvertReportPlanHour.KfConv1.SUM().As("KfConv1"),
                Sem.ConvertReportPlanHour.KfConv2.SUM().As("KfConv2"),
                Sem.ConvertReportPlanHour.KfConv3.SUM().As("KfConv3"),
                Sem.ConvertReportPlanHour.KfConv4.SUM().As("KfConv4"),
                Sem.ConvertReportPlanHour.KfConv5.SUM().As("KfConv5"),
                Sem.ConvertReportPlanHour.KfConv6.SUM().As("KfConv6"),
                Sem.ConvertReportPlanHour.ClickWx.SUM().As("ClickWx"),
                Sem.ConvertReportPlanHour.ClickBtnWx.SUM().As("ClickBtnWx"),
                Sem.ConvertReportPlanHour.CopyWx.SUM().As("CopyWx"),
                Sem.ConvertReportPlanHour.OpenWx.SUM().As("OpenWx"),
                Sem.ConvertReportPlanHour.ScanWx.SUM().As("ScanWx"),
                Sem.ConvertReportPlanHour.Submit.SUM().As("Submit"),
                Sem.ConvertReportPlanHour.Phone.SUM().As("Phone"),
                Sem.ConvertReportPlanHour.Download.SUM().As("Download"),
                Sem.ConvertReportPlanHour.Register.SUM().As("Register"),
                Sem.ConvertReportPlanHour.Login.SUM().As("Login"),
                Sem.ConvertReportPlanHour.DialogueZx.SUM().As("DialogueZx"),
                Sem.ConvertReportPlanHour.Cart.SUM().As("Cart"),
                Sem.ConvertReportPlanHour.Order.SUM().As("Order"),
                Sem.ConvertReportPlanHour.Payment.SUM().As("Payment"),
                Sem.ConvertReportPlanHour.Signup.SUM().As("Signup"),
                Sem.ConvertReportPlanHour.Activity.SUM().As("Activity"),
                Sem.ConvertReportPlanHour.TConv1.SUM().As("TConv1"),
                Sem.ConvertReportPlanHour.TConv2.SUM().As("TConv2"),
                Sem.ConvertReportPlanHour.TConv3.SUM().As("TConv3"),
                Sem.PlanReportHour.Cost.As("Cost"),
                Sem.PlanReportHour.Click.As("LClick")
                );
            // Only the day range is filtered here. Device 0 rows from the first insert join too,
            // wherever the conversion table holds rows with device 0 for the same day, hour and
            // plan.
            cmd.WhereBuilder = Sem.PlanReportHour.Day >= startDate.GetDay() & Sem.PlanReportHour.Day <= endDate.GetDay();
            // Besides the four join keys, the grouping also includes Year, Month and Week, which
            // are carried unchanged into the target row.
            cmd.Group = new GroupBy(Sem.PlanReportHour.Device, Sem.PlanReportHour.Hour, Sem.PlanReportHour.Day, Sem.PlanReportHour.Year, Sem.PlanReportHour.Month, Sem.PlanReportHour.Week, Sem.PlanReportHour.PlanId);
            // Because this is an inner join on all four of device, day, hour and plan, a plan hour
            // without a matching conversion row yields no output row. Conversion rows without a
            // matching plan hour are dropped as well.
            cmd.InnerJoin(Sem.PlanReportHour, Sem.ConvertReportPlanHour,
                               new ColumnPair(Sem.PlanReportHour.Device, Sem.ConvertReportPlanHour.Device),
                               new ColumnPair(Sem.PlanReportHour.Day, Sem.ConvertReportPlanHour.Day),
                               new ColumnPair(Sem.PlanReportHour.Hour, Sem.ConvertReportPlanHour.Hour),
                               new ColumnPair(Sem.PlanReportHour.PlanId, Sem.ConvertReportPlanHour.PlanId)
                               );

            // Wrapping the grouped query as the derived table Temp lets the outer select compute
            // costs and ratios from the already summed aliases instead of repeating each SUM.
            var td = cmd.AsTable("Temp");
            // Each cost column is a case expression, with Cost passed as its other argument, that
            // divides ToRound(Cost) by the count only when the count is above zero. For example,
            // Cost 120 with Conv 4 gives ConvCost 30. The three unaliased expressions are plain
            // divisions: Dialogue*100/LClick, Guest*100/Dialogue and Guest*100/LClick. With LClick
            // 200, Dialogue 10 and Guest 4 they give 5, 40 and 2.
            var cmd1 = td.Select(td["Device"], td["PlanId"], td["Year"], td["Month"], td["Day"], td["Week"], td["Hour"],
                td["Conv"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Conv"] > 0, Column.ToRound(td["Cost"]) / td["Conv"]))
                            .As("ConvCost"),
        td["Dialogue"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Dialogue"] > 0, Column.ToRound(td["Cost"]) / td["Dialogue"]))
                            .As("DialogueCost"),
        td["Guest"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Guest"] > 0, Column.ToRound(td["Cost"]) / td["Guest"]))
                            .As("GuestCost"),
        td["Fleave"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Fleave"] > 0, Column.ToRound(td["Cost"]) / td["Fleave"]))
                            .As("FleaveCost"),
        td["Dialogue"] * 100 / td["LClick"],
        td["Guest"] * 100 / td["Dialogue"],
        td["Guest"] * 100 / td["LClick"],
        td["DeepConv"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["DeepConv"] > 0, Column.ToRound(td["Cost"]) / td["DeepConv"]))
                            .As("DeepConvCost"),
        td["InvalidConv"],
        td["KfConv1"],
        td["KfConv2"],
        td["KfConv3"],
        td["KfConv4"],
        td["KfConv5"],
        td["KfConv6"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["KfConv1"] > 0, Column.ToRound(td["Cost"]) / td["KfConv1"]))
                            .As("KfConv1Cost"),
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["KfConv2"] > 0, Column.ToRound(td["Cost"]) / td["KfConv2"]))
                            .As("KfConv2Cost"),
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["KfConv3"] > 0, Column.ToRound(td["Cost"]) / td["KfConv3"]))
                            .As("KfConv3Cost"),
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["KfConv4"] > 0, Column.ToRound(td["Cost"]) / td["KfConv4"]))
                            .As("KfConv4Cost"),
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["KfConv5"] > 0, Column.ToRound(td["Cost"]) / td["KfConv5"]))
                            .As("KfConv5Cost"),
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["KfConv6"] > 0, Column.ToRound(td["Cost"]) / td["KfConv6"]))
                            .As("KfConv6Cost"),
        td["ClickWx"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["ClickWx"] > 0, Column.ToRound(td["Cost"]) / td["ClickWx"]))
                            .As("ClickWxCost"),
        td["ClickBtnWx"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["ClickBtnWx"] > 0, Column.ToRound(td["Cost"]) / td["ClickBtnWx"]))
                            .As("ClickBtnWxCost"),
        td["CopyWx"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["CopyWx"] > 0, Column.ToRound(td["Cost"]) / td["CopyWx"]))
                            .As("CopyWxCost"),
        td["OpenWx"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["OpenWx"] > 0, Column.ToRound(td["Cost"]) / td["OpenWx"]))
                            .As("OpenWxCost"),
        td["ScanWx"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["ScanWx"] > 0, Column.ToRound(td["Cost"]) / td["ScanWx"]))
                            .As("ScanWxCost"),
        td["Submit"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Submit"] > 0, Column.ToRound(td["Cost"]) / td["Submit"]))
                            .As("SubmitCost"),
        td["Phone"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Phone"] > 0, Column.ToRound(td["Cost"]) / td["Phone"]))
                            .As("PhoneCost"),
        td["Download"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Download"] > 0, Column.ToRound(td["Cost"]) / td["Download"]))
                            .As("DownloadCost"),
        td["Register"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Register"] > 0, Column.ToRound(td["Cost"]) / td["Register"]))
                            .As("RegisterCost"),
        td["Login"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Login"] > 0, Column.ToRound(td["Cost"]) / td["Login"]))
                            .As("LoginCost"),
        td["DialogueZx"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["DialogueZx"] > 0, Column.ToRound(td["Cost"]) / td["DialogueZx"]))
                            .As("DialogueZxCost"),
        td["Cart"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Cart"] > 0, Column.ToRound(td["Cost"]) / td["Cart"]))
                            .As("CartCost"),
        td["Order"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Order"] > 0, Column.ToRound(td["Cost"]) / td["Order"]))
                            .As("OrderCost"),
        td["Payment"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Payment"] > 0, Column.ToRound(td["Cost"]) / td["Payment"]))
                            .As("PaymentCost"),
        td["Signup"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Signup"] > 0, Column.ToRound(td["Cost"]) / td["Signup"]))
                            .As("SignupCost"),
        td["Activity"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["Activity"] > 0, Column.ToRound(td["Cost"]) / td["Activity"]))
                            .As("ActivityCost"),
        td["TConv1"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["TConv1"] > 0, Column.ToRound(td["Cost"]) / td["TConv1"]))
                            .As("TConv1Cost"),
        td["TConv2"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["TConv2"] > 0, Column.ToRound(td["Cost"]) / td["TConv2"]))
                            .As("TConv2Cost"),
        td["TConv3"],
               td["Cost"].CaseWhen(td["Cost"], new KeyValuePair<Parameter, SqlColumn>(td["TConv3"] > 0, Column.ToRound(td["Cost"]) / td["TConv3"]))
                            .As("TConv3Cost")
        );

            // Columns again map by position. The three unaliased ratios fill ITR, CAR and WSR in
            // that order, and each count is followed by its cost, matching the select above.
            // Adding a conversion type means adding it to the inner query, the outer select and
            // this list, at matching positions.
            res += Sem.PlanReportConvertHour.InsertSelect(
                Sem.PlanReportConvertHour.Device,
                Sem.PlanReportConvertHour.PlanId,
                Sem.PlanReportConvertHour.Year,
                Sem.PlanReportConvertHour.Month,
                Sem.PlanReportConvertHour.Day,
                Sem.PlanReportConvertHour.Week,
                Sem.PlanReportConvertHour.Hour,
                Sem.PlanReportConvertHour.Conv,
                Sem.PlanReportConvertHour.ConvCost,
                Sem.PlanReportConvertHour.Dialogue,
                Sem.PlanReportConvertHour.DialogueCost,
                Sem.PlanReportConvertHour.Guest,
                Sem.PlanReportConvertHour.GuestCost,
                Sem.PlanReportConvertHour.Fleave,
                Sem.PlanReportConvertHour.FleaveCost,
                Sem.PlanReportConvertHour.ITR,
                Sem.PlanReportConvertHour.CAR,
                Sem.PlanReportConvertHour.WSR,
                Sem.PlanReportConvertHour.DeepConv,
                Sem.PlanReportConvertHour.DeepConvCost,
                Sem.PlanReportConvertHour.InvalidConv,
                Sem.PlanReportConvertHour.KfConv1,
                Sem.PlanReportConvertHour.KfConv2,
                Sem.PlanReportConvertHour.KfConv3,
                Sem.PlanReportConvertHour.KfConv4,
                Sem.PlanReportConvertHour.KfConv5,
                Sem.PlanReportConvertHour.KfConv6,
                Sem.PlanReportConvertHour.KfConv1Cost,
                Sem.PlanReportConvertHour.KfConv2Cost,
                Sem.PlanReportConvertHour.KfConv3Cost,
                Sem.PlanReportConvertHour.KfConv4Cost,
                Sem.PlanReportConvertHour.KfConv5Cost,
                Sem.PlanReportConvertHour.KfConv6Cost,
                Sem.PlanReportConvertHour.ClickWx,
                Sem.PlanReportConvertHour.ClickWxCost,
                Sem.PlanReportConvertHour.ClickBtnWx,
                Sem.PlanReportConvertHour.ClickBtnWxCost,
                Sem.PlanReportConvertHour.CopyWx,
                Sem.PlanReportConvertHour.CopyWxCost,
                Sem.PlanReportConvertHour.OpenWx,
                Sem.PlanReportConvertHour.OpenWxCost,
                Sem.PlanReportConvertHour.ScanWx,
                Sem.PlanReportConvertHour.ScanWxCost,
                Sem.PlanReportConvertHour.Submit,
                Sem.PlanReportConvertHour.SubmitCost,
                Sem.PlanReportConvertHour.Phone,
                Sem.PlanReportConvertHour.PhoneCost,
                Sem.PlanReportConvertHour.Download,
                Sem.PlanReportConvertHour.DownloadCost,
                Sem.PlanReportConvertHour.Register,
                Sem.PlanReportConvertHour.RegisterCost,
                Sem.PlanReportConvertHour.Login,
                Sem.PlanReportConvertHour.LoginCost,
                Sem.PlanReportConvertHour.DialogueZx,
                Sem.PlanReportConvertHour.DialogueZxCost,
                Sem.PlanReportConvertHour.Cart,
                Sem.PlanReportConvertHour.CartCost,
                Sem.PlanReportConvertHour.Order,
                Sem.PlanReportConvertHour.OrderCost,
                Sem.PlanReportConvertHour.Payment,
                Sem.PlanReportConvertHour.PaymentCost,
                Sem.PlanReportConvertHour.Signup,
                Sem.PlanReportConvertHour.SignupCost,
                Sem.PlanReportConvertHour.Activity,
                Sem.PlanReportConvertHour.ActivityCost,
                Sem.PlanReportConvertHour.TConv1,
                Sem.PlanReportConvertHour.TConv1Cost,
                Sem.PlanReportConvertHour.TConv2,
                Sem.PlanReportConvertHour.TConv2Cost,
                Sem.PlanReportConvertHour.TConv3,
                Sem.PlanReportConvertHour.TConv3Cost
                , cmd1).ExecuteNonQuery(GetDbIndex(auth));

            // The returned value is the first insert's result plus the second one's.
            return res;
        }
        #endregion
    }
}
