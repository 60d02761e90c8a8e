/*
 * Rolls up one account's daily search-report data over a day range and writes the results back as
 * summary rows. StatisAccount first runs an INSERT…SELECT on AccountReport: it sums device 1 and 2
 * rows per day into rows whose Device is 0, adding cost and click ratios, plus conversion columns
 * for Baidu. It then joins SearchwordList with AccountReport and three conversion tables, wraps
 * that in a derived table, and inserts counts and cost-per values into AccountReportConvert. A
 * last raw SQL update fills Cpa on report_convert. The three statements must run in this order,
 * and their affected-row counts are added up and returned.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.SEM;
using QuaveNor;
using System;
using System.Collections.Generic;
using System.Linq;
using EPlatform = Prilarix.Common.EPlatform;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// 账号报告，转化报告，搜索词报告
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int StatisAccount(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Platforms that ReportManager.IsSearch rejects return 0 at once, so no statement runs
            // against the database for them.
            if (!ReportManager.IsSearch(auth.Plat))
                return 0;
            // The dates become integer day keys, which are compared directly with the Day columns
            // in both WHERE clauses, so both ends of the range are inclusive.
            int startDay = DateTimeHelper.GetDay(startDate);
            // Whether a range with endDay before startDay is allowed is not checked here; such a
            // range simply matches no rows and inserts nothing.
            int endDay = DateTimeHelper.GetDay(endDate);
            // SELECT list for the account roll-up, which maps to insert by position, so entry n
            // here fills column n there. The literal 0 lands in Device, PlatId and AccountId come
            // from auth as constants, and the last three entries compute CPC, CTR and CPM. For
            // example, Cost 50, Click 20 and Display 1000 give CPC 50/20 = 2.5, CTR 20*100/1000 =
            // 2 and CPM 50/1000*1000 = 50.
            List<SqlColumn> list = new List<SqlColumn>() { Column.ToValue(0)
                                            , Column.ToValue((int)auth.Plat)
                                            , Column.ToValue(auth.AccountId)
                                            , ReportTables.AccountReport.Year, ReportTables.AccountReport.Month, ReportTables.AccountReport.Day, ReportTables.AccountReport.Week
                                            , ReportTables.AccountReport.Display.SUM()
                                            , ReportTables.AccountReport.Click.SUM()
                                            , ReportTables.AccountReport.Cost.SUM()
                                            , Column.To(Column.ToRound(ReportTables.AccountReport.Cost.SUM()) / ReportTables.AccountReport.Click.SUM())
                                            , Column.To(Column.ToRound(ReportTables.AccountReport.Click.SUM()) * Column.ToValue(100) / ReportTables.AccountReport.Display.SUM())
                                            , Column.To(Column.ToRound(ReportTables.AccountReport.Cost.SUM()) / ReportTables.AccountReport.Display.SUM() * Column.ToValue(1000))
                                            };
            // Target columns for the first INSERT…SELECT, in the same order as list. Adding,
            // removing or reordering a column here without the same change in list shifts every
            // later value into the wrong column.
            List<SqlColumn> insert = new List<SqlColumn>() { ReportTables.AccountReport.Device
                                            , ReportTables.AccountReport.PlatId
                                            , ReportTables.AccountReport.AccountId
                                            , ReportTables.AccountReport.Year, ReportTables.AccountReport.Month, ReportTables.AccountReport.Day, ReportTables.AccountReport.Week
                                            , ReportTables.AccountReport.Display, ReportTables.AccountReport.Click, ReportTables.AccountReport.Cost
                                            , ReportTables.AccountReport.CPC, ReportTables.AccountReport.CTR, ReportTables.AccountReport.CPM
                                            };
            // Only Baidu accounts get the conversion and consult columns. They are appended to
            // list and insert in one branch, so the two lists grow by the same entries and stay
            // aligned.
            if ((EPlatform)auth.Plat == EPlatform.Baidu)
            {
                // Each extra conversion or consult counter is summed across the day's device rows.
                // The last three entries divide the rounded total cost by the sums of Detail19,
                // Detail17 and Detail3, and they pair with Detail19Cost, Detail17Cost and
                // Detail3Cost at the end of the insert list. For example, Cost 300 and a Detail19
                // sum of 6 give 50.
                list.AddRange(new SqlColumn[] { ReportTables.AccountReport.OcpcConversionsDetail1.SUM(), ReportTables.AccountReport.OcpcConversionsDetail19.SUM(), ReportTables.AccountReport.OcpcConversionsDetail17.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail18.SUM(), ReportTables.AccountReport.OcpcConversionsDetail43.SUM(), ReportTables.AccountReport.OcpcConversionsDetail51.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail5.SUM(), ReportTables.AccountReport.OcpcConversionsDetail16.SUM(), ReportTables.AccountReport.OcpcConversionsDetail3.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail2.SUM(), ReportTables.AccountReport.OcpcConversionsDetail30.SUM(), ReportTables.AccountReport.OcpcConversionsDetail35.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail32.SUM(), ReportTables.AccountReport.OcpcConversionsDetail7.SUM(), ReportTables.AccountReport.OcpcConversionsDetail10.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail20.SUM(), ReportTables.AccountReport.OcpcConversionsDetail6.SUM(), ReportTables.AccountReport.OcpcConversionsDetail50.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail41.SUM(), ReportTables.AccountReport.OcpcConversionsDetail42.SUM(), ReportTables.AccountReport.OcpcConversionsDetail8.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail31.SUM(), ReportTables.AccountReport.OcpcConversionsDetail33.SUM(), ReportTables.AccountReport.OcpcConversionsDetail12.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail34.SUM(), ReportTables.AccountReport.OcpcConversionsDetail36.SUM(), ReportTables.AccountReport.OcpcConversionsDetail40.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail15.SUM(), ReportTables.AccountReport.OcpcConversionsDetail9.SUM(), ReportTables.AccountReport.OcpcConversionsDetail14.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail27.SUM(), ReportTables.AccountReport.OcpcLandingPageConversionsDetail99.SUM(), ReportTables.AccountReport.OcpcConversionsDetail4.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail25.SUM(), ReportTables.AccountReport.OcpcConversionsDetail26.SUM(), ReportTables.AccountReport.OcpcConversionsDetail52.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail28.SUM(), ReportTables.AccountReport.OcpcConversionsDetail49.SUM(), ReportTables.AccountReport.OcpcAppConversionsDetail99.SUM()
                                            , ReportTables.AccountReport.BzTelClicks.SUM(), ReportTables.AccountReport.BzMsgClicks.SUM(), ReportTables.AccountReport.BzFormSubmits.SUM()
                                            , ReportTables.AccountReport.BzValidConsultNum.SUM(), ReportTables.AccountReport.BzHighqualityNum.SUM(), ReportTables.AccountReport.ZxServiceOnlineNum.SUM()
                                            , ReportTables.AccountReport.ZxValidConsultNum.SUM(), ReportTables.AccountReport.ZxHighqualityNum.SUM(), ReportTables.AccountReport.ZxPhoneNum.SUM()
                                            , ReportTables.AccountReport.ZxSiteClicks.SUM(), ReportTables.AccountReport.ZxArticleClicks.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail57.SUM(), ReportTables.AccountReport.OcpcConversionsDetail61.SUM(), ReportTables.AccountReport.OcpcConversionsDetail67.SUM()
                                            , ReportTables.AccountReport.OcpcConversionsDetail68.SUM(), ReportTables.AccountReport.OcpcConversionsDetail78.SUM(), ReportTables.AccountReport.OcpcConversionsDetail46.SUM()
                                            , Column.To(Column.ToRound(ReportTables.AccountReport.Cost.SUM()) / ReportTables.AccountReport.OcpcConversionsDetail19.SUM())
                                            , Column.To(Column.ToRound(ReportTables.AccountReport.Cost.SUM()) / ReportTables.AccountReport.OcpcConversionsDetail17.SUM())
                                            , Column.To(Column.ToRound(ReportTables.AccountReport.Cost.SUM()) / ReportTables.AccountReport.OcpcConversionsDetail3.SUM())
                                            });
                // Column order here must mirror the SUM entries added to list just above, one for
                // one, including the position of OcpcLandingPageConversionsDetail99 and
                // OcpcAppConversionsDetail99 among the detail columns.
                insert.AddRange(new SqlColumn[] { ReportTables.AccountReport.OcpcConversionsDetail1, ReportTables.AccountReport.OcpcConversionsDetail19, ReportTables.AccountReport.OcpcConversionsDetail17
                                            , ReportTables.AccountReport.OcpcConversionsDetail18, ReportTables.AccountReport.OcpcConversionsDetail43, ReportTables.AccountReport.OcpcConversionsDetail51
                                            , ReportTables.AccountReport.OcpcConversionsDetail5, ReportTables.AccountReport.OcpcConversionsDetail16, ReportTables.AccountReport.OcpcConversionsDetail3
                                            , ReportTables.AccountReport.OcpcConversionsDetail2, ReportTables.AccountReport.OcpcConversionsDetail30, ReportTables.AccountReport.OcpcConversionsDetail35
                                            , ReportTables.AccountReport.OcpcConversionsDetail32, ReportTables.AccountReport.OcpcConversionsDetail7, ReportTables.AccountReport.OcpcConversionsDetail10
                                            , ReportTables.AccountReport.OcpcConversionsDetail20, ReportTables.AccountReport.OcpcConversionsDetail6, ReportTables.AccountReport.OcpcConversionsDetail50
                                            , ReportTables.AccountReport.OcpcConversionsDetail41, ReportTables.AccountReport.OcpcConversionsDetail42, ReportTables.AccountReport.OcpcConversionsDetail8
                                            , ReportTables.AccountReport.OcpcConversionsDetail31, ReportTables.AccountReport.OcpcConversionsDetail33, ReportTables.AccountReport.OcpcConversionsDetail12
                                            , ReportTables.AccountReport.OcpcConversionsDetail34, ReportTables.AccountReport.OcpcConversionsDetail36, ReportTables.AccountReport.OcpcConversionsDetail40
                                            , ReportTables.AccountReport.OcpcConversionsDetail15, ReportTables.AccountReport.OcpcConversionsDetail9, ReportTables.AccountReport.OcpcConversionsDetail14
                                            , ReportTables.AccountReport.OcpcConversionsDetail27, ReportTables.AccountReport.OcpcLandingPageConversionsDetail99, ReportTables.AccountReport.OcpcConversionsDetail4
                                            , ReportTables.AccountReport.OcpcConversionsDetail25, ReportTables.AccountReport.OcpcConversionsDetail26, ReportTables.AccountReport.OcpcConversionsDetail52
                                            , ReportTables.AccountReport.OcpcConversionsDetail28, ReportTables.AccountReport.OcpcConversionsDetail49, ReportTables.AccountReport.OcpcAppConversionsDetail99
                                            , ReportTables.AccountReport.BzTelClicks, ReportTables.AccountReport.BzMsgClicks, ReportTables.AccountReport.BzFormSubmits
                                            , ReportTables.AccountReport.BzValidConsultNum, ReportTables.AccountReport.BzHighqualityNum, ReportTables.AccountReport.ZxServiceOnlineNum
                                            , ReportTables.AccountReport.ZxValidConsultNum, ReportTables.AccountReport.ZxHighqualityNum, ReportTables.AccountReport.ZxPhoneNum
                                            , ReportTables.AccountReport.ZxSiteClicks, ReportTables.AccountReport.ZxArticleClicks
                                            , ReportTables.AccountReport.OcpcConversionsDetail57, ReportTables.AccountReport.OcpcConversionsDetail61, ReportTables.AccountReport.OcpcConversionsDetail67, ReportTables.AccountReport.OcpcConversionsDetail68, ReportTables.AccountReport.OcpcConversionsDetail78, ReportTables.AccountReport.OcpcConversionsDetail46
                                            , ReportTables.AccountReport.OcpcConversionsDetail19Cost, ReportTables.AccountReport.OcpcConversionsDetail17Cost, ReportTables.AccountReport.OcpcConversionsDetail3Cost
                                            });
            }
            // The source query reads the same AccountReport table that the INSERT below writes
            // into.
            var cmd = ReportTables.AccountReport.Select(list.ToArray());
            // Only device 1 and 2 rows inside the day range are read. Rows already written with
            // Device 0 therefore never feed back into the sums when the method runs again over the
            // same days.
            cmd.WhereBuilder = ReportTables.AccountReport.Day >= startDay & ReportTables.AccountReport.Day <= endDay & ReportTables.AccountReport.Device == new Value[] { 1, 2 };
            // Grouping is by day and its calendar parts but not by Device. Devices 1 and 2 of one
            // day collapse into a single output row, which takes the constant Device 0.
            cmd.Group = new GroupBy(ReportTables.AccountReport.Day, ReportTables.AccountReport.Year, ReportTables.AccountReport.Month, ReportTables.AccountReport.Week);
            // Executes INSERT…SELECT on the database chosen by GetDbIndex(auth). The affected-row
            // count starts the running total i.
            int i = ReportTables.AccountReport.InsertSelect(insert.ToArray(), cmd).ExecuteNonQuery(GetDbIndex(auth));
            //生成辅助表，转化明细
            cmd = ReportTables.SearchwordList.Select(ReportTables.SearchwordList.Device.As("Device"), Column.ToValue((int)auth.Plat).As("PlatId"), Column.ToValue(auth.AccountId).As("AccountId"), ReportTables.AccountReport.Year.As("Year"), ReportTables.AccountReport.Month.As("Month"), ReportTables.AccountReport.Day.As("Day"), ReportTables.AccountReport.Week.As("Week")
              , ReportTables.ConvertReport.Conv.SUM().As("Conv")
              , ReportTables.ConvertCustomReport.Dialogue.SUM().As("Dialogue"), ReportTables.ConvertCustomReport.Guest.SUM().As("Guest"), ReportTables.ConvertCustomReport.Fleave.SUM().As("Fleave")
              , ReportTables.ConvertCustomReport.TotalDialogue.As("TotalDialogue"), ReportTables.ConvertCustomReport.TotalGuest.As("TotalGuest"), ReportTables.ConvertCustomReport.TotalLeave.As("TotalLeave")
              , ReportTables.ConvertCustomReport.DeepConv.SUM().As("DeepConv"), ReportTables.ConvertCustomReport.InvalidConv.SUM().As("InvalidConv")
              , ReportTables.ConvertCustomReport.KfConv1.SUM().As("KfConv1"), ReportTables.ConvertCustomReport.KfConv2.SUM().As("KfConv2"), ReportTables.ConvertCustomReport.KfConv3.SUM().As("KfConv3"), ReportTables.ConvertCustomReport.KfConv4.SUM().As("KfConv4"), ReportTables.ConvertCustomReport.KfConv5.SUM().As("KfConv5"), ReportTables.ConvertCustomReport.KfConv6.SUM().As("KfConv6")
              , ReportTables.LandingPageReport.ClickWx.SUM().As("ClickWx"), ReportTables.LandingPageReport.ClickBtnWx.SUM().As("ClickBtnWx")
              , ReportTables.LandingPageReport.CopyWx.SUM().As("CopyWx"), ReportTables.LandingPageReport.OpenWx.SUM().As("OpenWx")
              , ReportTables.LandingPageReport.ScanWx.SUM().As("ScanWx"), ReportTables.LandingPageReport.Submit.SUM().As("Submit")
              , ReportTables.LandingPageReport.Phone.SUM().As("Phone"), ReportTables.LandingPageReport.Download.SUM().As("Download")
              , ReportTables.LandingPageReport.Register.SUM().As("Register"), ReportTables.LandingPageReport.Login.SUM().As("Login"), ReportTables.LandingPageReport.DialogueZx.SUM().As("DialogueZx"), ReportTables.LandingPageReport.Cart.SUM().As("Cart"), ReportTables.LandingPageReport.Order.SUM().As("Order"), ReportTables.LandingPageReport.Payment.SUM().As("Payment")
              , ReportTables.LandingPageReport.Signup.SUM().As("Signup"), ReportTables.LandingPageReport.Activity.SUM().As("Activity")
              , ReportTables.LandingPageReport.TConv1.SUM().As("TConv1"), ReportTables.LandingPageReport.TConv2.SUM().As("TConv2"), ReportTables.LandingPageReport.TConv3.SUM().As("TConv3")
              , ReportTables.AccountReport.Cost.As("Cost"), ReportTables.AccountReport.Click.As("Click")
              );
            // Only search-word rows inside the same inclusive day range are read for the
            // conversion roll-up.
            cmd.WhereBuilder = ReportTables.SearchwordList.Day >= startDay & ReportTables.SearchwordList.Day <= endDay;
            // Groups by AccountReport's Device and day columns. Cost, Click and the three Total*
            // columns are selected without SUM, so each group takes a single value for them rather
            // than a total.
            cmd.Group = new GroupBy(ReportTables.AccountReport.Device, ReportTables.AccountReport.Day, ReportTables.AccountReport.Year, ReportTables.AccountReport.Month, ReportTables.AccountReport.Week);
            // The inner join on Device and Day keeps only search-word rows that have an
            // AccountReport row for the same device and day. Days missing from AccountReport
            // produce no conversion row.
            cmd.InnerJoin(ReportTables.SearchwordList, ReportTables.AccountReport, new ColumnPair[] { new ColumnPair(ReportTables.SearchwordList.Device, ReportTables.AccountReport.Device), new ColumnPair(ReportTables.SearchwordList.Day, ReportTables.AccountReport.Day) });
            // The left joins keep search-word rows even when a conversion table has no match, so
            // those sums may come back empty instead of dropping the row. The join columns come
            // from the accountColumnPairs, convertCustomReportColumns and landingPageColumnPairs
            // fields.
            cmd.LeftJoin(ReportTables.SearchwordList, ReportTables.ConvertReport, accountColumnPairs);
            // Dialogue, Guest, Fleave, the Total* values, DeepConv, InvalidConv and
            // KfConv1–KfConv6 come from this ConvertCustomReport join.
            cmd.LeftJoin(ReportTables.SearchwordList, ReportTables.ConvertCustomReport, convertCustomReportColumns);
            // The WeChat, form, phone, download, account, commerce, signup, activity and TConv
            // counters come from this LandingPageReport join.
            cmd.LeftJoin(ReportTables.SearchwordList, ReportTables.LandingPageReport, landingPageColumnPairs);
            // Wraps the grouped query as the derived table search_report_convert. The outer query
            // refers to its columns only through the As aliases given above, so a renamed alias
            // must be renamed in both places.
            var tmp = cmd.AsTable("search_report_convert");
            // Each count is followed by its cost-per value, built with CaseWhen: the division
            // Cost/count is guarded by count > 0, and Cost itself is passed as the other value.
            // For example, Cost 120 and Conv 4 give ConvCost 30. The three unnamed ratios
            // Dialogue*100/Click, Guest*100/Dialogue and Guest*100/Click go by position into ITR,
            // CAR and WSR; Click 200, Dialogue 10 and Guest 4 give 5, 40 and 2. The six KfConv
            // counts come first and their six costs after, matching the insert order.
            cmd = tmp.Select(tmp["Device"], tmp["PlatId"], tmp["AccountId"], tmp["Year"], tmp["Month"], tmp["Day"], tmp["Week"]
                , tmp["Conv"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Conv"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Conv"]))).As("ConvCost")
                    , tmp["Dialogue"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Dialogue"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Dialogue"]))).As("DialogueCost")
                    , tmp["Guest"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Guest"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Guest"]))).As("GuestCost")
                    , tmp["Fleave"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Fleave"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Fleave"]))).As("FleaveCost")
                    , tmp["Dialogue"] * Column.ToValue(100) / tmp["Click"], tmp["Guest"] * Column.ToValue(100) / tmp["Dialogue"], tmp["Guest"] * Column.ToValue(100) / tmp["Click"]
                    , tmp["TotalDialogue"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["TotalDialogue"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TotalDialogue"]))).As("TotalDialogueCost")
                    , tmp["TotalGuest"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["TotalGuest"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TotalGuest"]))).As("TotalGuestCost")
                    , tmp["TotalLeave"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["TotalLeave"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TotalLeave"]))).As("TotalLeaveCost")
                    , tmp["DeepConv"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["DeepConv"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["DeepConv"]))).As("DeepConvCost")
                    , tmp["InvalidConv"]
                    , tmp["KfConv1"], tmp["KfConv2"], tmp["KfConv3"], tmp["KfConv4"], tmp["KfConv5"], tmp["KfConv6"]
                    , tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["KfConv1"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv1"]))).As("KfConv1Cost")
                    , tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["KfConv2"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv2"]))).As("KfConv2Cost")
                    , tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["KfConv3"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv3"]))).As("KfConv3Cost")
                    , tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["KfConv4"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv4"]))).As("KfConv4Cost")
                    , tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["KfConv5"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv5"]))).As("KfConv5Cost")
                    , tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["KfConv6"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["KfConv6"]))).As("KfConv6Cost")
                    , tmp["ClickWx"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["ClickWx"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["ClickWx"]))).As("ClickWxCost")
                    , tmp["ClickBtnWx"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["ClickBtnWx"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["ClickBtnWx"]))).As("ClickBtnWxCost")
                    , tmp["CopyWx"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["CopyWx"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["CopyWx"]))).As("CopyWxCost")
                    , tmp["OpenWx"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["OpenWx"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["OpenWx"]))).As("OpenWxCost")
                    , tmp["ScanWx"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["ScanWx"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["ScanWx"]))).As("ScanWxCost")
                    , tmp["Submit"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Submit"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Submit"]))).As("SubmitCost")
                    , tmp["Phone"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Phone"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Phone"]))).As("PhoneCost")
                    , tmp["Download"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Download"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Download"]))).As("DownloadCost")
                    , tmp["Register"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Register"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Register"]))).As("RegisterCost")
                    , tmp["Login"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Login"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Login"]))).As("LoginCost")
                    , tmp["DialogueZx"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["DialogueZx"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["DialogueZx"]))).As("DialogueZxCost")
                    , tmp["Cart"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Cart"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Cart"]))).As("CartCost")
                    , tmp["Order"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Order"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Order"]))).As("OrderCost")
                    , tmp["Payment"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Payment"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Payment"]))).As("PaymentCost")
                    , tmp["Signup"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Signup"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Signup"]))).As("SignupCost")
                    , tmp["Activity"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["Activity"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["Activity"]))).As("ActivityCost")
                    , tmp["TConv1"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["TConv1"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TConv1"]))).As("TConv1Cost")
                    , tmp["TConv2"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["TConv2"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TConv2"]))).As("TConv2Cost")
                    , tmp["TConv3"], tmp["Cost"].CaseWhen(tmp["Cost"], (tmp["TConv3"] > 0 & Column.To(Column.ToRound(tmp["Cost"]) / tmp["TConv3"]))).As("TConv3Cost")
                    );
            // Inserts the derived-table results into AccountReportConvert. The target columns are
            // listed in exactly the order of the SELECT above, with each count followed by its
            // Cost column and ITR, CAR and WSR after FleaveCost. The affected rows are added to i.
            i += ReportTables.AccountReportConvert.InsertSelect(new SqlColumn[] {ReportTables.AccountReportConvert.Device,ReportTables.AccountReportConvert.PlatId,ReportTables.AccountReportConvert.AccountId
                ,ReportTables.AccountReportConvert.Year,ReportTables.AccountReportConvert.Month,ReportTables.AccountReportConvert.Day,ReportTables.AccountReportConvert.Week,ReportTables.AccountReportConvert.Conv
                ,ReportTables.AccountReportConvert.ConvCost
                ,ReportTables.AccountReportConvert.Dialogue,ReportTables.AccountReportConvert.DialogueCost,ReportTables.AccountReportConvert.Guest,ReportTables.AccountReportConvert.GuestCost,ReportTables.AccountReportConvert.Fleave,ReportTables.AccountReportConvert.FleaveCost
                ,ReportTables.AccountReportConvert.ITR,ReportTables.AccountReportConvert.CAR,ReportTables.AccountReportConvert.WSR
                ,ReportTables.AccountReportConvert.TotalDialogue,ReportTables.AccountReportConvert.TotalDialogueCost,ReportTables.AccountReportConvert.TotalGuest,ReportTables.AccountReportConvert.TotalGuestCost,ReportTables.AccountReportConvert.TotalLeave,ReportTables.AccountReportConvert.TotalLeaveCost
                ,ReportTables.AccountReportConvert.DeepConv,ReportTables.AccountReportConvert.DeepConvCost,ReportTables.AccountReportConvert.InvalidConv
                ,ReportTables.AccountReportConvert.KfConv1,ReportTables.AccountReportConvert.KfConv2,ReportTables.AccountReportConvert.KfConv3,ReportTables.AccountReportConvert.KfConv4,ReportTables.AccountReportConvert.KfConv5,ReportTables.AccountReportConvert.KfConv6
                ,ReportTables.AccountReportConvert.KfConv1Cost,ReportTables.AccountReportConvert.KfConv2Cost,ReportTables.AccountReportConvert.KfConv3Cost,ReportTables.AccountReportConvert.KfConv4Cost,ReportTables.AccountReportConvert.KfConv5Cost,ReportTables.AccountReportConvert.KfConv6Cost
                ,ReportTables.AccountReportConvert.ClickWx,ReportTables.AccountReportConvert.ClickWxCost,ReportTables.AccountReportConvert.ClickBtnWx,ReportTables.AccountReportConvert.ClickBtnWxCost,ReportTables.AccountReportConvert.CopyWx,ReportTables.AccountReportConvert.CopyWxCost,ReportTables.AccountReportConvert.OpenWx,ReportTables.AccountReportConvert.OpenWxCost
                ,ReportTables.AccountReportConvert.ScanWx,ReportTables.AccountReportConvert.ScanWxCost,ReportTables.AccountReportConvert.Submit,ReportTables.AccountReportConvert.SubmitCost,ReportTables.AccountReportConvert.Phone,ReportTables.AccountReportConvert.PhoneCost
                ,ReportTables.AccountReportConvert.Download,ReportTables.AccountReportConvert.DownloadCost,ReportTables.AccountReportConvert.Register,ReportTables.AccountReportConvert.RegisterCost,ReportTables.AccountReportConvert.Login,ReportTables.AccountReportConvert.LoginCost,ReportTables.AccountReportConvert.DialogueZx,ReportTables.AccountReportConvert.DialogueZxCost                
                ,ReportTables.AccountReportConvert.Cart,ReportTables.AccountReportConvert.CartCost,ReportTables.AccountReportConvert.Order,ReportTables.AccountReportConvert.OrderCost,ReportTables.AccountReportConvert.Payment,ReportTables.AccountReportConvert.PaymentCost
                ,ReportTables.AccountReportConvert.Signup,ReportTables.AccountReportConvert.SignupCost,ReportTables.AccountReportConvert.Activity,ReportTables.AccountReportConvert.ActivityCost
                ,ReportTables.AccountReportConvert.TConv1,ReportTables.AccountReportConvert.TConv1Cost,ReportTables.AccountReportConvert.TConv2,ReportTables.AccountReportConvert.TConv2Cost,ReportTables.AccountReportConvert.TConv3,ReportTables.AccountReportConvert.TConv3Cost
            }, cmd).ExecuteNonQuery(GetDbIndex(auth));
            // Raw SQL run on the same database. It has no day or account filter, so it sets Cpa to
            // Cost/Conv on every report_convert row with a positive Conv, not only on rows written
            // by this call. For example, Cost 90 and Conv 3 give Cpa 30; rows with Conv 0 keep
            // their previous Cpa.
            i += Operation.ExecuteNonQuery(GetDbIndex(auth), "update report_convert set `Cpa`=`Cost`/`Conv` where `Conv`>0");
            // Returns the sum of the affected-row counts of the roll-up insert, the conversion
            // insert and the Cpa update.
            return i;
        }
    }
}
