/*
 * Writes aggregated keyword statistics for a range of days in two database passes. The first pass
 * sums the device 1 and device 2 rows of the keyword report for each keyword and day. It inserts
 * the totals back into the same table under device 0, with CPC, CTR and CPM recomputed from those
 * sums. The second pass joins search-word rows to the keyword report rows and to three conversion
 * sources, sums the conversion counts, derives a cost per unit for each count, and inserts the
 * result into the keyword conversion table. Both inserts run on the database chosen by
 * GetDbIndex(auth), and the method returns the sum of their affected-row counts.
 */
using Prilarix.Common;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// The JIT never inlines this method, so it always keeps its own stack frame and shows up
        /// under its own name in stack traces and profiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisKeyword(Auth auth, DateTime startDate, DateTime endDate)
        {
            // The platform check comes before any date handling or SQL building. A platform that
            // fails ReportManager.IsSearch causes no database work at all. A null auth throws
            // here, because Plat is read before anything else.
            if (!ReportManager.IsSearch(auth.Plat))
            {
                // Zero means no rows were written. A caller cannot tell this apart from a search
                // platform whose day range matched no rows, because that case also returns 0.
                return 0;
            }

            // Both dates become day keys that are compared directly with the Day columns in the
            // two WHERE clauses below. Both bounds are inclusive. If the start day is later than
            // the end day, neither filter matches any row and both inserts write nothing.
            var iStatisStartDay = DateTimeHelper.GetDay(startDate);
            var iStatisEndDay = DateTimeHelper.GetDay(endDate);

            // The select list is positional: its first entry is the constant 0, which the insert
            // below stores in Device, followed by the key columns, the three summed base metrics,
            // three derived ratios and the summed conversion columns. The ratios use the summed
            // values, not an average of per-device ratios. For example, device 1 with display 200,
            // click 10, cost 30 and device 2 with display 300, click 15, cost 20 give display 500,
            // click 25, cost 50. That yields CPC 50/25 = 2, CTR 25*100/500 = 5 and CPM 50*1000/500
            // = 100, before whatever rounding ToRound adds.
            var command = Sem.KeywordReport.Select(Column.ToValue(0),
                Sem.KeywordReport.KeywordId, Sem.KeywordReport.Year, Sem.KeywordReport.Month, Sem.KeywordReport.Day, Sem.KeywordReport.Week, Sem.KeywordReport.Display.SUM(), Sem.KeywordReport.Click.SUM(), Sem.KeywordReport.Cost.SUM(),
                Column.To(Column.ToRound(Sem.KeywordReport.Cost.SUM()) / Sem.KeywordReport.Click.SUM()),
                Column.To(Column.ToRound(Sem.KeywordReport.Click.SUM()) * Column.ToValue(100) / Sem.KeywordReport.Display.SUM()),
                Column.To(Column.ToRound(Sem.KeywordReport.Cost.SUM()) * Column.ToValue(1000) / Sem.KeywordReport.Display.SUM()),
                Sem.KeywordReport.OcpcConversionsDetail1.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail19.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail17.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail18.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail43.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail51.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail5.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail16.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail3.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail2.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail30.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail35.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail32.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail7.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail10.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail20.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail6.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail50.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail41.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail42.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail8.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail31.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail33.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail12.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail34.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail36.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail40.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail15.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail9.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail14.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail27.SUM(),
                Sem.KeywordReport.OcpcLandingPageConversionsDetail99.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail4.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail25.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail26.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail52.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail28.SUM(),
                Sem.KeywordReport.OcpcConversionsDetail49.SUM(),
                Sem.KeywordReport.OcpcAppConversionsDetail99.SUM(),
                Sem.KeywordReport.BzTelClicks.SUM(),
                Sem.KeywordReport.BzMsgClicks.SUM(),
                Sem.KeywordReport.BzFormSubmits.SUM(),
                Sem.KeywordReport.BzValidConsultNum.SUM(),
                Sem.KeywordReport.BzHighqualityNum.SUM(),
                Sem.KeywordReport.ZxServiceOnlineNum.SUM(),
                Sem.KeywordReport.ZxValidConsultNum.SUM(),
                Sem.KeywordReport.ZxHighqualityNum.SUM(),
                Sem.KeywordReport.ZxPhoneNum.SUM(),
                Sem.KeywordReport.ZxSiteClicks.SUM(),
                Sem.KeywordReport.ZxArticleClicks.SUM());

            // Only device 1 and device 2 rows are read, so device 0 rows written by an earlier run
            // are not counted again into the new totals. The range bounds match the inclusive day
            // keys computed above.
            command.WhereBuilder = Sem.KeywordReport.Day >= iStatisStartDay
                & Sem.KeywordReport.Day <= iStatisEndDay
                & Sem.KeywordReport.Device == new Value[] { 1, 2 };

            // Device is left out of the grouping, which folds the two devices into one row per
            // keyword and day. Year, Month and Week are grouped as well so they can appear
            // unaggregated in the select list. The order of the grouped columns does not affect
            // the result.
            command.Group = new GroupBy(
                Sem.KeywordReport.Day,
                Sem.KeywordReport.KeywordId,
                Sem.KeywordReport.Year,
                Sem.KeywordReport.Month,
                Sem.KeywordReport.Week);

            // Each target column is paired by position with the select list above, so adding,
            // removing or reordering a metric means changing both lists in the same way. The first
            // target, Device, receives the constant 0. ExecuteNonQuery returns the number of
            // affected rows, which starts the running total.
            int nResult = Sem.KeywordReport.InsertSelect(new SqlColumn[] {
                Sem.KeywordReport.Device, Sem.KeywordReport.KeywordId, Sem.KeywordReport.Year, Sem.KeywordReport.Month, Sem.KeywordReport.Day, Sem.KeywordReport.Week,
                Sem.KeywordReport.Display, Sem.KeywordReport.Click, Sem.KeywordReport.Cost, Sem.KeywordReport.CPC, Sem.KeywordReport.CTR, Sem.KeywordReport.CPM, Sem.KeywordReport.OcpcConversionsDetail1, Sem.KeywordReport.OcpcConversionsDetail19, Sem.KeywordReport.OcpcConversionsDetail17, Sem.KeywordReport.OcpcConversionsDetail18, Sem.KeywordReport.OcpcConversionsDetail43, Sem.KeywordReport.OcpcConversionsDetail51, Sem.KeywordReport.OcpcConversionsDetail5, Sem.KeywordReport.OcpcConversionsDetail16, Sem.KeywordReport.OcpcConversionsDetail3, Sem.KeywordReport.OcpcConversionsDetail2, Sem.KeywordReport.OcpcConversionsDetail30, Sem.KeywordReport.OcpcConversionsDetail35, Sem.KeywordReport.OcpcConversionsDetail32, Sem.KeywordReport.OcpcConversionsDetail7, Sem.KeywordReport.OcpcConversionsDetail10, Sem.KeywordReport.OcpcConversionsDetail20, Sem.KeywordReport.OcpcConversionsDetail6, Sem.KeywordReport.OcpcConversionsDetail50, Sem.KeywordReport.OcpcConversionsDetail41, Sem.KeywordReport.OcpcConversionsDetail42, Sem.KeywordReport.OcpcConversionsDetail8, Sem.KeywordReport.OcpcConversionsDetail31, Sem.KeywordReport.OcpcConversionsDetail33, Sem.KeywordReport.OcpcConversionsDetail12, Sem.KeywordReport.OcpcConversionsDetail34, Sem.KeywordReport.OcpcConversionsDetail36, Sem.KeywordReport.OcpcConversionsDetail40, Sem.KeywordReport.OcpcConversionsDetail15, Sem.KeywordReport.OcpcConversionsDetail9, Sem.KeywordReport.OcpcConversionsDetail14, Sem.KeywordReport.OcpcConversionsDetail27, Sem.KeywordReport.OcpcLandingPageConversionsDetail99, Sem.KeywordReport.OcpcConversionsDetail4, Sem.KeywordReport.OcpcConversionsDetail25, Sem.KeywordReport.OcpcConversionsDetail26, Sem.KeywordReport.OcpcConversionsDetail52, Sem.KeywordReport.OcpcConversionsDetail28, Sem.KeywordReport.OcpcConversionsDetail49, Sem.KeywordReport.OcpcAppConversionsDetail99, Sem.KeywordReport.BzTelClicks, Sem.KeywordReport.BzMsgClicks, Sem.KeywordReport.BzFormSubmits, Sem.KeywordReport.BzValidConsultNum, Sem.KeywordReport.BzHighqualityNum, Sem.KeywordReport.ZxServiceOnlineNum, Sem.KeywordReport.ZxValidConsultNum, Sem.KeywordReport.ZxHighqualityNum, Sem.KeywordReport.ZxPhoneNum, Sem.KeywordReport.ZxSiteClicks, Sem.KeywordReport.ZxArticleClicks },
               command).ExecuteNonQuery(GetDbIndex(auth));

            // This query is built only after the first insert has run, so any device 0 rows it
            // wrote already exist in the keyword report when this query executes. The date parts,
            // cost and click come from the joined keyword report row, while the conversion figures
            // are summed from the three report tables. Every column gets an alias because the
            // outer query below refers to them only by these names.
            command = Sem.SearchwordList.Select(
                Sem.SearchwordList.Device.As("device"),
                Sem.SearchwordList.KeywordId.As("keyword_id"),
                Sem.KeywordReport.Year.As("year"),
                Sem.KeywordReport.Month.As("month"),
                Sem.KeywordReport.Day.As("day"),
                Sem.KeywordReport.Week.As("week"),
                Sem.ConvertReport.Conv.SUM().As("conv"),
                Sem.ConvertCustomReport.Dialogue.SUM().As("dialogue"),
                Sem.ConvertCustomReport.Guest.SUM().As("guest"),
                Sem.ConvertCustomReport.Fleave.SUM().As("fleave"),
                Sem.ConvertCustomReport.DeepConv.SUM().As("deep_conv"),
                Sem.ConvertCustomReport.InvalidConv.SUM().As("invalid_conv"),
                Sem.ConvertCustomReport.KfConv1.SUM().As("kf_conv1"),
                Sem.ConvertCustomReport.KfConv2.SUM().As("kf_conv2"),
                Sem.ConvertCustomReport.KfConv3.SUM().As("kf_conv3"),
                Sem.ConvertCustomReport.KfConv4.SUM().As("kf_conv4"),
                Sem.ConvertCustomReport.KfConv5.SUM().As("kf_conv5"),
                Sem.ConvertCustomReport.KfConv6.SUM().As("kf_conv6"),
                Sem.LandingPageReport.ClickWx.SUM().As("click_wx"),
                Sem.LandingPageReport.ClickBtnWx.SUM().As("click_btn_wx"),
                Sem.LandingPageReport.CopyWx.SUM().As("copy_wx"),
                Sem.LandingPageReport.OpenWx.SUM().As("open_wx"),
                Sem.LandingPageReport.ScanWx.SUM().As("scan_wx"),
                Sem.LandingPageReport.Submit.SUM().As("submit"),
                Sem.LandingPageReport.Phone.SUM().As("phone"),
                Sem.LandingPageReport.Download.SUM().As("download"),
                Sem.LandingPageReport.Register.SUM().As("register"),
                Sem.LandingPageReport.Login.SUM().As("login"),
                Sem.LandingPageReport.DialogueZx.SUM().As("dialogue_zx"),
                Sem.LandingPageReport.Cart.SUM().As("cart"),
                Sem.LandingPageReport.Order.SUM().As("order"),
                Sem.LandingPageReport.Payment.SUM().As("payment"),
                Sem.LandingPageReport.Signup.SUM().As("signup"),
                Sem.LandingPageReport.Activity.SUM().As("activity"),
                Sem.LandingPageReport.TConv1.SUM().As("t_conv1"),
                Sem.LandingPageReport.TConv2.SUM().As("t_conv2"),
                Sem.LandingPageReport.TConv3.SUM().As("t_conv3"),
                Sem.KeywordReport.Cost.As("cost"),
                Sem.KeywordReport.Click.As("click")
                );

            // Only the search-word day is filtered here, with the same inclusive bounds. There is
            // no device filter, so the devices processed are those present in the search-word rows
            // that find a matching keyword report row.
            command.WhereBuilder = Sem.SearchwordList.Day >= iStatisStartDay & Sem.SearchwordList.Day <= iStatisEndDay;

            // The grouping uses the keyword report columns. The inner join makes device, keyword
            // and day equal on both sides, so each group is one device, keyword and day
            // combination. Cost and click are selected without aggregation and are not part of the
            // grouping.
            command.Group = new GroupBy(
                Sem.KeywordReport.Device, Sem.KeywordReport.KeywordId, Sem.KeywordReport.Day, Sem.KeywordReport.Year, Sem.KeywordReport.Month, Sem.KeywordReport.Week);

            // The inner join on device, day and keyword drops every search-word row that has no
            // keyword report row for the same three values. Those rows produce no conversion
            // record.
            command.InnerJoin(Sem.SearchwordList, Sem.KeywordReport,
                new ColumnPair(Sem.SearchwordList.Device, Sem.KeywordReport.Device),
                new ColumnPair(Sem.SearchwordList.Day, Sem.KeywordReport.Day),
                new ColumnPair(Sem.SearchwordList.KeywordId, Sem.KeywordReport.KeywordId));

            // Left joins keep search-word rows even when a conversion source has no matching data.
            // SQL SUM over only NULLs yields NULL, so a count with no source rows comes out as
            // NULL rather than 0. The join column sets are shared fields of this class.
            command.LeftJoin(Sem.SearchwordList, Sem.ConvertReport, accountJoinColumns);
            command.LeftJoin(Sem.SearchwordList, Sem.ConvertCustomReport, planJoinColumns);
            command.LeftJoin(Sem.SearchwordList, Sem.LandingPageReport, groupJoinColumns);

            // The grouped query is wrapped as derived table t. This lets the outer select compute
            // cost-per-unit figures from the already summed aliases instead of repeating the
            // aggregation inside each expression.
            Table statisTable = command.AsTable("t");

            // For each count X, the key-value pair couples the condition X > 0 with cost divided
            // by X, so the division is only taken for rows with a positive count. Otherwise the
            // value comes from the cost column passed as CaseWhen's first argument. For example,
            // cost 120 with conv 4 gives conv_cost 30, and conv 0 skips the division. The three
            // unaliased expressions are dialogue*100/click, guest*100/dialogue and
            // guest*100/click, which the insert stores in ITR, CAR and WSR. For instance, click
            // 50, dialogue 5 and guest 2 give 10, 40 and 4.
            var result2 = statisTable.Select(statisTable["device"], statisTable["keyword_id"], statisTable["year"], statisTable["month"], statisTable["day"], statisTable["week"], statisTable["conv"],
                statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                   statisTable["conv"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["conv"]) }).As("conv_cost"),
                statisTable["dialogue"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["dialogue"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["dialogue"]) }).As("dialogue_cost"),
                statisTable["guest"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["guest"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["guest"]) }).As("guest_cost"),
                statisTable["fleave"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["fleave"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["fleave"]) }).As("fleave_cost"),
                statisTable["dialogue"] * Column.ToValue(100) / statisTable["click"],
                statisTable["guest"] * Column.ToValue(100) / statisTable["dialogue"],
                statisTable["guest"] * Column.ToValue(100) / statisTable["click"],
                statisTable["deep_conv"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["deep_conv"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["deep_conv"]) }).As("deep_conv_cost"),
                statisTable["invalid_conv"],
                statisTable["kf_conv1"], statisTable["kf_conv2"], statisTable["kf_conv3"],
                statisTable["kf_conv4"], statisTable["kf_conv5"], statisTable["kf_conv6"],
                statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["kf_conv1"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["kf_conv1"]) }).As("kf_conv1_cost"),
                statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["kf_conv2"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["kf_conv2"]) }).As("kf_conv2_cost"),
                statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["kf_conv3"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["kf_conv3"]) }).As("kf_conv3_cost"),
                statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["kf_conv4"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["kf_conv4"]) }).As("kf_conv4_cost"),
                statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["kf_conv5"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["kf_conv5"]) }).As("kf_conv5_cost"),
                statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["kf_conv6"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["kf_conv6"]) }).As("kf_conv6_cost"),
                statisTable["click_wx"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["click_wx"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["click_wx"]) }).As("click_wx_cost"),
                statisTable["click_btn_wx"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["click_btn_wx"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["click_btn_wx"]) }).As("click_btn_wx_cost"),
                statisTable["copy_wx"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["copy_wx"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["copy_wx"]) }).As("copy_wx_cost"),
                statisTable["open_wx"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["open_wx"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["open_wx"]) }).As("open_wx_cost"),
                statisTable["scan_wx"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["scan_wx"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["scan_wx"]) }).As("scan_wx_cost"),
                statisTable["submit"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["submit"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["submit"]) }).As("submit_cost"),
                statisTable["phone"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["phone"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["phone"]) }).As("phone_cost"),
                statisTable["download"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["download"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["download"]) }).As("download_cost"),
                statisTable["register"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["register"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["register"]) }).As("register_cost"),
                statisTable["login"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["login"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["login"]) }).As("login_cost"),
                statisTable["dialogue_zx"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["dialogue_zx"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["dialogue_zx"]) }).As("dialogue_zx_cost"),
                statisTable["cart"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["cart"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["cart"]) }).As("cart_cost"),
                statisTable["order"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["order"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["order"]) }).As("order_cost"),
                statisTable["payment"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["payment"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["payment"]) }).As("payment_cost"),
                statisTable["signup"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["signup"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["signup"]) }).As("signup_cost"),
                statisTable["activity"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["activity"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["activity"]) }).As("activity_cost"),
                statisTable["t_conv1"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["t_conv1"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["t_conv1"]) }).As("t_conv1_cost"),
                statisTable["t_conv2"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["t_conv2"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["t_conv2"]) }).As("t_conv2_cost"),
                statisTable["t_conv3"], statisTable["cost"].CaseWhen(statisTable["cost"], new KeyValuePair<Parameter, SqlColumn>[] {
                    statisTable["t_conv3"] > 0 & Column.To(Column.ToRound(statisTable["cost"]) / statisTable["t_conv3"]) }).As("t_conv3_cost")
            );

            // As with the first insert, the target columns match result2 by position. The order is
            // six key columns, then each count followed by its cost column, with ITR, CAR and WSR
            // placed after fleave_cost and invalid_conv without a cost column. A change to either
            // list must be made in both. The affected-row count is added to the first insert's
            // count.
            nResult += Sem.KeywordReportConvert.InsertSelect(new SqlColumn[] {
                Sem.KeywordReportConvert.Device, Sem.KeywordReportConvert.KeywordId, Sem.KeywordReportConvert.Year, Sem.KeywordReportConvert.Month, Sem.KeywordReportConvert.Day, Sem.KeywordReportConvert.Week,
                Sem.KeywordReportConvert.Conv, Sem.KeywordReportConvert.ConvCost, Sem.KeywordReportConvert.Dialogue, Sem.KeywordReportConvert.DialogueCost,
                Sem.KeywordReportConvert.Guest, Sem.KeywordReportConvert.GuestCost, Sem.KeywordReportConvert.Fleave, Sem.KeywordReportConvert.FleaveCost,
                Sem.KeywordReportConvert.ITR, Sem.KeywordReportConvert.CAR, Sem.KeywordReportConvert.WSR,
                Sem.KeywordReportConvert.DeepConv, Sem.KeywordReportConvert.DeepConvCost, Sem.KeywordReportConvert.InvalidConv,
                Sem.KeywordReportConvert.KfConv1, Sem.KeywordReportConvert.KfConv2, Sem.KeywordReportConvert.KfConv3, Sem.KeywordReportConvert.KfConv4, Sem.KeywordReportConvert.KfConv5, Sem.KeywordReportConvert.KfConv6,
                Sem.KeywordReportConvert.KfConv1Cost, Sem.KeywordReportConvert.KfConv2Cost, Sem.KeywordReportConvert.KfConv3Cost, Sem.KeywordReportConvert.KfConv4Cost, Sem.KeywordReportConvert.KfConv5Cost, Sem.KeywordReportConvert.KfConv6Cost,
                Sem.KeywordReportConvert.ClickWx, Sem.KeywordReportConvert.ClickWxCost, Sem.KeywordReportConvert.ClickBtnWx, Sem.KeywordReportConvert.ClickBtnWxCost,
                Sem.KeywordReportConvert.CopyWx, Sem.KeywordReportConvert.CopyWxCost, Sem.KeywordReportConvert.OpenWx, Sem.KeywordReportConvert.OpenWxCost,
                Sem.KeywordReportConvert.ScanWx, Sem.KeywordReportConvert.ScanWxCost, Sem.KeywordReportConvert.Submit, Sem.KeywordReportConvert.SubmitCost,
                Sem.KeywordReportConvert.Phone, Sem.KeywordReportConvert.PhoneCost, Sem.KeywordReportConvert.Download, Sem.KeywordReportConvert.DownloadCost,
                Sem.KeywordReportConvert.Register, Sem.KeywordReportConvert.RegisterCost, Sem.KeywordReportConvert.Login, Sem.KeywordReportConvert.LoginCost,
                Sem.KeywordReportConvert.DialogueZx, Sem.KeywordReportConvert.DialogueZxCost, Sem.KeywordReportConvert.Cart, Sem.KeywordReportConvert.CartCost,
                Sem.KeywordReportConvert.Order, Sem.KeywordReportConvert.OrderCost, Sem.KeywordReportConvert.Payment, Sem.KeywordReportConvert.PaymentCost,
                Sem.KeywordReportConvert.Signup, Sem.KeywordReportConvert.SignupCost, Sem.KeywordReportConvert.Activity, Sem.KeywordReportConvert.ActivityCost,
                Sem.KeywordReportConvert.TConv1, Sem.KeywordReportConvert.TConv1Cost, Sem.KeywordReportConvert.TConv2, Sem.KeywordReportConvert.TConv2Cost,
                Sem.KeywordReportConvert.TConv3, Sem.KeywordReportConvert.TConv3Cost },
                result2).ExecuteNonQuery(GetDbIndex(auth));

            // The result is the combined number of rows affected by the device 0 insert and the
            // conversion insert, both executed against the same database index.
            return nResult;

        }
    }
}
