/*
 * Builds hourly account statistics for a date range in two insert-from-select passes and returns
 * the combined count of rows the two inserts affect. The first pass sums the PC and Mobile rows of
 * the hourly account report for each day, account and hour. It derives click, impression and
 * per-conversion cost ratios from those sums and writes the totals back into the same table with
 * Device 0. The second pass joins the account report to the hourly conversion report on device,
 * day and hour, sums the conversion counts, then adds a cost per conversion for each count and
 * three percentage ratios before inserting into the hourly account conversion report. The second
 * pass runs after the first has executed and reads the account report with no device filter, so it
 * also sees the Device 0 rows just written. Both statements run on the database chosen by
 * GetDbIndex(auth).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.CompilerServices;

using Prilarix.Common;
using QuaveNor;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;

namespace Prilarix.BllSEM {
    public partial class DataMethods {
        /// <summary>
        /// Returns the sum of the row counts reported by the two ExecuteNonQuery calls, or 0 when
        /// the platform check fails. The NoInlining attribute keeps the JIT from folding this
        /// method into its callers, so it stays a distinct frame. Dates are only used through
        /// DateTimeHelper.GetDay, so the range is compared as day values in both passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisAccountHour(Auth auth,DateTime startDate, DateTime endDate) {
            // Platforms that fail ReportManager.IsSearch get 0 back without any SQL being built or
            // run. A caller cannot tell this case apart from a run in which both inserts affected
            // no rows, since both return 0.
            if(!ReportManager.IsSearch(auth.Plat)) return 0;
            // The first select lists its values in the exact column order of the insert below,
            // because an insert-from-select pairs columns by position. The leading
            // Column.ToValue(0) therefore lands in Device, giving each combined row the device
            // value 0. The ratios are computed from the summed totals, not averaged per device.
            // For example, a PC row with Cost 10 and Click 2 (CPC 5) plus a Mobile row with Cost 6
            // and Click 6 (CPC 1) gives CPC 16 / 8 = 2, not 3. CTR is Click sum times 100 over
            // Display sum, and CPM is Cost sum over Display sum times 1000.
            var sqlCom = ReportTables.AccountReportHour.Select(
                Column.ToValue(0),
                ReportTables.AccountReportHour.PlatId,
                ReportTables.AccountReportHour.AccountId,
                ReportTables.AccountReportHour.Year,
                ReportTables.AccountReportHour.Month,
                ReportTables.AccountReportHour.Day,
                ReportTables.AccountReportHour.Week,
                ReportTables.AccountReportHour.Hour,
                ReportTables.AccountReportHour.Display.SUM(),
                ReportTables.AccountReportHour.Click.SUM(),
                ReportTables.AccountReportHour.Cost.SUM(),
                Column.To(Column.ToRound(ReportTables.AccountReportHour.Cost.SUM()) / ReportTables.AccountReportHour.Click.SUM()),
                Column.To(Column.ToRound(ReportTables.AccountReportHour.Click.SUM()) * Column.ToValue(100) / ReportTables.AccountReportHour.Display.SUM()),
                Column.To(Column.ToRound(ReportTables.AccountReportHour.Cost.SUM()) /ReportTables.AccountReportHour.Display.SUM()*Column.ToValue(1000)),

                ReportTables.AccountReportHour.OcpcConversionsDetail1.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail19.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail17.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail18.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail43.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail51.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail5.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail16.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail3.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail2.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail30.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail35.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail32.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail7.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail10.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail20.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail6.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail50.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail41.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail42.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail8.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail31.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail33.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail12.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail34.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail36.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail40.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail15.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail9.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail14.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail27.SUM(),
                ReportTables.AccountReportHour.OcpcLandingPageConversionsDetail99.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail4.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail25.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail26.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail52.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail28.SUM(),
                ReportTables.AccountReportHour.OcpcConversionsDetail49.SUM(),
                ReportTables.AccountReportHour.OcpcAppConversionsDetail99.SUM(),

                ReportTables.AccountReportHour.BzTelClicks.SUM(),
                ReportTables.AccountReportHour.BzMsgClicks.SUM(),
                ReportTables.AccountReportHour.BzFormSubmits.SUM(),
                ReportTables.AccountReportHour.BzValidConsultNum.SUM(),
                ReportTables.AccountReportHour.BzHighqualityNum.SUM(),
                ReportTables.AccountReportHour.ZxServiceOnlineNum.SUM(),
                ReportTables.AccountReportHour.ZxValidConsultNum.SUM(),
                ReportTables.AccountReportHour.ZxHighqualityNum.SUM(),
                ReportTables.AccountReportHour.ZxPhoneNum.SUM(),
                ReportTables.AccountReportHour.ZxSiteClicks.SUM(),
                ReportTables.AccountReportHour.ZxArticleClicks.SUM(),

                Column.To(Column.ToRound(ReportTables.AccountReportHour.Cost.SUM()) /ReportTables.AccountReportHour.OcpcConversionsDetail19.SUM()),
                Column.To(Column.ToRound(ReportTables.AccountReportHour.Cost.SUM()) /ReportTables.AccountReportHour.OcpcConversionsDetail17.SUM()),
                Column.To(Column.ToRound(ReportTables.AccountReportHour.Cost.SUM()) /ReportTables.AccountReportHour.OcpcConversionsDetail3.SUM())
            );
            // Both day bounds are inclusive. When GetDay(startDate) is greater than
            // GetDay(endDate), no row matches and the first insert writes nothing. The device
            // filter limits the sums to PC and Mobile rows. Rows this insert writes carry Device
            // 0, so later runs over the same range only fold them back into the sums if 0 is one
            // of those two device values.
            sqlCom.WhereBuilder = ReportTables.AccountReportHour.Day >= DateTimeHelper.GetDay(startDate) & ReportTables.AccountReportHour.Day <= DateTimeHelper.GetDay(endDate)
                & ReportTables.AccountReportHour.Device == new Value[] { (int)EDevice.PC, (int)EDevice.Mobile };
            // Grouping by day, account and hour merges the PC and Mobile rows of one account-hour
            // into a single output row, which is what makes every SUM above a cross-device total.
            // PlatId, Year, Month and Week are selected but not grouped, so each output row takes
            // them from the rows of its group.
            sqlCom.Group = new GroupBy(ReportTables.AccountReportHour.Day, ReportTables.AccountReportHour.AccountId, ReportTables.AccountReportHour.Hour);

            // The target list must stay in step with the select list above. Device receives the
            // constant 0. CPC, CTR and CPM receive the three derived ratios. The three trailing
            // Detail19Cost, Detail17Cost and Detail3Cost columns receive the rounded Cost sum
            // divided by the matching conversion sums, in that order. Adding, removing or
            // reordering a column in only one of the two lists shifts every value after it into
            // the wrong column. The count returned by ExecuteNonQuery starts the running total.
            var number = ReportTables.AccountReportHour.InsertSelect(new SqlColumn[] {
                ReportTables.AccountReportHour.Device,
                ReportTables.AccountReportHour.PlatId,
                ReportTables.AccountReportHour.AccountId,
                ReportTables.AccountReportHour.Year,
                ReportTables.AccountReportHour.Month,
                ReportTables.AccountReportHour.Day,
                ReportTables.AccountReportHour.Week,
                ReportTables.AccountReportHour.Hour,

                ReportTables.AccountReportHour.Display,
                ReportTables.AccountReportHour.Click,
                ReportTables.AccountReportHour.Cost,
                ReportTables.AccountReportHour.CPC,
                ReportTables.AccountReportHour.CTR,
                ReportTables.AccountReportHour.CPM,

                ReportTables.AccountReportHour.OcpcConversionsDetail1,
                ReportTables.AccountReportHour.OcpcConversionsDetail19,
                ReportTables.AccountReportHour.OcpcConversionsDetail17,
                ReportTables.AccountReportHour.OcpcConversionsDetail18,
                ReportTables.AccountReportHour.OcpcConversionsDetail43,
                ReportTables.AccountReportHour.OcpcConversionsDetail51,
                ReportTables.AccountReportHour.OcpcConversionsDetail5,
                ReportTables.AccountReportHour.OcpcConversionsDetail16,
                ReportTables.AccountReportHour.OcpcConversionsDetail3,
                ReportTables.AccountReportHour.OcpcConversionsDetail2,
                ReportTables.AccountReportHour.OcpcConversionsDetail30,
                ReportTables.AccountReportHour.OcpcConversionsDetail35,
                ReportTables.AccountReportHour.OcpcConversionsDetail32,
                ReportTables.AccountReportHour.OcpcConversionsDetail7,
                ReportTables.AccountReportHour.OcpcConversionsDetail10,
                ReportTables.AccountReportHour.OcpcConversionsDetail20,
                ReportTables.AccountReportHour.OcpcConversionsDetail6,
                ReportTables.AccountReportHour.OcpcConversionsDetail50,
                ReportTables.AccountReportHour.OcpcConversionsDetail41,
                ReportTables.AccountReportHour.OcpcConversionsDetail42,
                ReportTables.AccountReportHour.OcpcConversionsDetail8,
                ReportTables.AccountReportHour.OcpcConversionsDetail31,
                ReportTables.AccountReportHour.OcpcConversionsDetail33,
                ReportTables.AccountReportHour.OcpcConversionsDetail12,
                ReportTables.AccountReportHour.OcpcConversionsDetail34,
                ReportTables.AccountReportHour.OcpcConversionsDetail36,
                ReportTables.AccountReportHour.OcpcConversionsDetail40,
                ReportTables.AccountReportHour.OcpcConversionsDetail15,
                ReportTables.AccountReportHour.OcpcConversionsDetail9,
                ReportTables.AccountReportHour.OcpcConversionsDetail14,
                ReportTables.AccountReportHour.OcpcConversionsDetail27,
                ReportTables.AccountReportHour.OcpcLandingPageConversionsDetail99,
                ReportTables.AccountReportHour.OcpcConversionsDetail4,
                ReportTables.AccountReportHour.OcpcConversionsDetail25,
                ReportTables.AccountReportHour.OcpcConversionsDetail26,
                ReportTables.AccountReportHour.OcpcConversionsDetail52,
                ReportTables.AccountReportHour.OcpcConversionsDetail28,
                ReportTables.AccountReportHour.OcpcConversionsDetail49,
                ReportTables.AccountReportHour.OcpcAppConversionsDetail99,

                ReportTables.AccountReportHour.BzTelClicks,
                ReportTables.AccountReportHour.BzMsgClicks,
                ReportTables.AccountReportHour.BzFormSubmits,
                ReportTables.AccountReportHour.BzValidConsultNum,
                ReportTables.AccountReportHour.BzHighqualityNum,
                ReportTables.AccountReportHour.ZxServiceOnlineNum,
                ReportTables.AccountReportHour.ZxValidConsultNum,
                ReportTables.AccountReportHour.ZxHighqualityNum,
                ReportTables.AccountReportHour.ZxPhoneNum,
                ReportTables.AccountReportHour.ZxSiteClicks,
                ReportTables.AccountReportHour.ZxArticleClicks,

                ReportTables.AccountReportHour.OcpcConversionsDetail19Cost,
                ReportTables.AccountReportHour.OcpcConversionsDetail17Cost,
                ReportTables.AccountReportHour.OcpcConversionsDetail3Cost}, sqlCom).ExecuteNonQuery(GetDbIndex(auth));

            // sqlCom is reused for a new statement only after the first insert has executed, so
            // the earlier command is no longer needed. PlatId and AccountId are constants taken
            // from auth, not from table columns, so every row this pass writes is stamped with the
            // caller's platform and account. The conversion counts are summed across all convert
            // rows joined to a group. Cost and Click are read as they stand on the account-report
            // side, not summed. The string aliases are the names the outer select looks up through
            // table["..."].
            sqlCom = ReportTables.AccountReportHour.Select(
                ReportTables.AccountReportHour.Device.As("Device"),
                Column.ToValue((int)auth.Plat).As("PlatId"),
                Column.ToValue(auth.AccountId).As("AccountId"),
                ReportTables.AccountReportHour.Year.As("Year"),
                ReportTables.AccountReportHour.Month.As("Month"),
                ReportTables.AccountReportHour.Day.As("Day"),
                ReportTables.AccountReportHour.Week.As("Week"),
                ReportTables.AccountReportHour.Hour.As("Hour"),

                ReportTables.ConvertReportAccountHour.Conv.SUM().As("Conv"),
                ReportTables.ConvertReportAccountHour.Dialogue.SUM().As("Dialogue"),
                ReportTables.ConvertReportAccountHour.Guest.SUM().As("Guest"),
                ReportTables.ConvertReportAccountHour.Fleave.SUM().As("Fleave"),
                ReportTables.ConvertReportAccountHour.DeepConv.SUM().As("DeepConv"),
                ReportTables.ConvertReportAccountHour.InvalidConv.SUM().As("InvalidConv"),
                ReportTables.ConvertReportAccountHour.KfConv1.SUM().As("KfConv1"),
                ReportTables.ConvertReportAccountHour.KfConv2.SUM().As("KfConv2"),
                ReportTables.ConvertReportAccountHour.KfConv3.SUM().As("KfConv3"),
                ReportTables.ConvertReportAccountHour.KfConv4.SUM().As("KfConv4"),
                ReportTables.ConvertReportAccountHour.KfConv5.SUM().As("KfConv5"),
                ReportTables.ConvertReportAccountHour.KfConv6.SUM().As("KfConv6"),
                ReportTables.ConvertReportAccountHour.ClickWx.SUM().As("ClickWx"),
                ReportTables.ConvertReportAccountHour.ClickBtnWx.SUM().As("ClickBtnWx"),
                ReportTables.ConvertReportAccountHour.CopyWx.SUM().As("CopyWx"),
                ReportTables.ConvertReportAccountHour.OpenWx.SUM().As("OpenWx"),
                ReportTables.ConvertReportAccountHour.ScanWx.SUM().As("ScanWx"),
                ReportTables.ConvertReportAccountHour.Submit.SUM().As("Submit"),
                ReportTables.ConvertReportAccountHour.Phone.SUM().As("Phone"),
                ReportTables.ConvertReportAccountHour.Download.SUM().As("Download"),
                ReportTables.ConvertReportAccountHour.Register.SUM().As("Register"),
                ReportTables.ConvertReportAccountHour.Login.SUM().As("Login"),
                ReportTables.ConvertReportAccountHour.DialogueZx.SUM().As("DialogueZx"),
                ReportTables.ConvertReportAccountHour.Cart.SUM().As("Cart"),
                ReportTables.ConvertReportAccountHour.Order.SUM().As("Order"),
                ReportTables.ConvertReportAccountHour.Payment.SUM().As("Payment"),
                ReportTables.ConvertReportAccountHour.Signup.SUM().As("Signup"),
                ReportTables.ConvertReportAccountHour.Activity.SUM().As("Activity"),
                ReportTables.ConvertReportAccountHour.TConv1.SUM().As("TConv1"),
                ReportTables.ConvertReportAccountHour.TConv2.SUM().As("TConv2"),
                ReportTables.ConvertReportAccountHour.TConv3.SUM().As("TConv3"),

                ReportTables.AccountReportHour.Cost.As("Cost"),
                ReportTables.AccountReportHour.Click.As("Click")
            );
            // Unlike the first pass, this filter keeps every device value in the inclusive day
            // range. That includes the Device 0 rows the first insert has just written, so they
            // can be joined to conversion rows that carry the same device value.
            sqlCom.WhereBuilder = ReportTables.AccountReportHour.Day >= DateTimeHelper.GetDay(startDate) & ReportTables.AccountReportHour.Day <= DateTimeHelper.GetDay(endDate);
            // The grouping keys are device, hour and the date parts. AccountId is not part of
            // either the grouping or the join, so rows in this database with the same device, day
            // and hour fall into one group whatever their account. The account written out comes
            // from auth.
            sqlCom.Group = new GroupBy(ReportTables.AccountReportHour.Device, ReportTables.AccountReportHour.Hour, ReportTables.AccountReportHour.Day,
                ReportTables.AccountReportHour.Year, ReportTables.AccountReportHour.Month, ReportTables.AccountReportHour.Week);
            // Because this is an inner join on device, day and hour, an hour with account-report
            // data but no matching conversion row yields no output row. An hour with several
            // matching conversion rows contributes all of them to the sums.
            sqlCom.InnerJoin(ReportTables.AccountReportHour, ReportTables.ConvertReportAccountHour, new ColumnPair[] {
                new ColumnPair(ReportTables.AccountReportHour.Device, ReportTables.ConvertReportAccountHour.Device),
                new ColumnPair(ReportTables.AccountReportHour.Day, ReportTables.ConvertReportAccountHour.Day),
                new ColumnPair(ReportTables.AccountReportHour.Hour, ReportTables.ConvertReportAccountHour.Hour) });
            // Wrapping the grouped select as the derived table r lets the outer select refer to
            // the aliased sums such as table["Conv"] and table["Cost"] by name. It also lets the
            // outer select compute costs and ratios from values that are already aggregated.
            var table = sqlCom.AsTable("r");

            // The outer select is ordered to match the conversion-report insert column by column.
            // Each XCost column is a CaseWhen: when the count is above zero it divides the rounded
            // Cost by that count, and otherwise the Cost expression passed to CaseWhen is used.
            // This means a zero count never reaches the division. For example, Cost 90 with Conv 3
            // gives ConvCost 30, while Conv 0 skips the division. The three unaliased percentage
            // expressions fill ITR, CAR and WSR by position. With Click 20, Dialogue 4 and Guest 2
            // they give 4×100/20 = 20, 2×100/4 = 50 and 2×100/20 = 10.
            var convertCom = table.Select(
                table["Device"],
                table["PlatId"],
                table["AccountId"],
                table["Year"],
                table["Month"],
                table["Day"],
                table["Week"],
                table["Hour"],

                table["Conv"],
                //按有无转化求和计算平均成本
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Conv"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Conv"]) }).As("Conv"+"Cost"),

                table["Dialogue"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Dialogue"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Dialogue"]) }).As("DialogueCost"),

                table["Guest"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Guest"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Guest"]) }).As("GuestCost"),

                table["Fleave"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Fleave"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Fleave"]) }).As("FleaveCost"),

                table["Dialogue"] * Column.ToValue(100) / table["Click"],
                table["Guest"] * Column.ToValue(100) / table["Dialogue"],
                table["Guest"] * Column.ToValue(100) / table["Click"],

                table["DeepConv"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["DeepConv"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["DeepConv"]) }).As("DeepConvCost"),

                table["InvalidConv"],
                table["KfConv1"],
                table["KfConv2"],
                table["KfConv3"],
                table["KfConv4"],
                table["KfConv5"],
                table["KfConv6"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["KfConv1"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv1"]) }).As("KfConv1Cost"),
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["KfConv2"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv2"]) }).As("KfConv2Cost"),
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["KfConv3"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv3"]) }).As("KfConv3Cost"),
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["KfConv4"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv4"]) }).As("KfConv4Cost"),
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["KfConv5"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv5"]) }).As("KfConv5Cost"),
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["KfConv6"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["KfConv6"]) }).As("KfConv6Cost"),

                table["ClickWx"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["ClickWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ClickWx"]) }).As("ClickWxCost"),

                table["ClickBtnWx"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["ClickBtnWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ClickBtnWx"]) }).As("ClickBtnWxCost"),

                table["CopyWx"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["CopyWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["CopyWx"]) }).As("CopyWxCost"),

                table["OpenWx"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["OpenWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["OpenWx"]) }).As("OpenWxCost"),

                table["ScanWx"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["ScanWx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["ScanWx"]) }).As("ScanWxCost"),

                table["Submit"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Submit"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Submit"]) }).As("SubmitCost"),

                table["Phone"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Phone"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Phone"]) }).As("PhoneCost"),

                table["Download"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Download"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Download"]) }).As("DownloadCost"),

                table["Register"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Register"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Register"]) }).As("RegisterCost"),

                table["Login"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Login"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Login"]) }).As("LoginCost"),

                table["DialogueZx"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["DialogueZx"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["DialogueZx"]) }).As("DialogueZxCost"),

                table["Cart"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Cart"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Cart"]) }).As("CartCost"),

                table["Order"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Order"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Order"]) }).As("OrderCost"),

                table["Payment"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Payment"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Payment"]) }).As("PaymentCost"),

                table["Signup"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Signup"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Signup"]) }).As("SignupCost"),

                table["Activity"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["Activity"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["Activity"]) }).As("ActivityCost"),

                table["TConv1"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["TConv1"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv1"]) }).As("TConv1Cost"),
                table["TConv2"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["TConv2"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv2"]) }).As("TConv2Cost"),
                table["TConv3"],
                table["Cost"].CaseWhen(table["Cost"], new KeyValuePair<Parameter, SqlColumn>[] { table["TConv3"] > 0 & Column.To(Column.ToRound(table["Cost"]) / table["TConv3"]) }).As("TConv3Cost")
            );

            // The target list pairs by position with the outer select. ITR, CAR and WSR take the
            // three unaliased percentage expressions between FleaveCost and DeepConv, so those
            // three must stay together in both lists. Each count is followed by its cost column in
            // the same order on both sides. The affected-row count is added to the first pass's
            // count rather than replacing it.
            number+=ReportTables.AccountReportConvertHour.InsertSelect(new SqlColumn[] {
                ReportTables.AccountReportConvertHour.Device,
                ReportTables.AccountReportConvertHour.PlatId,
                ReportTables.AccountReportConvertHour.AccountId,
                ReportTables.AccountReportConvertHour.Year,
                ReportTables.AccountReportConvertHour.Month,
                ReportTables.AccountReportConvertHour.Day,
                ReportTables.AccountReportConvertHour.Week,
                ReportTables.AccountReportConvertHour.Hour,

                ReportTables.AccountReportConvertHour.Conv,
                ReportTables.AccountReportConvertHour.ConvCost,
                ReportTables.AccountReportConvertHour.Dialogue,
                ReportTables.AccountReportConvertHour.DialogueCost,
                ReportTables.AccountReportConvertHour.Guest,
                ReportTables.AccountReportConvertHour.GuestCost,
                ReportTables.AccountReportConvertHour.Fleave,
                ReportTables.AccountReportConvertHour.FleaveCost,
                ReportTables.AccountReportConvertHour.ITR,
                ReportTables.AccountReportConvertHour.CAR,
                ReportTables.AccountReportConvertHour.WSR,
                ReportTables.AccountReportConvertHour.DeepConv,
                ReportTables.AccountReportConvertHour.DeepConvCost,
                ReportTables.AccountReportConvertHour.InvalidConv,
                ReportTables.AccountReportConvertHour.KfConv1,
                ReportTables.AccountReportConvertHour.KfConv2,
                ReportTables.AccountReportConvertHour.KfConv3,
                ReportTables.AccountReportConvertHour.KfConv4,
                ReportTables.AccountReportConvertHour.KfConv5,
                ReportTables.AccountReportConvertHour.KfConv6,
                ReportTables.AccountReportConvertHour.KfConv1Cost,
                ReportTables.AccountReportConvertHour.KfConv2Cost,
                ReportTables.AccountReportConvertHour.KfConv3Cost,
                ReportTables.AccountReportConvertHour.KfConv4Cost,
                ReportTables.AccountReportConvertHour.KfConv5Cost,
                ReportTables.AccountReportConvertHour.KfConv6Cost,
                ReportTables.AccountReportConvertHour.ClickWx,
                ReportTables.AccountReportConvertHour.ClickWxCost,
                ReportTables.AccountReportConvertHour.ClickBtnWx,
                ReportTables.AccountReportConvertHour.ClickBtnWxCost,
                ReportTables.AccountReportConvertHour.CopyWx,
                ReportTables.AccountReportConvertHour.CopyWxCost,
                ReportTables.AccountReportConvertHour.OpenWx,
                ReportTables.AccountReportConvertHour.OpenWxCost,
                ReportTables.AccountReportConvertHour.ScanWx,
                ReportTables.AccountReportConvertHour.ScanWxCost,
                ReportTables.AccountReportConvertHour.Submit,
                ReportTables.AccountReportConvertHour.SubmitCost,
                ReportTables.AccountReportConvertHour.Phone,
                ReportTables.AccountReportConvertHour.PhoneCost,
                ReportTables.AccountReportConvertHour.Download,
                ReportTables.AccountReportConvertHour.DownloadCost,
                ReportTables.AccountReportConvertHour.Register,
                ReportTables.AccountReportConvertHour.RegisterCost,
                ReportTables.AccountReportConvertHour.Login,
                ReportTables.AccountReportConvertHour.LoginCost,
                ReportTables.AccountReportConvertHour.DialogueZx,
                ReportTables.AccountReportConvertHour.DialogueZxCost,
                ReportTables.AccountReportConvertHour.Cart,
                ReportTables.AccountReportConvertHour.CartCost,
                ReportTables.AccountReportConvertHour.Order,
                ReportTables.AccountReportConvertHour.OrderCost,
                ReportTables.AccountReportConvertHour.Payment,
                ReportTables.AccountReportConvertHour.PaymentCost,
                ReportTables.AccountReportConvertHour.Signup,
                ReportTables.AccountReportConvertHour.SignupCost,
                ReportTables.AccountReportConvertHour.Activity,
                ReportTables.AccountReportConvertHour.ActivityCost,
                ReportTables.AccountReportConvertHour.TConv1,
                ReportTables.AccountReportConvertHour.TConv1Cost,
                ReportTables.AccountReportConvertHour.TConv2,
                ReportTables.AccountReportConvertHour.TConv2Cost,
                ReportTables.AccountReportConvertHour.TConv3,
                ReportTables.AccountReportConvertHour.TConv3Cost
                }, convertCom).ExecuteNonQuery(GetDbIndex(auth));
            // The total is the first insert's affected rows plus the second's. For example, 24
            // combined hourly rows and 20 conversion rows return 44. Any count change reported by
            // ExecuteNonQuery flows straight into this value.
            return number;
        }
    }
}
