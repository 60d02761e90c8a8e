/*
 * Merges device-level report rows for one account into combined rows. For a day range, four report
 * tables are each read for rows whose Device is 0 or 2 and grouped by day, creative, keyword and
 * search word, plus either plan and group or year, month and week. The grouped rows are written
 * back into the same table as new rows whose Device is the constant 0. Counter columns are summed
 * across each group, while the search-word list keeps one row per distinct combination. Each block
 * runs as its own INSERT ... SELECT on a connection from GetConnection(auth), and the counts the
 * blocks report are added into the return value.
 */
using System;
using System.Linq;
using Prilarix.Data;
using QuaveNor;
using Prilarix.Common;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
        #region 基础数据

        /// <summary>
        /// Returns the total that the four ExecuteNonQuery calls report, or 0 when the platform
        /// check fails. No transaction is opened here, so if a later block throws, the exception
        /// propagates after the earlier inserts have already executed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int StatisDatalink(Auth auth, DateTime startDate, DateTime endDate)
        {
            // When IsSearch is false for auth.Plat, no query runs and the caller gets 0, which
            // looks the same as a run that inserted nothing.
            if (!ReportManager.IsSearch(auth.Plat))
            {
                return 0;
            }

            int count = 0;

            // Both bounds are converted to the integer day form stored in the Day columns, and the
            // filters below use >= and <=, so both startDate and endDate are included. A start
            // after the end matches no rows.
            int startInt = DateTimeHelper.GetDay(startDate);
            int endInt = DateTimeHelper.GetDay(endDate);

            {
                // The leading Column.ToValue(0) fills Device in the insert list, so the select and
                // insert columns must stay in the same order. Adding a column to one list but not
                // the other shifts every value after it.
                Command cmd = HuiChuan.SearchwordList.Select(Column.ToValue(0), HuiChuan.SearchwordList.PlanId, HuiChuan.SearchwordList.GroupId, HuiChuan.SearchwordList.IdeaId, HuiChuan.SearchwordList.KeywordId, HuiChuan.SearchwordList.Searchword, HuiChuan.SearchwordList.Day);
                // The device filter matches 0 or 2, so rows that already have Device 0 are also
                // part of the source set.
                cmd.WhereBuilder = HuiChuan.SearchwordList.Day >= startInt & HuiChuan.SearchwordList.Day <= endInt & HuiChuan.SearchwordList.Device == new Value[] { 0, 2 };
                // With no aggregates in this select, grouping only removes duplicates: each
                // distinct day, creative, keyword, search word, plan and group becomes one
                // inserted row.
                cmd.Group = new GroupBy(HuiChuan.SearchwordList.Day, HuiChuan.SearchwordList.IdeaId, HuiChuan.SearchwordList.KeywordId, HuiChuan.SearchwordList.Searchword, HuiChuan.SearchwordList.PlanId, HuiChuan.SearchwordList.GroupId);
                count += HuiChuan.SearchwordList.InsertSelect(HuiChuan.SearchwordList.Device, HuiChuan.SearchwordList.PlanId, HuiChuan.SearchwordList.GroupId, HuiChuan.SearchwordList.IdeaId, HuiChuan.SearchwordList.KeywordId, HuiChuan.SearchwordList.Searchword, HuiChuan.SearchwordList.Day, cmd).ExecuteNonQuery(GetConnection(auth));
            }
            {
                // Conv is summed per group. For example, a Device 0 row with Conv 3 and a Device 2
                // row with Conv 5 for the same day, creative, keyword and search word yield one
                // new row with Device 0 and Conv 8.
                Command cmd = HuiChuan.ConvertReport.Select(Column.ToValue(0), HuiChuan.ConvertReport.IdeaId, HuiChuan.ConvertReport.KeywordId, HuiChuan.ConvertReport.Searchword, HuiChuan.ConvertReport.Year, HuiChuan.ConvertReport.Month, HuiChuan.ConvertReport.Week, HuiChuan.ConvertReport.Day, HuiChuan.ConvertReport.Conv.SUM());
                cmd.WhereBuilder = HuiChuan.ConvertReport.Day >= startInt & HuiChuan.ConvertReport.Day <= endInt & HuiChuan.ConvertReport.Device == new Value[] { 0, 2 };
                // In standard SQL, every selected column that is not an aggregate, apart from the
                // constant, must be in this GroupBy. Here Year, Month and Week join the key in
                // place of plan and group.
                cmd.Group = new GroupBy(HuiChuan.ConvertReport.Day, HuiChuan.ConvertReport.IdeaId, HuiChuan.ConvertReport.KeywordId, HuiChuan.ConvertReport.Searchword, HuiChuan.ConvertReport.Year, HuiChuan.ConvertReport.Month, HuiChuan.ConvertReport.Week);
                count += HuiChuan.ConvertReport.InsertSelect(HuiChuan.ConvertReport.Device, HuiChuan.ConvertReport.IdeaId, HuiChuan.ConvertReport.KeywordId, HuiChuan.ConvertReport.Searchword, HuiChuan.ConvertReport.Year, HuiChuan.ConvertReport.Month, HuiChuan.ConvertReport.Week, HuiChuan.ConvertReport.Day, HuiChuan.ConvertReport.Conv, cmd).ExecuteNonQuery(GetConnection(auth));
            }
            {
                // The three Total columns are summed like the per-day counters around them.
                Command cmd = HuiChuan.ConvertCustomReport.Select(Column.ToValue(0), HuiChuan.ConvertCustomReport.IdeaId, HuiChuan.ConvertCustomReport.KeywordId, HuiChuan.ConvertCustomReport.Searchword, HuiChuan.ConvertCustomReport.Year, HuiChuan.ConvertCustomReport.Month, HuiChuan.ConvertCustomReport.Week, HuiChuan.ConvertCustomReport.Day, HuiChuan.ConvertCustomReport.Dialogue.SUM(), HuiChuan.ConvertCustomReport.Fleave.SUM(), HuiChuan.ConvertCustomReport.Guest.SUM(), HuiChuan.ConvertCustomReport.TotalDialogue.SUM(), HuiChuan.ConvertCustomReport.TotalLeave.SUM(), HuiChuan.ConvertCustomReport.TotalGuest.SUM(), HuiChuan.ConvertCustomReport.DeepConv.SUM(), HuiChuan.ConvertCustomReport.InvalidConv.SUM(), HuiChuan.ConvertCustomReport.KfConv1.SUM(), HuiChuan.ConvertCustomReport.KfConv2.SUM(), HuiChuan.ConvertCustomReport.KfConv3.SUM(), HuiChuan.ConvertCustomReport.KfConv4.SUM(), HuiChuan.ConvertCustomReport.KfConv5.SUM(), HuiChuan.ConvertCustomReport.KfConv6.SUM());
                cmd.WhereBuilder = HuiChuan.ConvertCustomReport.Day >= startInt & HuiChuan.ConvertCustomReport.Day <= endInt & HuiChuan.ConvertCustomReport.Device == new Value[] { 0, 2 };
                cmd.Group = new GroupBy(HuiChuan.ConvertCustomReport.Day, HuiChuan.ConvertCustomReport.IdeaId, HuiChuan.ConvertCustomReport.KeywordId, HuiChuan.ConvertCustomReport.Searchword, HuiChuan.ConvertCustomReport.Year, HuiChuan.ConvertCustomReport.Month, HuiChuan.ConvertCustomReport.Week);
                // The insert list has 21 target columns after Device, matching the select list one
                // to one: seven key columns followed by the fourteen summed counters.
                count += HuiChuan.ConvertCustomReport.InsertSelect(HuiChuan.ConvertCustomReport.Device, HuiChuan.ConvertCustomReport.IdeaId, HuiChuan.ConvertCustomReport.KeywordId, HuiChuan.ConvertCustomReport.Searchword, HuiChuan.ConvertCustomReport.Year, HuiChuan.ConvertCustomReport.Month, HuiChuan.ConvertCustomReport.Week, HuiChuan.ConvertCustomReport.Day, HuiChuan.ConvertCustomReport.Dialogue, HuiChuan.ConvertCustomReport.Fleave, HuiChuan.ConvertCustomReport.Guest, HuiChuan.ConvertCustomReport.TotalDialogue, HuiChuan.ConvertCustomReport.TotalLeave, HuiChuan.ConvertCustomReport.TotalGuest, HuiChuan.ConvertCustomReport.DeepConv, HuiChuan.ConvertCustomReport.InvalidConv, HuiChuan.ConvertCustomReport.KfConv1, HuiChuan.ConvertCustomReport.KfConv2, HuiChuan.ConvertCustomReport.KfConv3, HuiChuan.ConvertCustomReport.KfConv4, HuiChuan.ConvertCustomReport.KfConv5, HuiChuan.ConvertCustomReport.KfConv6, cmd).ExecuteNonQuery(GetConnection(auth));
            }
            {
                // The same merge applies to nineteen summed landing-page counters, keyed like the
                // two conversion reports above.
                Command cmd = HuiChuan.LandingPageReport.Select(Column.ToValue(0), HuiChuan.LandingPageReport.IdeaId, HuiChuan.LandingPageReport.KeywordId, HuiChuan.LandingPageReport.Searchword, HuiChuan.LandingPageReport.Year, HuiChuan.LandingPageReport.Month, HuiChuan.LandingPageReport.Week, HuiChuan.LandingPageReport.Day, HuiChuan.LandingPageReport.ClickWx.SUM(), HuiChuan.LandingPageReport.ClickBtnWx.SUM(), HuiChuan.LandingPageReport.CopyWx.SUM(), HuiChuan.LandingPageReport.OpenWx.SUM(), HuiChuan.LandingPageReport.ScanWx.SUM(), HuiChuan.LandingPageReport.Submit.SUM(), HuiChuan.LandingPageReport.Phone.SUM(), HuiChuan.LandingPageReport.Download.SUM(), HuiChuan.LandingPageReport.Register.SUM(), HuiChuan.LandingPageReport.Login.SUM(), HuiChuan.LandingPageReport.DialogueZx.SUM(), HuiChuan.LandingPageReport.Cart.SUM(), HuiChuan.LandingPageReport.Order.SUM(), HuiChuan.LandingPageReport.Payment.SUM(), HuiChuan.LandingPageReport.Signup.SUM(), HuiChuan.LandingPageReport.Activity.SUM(), HuiChuan.LandingPageReport.TConv1.SUM(), HuiChuan.LandingPageReport.TConv2.SUM(), HuiChuan.LandingPageReport.TConv3.SUM());
                cmd.WhereBuilder = HuiChuan.LandingPageReport.Day >= startInt & HuiChuan.LandingPageReport.Day <= endInt & HuiChuan.LandingPageReport.Device == new Value[] { 0, 2 };
                cmd.Group = new GroupBy(HuiChuan.LandingPageReport.Day, HuiChuan.LandingPageReport.IdeaId, HuiChuan.LandingPageReport.KeywordId, HuiChuan.LandingPageReport.Searchword, HuiChuan.LandingPageReport.Year, HuiChuan.LandingPageReport.Month, HuiChuan.LandingPageReport.Week);
                // After Device, the insert list has 26 columns, which line up with the select list
                // by position. Reordering either list moves sums into the wrong columns.
                count += HuiChuan.LandingPageReport.InsertSelect(HuiChuan.LandingPageReport.Device, HuiChuan.LandingPageReport.IdeaId, HuiChuan.LandingPageReport.KeywordId, HuiChuan.LandingPageReport.Searchword, HuiChuan.LandingPageReport.Year, HuiChuan.LandingPageReport.Month, HuiChuan.LandingPageReport.Week, HuiChuan.LandingPageReport.Day, HuiChuan.LandingPageReport.ClickWx, HuiChuan.LandingPageReport.ClickBtnWx, HuiChuan.LandingPageReport.CopyWx, HuiChuan.LandingPageReport.OpenWx, HuiChuan.LandingPageReport.ScanWx, HuiChuan.LandingPageReport.Submit, HuiChuan.LandingPageReport.Phone, HuiChuan.LandingPageReport.Download, HuiChuan.LandingPageReport.Register, HuiChuan.LandingPageReport.Login, HuiChuan.LandingPageReport.DialogueZx, HuiChuan.LandingPageReport.Cart, HuiChuan.LandingPageReport.Order, HuiChuan.LandingPageReport.Payment, HuiChuan.LandingPageReport.Signup, HuiChuan.LandingPageReport.Activity, HuiChuan.LandingPageReport.TConv1, HuiChuan.LandingPageReport.TConv2, HuiChuan.LandingPageReport.TConv3, cmd).ExecuteNonQuery(GetConnection(auth));
            }

            // This is the plain sum of the four reported values, so it does not show how the rows
            // were split across the tables.
            return count;
        }

        #endregion
    }
}
