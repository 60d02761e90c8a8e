/*
 * Builds daily conversion rollup tables for the account in auth over an inclusive day range, using
 * only INSERT ... SELECT statements against one database index. It first writes merged-device
 * copies of the search-word list, the conversion report and the custom conversion report rows,
 * folding devices 1 and 2 together under the Device value given by Value(0). It then joins the
 * search-word list to each level's report table and to both conversion tables, and writes per-day
 * totals into the search-word, keyword, idea, group, plan and account conversion tables. The merge
 * steps run first so that the later joins, which do not filter on device, also see the merged
 * rows. The return value is the sum of the rows affected by all nine statements.
 */
using System;
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;

namespace QuaveNor
{
    /// <summary>
    /// 数据统计相关方法 
    /// </summary>
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 统计预处理转化报表
        /// </summary>
        /// <param name="startDate">开始日期</param>
        /// <param name="endDate">结束日期</param>
        /// <returns>影响行数</returns>
        public int ConvReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            // An unsupported platform returns 0 before any statement runs. A result of 0 can
            // therefore mean that case, or that no rows in the range matched any of the nine
            // inserts.
            if (!Account.IsSupportedPlatform((int)auth.Plat)) return 0;
            int result = 0;
            // Both dates go through Tools.GetDay and are compared inclusively below. Equal start
            // and end dates therefore select exactly one Day value, because d >= d and d <= d both
            // hold.
            int startDay = Tools.GetDay(startDate);
            int endDay = Tools.GetDay(endDate);
            // Every statement in this method runs against this same index, so all source and
            // target tables must be reachable in the database it selects.
            DBIndex db = GetDbIndex(auth);
            ParameterBuilder pb = new ParameterBuilder();
            pb.And(SEM.SearchwordList.Day >= startDay);
            pb.And(SEM.SearchwordList.Day <= endDay);
            // Only rows stored with device 1 or 2 take part in the merge; rows with any other
            // Device value are not read by this step.
            pb.And(SEM.SearchwordList.Device == new Value[] { 1, 2 });
            // Device is taken from Value(0) instead of the stored column. Because Device is also
            // left out of the grouping, rows for devices 1 and 2 that share a key collapse into
            // one selected row carrying that value.
            Command cmd = SEM.SearchwordList.Select(db, new Column[] {
                SEM.SearchwordList.Device.Value(0),
                SEM.SearchwordList.PlanId,
                SEM.SearchwordList.GroupId,
                SEM.SearchwordList.IdeaId,
                SEM.SearchwordList.KeywordId,
                SEM.SearchwordList.SearchWord,
                SEM.SearchwordList.Year,
                SEM.SearchwordList.Month,
                SEM.SearchwordList.Day,
                SEM.SearchwordList.Week,
            }, pb);
            // The grouping has to be set on cmd before InsertSelect consumes it. Device is absent
            // from the key, which is what merges the two devices into one row per Day, IdeaId,
            // KeywordId and SearchWord.
            cmd.Group = new GroupBy(SEM.SearchwordList.Day, SEM.SearchwordList.IdeaId, SEM.SearchwordList.KeywordId, SEM.SearchwordList.SearchWord);
            // Target columns pair with the select list by position, ten to ten here. A column
            // added to or moved in one list must change in the other at the same place. The merged
            // rows are written back into SearchwordList itself.
            result += SEM.SearchwordList.InsertSelect(db, new Column[] {
                SEM.SearchwordList.Device, SEM.SearchwordList.PlanId, SEM.SearchwordList.GroupId, SEM.SearchwordList.IdeaId,
                SEM.SearchwordList.KeywordId, SEM.SearchwordList.SearchWord, SEM.SearchwordList.Year, SEM.SearchwordList.Month,
                SEM.SearchwordList.Day, SEM.SearchwordList.Week }, cmd).ExecuteNonQuery();

            // A fresh builder starts an empty condition set. Reusing the previous one would keep
            // adding And conditions on SearchwordList columns to a ConvertReport query.
            pb = new ParameterBuilder();
            pb.And(SEM.ConvertReport.Day >= startDay);
            pb.And(SEM.ConvertReport.Day <= endDay);
            pb.And(SEM.ConvertReport.Device == new Value[] { 1, 2 });
            // Conv is summed across both devices. Example: Conv 3 on device 1 and Conv 5 on device
            // 2 for the same Day, IdeaId, KeywordId and SearchWord give one inserted row with Conv
            // 8.
            cmd = SEM.ConvertReport.Select(db, new Column[] {
                SEM.ConvertReport.Device.Value(0),
                SEM.ConvertReport.IdeaId,
                SEM.ConvertReport.KeywordId,
                SEM.ConvertReport.SearchWord,
                SEM.ConvertReport.Day,
                SEM.ConvertReport.Conv.Sum(),
            }, pb);
            cmd.Group = new GroupBy(SEM.ConvertReport.Day, SEM.ConvertReport.IdeaId, SEM.ConvertReport.KeywordId, SEM.ConvertReport.SearchWord);
            // Six selected values fill six target columns in order, and the summed Conv lands in
            // Conv.
            result += SEM.ConvertReport.InsertSelect(db, new Column[] {
                SEM.ConvertReport.Device, SEM.ConvertReport.IdeaId, SEM.ConvertReport.KeywordId, SEM.ConvertReport.SearchWord, SEM.ConvertReport.Day,
                SEM.ConvertReport.Conv
            }, cmd).ExecuteNonQuery();
            pb = new ParameterBuilder();
            pb.And(SEM.ConvertCustomReport.Day >= startDay);
            pb.And(SEM.ConvertCustomReport.Day <= endDay);
            pb.And(SEM.ConvertCustomReport.Device == new Value[] { 1, 2 });
            // Dialogue, Fleave and Guest are summed across the two devices. TotalDialogue,
            // TotalLeave and TotalGuest are selected as stored, not summed.
            cmd = SEM.ConvertCustomReport.Select(db, new Column[] {
                SEM.ConvertCustomReport.Device.Value(0),
                SEM.ConvertCustomReport.IdeaId,
                SEM.ConvertCustomReport.KeywordId,
                SEM.ConvertCustomReport.SearchWord,
                SEM.ConvertCustomReport.Day,
                SEM.ConvertCustomReport.Dialogue.Sum(),
                SEM.ConvertCustomReport.Fleave.Sum(),
                SEM.ConvertCustomReport.Guest.Sum(),
                SEM.ConvertCustomReport.TotalDialogue,
                SEM.ConvertCustomReport.TotalLeave,
                SEM.ConvertCustomReport.TotalGuest,
            }, pb);
            cmd.Group = new GroupBy(SEM.ConvertCustomReport.Day, SEM.ConvertCustomReport.IdeaId, SEM.ConvertCustomReport.KeywordId, SEM.ConvertCustomReport.SearchWord);
            // Positions pair up as in the select: the three sums go to Dialogue, Fleave and Guest,
            // and the three Total columns follow in the same order.
            result += SEM.ConvertCustomReport.InsertSelect(db, new Column[] {
                SEM.ConvertCustomReport.Device, SEM.ConvertCustomReport.IdeaId, SEM.ConvertCustomReport.KeywordId, SEM.ConvertCustomReport.SearchWord, SEM.ConvertCustomReport.Day,
                SEM.ConvertCustomReport.Dialogue, SEM.ConvertCustomReport.Fleave, SEM.ConvertCustomReport.Guest, SEM.ConvertCustomReport.TotalDialogue, SEM.ConvertCustomReport.TotalLeave, SEM.ConvertCustomReport.TotalGuest
            }, cmd).ExecuteNonQuery();

            // This step and the five after it share one shape. SearchwordList is inner-joined to
            // one level's report table, so a search-word row without a matching report row yields
            // nothing. It is left-joined to both conversion tables, so rows without conversion
            // data are still kept.
            JoinTable[] joinTables = new JoinTable[] {
                    new JoinTable(SEM.SearchwordList, SEM.SearchwordReport, EJoin.InnerJoin),
                    new JoinTable(SEM.SearchwordList, SEM.ConvertReport, EJoin.LeftJoin),
                    new JoinTable(SEM.SearchwordList, SEM.ConvertCustomReport, EJoin.LeftJoin),
                };
            // Unlike the merge steps, no device filter is added here. The rows written in the
            // first three steps and the original per-device rows are both read, and each Device
            // value is grouped separately.
            pb = new ParameterBuilder();
            pb.And(SEM.SearchwordList.Day >= startDay);
            pb.And(SEM.SearchwordList.Day <= endDay);
            // Counts go through Sum, while cost and rate columns go through CustomFormat. The
            // select list has 19 entries, matching the 19 target columns below.
            cmd = SEM.SearchwordList.Select(db, new Column[] {
                SEM.SearchwordList.Device,
                SEM.SearchwordList.IdeaId,
                SEM.SearchwordList.KeywordId,
                SEM.SearchwordList.SearchWord,
                SEM.SearchwordList.Year,
                SEM.SearchwordList.Month,
                SEM.SearchwordList.Day,
                SEM.SearchwordList.Week,
                SEM.ConvertReport.Conv.Sum(),
                SEM.ConvertReport.ConvCost.CustomFormat(),
                SEM.ConvertCustomReport.Dialogue.Sum(),
                SEM.ConvertCustomReport.DialogueCost.CustomFormat(),
                SEM.ConvertCustomReport.Guest.Sum(),
                SEM.ConvertCustomReport.GuestCost.CustomFormat(),
                SEM.ConvertCustomReport.Fleave.Sum(),
                SEM.ConvertCustomReport.FleaveCost.CustomFormat(),
                SEM.ConvertCustomReport.ITR.CustomFormat(),
                SEM.ConvertCustomReport.CAR.CustomFormat(),
                SEM.ConvertCustomReport.WSR.CustomFormat(),
            }, joinTables, pb);
            // Output is one row per Device, Day, IdeaId, KeywordId and SearchWord, which is the
            // merge steps' key with Device added.
            cmd.Group = new GroupBy(SEM.SearchwordList.Device, SEM.SearchwordList.Day, SEM.SearchwordList.IdeaId, SEM.SearchwordList.KeywordId, SEM.SearchwordList.SearchWord);
            // The target column is spelled Searchword in SearchwordReportConvert. It receives
            // SEM.SearchwordList.SearchWord by position.
            result += SEM.SearchwordReportConvert.InsertSelect(db, new Column[] {
                SEM.SearchwordReportConvert.Device, SEM.SearchwordReportConvert.IdeaId, SEM.SearchwordReportConvert.KeywordId, SEM.SearchwordReportConvert.Searchword,
                SEM.SearchwordReportConvert.Year, SEM.SearchwordReportConvert.Month, SEM.SearchwordReportConvert.Day, SEM.SearchwordReportConvert.Week,
                SEM.SearchwordReportConvert.Conv, SEM.SearchwordReportConvert.ConvCost, SEM.SearchwordReportConvert.Dialogue, SEM.SearchwordReportConvert.DialogueCost,
                SEM.SearchwordReportConvert.Guest, SEM.SearchwordReportConvert.GuestCost, SEM.SearchwordReportConvert.Fleave, SEM.SearchwordReportConvert.FleaveCost,
                SEM.SearchwordReportConvert.ITR, SEM.SearchwordReportConvert.CAR, SEM.SearchwordReportConvert.WSR
            }, cmd).ExecuteNonQuery();

            // Keyword level: the inner join now targets KeywordReport, so only search words with a
            // matching keyword report row contribute.
            joinTables = new JoinTable[] {
                    new JoinTable(SEM.SearchwordList, SEM.KeywordReport, EJoin.InnerJoin),
                    new JoinTable(SEM.SearchwordList, SEM.ConvertReport, EJoin.LeftJoin),
                    new JoinTable(SEM.SearchwordList, SEM.ConvertCustomReport, EJoin.LeftJoin),
                };
            // The day range is applied to SearchwordList.Day, the table that all three joins start
            // from.
            pb = new ParameterBuilder();
            pb.And(SEM.SearchwordList.Day >= startDay);
            pb.And(SEM.SearchwordList.Day <= endDay);
            // Identity and date columns come from KeywordReport, and the sums and formatted costs
            // come from the two left-joined conversion tables. That gives 17 values for the 17
            // target columns.
            cmd = SEM.KeywordReport.Select(db, new Column[] {
                SEM.KeywordReport.Device,
                SEM.KeywordReport.KeywordId,
                SEM.KeywordReport.Year,
                SEM.KeywordReport.Month,
                SEM.KeywordReport.Day,
                SEM.KeywordReport.Week,
                SEM.ConvertReport.Conv.Sum(),
                SEM.ConvertReport.ConvCost.CustomFormat(),

                SEM.ConvertCustomReport.Dialogue.Sum(),
                SEM.ConvertCustomReport.DialogueCost.CustomFormat(),
                SEM.ConvertCustomReport.Guest.Sum(),
                SEM.ConvertCustomReport.GuestCost.CustomFormat(),
                SEM.ConvertCustomReport.Fleave.Sum(),
                SEM.ConvertCustomReport.FleaveCost.CustomFormat(),
                SEM.ConvertCustomReport.ITR.CustomFormat(),
                SEM.ConvertCustomReport.CAR.CustomFormat(),
                SEM.ConvertCustomReport.WSR.CustomFormat(),
            }, joinTables, pb);
            // Grouping by Device, KeywordId and Day collapses every search word and idea under one
            // keyword into one row per device per day.
            cmd.Group = new GroupBy(SEM.KeywordReport.Device, SEM.KeywordReport.KeywordId, SEM.KeywordReport.Day);
            result += SEM.KeywordReportConvert.InsertSelect(db, new Column[] {
                SEM.KeywordReportConvert.Device, SEM.KeywordReportConvert.KeywordId, SEM.KeywordReportConvert.Year, SEM.KeywordReportConvert.Month,
                SEM.KeywordReportConvert.Day, SEM.KeywordReportConvert.Week, SEM.KeywordReportConvert.Conv, SEM.KeywordReportConvert.ConvCost,
                SEM.KeywordReportConvert.Dialogue, SEM.KeywordReportConvert.DialogueCost, SEM.KeywordReportConvert.Guest, SEM.KeywordReportConvert.GuestCost,
                SEM.KeywordReportConvert.Fleave, SEM.KeywordReportConvert.FleaveCost, SEM.KeywordReportConvert.ITR, SEM.KeywordReportConvert.CAR, SEM.KeywordReportConvert.WSR
            }, cmd).ExecuteNonQuery();

            // Idea level: the join shape is the same, with IdeaReport as the inner-joined table.
            joinTables = new JoinTable[] {
                    new JoinTable(SEM.SearchwordList, SEM.IdeaReport, EJoin.InnerJoin),
                    new JoinTable(SEM.SearchwordList, SEM.ConvertReport, EJoin.LeftJoin),
                    new JoinTable(SEM.SearchwordList, SEM.ConvertCustomReport, EJoin.LeftJoin),
                };
            pb = new ParameterBuilder();
            pb.And(SEM.SearchwordList.Day >= startDay);
            pb.And(SEM.SearchwordList.Day <= endDay);
            // IdeaId and the date columns come from SearchwordList. The 17 selected values map in
            // order to the 17 IdeaReportConvert columns.
            cmd = SEM.SearchwordList.Select(db, new Column[] {
                SEM.SearchwordList.Device,
                SEM.SearchwordList.IdeaId,
                SEM.SearchwordList.Year,
                SEM.SearchwordList.Month,
                SEM.SearchwordList.Day,
                SEM.SearchwordList.Week,
                SEM.ConvertReport.Conv.Sum(),
                SEM.ConvertReport.ConvCost.CustomFormat(),

                SEM.ConvertCustomReport.Dialogue.Sum(),
                SEM.ConvertCustomReport.DialogueCost.CustomFormat(),
                SEM.ConvertCustomReport.Guest.Sum(),
                SEM.ConvertCustomReport.GuestCost.CustomFormat(),
                SEM.ConvertCustomReport.Fleave.Sum(),
                SEM.ConvertCustomReport.FleaveCost.CustomFormat(),
                SEM.ConvertCustomReport.ITR.CustomFormat(),
                SEM.ConvertCustomReport.CAR.CustomFormat(),
                SEM.ConvertCustomReport.WSR.CustomFormat(),
            }, joinTables, pb);
            // The key uses IdeaReport columns, giving one row per device, idea and day. Keyword
            // and search word are summed away.
            cmd.Group = new GroupBy(SEM.IdeaReport.Device, SEM.IdeaReport.IdeaId, SEM.IdeaReport.Day);
            result += SEM.IdeaReportConvert.InsertSelect(db, new Column[] {
                SEM.IdeaReportConvert.Device, SEM.IdeaReportConvert.IdeaId, SEM.IdeaReportConvert.Year, SEM.IdeaReportConvert.Month,
                SEM.IdeaReportConvert.Day, SEM.IdeaReportConvert.Week, SEM.IdeaReportConvert.Conv, SEM.IdeaReportConvert.ConvCost,
                SEM.IdeaReportConvert.Dialogue, SEM.IdeaReportConvert.DialogueCost, SEM.IdeaReportConvert.Guest, SEM.IdeaReportConvert.GuestCost,
                SEM.IdeaReportConvert.Fleave, SEM.IdeaReportConvert.FleaveCost, SEM.IdeaReportConvert.ITR, SEM.IdeaReportConvert.CAR, SEM.IdeaReportConvert.WSR
            }, cmd).ExecuteNonQuery();

            // Group level: GroupReport is the inner-joined table, and GroupId is read from
            // SearchwordList.
            joinTables = new JoinTable[] {
                    new JoinTable(SEM.SearchwordList, SEM.GroupReport, EJoin.InnerJoin),
                    new JoinTable(SEM.SearchwordList, SEM.ConvertReport, EJoin.LeftJoin),
                    new JoinTable(SEM.SearchwordList, SEM.ConvertCustomReport, EJoin.LeftJoin),
                };
            pb = new ParameterBuilder();
            pb.And(SEM.SearchwordList.Day >= startDay);
            pb.And(SEM.SearchwordList.Day <= endDay);
            cmd = SEM.SearchwordList.Select(db, new Column[] {
                SEM.SearchwordList.Device,
                SEM.SearchwordList.GroupId,
                SEM.SearchwordList.Year,
                SEM.SearchwordList.Month,
                SEM.SearchwordList.Day,
                SEM.SearchwordList.Week,
                SEM.ConvertReport.Conv.Sum(),
                SEM.ConvertReport.ConvCost.CustomFormat(),

                SEM.ConvertCustomReport.Dialogue.Sum(),
                SEM.ConvertCustomReport.DialogueCost.CustomFormat(),
                SEM.ConvertCustomReport.Guest.Sum(),
                SEM.ConvertCustomReport.GuestCost.CustomFormat(),
                SEM.ConvertCustomReport.Fleave.Sum(),
                SEM.ConvertCustomReport.FleaveCost.CustomFormat(),
                SEM.ConvertCustomReport.ITR.CustomFormat(),
                SEM.ConvertCustomReport.CAR.CustomFormat(),
                SEM.ConvertCustomReport.WSR.CustomFormat(),
            }, joinTables, pb);
            // Output is one row per device, group and day. Every idea, keyword and search word
            // under a group is folded into it.
            cmd.Group = new GroupBy(SEM.GroupReport.Device, SEM.GroupReport.GroupId, SEM.GroupReport.Day);
            result += SEM.GroupReportConvert.InsertSelect(db, new Column[] {
                SEM.GroupReportConvert.Device, SEM.GroupReportConvert.GroupId, SEM.GroupReportConvert.Year, SEM.GroupReportConvert.Month,
                SEM.GroupReportConvert.Day, SEM.GroupReportConvert.Week, SEM.GroupReportConvert.Conv, SEM.GroupReportConvert.ConvCost,
                SEM.GroupReportConvert.Dialogue, SEM.GroupReportConvert.DialogueCost, SEM.GroupReportConvert.Guest, SEM.GroupReportConvert.GuestCost,
                SEM.GroupReportConvert.Fleave, SEM.GroupReportConvert.FleaveCost, SEM.GroupReportConvert.ITR, SEM.GroupReportConvert.CAR, SEM.GroupReportConvert.WSR
            }, cmd).ExecuteNonQuery();

            // Plan level: PlanReport is the inner-joined table, with the same two left joins to
            // the conversion tables.
            joinTables = new JoinTable[] {
                    new JoinTable(SEM.SearchwordList, SEM.PlanReport, EJoin.InnerJoin),
                    new JoinTable(SEM.SearchwordList, SEM.ConvertReport, EJoin.LeftJoin),
                    new JoinTable(SEM.SearchwordList, SEM.ConvertCustomReport, EJoin.LeftJoin),
                };
            pb = new ParameterBuilder();
            pb.And(SEM.SearchwordList.Day >= startDay);
            pb.And(SEM.SearchwordList.Day <= endDay);
            // The select is built on PlanReport, but its identity and date columns all come from
            // SearchwordList. The 17 values map in order to PlanReportConvert.
            cmd = SEM.PlanReport.Select(db, new Column[] {
                SEM.SearchwordList.Device,
                SEM.SearchwordList.PlanId,
                SEM.SearchwordList.Year,
                SEM.SearchwordList.Month,
                SEM.SearchwordList.Day,
                SEM.SearchwordList.Week,
                SEM.ConvertReport.Conv.Sum(),
                SEM.ConvertReport.ConvCost.CustomFormat(),
                SEM.ConvertCustomReport.Dialogue.Sum(),
                SEM.ConvertCustomReport.DialogueCost.CustomFormat(),
                SEM.ConvertCustomReport.Guest.Sum(),
                SEM.ConvertCustomReport.GuestCost.CustomFormat(),
                SEM.ConvertCustomReport.Fleave.Sum(),
                SEM.ConvertCustomReport.FleaveCost.CustomFormat(),
                SEM.ConvertCustomReport.ITR.CustomFormat(),
                SEM.ConvertCustomReport.CAR.CustomFormat(),
                SEM.ConvertCustomReport.WSR.CustomFormat(),
            }, joinTables, pb);
            // Output is one row per device, plan and day.
            cmd.Group = new GroupBy(SEM.PlanReport.Device, SEM.PlanReport.PlanId, SEM.PlanReport.Day);
            result += SEM.PlanReportConvert.InsertSelect(db, new Column[] {
                SEM.PlanReportConvert.Device, SEM.PlanReportConvert.PlanId, SEM.PlanReportConvert.Year, SEM.PlanReportConvert.Month,
                SEM.PlanReportConvert.Day, SEM.PlanReportConvert.Week, SEM.PlanReportConvert.Conv, SEM.PlanReportConvert.ConvCost,
                SEM.PlanReportConvert.Dialogue, SEM.PlanReportConvert.DialogueCost, SEM.PlanReportConvert.Guest, SEM.PlanReportConvert.GuestCost,
                SEM.PlanReportConvert.Fleave, SEM.PlanReportConvert.FleaveCost, SEM.PlanReportConvert.ITR, SEM.PlanReportConvert.CAR, SEM.PlanReportConvert.WSR
            }, cmd).ExecuteNonQuery();

            // Account level: AccountReport is inner-joined, and the rollup covers every search
            // word in range that has a matching account report row.
            joinTables = new JoinTable[] {
                    new JoinTable(SEM.SearchwordList, SEM.AccountReport, EJoin.InnerJoin),
                    new JoinTable(SEM.SearchwordList, SEM.ConvertReport, EJoin.LeftJoin),
                    new JoinTable(SEM.SearchwordList, SEM.ConvertCustomReport, EJoin.LeftJoin),
                };
            pb = new ParameterBuilder();
            pb.And(SEM.SearchwordList.Day >= startDay);
            pb.And(SEM.SearchwordList.Day <= endDay);
            // Value((int)auth.Plat) and Value(auth.AccountId) fill the second and third positions,
            // which the insert maps to PlatId and AccountId, so each row carries the caller's
            // platform and account. The six Total columns and their costs are selected as stored,
            // without Sum.
            cmd = SEM.SearchwordList.Select(db, new Column[] {
                SEM.SearchwordList.Device,
                SEM.SearchwordList.Device.Value((int)auth.Plat),
                SEM.SearchwordList.KeywordId.Value(auth.AccountId),
                SEM.SearchwordList.Year,
                SEM.SearchwordList.Month,
                SEM.SearchwordList.Day,
                SEM.SearchwordList.Week,
                SEM.ConvertReport.Conv.Sum(),
                SEM.ConvertReport.ConvCost.CustomFormat(),
                SEM.ConvertCustomReport.Dialogue.Sum(),
                SEM.ConvertCustomReport.DialogueCost.CustomFormat(),
                SEM.ConvertCustomReport.Guest.Sum(),
                SEM.ConvertCustomReport.GuestCost.CustomFormat(),
                SEM.ConvertCustomReport.Fleave.Sum(),
                SEM.ConvertCustomReport.FleaveCost.CustomFormat(),
                SEM.ConvertCustomReport.ITR.CustomFormat(),
                SEM.ConvertCustomReport.CAR.CustomFormat(),
                SEM.ConvertCustomReport.WSR.CustomFormat(),

                SEM.ConvertCustomReport.TotalDialogue,
                SEM.ConvertCustomReport.TotalDialogueCost,
                SEM.ConvertCustomReport.TotalLeave,
                SEM.ConvertCustomReport.TotalLeaveCost,
                SEM.ConvertCustomReport.TotalGuest,
                SEM.ConvertCustomReport.TotalGuestCost,
            }, joinTables, pb);
            // Only Device and Day form the key, so each Device value yields one account row per
            // day. With both merged and per-device rows present, a single day can yield several
            // rows, one per Device value.
            cmd.Group = new GroupBy(SEM.SearchwordList.Device, SEM.SearchwordList.Day);
            // The 24 selected values pair with the 24 target columns by position, with PlatId and
            // AccountId second and third.
            result += SEM.AccountReportConvert.InsertSelect(db, new Column[] {
                SEM.AccountReportConvert.Device, SEM.AccountReportConvert.PlatId, SEM.AccountReportConvert.AccountId, SEM.AccountReportConvert.Year, SEM.AccountReportConvert.Month,
                SEM.AccountReportConvert.Day, SEM.AccountReportConvert.Week, SEM.AccountReportConvert.Conv, SEM.AccountReportConvert.ConvCost,
                SEM.AccountReportConvert.Dialogue, SEM.AccountReportConvert.DialogueCost, SEM.AccountReportConvert.Guest, SEM.AccountReportConvert.GuestCost,
                SEM.AccountReportConvert.Fleave, SEM.AccountReportConvert.FleaveCost, SEM.AccountReportConvert.ITR, SEM.AccountReportConvert.CAR, SEM.AccountReportConvert.WSR,
                SEM.AccountReportConvert.TotalDialogue,
                SEM.AccountReportConvert.TotalDialogueCost,
                SEM.AccountReportConvert.TotalLeave,
                SEM.AccountReportConvert.TotalLeaveCost,
                SEM.AccountReportConvert.TotalGuest,
                SEM.AccountReportConvert.TotalGuestCost,
            }, cmd).ExecuteNonQuery();

            // This is the sum of the ExecuteNonQuery counts from all nine inserts. Example: 4
            // merged search-word rows, 3 merged conversion rows, 2 merged custom rows and 20
            // rollup rows return 29.
            return result;
        }
    }
}
