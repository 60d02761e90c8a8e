/*
 * Builds per-search-term rollups for a day range with four INSERT ... SELECT statements, run one
 * after another against the database that GetDbIndex(auth) selects. The first two merge the Device
 * 1 and Device 2 rows of the search-term report table and the listing table into new Device 0 rows
 * in those same tables. The third joins listing rows to report rows and writes the summed cost,
 * clicks and displays into the Sup table. The fourth left-joins the Sup rows to three conversion
 * sources and writes counts and per-conversion costs into the convert table. Each step reads what
 * the earlier steps wrote, so the order of the steps matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Prilarix.Common;
using QuaveNor;
using QuaveNor.SEM;
using System.Runtime.CompilerServices;

namespace Prilarix.Data.V3.SEM
{
    public partial class DataMethods
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it always runs as
        /// its own call frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisSearchword(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Gate on the caller's platform: any statement runs only when ReportManager.IsSearch
            // accepts auth.Plat, so callers on other platforms get 0 and no table is read or
            // written.
            if (!ReportManager.IsSearch(auth.Plat))
            {
                // Early exit before any command is built, so nothing reaches GetDbIndex or the
                // database.
                return 0;
            }

            // day1 and day2 are the inclusive lower and upper bounds in every WHERE clause below,
            // and both come from the same GetDay conversion. If day1 is greater than day2, no row
            // can pass both tests, and every insert then writes nothing.
            var day1 = startDate.GetDay();
            // The end date is converted the same way as the start date, so both bounds compare
            // against the stored Day column in one form.
            var day2 = endDate.GetDay();

            // Running total of rows written. It collects the results of the report, listing and
            // convert inserts; the Sup insert's count is never added to it.
            int affectRows = 0;

            //CPC,CTR,CPM二次计算 （当保存以后可以进行二次计算，由于使用了聚合函数，在将关键词累加的时候也是要二次计算的； 二次计算后值有可能会出入很大，需注意，但是这么计算是没问题的。）
            var command = Sem.SearchwordReport.Select(
                   Column.ToValue(0),
                   Sem.SearchwordReport.IdeaId,
                   Sem.SearchwordReport.KeywordId,
                   Sem.SearchwordReport.Searchword,
                   Sem.SearchwordReport.MatchType,
                   Sem.SearchwordReport.PcDestinationUrl,
                   Sem.SearchwordReport.MobileDestinationUrl,

                   Sem.SearchwordReport.Year,
                   Sem.SearchwordReport.Month,
                   Sem.SearchwordReport.Day,
                   Sem.SearchwordReport.Week,

                   Sem.SearchwordReport.Display.SUM(),
                   Sem.SearchwordReport.Click.SUM(), //该列必不可少
                   Sem.SearchwordReport.Cost.SUM(),
                   Column.To(Column.ToRound(Sem.SearchwordReport.Cost.SUM()) / Sem.SearchwordReport.Click.SUM()),  //CPC
                   Column.To(Column.ToRound(Sem.SearchwordReport.Click.SUM()) * Column.ToValue(100) / Sem.SearchwordReport.Display.SUM()),  //CTR
                   Column.To(Column.ToRound(Sem.SearchwordReport.Cost.SUM()) / Sem.SearchwordReport.Display.SUM() * Column.ToValue(1000))   //CPM
                );
            // Only Device 1 and Device 2 rows are read. The inserted rows take Device 0 from the
            // Column.ToValue(0) first select column, so the combined rows this step writes never
            // match this filter and are not folded in again as input.
            command.WhereBuilder = (Sem.SearchwordReport.Day >= day1) &
                                   (Sem.SearchwordReport.Day <= day2)
                                   & ((Sem.SearchwordReport.Device == 1) | (Sem.SearchwordReport.Device == 2))
                ;
            // The grouping key is every select column that is not summed: day, term, idea,
            // keyword, match type, both destination URLs, year, month and week. Devices 1 and 2
            // merge only when all of these agree, so a term whose URLs differ by device ends up as
            // separate Device 0 rows.
            command.Group = new GroupBy(Sem.SearchwordReport.Day ,
                Sem.SearchwordReport.Searchword,
                Sem.SearchwordReport.IdeaId,
                Sem.SearchwordReport.KeywordId,

                Sem.SearchwordReport.MatchType,
                Sem.SearchwordReport.PcDestinationUrl,
                Sem.SearchwordReport.MobileDestinationUrl
                , Sem.SearchwordReport.Year
                , Sem.SearchwordReport.Month
                , Sem.SearchwordReport.Week
                );

            // The target column list maps to the select list by position: Column.ToValue(0) lands
            // in Device, then IdeaId through Week line up one to one, followed by Display, Click,
            // Cost and the three derived ratios. A column added or moved in one list must be
            // placed at the same position in the other. For a group with sums Cost 50, Click 20
            // and Display 1000, the ratios come to CPC 50/20 = 2.5, CTR 20*100/1000 = 2 and CPM
            // 50/1000*1000 = 50.
            affectRows = Sem.SearchwordReport.InsertSelect(new SqlColumn[]
                {
                 Sem.SearchwordReport.Device,
                 Sem.SearchwordReport.IdeaId,
                 Sem.SearchwordReport.KeywordId,
                 Sem.SearchwordReport.Searchword,
                 Sem.SearchwordReport.MatchType,
                 Sem.SearchwordReport.PcDestinationUrl,
                 Sem.SearchwordReport.MobileDestinationUrl,

                 Sem.SearchwordReport.Year,
                 Sem.SearchwordReport.Month,
                 Sem.SearchwordReport.Day,
                 Sem.SearchwordReport.Week,
                 Sem.SearchwordReport.Display,
                 Sem.SearchwordReport.Click, //该列必不可少
                 Sem.SearchwordReport.Cost,
                 Sem.SearchwordReport.CPC,
                 Sem.SearchwordReport.CTR,
                 Sem.SearchwordReport.CPM
                }, command).ExecuteNonQuery(GetDbIndex(auth));

            // The same device merge for the listing table. The constant 0 again becomes Device,
            // and PlanId and GroupId are carried along with the ids, the term and the day.
            command = Sem.SearchwordList.Select(
                   Column.ToValue(0),
                   Sem.SearchwordList.PlanId,
                   Sem.SearchwordList.GroupId,
                   Sem.SearchwordList.IdeaId,
                   Sem.SearchwordList.KeywordId,
                   Sem.SearchwordList.Searchword,
                   Sem.SearchwordList.Day
                );
            // Same inclusive day bounds and Device 1/2 filter as the report step, so the Device 0
            // listing rows written here are not read back as input.
            command.WhereBuilder = (Sem.SearchwordList.Day >= day1) &
                                   (Sem.SearchwordList.Day <= day2)
                                   & ((Sem.SearchwordList.Device == 1) | (Sem.SearchwordList.Device == 2))
                ;
            // Grouping is by day, search term, idea and keyword, so each such combination yields
            // one Device 0 listing row. That one row is what the later join matches against the
            // Device 0 report rows.
            command.Group = new GroupBy(Sem.SearchwordList.Day,
                Sem.SearchwordList.Searchword,
                Sem.SearchwordList.IdeaId,
                Sem.SearchwordList.KeywordId
                );

            // Positional match again: 0 goes to Device, then PlanId, GroupId, IdeaId, KeywordId,
            // Searchword and Day in that order. The row count is added to the total from the
            // report step.
            affectRows += Sem.SearchwordList.InsertSelect(new SqlColumn[]
                {
                 Sem.SearchwordList.Device,
                 Sem.SearchwordList.PlanId,
                 Sem.SearchwordList.GroupId,
                 Sem.SearchwordList.IdeaId,
                 Sem.SearchwordList.KeywordId,
                 Sem.SearchwordList.Searchword,
                 Sem.SearchwordList.Day
                }, command).ExecuteNonQuery(GetDbIndex(auth));

            // This select joins every listing row in the day range to every report row that
            // shares device, day, keyword, idea and search term. That includes the Device 0 rows
            // the two steps above have just written.
            var supCommand = Sem.SearchwordList.Select(Sem.SearchwordList.Device,
                Sem.SearchwordList.KeywordId,
                Sem.SearchwordList.IdeaId,
                Sem.SearchwordList.Searchword,

                Sem.SearchwordReport.Year,
                Sem.SearchwordReport.Month,
                Sem.SearchwordReport.Day,
                Sem.SearchwordReport.Week,

                Sem.SearchwordReport.Cost.SUM(),
                Sem.SearchwordReport.Click.SUM(),
                Sem.SearchwordReport.Display.SUM(),

                Sem.SearchwordReport.MatchType,
                Sem.SearchwordReport.PcDestinationUrl,
                Sem.SearchwordReport.MobileDestinationUrl
            );
            // Inner join on the five-part key of device, day, keyword, idea and term. A report row
            // with no listing row for the same key adds nothing to the Sup table, and a listing
            // row with no report row produces no Sup row either.
            supCommand.InnerJoin(Sem.SearchwordReport, new ColumnPair(Sem.SearchwordList.Device, Sem.SearchwordReport.Device),
                                                       new ColumnPair(Sem.SearchwordList.Day, Sem.SearchwordReport.Day),
                                                       new ColumnPair(Sem.SearchwordList.KeywordId, Sem.SearchwordReport.KeywordId),
                                                       new ColumnPair(Sem.SearchwordList.IdeaId, Sem.SearchwordReport.IdeaId),
                                                       new ColumnPair(Sem.SearchwordList.Searchword, Sem.SearchwordReport.Searchword));
            // Only the day range restricts this read. The device is part of both the join and the
            // grouping, so the Device 1, Device 2 and combined Device 0 totals stay in separate
            // Sup rows instead of being summed together.
            supCommand.WhereBuilder = Sem.SearchwordList.Day >= day1 & Sem.SearchwordList.Day <= day2;
            // Grouping uses the same five columns as the join, so each key yields one Sup row that
            // carries its summed cost, clicks and displays.
            supCommand.Group = new GroupBy(Sem.SearchwordList.Device,
                Sem.SearchwordList.Day,
                Sem.SearchwordList.KeywordId,
                Sem.SearchwordList.IdeaId,
                Sem.SearchwordList.Searchword
            );

            // The column order mirrors the select: device, keyword, idea and term, then the four
            // date parts, then Cost, Click and Display in that order. Cost comes first here,
            // unlike the report insert. Match type and the two URLs come last. The returned count
            // is not added to affectRows.
            Sem.SearchwordReportSup.InsertSelect(new SqlColumn[]
                {
                 Sem.SearchwordReportSup.Device,
                 Sem.SearchwordReportSup.KeywordId,
                 Sem.SearchwordReportSup.IdeaId,
                 Sem.SearchwordReportSup.Searchword,

                 Sem.SearchwordReportSup.Year,
                 Sem.SearchwordReportSup.Month,
                 Sem.SearchwordReportSup.Day,
                 Sem.SearchwordReportSup.Week,

                 Sem.SearchwordReportSup.Cost,
                 Sem.SearchwordReportSup.Click,
                 Sem.SearchwordReportSup.Display,

                 Sem.SearchwordReportSup.MatchType,
                 Sem.SearchwordReportSup.PcDestinationUrl,
                 Sem.SearchwordReportSup.MobileDestinationUrl
                }, supCommand).ExecuteNonQuery(GetDbIndex(auth));

            #region

            // Reads the Sup rows back and attaches conversion totals. Conv comes from
            // ConvertReport; the dialogue, guest, leave, deep, invalid and six KfConv counts come
            // from ConvertCustomReport; the WeChat, form, phone, download, account, cart, order,
            // payment, signup, activity and TConv counts come from LandingPageReport. Each sum is
            // aliased with a CommonField name because the outer query below looks columns up by
            // those names.
            var convCommandBuilder = Sem.SearchwordReportSup.Select(
                    Sem.SearchwordReportSup.Device,
                Sem.SearchwordReportSup.KeywordId,
                Sem.SearchwordReportSup.IdeaId,
                Sem.SearchwordReportSup.Searchword,


                Sem.SearchwordReportSup.Year,
                Sem.SearchwordReportSup.Month,
                Sem.SearchwordReportSup.Day,
                Sem.SearchwordReportSup.Week,

                Sem.SearchwordReportSup.Cost,
                Sem.SearchwordReportSup.Click,

                Sem.ConvertReport.Conv.SUM().As(CommonField.Conv),
                Sem.ConvertCustomReport.Dialogue.SUM().As(CommonField.Dialogue),
                Sem.ConvertCustomReport.Guest.SUM().As(CommonField.Guest),
                Sem.ConvertCustomReport.Fleave.SUM().As(CommonField.Fleave),
                Sem.ConvertCustomReport.DeepConv.SUM().As(CommonField.DeepConv),
                Sem.ConvertCustomReport.InvalidConv.SUM().As(CommonField.InvalidConv),

                Sem.ConvertCustomReport.KfConv1.SUM().As(CommonField.KfConv1),
                Sem.ConvertCustomReport.KfConv2.SUM().As(CommonField.KfConv2),
                Sem.ConvertCustomReport.KfConv3.SUM().As(CommonField.KfConv3),
                Sem.ConvertCustomReport.KfConv4.SUM().As(CommonField.KfConv4),
                Sem.ConvertCustomReport.KfConv5.SUM().As(CommonField.KfConv5),
                Sem.ConvertCustomReport.KfConv6.SUM().As(CommonField.KfConv6),

                Sem.LandingPageReport.ClickWx.SUM().As(CommonField.ClickWx),
                Sem.LandingPageReport.ClickBtnWx.SUM().As(CommonField.ClickBtnWx),
                Sem.LandingPageReport.CopyWx.SUM().As(CommonField.CopyWx),
                Sem.LandingPageReport.OpenWx.SUM().As(CommonField.OpenWx),
                Sem.LandingPageReport.ScanWx.SUM().As(CommonField.ScanWx),
                Sem.LandingPageReport.Submit.SUM().As(CommonField.Submit),
                Sem.LandingPageReport.Phone.SUM().As(CommonField.Phone),
                Sem.LandingPageReport.Download.SUM().As(CommonField.Download),
                Sem.LandingPageReport.Register.SUM().As(CommonField.Register),
                Sem.LandingPageReport.Login.SUM().As(CommonField.Login),
                Sem.LandingPageReport.DialogueZx.SUM().As(CommonField.DialogueZx),
                Sem.LandingPageReport.Cart.SUM().As(CommonField.Cart),
                Sem.LandingPageReport.Order.SUM().As(CommonField.Order),
                Sem.LandingPageReport.Payment.SUM().As(CommonField.Payment),
                Sem.LandingPageReport.Signup.SUM().As(CommonField.Signup),
                Sem.LandingPageReport.Activity.SUM().As(CommonField.Activity),
                Sem.LandingPageReport.TConv1.SUM().As(CommonField.TConv1),
                Sem.LandingPageReport.TConv2.SUM().As(CommonField.TConv2),
                Sem.LandingPageReport.TConv3.SUM().As(CommonField.TConv3)
            );
            // Only the day range applies, so conversions are attached for every device value in
            // the Sup table, including the combined Device 0 rows written by the earlier steps.
            convCommandBuilder.WhereBuilder = (Sem.SearchwordReportSup.Day >= day1) &
                                              (Sem.SearchwordReportSup.Day <= day2)
                ;
            // The group key is the five join columns plus the date parts, so each Sup key gets one
            // output row however many conversion rows match it in the joined tables.
            convCommandBuilder.Group = new GroupBy(Sem.SearchwordReportSup.Device,

                    Sem.SearchwordReportSup.KeywordId,
                    Sem.SearchwordReportSup.IdeaId,
                    Sem.SearchwordReportSup.Searchword,

                    Sem.SearchwordReportSup.Day
                    , Sem.SearchwordReportSup.Year
                    , Sem.SearchwordReportSup.Month
                , Sem.SearchwordReportSup.Week
            );
            // Left joins keep every Sup row even when a source table has no matching row. In
            // standard SQL the SUM of such a column is then NULL rather than 0, and a NULL count
            // fails the "> 0" tests applied in the outer query.
            convCommandBuilder.LeftJoin(Sem.ConvertReport, new ColumnPair(Sem.SearchwordReportSup.Device, Sem.ConvertReport.Device),
                                                           new ColumnPair(Sem.SearchwordReportSup.Day, Sem.ConvertReport.Day),
                                                           new ColumnPair(Sem.SearchwordReportSup.KeywordId, Sem.ConvertReport.KeywordId),
                                                           new ColumnPair(Sem.SearchwordReportSup.IdeaId, Sem.ConvertReport.IdeaId),
                                                           new ColumnPair(Sem.SearchwordReportSup.Searchword, Sem.ConvertReport.Searchword));
            // ConvertCustomReport joins on the same five-column key, so its custom counts line up
            // with the same Sup row as Conv.
            convCommandBuilder.LeftJoin(Sem.ConvertCustomReport, new ColumnPair(Sem.SearchwordReportSup.Device, Sem.ConvertCustomReport.Device),
                                                                 new ColumnPair(Sem.SearchwordReportSup.Day, Sem.ConvertCustomReport.Day),
                                                                 new ColumnPair(Sem.SearchwordReportSup.KeywordId, Sem.ConvertCustomReport.KeywordId),
                                                                 new ColumnPair(Sem.SearchwordReportSup.IdeaId, Sem.ConvertCustomReport.IdeaId),
                                                                 new ColumnPair(Sem.SearchwordReportSup.Searchword, Sem.ConvertCustomReport.Searchword));
            // LandingPageReport uses the same key as well. These three joins are the only link
            // between the conversion sources and the Sup cost used in every per-conversion cost
            // below.
            convCommandBuilder.LeftJoin(Sem.LandingPageReport, new ColumnPair(Sem.SearchwordReportSup.Device, Sem.LandingPageReport.Device),
                                                               new ColumnPair(Sem.SearchwordReportSup.Day, Sem.LandingPageReport.Day),
                                                               new ColumnPair(Sem.SearchwordReportSup.KeywordId, Sem.LandingPageReport.KeywordId),
                                                               new ColumnPair(Sem.SearchwordReportSup.IdeaId, Sem.LandingPageReport.IdeaId),
                                                               new ColumnPair(Sem.SearchwordReportSup.Searchword, Sem.LandingPageReport.Searchword));
            // Wrapping the grouped query as the derived table tableOrIns lets the outer select
            // compute ratios from counts that are already summed. The tableOrIns[...] indexer
            // reaches each column through its CommonField name, so those names must match the
            // aliases above.
            var tableOrIns = convCommandBuilder.AsTable("tableOrIns");
            // Every cost column follows one pattern: CaseWhen pairs the condition "count > 0" with
            // the rounded Cost divided by that count, so the quotient is chosen only when the
            // count is positive. For Cost 120 and Conv 4, ConvCost is 120/4 = 30. The three
            // unaliased ratios after Fleave's cost are Dialogue*100/Conv, Guest*100/Dialogue and
            // Guest*100/Conv; with Conv 10, Dialogue 6 and Guest 3 they come to 60, 50 and 30.
            var command4 =
                tableOrIns.Select(
                    tableOrIns[CommonField.Device],
                    tableOrIns[CommonField.KeywordId],
                    tableOrIns[CommonField.IdeaId],
                    tableOrIns[CommonField.Searchword],

                    tableOrIns[CommonField.Year],
                    tableOrIns[CommonField.Month]
                    ,
                    tableOrIns[CommonField.Day],
                    tableOrIns[CommonField.Week],
                    tableOrIns[CommonField.Conv],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Conv] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Conv]))).As(CommonField.ConvCost),  //每转化成本
                    tableOrIns[CommonField.Dialogue],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Dialogue] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Dialogue]))).As(CommonField.DialogueCost),  //每咨询量成本
                    tableOrIns[CommonField.Guest],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Guest] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Guest]))).As(CommonField.GuestCost),  //每访客量成本
                    tableOrIns[CommonField.Fleave],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Fleave] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Fleave]))).As(CommonField.FleaveCost),  //每留言量成本
                    tableOrIns[CommonField.Dialogue] * Column.ToValue(100) / tableOrIns[CommonField.Conv],  //接待率（会话数/转化量） * 100
                    tableOrIns[CommonField.Guest] * Column.ToValue(100) / tableOrIns[CommonField.Dialogue],  //（客单量/会话量） * 100
                    tableOrIns[CommonField.Guest] * Column.ToValue(100) / tableOrIns[CommonField.Conv],  //（客单量/转化量） * 100

                    tableOrIns[CommonField.DeepConv],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.DeepConv] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.DeepConv]))).As(CommonField.DeepConvCost),  //深度转化量
                    tableOrIns[CommonField.InvalidConv], //无效转化量

                    tableOrIns[CommonField.KfConv1],
                    tableOrIns[CommonField.KfConv2],
                    tableOrIns[CommonField.KfConv3],
                    tableOrIns[CommonField.KfConv4],
                    tableOrIns[CommonField.KfConv5],
                    tableOrIns[CommonField.KfConv6],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.KfConv1] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.KfConv1]))).As(CommonField.KfConv1Cost),  //转化1成本
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.KfConv2] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.KfConv2]))).As(CommonField.KfConv2Cost),  //转化2成本
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.KfConv3] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.KfConv3]))).As(CommonField.KfConv3Cost),  //转化3成本
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.KfConv4] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.KfConv4]))).As(CommonField.KfConv4Cost),  //转化4成本
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.KfConv5] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.KfConv5]))).As(CommonField.KfConv5Cost),  //转化5成本
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.KfConv6] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.KfConv6]))).As(CommonField.KfConv6Cost),  //转化6成本

                    tableOrIns[CommonField.ClickWx],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.ClickWx] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.ClickWx]))).As(CommonField.ClickWxCost),  //加微信量成本
                    tableOrIns[CommonField.ClickBtnWx],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.ClickBtnWx] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.ClickBtnWx]))).As(CommonField.ClickBtnWxCost),  //点击复制按纽
                    tableOrIns[CommonField.CopyWx],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.CopyWx] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.CopyWx]))).As(CommonField.CopyWxCost),  //复制成功
                    tableOrIns[CommonField.OpenWx],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.OpenWx] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.OpenWx]))).As(CommonField.OpenWxCost),  //打微量成功
                    tableOrIns[CommonField.ScanWx],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.ScanWx] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.ScanWx]))).As(CommonField.ScanWxCost),   //二维码扫描
                    tableOrIns[CommonField.Submit],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Submit] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Submit]))).As(CommonField.SubmitCost),    //表单成功量
                    tableOrIns[CommonField.Phone],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Phone] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Phone]))).As(CommonField.PhoneCost),  //点击电话量
                    tableOrIns[CommonField.Download],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Download] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Download]))).As(CommonField.DownloadCost),  //下载量
                    tableOrIns[CommonField.Register],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Register] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Register]))).As(CommonField.RegisterCost),  //注册量
                    tableOrIns[CommonField.Login],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Login] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Login]))).As(CommonField.LoginCost),   //登录量
                    tableOrIns[CommonField.DialogueZx],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.DialogueZx] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.DialogueZx]))).As(CommonField.DialogueZxCost),  //咨询量自行上报
                    tableOrIns[CommonField.Cart],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Cart] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Cart]))).As(CommonField.CartCost),  //加购
                    tableOrIns[CommonField.Order],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Order] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Order]))).As(CommonField.OrderCost),  //订单量
                    tableOrIns[CommonField.Payment],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Payment] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Payment]))).As(CommonField.PaymentCost),  //支付量
                    tableOrIns[CommonField.Signup],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Signup] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Signup]))).As(CommonField.SignupCost),   //报名量
                    tableOrIns[CommonField.Activity],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.Activity] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.Activity]))).As(CommonField.ActivityCost),  //活动量（落地页自定义库双击标识原先为分享量）
                    tableOrIns[CommonField.TConv1],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.TConv1] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.TConv1]))).As(CommonField.TConv1Cost),  //落地页自定义1
                    tableOrIns[CommonField.TConv2],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.TConv2] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.TConv2]))).As(CommonField.TConv2Cost),  //落地页自定义2
                    tableOrIns[CommonField.TConv3],
                    tableOrIns[CommonField.Cost].CaseWhen(tableOrIns[CommonField.Cost], new KeyValuePair<Parameter, SqlColumn>(tableOrIns[CommonField.TConv3] > 0, Column.To(Column.ToRound(tableOrIns[CommonField.Cost]) / tableOrIns[CommonField.TConv3]))).As(CommonField.TConv3Cost)  //落地页自定义3

                ); //落地页自定义从库获取

            // The unaliased ratios get their target columns only by position, landing in ITR, CAR
            // and WSR. The select list and this list must therefore match column for column: most
            // counts are followed by their cost, but the six KfConv counts come before their six
            // costs. The row count is added to the running total.
            affectRows += Sem.SearchwordReportConvert.InsertSelect(new SqlColumn[]
                {
                 Sem.SearchwordReportConvert.Device,
                 Sem.SearchwordReportConvert.KeywordId,
                 Sem.SearchwordReportConvert.IdeaId,
                 Sem.SearchwordReportConvert.Searchword,
                 Sem.SearchwordReportConvert.Year,
                 Sem.SearchwordReportConvert.Month,
                 Sem.SearchwordReportConvert.Day,
                 Sem.SearchwordReportConvert.Week,
                 Sem.SearchwordReportConvert.Conv,
                 Sem.SearchwordReportConvert.ConvCost,
                 Sem.SearchwordReportConvert.Dialogue,
                 Sem.SearchwordReportConvert.DialogueCost,
                 Sem.SearchwordReportConvert.Guest,
                 Sem.SearchwordReportConvert.GuestCost,
                 Sem.SearchwordReportConvert.Fleave,
                 Sem.SearchwordReportConvert.FleaveCost,
                 Sem.SearchwordReportConvert.ITR,
                 Sem.SearchwordReportConvert.CAR,
                 Sem.SearchwordReportConvert.WSR,
                 Sem.SearchwordReportConvert.DeepConv,
                 Sem.SearchwordReportConvert.DeepConvCost,
                 Sem.SearchwordReportConvert.InvalidConv,
                 Sem.SearchwordReportConvert.KfConv1,
                 Sem.SearchwordReportConvert.KfConv2,
                 Sem.SearchwordReportConvert.KfConv3,
                 Sem.SearchwordReportConvert.KfConv4,
                 Sem.SearchwordReportConvert.KfConv5,
                 Sem.SearchwordReportConvert.KfConv6,
                 Sem.SearchwordReportConvert.KfConv1Cost,
                 Sem.SearchwordReportConvert.KfConv2Cost,
                 Sem.SearchwordReportConvert.KfConv3Cost,
                 Sem.SearchwordReportConvert.KfConv4Cost,
                 Sem.SearchwordReportConvert.KfConv5Cost,
                 Sem.SearchwordReportConvert.KfConv6Cost,
                 Sem.SearchwordReportConvert.ClickWx,
                 Sem.SearchwordReportConvert.ClickWxCost,
                 Sem.SearchwordReportConvert.ClickBtnWx,
                 Sem.SearchwordReportConvert.ClickBtnWxCost,
                 Sem.SearchwordReportConvert.CopyWx,
                 Sem.SearchwordReportConvert.CopyWxCost,
                 Sem.SearchwordReportConvert.OpenWx,
                 Sem.SearchwordReportConvert.OpenWxCost,
                 Sem.SearchwordReportConvert.ScanWx,
                 Sem.SearchwordReportConvert.ScanWxCost,
                 Sem.SearchwordReportConvert.Submit,
                 Sem.SearchwordReportConvert.SubmitCost,
                 Sem.SearchwordReportConvert.Phone,
                 Sem.SearchwordReportConvert.PhoneCost,
                 Sem.SearchwordReportConvert.Download,
                 Sem.SearchwordReportConvert.DownloadCost,
                 Sem.SearchwordReportConvert.Register,
                 Sem.SearchwordReportConvert.RegisterCost,
                 Sem.SearchwordReportConvert.Login,
                 Sem.SearchwordReportConvert.LoginCost,
                 Sem.SearchwordReportConvert.DialogueZx,
                 Sem.SearchwordReportConvert.DialogueZxCost,
                 Sem.SearchwordReportConvert.Cart,
                 Sem.SearchwordReportConvert.CartCost,
                 Sem.SearchwordReportConvert.Order,
                 Sem.SearchwordReportConvert.OrderCost,
                 Sem.SearchwordReportConvert.Payment,
                 Sem.SearchwordReportConvert.PaymentCost,
                 Sem.SearchwordReportConvert.Signup,
                 Sem.SearchwordReportConvert.SignupCost,
                 Sem.SearchwordReportConvert.Activity,
                 Sem.SearchwordReportConvert.ActivityCost,
                 Sem.SearchwordReportConvert.TConv1,
                 Sem.SearchwordReportConvert.TConv1Cost,
                 Sem.SearchwordReportConvert.TConv2,
                 Sem.SearchwordReportConvert.TConv2Cost,
                 Sem.SearchwordReportConvert.TConv3,
                 Sem.SearchwordReportConvert.TConv3Cost
                }, command4).ExecuteNonQuery(GetDbIndex(auth));

            #endregion

            // The total counts rows from the report, listing and convert inserts only; the Sup
            // rows are not included.
            return affectRows;
        }
    }
}
