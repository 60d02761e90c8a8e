/*
 * Rolls per-group daily search report rows into derived rows for a date range, using two
 * insert-select statements sent to the database chosen by GetDbIndex(auth). The first sums
 * GroupReport rows for devices 1 and 2 per group and day, derives CPC, CTR and CPM from those
 * sums, and inserts the results back into GroupReport under device 0. The second joins
 * SearchwordList to GroupReport and three conversion tables, sums per device, group and day, pairs
 * each count with a cost per unit, and inserts the rows into GroupReportConvert. Order matters
 * because the second statement's inner join reads GroupReport after the first has added rows to
 * it. The caller gets the sum of both ExecuteNonQuery results.
 */
using Prilarix.Common;
using QuaveNor;
using QuaveNor.V3;
using System;
using System.Runtime.CompilerServices;

// 数据计算类
namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this method into its callers, so it keeps its
        /// own stack frame; the result and the SQL it sends are unaffected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisGroup(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Platforms that ReportManager.IsSearch rejects return 0 before any query is built, so
            // no statement reaches the database and the caller sees the same count as a run that
            // wrote nothing.
            if (!ReportManager.IsSearch(auth.Plat)) return 0;

            // Both range ends go through DateTimeHelper.GetDay so they have the same form as the
            // Day columns they are compared with; the two range checks below include both ends.
            var dayStart = DateTimeHelper.GetDay(startDate);
            // An endDate earlier than startDate gives an empty day range, so both inserts select
            // no rows, and the method returns whatever the two ExecuteNonQuery calls report for
            // that case.
            var dayEnd = DateTimeHelper.GetDay(endDate);

            // Column.ToValue(0) fills the first output column with the constant 0, which the
            // insert below stores in Device, so device-split rows are merged into one total row
            // per group and day. CPC is summed Cost divided by summed Click; CTR is summed Click
            // times 100 over summed Display; CPM is summed Cost over summed Display times 1000.
            // For example, Cost 50, Click 25 and Display 1000 give CPC 2, CTR 2.5 and CPM 50. All
            // other columns are plain sums.
            var cmd = Sem.GroupReport.Select(Column.ToValue(0), Sem.GroupReport.GroupId, Sem.GroupReport.Year, Sem.GroupReport.Month, Sem.GroupReport.Day, Sem.GroupReport.Week
                , Sem.GroupReport.Display.SUM()
                , Sem.GroupReport.Click.SUM()
                , Sem.GroupReport.Cost.SUM()
                , (Sem.GroupReport.Cost.SUM().ToRound() / Sem.GroupReport.Click.SUM()).To<double>()
                , (Sem.GroupReport.Click.SUM().ToRound() * 100 / Sem.GroupReport.Display.SUM()).To<decimal>()
                , (Sem.GroupReport.Cost.SUM().ToRound() / Sem.GroupReport.Display.SUM()).To<double>() * 1000

                , Sem.GroupReport.OcpcConversionsDetail1.SUM()
                , Sem.GroupReport.OcpcConversionsDetail19.SUM()
                , Sem.GroupReport.OcpcConversionsDetail17.SUM()
                , Sem.GroupReport.OcpcConversionsDetail18.SUM()
                , Sem.GroupReport.OcpcConversionsDetail43.SUM()
                , Sem.GroupReport.OcpcConversionsDetail51.SUM()
                , Sem.GroupReport.OcpcConversionsDetail5.SUM()
                , Sem.GroupReport.OcpcConversionsDetail16.SUM()
                , Sem.GroupReport.OcpcConversionsDetail3.SUM()
                , Sem.GroupReport.OcpcConversionsDetail2.SUM()
                , Sem.GroupReport.OcpcConversionsDetail30.SUM()
                , Sem.GroupReport.OcpcConversionsDetail35.SUM()
                , Sem.GroupReport.OcpcConversionsDetail32.SUM()
                , Sem.GroupReport.OcpcConversionsDetail7.SUM()
                , Sem.GroupReport.OcpcConversionsDetail10.SUM()
                , Sem.GroupReport.OcpcConversionsDetail20.SUM()
                , Sem.GroupReport.OcpcConversionsDetail6.SUM()
                , Sem.GroupReport.OcpcConversionsDetail50.SUM()
                , Sem.GroupReport.OcpcConversionsDetail41.SUM()
                , Sem.GroupReport.OcpcConversionsDetail42.SUM()
                , Sem.GroupReport.OcpcConversionsDetail8.SUM()
                , Sem.GroupReport.OcpcConversionsDetail31.SUM()
                , Sem.GroupReport.OcpcConversionsDetail33.SUM()
                , Sem.GroupReport.OcpcConversionsDetail12.SUM()
                , Sem.GroupReport.OcpcConversionsDetail34.SUM()
                , Sem.GroupReport.OcpcConversionsDetail36.SUM()
                , Sem.GroupReport.OcpcConversionsDetail40.SUM()
                , Sem.GroupReport.OcpcConversionsDetail15.SUM()
                , Sem.GroupReport.OcpcConversionsDetail9.SUM()
                , Sem.GroupReport.OcpcConversionsDetail14.SUM()
                , Sem.GroupReport.OcpcConversionsDetail27.SUM()
                , Sem.GroupReport.OcpcLandingPageConversionsDetail99.SUM()
                , Sem.GroupReport.OcpcConversionsDetail4.SUM()
                , Sem.GroupReport.OcpcConversionsDetail25.SUM()
                , Sem.GroupReport.OcpcConversionsDetail26.SUM()
                , Sem.GroupReport.OcpcConversionsDetail52.SUM()
                , Sem.GroupReport.OcpcConversionsDetail28.SUM()
                , Sem.GroupReport.OcpcConversionsDetail49.SUM()
                , Sem.GroupReport.OcpcAppConversionsDetail99.SUM()

                , Sem.GroupReport.BzTelClicks.SUM()
                , Sem.GroupReport.BzMsgClicks.SUM()
                , Sem.GroupReport.BzFormSubmits.SUM()
                , Sem.GroupReport.BzValidConsultNum.SUM()
                , Sem.GroupReport.BzHighqualityNum.SUM()

                , Sem.GroupReport.ZxServiceOnlineNum.SUM()
                , Sem.GroupReport.ZxValidConsultNum.SUM()
                , Sem.GroupReport.ZxHighqualityNum.SUM()
                , Sem.GroupReport.ZxPhoneNum.SUM()
                , Sem.GroupReport.ZxSiteClicks.SUM()
                , Sem.GroupReport.ZxArticleClicks.SUM()
                );
            // Only Device values 1 and 2 are read. Rows with any other device, including the
            // device-0 rows this method inserts, are kept out of the sums, so a stored total is
            // never added into another total.
            cmd.WhereBuilder = Sem.GroupReport.Day >= dayStart & Sem.GroupReport.Day <= dayEnd & Sem.GroupReport.Device == new Value[] { 1, 2 };
            // The grouping covers every non-aggregated output column except the constant device.
            // Year, Month and Week are listed next to Day and GroupId so they can be selected
            // without an aggregate; each group-and-day pair gives one output row.
            cmd.Group = new GroupBy(Sem.GroupReport.Day, Sem.GroupReport.GroupId, Sem.GroupReport.Year, Sem.GroupReport.Month, Sem.GroupReport.Week);

            // The insert maps selected values to target columns by position. Each column in this
            // list must stay at the same index as its expression in the select above, including
            // the order of the OcpcConversionsDetail columns, which is not numeric. If a column is
            // added, removed or moved in only one of the two lists, values land in the wrong
            // columns.
            var totalQuery = Sem.GroupReport.InsertSelect(new SqlColumn[] { Sem.GroupReport.Device, Sem.GroupReport.GroupId, Sem.GroupReport.Year, Sem.GroupReport.Month, Sem.GroupReport.Day, Sem.GroupReport.Week,
                Sem.GroupReport.Display, Sem.GroupReport.Click, Sem.GroupReport.Cost,
                Sem.GroupReport.CPC, Sem.GroupReport.CTR, Sem.GroupReport.CPM,

                Sem.GroupReport.OcpcConversionsDetail1, Sem.GroupReport.OcpcConversionsDetail19, Sem.GroupReport.OcpcConversionsDetail17, Sem.GroupReport.OcpcConversionsDetail18, Sem.GroupReport.OcpcConversionsDetail43,
                Sem.GroupReport.OcpcConversionsDetail51, Sem.GroupReport.OcpcConversionsDetail5, Sem.GroupReport.OcpcConversionsDetail16, Sem.GroupReport.OcpcConversionsDetail3, Sem.GroupReport.OcpcConversionsDetail2,
                Sem.GroupReport.OcpcConversionsDetail30, Sem.GroupReport.OcpcConversionsDetail35, Sem.GroupReport.OcpcConversionsDetail32, Sem.GroupReport.OcpcConversionsDetail7, Sem.GroupReport.OcpcConversionsDetail10,
                Sem.GroupReport.OcpcConversionsDetail20, Sem.GroupReport.OcpcConversionsDetail6, Sem.GroupReport.OcpcConversionsDetail50, Sem.GroupReport.OcpcConversionsDetail41, Sem.GroupReport.OcpcConversionsDetail42,
                Sem.GroupReport.OcpcConversionsDetail8, Sem.GroupReport.OcpcConversionsDetail31, Sem.GroupReport.OcpcConversionsDetail33, Sem.GroupReport.OcpcConversionsDetail12, Sem.GroupReport.OcpcConversionsDetail34,
                Sem.GroupReport.OcpcConversionsDetail36, Sem.GroupReport.OcpcConversionsDetail40, Sem.GroupReport.OcpcConversionsDetail15, Sem.GroupReport.OcpcConversionsDetail9, Sem.GroupReport.OcpcConversionsDetail14,
                Sem.GroupReport.OcpcConversionsDetail27, Sem.GroupReport.OcpcLandingPageConversionsDetail99, Sem.GroupReport.OcpcConversionsDetail4, Sem.GroupReport.OcpcConversionsDetail25, Sem.GroupReport.OcpcConversionsDetail26,
                Sem.GroupReport.OcpcConversionsDetail52, Sem.GroupReport.OcpcConversionsDetail28, Sem.GroupReport.OcpcConversionsDetail49, Sem.GroupReport.OcpcAppConversionsDetail99,
                Sem.GroupReport.BzTelClicks, Sem.GroupReport.BzMsgClicks, Sem.GroupReport.BzFormSubmits, Sem.GroupReport.BzValidConsultNum, Sem.GroupReport.BzHighqualityNum,
                Sem.GroupReport.ZxServiceOnlineNum, Sem.GroupReport.ZxValidConsultNum, Sem.GroupReport.ZxHighqualityNum, Sem.GroupReport.ZxPhoneNum, Sem.GroupReport.ZxSiteClicks, Sem.GroupReport.ZxArticleClicks }, cmd)
                .ExecuteNonQuery(GetDbIndex(auth));

            // The dimension columns get aliases prefixed 0_0_ so the outer select over QUERY can
            // refer to them by fixed names. Device and GroupId come from SearchwordList, but Year,
            // Month, Day and Week come from GroupReport. The aliases Conv, Dialogue, ClickWx and
            // the rest are the names the outer select uses. Cost and Click from GroupReport are
            // selected without SUM and serve as the numerators and denominators of the cost and
            // rate columns.
            cmd = Sem.SearchwordList.Select(Sem.SearchwordList.Device.As("0_0_Device")
                , Sem.SearchwordList.GroupId.As("0_0_GroupId")
                , Sem.GroupReport.Year.As("0_0_Year")
                , Sem.GroupReport.Month.As("0_0_Month")
                , Sem.GroupReport.Day.As("0_0_Day")
                , Sem.GroupReport.Week.As("0_0_Week")

                , Sem.ConvertReport.Conv.SUM().As("Conv")
                , Sem.ConvertCustomReport.Dialogue.SUM().As("Dialogue")
                , Sem.ConvertCustomReport.Guest.SUM().As("Guest")
                , Sem.ConvertCustomReport.Fleave.SUM().As("Fleave")
                , Sem.ConvertCustomReport.DeepConv.SUM().As("DeepConv")
                , Sem.ConvertCustomReport.InvalidConv.SUM().As("InvalidConv")
                , Sem.ConvertCustomReport.KfConv1.SUM().As("KfConv1")
                , Sem.ConvertCustomReport.KfConv2.SUM().As("KfConv2")
                , Sem.ConvertCustomReport.KfConv3.SUM().As("KfConv3")
                , Sem.ConvertCustomReport.KfConv4.SUM().As("KfConv4")
                , Sem.ConvertCustomReport.KfConv5.SUM().As("KfConv5")
                , Sem.ConvertCustomReport.KfConv6.SUM().As("KfConv6")

                , Sem.LandingPageReport.ClickWx.SUM().As("ClickWx")
                , Sem.LandingPageReport.ClickBtnWx.SUM().As("ClickBtnWx")
                , Sem.LandingPageReport.CopyWx.SUM().As("CopyWx")
                , Sem.LandingPageReport.OpenWx.SUM().As("OpenWx")
                , Sem.LandingPageReport.ScanWx.SUM().As("ScanWx")
                , Sem.LandingPageReport.Submit.SUM().As("Submit")
                , Sem.LandingPageReport.Phone.SUM().As("Phone")
                , Sem.LandingPageReport.Download.SUM().As("Download")
                , Sem.LandingPageReport.Register.SUM().As("Register")
                , Sem.LandingPageReport.Login.SUM().As("Login")
                , Sem.LandingPageReport.DialogueZx.SUM().As("DialogueZx")
                , Sem.LandingPageReport.Cart.SUM().As("Cart")
                , Sem.LandingPageReport.Order.SUM().As("Order")
                , Sem.LandingPageReport.Payment.SUM().As("Payment")
                , Sem.LandingPageReport.Signup.SUM().As("Signup")
                , Sem.LandingPageReport.Activity.SUM().As("Activity")
                , Sem.LandingPageReport.TConv1.SUM().As("TConv1")
                , Sem.LandingPageReport.TConv2.SUM().As("TConv2")
                , Sem.LandingPageReport.TConv3.SUM().As("TConv3"),

                Sem.GroupReport.Cost.As("Cost")
                , Sem.GroupReport.Click.As("Click")
                );
            // Only SearchwordList.Day is range-checked, and Device is not filtered. Device-0
            // SearchwordList rows can therefore reach the inner join below and meet the device-0
            // GroupReport rows written by the first statement.
            cmd.WhereBuilder = Sem.SearchwordList.Day >= dayStart & Sem.SearchwordList.Day <= dayEnd;
            // Grouping uses the GroupReport columns. Since the inner join makes GroupReport's
            // Device, GroupId and Day equal to SearchwordList's, each group matches the 0_0_
            // dimension values selected from either table.
            cmd.Group = new GroupBy(Sem.GroupReport.Device, Sem.GroupReport.GroupId, Sem.GroupReport.Day, Sem.GroupReport.Year, Sem.GroupReport.Month, Sem.GroupReport.Week);
            // The inner join keeps only SearchwordList rows with a GroupReport row of the same
            // Device, Day and GroupId. Search rows with no report row for that day are left out of
            // GroupReportConvert.
            cmd.InnerJoin(Sem.SearchwordList, Sem.GroupReport, new ColumnPair(Sem.SearchwordList.Device, Sem.GroupReport.Device),
                new ColumnPair(Sem.SearchwordList.Day, Sem.GroupReport.Day), new ColumnPair(Sem.SearchwordList.GroupId, Sem.GroupReport.GroupId));
            // This and the next two joins are left joins, so a missing conversion,
            // custom-conversion or landing-page row does not remove a SearchwordList row. The
            // matched table's columns come back empty and contribute nothing to the sums. Each
            // join uses the column pairs held in the named field.
            cmd.LeftJoin(Sem.SearchwordList, Sem.ConvertReport, accountJoinColumns);
            // The ConvertCustomReport join uses planJoinColumns, a different pair set from the
            // ConvertReport join above. The Dialogue, Guest, Fleave, DeepConv, InvalidConv and
            // KfConv sums depend on that choice.
            cmd.LeftJoin(Sem.SearchwordList, Sem.ConvertCustomReport, planJoinColumns);
            // LandingPageReport joins on groupJoinColumns and supplies every sum from ClickWx
            // through TConv3.
            cmd.LeftJoin(Sem.SearchwordList, Sem.LandingPageReport, groupJoinColumns);

            // The grouped query is wrapped as the derived table QUERY, so the outer select can
            // reuse the summed aliases, such as Conv and Cost, in further arithmetic in the same
            // statement.
            var query = cmd.AsTable("QUERY");
            // Every cost-per-unit column is a CaseWhen on Cost paired with the condition that the
            // count is above 0 and Cost divided by that count. This ties the division to a
            // positive count. Example: Cost 120 and Conv 4 give ConvCost 30. The three rate
            // columns without aliases are Dialogue times 100 over Click, Guest times 100 over
            // Dialogue, and Guest times 100 over Click. With Click 200, Dialogue 10 and Guest 4
            // they come to 5, 40 and 2. They have no CaseWhen pairing. InvalidConv and the KfConv1
            // to KfConv6 counts come before the six KfConv cost columns, which differs from the
            // count-then-cost pattern of the other metrics.
            var insertQuery = query.Select(query["0_0_Device"], query["0_0_GroupId"], query["0_0_Year"], query["0_0_Month"], query["0_0_Day"], query["0_0_Week"]
                , query["Conv"]

                , query["Cost"].CaseWhen(query["Cost"], query["Conv"] > 0 & (query["Cost"].ToRound() / query["Conv"]).To<double>()).As("ConvCost")

                , query["Dialogue"]
                , query["Cost"].CaseWhen(query["Cost"], query["Dialogue"] > 0 & (query["Cost"].ToRound() / query["Dialogue"]).To<double>()).As("DialogueCost"),

                 query["Guest"]
                , query["Cost"].CaseWhen(query["Cost"], query["Guest"] > 0 & (query["Cost"].ToRound() / query["Guest"]).To<double>()).As("GuestCost"),

                query["Fleave"]
                , query["Cost"].CaseWhen(query["Cost"], query["Fleave"] > 0 & (query["Cost"].ToRound() / query["Fleave"]).To<double>()).As("FleaveCost"),

                query["Dialogue"] * 100 / query["Click"],
                query["Guest"] * 100 / query["Dialogue"],
                query["Guest"] * 100 / query["Click"]

                , query["DeepConv"]
                , query["Cost"].CaseWhen(query["Cost"], query["DeepConv"] > 0 & (query["Cost"].ToRound() / query["DeepConv"]).To<double>()).As("DeepConvCost")

                , query["InvalidConv"]

                , query["KfConv1"]
                , query["KfConv2"]
                , query["KfConv3"]
                , query["KfConv4"]
                , query["KfConv5"]
                , query["KfConv6"]

                , query["Cost"].CaseWhen(query["Cost"], query["KfConv1"] > 0 & (query["Cost"].ToRound() / query["KfConv1"]).To<double>()).As("KfConv1Cost"),

                query["Cost"].CaseWhen(query["Cost"], query["KfConv2"] > 0 & (query["Cost"].ToRound() / query["KfConv2"]).To<double>()).As("KfConv2Cost"),

                query["Cost"].CaseWhen(query["Cost"], query["KfConv3"] > 0 & (query["Cost"].ToRound() / query["KfConv3"]).To<double>()).As("KfConv3Cost"),

                query["Cost"].CaseWhen(query["Cost"], query["KfConv4"] > 0 & (query["Cost"].ToRound() / query["KfConv4"]).To<double>()).As("KfConv4Cost"),

                query["Cost"].CaseWhen(query["Cost"], query["KfConv5"] > 0 & (query["Cost"].ToRound() / query["KfConv5"]).To<double>()).As("KfConv5Cost"),

                query["Cost"].CaseWhen(query["Cost"], query["KfConv6"] > 0 & (query["Cost"].ToRound() / query["KfConv6"]).To<double>()).As("KfConv6Cost"),

                query["ClickWx"]
                , query["Cost"].CaseWhen(query["Cost"], query["ClickWx"] > 0 & (query["Cost"].ToRound() / query["ClickWx"]).To<double>()).As("ClickWxCost")

                , query["ClickBtnWx"]
                , query["Cost"].CaseWhen(query["Cost"], query["ClickBtnWx"] > 0 & (query["Cost"].ToRound() / query["ClickBtnWx"]).To<double>()).As("ClickBtnWxCost")

                , query["CopyWx"]
                , query["Cost"].CaseWhen(query["Cost"], query["CopyWx"] > 0 & (query["Cost"].ToRound() / query["CopyWx"]).To<double>()).As("CopyWxCost")

                , query["OpenWx"]
                , query["Cost"].CaseWhen(query["Cost"], query["OpenWx"] > 0 & (query["Cost"].ToRound() / query["OpenWx"]).To<double>()).As("OpenWxCost")

                , query["ScanWx"]
                , query["Cost"].CaseWhen(query["Cost"], query["ScanWx"] > 0 & (query["Cost"].ToRound() / query["ScanWx"]).To<double>()).As("ScanWxCost")

                , query["Submit"]
                , query["Cost"].CaseWhen(query["Cost"], query["Submit"] > 0 & (query["Cost"].ToRound() / query["Submit"]).To<double>()).As("SubmitCost")

                , query["Phone"]
                , query["Cost"].CaseWhen(query["Cost"], query["Phone"] > 0 & (query["Cost"].ToRound() / query["Phone"]).To<double>()).As("PhoneCost")

                , query["Download"]
                , query["Cost"].CaseWhen(query["Cost"], query["Download"] > 0 & (query["Cost"].ToRound() / query["Download"]).To<double>()).As("DownloadCost")

                , query["Register"]
                , query["Cost"].CaseWhen(query["Cost"], query["Register"] > 0 & (query["Cost"].ToRound() / query["Register"]).To<double>()).As("RegisterCost")

                , query["Login"]
                , query["Cost"].CaseWhen(query["Cost"], query["Login"] > 0 & (query["Cost"].ToRound() / query["Login"]).To<double>()).As("LoginCost")

                , query["DialogueZx"]
                , query["Cost"].CaseWhen(query["Cost"], query["DialogueZx"] > 0 & (query["Cost"].ToRound() / query["DialogueZx"]).To<double>()).As("DialogueZxCost")

                , query["Cart"]
                , query["Cost"].CaseWhen(query["Cost"], query["Cart"] > 0 & (query["Cost"].ToRound() / query["Cart"]).To<double>()).As("CartCost")

                , query["Order"]
                , query["Cost"].CaseWhen(query["Cost"], query["Order"] > 0 & (query["Cost"].ToRound() / query["Order"]).To<double>()).As("OrderCost")

                , query["Payment"]
                , query["Cost"].CaseWhen(query["Cost"], query["Payment"] > 0 & (query["Cost"].ToRound() / query["Payment"]).To<double>()).As("PaymentCost")

                , query["Signup"]
                , query["Cost"].CaseWhen(query["Cost"], query["Signup"] > 0 & (query["Cost"].ToRound() / query["Signup"]).To<double>()).As("SignupCost")

                , query["Activity"]
                , query["Cost"].CaseWhen(query["Cost"], query["Activity"] > 0 & (query["Cost"].ToRound() / query["Activity"]).To<double>()).As("ActivityCost")

                , query["TConv1"]
                , query["Cost"].CaseWhen(query["Cost"], query["TConv1"] > 0 & (query["Cost"].ToRound() / query["TConv1"]).To<double>()).As("TConv1Cost")

                , query["TConv2"]
                , query["Cost"].CaseWhen(query["Cost"], query["TConv2"] > 0 & (query["Cost"].ToRound() / query["TConv2"]).To<double>()).As("TConv2Cost")

                , query["TConv3"]
                , query["Cost"].CaseWhen(query["Cost"], query["TConv3"] > 0 & (query["Cost"].ToRound() / query["TConv3"]).To<double>()).As("TConv3Cost")
                );

            // The target list must follow the outer select's order exactly. The three unaliased
            // rate expressions fill ITR, CAR and WSR by position, and KfConv1 to KfConv6 come
            // before their six cost columns, as in the select. Building insertQuery sends nothing
            // to the database; only the ExecuteNonQuery call in the return statement runs this
            // second statement.
            var convQuery = Sem.GroupReportConvert.InsertSelect(new SqlColumn[] { Sem.GroupReportConvert.Device, Sem.GroupReportConvert.GroupId, Sem.GroupReportConvert.Year, Sem.GroupReportConvert.Month, Sem.GroupReportConvert.Day, Sem.GroupReportConvert.Week,
                Sem.GroupReportConvert.Conv, Sem.GroupReportConvert.ConvCost,

                Sem.GroupReportConvert.Dialogue, Sem.GroupReportConvert.DialogueCost, Sem.GroupReportConvert.Guest, Sem.GroupReportConvert.GuestCost, Sem.GroupReportConvert.Fleave, Sem.GroupReportConvert.FleaveCost,
                Sem.GroupReportConvert.ITR, Sem.GroupReportConvert.CAR, Sem.GroupReportConvert.WSR,

                Sem.GroupReportConvert.DeepConv, Sem.GroupReportConvert.DeepConvCost,

                Sem.GroupReportConvert.InvalidConv,

                Sem.GroupReportConvert.KfConv1, Sem.GroupReportConvert.KfConv2, Sem.GroupReportConvert.KfConv3, Sem.GroupReportConvert.KfConv4, Sem.GroupReportConvert.KfConv5, Sem.GroupReportConvert.KfConv6,
                Sem.GroupReportConvert.KfConv1Cost, Sem.GroupReportConvert.KfConv2Cost, Sem.GroupReportConvert.KfConv3Cost, Sem.GroupReportConvert.KfConv4Cost, Sem.GroupReportConvert.KfConv5Cost, Sem.GroupReportConvert.KfConv6Cost,

                Sem.GroupReportConvert.ClickWx, Sem.GroupReportConvert.ClickWxCost, Sem.GroupReportConvert.ClickBtnWx, Sem.GroupReportConvert.ClickBtnWxCost, Sem.GroupReportConvert.CopyWx, Sem.GroupReportConvert.CopyWxCost,
                Sem.GroupReportConvert.OpenWx, Sem.GroupReportConvert.OpenWxCost, Sem.GroupReportConvert.ScanWx, Sem.GroupReportConvert.ScanWxCost, Sem.GroupReportConvert.Submit, Sem.GroupReportConvert.SubmitCost,
                Sem.GroupReportConvert.Phone, Sem.GroupReportConvert.PhoneCost, Sem.GroupReportConvert.Download, Sem.GroupReportConvert.DownloadCost, Sem.GroupReportConvert.Register, Sem.GroupReportConvert.RegisterCost,
                Sem.GroupReportConvert.Login, Sem.GroupReportConvert.LoginCost, Sem.GroupReportConvert.DialogueZx, Sem.GroupReportConvert.DialogueZxCost, Sem.GroupReportConvert.Cart, Sem.GroupReportConvert.CartCost,
                Sem.GroupReportConvert.Order, Sem.GroupReportConvert.OrderCost, Sem.GroupReportConvert.Payment, Sem.GroupReportConvert.PaymentCost, Sem.GroupReportConvert.Signup, Sem.GroupReportConvert.SignupCost,
                Sem.GroupReportConvert.Activity, Sem.GroupReportConvert.ActivityCost, Sem.GroupReportConvert.TConv1, Sem.GroupReportConvert.TConv1Cost,
                Sem.GroupReportConvert.TConv2, Sem.GroupReportConvert.TConv2Cost,
                Sem.GroupReportConvert.TConv3, Sem.GroupReportConvert.TConv3Cost
                }, insertQuery);

            // totalQuery already holds the first statement's ExecuteNonQuery result, because that
            // call ran before the second query was built. The second statement runs here on the
            // same database index, and the two results are added. Any exception from either call
            // leaves this method without a return value, and the first insert may already be in
            // the database.
            return totalQuery + convQuery.ExecuteNonQuery(GetDbIndex(auth));
        }
    }
}
