/*
 * Builds hourly conversion statistics for one account. Spend rows from the hourly account report
 * are inner-joined with hourly conversion rows by device, day and hour. The conversion counts are
 * summed, and the result is copied into the hourly account conversion table with cost-per-result
 * and percentage columns added. Everything runs as one INSERT ... SELECT sent to the database
 * chosen by GetDbAuth(auth), so no rows pass through application memory. The aggregating query is
 * wrapped as derived table T1 so the outer select can divide by the summed columns, and the outer
 * select's column order must match the insert column list one for one.
 */
using System;
using System.Linq;
using Prilarix.Data.V3;
using System.Data;
using Prilarix.Common;
using QuaveNor;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        #region 按小时

        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it always runs as
        /// its own stack frame. It returns the count reported by the insert, or 0 when the platform
        /// is not searchable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisAccountHour(Auth auth, DateTime startDate, DateTime endDate)
        {
            // The platform check comes first, so an unsearchable platform returns 0 without
            // building or running any SQL.
            if (!ReportManager.IsSearch(auth.Plat))
                return 0;
            // counter is added to only once, by the single ExecuteNonQuery call below, so the
            // returned value equals what that call reports.
            int counter = 0;
            // This is the inner query. PlatId and AccountId are constants taken from auth and
            // stamped on every row rather than used as filters, so the rows read are whatever the
            // database reached through GetDbAuth(auth) holds for the date range. The conversion
            // columns are wrapped in SUM because several conversion rows can match one spend row
            // under the join. Cost and Click come unaggregated from the spend side and so must be
            // grouping keys. The aliases given here are the names the outer select reads through
            // table[...], so renaming one means changing both places.
            var query = HuiChuan.AccountReportHour.Select(
                               HuiChuan.AccountReportHour.Device.As("Device"),
                                Column.ToValue((int)auth.Plat).As("PlatId"),
                                Column.ToValue(auth.AccountId).As("AccountId"),
                                HuiChuan.AccountReportHour.Year.As("Year"),
                                HuiChuan.AccountReportHour.Month.As("Month"),
                                HuiChuan.AccountReportHour.Day.As("Day"),
                                HuiChuan.AccountReportHour.Week.As("Week"),
                                HuiChuan.AccountReportHour.Hour.As("Hour"),
                                HuiChuan.ConvertReportAccountHour.Conv.SUM().As("Conv"),
                                HuiChuan.ConvertReportAccountHour.Dialogue.SUM().As("Dialogue"),
                                HuiChuan.ConvertReportAccountHour.Guest.SUM().As("Guest"),
                                HuiChuan.ConvertReportAccountHour.Fleave.SUM().As("Fleave"),
                                HuiChuan.ConvertReportAccountHour.DeepConv.SUM().As("DeepConv"),
                                HuiChuan.ConvertReportAccountHour.InvalidConv.SUM().As("InvalidConv"),
                                HuiChuan.ConvertReportAccountHour.KfConv1.SUM().As("KfConv1"),
                                HuiChuan.ConvertReportAccountHour.KfConv2.SUM().As("KfConv2"),
                                HuiChuan.ConvertReportAccountHour.KfConv3.SUM().As("KfConv3"),
                                HuiChuan.ConvertReportAccountHour.KfConv4.SUM().As("KfConv4"),
                                HuiChuan.ConvertReportAccountHour.KfConv5.SUM().As("KfConv5"),
                                HuiChuan.ConvertReportAccountHour.KfConv6.SUM().As("KfConv6"),
                                HuiChuan.ConvertReportAccountHour.ClickWx.SUM().As("ClickWx"),
                                HuiChuan.ConvertReportAccountHour.ClickBtnWx.SUM().As("ClickBtnWx"),
                                HuiChuan.ConvertReportAccountHour.CopyWx.SUM().As("CopyWx"),
                                HuiChuan.ConvertReportAccountHour.OpenWx.SUM().As("OpenWx"),
                                HuiChuan.ConvertReportAccountHour.ScanWx.SUM().As("ScanWx"),
                                HuiChuan.ConvertReportAccountHour.Submit.SUM().As("Submit"),
                                HuiChuan.ConvertReportAccountHour.Phone.SUM().As("Phone"),
                                HuiChuan.ConvertReportAccountHour.Download.SUM().As("Download"),
                                HuiChuan.ConvertReportAccountHour.Register.SUM().As("Register"),
                                HuiChuan.ConvertReportAccountHour.Login.SUM().As("Login"),
                                HuiChuan.ConvertReportAccountHour.DialogueZx.SUM().As("DialogueZx"),
                                HuiChuan.ConvertReportAccountHour.Cart.SUM().As("Cart"),
                                HuiChuan.ConvertReportAccountHour.Order.SUM().As("Order"),
                                HuiChuan.ConvertReportAccountHour.Payment.SUM().As("Payment"),
                                HuiChuan.ConvertReportAccountHour.Signup.SUM().As("Signup"),
                                HuiChuan.ConvertReportAccountHour.Activity.SUM().As("Activity"),
                                HuiChuan.ConvertReportAccountHour.TConv1.SUM().As("TConv1"),
                                HuiChuan.ConvertReportAccountHour.TConv2.SUM().As("TConv2"),
                                HuiChuan.ConvertReportAccountHour.TConv3.SUM().As("TConv3"),
                                HuiChuan.AccountReportHour.Cost.As("Cost"),
                                HuiChuan.AccountReportHour.Click.As("Click"));
            // The range is inclusive at both ends and filters only on the spend table's Day
            // column; Year, Month and Week are carried through, not filtered. Both dates go
            // through DateTimeHelper.GetDay so they compare in the same form as Day. If startDate
            // is later than endDate no row matches and the insert adds nothing.
            query.WhereBuilder = HuiChuan.AccountReportHour.Day >= Prilarix.Common.DateTimeHelper.GetDay(startDate) &
                HuiChuan.AccountReportHour.Day <= Prilarix.Common.DateTimeHelper.GetDay(endDate);



            // The grouping keys are the columns that are selected unaggregated: the calendar and
            // device columns, and the spend row's Cost and Click. This gives one output row per
            // device per hour per day. Any new plain column added to the select list must also be
            // added here.
            query.Group =
                new GroupBy(HuiChuan.AccountReportHour.Device,
                    HuiChuan.AccountReportHour.Hour,
                    HuiChuan.AccountReportHour.Day,
                    HuiChuan.AccountReportHour.Year,
                    HuiChuan.AccountReportHour.Month,
                    HuiChuan.AccountReportHour.Week,
                    HuiChuan.AccountReportHour.Cost,
                    HuiChuan.AccountReportHour.Click);
            // Because this is an inner join on Device, Day and Hour, an hour with spend but no
            // matching conversion row yields no output row, and so does a conversion row without
            // spend. Such hours are absent from the target table rather than stored with zero
            // counts.
            query.InnerJoin(HuiChuan.AccountReportHour, HuiChuan.ConvertReportAccountHour,
                new ColumnPair(HuiChuan.AccountReportHour.Device, HuiChuan.ConvertReportAccountHour.Device),
                new ColumnPair(HuiChuan.AccountReportHour.Day, HuiChuan.ConvertReportAccountHour.Day),
                new ColumnPair(HuiChuan.AccountReportHour.Hour, HuiChuan.ConvertReportAccountHour.Hour));

            // SQL does not let a select list refer to aliases defined in that same list, so the
            // aggregated query becomes derived table T1. The outer select can then divide by
            // summed values such as table["Conv"] instead of repeating each SUM expression.
            var table = query.AsTable("T1");

            // Each cost-per-result column is a CaseWhen whose condition requires the divisor to be
            // greater than zero before the rounded Cost is divided by it, so a count of 0 never
            // reaches the division. For example, a rounded Cost of 120 with Conv 4 gives ConvCost
            // 30. The three unaliased expressions are percentages in a fixed order:
            // Dialogue*100/Click, Guest*100/Dialogue and Guest*100/Click, each guarded the same
            // way. With 10 dialogues and 200 clicks the first is 1000/200 = 5. Multiplying by 100
            // before dividing keeps the result on a percentage scale.
            var insertQuery = table.Select(table["Device"],
                table["PlatId"],
                table["AccountId"],
                table["Year"],
                table["Month"],
                table["Day"],
                table["Week"],
                table["Hour"],
                table["Conv"],
                table["Cost"].CaseWhen(table["Cost"], table["Conv"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Conv"])).As("ConvCost"),
                table["Dialogue"],
                table["Cost"].CaseWhen(table["Cost"], table["Dialogue"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Dialogue"])).As("DialogueCost"),
                table["Guest"],
                table["Cost"].CaseWhen(table["Cost"], table["Guest"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Guest"])).As("GuestCost"),
                table["Fleave"],
                table["Cost"].CaseWhen(table["Cost"], table["Fleave"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Fleave"])).As("FleaveCost"),
                table["Click"].CaseWhen(table["Click"], table["Click"] > 0 & Column.To(table["Dialogue"] * Column.ToValue(100) / table["Click"])),
                table["Dialogue"].CaseWhen(table["Dialogue"], table["Dialogue"] > 0 & Column.To(table["Guest"] * Column.ToValue(100) / table["Dialogue"])),
                table["Click"].CaseWhen(table["Click"], table["Click"] > 0 & Column.To(table["Guest"] * Column.ToValue(100) / table["Click"])),
                table["DeepConv"],
                table["Cost"].CaseWhen(table["Cost"], table["DeepConv"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["DeepConv"])).As("DeepConvCost"),
                table["InvalidConv"],
                table["KfConv1"],
                table["KfConv2"],
                table["KfConv3"],
                table["KfConv4"],
                table["KfConv5"],
                table["KfConv6"],
                table["Cost"].CaseWhen(table["Cost"], table["KfConv1"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv1"])).As("KfConv1Cost"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv2"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv2"])).As("KfConv2Cost"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv3"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv3"])).As("KfConv3Cost"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv4"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv4"])).As("KfConv4Cost"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv5"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv5"])).As("KfConv5Cost"),
                table["Cost"].CaseWhen(table["Cost"], table["KfConv6"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv6"])).As("KfConv6Cost"),
                table["ClickWx"],
                table["Cost"].CaseWhen(table["Cost"], table["ClickWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ClickWx"])).As("ClickWxCost"),
                table["ClickBtnWx"],
                table["Cost"].CaseWhen(table["Cost"], table["ClickBtnWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ClickBtnWx"])).As("ClickBtnWxCost"),
                table["CopyWx"],
                table["Cost"].CaseWhen(table["Cost"], table["CopyWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["CopyWx"])).As("CopyWxCost"),
                table["OpenWx"],
                table["Cost"].CaseWhen(table["Cost"], table["OpenWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["OpenWx"])).As("OpenWxCost"),
                table["ScanWx"],
                table["Cost"].CaseWhen(table["Cost"], table["ScanWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ScanWx"])).As("ScanWxCost"),
                table["Submit"],
                table["Cost"].CaseWhen(table["Cost"], table["Submit"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Submit"])).As("SubmitCost"),
                table["Phone"],
                table["Cost"].CaseWhen(table["Cost"], table["Phone"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Phone"])).As("PhoneCost"),
                table["Download"],
                table["Cost"].CaseWhen(table["Cost"], table["Download"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Download"])).As("DownloadCost"),
                table["Register"],
                table["Cost"].CaseWhen(table["Cost"], table["Register"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Register"])).As("RegisterCost"),
                table["Login"],
                table["Cost"].CaseWhen(table["Cost"], table["Login"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Login"])).As("LoginCost"),
                table["DialogueZx"],
                table["Cost"].CaseWhen(table["Cost"], table["DialogueZx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["DialogueZx"])).As("DialogueZxCost"),
                table["Cart"],
                table["Cost"].CaseWhen(table["Cost"], table["Cart"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Cart"])).As("CartCost"),
                table["Order"],
                table["Cost"].CaseWhen(table["Cost"], table["Order"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Order"])).As("OrderCost"),
                table["Payment"],
                table["Cost"].CaseWhen(table["Cost"], table["Payment"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Payment"])).As("PaymentCost"),
                table["Signup"],
                table["Cost"].CaseWhen(table["Cost"], table["Signup"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Signup"])).As("SignupCost"),
                table["Activity"],
                table["Cost"].CaseWhen(table["Cost"], table["Activity"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Activity"])).As("ActivityCost"),
                table["TConv1"],
                table["Cost"].CaseWhen(table["Cost"], table["TConv1"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv1"])).As("TConv1Cost"),
                table["TConv2"],
                table["Cost"].CaseWhen(table["Cost"], table["TConv2"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv2"])).As("TConv2Cost"),
                table["TConv3"],
                table["Cost"].CaseWhen(table["Cost"], table["TConv3"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv3"])).As("TConv3Cost"));

            // INSERT ... SELECT matches columns by position, not by alias, so this list must
            // follow the outer select exactly. That is how the three unaliased ratio expressions
            // land in ITR, CAR and WSR, in that order. Adding a metric means adding it to the
            // inner select, the outer select and this list, at the same position in the last two.
            // The statement runs once against the connection from GetDbAuth(auth).
            counter += HuiChuan.AccountReportConvertHour.InsertSelect(new SqlColumn[]
            {
                HuiChuan.AccountReportConvertHour.Device,
                HuiChuan.AccountReportConvertHour.PlatId,
                HuiChuan.AccountReportConvertHour.AccountId,
                HuiChuan.AccountReportConvertHour.Year,
                HuiChuan.AccountReportConvertHour.Month,
                HuiChuan.AccountReportConvertHour.Day,
                HuiChuan.AccountReportConvertHour.Week,
                HuiChuan.AccountReportConvertHour.Hour,
                HuiChuan.AccountReportConvertHour.Conv ,
                HuiChuan.AccountReportConvertHour.ConvCost ,
                HuiChuan.AccountReportConvertHour.Dialogue ,
                HuiChuan.AccountReportConvertHour.DialogueCost ,
                HuiChuan.AccountReportConvertHour.Guest ,
                HuiChuan.AccountReportConvertHour.GuestCost ,
                HuiChuan.AccountReportConvertHour.Fleave ,
                HuiChuan.AccountReportConvertHour.FleaveCost ,
                HuiChuan.AccountReportConvertHour. ITR ,
                HuiChuan.AccountReportConvertHour.CAR,
                HuiChuan.AccountReportConvertHour.WSR,
                HuiChuan.AccountReportConvertHour.DeepConv ,
                HuiChuan.AccountReportConvertHour.DeepConvCost ,
                HuiChuan.AccountReportConvertHour.InvalidConv ,
                HuiChuan.AccountReportConvertHour.KfConv1 ,
                HuiChuan.AccountReportConvertHour.KfConv2 ,
                HuiChuan.AccountReportConvertHour.KfConv3 ,
                HuiChuan.AccountReportConvertHour.KfConv4 ,
                HuiChuan.AccountReportConvertHour.KfConv5 ,
                HuiChuan.AccountReportConvertHour.KfConv6 ,
                HuiChuan.AccountReportConvertHour.KfConv1Cost ,
                HuiChuan.AccountReportConvertHour.KfConv2Cost ,
                HuiChuan.AccountReportConvertHour.KfConv3Cost ,
                HuiChuan.AccountReportConvertHour.KfConv4Cost ,
                HuiChuan.AccountReportConvertHour.KfConv5Cost ,
                HuiChuan.AccountReportConvertHour.KfConv6Cost ,
                HuiChuan.AccountReportConvertHour.ClickWx ,
                HuiChuan.AccountReportConvertHour.ClickWxCost ,
                HuiChuan.AccountReportConvertHour.ClickBtnWx ,
                HuiChuan.AccountReportConvertHour.ClickBtnWxCost ,
                HuiChuan.AccountReportConvertHour.CopyWx ,
                HuiChuan.AccountReportConvertHour.CopyWxCost ,
                HuiChuan.AccountReportConvertHour.OpenWx ,
                HuiChuan.AccountReportConvertHour.OpenWxCost ,
                HuiChuan.AccountReportConvertHour.ScanWx ,
                HuiChuan.AccountReportConvertHour.ScanWxCost ,
                HuiChuan.AccountReportConvertHour.Submit ,
                HuiChuan.AccountReportConvertHour.SubmitCost ,
                HuiChuan.AccountReportConvertHour.Phone ,
                HuiChuan.AccountReportConvertHour.PhoneCost ,
                HuiChuan.AccountReportConvertHour.Download ,
                HuiChuan.AccountReportConvertHour.DownloadCost ,
                HuiChuan.AccountReportConvertHour.Register ,
                HuiChuan.AccountReportConvertHour.RegisterCost ,
                HuiChuan.AccountReportConvertHour.Login ,
                HuiChuan.AccountReportConvertHour.LoginCost ,
                HuiChuan.AccountReportConvertHour.DialogueZx ,
                HuiChuan.AccountReportConvertHour.DialogueZxCost ,
                HuiChuan.AccountReportConvertHour.Cart ,
                HuiChuan.AccountReportConvertHour.CartCost ,
                HuiChuan.AccountReportConvertHour.Order ,
                HuiChuan.AccountReportConvertHour.OrderCost ,
                HuiChuan.AccountReportConvertHour.Payment ,
                HuiChuan.AccountReportConvertHour.PaymentCost ,
                HuiChuan.AccountReportConvertHour.Signup ,
                HuiChuan.AccountReportConvertHour.SignupCost ,
                HuiChuan.AccountReportConvertHour.Activity ,
                HuiChuan.AccountReportConvertHour.ActivityCost ,
                HuiChuan.AccountReportConvertHour.TConv1 ,
                HuiChuan.AccountReportConvertHour.TConv1Cost ,
                HuiChuan.AccountReportConvertHour.TConv2 ,
                HuiChuan.AccountReportConvertHour.TConv2Cost ,
                HuiChuan.AccountReportConvertHour.TConv3 ,
                HuiChuan.AccountReportConvertHour.TConv3Cost 
            }, insertQuery).ExecuteNonQuery(GetDbAuth(auth));
            // Callers get 0 both when the platform is skipped and when the range matched no rows,
            // so the two cases cannot be told apart from the return value alone.
            return counter;
        }
        #endregion
    }
}
