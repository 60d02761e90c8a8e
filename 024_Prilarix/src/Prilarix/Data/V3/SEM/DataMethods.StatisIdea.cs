/*
 * Builds per-idea daily statistics for a date range and writes them back with two INSERT ...
 * SELECT statements, and does so only when the platform is a search platform. The first statement
 * sums Display, Click and Cost over Device 1 and 2 rows of Sem.IdeaReport for each idea and day.
 * It computes CPC, CTR and CPM from those sums and inserts the result into Sem.IdeaReport itself
 * as a Device 0 row. The second statement joins Sem.SearchwordList to IdeaReport, left-joins
 * ConvertReport, ConvertCustomReport and LandingPageReport, sums their counts, derives a cost for
 * each count plus three percentage ratios, and inserts the result into Sem.IdeaReportConvert. Both
 * statements run in that order against the database index from GetDbIndex(auth), and the method
 * returns the sum of their ExecuteNonQuery results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix;
using Prilarix.Common;
using Prilarix.Data;
using QuaveNor;

namespace Prilarix.Data.V3.SEM
{
    /// <summary>
    /// SEM统计方法
    /// </summary>
    public partial class DataMethods
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method, so it always keeps its own stack
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisIdea(Auth auth,DateTime startDate,DateTime endDate)
        {
            // Accumulates the ExecuteNonQuery results of the two inserts. It stays 0 when the
            // platform check fails.
            int reVal = 0;
            

            // Non-search platforms return 0 before any query is built, so nothing is read or
            // written for them.
            if (!ReportManager.IsSearch(auth.Plat))
            {
                return 0;
            }

            // Both day numbers are compared against Day columns in both passes, so GetDay must
            // produce the same integer form that those columns store. The range is inclusive at
            // both ends.
            int startDate2 = DateTimeHelper.GetDay(startDate);
            int endDate2 = DateTimeHelper.GetDay(endDate);

            // First pass. Device is the constant 0 rather than a grouped column, so every output
            // row is a combined row for all devices. CTR is rounded summed clicks times 100 over
            // summed displays: 6 clicks over 300 displays gives 2. CPM is rounded summed cost over
            // summed displays, times 1000: cost 600 over 300 displays gives 2000.
            var idea = Sem.IdeaReport.Select(
                                                Column.ToValue(0).As("Device")
                                                , Sem.IdeaReport.IdeaId.As("IdeaId")
                                                , Sem.IdeaReport.Year.As("Year")
                                                , Sem.IdeaReport.Month.As("Month")
                                                , Sem.IdeaReport.Day.As("Day")
                                                , Sem.IdeaReport.Week.As("Week")
                                                , Sem.IdeaReport.Display.SUM().As("Display")
                                                , Sem.IdeaReport.Click.SUM().As("Click")
                                                , Sem.IdeaReport.Cost.SUM().As("Cost")
                                                , Column.To(Column.ToRound(Sem.IdeaReport.Click.SUM()) * Column.ToValue(100) / Sem.IdeaReport.Display.SUM()).As("CTR")
                                                , (Column.To(Column.ToRound(Sem.IdeaReport.Cost.SUM()) / Sem.IdeaReport.Display.SUM()) * Column.ToValue(1000)).As("CPM")


                );

            // Only Device 1 and 2 rows feed the sums. Device 0 rows already in the table,
            // including ones written by an earlier call, are never summed again.
            idea.WhereBuilder = Sem.IdeaReport.Day >= startDate2 & Sem.IdeaReport.Day <= endDate2 & Sem.IdeaReport.Device == new Value[] { 1, 2 };
            // Device is not a grouping key, so the Device 1 and Device 2 rows of one idea on one
            // day fold into a single row. Year, Month and Week are grouped only so they can be
            // selected alongside Day.
            idea.Group = new GroupBy(
                new Column[] {  Sem.IdeaReport.Day, Sem.IdeaReport.IdeaId, Sem.IdeaReport.Year, Sem.IdeaReport.Month, Sem.IdeaReport.Week }
                );
            // CPC is taken from the summed row, as Cost when Click is 0, like the guarded cost
            // columns of the second pass.
            var ideaSum = idea.AsTable("ideaSum");
            // The outer select over the ideaSum subquery exists so that CPC can reuse the summed
            // Cost and Click. Its columns are matched by position to the insert column list below,
            // so the unaliased CPC expression must stay tenth, between Cost and CTR. For example,
            // Cost 90 with Click 3 gives CPC 30.
            var ideaRows = ideaSum.Select(ideaSum["Device"], ideaSum["IdeaId"], ideaSum["Year"], ideaSum["Month"], ideaSum["Day"], ideaSum["Week"], ideaSum["Display"], ideaSum["Click"], ideaSum["Cost"]
                , ideaSum["Cost"].CaseWhen(ideaSum["Cost"], new KeyValuePair<Parameter, SqlColumn>(ideaSum["Click"] > 0, Column.To(Column.ToRound(ideaSum["Cost"]) / ideaSum["Click"])))
                , ideaSum["CTR"], ideaSum["CPM"]);




            // This only builds the statement, and nothing reaches the database until
            // ExecuteNonQuery. It reads from and inserts into the same table, Sem.IdeaReport.
            var detail=Sem.IdeaReport.InsertSelect(new SqlColumn[] {
                     Sem.IdeaReport.Device
                   , Sem.IdeaReport.IdeaId
                   , Sem.IdeaReport.Year
                   , Sem.IdeaReport.Month
                   , Sem.IdeaReport.Day
                   , Sem.IdeaReport.Week
                   , Sem.IdeaReport.Display
                   , Sem.IdeaReport.Click
                   , Sem.IdeaReport.Cost
                   , Sem.IdeaReport.CPC
                   , Sem.IdeaReport.CTR
                   , Sem.IdeaReport.CPM
                   }, ideaRows);

            

            // This must execute before the second pass is built and run, because the IdeaReport
            // rows joined below then already include the Device 0 rows inserted here.
            reVal += detail.ExecuteNonQuery(GetDbIndex(auth));

            // Second pass. Device and IdeaId come from SearchwordList, while the date parts come
            // from the matched IdeaReport row. Cost and Click are selected without SUM, so
            // repeated rows from the joins do not multiply them the way the summed counts would be
            // multiplied.
            var actIdea = Sem.SearchwordList.Select(
                  Sem.SearchwordList.Device.As("Device")
                , Sem.SearchwordList.IdeaId.As("IdeaId")
                , Sem.IdeaReport.Year.As("Year")
                , Sem.IdeaReport.Month.As("Month")
                , Sem.IdeaReport.Day.As("Day")
                , Sem.IdeaReport.Week.As("Week")
                , Sem.ConvertReport.Conv.SUM().As("Conv")
                ,
                           Sem.ConvertCustomReport.Dialogue.SUM().As("Dialogue")
                  ,
                           Sem.ConvertCustomReport.Guest.SUM().As("Guest")
                           ,
                           Sem.ConvertCustomReport.Fleave.SUM().As("Fleave")
                            ,
                          Sem.ConvertCustomReport.DeepConv.SUM().As("DeepConv")
                   ,
                          Sem.ConvertCustomReport.InvalidConv.SUM().As("InvalidConv")
                          ,
                            Sem.ConvertCustomReport.KfConv1.SUM().As("KfConv1")
                            ,
                            Sem.ConvertCustomReport.KfConv2.SUM().As("KfConv2")
                            ,
                            Sem.ConvertCustomReport.KfConv3.SUM().As("KfConv3")
                            ,
                            Sem.ConvertCustomReport.KfConv4.SUM().As("KfConv4")
                            ,
                            Sem.ConvertCustomReport.KfConv5.SUM().As("KfConv5")
                            ,
                            Sem.ConvertCustomReport.KfConv6.SUM().As("KfConv6")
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
                              , Sem.LandingPageReport.TConv3.SUM().As("TConv3")
                              , Sem.IdeaReport.Cost.As("Cost")
                              , Sem.IdeaReport.Click.As("Click")

            )
            ;






            // Only the SearchwordList day range filters this pass. There is no Device filter, so
            // every device present in SearchwordList, including Device 0, can produce rows.
            actIdea.WhereBuilder = Sem.SearchwordList.Day >= startDate2 & Sem.SearchwordList.Day <= endDate2;
            // Grouping uses the IdeaReport key columns. The inner join makes them equal to the
            // SearchwordList Device, Day and IdeaId, so each group is one device, idea and day.
            actIdea.Group = new GroupBy(
                new Column[] {  Sem.IdeaReport.Device, Sem.IdeaReport.IdeaId ,Sem.IdeaReport.Day, Sem.IdeaReport.Year, Sem.IdeaReport.Month, Sem.IdeaReport.Week }
                );

            // The inner join drops SearchwordList rows that have no IdeaReport row with the same
            // Device, Day and IdeaId. Cost and Click therefore always come from a matching report
            // row.
            actIdea.InnerJoin(Sem.SearchwordList, Sem.IdeaReport,
                new ColumnPair(Sem.SearchwordList.Device, Sem.IdeaReport.Device),
                new ColumnPair(Sem.SearchwordList.Day, Sem.IdeaReport.Day),
                new ColumnPair(Sem.SearchwordList.IdeaId, Sem.IdeaReport.IdeaId));


            // These are left joins, so a row with no ConvertReport match is kept, and its Conv sum
            // comes out as NULL rather than excluding the row.
            actIdea.LeftJoin(Sem.SearchwordList, Sem.ConvertReport, accountJoinColumns);


            // ConvertCustomReport is matched through the planJoinColumns pairs and supplies the
            // Dialogue, Guest, Fleave, DeepConv, InvalidConv and KfConv sums.
            actIdea.LeftJoin(Sem.SearchwordList, Sem.ConvertCustomReport, planJoinColumns);



            // LandingPageReport is matched through the groupJoinColumns pairs and supplies the Wx,
            // form, commerce and TConv sums.
            actIdea.LeftJoin(Sem.SearchwordList, Sem.LandingPageReport, groupJoinColumns);


            // Wrapping the grouped query as the subquery "sub" lets the outer select refer to its
            // aliased sums by name in the CaseWhen expressions.
            var t=actIdea.AsTable("sub");




            // Each cost CaseWhen returns Cost divided by the count when that count is above 0, and Cost
            // itself otherwise. For example, Cost 90 with Conv 3 gives ConvCost 30, while Cost 90
            // with Conv 0 gives ConvCost 90.
            var actInsert=t.Select(
                t["Device"]
                , t["IdeaId"]
                , t["Year"]
                , t["Month"]
                , t["Day"]
                , t["Week"]
                , t["Conv"]
                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Conv"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Conv"]))).As("ConvCost")
                , t["Dialogue"]
                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Dialogue"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Dialogue"]))).As("DialogueCost")
                , t["Guest"]
                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Guest"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Guest"]))).As("GuestCost")
                , t["Fleave"]
                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Fleave"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Fleave"]))).As("FleaveCost")
                , t["Click"].CaseWhen(Column.ToValue(0), new KeyValuePair<Parameter, SqlColumn>(t["Click"] > 0, Column.To(t["Dialogue"] * Column.ToValue(100) / t["Click"])))
                , t["Dialogue"].CaseWhen(Column.ToValue(0), new KeyValuePair<Parameter, SqlColumn>(t["Dialogue"] > 0, Column.To(t["Guest"] * Column.ToValue(100) / t["Dialogue"])))
                , t["Click"].CaseWhen(Column.ToValue(0), new KeyValuePair<Parameter, SqlColumn>(t["Click"] > 0, Column.To(t["Guest"] * Column.ToValue(100) / t["Click"])))
                , t["DeepConv"]
                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["DeepConv"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["DeepConv"]))).As("DeepConvCost")
                , t["InvalidConv"]
                , t["KfConv1"]
                , t["KfConv2"]
                , t["KfConv3"]
                , t["KfConv4"]
                , t["KfConv5"]
                , t["KfConv6"]
                ,
                                            t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["KfConv1"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["KfConv1"]))).As("KfConv1Cost")
                ,
                                            t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["KfConv2"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["KfConv2"]))).As("KfConv2Cost")
                ,
                                            t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["KfConv3"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["KfConv3"]))).As("KfConv3Cost")
                ,
                                            t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["KfConv4"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["KfConv4"]))).As("KfConv4Cost")
                ,
                                            t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["KfConv5"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["KfConv5"]))).As("KfConv5Cost")
                ,
                                            t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["KfConv6"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["KfConv6"]))).As("KfConv6Cost")


               , t["ClickWx"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["ClickWx"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["ClickWx"]))).As("ClickWxCost")
               , t["ClickBtnWx"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["ClickBtnWx"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["ClickBtnWx"]))).As("ClickBtnWxCost")
               , t["CopyWx"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["CopyWx"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["CopyWx"]))).As("CopyWxCost")
               , t["OpenWx"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["OpenWx"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["OpenWx"]))).As("OpenWxCost")
               , t["ScanWx"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["ScanWx"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["ScanWx"]))).As("ScanWxCost")
               , t["Submit"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Submit"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Submit"]))).As("SubmitCost")
               , t["Phone"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Phone"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Phone"]))).As("PhoneCost")
               , t["Download"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Download"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Download"]))).As("DownloadCost")
               , t["Register"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Register"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Register"]))).As("RegisterCost")
               , t["Login"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Login"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Login"]))).As("LoginCost")
               , t["DialogueZx"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["DialogueZx"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["DialogueZx"]))).As("DialogueZxCost")
               , t["Cart"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Cart"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Cart"]))).As("CartCost")
               , t["Order"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Order"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Order"]))).As("OrderCost")
               , t["Payment"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Payment"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Payment"]))).As("PaymentCost")
               , t["Signup"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Signup"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Signup"]))).As("SignupCost")
               , t["Activity"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["Activity"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["Activity"]))).As("ActivityCost")
               , t["TConv1"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["TConv1"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["TConv1"]))).As("TConv1Cost")
               , t["TConv2"]




                , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["TConv2"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["TConv2"]))).As("TConv2Cost")
               , t["TConv3"]

               , t["Cost"].CaseWhen(t["Cost"], new KeyValuePair<Parameter, SqlColumn>(t["TConv3"] > 0, Column.To(Column.ToRound(t["Cost"]) / t["TConv3"]))).As("TConv3Cost"));


            // The select above is mapped to this column list by position. Its three unaliased
            // ratio expressions land in ITR, CAR and WSR in that order, so adding or moving a
            // column means changing both lists together. The Cost and Click columns of the
            // subquery are used only in the expressions and are not inserted.
            reVal += Sem.IdeaReportConvert.InsertSelect(new SqlColumn[] {
                  Sem.IdeaReportConvert.Device
                   , Sem.IdeaReportConvert.IdeaId
                   , Sem.IdeaReportConvert.Year
                   , Sem.IdeaReportConvert.Month
                   , Sem.IdeaReportConvert.Day
                   , Sem.IdeaReportConvert.Week
                   , Sem.IdeaReportConvert.Conv
                   , Sem.IdeaReportConvert.ConvCost

                   , Sem.IdeaReportConvert.Dialogue
                   , Sem.IdeaReportConvert.DialogueCost
                   , Sem.IdeaReportConvert.Guest
                   , Sem.IdeaReportConvert.GuestCost
                   , Sem.IdeaReportConvert.Fleave
                   , Sem.IdeaReportConvert.FleaveCost
                   , Sem.IdeaReportConvert.ITR
                   , Sem.IdeaReportConvert.CAR
                   , Sem.IdeaReportConvert.WSR

                   , Sem.IdeaReportConvert.DeepConv
                   , Sem.IdeaReportConvert.DeepConvCost
                   , Sem.IdeaReportConvert.InvalidConv
                   , Sem.IdeaReportConvert.KfConv1
                   , Sem.IdeaReportConvert.KfConv2
                   , Sem.IdeaReportConvert.KfConv3
                   , Sem.IdeaReportConvert.KfConv4
                   , Sem.IdeaReportConvert.KfConv5
                   , Sem.IdeaReportConvert.KfConv6
                   , Sem.IdeaReportConvert.KfConv1Cost
                   , Sem.IdeaReportConvert.KfConv2Cost
                   , Sem.IdeaReportConvert.KfConv3Cost
                   , Sem.IdeaReportConvert.KfConv4Cost
                   , Sem.IdeaReportConvert.KfConv5Cost
                   , Sem.IdeaReportConvert.KfConv6Cost
                   , Sem.IdeaReportConvert.ClickWx
                   , Sem.IdeaReportConvert.ClickWxCost
                   , Sem.IdeaReportConvert.ClickBtnWx
                   , Sem.IdeaReportConvert.ClickBtnWxCost
                   , Sem.IdeaReportConvert.CopyWx
                   , Sem.IdeaReportConvert.CopyWxCost
                   , Sem.IdeaReportConvert.OpenWx
                   , Sem.IdeaReportConvert.OpenWxCost
                   , Sem.IdeaReportConvert.ScanWx
                   , Sem.IdeaReportConvert.ScanWxCost
                   , Sem.IdeaReportConvert.Submit
                   , Sem.IdeaReportConvert.SubmitCost
                   , Sem.IdeaReportConvert.Phone
                   , Sem.IdeaReportConvert.PhoneCost
                   , Sem.IdeaReportConvert.Download
                   , Sem.IdeaReportConvert.DownloadCost
                   , Sem.IdeaReportConvert.Register
                   , Sem.IdeaReportConvert.RegisterCost
                   , Sem.IdeaReportConvert.Login
                   , Sem.IdeaReportConvert.LoginCost
                   , Sem.IdeaReportConvert.DialogueZx
                   , Sem.IdeaReportConvert.DialogueZxCost
                   , Sem.IdeaReportConvert.Cart
                   , Sem.IdeaReportConvert.CartCost
                   , Sem.IdeaReportConvert.Order
                   , Sem.IdeaReportConvert.OrderCost
                   , Sem.IdeaReportConvert.Payment
                   , Sem.IdeaReportConvert.PaymentCost
                   , Sem.IdeaReportConvert.Signup
                   , Sem.IdeaReportConvert.SignupCost
                   , Sem.IdeaReportConvert.Activity
                   , Sem.IdeaReportConvert.ActivityCost
                   , Sem.IdeaReportConvert.TConv1
                   , Sem.IdeaReportConvert.TConv1Cost
                   , Sem.IdeaReportConvert.TConv2
                   , Sem.IdeaReportConvert.TConv2Cost
                   , Sem.IdeaReportConvert.TConv3
                   , Sem.IdeaReportConvert.TConv3Cost
                   }, actInsert).ExecuteNonQuery(GetDbIndex(auth));



            // The result is the sum of the two ExecuteNonQuery results, and it is 0 when the
            // platform check fails.
            return reVal;

        }
    }
}
