/*
 * Rolls daily keyword statistics into two report tables for one account over a day range, using
 * SQL insert-select statements built with the Prilarix.Data.V3 query builder. The first statement
 * sums the device 1 and device 2 rows of KeywordReport per keyword and day and writes them back
 * into KeywordReport under Device 0, with extra conversion columns for Baidu accounts. The second
 * statement joins SearchwordList to KeywordReport and to the conversion and landing-page tables,
 * sums the counts, derives cost-per-conversion and rate columns, and writes them into
 * KeywordReportConvert. The two steps run in that order, and the method returns the total
 * affected-row count of both.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using EPlatform = Prilarix.Common.EPlatform;
using static Prilarix.Data.V3.ReportTables;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    { 


        #region 统计

        /// <summary>
        /// Keeps the JIT from inlining this method, so it always runs as its own stack frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisKeyword(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Accounts whose platform is not a search platform get no statistics and a result of
            // 0; nothing is read or written for them.
            if (!ReportManager.IsSearch(auth.Plat)) return 0;
            // Both bounds are turned into the integer day key that the Day columns are compared
            // with; the range is inclusive at both ends.
            int startDay = startDate.GetDay();
            int endDay = endDate.GetDay();
            // cols is the select list and cols2 is the insert target list, paired by position. Any
            // column added to one list must be added to the other at the same index. The leading
            // constant 0 fills Device, so each summed row is stored as device 0. Example: keyword
            // 42 on one day with device 1 at cost 30 and 10 clicks and device 2 at cost 20 and 10
            // clicks becomes one row with Device 0, cost 50, 20 clicks and CPC 50 / 20 = 2.5,
            // before whatever ToRound and To apply. CTR is clicks × 100 / displays and CPM is cost
            // × 1000 / displays.
            List<SqlColumn> cols = new List<SqlColumn>() {
                Column.ToValue(0),
                KeywordReport.KeywordId, KeywordReport.Year, KeywordReport.Month, KeywordReport.Day, KeywordReport.Week,
                KeywordReport.Display.SUM(),KeywordReport.Click.SUM(),KeywordReport.Cost.SUM(),
                (KeywordReport.Cost.SUM().ToRound() / KeywordReport.Click.SUM()).To(),
                (KeywordReport.Click.SUM().ToRound() * Column.ToValue(100) / KeywordReport.Display.SUM()).To(),
                (KeywordReport.Cost.SUM().ToRound() * Column.ToValue(1000) / KeywordReport.Display.SUM()).To()
            };
            // The plain columns here receive the sums and quotients from cols. CPC, CTR and CPM
            // take the three derived expressions, in that order.
            List<SqlColumn> cols2 = new List<SqlColumn>() {
                KeywordReport.Device, KeywordReport.KeywordId, KeywordReport.Year, KeywordReport.Month, KeywordReport.Day, KeywordReport.Week,
                KeywordReport.Display,KeywordReport.Click,KeywordReport.Cost,KeywordReport.CPC,KeywordReport.CTR,KeywordReport.CPM
            };
            // Only Baidu accounts carry the OCPC conversion details and the Bz and Zx counters.
            // Both lists are extended by the same block, so the positions stay paired.
            if ((EPlatform)auth.Plat == EPlatform.Baidu)
            {
                // Each detail is summed across the two devices. The last three entries divide the
                // summed cost by the summed details 19, 17 and 3, giving the cost per conversion
                // for those three.
                cols.AddRange(new SqlColumn[] {
                    KeywordReport.OcpcConversionsDetail1.SUM(),
                    KeywordReport.OcpcConversionsDetail19.SUM(),
                    KeywordReport.OcpcConversionsDetail17.SUM(),
                    KeywordReport.OcpcConversionsDetail18.SUM(),
                    KeywordReport.OcpcConversionsDetail43.SUM(),
                    KeywordReport.OcpcConversionsDetail51.SUM(),
                    KeywordReport.OcpcConversionsDetail5.SUM(),
                    KeywordReport.OcpcConversionsDetail16.SUM(),
                    KeywordReport.OcpcConversionsDetail3.SUM(),
                    KeywordReport.OcpcConversionsDetail2.SUM(),
                    KeywordReport.OcpcConversionsDetail30.SUM(),
                    KeywordReport.OcpcConversionsDetail35.SUM(),
                    KeywordReport.OcpcConversionsDetail32.SUM(),
                    KeywordReport.OcpcConversionsDetail7.SUM(),
                    KeywordReport.OcpcConversionsDetail10.SUM(),
                    KeywordReport.OcpcConversionsDetail20.SUM(),
                    KeywordReport.OcpcConversionsDetail6.SUM(),
                    KeywordReport.OcpcConversionsDetail50.SUM(),
                    KeywordReport.OcpcConversionsDetail41.SUM(),
                    KeywordReport.OcpcConversionsDetail42.SUM(),
                    KeywordReport.OcpcConversionsDetail8.SUM(),
                    KeywordReport.OcpcConversionsDetail31.SUM(),
                    KeywordReport.OcpcConversionsDetail33.SUM(),
                    KeywordReport.OcpcConversionsDetail12.SUM(),
                    KeywordReport.OcpcConversionsDetail34.SUM(),
                    KeywordReport.OcpcConversionsDetail36.SUM(),
                    KeywordReport.OcpcConversionsDetail40.SUM(),
                    KeywordReport.OcpcConversionsDetail15.SUM(),
                    KeywordReport.OcpcConversionsDetail9.SUM(),
                    KeywordReport.OcpcConversionsDetail14.SUM(),
                    KeywordReport.OcpcConversionsDetail27.SUM(),
                    KeywordReport.OcpcLandingPageConversionsDetail99.SUM(),
                    KeywordReport.OcpcConversionsDetail4.SUM(),
                    KeywordReport.OcpcConversionsDetail25.SUM(),
                    KeywordReport.OcpcConversionsDetail26.SUM(),
                    KeywordReport.OcpcConversionsDetail52.SUM(),
                    KeywordReport.OcpcConversionsDetail28.SUM(),
                    KeywordReport.OcpcConversionsDetail49.SUM(),
                    KeywordReport.OcpcAppConversionsDetail99.SUM(),
                    KeywordReport.BzTelClicks.SUM(),KeywordReport.BzMsgClicks.SUM(),KeywordReport.BzFormSubmits.SUM(),
                    KeywordReport.BzValidConsultNum.SUM(),KeywordReport.BzHighqualityNum.SUM(),
                    KeywordReport.ZxServiceOnlineNum.SUM(),KeywordReport.ZxValidConsultNum.SUM(),
                    KeywordReport.ZxHighqualityNum.SUM(),KeywordReport.ZxPhoneNum.SUM(),
                    KeywordReport.ZxSiteClicks.SUM(),KeywordReport.ZxArticleClicks.SUM(),

                    KeywordReport.OcpcConversionsDetail57.SUM(),
                    KeywordReport.OcpcConversionsDetail61.SUM(),
                    KeywordReport.OcpcConversionsDetail67.SUM(),
                    KeywordReport.OcpcConversionsDetail68.SUM(),
                    KeywordReport.OcpcConversionsDetail78.SUM(),
                    KeywordReport.OcpcConversionsDetail46.SUM(),

                    (KeywordReport.Cost.SUM().ToRound() / KeywordReport.OcpcConversionsDetail19.SUM()).To(),
                    (KeywordReport.Cost.SUM().ToRound() / KeywordReport.OcpcConversionsDetail17.SUM()).To(),
                    (KeywordReport.Cost.SUM().ToRound() / KeywordReport.OcpcConversionsDetail3.SUM()).To(),
                });
                // This block has the same order and count as the block added to cols. The three
                // Cost columns at the end receive the three cost-per-detail quotients computed
                // above.
                cols2.AddRange(new SqlColumn[] {
                    KeywordReport.OcpcConversionsDetail1,
                    KeywordReport.OcpcConversionsDetail19,
                    KeywordReport.OcpcConversionsDetail17,
                    KeywordReport.OcpcConversionsDetail18,
                    KeywordReport.OcpcConversionsDetail43,
                    KeywordReport.OcpcConversionsDetail51,
                    KeywordReport.OcpcConversionsDetail5,
                    KeywordReport.OcpcConversionsDetail16,
                    KeywordReport.OcpcConversionsDetail3,
                    KeywordReport.OcpcConversionsDetail2,
                    KeywordReport.OcpcConversionsDetail30,
                    KeywordReport.OcpcConversionsDetail35,
                    KeywordReport.OcpcConversionsDetail32,
                    KeywordReport.OcpcConversionsDetail7,
                    KeywordReport.OcpcConversionsDetail10,
                    KeywordReport.OcpcConversionsDetail20,
                    KeywordReport.OcpcConversionsDetail6,
                    KeywordReport.OcpcConversionsDetail50,
                    KeywordReport.OcpcConversionsDetail41,
                    KeywordReport.OcpcConversionsDetail42,
                    KeywordReport.OcpcConversionsDetail8,
                    KeywordReport.OcpcConversionsDetail31,
                    KeywordReport.OcpcConversionsDetail33,
                    KeywordReport.OcpcConversionsDetail12,
                    KeywordReport.OcpcConversionsDetail34,
                    KeywordReport.OcpcConversionsDetail36,
                    KeywordReport.OcpcConversionsDetail40,
                    KeywordReport.OcpcConversionsDetail15,
                    KeywordReport.OcpcConversionsDetail9,
                    KeywordReport.OcpcConversionsDetail14,
                    KeywordReport.OcpcConversionsDetail27,
                    KeywordReport.OcpcLandingPageConversionsDetail99,
                    KeywordReport.OcpcConversionsDetail4,
                    KeywordReport.OcpcConversionsDetail25,
                    KeywordReport.OcpcConversionsDetail26,
                    KeywordReport.OcpcConversionsDetail52,
                    KeywordReport.OcpcConversionsDetail28,
                    KeywordReport.OcpcConversionsDetail49,
                    KeywordReport.OcpcAppConversionsDetail99,
                    KeywordReport.BzTelClicks,KeywordReport.BzMsgClicks,KeywordReport.BzFormSubmits,
                    KeywordReport.BzValidConsultNum,KeywordReport.BzHighqualityNum,
                    KeywordReport.ZxServiceOnlineNum,KeywordReport.ZxValidConsultNum,
                    KeywordReport.ZxHighqualityNum,KeywordReport.ZxPhoneNum,
                    KeywordReport.ZxSiteClicks,KeywordReport.ZxArticleClicks,

                    KeywordReport.OcpcConversionsDetail57,
                    KeywordReport.OcpcConversionsDetail61,
                    KeywordReport.OcpcConversionsDetail67,
                    KeywordReport.OcpcConversionsDetail68,
                    KeywordReport.OcpcConversionsDetail78,
                    KeywordReport.OcpcConversionsDetail46,

                    KeywordReport.OcpcConversionsDetail19Cost,
                    KeywordReport.OcpcConversionsDetail17Cost,
                    KeywordReport.OcpcConversionsDetail3Cost,
                });
            }
            // The select, filter and grouping are built on cmd first. InsertSelect then wraps the
            // command so the rows go straight into KeywordReport without passing through the
            // application.
            Command cmd = KeywordReport.Select(cols.ToArray());
            // The device list acts as a membership test, so only device 1 and device 2 rows are
            // summed. Device 0 rows, which this statement itself writes, stay out of the sums.
            cmd.WhereBuilder = KeywordReport.Day >= startDay & KeywordReport.Day <= endDay & KeywordReport.Device == new Value[] { 1, 2 };
            // Device is not a grouping key, so the two devices collapse into one row per keyword
            // and day. Year, Month and Week are grouped only so they can be selected; they follow
            // from Day.
            cmd.Group = new GroupBy(KeywordReport.Day, KeywordReport.KeywordId, KeywordReport.Year, KeywordReport.Month, KeywordReport.Week);
            // The affected-row count starts the running total. GetDbIndex(auth) selects the
            // database, and the same index is used for the second insert so both statements hit
            // the same store.
            int row = KeywordReport.InsertSelect(cols2.ToArray(), cmd).ExecuteNonQuery(GetDbIndex(auth));
            // Every aggregate gets an alias because the outer query reads the derived table by
            // these names. Renaming an alias here means changing the matching tKeywordReport
            // lookup as well. Cost and Click come from the joined KeywordReport row as they are,
            // not summed.
            cmd = SearchwordList.Select(
                SearchwordList.Device.As("Device"),
                SearchwordList.KeywordId.As("KeywordId"),
                KeywordReport.Year.As("Year"),
                KeywordReport.Month.As("Month"),
                KeywordReport.Day.As("Day"),
                KeywordReport.Week.As("Week"),
                ConvertReport.Conv.SUM().As("Conv"),
                ConvertCustomReport.Dialogue.SUM().As("Dialogue"),
                ConvertCustomReport.Guest.SUM().As("Guest"),
                ConvertCustomReport.Fleave.SUM().As("Fleave"),
                ConvertCustomReport.DeepConv.SUM().As("DeepConv"),
                ConvertCustomReport.InvalidConv.SUM().As("InvalidConv"),
                ConvertCustomReport.KfConv1.SUM().As("KfConv1"),
                ConvertCustomReport.KfConv2.SUM().As("KfConv2"),
                ConvertCustomReport.KfConv3.SUM().As("KfConv3"),
                ConvertCustomReport.KfConv4.SUM().As("KfConv4"),
                ConvertCustomReport.KfConv5.SUM().As("KfConv5"),
                ConvertCustomReport.KfConv6.SUM().As("KfConv6"),
                LandingPageReport.ClickWx.SUM().As("ClickWx"),
                LandingPageReport.ClickBtnWx.SUM().As("ClickBtnWx"),
                LandingPageReport.CopyWx.SUM().As("CopyWx"),
                LandingPageReport.OpenWx.SUM().As("OpenWx"),
                LandingPageReport.ScanWx.SUM().As("ScanWx"),
                LandingPageReport.Submit.SUM().As("Submit"),
                LandingPageReport.Phone.SUM().As("Phone"),
                LandingPageReport.Download.SUM().As("Download"),
                LandingPageReport.Register.SUM().As("Register"),
                LandingPageReport.Login.SUM().As("Login"),
                LandingPageReport.DialogueZx.SUM().As("DialogueZx"),
                LandingPageReport.Cart.SUM().As("Cart"),
                LandingPageReport.Order.SUM().As("Order"),
                LandingPageReport.Payment.SUM().As("Payment"),
                LandingPageReport.Signup.SUM().As("Signup"),
                LandingPageReport.Activity.SUM().As("Activity"),
                LandingPageReport.TConv1.SUM().As("TConv1"),
                LandingPageReport.TConv2.SUM().As("TConv2"),
                LandingPageReport.TConv3.SUM().As("TConv3"),
                KeywordReport.Cost.As("Cost"),
                KeywordReport.Click.As("Click")
                );
            // Only the search word rows are limited to the day range. The KeywordReport rows are
            // limited through the join on Day.
            cmd.WhereBuilder = SearchwordList.Day >= startDay & SearchwordList.Day <= endDay;
            // Unlike the first statement, this grouping keeps Device, so the convert table gets
            // one row per device, keyword and day.
            cmd.Group = new GroupBy(KeywordReport.Device, KeywordReport.KeywordId, KeywordReport.Day, KeywordReport.Year, KeywordReport.Month, KeywordReport.Week);
            // The inner join keeps only search word rows that have a KeywordReport row with the
            // same device, day and keyword. The first insert has already run at this point, so its
            // Device 0 rows are present in KeywordReport when this join is evaluated.
            cmd.InnerJoin(SearchwordList, KeywordReport, new ColumnPair(SearchwordList.Device, KeywordReport.Device), new ColumnPair(SearchwordList.Day, KeywordReport.Day), new ColumnPair(SearchwordList.KeywordId, KeywordReport.KeywordId));
            // The left joins keep search word rows that have no conversion, custom conversion or
            // landing-page data. Each table is matched by its own pair set, and only matched rows
            // add to the sums.
            cmd.LeftJoin(SearchwordList, ConvertReport, accountColumnPairs);
            cmd.LeftJoin(SearchwordList, ConvertCustomReport, convertCustomReportColumns);
            cmd.LeftJoin(SearchwordList, LandingPageReport, landingPageColumnPairs);
            // Wraps the grouped query as derived table "T", so the outer select can compute
            // quotients over the already summed values by alias.
            var tKeywordReport = cmd.AsTable("T");
            // Columns are again matched to the KeywordReportConvert insert list by position; the
            // aliases such as "CPA" do not decide where a value lands. Each cost-per-conversion
            // column pairs a test that the count is above zero with Cost divided by that count, so
            // the quotient is tied to a positive count. The value used when the count is zero is
            // whatever CaseWhen yields for Cost.
            cmd = tKeywordReport.Select(
                tKeywordReport["Device"],
                tKeywordReport["KeywordId"],
                tKeywordReport["Year"],
                tKeywordReport["Month"],
                tKeywordReport["Day"],
                tKeywordReport["Week"],
                tKeywordReport["Conv"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Conv"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Conv"]).To())
                .As("CPA"),
                tKeywordReport["Dialogue"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Dialogue"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Dialogue"]).To())
                .As("DialogueCPA"),
                tKeywordReport["Guest"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Guest"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Guest"]).To())
                .As("GuestCPA"),
                tKeywordReport["Fleave"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Fleave"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Fleave"]).To())
                .As("FleaveCPA"),
                tKeywordReport["Dialogue"] * Column.ToValue(100) / tKeywordReport["Click"],
                tKeywordReport["Guest"] * Column.ToValue(100) / tKeywordReport["Dialogue"],
                tKeywordReport["Guest"] * Column.ToValue(100) / tKeywordReport["Click"],
                tKeywordReport["DeepConv"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["DeepConv"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["DeepConv"]).To())
                .As("DeepConvCPA"),
                tKeywordReport["InvalidConv"],
                //kf
                tKeywordReport["KfConv1"],
                tKeywordReport["KfConv2"],
                tKeywordReport["KfConv3"],
                tKeywordReport["KfConv4"],
                tKeywordReport["KfConv5"],
                tKeywordReport["KfConv6"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["KfConv1"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["KfConv1"]).To())
                .As("KfConv1CPA"),
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["KfConv2"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["KfConv2"]).To())
                .As("KfConv2CPA"),
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["KfConv3"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["KfConv3"]).To())
                .As("KfConv3CPA"),
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["KfConv4"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["KfConv4"]).To())
                .As("KfConv4CPA"),
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["KfConv5"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["KfConv5"]).To())
                .As("KfConv5CPA"),
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["KfConv6"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["KfConv6"]).To())
                .As("KfConv6CPA"),
                tKeywordReport["ClickWx"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["ClickWx"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["ClickWx"]).To())
                .As("ClickWxCPA"),
                tKeywordReport["ClickBtnWx"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["ClickBtnWx"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["ClickBtnWx"]).To())
                .As("ClickBtnWxCPA"),
                tKeywordReport["CopyWx"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["CopyWx"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["CopyWx"]).To())
                .As("CopyWxCPA"),
                tKeywordReport["OpenWx"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["OpenWx"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["OpenWx"]).To())
                .As("OpenWxCPA"),
                tKeywordReport["ScanWx"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["ScanWx"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["ScanWx"]).To())
                .As("ScanWxCPA"),
                tKeywordReport["Submit"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Submit"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Submit"]).To())
                .As("SubmitCPA"),
                tKeywordReport["Phone"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Phone"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Phone"]).To())
                .As("PhoneCPA"),
                tKeywordReport["Download"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Download"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Download"]).To())
                .As("DownloadCPA"),
                tKeywordReport["Register"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Register"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Register"]).To())
                .As("RegisterCPA"),
                tKeywordReport["Login"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Login"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Login"]).To())
                .As("LoginCPA"),
                tKeywordReport["DialogueZx"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["DialogueZx"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["DialogueZx"]).To())
                .As("DialogueZxCPA"),
                tKeywordReport["Cart"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Cart"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Cart"]).To())
                .As("CartCPA"),
                tKeywordReport["Order"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Order"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Order"]).To())
                .As("OrderCPA"),
                tKeywordReport["Payment"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Payment"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Payment"]).To())
                .As("PaymentCPA"),
                tKeywordReport["Signup"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Signup"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Signup"]).To())
                .As("SignupCPA"),
                tKeywordReport["Activity"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["Activity"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["Activity"]).To())
                .As("ActivityCPA"),
                tKeywordReport["TConv1"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["TConv1"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["TConv1"]).To())
                .As("TConv1CPA"),
                tKeywordReport["TConv2"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["TConv2"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["TConv2"]).To())
                .As("TConv2CPA"),
                tKeywordReport["TConv3"],
                tKeywordReport["Cost"].CaseWhen(tKeywordReport["Cost"], tKeywordReport["TConv3"] > 0 & (tKeywordReport["Cost"].ToRound() / tKeywordReport["TConv3"]).To())
                .As("TConv3CPA")
                );
            // The target list follows the outer select exactly. CPA goes into ConvCost, each
            // xxxCPA goes into xxxCost, and the three unguarded percentages go into ITR, CAR and
            // WSR in the order dialogue per click, guest per dialogue and guest per click.
            // Example: 5 dialogues on 200 clicks give 5 × 100 / 200 = 2.5 for ITR. These three
            // have no zero test, so a zero Click or Dialogue reaches the division.
            row += KeywordReportConvert.InsertSelect(new SqlColumn[] {
            KeywordReportConvert.Device,
            KeywordReportConvert.KeywordId,
            KeywordReportConvert.Year,
            KeywordReportConvert.Month,
            KeywordReportConvert.Day,
            KeywordReportConvert.Week,
            KeywordReportConvert.Conv,
            KeywordReportConvert.ConvCost,
            KeywordReportConvert.Dialogue,
            KeywordReportConvert.DialogueCost,
            KeywordReportConvert.Guest,
            KeywordReportConvert.GuestCost,
            KeywordReportConvert.Fleave,
            KeywordReportConvert.FleaveCost,
            KeywordReportConvert.ITR,
            KeywordReportConvert.CAR,
            KeywordReportConvert.WSR,
            KeywordReportConvert.DeepConv,
            KeywordReportConvert.DeepConvCost,
            KeywordReportConvert.InvalidConv,
            KeywordReportConvert.KfConv1,
            KeywordReportConvert.KfConv2,
            KeywordReportConvert.KfConv3,
            KeywordReportConvert.KfConv4,
            KeywordReportConvert.KfConv5,
            KeywordReportConvert.KfConv6,
            KeywordReportConvert.KfConv1Cost,
            KeywordReportConvert.KfConv2Cost,
            KeywordReportConvert.KfConv3Cost,
            KeywordReportConvert.KfConv4Cost,
            KeywordReportConvert.KfConv5Cost,
            KeywordReportConvert.KfConv6Cost,
            KeywordReportConvert.ClickWx,
            KeywordReportConvert.ClickWxCost,
            KeywordReportConvert.ClickBtnWx,
            KeywordReportConvert.ClickBtnWxCost,
            KeywordReportConvert.CopyWx,
            KeywordReportConvert.CopyWxCost,
            KeywordReportConvert.OpenWx,
            KeywordReportConvert.OpenWxCost,
            KeywordReportConvert.ScanWx,
            KeywordReportConvert.ScanWxCost,
            KeywordReportConvert.Submit,
            KeywordReportConvert.SubmitCost,
            KeywordReportConvert.Phone,
            KeywordReportConvert.PhoneCost,
            KeywordReportConvert.Download,
            KeywordReportConvert.DownloadCost,
            KeywordReportConvert.Register,
            KeywordReportConvert.RegisterCost,
            KeywordReportConvert.Login,
            KeywordReportConvert.LoginCost,
            KeywordReportConvert.DialogueZx,
            KeywordReportConvert.DialogueZxCost,
            KeywordReportConvert.Cart,
            KeywordReportConvert.CartCost,
            KeywordReportConvert.Order,
            KeywordReportConvert.OrderCost,
            KeywordReportConvert.Payment,
            KeywordReportConvert.PaymentCost,
            KeywordReportConvert.Signup,
            KeywordReportConvert.SignupCost,
            KeywordReportConvert.Activity,
            KeywordReportConvert.ActivityCost,
            KeywordReportConvert.TConv1,
            KeywordReportConvert.TConv1Cost,
            KeywordReportConvert.TConv2,
            KeywordReportConvert.TConv2Cost,
            KeywordReportConvert.TConv3,
            KeywordReportConvert.TConv3Cost
            }, cmd
            ).ExecuteNonQuery(GetDbIndex(auth));
            // Returns the sum of rows written to KeywordReport and to KeywordReportConvert, so
            // callers cannot tell how many came from each step.
            return row;
        }
        #endregion
    }
}
