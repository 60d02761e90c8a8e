/*
 * Rolls per-device search-word report rows into combined rows, then builds supplementary and
 * conversion tables for one day range and returns a count of affected rows. Four insert-select
 * statements run in order on the database chosen by GetDbIndex(auth). SearchwordReport rows for
 * devices 1 and 2 are summed into new Device 0 rows, and SearchwordList rows are collapsed the
 * same way. The list is then joined to the report to fill SearchwordReportSup, and that table is
 * joined to three conversion tables to fill SearchwordReportConvert. Each later statement reads
 * rows the earlier ones wrote, so the order of the four statements cannot change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Common;
using Prilarix.Data.V3;
using QuaveNor;
using System.Runtime.CompilerServices;
using EPlatform = Prilarix.Common.EPlatform;
using static Prilarix.Data.V3.ReportTables;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// NoInlining keeps the JIT from inlining this method into its callers. The method returns
        /// 0 at once for platforms that ReportManager.IsSearch rejects. Otherwise it returns the
        /// sum of rows affected by the SearchwordReport, SearchwordList and SearchwordReportConvert
        /// inserts; the SearchwordReportSup insert's count is dropped. Nothing here deletes or
        /// checks for rows already written, so calling it twice for the same range runs every
        /// insert again on the same source rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisSearchword(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Any plat that is not a search platform skips all four statements and reports zero
            // affected rows, with no database access.
            if (!ReportManager.IsSearch(auth.Plat))
                return 0;

            // Both bounds become day values through DateTimeHelper.GetDay. Every WHERE below uses
            // them inclusively (>= day1 and <= day2), so passing the same date twice covers
            // exactly that one day, and a start later than the end selects nothing.
            var day1 = DateTimeHelper.GetDay(startDate);
            var day2 = DateTimeHelper.GetDay(endDate);

            // These are the source expressions for the first rollup, matched by position to
            // selectColumns below. The leading constant 0 lands in Device and marks each summed
            // row as the combined-device row. The last three are ratios of the group sums. With
            // Cost 60, Click 20 and Display 1000, the CPC slot is 60 / 20 = 3 and the CTR slot is
            // 20 * 100 / 1000 = 2, a percentage. The CPM slot is 60 / 1000 * 1000 = 60, the cost
            // per thousand displays, computed by dividing before multiplying.
            var fromColumns = new List<SqlColumn>
            {
                Column.ToValue(0),
                SearchwordReport.IdeaId,
                SearchwordReport.KeywordId,
                SearchwordReport.Searchword,
                SearchwordReport.MatchType,
                SearchwordReport.PcDestinationUrl,
                SearchwordReport.MobileDestinationUrl,
                SearchwordReport.Year,
                SearchwordReport.Month,
                SearchwordReport.Day,
                SearchwordReport.Week,
                SearchwordReport.Display.SUM(),
                SearchwordReport.Click.SUM(),
                SearchwordReport.Cost.SUM(),
                (SearchwordReport.Cost.SUM().ToRound() / SearchwordReport.Click.SUM()).To(),
                (SearchwordReport.Click.SUM().ToRound() * Column.ToValue(100) / SearchwordReport.Display.SUM()).To(),
                (SearchwordReport.Cost.SUM().ToRound() / SearchwordReport.Display.SUM() * Column.ToValue(1000)).To()
            };
            // These are the target columns of the insert, in the same order and count as
            // fromColumns. The insert pairs the two lists strictly by position, so adding,
            // removing or reordering an entry in one list without the other writes values into the
            // wrong columns. Device receives the constant 0, Display, Click and Cost receive the
            // sums, and CPC, CTR and CPM receive the three ratios.
            var selectColumns = new List<SqlColumn>
            {
                SearchwordReport.Device,
                SearchwordReport.IdeaId,
                SearchwordReport.KeywordId,
                SearchwordReport.Searchword,
                SearchwordReport.MatchType,
                SearchwordReport.PcDestinationUrl,
                SearchwordReport.MobileDestinationUrl,
                SearchwordReport.Year,
                SearchwordReport.Month,
                SearchwordReport.Day,
                SearchwordReport.Week,
                SearchwordReport.Display,
                SearchwordReport.Click,
                SearchwordReport.Cost,
                SearchwordReport.CPC,
                SearchwordReport.CTR,
                SearchwordReport.CPM
            };

            // Baidu rows carry extra metrics, so both lists grow here by matching blocks. For
            // every other search platform those columns are left out of the insert entirely rather
            // than written as zero.
            if ((EPlatform)auth.Plat == EPlatform.Baidu)
            {
                // Each extra metric is summed across the grouped device rows, just like Display,
                // Click and Cost. The three trailing ratios divide the summed Cost by the summed
                // counts for details 19, 17 and 3, in that order. They must stay the last three
                // entries so they line up with the three ...Cost columns appended to
                // selectColumns.
                fromColumns.AddRange(new SqlColumn[]{
                SearchwordReport.OcpcConversionsDetail1.SUM(),
                SearchwordReport.OcpcConversionsDetail19.SUM(),
                SearchwordReport.OcpcConversionsDetail17.SUM(),
                SearchwordReport.OcpcConversionsDetail18.SUM(),
                SearchwordReport.OcpcConversionsDetail43.SUM(),
                SearchwordReport.OcpcConversionsDetail51.SUM(),
                SearchwordReport.OcpcConversionsDetail5.SUM(),
                SearchwordReport.OcpcConversionsDetail16.SUM(),
                SearchwordReport.OcpcConversionsDetail3.SUM(),
                SearchwordReport.OcpcConversionsDetail2.SUM(),
                SearchwordReport.OcpcConversionsDetail30.SUM(),
                SearchwordReport.OcpcConversionsDetail35.SUM(),
                SearchwordReport.OcpcConversionsDetail32.SUM(),
                SearchwordReport.OcpcConversionsDetail7.SUM(),
                SearchwordReport.OcpcConversionsDetail10.SUM(),
                SearchwordReport.OcpcConversionsDetail20.SUM(),
                SearchwordReport.OcpcConversionsDetail6.SUM(),
                SearchwordReport.OcpcConversionsDetail50.SUM(),
                SearchwordReport.OcpcConversionsDetail41.SUM(),
                SearchwordReport.OcpcConversionsDetail42.SUM(),
                SearchwordReport.OcpcConversionsDetail8.SUM(),
                SearchwordReport.OcpcConversionsDetail31.SUM(),
                SearchwordReport.OcpcConversionsDetail33.SUM(),
                SearchwordReport.OcpcConversionsDetail12.SUM(),
                SearchwordReport.OcpcConversionsDetail34.SUM(),
                SearchwordReport.OcpcConversionsDetail36.SUM(),
                SearchwordReport.OcpcConversionsDetail40.SUM(),
                SearchwordReport.OcpcConversionsDetail15.SUM(),
                SearchwordReport.OcpcConversionsDetail9.SUM(),
                SearchwordReport.OcpcConversionsDetail14.SUM(),
                SearchwordReport.OcpcConversionsDetail27.SUM(),
                SearchwordReport.OcpcLandingPageConversionsDetail99.SUM(),
                SearchwordReport.OcpcConversionsDetail4.SUM(),
                SearchwordReport.OcpcConversionsDetail25.SUM(),
                SearchwordReport.OcpcConversionsDetail26.SUM(),
                SearchwordReport.OcpcConversionsDetail52.SUM(),
                SearchwordReport.OcpcConversionsDetail28.SUM(),
                SearchwordReport.OcpcConversionsDetail49.SUM(),
                SearchwordReport.OcpcAppConversionsDetail99.SUM(),
                SearchwordReport.BzTelClicks.SUM(),
                SearchwordReport.BzMsgClicks.SUM(),
                SearchwordReport.BzFormSubmits.SUM(),
                SearchwordReport.BzValidConsultNum.SUM(),
                SearchwordReport.BzHighqualityNum.SUM(),
                SearchwordReport.ZxServiceOnlineNum.SUM(),
                SearchwordReport.ZxValidConsultNum.SUM(),
                SearchwordReport.ZxHighqualityNum.SUM(),
                SearchwordReport.ZxPhoneNum.SUM(),
                SearchwordReport.ZxSiteClicks.SUM(),
                SearchwordReport.ZxArticleClicks.SUM(),
                SearchwordReport.OcpcConversionsDetail57.SUM(),
                SearchwordReport.OcpcConversionsDetail61.SUM(),
                SearchwordReport.OcpcConversionsDetail67.SUM(),
                SearchwordReport.OcpcConversionsDetail68.SUM(),
                SearchwordReport.OcpcConversionsDetail78.SUM(),
                SearchwordReport.OcpcConversionsDetail46.SUM(),
                (SearchwordReport.Cost.SUM().ToRound() / SearchwordReport.OcpcConversionsDetail19.SUM()).To(),
                (SearchwordReport.Cost.SUM().ToRound() / SearchwordReport.OcpcConversionsDetail17.SUM()).To(),
                (SearchwordReport.Cost.SUM().ToRound() / SearchwordReport.OcpcConversionsDetail3.SUM()).To()
                });
                // This block mirrors the one above, column for column, and the two must be kept in
                // lockstep when editing. The plain metric columns receive the sums.
                // OcpcConversionsDetail19Cost, OcpcConversionsDetail17Cost and
                // OcpcConversionsDetail3Cost receive the three cost ratios.
                selectColumns.AddRange(new SqlColumn[] {
                SearchwordReport.OcpcConversionsDetail1,
                SearchwordReport.OcpcConversionsDetail19,
                SearchwordReport.OcpcConversionsDetail17,
                SearchwordReport.OcpcConversionsDetail18,
                SearchwordReport.OcpcConversionsDetail43,
                SearchwordReport.OcpcConversionsDetail51,
                SearchwordReport.OcpcConversionsDetail5,
                SearchwordReport.OcpcConversionsDetail16,
                SearchwordReport.OcpcConversionsDetail3,
                SearchwordReport.OcpcConversionsDetail2,
                SearchwordReport.OcpcConversionsDetail30,
                SearchwordReport.OcpcConversionsDetail35,
                SearchwordReport.OcpcConversionsDetail32,
                SearchwordReport.OcpcConversionsDetail7,
                SearchwordReport.OcpcConversionsDetail10,
                SearchwordReport.OcpcConversionsDetail20,
                SearchwordReport.OcpcConversionsDetail6,
                SearchwordReport.OcpcConversionsDetail50,
                SearchwordReport.OcpcConversionsDetail41,
                SearchwordReport.OcpcConversionsDetail42,
                SearchwordReport.OcpcConversionsDetail8,
                SearchwordReport.OcpcConversionsDetail31,
                SearchwordReport.OcpcConversionsDetail33,
                SearchwordReport.OcpcConversionsDetail12,
                SearchwordReport.OcpcConversionsDetail34,
                SearchwordReport.OcpcConversionsDetail36,
                SearchwordReport.OcpcConversionsDetail40,
                SearchwordReport.OcpcConversionsDetail15,
                SearchwordReport.OcpcConversionsDetail9,
                SearchwordReport.OcpcConversionsDetail14,
                SearchwordReport.OcpcConversionsDetail27,
                SearchwordReport.OcpcLandingPageConversionsDetail99,
                SearchwordReport.OcpcConversionsDetail4,
                SearchwordReport.OcpcConversionsDetail25,
                SearchwordReport.OcpcConversionsDetail26,
                SearchwordReport.OcpcConversionsDetail52,
                SearchwordReport.OcpcConversionsDetail28,
                SearchwordReport.OcpcConversionsDetail49,
                SearchwordReport.OcpcAppConversionsDetail99,
                SearchwordReport.BzTelClicks,
                SearchwordReport.BzMsgClicks,
                SearchwordReport.BzFormSubmits,
                SearchwordReport.BzValidConsultNum,
                SearchwordReport.BzHighqualityNum,
                SearchwordReport.ZxServiceOnlineNum,
                SearchwordReport.ZxValidConsultNum,
                SearchwordReport.ZxHighqualityNum,
                SearchwordReport.ZxPhoneNum,
                SearchwordReport.ZxSiteClicks,
                SearchwordReport.ZxArticleClicks,
                SearchwordReport.OcpcConversionsDetail57,
                SearchwordReport.OcpcConversionsDetail61,
                SearchwordReport.OcpcConversionsDetail67,
                SearchwordReport.OcpcConversionsDetail68,
                SearchwordReport.OcpcConversionsDetail78,
                SearchwordReport.OcpcConversionsDetail46,
                SearchwordReport.OcpcConversionsDetail19Cost,
                SearchwordReport.OcpcConversionsDetail17Cost,
                SearchwordReport.OcpcConversionsDetail3Cost
                });
            }

            // The first statement reads SearchwordReport itself, so the aggregated rows are
            // written back into the same table they come from.
            var cmd = SearchwordReport
                .Select(fromColumns.ToArray());
            // The Device filter takes only the values 1 and 2, so rows that already carry Device 0
            // are never read back into the sum. This keeps a combined row from being counted
            // inside a later combined row. Chained & operators join the three conditions.
            cmd.WhereBuilder = SearchwordReport.Day >= day1 & SearchwordReport.Day <= day2 & SearchwordReport.Device == new Value[] { 1, 2 };
            // Device is left out of the grouping, and that is what merges the device 1 and device
            // 2 rows for one search word into a single row. Rows that differ in any listed column,
            // such as match type or either destination URL, stay separate. For example, device 1
            // with Click 5 and device 2 with Click 7 on the same day, word, idea, keyword, match
            // type and URLs yield one row with Click 12.
            cmd.Group = new GroupBy(new Column[] {
                    SearchwordReport.Day,
                    SearchwordReport.Searchword,
                    SearchwordReport.IdeaId,
                    SearchwordReport.KeywordId,
                    SearchwordReport.MatchType,
                    SearchwordReport.PcDestinationUrl,
                    SearchwordReport.MobileDestinationUrl,
                    SearchwordReport.Year,
                    SearchwordReport.Month,
                    SearchwordReport.Week
                });

            // Runs the insert-select on the database picked for this auth and starts c with the
            // number of rows it reports.
            var c = SearchwordReport.InsertSelect(
                    selectColumns.ToArray(),
                    cmd
                )
                .ExecuteNonQuery(GetDbIndex(auth));

            // The second statement applies the same device rollup to SearchwordList, again writing
            // the constant 0 into Device. This lets the join in the third statement find list rows
            // with Device 0 that match the report rows created above.
            cmd = SearchwordList.Select(
                     Column.ToValue(0),
                     SearchwordList.PlanId,
                     SearchwordList.GroupId,
                     SearchwordList.IdeaId,
                     SearchwordList.KeywordId,
                     SearchwordList.Searchword,
                     SearchwordList.Day
                );
            // Uses the same inclusive day bounds and the same Device 1 and 2 filter as the report
            // rollup, so existing device-0 list rows stay out of the source.
            cmd.WhereBuilder = SearchwordList.Day >= day1 & SearchwordList.Day <= day2 & SearchwordList.Device == new Value[] { 1, 2 };
            // Grouping on Day, Searchword, IdeaId and KeywordId leaves one list row per word, idea
            // and keyword per day, whichever of devices 1 and 2 it appeared on.
            cmd.Group = new GroupBy(new Column[] {
                    SearchwordList.Day,
                    SearchwordList.Searchword,
                    SearchwordList.IdeaId,
                    SearchwordList.KeywordId
                });

            // The column order here mirrors the select above, with Device receiving the constant
            // 0. The affected-row count is added to c.
            c += SearchwordList.InsertSelect(new SqlColumn[] {
                SearchwordList.Device,
                SearchwordList.PlanId,
                SearchwordList.GroupId,
                SearchwordList.IdeaId,
                SearchwordList.KeywordId,
                SearchwordList.Searchword,
                SearchwordList.Day },
                cmd
            )
            .ExecuteNonQuery(GetDbIndex(auth));

            // The third statement sums report Cost, Click and Display for each list row's device,
            // day, keyword, idea and search word. Year, Month, Week, MatchType and both URLs are
            // read from the joined SearchwordReport row, not from the list.
            var cmd1 = SearchwordList
                .Select(SearchwordList.Device,
                        SearchwordList.KeywordId,
                        SearchwordList.IdeaId,
                        SearchwordList.Searchword,
                        SearchwordReport.Year,
                        SearchwordReport.Month,
                        SearchwordReport.Day,
                        SearchwordReport.Week,
                        SearchwordReport.Cost.SUM(),
                        SearchwordReport.Click.SUM(),
                        SearchwordReport.Display.SUM(),
                        SearchwordReport.MatchType,
                        SearchwordReport.PcDestinationUrl,
                        SearchwordReport.MobileDestinationUrl
                    );
            // The inner join keeps only list rows that have a report row with the same Device,
            // Day, KeywordId, IdeaId and Searchword. A word present in the list but absent from
            // the report therefore produces no supplementary row. Because Device is part of the
            // key, device-0 list rows pair only with device-0 report rows.
            cmd1.InnerJoin(SearchwordReport, new ColumnPair(SearchwordList.Device, SearchwordReport.Device), new ColumnPair(SearchwordList.Day, SearchwordReport.Day),
                    new ColumnPair(SearchwordList.KeywordId, SearchwordReport.KeywordId), new ColumnPair(SearchwordList.IdeaId, SearchwordReport.IdeaId), new ColumnPair(SearchwordList.Searchword, SearchwordReport.Searchword));
            // Unlike the two rollups, this query has no Device filter. Devices 0, 1 and 2 all pass
            // through, including the rows the first two statements just inserted for this range.
            cmd1.WhereBuilder = SearchwordList.Day >= day1 & SearchwordList.Day <= day2;
            // Device stays in the grouping, so each device value, 0 included, gets its own
            // supplementary row per day, keyword, idea and search word. If one list row matches
            // two report rows that differ only in match type or URLs, their Cost, Click and
            // Display are summed into one row.
            cmd1.Group = new GroupBy(new Column[] { SearchwordList.Device, SearchwordList.Day, SearchwordList.KeywordId, SearchwordList.IdeaId, SearchwordList.Searchword });

            // Fills SearchwordReportSup by position from cmd1. This insert's affected-row count is
            // not added to c, so the method's return value never counts this table's rows.
            SearchwordReportSup.InsertSelect(new SqlColumn[] {
                SearchwordReportSup.Device,
                SearchwordReportSup.KeywordId,
                SearchwordReportSup.IdeaId,
                SearchwordReportSup.Searchword,
                SearchwordReportSup.Year,
                SearchwordReportSup.Month,
                SearchwordReportSup.Day,
                SearchwordReportSup.Week,
                SearchwordReportSup.Cost,
                SearchwordReportSup.Click,
                SearchwordReportSup.Display,
                SearchwordReportSup.MatchType,
                SearchwordReportSup.PcDestinationUrl,
                SearchwordReportSup.MobileDestinationUrl },
                cmd1
            ).ExecuteNonQuery(GetDbIndex(auth));

            // The fourth statement widens each supplementary row with summed conversion counts
            // from ConvertReport, ConvertCustomReport and LandingPageReport. The As aliases are
            // the names the outer query reads back through page["..."]. Renaming an alias here
            // means changing the matching page lookup below as well, or the outer select no longer
            // finds the column.
            cmd = SearchwordReportSup.Select(
                 SearchwordReportSup.Device,
                        SearchwordReportSup.KeywordId,
                        SearchwordReportSup.IdeaId,
                        SearchwordReportSup.Searchword,
                        SearchwordReportSup.Year,
                        SearchwordReportSup.Month,
                        SearchwordReportSup.Day,
                        SearchwordReportSup.Week,
                        SearchwordReportSup.Cost,
                        SearchwordReportSup.Click,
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
                LandingPageReport.TConv3.SUM().As("TConv3")
            );
            // Uses the same inclusive day range and, again, no device filter, so conversions are
            // attached for every device value present in SearchwordReportSup.
            cmd.WhereBuilder = SearchwordReportSup.Day >= day1 & SearchwordReportSup.Day <= day2;
            // Grouping on the five join keys plus Year, Month and Week gives one output row per
            // supplementary row key. Each conversion column is summed across all matching rows of
            // the three joined tables.
            cmd.Group = new GroupBy(new Column[] {
                 SearchwordReportSup.Device,
                        SearchwordReportSup.KeywordId,
                        SearchwordReportSup.IdeaId,
                        SearchwordReportSup.Searchword,
                        SearchwordReportSup.Day,
                        SearchwordReportSup.Year,
                        SearchwordReportSup.Month,
                        SearchwordReportSup.Week
                });
            // Left joins keep supplementary rows that have no conversion data. For those rows the
            // joined columns are null, and in SQL the SUM over only nulls is null rather than
            // zero. The five-column key is the same one used to build SearchwordReportSup.
            cmd.LeftJoin(ConvertReport,
                        new ColumnPair(SearchwordReportSup.Device, ConvertReport.Device),
                        new ColumnPair(SearchwordReportSup.Day, ConvertReport.Day),
                        new ColumnPair(SearchwordReportSup.KeywordId, ConvertReport.KeywordId),
                        new ColumnPair(SearchwordReportSup.IdeaId, ConvertReport.IdeaId),
                        new ColumnPair(SearchwordReportSup.Searchword, ConvertReport.Searchword));
            // Custom conversion counts join on the same five columns as ConvertReport, so each
            // table attaches to the same supplementary row.
            cmd.LeftJoin(ConvertCustomReport,
                        new ColumnPair(SearchwordReportSup.Device, ConvertCustomReport.Device),
                        new ColumnPair(SearchwordReportSup.Day, ConvertCustomReport.Day),
                        new ColumnPair(SearchwordReportSup.KeywordId, ConvertCustomReport.KeywordId),
                        new ColumnPair(SearchwordReportSup.IdeaId, ConvertCustomReport.IdeaId),
                        new ColumnPair(SearchwordReportSup.Searchword, ConvertCustomReport.Searchword));
            // Landing-page counts join on the same five columns as the two joins above.
            cmd.LeftJoin(LandingPageReport,
                        new ColumnPair(SearchwordReportSup.Device, LandingPageReport.Device),
                        new ColumnPair(SearchwordReportSup.Day, LandingPageReport.Day),
                        new ColumnPair(SearchwordReportSup.KeywordId, LandingPageReport.KeywordId),
                        new ColumnPair(SearchwordReportSup.IdeaId, LandingPageReport.IdeaId),
                        new ColumnPair(SearchwordReportSup.Searchword, LandingPageReport.Searchword));
            // Wraps the grouped query as a derived table named tcmPage. The outer select can then
            // refer to the summed aliases, and to Device, Day and the other keys, by name and
            // compute ratios from them in a second pass.
            var page = cmd.AsTable("tcmPage");

            // The outer select lists each count followed by its cost per conversion, in the order
            // SearchwordReportConvert expects. Every cost column uses the same guard: the division
            // runs only when the count is above zero, so zero or null counts are never divided by,
            // and Cost is also passed as CaseWhen's first argument. For example, Cost 120 with
            // Conv 4 gives ConvCost 30. The three unaliased ratios feed ITR, CAR and WSR by
            // position. With Click 40, Dialogue 8 and Guest 4 they are 8 * 100 / 40 = 20, 4 * 100
            // / 8 = 50 and 4 * 100 / 40 = 10.
            var cmdConvert = page
                 .Select(
                page["Device"],
                page["KeywordId"],
                page["IdeaId"],
                page["Searchword"],
                page["Year"],
                page["Month"],
                page["Day"],
                page["Week"],
                page["Conv"],
                page["Cost"].CaseWhen(page["Cost"], // 有转化
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Conv"] > 0 & (page["Cost"].ToRound() / page["Conv"]).To() })
                    .As("ConvCost"),
                page["Dialogue"],
                page["Cost"].CaseWhen(page["Cost"], // 有转化
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Dialogue"] > 0 & (page["Cost"].ToRound() / page["Dialogue"]).To() })
                    .As("DialogueCost"),
                page["Guest"],
                page["Cost"].CaseWhen(page["Cost"], // 有转化
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Guest"] > 0 & (page["Cost"].ToRound() / page["Guest"]).To() })
                    .As("GuestCost"),
                page["Fleave"],
                page["Cost"].CaseWhen(page["Cost"], // 有转化
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Fleave"] > 0 & (page["Cost"].ToRound() / page["Fleave"]).To() })
                    .As("FleaveCost"),
                page["Dialogue"] * Column.ToValue(100) / page["Click"],
                page["Guest"] * Column.ToValue(100) / page["Dialogue"],
                page["Guest"] * Column.ToValue(100) / page["Click"],
                page["DeepConv"],
                 page["Cost"].CaseWhen(page["Cost"], // 有转化
                        new KeyValuePair<Parameter, SqlColumn>[] { page["DeepConv"] > 0 & (page["Cost"].ToRound() / page["DeepConv"]).To() })
                    .As("DeepConvCost"),
                    page["InvalidConv"],
                    page["KfConv1"],
                    page["KfConv2"],
                    page["KfConv3"],
                    page["KfConv4"],
                    page["KfConv5"],
                    page["KfConv6"],
                    
                 page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["KfConv1"] > 0 & (page["Cost"].ToRound() / page["KfConv1"]).To() })
                    .As("KfConv1Cost"),
                    page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["KfConv2"] > 0 & (page["Cost"].ToRound() / page["KfConv2"]).To() })
                    .As("KfConv2Cost"),
                    page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["KfConv3"] > 0 & (page["Cost"].ToRound() / page["KfConv3"]).To() })
                    .As("KfConv3Cost"),
                    page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["KfConv4"] > 0 & (page["Cost"].ToRound() / page["KfConv4"]).To() })
                    .As("KfConv4Cost"),
                    page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["KfConv5"] > 0 & (page["Cost"].ToRound() / page["KfConv5"]).To() })
                    .As("KfConv5Cost"),
                    page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["KfConv6"] > 0 & (page["Cost"].ToRound() / page["KfConv6"]).To() })
                    .As("KfConv6Cost"),

                    // 通过落地页统计的转化
                 page["ClickWx"],
                 page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["ClickWx"] > 0 & (page["Cost"].ToRound() / page["ClickWx"]).To() })
                    .As("ClickWxCost"),
                page["ClickBtnWx"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["ClickBtnWx"] > 0 & (page["Cost"].ToRound() / page["ClickBtnWx"]).To() })
                    .As("ClickBtnWxCost"),
                page["CopyWx"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["CopyWx"] > 0 & (page["Cost"].ToRound() / page["CopyWx"]).To() })
                    .As("CopyWxCost"),
                page["OpenWx"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["OpenWx"] > 0 & (page["Cost"].ToRound() / page["OpenWx"]).To() })
                    .As("OpenWxCost"),

                page["ScanWx"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["ScanWx"] > 0 & (page["Cost"].ToRound() / page["ScanWx"]).To() })
                    .As("ScanWxCost"),
                page["Submit"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Submit"] > 0 & (page["Cost"].ToRound() / page["Submit"]).To() })
                    .As("SubmitCost"),
                page["Phone"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Phone"] > 0 & (page["Cost"].ToRound() / page["Phone"]).To() })
                    .As("PhoneCost"),
                page["Download"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Download"] > 0 & (page["Cost"].ToRound() / page["Download"]).To() })
                    .As("DownloadCost"),
                page["Register"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Register"] > 0 & (page["Cost"].ToRound() / page["Register"]).To() })
                    .As("RegisterCost"),
                page["Login"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Login"] > 0 & (page["Cost"].ToRound() / page["Login"]).To() })
                    .As("LoginCost"),
                page["DialogueZx"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["DialogueZx"] > 0 & (page["Cost"].ToRound() / page["DialogueZx"]).To() })
                    .As("DialogueZxCost"),
                page["Cart"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Cart"] > 0 & (page["Cost"].ToRound() / page["Cart"]).To() })
                    .As("CartCost"),
                page["Order"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Order"] > 0 & (page["Cost"].ToRound() / page["Order"]).To() })
                    .As("OrderCost"),
                page["Payment"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Payment"] > 0 & (page["Cost"].ToRound() / page["Payment"]).To() })
                    .As("PaymentCost"),
                page["Signup"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Signup"] > 0 & (page["Cost"].ToRound() / page["Signup"]).To() })
                    .As("SignupCost"),
                page["Activity"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["Activity"] > 0 & (page["Cost"].ToRound() / page["Activity"]).To() })
                    .As("ActivityCost"),
                page["TConv1"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["TConv1"] > 0 & (page["Cost"].ToRound() / page["TConv1"]).To() })
                    .As("TConv1Cost"),
                page["TConv2"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["TConv2"] > 0 & (page["Cost"].ToRound() / page["TConv2"]).To() })
                    .As("TConv2Cost"),
                page["TConv3"],
                page["Cost"].CaseWhen(page["Cost"],
                        new KeyValuePair<Parameter, SqlColumn>[] { page["TConv3"] > 0 & (page["Cost"].ToRound() / page["TConv3"]).To() })
                    .As("TConv3Cost")
                );

            // Inserts into SearchwordReportConvert by position, so this list must keep the exact
            // order of cmdConvert's columns. In that order each count is immediately followed by
            // its Cost column, and ITR, CAR and WSR sit between FleaveCost and DeepConv. The
            // affected-row count is added to c.
            c += SearchwordReportConvert.InsertSelect(new SqlColumn[] {
                    SearchwordReportConvert.Device,
                    SearchwordReportConvert.KeywordId,
                    SearchwordReportConvert.IdeaId,
                    SearchwordReportConvert.Searchword,
                    SearchwordReportConvert.Year,
                    SearchwordReportConvert.Month,
                    SearchwordReportConvert.Day,
                    SearchwordReportConvert.Week,
                    SearchwordReportConvert.Conv,
                    SearchwordReportConvert.ConvCost,
                    SearchwordReportConvert.Dialogue,
                    SearchwordReportConvert.DialogueCost,
                    SearchwordReportConvert.Guest,
                    SearchwordReportConvert.GuestCost,
                    SearchwordReportConvert.Fleave,
                    SearchwordReportConvert.FleaveCost,
                    SearchwordReportConvert.ITR,
                    SearchwordReportConvert.CAR,
                    SearchwordReportConvert.WSR,
                    SearchwordReportConvert.DeepConv,
                    SearchwordReportConvert.DeepConvCost,
                    SearchwordReportConvert.InvalidConv,
                    SearchwordReportConvert.KfConv1,
                   SearchwordReportConvert.KfConv2,
                    SearchwordReportConvert.KfConv3,
                    SearchwordReportConvert.KfConv4,
                    SearchwordReportConvert.KfConv5,
                    SearchwordReportConvert.KfConv6,
                    SearchwordReportConvert.KfConv1Cost,
                    SearchwordReportConvert.KfConv2Cost,
                    SearchwordReportConvert.KfConv3Cost,
                    SearchwordReportConvert.KfConv4Cost,
                    SearchwordReportConvert.KfConv5Cost,
                    SearchwordReportConvert.KfConv6Cost,
                    SearchwordReportConvert.ClickWx,
                    SearchwordReportConvert.ClickWxCost,
                    SearchwordReportConvert.ClickBtnWx,
                    SearchwordReportConvert.ClickBtnWxCost,
                    SearchwordReportConvert.CopyWx,
                    SearchwordReportConvert.CopyWxCost,
                    SearchwordReportConvert.OpenWx,
                    SearchwordReportConvert.OpenWxCost,
                    SearchwordReportConvert.ScanWx,
                    SearchwordReportConvert.ScanWxCost,
                    SearchwordReportConvert.Submit,
                    SearchwordReportConvert.SubmitCost,
                    SearchwordReportConvert.Phone,
                    SearchwordReportConvert.PhoneCost,
                    SearchwordReportConvert.Download,
                    SearchwordReportConvert.DownloadCost,
                    SearchwordReportConvert.Register,
                    SearchwordReportConvert.RegisterCost,
                    SearchwordReportConvert.Login,
                    SearchwordReportConvert.LoginCost,
                    SearchwordReportConvert.DialogueZx,
                    SearchwordReportConvert.DialogueZxCost,
                    SearchwordReportConvert.Cart,
                    SearchwordReportConvert.CartCost,
                    SearchwordReportConvert.Order,
                    SearchwordReportConvert.OrderCost,
                    SearchwordReportConvert.Payment,
                    SearchwordReportConvert.PaymentCost,
                    SearchwordReportConvert.Signup,
                    SearchwordReportConvert.SignupCost,
                    SearchwordReportConvert.Activity,
                    SearchwordReportConvert.ActivityCost,
                    SearchwordReportConvert.TConv1,
                    SearchwordReportConvert.TConv1Cost,
                    SearchwordReportConvert.TConv2,
                    SearchwordReportConvert.TConv2Cost,
                    SearchwordReportConvert.TConv3,
                    SearchwordReportConvert.TConv3Cost },
                    cmdConvert
                ).ExecuteNonQuery(GetDbIndex(auth));

            // c holds the rows affected by the first, second and fourth inserts. A platform
            // rejected at the start returns 0 without touching the database.
            return c;
        }

    }
}
