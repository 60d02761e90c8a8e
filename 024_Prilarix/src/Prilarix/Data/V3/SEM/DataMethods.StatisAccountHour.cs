/*
 * Rolls the hourly search-account report rows for a day range up into summary rows, using two
 * INSERT…SELECT statements run on the database that GetDbIndex(auth) picks. The first statement
 * sums Display, Click and Cost over devices 1 and 2 for each day, account and hour. It derives
 * CPC, CTR and CPM and writes the totals back into the same hourly account table under device 0.
 * The second statement joins that table with the hourly conversion table on device, day and hour,
 * and sums every conversion counter. It then wraps the result as a derived table, adds a cost per
 * conversion type and three percentage rates, and inserts the rows into the hourly account
 * conversion table. The second step reads the rows the first has just written, so the two must run
 * in this order, and the method returns the sum of both inserts' affected-row counts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {

        /// <summary>搜索推统计账户报表小时</summary>
        /// <param name="auth">授权账户信息</param>
        /// <param name="startDate">统计开始日期</param>
        /// <param name="endDate">统计结束日期</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisAccountHour(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Guard before any SQL is built: for a platform that ReportManager.IsSearch rejects,
            // neither insert runs and the caller gets 0. That is the same value as when both
            // inserts touch no rows, so the returned count alone cannot tell the two cases apart.
            if(!ReportManager.IsSearch(auth.Plat)) return 0;

            //账户报表小时
            Command report = Sem.AccountReportHour
                    .Select(
                            Column.ToValue(0),
                            Sem.AccountReportHour.PlatId,
                            Sem.AccountReportHour.AccountId,
                            Sem.AccountReportHour.Year,
                            Sem.AccountReportHour.Month,
                            Sem.AccountReportHour.Day,
                            Sem.AccountReportHour.Week,
                            Sem.AccountReportHour.Hour,
                            Sem.AccountReportHour.Display.SUM(),
                            Sem.AccountReportHour.Click.SUM(),
                            Sem.AccountReportHour.Cost.SUM(),
                            Column.To(Sem.AccountReportHour.Cost.SUM().ToRound() / Sem.AccountReportHour.Click.SUM()),
                            Column.To(Sem.AccountReportHour.Click.SUM().ToRound() * Column.ToValue(100) / Sem.AccountReportHour.Display.SUM()),
                            Column.To(Sem.AccountReportHour.Cost.SUM().ToRound() / Sem.AccountReportHour.Display.SUM() * Column.ToValue(1000))
                    );
            // Both bounds are inclusive and compare the stored Day column with startDate.GetDay()
            // and endDate.GetDay(), so the whole end day is read. If startDate falls after
            // endDate, nothing matches and the first insert adds no rows. Only rows with Device 1
            // or 2 are read, so device-0 rows already in the table are not summed into the new
            // totals.
            report.WhereBuilder = Sem.AccountReportHour.Day >= startDate.GetDay() & Sem.AccountReportHour.Day <= endDate.GetDay()
                            & Sem.AccountReportHour.Device == new Value[] { 1, 2 };
            // One output row per day, account and hour, with the SUMs and the three ratios taken
            // over that group's device 1 and 2 rows. Example: device 1 with Display 600, Click 12,
            // Cost 30 and device 2 with Display 400, Click 8, Cost 20 give Display 1000, Click 20,
            // Cost 50. From those sums, CPC is 50/20 = 2.5, CTR is 20*100/1000 = 2 and CPM is
            // 50/1000*1000 = 50. ToRound is applied to the summed numerator before each division.
            report.Group = new GroupBy(new Column[] {
                            Sem.AccountReportHour.Day,
                            Sem.AccountReportHour.AccountId,
                            Sem.AccountReportHour.Hour
                    });

            // The target columns are matched to the select list by position, not by name, so both
            // lists must keep the same order and length. The leading Column.ToValue(0) lands in
            // Device, so each written row carries Device 0 and holds the sum of devices 1 and 2,
            // and the last three select expressions land in CPC, CTR and CPM. Rows are written
            // into the same table the select reads. ExecuteNonQuery returns the affected row
            // count, which starts the running total, and GetDbIndex(auth) gives this statement and
            // the second one the same database.
            int count = Sem.AccountReportHour.InsertSelect(
                            Sem.AccountReportHour.Device,
                            Sem.AccountReportHour.PlatId,
                            Sem.AccountReportHour.AccountId,
                            Sem.AccountReportHour.Year,
                            Sem.AccountReportHour.Month,
                            Sem.AccountReportHour.Day,
                            Sem.AccountReportHour.Week,
                            Sem.AccountReportHour.Hour,
                            Sem.AccountReportHour.Display,
                            Sem.AccountReportHour.Click,
                            Sem.AccountReportHour.Cost,
                            Sem.AccountReportHour.CPC,
                            Sem.AccountReportHour.CTR,
                            Sem.AccountReportHour.CPM,
                        report
                    ).ExecuteNonQuery(GetDbIndex(auth));

            //账户转化报表小时
            report = Sem.AccountReportHour
                .Select(
                        Sem.AccountReportHour.Device.As("Device"),
                        Column.ToValue((int)auth.Plat).As("PlatId"),
                        Column.ToValue(auth.AccountId).As("AccountId"),
                        Sem.AccountReportHour.Year.As("Year"),
                        Sem.AccountReportHour.Month.As("Month"),
                        Sem.AccountReportHour.Day.As("Day"),
                        Sem.AccountReportHour.Week.As("Week"),
                        Sem.AccountReportHour.Hour.As("Hour"),

                        Sem.ConvertReportAccountHour.Conv.SUM().As("Conv"),
                        Sem.ConvertReportAccountHour.Dialogue.SUM().As("Dialogue"),
                        Sem.ConvertReportAccountHour.Guest.SUM().As("Guest"),
                        Sem.ConvertReportAccountHour.Fleave.SUM().As("Fleave"),
                        Sem.ConvertReportAccountHour.DeepConv.SUM().As("DeepConv"),
                        Sem.ConvertReportAccountHour.InvalidConv.SUM().As("InvalidConv"),
                        Sem.ConvertReportAccountHour.KfConv1.SUM().As("KfConv1"),
                        Sem.ConvertReportAccountHour.KfConv2.SUM().As("KfConv2"),
                        Sem.ConvertReportAccountHour.KfConv3.SUM().As("KfConv3"),
                        Sem.ConvertReportAccountHour.KfConv4.SUM().As("KfConv4"),
                        Sem.ConvertReportAccountHour.KfConv5.SUM().As("KfConv5"),
                        Sem.ConvertReportAccountHour.KfConv6.SUM().As("KfConv6"),
                        Sem.ConvertReportAccountHour.ClickWx.SUM().As("ClickWx"),
                        Sem.ConvertReportAccountHour.ClickBtnWx.SUM().As("ClickBtnWx"),
                        Sem.ConvertReportAccountHour.CopyWx.SUM().As("CopyWx"),
                        Sem.ConvertReportAccountHour.OpenWx.SUM().As("OpenWx"),
                        Sem.ConvertReportAccountHour.ScanWx.SUM().As("ScanWx"),
                        Sem.ConvertReportAccountHour.Submit.SUM().As("Submit"),
                        Sem.ConvertReportAccountHour.Phone.SUM().As("Phone"),
                        Sem.ConvertReportAccountHour.Download.SUM().As("Download"),
                        Sem.ConvertReportAccountHour.Register.SUM().As("Register"),
                        Sem.ConvertReportAccountHour.Login.SUM().As("Login"),
                        Sem.ConvertReportAccountHour.DialogueZx.SUM().As("DialogueZx"),
                        Sem.ConvertReportAccountHour.Cart.SUM().As("Cart"),
                        Sem.ConvertReportAccountHour.Order.SUM().As("Order"),
                        Sem.ConvertReportAccountHour.Payment.SUM().As("Payment"),
                        Sem.ConvertReportAccountHour.Signup.SUM().As("Signup"),
                        Sem.ConvertReportAccountHour.Activity.SUM().As("Activity"),
                        Sem.ConvertReportAccountHour.TConv1.SUM().As("TConv1"),
                        Sem.ConvertReportAccountHour.TConv2.SUM().As("TConv2"),
                        Sem.ConvertReportAccountHour.TConv3.SUM().As("TConv3"),

                        Sem.AccountReportHour.Cost.As("Cost"),
                        Sem.AccountReportHour.Click.As("Click")
                );
            // Same inclusive day range as the first query but with no Device filter, so rows of
            // every device are read. That includes the device-0 rows written just above, which are
            // only visible here because this statement runs after that insert.
            report.WhereBuilder = Sem.AccountReportHour.Day >= startDate.GetDay() & Sem.AccountReportHour.Day <= endDate.GetDay();
            // Grouping is by device, hour and the date parts, not by account; PlatId and AccountId
            // need no grouping because they are constants taken from auth rather than table
            // columns. Cost and Click are selected without SUM. They reach the outer query only as
            // the dividend and divisor for its cost and rate columns.
            report.Group = new GroupBy(new Column[] {
                        Sem.AccountReportHour.Device,
                        Sem.AccountReportHour.Hour,
                        Sem.AccountReportHour.Day,
                        Sem.AccountReportHour.Year,
                        Sem.AccountReportHour.Month,
                        Sem.AccountReportHour.Week
                });
            // Inner join on device, day and hour: a report slot with no matching conversion row,
            // or a conversion row with no matching report slot, yields no output row. Slots
            // without conversion data are therefore left out of the conversion table rather than
            // written with zeros. Each conversion SUM adds up all conversion rows that share the
            // slot.
            report.InnerJoin(Sem.AccountReportHour, Sem.ConvertReportAccountHour, new ColumnPair[] {
                        new ColumnPair(Sem.AccountReportHour.Device, Sem.ConvertReportAccountHour.Device),
                        new ColumnPair(Sem.AccountReportHour.Day, Sem.ConvertReportAccountHour.Day),
                        new ColumnPair(Sem.AccountReportHour.Hour, Sem.ConvertReportAccountHour.Hour)
                });

            // Wraps the grouped join as a derived table named SubTbl. The outer select reads its
            // columns through the aliases given with As in the inner select, so renaming an alias
            // there means renaming the matching subTbl[...] lookup here.
            Table subTbl = report.AsTable("SubTbl");
            // Each count is passed through, and most are followed by a cost per unit built with
            // CaseWhen. When the count is above zero, the value is Cost divided by the count;
            // otherwise the first argument, Cost itself, is used, so a zero count never becomes a
            // divisor. Example: Cost 120 with Conv 4 gives ConvCost 30, and with Conv 0 ConvCost
            // is 120. The three unaliased rates are Dialogue*100/Click, Guest*100/Dialogue and
            // Guest*100/Click; Click 200, Dialogue 10 and Guest 4 give 5, 40 and 2.
            Command subSql = subTbl.Select(
                        subTbl["Device"],
                        subTbl["PlatId"],
                        subTbl["AccountId"],
                        subTbl["Year"],
                        subTbl["Month"],
                        subTbl["Day"],
                        subTbl["Week"],
                        subTbl["Hour"],

                        subTbl["Conv"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Conv"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Conv"]) }).As("ConvCost"),
                        subTbl["Dialogue"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Dialogue"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Dialogue"]) }).As("DialogueCost"),
                        subTbl["Guest"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Guest"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Guest"]) }).As("GuestCost"),
                        subTbl["Fleave"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Fleave"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Fleave"]) }).As("FleaveCost"),
                        (SqlColumn)subTbl["Dialogue"] * Column.ToValue(100) / (SqlColumn)subTbl["Click"],
                        (SqlColumn)subTbl["Guest"] * Column.ToValue(100) / (SqlColumn)subTbl["Dialogue"],
                        (SqlColumn)subTbl["Guest"] * Column.ToValue(100) / (SqlColumn)subTbl["Click"],
                        subTbl["DeepConv"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["DeepConv"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["DeepConv"]) }).As("DeepConvCost"),
                        subTbl["InvalidConv"],

                        subTbl["KfConv1"],
                        subTbl["KfConv2"],
                        subTbl["KfConv3"],
                        subTbl["KfConv4"],
                        subTbl["KfConv5"],
                        subTbl["KfConv6"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["KfConv1"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["KfConv1"]) }).As("KfConv1Cost"),
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["KfConv2"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["KfConv2"]) }).As("KfConv2Cost"),
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["KfConv3"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["KfConv3"]) }).As("KfConv3Cost"),
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["KfConv4"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["KfConv4"]) }).As("KfConv4Cost"),
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["KfConv5"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["KfConv5"]) }).As("KfConv5Cost"),
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["KfConv6"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["KfConv6"]) }).As("KfConv6Cost"),

                        subTbl["ClickWx"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["ClickWx"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["ClickWx"]) }).As("ClickWxCost"),
                        subTbl["ClickBtnWx"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["ClickBtnWx"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["ClickBtnWx"]) }).As("ClickBtnWxCost"),
                        subTbl["CopyWx"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["CopyWx"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["CopyWx"]) }).As("CopyWxCost"),
                        subTbl["OpenWx"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["OpenWx"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["OpenWx"]) }).As("OpenWxCost"),
                        subTbl["ScanWx"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["ScanWx"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["ScanWx"]) }).As("ScanWxCost"),
                        subTbl["Submit"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Submit"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Submit"]) }).As("SubmitCost"),
                        subTbl["Phone"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Phone"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Phone"]) }).As("PhoneCost"),
                        subTbl["Download"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Download"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Download"]) }).As("DownloadCost"),
                        subTbl["Register"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Register"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Register"]) }).As("RegisterCost"),
                        subTbl["Login"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Login"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Login"]) }).As("LoginCost"),
                        subTbl["DialogueZx"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["DialogueZx"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["DialogueZx"]) }).As("DialogueZxCost"),
                        subTbl["Cart"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Cart"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Cart"]) }).As("CartCost"),
                        subTbl["Order"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Order"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Order"]) }).As("OrderCost"),
                        subTbl["Payment"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Payment"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Payment"]) }).As("PaymentCost"),
                        subTbl["Signup"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Signup"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Signup"]) }).As("SignupCost"),
                        subTbl["Activity"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["Activity"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["Activity"]) }).As("ActivityCost"),
                        subTbl["TConv1"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["TConv1"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["TConv1"]) }).As("TConv1Cost"),
                        subTbl["TConv2"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["TConv2"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["TConv2"]) }).As("TConv2Cost"),
                        subTbl["TConv3"],
                        subTbl["Cost"].CaseWhen(subTbl["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { subTbl["TConv3"] > 0 & Column.To(subTbl["Cost"].ToRound() / (SqlColumn)subTbl["TConv3"]) }).As("TConv3Cost")
                );


                // Columns are again matched by position. The three unaliased rates from the outer
                // select land in ITR, CAR and WSR, and the six KfConv counts are followed by their
                // six costs rather than interleaved, mirroring the select order. Adding a
                // conversion type means adding it at the same place in the inner select, the outer
                // select and this list. The affected-row count is added to the count from the
                // first insert.
                count += Sem.AccountReportConvertHour.InsertSelect(
                    Sem.AccountReportConvertHour.Device,
                    Sem.AccountReportConvertHour.PlatId,
                    Sem.AccountReportConvertHour.AccountId,
                    Sem.AccountReportConvertHour.Year,
                    Sem.AccountReportConvertHour.Month,
                    Sem.AccountReportConvertHour.Day,
                    Sem.AccountReportConvertHour.Week,
                    Sem.AccountReportConvertHour.Hour,
                    Sem.AccountReportConvertHour.Conv,
                    Sem.AccountReportConvertHour.ConvCost,
                    Sem.AccountReportConvertHour.Dialogue,
                    Sem.AccountReportConvertHour.DialogueCost,
                    Sem.AccountReportConvertHour.Guest,
                    Sem.AccountReportConvertHour.GuestCost,
                    Sem.AccountReportConvertHour.Fleave,
                    Sem.AccountReportConvertHour.FleaveCost,
                    Sem.AccountReportConvertHour.ITR,
                    Sem.AccountReportConvertHour.CAR,
                    Sem.AccountReportConvertHour.WSR,
                    Sem.AccountReportConvertHour.DeepConv,
                    Sem.AccountReportConvertHour.DeepConvCost,
                    Sem.AccountReportConvertHour.InvalidConv,

                    Sem.AccountReportConvertHour.KfConv1,
                    Sem.AccountReportConvertHour.KfConv2,
                    Sem.AccountReportConvertHour.KfConv3,
                    Sem.AccountReportConvertHour.KfConv4,
                    Sem.AccountReportConvertHour.KfConv5,
                    Sem.AccountReportConvertHour.KfConv6,
                    Sem.AccountReportConvertHour.KfConv1Cost,
                    Sem.AccountReportConvertHour.KfConv2Cost,
                    Sem.AccountReportConvertHour.KfConv3Cost,
                    Sem.AccountReportConvertHour.KfConv4Cost,
                    Sem.AccountReportConvertHour.KfConv5Cost,
                    Sem.AccountReportConvertHour.KfConv6Cost,

                    Sem.AccountReportConvertHour.ClickWx,
                    Sem.AccountReportConvertHour.ClickWxCost,
                    Sem.AccountReportConvertHour.ClickBtnWx,
                    Sem.AccountReportConvertHour.ClickBtnWxCost,
                    Sem.AccountReportConvertHour.CopyWx,
                    Sem.AccountReportConvertHour.CopyWxCost,
                    Sem.AccountReportConvertHour.OpenWx,
                    Sem.AccountReportConvertHour.OpenWxCost,
                    Sem.AccountReportConvertHour.ScanWx,
                    Sem.AccountReportConvertHour.ScanWxCost,
                    Sem.AccountReportConvertHour.Submit,
                    Sem.AccountReportConvertHour.SubmitCost,
                    Sem.AccountReportConvertHour.Phone,
                    Sem.AccountReportConvertHour.PhoneCost,
                    Sem.AccountReportConvertHour.Download,
                    Sem.AccountReportConvertHour.DownloadCost,
                    Sem.AccountReportConvertHour.Register,
                    Sem.AccountReportConvertHour.RegisterCost,
                    Sem.AccountReportConvertHour.Login,
                    Sem.AccountReportConvertHour.LoginCost,
                    Sem.AccountReportConvertHour.DialogueZx,
                    Sem.AccountReportConvertHour.DialogueZxCost,
                    Sem.AccountReportConvertHour.Cart,
                    Sem.AccountReportConvertHour.CartCost,
                    Sem.AccountReportConvertHour.Order,
                    Sem.AccountReportConvertHour.OrderCost,
                    Sem.AccountReportConvertHour.Payment,
                    Sem.AccountReportConvertHour.PaymentCost,
                    Sem.AccountReportConvertHour.Signup,
                    Sem.AccountReportConvertHour.SignupCost,
                    Sem.AccountReportConvertHour.Activity,
                    Sem.AccountReportConvertHour.ActivityCost,
                    Sem.AccountReportConvertHour.TConv1,
                    Sem.AccountReportConvertHour.TConv1Cost,
                    Sem.AccountReportConvertHour.TConv2,
                    Sem.AccountReportConvertHour.TConv2Cost,
                    Sem.AccountReportConvertHour.TConv3,
                    Sem.AccountReportConvertHour.TConv3Cost,
                    subSql
                ).ExecuteNonQuery(GetDbIndex(auth));
                // The total mixes rows written to both tables, so a caller cannot tell how many
                // came from each insert. Zero means neither insert wrote anything for the range,
                // or the platform guard returned early.
                return count;
        }
    }
}
