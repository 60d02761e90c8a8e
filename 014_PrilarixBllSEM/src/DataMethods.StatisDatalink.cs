/*
 * Rolls per-device report rows up into combined rows. For four report tables in turn, it reads the
 * rows whose Day falls in the requested range and whose Device is 1 or 2, groups them without
 * Device, sums the metric columns and inserts the results back into the same table with Device set
 * to 0. Each step is an insert-from-select built on the same pattern and run against the database
 * picked by GetDbIndex(auth). The counts the steps return are added into one total. No step reads
 * another step's output, so their order does not change the rows written.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Data.V3;
using QuaveNor;
using Prilarix.Common;

namespace Prilarix.BllSEM
{
    public partial class DataMethods
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisDatalink(Auth auth, DateTime startDate, DateTime endDate)
        {
            // For a platform that ReportManager.IsSearch rejects, nothing is queried or written. A
            // result of 0 can therefore mean either that the call was skipped or that no rows
            // matched.
            if (!ReportManager.IsSearch(auth.Plat)) return 0;

            // Running total of the counts returned by the four ExecuteNonQuery calls. It is what
            // the method returns.
            var order = 0;
            // Both bounds are inclusive (>= and <=), so passing the same date for start and end
            // processes exactly one day value.
            var startint = Prilarix.Common.DateTimeHelper.GetDay(startDate);
            var endint = Prilarix.Common.DateTimeHelper.GetDay(endDate);
            // Select columns map to the insert columns by position. The constant Column.ToValue(0)
            // sits in the slot that lines up with Device, so every inserted row gets Device 0.
            // There are no sums here: grouping without Device only merges rows that match on all
            // other columns, so a search word seen on both device 1 and device 2 for the same day
            // and keyword becomes a single Device 0 row.
            var command = ReportTables.SearchwordList.Select(Column.ToValue(0), ReportTables.SearchwordList.PlanId, ReportTables.SearchwordList.GroupId, ReportTables.SearchwordList.IdeaId,
                ReportTables.SearchwordList.KeywordId, ReportTables.SearchwordList.Searchword, ReportTables.SearchwordList.Day);
            // Only Device 1 and 2 rows are read, so Device 0 rows already in the table are not
            // folded back into the new totals.
            command.WhereBuilder = (ReportTables.SearchwordList.Day>= startint) & (ReportTables.SearchwordList.Day <= endint) & (ReportTables.SearchwordList.Device == new Value[] {1, 2});
            command.Group = new GroupBy(ReportTables.SearchwordList.Day, ReportTables.SearchwordList.IdeaId, ReportTables.SearchwordList.KeywordId, ReportTables.SearchwordList.Searchword, ReportTables.SearchwordList.PlanId, ReportTables.SearchwordList.GroupId);
            // The insert column list must stay in the same order as the select list above. Adding
            // a column means adding it at the same position in both lists.
            order += ReportTables.SearchwordList.InsertSelect(new SqlColumn[] {
                ReportTables.SearchwordList.Device, ReportTables.SearchwordList.PlanId, ReportTables.SearchwordList.GroupId, ReportTables.SearchwordList.IdeaId, ReportTables.SearchwordList.KeywordId,
                ReportTables.SearchwordList.Searchword, ReportTables.SearchwordList.Day
            }, command).
                ExecuteNonQuery(GetDbIndex(auth));

            // Conv is summed across devices. For example, a day, idea, keyword and search word
            // with Conv 3 on device 1 and Conv 5 on device 2 yields one Device 0 row with Conv 8.
            command = ReportTables.ConvertReport.Select(Column.ToValue(0), ReportTables.ConvertReport.IdeaId, ReportTables.ConvertReport.KeywordId, ReportTables.ConvertReport.Searchword,
                ReportTables.ConvertReport.Year, ReportTables.ConvertReport.Month, ReportTables.ConvertReport.Week, ReportTables.ConvertReport.Day,
                ReportTables.ConvertReport.Conv.SUM());
            command.WhereBuilder = (ReportTables.ConvertReport.Day >= startint) & (ReportTables.ConvertReport.Day <= endint) & (ReportTables.ConvertReport.Device == new Value[] { 1, 2 });
            // Year, Month and Week are in the grouping so they can be selected without an
            // aggregate and copied onto the combined row. PlanId and GroupId are not carried over
            // for this table, unlike the search word list.
            command.Group = new GroupBy(ReportTables.ConvertReport.Day, ReportTables.ConvertReport.IdeaId, ReportTables.ConvertReport.KeywordId, ReportTables.ConvertReport.Searchword,
                ReportTables.ConvertReport.Year, ReportTables.ConvertReport.Month, ReportTables.ConvertReport.Week);
            // The position of Conv in this list matches Conv.SUM() in the select, so the summed
            // value lands in Conv.
            order += ReportTables.ConvertReport.InsertSelect(new SqlColumn[] {
                ReportTables.ConvertReport.Device, ReportTables.ConvertReport.IdeaId, ReportTables.ConvertReport.KeywordId, ReportTables.ConvertReport.Searchword,
                ReportTables.ConvertReport.Year, ReportTables.ConvertReport.Month, ReportTables.ConvertReport.Week, ReportTables.ConvertReport.Day,
                ReportTables.ConvertReport.Conv
            }, command).
                ExecuteNonQuery(GetDbIndex(auth));

            // Same roll-up for the custom conversion table. Each summed metric here must keep its
            // position relative to its target column in the insert list below.
            command = ReportTables.ConvertCustomReport.Select(Column.ToValue(0), ReportTables.ConvertCustomReport.IdeaId, ReportTables.ConvertCustomReport.KeywordId, ReportTables.ConvertCustomReport.Searchword,
                   ReportTables.ConvertCustomReport.Year, ReportTables.ConvertCustomReport.Month, ReportTables.ConvertCustomReport.Week, ReportTables.ConvertCustomReport.Day,
                   ReportTables.ConvertCustomReport.Dialogue.SUM(), ReportTables.ConvertCustomReport.Fleave.SUM(), ReportTables.ConvertCustomReport.Guest.SUM(),
                   ReportTables.ConvertCustomReport.TotalDialogue.SUM(), ReportTables.ConvertCustomReport.TotalLeave.SUM(), ReportTables.ConvertCustomReport.TotalGuest.SUM(),
                   ReportTables.ConvertCustomReport.DeepConv.SUM(), ReportTables.ConvertCustomReport.InvalidConv.SUM(), ReportTables.ConvertCustomReport.KfConv1.SUM(), ReportTables.ConvertCustomReport.KfConv2.SUM(),
                   ReportTables.ConvertCustomReport.KfConv3.SUM(), ReportTables.ConvertCustomReport.KfConv4.SUM(), ReportTables.ConvertCustomReport.KfConv5.SUM(), ReportTables.ConvertCustomReport.KfConv6.SUM());
            command.WhereBuilder = (ReportTables.ConvertCustomReport.Day >= startint) & (ReportTables.ConvertCustomReport.Day <= endint) & (ReportTables.ConvertCustomReport.Device == new Value[] { 1, 2 });
            // The Total columns are summed like every other metric.
            command.Group = new GroupBy(ReportTables.ConvertCustomReport.Day, ReportTables.ConvertCustomReport.IdeaId, ReportTables.ConvertCustomReport.KeywordId, ReportTables.ConvertCustomReport.Searchword,
                ReportTables.ConvertCustomReport.Year, ReportTables.ConvertCustomReport.Month, ReportTables.ConvertCustomReport.Week);
            // The eight key columns come first, then the metrics in exactly the order they were
            // summed in the select. Swapping two entries would store one metric's total under
            // another's column without any error.
            order += ReportTables.ConvertCustomReport.InsertSelect(new SqlColumn[] {
                ReportTables.ConvertCustomReport.Device, ReportTables.ConvertCustomReport.IdeaId, ReportTables.ConvertCustomReport.KeywordId, ReportTables.ConvertCustomReport.Searchword,
                ReportTables.ConvertCustomReport.Year, ReportTables.ConvertCustomReport.Month, ReportTables.ConvertCustomReport.Week, ReportTables.ConvertCustomReport.Day,
                ReportTables.ConvertCustomReport.Dialogue, ReportTables.ConvertCustomReport.Fleave, ReportTables.ConvertCustomReport.Guest, ReportTables.ConvertCustomReport.TotalDialogue,
                ReportTables.ConvertCustomReport.TotalLeave, ReportTables.ConvertCustomReport.TotalGuest,
                ReportTables.ConvertCustomReport.DeepConv, ReportTables.ConvertCustomReport.InvalidConv, ReportTables.ConvertCustomReport.KfConv1, ReportTables.ConvertCustomReport.KfConv2, 
                ReportTables.ConvertCustomReport.KfConv3, ReportTables.ConvertCustomReport.KfConv4, ReportTables.ConvertCustomReport.KfConv5, ReportTables.ConvertCustomReport.KfConv6
            }, command).
                ExecuteNonQuery(GetDbIndex(auth));

            // Same roll-up for the landing page table, with all of its action counters summed
            // across the two devices.
            command = ReportTables.LandingPageReport.Select(Column.ToValue(0),
               ReportTables.LandingPageReport.IdeaId, ReportTables.LandingPageReport.KeywordId, ReportTables.LandingPageReport.Searchword,
               ReportTables.LandingPageReport.Year, ReportTables.LandingPageReport.Month, ReportTables.LandingPageReport.Week, ReportTables.LandingPageReport.Day,
               ReportTables.LandingPageReport.ClickWx.SUM(), ReportTables.LandingPageReport.ClickBtnWx.SUM(), ReportTables.LandingPageReport.CopyWx.SUM(), ReportTables.LandingPageReport.OpenWx.SUM(),
               ReportTables.LandingPageReport.ScanWx.SUM(), ReportTables.LandingPageReport.Submit.SUM(), ReportTables.LandingPageReport.Phone.SUM(), ReportTables.LandingPageReport.Download.SUM(),
               ReportTables.LandingPageReport.Register.SUM(), ReportTables.LandingPageReport.Login.SUM(), ReportTables.LandingPageReport.DialogueZx.SUM(),
               ReportTables.LandingPageReport.Cart.SUM(), ReportTables.LandingPageReport.Order.SUM(), ReportTables.LandingPageReport.Payment.SUM(),
               ReportTables.LandingPageReport.Signup.SUM(), ReportTables.LandingPageReport.Activity.SUM(),
               ReportTables.LandingPageReport.TConv1.SUM(), ReportTables.LandingPageReport.TConv2.SUM(), ReportTables.LandingPageReport.TConv3.SUM());
            command.WhereBuilder = (ReportTables.LandingPageReport.Day >= startint) & (ReportTables.LandingPageReport.Day <= endint) & (ReportTables.LandingPageReport.Device == new Value[] { 1, 2 });
            command.Group = new GroupBy(ReportTables.LandingPageReport.Day, ReportTables.LandingPageReport.IdeaId, ReportTables.LandingPageReport.KeywordId, ReportTables.LandingPageReport.Searchword,
                ReportTables.LandingPageReport.Year, ReportTables.LandingPageReport.Month, ReportTables.LandingPageReport.Week);
            // As with the other tables, this column list and the select list must line up one for
            // one, key columns first and then the counters.
            order += ReportTables.LandingPageReport.InsertSelect(new SqlColumn[] {
                ReportTables.LandingPageReport.Device, ReportTables.LandingPageReport.IdeaId, ReportTables.LandingPageReport.KeywordId, ReportTables.LandingPageReport.Searchword,
                ReportTables.LandingPageReport.Year, ReportTables.LandingPageReport.Month, ReportTables.LandingPageReport.Week, ReportTables.LandingPageReport.Day,
                ReportTables.LandingPageReport.ClickWx, ReportTables.LandingPageReport.ClickBtnWx, ReportTables.LandingPageReport.CopyWx, ReportTables.LandingPageReport.OpenWx,
                ReportTables.LandingPageReport.ScanWx, ReportTables.LandingPageReport.Submit, ReportTables.LandingPageReport.Phone, ReportTables.LandingPageReport.Download,
                ReportTables.LandingPageReport.Register, ReportTables.LandingPageReport.Login, ReportTables.LandingPageReport.DialogueZx,
                ReportTables.LandingPageReport.Cart, ReportTables.LandingPageReport.Order, ReportTables.LandingPageReport.Payment,
                ReportTables.LandingPageReport.Signup, ReportTables.LandingPageReport.Activity,
                ReportTables.LandingPageReport.TConv1, ReportTables.LandingPageReport.TConv2, ReportTables.LandingPageReport.TConv3
                }, command).
                ExecuteNonQuery(GetDbIndex(auth));

            // The sum of the counts reported for the four inserts, not the number of distinct
            // combined rows per table.
            return order;
        }

    }
}
