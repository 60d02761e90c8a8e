/*
 * Builds group-level daily summaries for a date range with two insert-select statements run
 * against the database that GetDbIndex picks for the caller. The first sums display, click and
 * cost per group and day over device values 1 and 2 in GroupReport. It adds derived per-click,
 * per-mille and click-through figures and, when the platform is Baidu, extra conversion sums. It
 * writes the totals back into GroupReport as device 0. The second joins SearchwordList to
 * GroupReport and three conversion tables, totals conversions per device, group and day, computes
 * a guarded cost per conversion type plus three ratios, and writes them into GroupReportConvert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;

using QuaveNor;
using Prilarix.Data.V3.SEM;
using Prilarix.Data.V3;

using WhereBuilder = Prilarix.Data.V3.WhereBuilder;
using System.Runtime.CompilerServices;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.BllSEM {
    public partial class DataMethods {

        /// <summary>
        /// 分组ID汇总报告
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisGroup(Auth auth, DateTime startDate, DateTime endDate) {
            // Returns 0 before any query runs when the platform check fails. Otherwise the result
            // is the total of rows affected by both insert-selects, so a caller cannot use 0 alone
            // to tell "skipped" from "nothing to write".
            if (!ReportManager.IsSearch(auth.Plat)) return 0;
            // The start and end dates are turned into the integer day keys compared against the
            // Day columns below. Both bounds are inclusive in each query: the filters use >=
            // startDay and <= endDay.
            int startDay = startDate.GetDay();
            int endDay = endDate.GetDay();

            // Select list for the first aggregation. Entry i lands in column i of lc2, so order
            // and count must match that list exactly. The leading constant 0 fills lc2's Device
            // column, because Device is not grouped and every output row stands for all filtered
            // devices together. The last three entries derive rates from the sums. With cost 60,
            // clicks 30 and displays 1500: cost/clicks gives 2, which goes to CPC.
            // Clicks*100/displays gives 2, which goes to CTR. Cost/displays*1000 gives 40, which
            // goes to CPM.
            List<SqlColumn> lc = new List<SqlColumn>() {
                Column.ToValue(0),
                ReportTables.GroupReport.GroupId, ReportTables.GroupReport.Year, ReportTables.GroupReport.Month,
                ReportTables.GroupReport.Day, ReportTables.GroupReport.Week,
                ReportTables.GroupReport.Display.SUM(),
                ReportTables.GroupReport.Click.SUM(),
                ReportTables.GroupReport.Cost.SUM(),
                Column.To(Column.ToRound(ReportTables.GroupReport.Cost.SUM()) / ReportTables.GroupReport.Click.SUM()),
                Column.To(Column.ToRound(ReportTables.GroupReport.Click.SUM())*Column.ToValue(100) / ReportTables.GroupReport.Display.SUM()),
                Column.To(Column.ToRound(ReportTables.GroupReport.Cost.SUM()) / ReportTables.GroupReport.Display.SUM())*Column.ToValue(1000),
            };

            // Target columns of GroupReport for the first insert-select. They are bound by
            // position, not by name, to lc. Device takes the constant 0, the plain Display, Click
            // and Cost columns take the sums, and CPC, CTR and CPM take the three derived
            // expressions.
            List<SqlColumn> lc2 = new List<SqlColumn>() {
                ReportTables.GroupReport.Device, ReportTables.GroupReport.GroupId, ReportTables.GroupReport.Year, ReportTables.GroupReport.Month,
                ReportTables.GroupReport.Day, ReportTables.GroupReport.Week,
                ReportTables.GroupReport.Display, ReportTables.GroupReport.Click,ReportTables.GroupReport.Cost,
                ReportTables.GroupReport.CPC, ReportTables.GroupReport.CTR, ReportTables.GroupReport.CPM,
            };

            // Only the Baidu platform carries the extra conversion and consultation columns. Both
            // lists are extended in the same branch, which keeps their lengths equal for every
            // platform; extending only one would break the positional pairing in the insert.
            if ((EPlatform)auth.Plat == EPlatform.Baidu) {
                // Each entry is the SUM of one conversion or consultation column, listed in the
                // same order as the matching plain columns added to lc2. The last three entries
                // are not sums but cost divided by the summed Detail19, Detail17 and Detail3
                // counts. They pair with the three ...Cost columns at the end of lc2. For example,
                // cost 90 over a Detail19 total of 3 gives 30.
                lc.AddRange(new SqlColumn[] {
                    ReportTables.GroupReport.OcpcConversionsDetail1.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail19.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail17.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail18.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail43.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail51.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail5.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail16.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail3.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail2.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail30.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail35.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail32.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail7.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail10.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail20.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail6.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail50.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail41.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail42.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail8.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail31.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail33.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail12.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail34.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail36.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail40.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail15.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail9.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail14.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail27.SUM(),
                    ReportTables.GroupReport.OcpcLandingPageConversionsDetail99.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail4.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail25.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail26.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail52.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail28.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail49.SUM(),
                    ReportTables.GroupReport.OcpcAppConversionsDetail99.SUM(),
                    ReportTables.GroupReport.BzTelClicks.SUM(),
                    ReportTables.GroupReport.BzMsgClicks.SUM(),
                    ReportTables.GroupReport.BzFormSubmits.SUM(),
                    ReportTables.GroupReport.BzValidConsultNum.SUM(),
                    ReportTables.GroupReport.BzHighqualityNum.SUM(),
                    ReportTables.GroupReport.ZxServiceOnlineNum.SUM(),
                    ReportTables.GroupReport.ZxValidConsultNum.SUM(),
                    ReportTables.GroupReport.ZxHighqualityNum.SUM(),
                    ReportTables.GroupReport.ZxPhoneNum.SUM(),
                    ReportTables.GroupReport.ZxSiteClicks.SUM(),
                    ReportTables.GroupReport.ZxArticleClicks.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail57.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail61.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail67.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail68.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail78.SUM(),
                    ReportTables.GroupReport.OcpcConversionsDetail46.SUM(),
                    Column.To(Column.ToRound(ReportTables.GroupReport.Cost.SUM()) / ReportTables.GroupReport.OcpcConversionsDetail19.SUM()),
                    Column.To(Column.ToRound(ReportTables.GroupReport.Cost.SUM()) / ReportTables.GroupReport.OcpcConversionsDetail17.SUM()),
                    Column.To(Column.ToRound(ReportTables.GroupReport.Cost.SUM()) / ReportTables.GroupReport.OcpcConversionsDetail3.SUM()),
                });
                // Destination columns for the Baidu extras. They are in the same order as the sums
                // appended to lc. The final three, OcpcConversionsDetail19Cost, Detail17Cost and
                // Detail3Cost, receive the cost-per-conversion quotients that close the lc
                // additions. Inserting or reordering a column here needs the same change at the
                // same place in lc.
                lc2.AddRange(new SqlColumn[] {
                    ReportTables.GroupReport.OcpcConversionsDetail1,
                    ReportTables.GroupReport.OcpcConversionsDetail19,
                    ReportTables.GroupReport.OcpcConversionsDetail17,
                    ReportTables.GroupReport.OcpcConversionsDetail18,
                    ReportTables.GroupReport.OcpcConversionsDetail43,
                    ReportTables.GroupReport.OcpcConversionsDetail51,
                    ReportTables.GroupReport.OcpcConversionsDetail5,
                    ReportTables.GroupReport.OcpcConversionsDetail16,
                    ReportTables.GroupReport.OcpcConversionsDetail3,
                    ReportTables.GroupReport.OcpcConversionsDetail2,
                    ReportTables.GroupReport.OcpcConversionsDetail30,
                    ReportTables.GroupReport.OcpcConversionsDetail35,
                    ReportTables.GroupReport.OcpcConversionsDetail32,
                    ReportTables.GroupReport.OcpcConversionsDetail7,
                    ReportTables.GroupReport.OcpcConversionsDetail10,
                    ReportTables.GroupReport.OcpcConversionsDetail20,
                    ReportTables.GroupReport.OcpcConversionsDetail6,
                    ReportTables.GroupReport.OcpcConversionsDetail50,
                    ReportTables.GroupReport.OcpcConversionsDetail41,
                    ReportTables.GroupReport.OcpcConversionsDetail42,
                    ReportTables.GroupReport.OcpcConversionsDetail8,
                    ReportTables.GroupReport.OcpcConversionsDetail31,
                    ReportTables.GroupReport.OcpcConversionsDetail33,
                    ReportTables.GroupReport.OcpcConversionsDetail12,
                    ReportTables.GroupReport.OcpcConversionsDetail34,
                    ReportTables.GroupReport.OcpcConversionsDetail36,
                    ReportTables.GroupReport.OcpcConversionsDetail40,
                    ReportTables.GroupReport.OcpcConversionsDetail15,
                    ReportTables.GroupReport.OcpcConversionsDetail9,
                    ReportTables.GroupReport.OcpcConversionsDetail14,
                    ReportTables.GroupReport.OcpcConversionsDetail27,
                    ReportTables.GroupReport.OcpcLandingPageConversionsDetail99,
                    ReportTables.GroupReport.OcpcConversionsDetail4,
                    ReportTables.GroupReport.OcpcConversionsDetail25,
                    ReportTables.GroupReport.OcpcConversionsDetail26,
                    ReportTables.GroupReport.OcpcConversionsDetail52,
                    ReportTables.GroupReport.OcpcConversionsDetail28,
                    ReportTables.GroupReport.OcpcConversionsDetail49,
                    ReportTables.GroupReport.OcpcAppConversionsDetail99,
                    ReportTables.GroupReport.BzTelClicks,
                    ReportTables.GroupReport.BzMsgClicks,
                    ReportTables.GroupReport.BzFormSubmits,
                    ReportTables.GroupReport.BzValidConsultNum,
                    ReportTables.GroupReport.BzHighqualityNum,
                    ReportTables.GroupReport.ZxServiceOnlineNum,
                    ReportTables.GroupReport.ZxValidConsultNum,
                    ReportTables.GroupReport.ZxHighqualityNum,
                    ReportTables.GroupReport.ZxPhoneNum,
                    ReportTables.GroupReport.ZxSiteClicks,
                    ReportTables.GroupReport.ZxArticleClicks,
                    ReportTables.GroupReport.OcpcConversionsDetail57,
                    ReportTables.GroupReport.OcpcConversionsDetail61,
                    ReportTables.GroupReport.OcpcConversionsDetail67,
                    ReportTables.GroupReport.OcpcConversionsDetail68,
                    ReportTables.GroupReport.OcpcConversionsDetail78,
                    ReportTables.GroupReport.OcpcConversionsDetail46,
                    ReportTables.GroupReport.OcpcConversionsDetail19Cost,
                    ReportTables.GroupReport.OcpcConversionsDetail17Cost,
                    ReportTables.GroupReport.OcpcConversionsDetail3Cost,
                });
            }
            
            //计算Kv
            Command cmd1 = ReportTables.GroupReport.Select(lc.ToArray());
            // The filter reads only rows whose Device matches 1 or 2 within the inclusive day
            // range. The device-0 rows this statement writes into the same table are never read
            // back as input here, so they are not summed into a later total.
            cmd1.WhereBuilder = ReportTables.GroupReport.Day >= startDay & ReportTables.GroupReport.Day <= endDay & ReportTables.GroupReport.Device==new Value[] { 1, 2};
            // Grouping covers Day, GroupId, Year, Month and Week but not Device. Rows for devices
            // 1 and 2 of the same group and day merge into one. If device 1 has 10 clicks and
            // device 2 has 15, the written row holds 25 clicks under device 0.
            cmd1.Group = new GroupBy(ReportTables.GroupReport.Day, ReportTables.GroupReport.GroupId, ReportTables.GroupReport.Year, ReportTables.GroupReport.Month, ReportTables.GroupReport.Week);
                // The first query is run as an insert-select into GroupReport itself, using lc2 as
                // the target columns, on the database index resolved from auth. The affected-row
                // count seeds result.
                int result = ReportTables.GroupReport.InsertSelect(lc2.ToArray(), cmd1).ExecuteNonQuery(GetDbIndex(auth));

            //计算Cv等
            cmd1 = ReportTables.SearchwordList.Select(new SqlColumn[] {
                ReportTables.SearchwordList.Device.As("Device"),ReportTables.SearchwordList.GroupId.As("GroupId"),
                ReportTables.GroupReport.Year.As("Year"),ReportTables.GroupReport.Month.As("Month"),
                ReportTables.GroupReport.Day.As("Day"),ReportTables.GroupReport.Week.As("Week"),
                ReportTables.ConvertReport.Conv.SUM().As("Conv"),
                ReportTables.ConvertCustomReport.Dialogue.SUM().As("Dialogue"),
                ReportTables.ConvertCustomReport.Guest.SUM().As("Guest"),
                ReportTables.ConvertCustomReport.Fleave.SUM().As("Fleave"),
                ReportTables.ConvertCustomReport.DeepConv.SUM().As("DeepConv"),
                ReportTables.ConvertCustomReport.InvalidConv.SUM().As("InvalidConv"),
                ReportTables.ConvertCustomReport.KfConv1.SUM().As("KfConv1"),
                ReportTables.ConvertCustomReport.KfConv2.SUM().As("KfConv2"),
                ReportTables.ConvertCustomReport.KfConv3.SUM().As("KfConv3"),
                ReportTables.ConvertCustomReport.KfConv4.SUM().As("KfConv4"),
                ReportTables.ConvertCustomReport.KfConv5.SUM().As("KfConv5"),
                ReportTables.ConvertCustomReport.KfConv6.SUM().As("KfConv6"),
                ReportTables.LandingPageReport.ClickWx.SUM().As("ClickWx"),
                ReportTables.LandingPageReport.ClickBtnWx.SUM().As("ClickBtnWx"),
                ReportTables.LandingPageReport.CopyWx.SUM().As("CopyWx"),
                ReportTables.LandingPageReport.OpenWx.SUM().As("OpenWx"),
                ReportTables.LandingPageReport.ScanWx.SUM().As("ScanWx"),
                ReportTables.LandingPageReport.Submit.SUM().As("Submit"),
                ReportTables.LandingPageReport.Phone.SUM().As("Phone"),
                ReportTables.LandingPageReport.Download.SUM().As("Download"),
                ReportTables.LandingPageReport.Register.SUM().As("Register"),
                ReportTables.LandingPageReport.Login.SUM().As("Login"),
                ReportTables.LandingPageReport.DialogueZx.SUM().As("DialogueZx"),
                ReportTables.LandingPageReport.Cart.SUM().As("Cart"),
                ReportTables.LandingPageReport.Order.SUM().As("Order"),
                ReportTables.LandingPageReport.Payment.SUM().As("Payment"),
                ReportTables.LandingPageReport.Signup.SUM().As("Signup"),
                ReportTables.LandingPageReport.Activity.SUM().As("Activity"),
                ReportTables.LandingPageReport.TConv1.SUM().As("TConv1"),
                ReportTables.LandingPageReport.TConv2.SUM().As("TConv2"),
                ReportTables.LandingPageReport.TConv3.SUM().As("TConv3"),
                ReportTables.GroupReport.Cost.As("Cost"), ReportTables.GroupReport.Click.As("Click"),
            });
            // Only SearchwordList.Day is filtered. GroupReport rows are limited indirectly through
            // the inner join on Day, Device and GroupId below, and no device filter is applied in
            // this step.
            cmd1.WhereBuilder = ReportTables.SearchwordList.Day >= startDay & ReportTables.SearchwordList.Day <= endDay;
            // Unlike the first step, Device is part of the grouping, so conversion totals stay
            // separate per device, group and day. The grouping uses GroupReport's columns, which
            // equal the SearchwordList ones through the join pairs.
            cmd1.Group = new GroupBy(ReportTables.GroupReport.Device, ReportTables.GroupReport.GroupId, ReportTables.GroupReport.Day, ReportTables.GroupReport.Year, ReportTables.GroupReport.Month, ReportTables.GroupReport.Week);
            // The inner join pairs each SearchwordList row with the GroupReport row that has the
            // same Device, Day and GroupId. Search-word rows with no matching group row drop out.
            // The joined GroupReport row supplies Year, Month, Week, Cost and Click to the select.
            cmd1.InnerJoin(ReportTables.SearchwordList, ReportTables.GroupReport, new[] { new ColumnPair(ReportTables.SearchwordList.Device, ReportTables.GroupReport.Device), new ColumnPair(ReportTables.SearchwordList.Day, ReportTables.GroupReport.Day), new ColumnPair(ReportTables.SearchwordList.GroupId, ReportTables.GroupReport.GroupId) });
            // Left join, so a search-word row is kept even when ConvertReport has no match; its
            // Conv sum is then SQL NULL rather than 0. The join keys come from the
            // accountColumnPairs field.
            cmd1.LeftJoin(ReportTables.SearchwordList, ReportTables.ConvertReport, accountColumnPairs);
            // Custom conversion data is left-joined on the pairs held in
            // convertCustomReportColumns. Dialogue, Guest, Fleave, DeepConv, InvalidConv and
            // KfConv1 to KfConv6 come from here, and they may sum to NULL when nothing matches.
            cmd1.LeftJoin(ReportTables.SearchwordList, ReportTables.ConvertCustomReport, convertCustomReportColumns);
            // Landing-page actions are left-joined on landingPageColumnPairs. They supply the
            // WeChat, form, phone, download, commerce and TConv counts summed above.
            cmd1.LeftJoin(ReportTables.SearchwordList, ReportTables.LandingPageReport, landingPageColumnPairs);
            // The grouped query becomes a derived table aliased "Report". Every tmp["..."] lookup
            // below depends on the As(...) aliases given in the inner select, so renaming an alias
            // there requires the same rename here.
            Table tmp = cmd1.AsTable("Report");

            // Outer select over the derived table. Each count is paired with a CaseWhen that
            // divides Cost by the count only when the count is above zero, which keeps a zero
            // count out of the divisor. Cost 120 with Conv 4 gives ConvCost 30. The three
            // unlabelled expressions after FleaveCost fill ITR, CAR and WSR by position. With
            // Dialogue 6, Guest 3 and Click 300 they give 6*100/300 = 2, 3*100/6 = 50 and
            // 3*100/300 = 1. The order of this list must mirror the insert column list below.
            cmd1 = tmp.Select(new SqlColumn[] {
                tmp[ "Device"], tmp[ "GroupId"], tmp[ "Year"], tmp[ "Month"], tmp[ "Day"], tmp[ "Week"], tmp[ "Conv"],
                tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Conv"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Conv"])}).As("ConvCost"),
                tmp[ "Dialogue"],
                tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Dialogue"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Dialogue"])}).As("DialogueCost"),
                tmp[ "Guest"],
                tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Guest"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Guest"])}).As("GuestCost"),
                tmp[ "Fleave"] ,
                tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Fleave"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Fleave"])}).As("FleaveCost"),
                tmp["Dialogue"]*Column.ToValue(100) / tmp["Click"], tmp["Guest"]*Column.ToValue(100) / tmp["Dialogue"], tmp["Guest"]*Column.ToValue(100) / tmp["Click"],
                tmp["DeepConv"],
                tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["DeepConv"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["DeepConv"])}).As("DeepConvCost"),
                tmp["InvalidConv"],tmp["KfConv1"],tmp["KfConv2"],tmp["KfConv3"],tmp["KfConv4"],tmp["KfConv5"],tmp["KfConv6"],
                tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["KfConv1"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv1"])}).As("KfConv1Cost"),
                tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["KfConv2"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv2"])}).As("KfConv2Cost"),
                tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["KfConv3"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv3"])}).As("KfConv3Cost"),
                tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["KfConv4"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv4"])}).As("KfConv4Cost"),
                tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["KfConv5"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv5"])}).As("KfConv5Cost"),
                tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["KfConv6"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv6"])}).As("KfConv6Cost"),
                tmp["ClickWx"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["ClickWx"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["ClickWx"])}).As("ClickWxCost"),
                tmp["ClickBtnWx"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["ClickBtnWx"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["ClickBtnWx"])}).As("ClickBtnWxCost"),
                tmp["CopyWx"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["CopyWx"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["CopyWx"])}).As("CopyWxCost"),
                tmp["OpenWx"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["OpenWx"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["OpenWx"])}).As("OpenWxCost"),
                tmp["ScanWx"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["ScanWx"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["ScanWx"])}).As("ScanWxCost"),
                tmp["Submit"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Submit"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Submit"])}).As("SubmitCost"),
                tmp["Phone"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Phone"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Phone"])}).As("PhoneCost"),
                tmp["Download"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Download"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Download"])}).As("DownloadCost"),
                tmp["Register"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Register"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Register"])}).As("RegisterCost"),
                tmp["Login"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Login"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Login"])}).As("LoginCost"),
                tmp[ "DialogueZx"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["DialogueZx"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["DialogueZx"])}).As("DialogueZxCost"),
                tmp[ "Cart"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Cart"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Cart"])}).As("CartCost"),
                tmp[ "Order"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Order"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Order"])}).As("OrderCost"),
                tmp[ "Payment"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Payment"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Payment"])}).As("PaymentCost"),
                tmp[ "Signup"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Signup"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Signup"])}).As("SignupCost"),
                tmp[ "Activity"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["Activity"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Activity"])}).As("ActivityCost"),
                tmp["TConv1"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["TConv1"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TConv1"])}).As("TConv1Cost"),
                tmp["TConv2"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["TConv2"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TConv2"])}).As("TConv2Cost"),
                tmp["TConv3"], tmp[ "Cost"].CaseWhen(tmp[ "Cost"], new []{ tmp["TConv3"] >0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TConv3"])}).As("TConv3Cost")
            });
            // The outer select is written into GroupReportConvert, with columns matched by
            // position: six key columns, then count and cost pairs, with ITR, CAR and WSR placed
            // after FleaveCost and the six KfConv counts before their six costs. The affected-row
            // count is added to the GroupReport count from the first step.
            result += ReportTables.GroupReportConvert.InsertSelect(new SqlColumn[] {
                ReportTables.GroupReportConvert.Device, ReportTables.GroupReportConvert.GroupId, ReportTables.GroupReportConvert.Year, ReportTables.GroupReportConvert.Month,
                ReportTables.GroupReportConvert.Day, ReportTables.GroupReportConvert.Week,
                ReportTables.GroupReportConvert.Conv,ReportTables.GroupReportConvert.ConvCost,
                ReportTables.GroupReportConvert.Dialogue,ReportTables.GroupReportConvert.DialogueCost ,
                ReportTables.GroupReportConvert.Guest, ReportTables.GroupReportConvert.GuestCost,
                ReportTables.GroupReportConvert.Fleave, ReportTables.GroupReportConvert.FleaveCost,
                ReportTables.GroupReportConvert.ITR, ReportTables.GroupReportConvert.CAR, ReportTables.GroupReportConvert.WSR,
                ReportTables.GroupReportConvert.DeepConv, ReportTables.GroupReportConvert.DeepConvCost,
                ReportTables.GroupReportConvert.InvalidConv,
                ReportTables.GroupReportConvert.KfConv1,ReportTables.GroupReportConvert.KfConv2,ReportTables.GroupReportConvert.KfConv3,ReportTables.GroupReportConvert.KfConv4,ReportTables.GroupReportConvert.KfConv5,ReportTables.GroupReportConvert.KfConv6,
                ReportTables.GroupReportConvert.KfConv1Cost,ReportTables.GroupReportConvert.KfConv2Cost,ReportTables.GroupReportConvert.KfConv3Cost,ReportTables.GroupReportConvert.KfConv4Cost,ReportTables.GroupReportConvert.KfConv5Cost,ReportTables.GroupReportConvert.KfConv6Cost,
                ReportTables.GroupReportConvert.ClickWx, ReportTables.GroupReportConvert.ClickWxCost,
                ReportTables.GroupReportConvert.ClickBtnWx, ReportTables.GroupReportConvert.ClickBtnWxCost,
                ReportTables.GroupReportConvert.CopyWx, ReportTables.GroupReportConvert.CopyWxCost,
                ReportTables.GroupReportConvert.OpenWx, ReportTables.GroupReportConvert.OpenWxCost,
                ReportTables.GroupReportConvert.ScanWx, ReportTables.GroupReportConvert.ScanWxCost,
                ReportTables.GroupReportConvert.Submit, ReportTables.GroupReportConvert.SubmitCost,
                ReportTables.GroupReportConvert.Phone, ReportTables.GroupReportConvert.PhoneCost,
                ReportTables.GroupReportConvert.Download, ReportTables.GroupReportConvert.DownloadCost,
                ReportTables.GroupReportConvert.Register,ReportTables.GroupReportConvert.RegisterCost,
                ReportTables.GroupReportConvert.Login, ReportTables.GroupReportConvert.LoginCost,
                ReportTables.GroupReportConvert.DialogueZx, ReportTables.GroupReportConvert.DialogueZxCost,
                ReportTables.GroupReportConvert.Cart, ReportTables.GroupReportConvert.CartCost,
                ReportTables.GroupReportConvert.Order, ReportTables.GroupReportConvert.OrderCost,
                ReportTables.GroupReportConvert.Payment,ReportTables.GroupReportConvert.PaymentCost,
                ReportTables.GroupReportConvert.Signup, ReportTables.GroupReportConvert.SignupCost,
                ReportTables.GroupReportConvert.Activity, ReportTables.GroupReportConvert.ActivityCost,
                ReportTables.GroupReportConvert.TConv1, ReportTables.GroupReportConvert.TConv1Cost,
                ReportTables.GroupReportConvert.TConv2, ReportTables.GroupReportConvert.TConv2Cost,
                ReportTables.GroupReportConvert.TConv3,ReportTables.GroupReportConvert.TConv3Cost,
            }, cmd1).ExecuteNonQuery(GetDbIndex(auth));
            // The combined count covers both tables. A value of 0 can mean the platform check
            // failed or that neither statement wrote any row.
            return result;
        }
    }
}
