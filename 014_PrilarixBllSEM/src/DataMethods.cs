/*
 * Rolls up one account's daily search-plan statistics for a date range inside the report database
 * by running up to three INSERT ... SELECT statements and returning the sum of their affected-row
 * counts. The first statement sums the PlanReport rows for devices 1 and 2 into one row per plan
 * and day with Device 0. For SearchBd it also carries a long block of conversion columns. For
 * SearchSg, when the range ends today, a second statement totals PlanReport into AccountReport. A
 * final statement joins search-word, plan, conversion and landing-page data into
 * PlanReportConvert, and every statement runs against the database chosen by GetDbIndex(auth).
 */
using System;
using System.Collections.Generic;
using System.Linq;

using QuaveNor;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using EPlatform = Prilarix.Common.EPlatform;
using Prilarix.Common;using System.Runtime.CompilerServices;namespace Prilarix.BllSEM{public partial class DataMethods{[MethodImpl(MethodImplOptions.NoInlining)]public int StatisPlan(Auth auth, DateTime startDate, DateTime endDate){if (!ReportManager.IsSearch(auth.Plat)){return 0;}var startDay = DateTimeHelper.GetDay(startDate);var endDay = DateTimeHelper.GetDay(endDate);List<SqlColumn> viewColumns = new List<SqlColumn>();viewColumns.Add(((Value)0).ToValue());
            // viewColumns is the SELECT list and tableColumns is the INSERT target list, matched
            // by position. The constant 0 added first lines up with Device in tableColumns, so
            // every rolled-up row is written with Device 0.
            viewColumns.Add(ReportTables.PlanReport.PlanId);
            viewColumns.Add(ReportTables.PlanReport.Year);
            viewColumns.Add(ReportTables.PlanReport.Month);
            viewColumns.Add(ReportTables.PlanReport.Day);
            viewColumns.Add(ReportTables.PlanReport.Week);
            // Display, Click and Cost are summed over each group, which is every device row for
            // one plan on one day within the filtered devices.
            viewColumns.Add(ReportTables.PlanReport.Display.SUM());
            viewColumns.Add(ReportTables.PlanReport.Click.SUM());
            viewColumns.Add(ReportTables.PlanReport.Cost.SUM());
            // CPC is total cost over total clicks, rounded through ToRound; for example, a cost of
            // 50 over 20 clicks gives 2.5.
            viewColumns.Add((ReportTables.PlanReport.Cost.SUM().ToRound() / ReportTables.PlanReport.Click.SUM()).To());
            // CTR is a percentage: clicks times 100 over impressions, so 20 clicks on 400 displays
            // gives 5.
            viewColumns.Add((ReportTables.PlanReport.Click.SUM().ToRound() * ((Value)100).ToValue() / ReportTables.PlanReport.Display.SUM()).To());
            // CPM is cost per thousand displays: a cost of 50 over 400 displays times 1000 gives
            // 125.
            viewColumns.Add((ReportTables.PlanReport.Cost.SUM().ToRound() / ReportTables.PlanReport.Display.SUM() * ((Value)1000).ToValue()).To());
            

            // Target columns for the insert. Their count and order must stay in step with
            // viewColumns, because InsertSelect pairs them by position; one column added to only
            // one list shifts every later value into the wrong column.
            List<SqlColumn> tableColumns = new List<SqlColumn>();
            // Receives the constant 0 from the first view column, not a real device value.
            tableColumns.Add(ReportTables.PlanReport.Device);
            tableColumns.Add(ReportTables.PlanReport.PlanId);
            tableColumns.Add(ReportTables.PlanReport.Year);
            tableColumns.Add(ReportTables.PlanReport.Month);
            tableColumns.Add(ReportTables.PlanReport.Day);
            tableColumns.Add(ReportTables.PlanReport.Week);
            tableColumns.Add(ReportTables.PlanReport.Display);
            tableColumns.Add(ReportTables.PlanReport.Click);
            tableColumns.Add(ReportTables.PlanReport.Cost);
            // CPC, CTR and CPM are filled from the three ratio expressions computed above, in that
            // same order.
            tableColumns.Add(ReportTables.PlanReport.CPC);
            tableColumns.Add(ReportTables.PlanReport.CTR);
            tableColumns.Add(ReportTables.PlanReport.CPM);
            // Only SearchBd appends the conversion and consultation columns. They go onto the end
            // of both lists, so the shared first twelve positions keep their pairing.
            if((EPlatform)auth.Plat == EPlatform.SearchBd)
            {
                // Each conversion-detail counter is summed per plan and day like the base metrics,
                // in an order that the tableColumns range below repeats exactly.
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail1.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail19.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail17.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail18.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail43.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail51.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail5.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail16.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail3.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail2.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail30.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail35.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail32.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail7.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail10.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail20.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail6.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail50.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail41.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail42.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail8.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail31.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail33.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail12.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail34.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail36.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail40.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail15.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail9.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail14.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail27.SUM());
                // The landing-page and app variants with suffix 99 sit in the middle of the
                // sequence, and their place must match the target list.
                viewColumns.Add(ReportTables.PlanReport.OcpcLandingPageConversionsDetail99.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail4.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail25.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail26.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail52.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail28.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail49.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcAppConversionsDetail99.SUM());
                // The Bz and Zx counters are summed the same way and kept in the same relative
                // order in both lists.
                viewColumns.Add(ReportTables.PlanReport.BzTelClicks.SUM());
                viewColumns.Add(ReportTables.PlanReport.BzMsgClicks.SUM());
                viewColumns.Add(ReportTables.PlanReport.BzFormSubmits.SUM());
                viewColumns.Add(ReportTables.PlanReport.BzValidConsultNum.SUM());
                viewColumns.Add(ReportTables.PlanReport.BzHighqualityNum.SUM());
                viewColumns.Add(ReportTables.PlanReport.ZxServiceOnlineNum.SUM());
                viewColumns.Add(ReportTables.PlanReport.ZxValidConsultNum.SUM());
                viewColumns.Add(ReportTables.PlanReport.ZxHighqualityNum.SUM());
                viewColumns.Add(ReportTables.PlanReport.ZxPhoneNum.SUM());
                viewColumns.Add(ReportTables.PlanReport.ZxSiteClicks.SUM());
                viewColumns.Add(ReportTables.PlanReport.ZxArticleClicks.SUM());
                // These detail counters come after the Zx block in both lists; a new counter must
                // be added at the same spot in each.
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail57.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail61.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail67.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail68.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail78.SUM());
                viewColumns.Add(ReportTables.PlanReport.OcpcConversionsDetail46.SUM());
                // The last three view columns are cost per conversion for details 19, 17 and 3.
                // For example, a cost of 300 with 4 conversions for detail 19 gives 75, written to
                // OcpcConversionsDetail19Cost.
                viewColumns.Add((ReportTables.PlanReport.Cost.SUM().ToRound() / ReportTables.PlanReport.OcpcConversionsDetail19.SUM()).To());
                viewColumns.Add((ReportTables.PlanReport.Cost.SUM().ToRound() / ReportTables.PlanReport.OcpcConversionsDetail17.SUM()).To());
                viewColumns.Add((ReportTables.PlanReport.Cost.SUM().ToRound() / ReportTables.PlanReport.OcpcConversionsDetail3.SUM()).To());
                // This list repeats the view order entry for entry, ending with the three Cost
                // columns that receive the cost-over-detail ratios appended last to viewColumns.
                tableColumns.AddRange(new SqlColumn[]{ReportTables.PlanReport.OcpcConversionsDetail1,ReportTables.PlanReport.OcpcConversionsDetail19,ReportTables.PlanReport.OcpcConversionsDetail17,ReportTables.PlanReport.OcpcConversionsDetail18,ReportTables.PlanReport.OcpcConversionsDetail43,ReportTables.PlanReport.OcpcConversionsDetail51,ReportTables.PlanReport.OcpcConversionsDetail5,ReportTables.PlanReport.OcpcConversionsDetail16,ReportTables.PlanReport.OcpcConversionsDetail3,ReportTables.PlanReport.OcpcConversionsDetail2,ReportTables.PlanReport.OcpcConversionsDetail30,ReportTables.PlanReport.OcpcConversionsDetail35,ReportTables.PlanReport.OcpcConversionsDetail32,ReportTables.PlanReport.OcpcConversionsDetail7,ReportTables.PlanReport.OcpcConversionsDetail10,ReportTables.PlanReport.OcpcConversionsDetail20,ReportTables.PlanReport.OcpcConversionsDetail6,ReportTables.PlanReport.OcpcConversionsDetail50,ReportTables.PlanReport.OcpcConversionsDetail41,ReportTables.PlanReport.OcpcConversionsDetail42,ReportTables.PlanReport.OcpcConversionsDetail8,ReportTables.PlanReport.OcpcConversionsDetail31,ReportTables.PlanReport.OcpcConversionsDetail33,ReportTables.PlanReport.OcpcConversionsDetail12,ReportTables.PlanReport.OcpcConversionsDetail34,ReportTables.PlanReport.OcpcConversionsDetail36,ReportTables.PlanReport.OcpcConversionsDetail40,ReportTables.PlanReport.OcpcConversionsDetail15,ReportTables.PlanReport.OcpcConversionsDetail9,ReportTables.PlanReport.OcpcConversionsDetail14,ReportTables.PlanReport.OcpcConversionsDetail27,ReportTables.PlanReport.OcpcLandingPageConversionsDetail99,ReportTables.PlanReport.OcpcConversionsDetail4,ReportTables.PlanReport.OcpcConversionsDetail25,ReportTables.PlanReport.OcpcConversionsDetail26,ReportTables.PlanReport.OcpcConversionsDetail52,ReportTables.PlanReport.OcpcConversionsDetail28,ReportTables.PlanReport.OcpcConversionsDetail49,ReportTables.PlanReport.OcpcAppConversionsDetail99,ReportTables.PlanReport.BzTelClicks,ReportTables.PlanReport.BzMsgClicks,ReportTables.PlanReport.BzFormSubmits,ReportTables.PlanReport.BzValidConsultNum,ReportTables.PlanReport.BzHighqualityNum,ReportTables.PlanReport.ZxServiceOnlineNum,ReportTables.PlanReport.ZxValidConsultNum,ReportTables.PlanReport.ZxHighqualityNum,ReportTables.PlanReport.ZxPhoneNum,ReportTables.PlanReport.ZxSiteClicks,ReportTables.PlanReport.ZxArticleClicks,ReportTables.PlanReport.OcpcConversionsDetail57,ReportTables.PlanReport.OcpcConversionsDetail61,ReportTables.PlanReport.OcpcConversionsDetail67,ReportTables.PlanReport.OcpcConversionsDetail68,ReportTables.PlanReport.OcpcConversionsDetail78,ReportTables.PlanReport.OcpcConversionsDetail46,ReportTables.PlanReport.OcpcConversionsDetail19Cost,ReportTables.PlanReport.OcpcConversionsDetail17Cost,ReportTables.PlanReport.OcpcConversionsDetail3Cost});
            }
            // The source and target are both PlanReport, so the roll-up reads the device rows and
            // writes the Device 0 rows back into the same table.
            var table = ReportTables.PlanReport.Select(viewColumns.ToArray());
            // The range is inclusive on both ends in day keys from DateTimeHelper.GetDay. The
            // device array limits the source to device values 1 and 2, which keeps earlier Device
            // 0 rows out of the sums.
            table.WhereBuilder = ReportTables.PlanReport.Day >= startDay & ReportTables.PlanReport.Day <= endDay & ReportTables.PlanReport.Device == new Value[] { 1, 2 };
            // Device is not in the grouping, so the two device rows for a plan and day merge into
            // a single output row.
            table.Group = new GroupBy(ReportTables.PlanReport.Day, ReportTables.PlanReport.PlanId, ReportTables.PlanReport.Year, ReportTables.PlanReport.Month, ReportTables.PlanReport.Week);
            // The affected-row count from this insert starts the running total that the method
            // returns.
            var result = ReportTables.PlanReport.InsertSelect(tableColumns.ToArray(), table).ExecuteNonQuery(GetDbIndex(auth));
            // The account roll-up runs only when the first insert gave a non-negative count and
            // the platform is SearchSg.
            if (result >= 0 && (EPlatform)auth.Plat == EPlatform.SearchSg)
            {
                // Compares endDate against the local system date, so the account roll-up happens
                // only when the range ends on the current day.
                if (endDate.Date == DateTime.Now.Date)
                {
                    // The platform and account id are inlined as constant select values for
                    // AccountReport's PlatId and AccountId. The ratios repeat the CPC, CTR and CPM
                    // formulas above.
                    table = ReportTables.PlanReport.Select(((Value)(int)auth.Plat).ToValue(), ((Value)auth.AccountId).ToValue(), ReportTables.PlanReport.Device, ReportTables.PlanReport.Year, ReportTables.PlanReport.Month, ReportTables.PlanReport.Day, ReportTables.PlanReport.Week, ReportTables.PlanReport.Display.SUM(), ReportTables.PlanReport.Click.SUM(), ReportTables.PlanReport.Cost.SUM(), (ReportTables.PlanReport.Cost.SUM().ToRound() / ReportTables.PlanReport.Click.SUM()).To(), (ReportTables.PlanReport.Click.SUM().ToRound() * ((Value)100).ToValue() / ReportTables.PlanReport.Display.SUM()).To(), (ReportTables.PlanReport.Cost.SUM().ToRound() / ReportTables.PlanReport.Display.SUM() * ((Value)1000).ToValue()).To());
                    // This filter has no device condition, so the Device 0 rows written by the
                    // first insert are read here along with devices 1 and 2.
                    table.WhereBuilder = ReportTables.PlanReport.Day >= startDay & ReportTables.PlanReport.Day <= endDay;
                    // Grouping by Device keeps one AccountReport row per device and day, including
                    // a Device 0 row built from the roll-up rows.
                    table.Group = new GroupBy(ReportTables.PlanReport.Day, ReportTables.PlanReport.Device, ReportTables.PlanReport.Year, ReportTables.PlanReport.Month, ReportTables.PlanReport.Week);
                    // The target columns match the thirteen select values by position, and the
                    // count of inserted rows is added to result.
                    result += ReportTables.AccountReport.InsertSelect(new SqlColumn[] { ReportTables.AccountReport.PlatId, ReportTables.AccountReport.AccountId,ReportTables.AccountReport.Device,ReportTables.AccountReport.Year,ReportTables.AccountReport.Month,ReportTables.AccountReport.Day,ReportTables.AccountReport.Week,ReportTables.AccountReport.Display,ReportTables.AccountReport.Click,ReportTables.AccountReport.Cost,ReportTables.AccountReport.CPC,ReportTables.AccountReport.CTR,ReportTables.AccountReport.CPM }, table).ExecuteNonQuery(GetDbIndex(auth));
                }
            }

            #region 转化报表
            // Builds the inner conversion query from SearchwordList. Each conversion, custom and
            // landing-page counter is summed and given an alias, so the outer query can refer to
            // it by name. PlanReport Cost and Click are selected as plain columns for the ratios
            // computed outside.
            var st = ReportTables.SearchwordList.Select(ReportTables.SearchwordList.Device.As("Device"), ReportTables.SearchwordList.PlanId.As("PlanId"), ReportTables.PlanReport.Year.As("Year"), ReportTables.PlanReport.Month.As("Month"), ReportTables.PlanReport.Day.As("Day"), ReportTables.PlanReport.Week.As("Week"),
                ReportTables.ConvertReport.Conv.SUM().As("Conv"), ReportTables.ConvertCustomReport.Dialogue.SUM().As("Dialogue"), ReportTables.ConvertCustomReport.Guest.SUM().As("Guest"), ReportTables.ConvertCustomReport.Fleave.SUM().As("Fleave"), ReportTables.ConvertCustomReport.DeepConv.SUM().As("DeepConv"), ReportTables.ConvertCustomReport.InvalidConv.SUM().As("InvalidConv"), ReportTables.ConvertCustomReport.KfConv1.SUM().As("KfConv1"), ReportTables.ConvertCustomReport.KfConv2.SUM().As("KfConv2"), ReportTables.ConvertCustomReport.KfConv3.SUM().As("KfConv3"), ReportTables.ConvertCustomReport.KfConv4.SUM().As("KfConv4"), ReportTables.ConvertCustomReport.KfConv5.SUM().As("KfConv5"), ReportTables.ConvertCustomReport.KfConv6.SUM().As("KfConv6"),
                ReportTables.LandingPageReport.ClickWx.SUM().As("ClickWx"), ReportTables.LandingPageReport.ClickBtnWx.SUM().As("ClickBtnWx"), ReportTables.LandingPageReport.CopyWx.SUM().As("CopyWx"), ReportTables.LandingPageReport.OpenWx.SUM().As("OpenWx"), ReportTables.LandingPageReport.ScanWx.SUM().As("ScanWx"), ReportTables.LandingPageReport.Submit.SUM().As("Submit"), ReportTables.LandingPageReport.Phone.SUM().As("Phone"), ReportTables.LandingPageReport.Download.SUM().As("Download"), ReportTables.LandingPageReport.Register.SUM().As("Register"), ReportTables.LandingPageReport.Login.SUM().As("Login"), ReportTables.LandingPageReport.DialogueZx.SUM().As("DialogueZx"), ReportTables.LandingPageReport.Cart.SUM().As("Cart"), ReportTables.LandingPageReport.Order.SUM().As("Order"), ReportTables.LandingPageReport.Payment.SUM().As("Payment"), ReportTables.LandingPageReport.Signup.SUM().As("Signup"), ReportTables.LandingPageReport.Activity.SUM().As("Activity"), ReportTables.LandingPageReport.TConv1.SUM().As("TConv1"), ReportTables.LandingPageReport.TConv2.SUM().As("TConv2"), ReportTables.LandingPageReport.TConv3.SUM().As("TConv3"), ReportTables.PlanReport.Cost.As("Cost"), ReportTables.PlanReport.Click.As("Click"));
            // The day filter is on SearchwordList, the driving table; joined rows follow from the
            // join keys below.
            st.WhereBuilder = ReportTables.SearchwordList.Day >= startDay & ReportTables.SearchwordList.Day <= endDay;
            // Groups by PlanReport's device, plan and date columns, which the inner join ties to
            // the SearchwordList values.
            st.Group = new GroupBy(ReportTables.PlanReport.Device, ReportTables.PlanReport.PlanId, ReportTables.PlanReport.Day, ReportTables.PlanReport.Year, ReportTables.PlanReport.Month, ReportTables.PlanReport.Week);
            // The inner join keeps only search-word rows with a PlanReport row on the same device,
            // day and plan, so unmatched search-word rows are dropped.
            st.InnerJoin(ReportTables.SearchwordList, ReportTables.PlanReport, new ColumnPair(ReportTables.SearchwordList.Device, ReportTables.PlanReport.Device), new ColumnPair(ReportTables.SearchwordList.Day, ReportTables.PlanReport.Day), new ColumnPair(ReportTables.SearchwordList.PlanId, ReportTables.PlanReport.PlanId));
            // Left joins keep each search-word row even without conversion data. Their key pairs
            // come from the accountColumnPairs, convertCustomReportColumns and
            // landingPageColumnPairs members of this class.
            st.LeftJoin(ReportTables.SearchwordList, ReportTables.ConvertReport, accountColumnPairs);
            st.LeftJoin(ReportTables.SearchwordList, ReportTables.ConvertCustomReport, convertCustomReportColumns);
            st.LeftJoin(ReportTables.SearchwordList, ReportTables.LandingPageReport, landingPageColumnPairs);
            // Wraps the grouped query as a derived table aliased ConvertReport, so the outer
            // select can read the aliased columns through the indexer.
            var _st = st.AsTable("ConvertReport");
            // For each counter, a cost column is built with CaseWhen from Cost and a pair made of
            // a Count > 0 test and Cost / Count. With a Cost of 300 and a Conv of 4, ConvCost is
            // 75. The three unnamed ratios are Dialogue*100/Click, Guest*100/Dialogue and
            // Guest*100/Click: a Dialogue of 8, a Guest of 2 and a Click of 200 give 4, 25 and 1.
            var command=_st.Select(_st["Device"],_st["PlanId"],_st["Year"],_st["Month"],_st["Day"],_st["Week"],_st["Conv"],_st["Cost"].CaseWhen(_st["Cost"],_st["Conv"]>0 & (_st["Cost"].ToRound() / _st["Conv"]).To()).As("ConvCost"),_st["Dialogue"],_st["Cost"].CaseWhen(_st["Cost"],_st["Dialogue"]>0 & (_st["Cost"].ToRound() / _st["Dialogue"]).To()).As("DialogueCost"),_st["Guest"],_st["Cost"].CaseWhen(_st["Cost"],_st["Guest"]>0 & (_st["Cost"].ToRound() / _st["Guest"]).To()).As("GuestCost"),_st["Fleave"],_st["Cost"].CaseWhen(_st["Cost"],_st["Fleave"]>0 & (_st["Cost"].ToRound() / _st["Fleave"]).To()).As("FleaveCost"),_st["Dialogue"] *((Value)100).ToValue() / _st["Click"],_st["Guest"] *((Value)100).ToValue() / _st["Dialogue"],_st["Guest"] *((Value)100).ToValue() / _st["Click"],_st["DeepConv"],_st["Cost"].CaseWhen(_st["Cost"],_st["DeepConv"]>0 & (_st["Cost"].ToRound() / _st["DeepConv"]).To()).As("DeepConvCost"),_st["InvalidConv"],_st["KfConv1"],_st["KfConv2"],_st["KfConv3"],_st["KfConv4"],_st["KfConv5"],_st["KfConv6"],_st["Cost"].CaseWhen(_st["Cost"],_st["KfConv1"]>0 & (_st["Cost"].ToRound() / _st["KfConv1"]).To()).As("KfConv1Cost"),_st["Cost"].CaseWhen(_st["Cost"],_st["KfConv2"]>0 & (_st["Cost"].ToRound() / _st["KfConv2"]).To()).As("KfConv2Cost"),_st["Cost"].CaseWhen(_st["Cost"],_st["KfConv3"]>0 & (_st["Cost"].ToRound() / _st["KfConv3"]).To()).As("KfConv3Cost"),_st["Cost"].CaseWhen(_st["Cost"],_st["KfConv4"]>0 & (_st["Cost"].ToRound() / _st["KfConv4"]).To()).As("KfConv4Cost"),_st["Cost"].CaseWhen(_st["Cost"],_st["KfConv5"]>0 & (_st["Cost"].ToRound() / _st["KfConv5"]).To()).As("KfConv5Cost"),_st["Cost"].CaseWhen(_st["Cost"],_st["KfConv6"]>0 & (_st["Cost"].ToRound() / _st["KfConv6"]).To()).As("KfConv6Cost"),_st["ClickWx"],_st["Cost"].CaseWhen(_st["Cost"],_st["ClickWx"]>0 & (_st["Cost"].ToRound() / _st["ClickWx"]).To()).As("ClickWxCost"),_st["ClickBtnWx"],_st["Cost"].CaseWhen(_st["Cost"],_st["ClickBtnWx"]>0 & (_st["Cost"].ToRound() / _st["ClickBtnWx"]).To()).As("ClickBtnWxCost"),_st["CopyWx"],_st["Cost"].CaseWhen(_st["Cost"],_st["CopyWx"]>0 & (_st["Cost"].ToRound() / _st["CopyWx"]).To()).As("CopyWxCost"),_st["OpenWx"],_st["Cost"].CaseWhen(_st["Cost"],_st["OpenWx"]>0 & (_st["Cost"].ToRound() / _st["OpenWx"]).To()).As("OpenWxCost"),_st["ScanWx"],_st["Cost"].CaseWhen(_st["Cost"],_st["ScanWx"]>0 & (_st["Cost"].ToRound() / _st["ScanWx"]).To()).As("ScanWxCost"),_st["Submit"],_st["Cost"].CaseWhen(_st["Cost"],_st["Submit"]>0 & (_st["Cost"].ToRound() / _st["Submit"]).To()).As("SubmitCost"),_st["Phone"],_st["Cost"].CaseWhen(_st["Cost"],_st["Phone"]>0 & (_st["Cost"].ToRound() / _st["Phone"]).To()).As("PhoneCost"),_st["Download"],_st["Cost"].CaseWhen(_st["Cost"],_st["Download"]>0 & (_st["Cost"].ToRound() / _st["Download"]).To()).As("DownloadCost"),_st["Register"],_st["Cost"].CaseWhen(_st["Cost"],_st["Register"]>0 & (_st["Cost"].ToRound() / _st["Register"]).To()).As("RegisterCost"),_st["Login"],_st["Cost"].CaseWhen(_st["Cost"],_st["Login"]>0 & (_st["Cost"].ToRound() / _st["Login"]).To()).As("LoginCost"),_st["DialogueZx"],_st["Cost"].CaseWhen(_st["Cost"],_st["DialogueZx"]>0 & (_st["Cost"].ToRound() / _st["DialogueZx"]).To()).As("DialogueZxCost"),_st["Cart"],_st["Cost"].CaseWhen(_st["Cost"],_st["Cart"]>0 & (_st["Cost"].ToRound() / _st["Cart"]).To()).As("CartCost"),_st["Order"],_st["Cost"].CaseWhen(_st["Cost"],_st["Order"]>0 & (_st["Cost"].ToRound() / _st["Order"]).To()).As("OrderCost"),_st["Payment"],_st["Cost"].CaseWhen(_st["Cost"],_st["Payment"]>0 & (_st["Cost"].ToRound() / _st["Payment"]).To()).As("PaymentCost"),_st["Signup"],_st["Cost"].CaseWhen(_st["Cost"],_st["Signup"]>0 & (_st["Cost"].ToRound() / _st["Signup"]).To()).As("SignupCost"),_st["Activity"],_st["Cost"].CaseWhen(_st["Cost"],_st["Activity"]>0 & (_st["Cost"].ToRound() / _st["Activity"]).To()).As("ActivityCost"),_st["TConv1"],_st["Cost"].CaseWhen(_st["Cost"],_st["TConv1"]>0 & (_st["Cost"].ToRound() / _st["TConv1"]).To()).As("TConv1Cost"),_st["TConv2"],_st["Cost"].CaseWhen(_st["Cost"],_st["TConv2"]>0 & (_st["Cost"].ToRound() / _st["TConv2"]).To()).As("TConv2Cost"),_st["TConv3"],_st["Cost"].CaseWhen(_st["Cost"],_st["TConv3"]>0 & (_st["Cost"].ToRound() / _st["TConv3"]).To()).As("TConv3Cost"));
            // Columns are paired by position with the outer select, so the three unnamed ratios
            // land in ITR, CAR and WSR in that order. Any new counter needs both its value and its
            // cost column added at matching positions here and in the select.
            result += ReportTables.PlanReportConvert.InsertSelect(new SqlColumn[]{ReportTables.PlanReportConvert.Device,ReportTables.PlanReportConvert.PlanId,ReportTables.PlanReportConvert.Year,ReportTables.PlanReportConvert.Month,ReportTables.PlanReportConvert.Day,ReportTables.PlanReportConvert.Week,ReportTables.PlanReportConvert.Conv,ReportTables.PlanReportConvert.ConvCost,ReportTables.PlanReportConvert.Dialogue,ReportTables.PlanReportConvert.DialogueCost,ReportTables.PlanReportConvert.Guest,ReportTables.PlanReportConvert.GuestCost,ReportTables.PlanReportConvert.Fleave,ReportTables.PlanReportConvert.FleaveCost,ReportTables.PlanReportConvert.ITR,ReportTables.PlanReportConvert.CAR,ReportTables.PlanReportConvert.WSR,ReportTables.PlanReportConvert.DeepConv,ReportTables.PlanReportConvert.DeepConvCost,ReportTables.PlanReportConvert.InvalidConv,ReportTables.PlanReportConvert.KfConv1,ReportTables.PlanReportConvert.KfConv2,ReportTables.PlanReportConvert.KfConv3,ReportTables.PlanReportConvert.KfConv4,ReportTables.PlanReportConvert.KfConv5,ReportTables.PlanReportConvert.KfConv6,ReportTables.PlanReportConvert.KfConv1Cost,ReportTables.PlanReportConvert.KfConv2Cost,ReportTables.PlanReportConvert.KfConv3Cost,ReportTables.PlanReportConvert.KfConv4Cost,ReportTables.PlanReportConvert.KfConv5Cost,ReportTables.PlanReportConvert.KfConv6Cost,ReportTables.PlanReportConvert.ClickWx,ReportTables.PlanReportConvert.ClickWxCost,ReportTables.PlanReportConvert.ClickBtnWx,ReportTables.PlanReportConvert.ClickBtnWxCost,ReportTables.PlanReportConvert.CopyWx,ReportTables.PlanReportConvert.CopyWxCost,ReportTables.PlanReportConvert.OpenWx,ReportTables.PlanReportConvert.OpenWxCost,ReportTables.PlanReportConvert.ScanWx,ReportTables.PlanReportConvert.ScanWxCost,ReportTables.PlanReportConvert.Submit,ReportTables.PlanReportConvert.SubmitCost,ReportTables.PlanReportConvert.Phone,ReportTables.PlanReportConvert.PhoneCost,ReportTables.PlanReportConvert.Download,ReportTables.PlanReportConvert.DownloadCost,ReportTables.PlanReportConvert.Register,ReportTables.PlanReportConvert.RegisterCost,ReportTables.PlanReportConvert.Login,ReportTables.PlanReportConvert.LoginCost,ReportTables.PlanReportConvert.DialogueZx,ReportTables.PlanReportConvert.DialogueZxCost,ReportTables.PlanReportConvert.Cart,ReportTables.PlanReportConvert.CartCost,ReportTables.PlanReportConvert.Order,ReportTables.PlanReportConvert.OrderCost,ReportTables.PlanReportConvert.Payment,ReportTables.PlanReportConvert.PaymentCost,ReportTables.PlanReportConvert.Signup,ReportTables.PlanReportConvert.SignupCost,ReportTables.PlanReportConvert.Activity,ReportTables.PlanReportConvert.ActivityCost,ReportTables.PlanReportConvert.TConv1,ReportTables.PlanReportConvert.TConv1Cost,ReportTables.PlanReportConvert.TConv2,ReportTables.PlanReportConvert.TConv2Cost,ReportTables.PlanReportConvert.TConv3,ReportTables.PlanReportConvert.TConv3Cost},command).ExecuteNonQuery(GetDbIndex(auth));
            #endregion

            // Returns the summed affected-row counts of the inserts that ran: two or three,
            // depending on the SearchSg and today's-date checks.
            return result;
        }
}}
