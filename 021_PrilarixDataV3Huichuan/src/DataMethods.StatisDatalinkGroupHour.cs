/*
 * Builds hourly conversion reports at two levels, per group and per account, out of
 * GroupReportHour and the three joined Base tables for conversions, custom conversions and
 * landing-page actions. The four statements must run in a fixed order. The first two
 * insert-selects copy per-device figures into ConvertReportGroupHour and ConvertReportAccountHour.
 * The last two read those same tables back, limited to the requested days and to devices 1 and 2,
 * and append rows summed across devices. The result is the sum of the affected-row counts of all
 * four statements, or 0 when the platform check refuses.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using QuaveNor;
using Prilarix.Common;


namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {
       #region  //UpdateStatisData FLJ_ReportGroupHour->ConvertReport
        /// <summary>
        /// Rolls conversion measures for the caller's platform and account into the hour-level
        /// group and account conversion tables, and returns the total rows affected. NoInlining
        /// stops the JIT from inlining this method into its caller, so it keeps its own stack
        /// frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisDatalinkGroupHour(QuaveNor.Auth auth, DateTime startDate, DateTime endDate)
        {
            // When ReportManager.IsSearch rejects the platform, nothing is read or written and the
            // caller gets 0. That result cannot be told apart from a run that affected no rows.
            if (!ReportManager.IsSearch(auth.Plat))
                return 0;
            // sday and eday are used only by the two roll-up selects further down. The two copying
            // statements in the first part get no WhereBuilder, so they are not limited to this
            // day range.
            var sday = DateTimeHelper.GetDay(startDate);
            // Both bounds go through the same DateTimeHelper.GetDay conversion, so they compare
            // against the Day columns on one scale. The later filters use >= and <=, so eday is
            // included. Equal start and end dates select exactly one day.
            var eday = DateTimeHelper.GetDay(endDate);
            // Adds up the ExecuteNonQuery result of each of the four insert-selects. It is never
            // reset, so the returned number mixes group-level and account-level counts.
            var rowCount = 0;
            //一 生成单元和账户转化数据
            var sqlselect = HuiChuan.GroupReportHour.Select(HuiChuan.GroupReportHour.Device, HuiChuan.GroupReportHour.GroupId, HuiChuan.GroupReportHour.Hour,
                HuiChuan.GroupReportHour.Year, HuiChuan.GroupReportHour.Month, HuiChuan.GroupReportHour.Week, HuiChuan.GroupReportHour.Day,
                HuiChuan.ConvertReportGroupHourBase.Conv, HuiChuan.ConvertCustomReportGroupHourBase.Dialogue, HuiChuan.ConvertCustomReportGroupHourBase.Fleave, HuiChuan.ConvertCustomReportGroupHourBase.Guest
                , HuiChuan.ConvertCustomReportGroupHourBase.DeepConv, HuiChuan.ConvertCustomReportGroupHourBase.InvalidConv, HuiChuan.ConvertCustomReportGroupHourBase.KfConv1,
                HuiChuan.ConvertCustomReportGroupHourBase.KfConv2, HuiChuan.ConvertCustomReportGroupHourBase.KfConv3,
                HuiChuan.ConvertCustomReportGroupHourBase.KfConv4, HuiChuan.LandingPageReportGroupHourBase.ClickWx, HuiChuan.LandingPageReportGroupHourBase.ClickBtnWx,
                HuiChuan. LandingPageReportGroupHourBase.CopyWx, HuiChuan.LandingPageReportGroupHourBase.OpenWx, HuiChuan. LandingPageReportGroupHourBase.ScanWx,
                HuiChuan. LandingPageReportGroupHourBase.Submit, HuiChuan.LandingPageReportGroupHourBase.Phone, HuiChuan.LandingPageReportGroupHourBase.Download,
                HuiChuan.LandingPageReportGroupHourBase.Register, HuiChuan.LandingPageReportGroupHourBase.Login, HuiChuan.LandingPageReportGroupHourBase.DialogueZx,
                HuiChuan.LandingPageReportGroupHourBase.Cart, HuiChuan.LandingPageReportGroupHourBase.Order, HuiChuan.LandingPageReportGroupHourBase.Payment,
                HuiChuan.LandingPageReportGroupHourBase.Signup, HuiChuan.LandingPageReportGroupHourBase.Activity, HuiChuan.LandingPageReportGroupHourBase.TConv1,
                HuiChuan.LandingPageReportGroupHourBase.TConv2, HuiChuan.LandingPageReportGroupHourBase.TConv3);
            // The left join keeps every GroupReportHour row even when ConvertReportGroupHourBase
            // has no row with the same device, day, hour and group. In that case Conv comes back
            // NULL instead of the hour being dropped. All four key columns must match, so a base
            // row for another device of the same group is not picked up.
            sqlselect.LeftJoin(HuiChuan.ConvertReportGroupHourBase, new ColumnPair(HuiChuan.GroupReportHour.Device, HuiChuan.ConvertReportGroupHourBase.Device)
                , new ColumnPair(HuiChuan.GroupReportHour.Day, HuiChuan.ConvertReportGroupHourBase.Day), new ColumnPair(HuiChuan.GroupReportHour.Hour, HuiChuan.ConvertReportGroupHourBase.Hour),
                new ColumnPair(HuiChuan. GroupReportHour.GroupId, HuiChuan.ConvertReportGroupHourBase.GroupId));
            // The custom conversion table uses the same four-column key and supplies Dialogue
            // through KfConv4. A missing match leaves those values NULL for the row instead of
            // removing it.
            sqlselect.LeftJoin(HuiChuan.ConvertCustomReportGroupHourBase, new ColumnPair(HuiChuan.GroupReportHour.Device, HuiChuan.ConvertCustomReportGroupHourBase.Device)
                , new ColumnPair(HuiChuan.GroupReportHour.Day, HuiChuan.ConvertCustomReportGroupHourBase.Day), new ColumnPair(HuiChuan.GroupReportHour.Hour, HuiChuan.ConvertCustomReportGroupHourBase.Hour),
                new ColumnPair(HuiChuan.GroupReportHour.GroupId, HuiChuan.ConvertCustomReportGroupHourBase.GroupId));
            // The landing-page table, joined on the same key, supplies ClickWx through TConv3. The
            // three joins are independent, so each base table should hold one row per key; every
            // extra match produces an extra output row.
            sqlselect.LeftJoin(HuiChuan.LandingPageReportGroupHourBase, new ColumnPair(HuiChuan.GroupReportHour.Device, HuiChuan.LandingPageReportGroupHourBase.Device)
                , new ColumnPair(HuiChuan.GroupReportHour.Day, HuiChuan.LandingPageReportGroupHourBase.Day), new ColumnPair(HuiChuan.GroupReportHour.Hour, HuiChuan.LandingPageReportGroupHourBase.Hour),
                new ColumnPair(HuiChuan.GroupReportHour.GroupId, HuiChuan.LandingPageReportGroupHourBase.GroupId));

            // Target columns are paired with the select list by position, not by name. The order
            // is Device, GroupId, Hour, Year, Month, Week, Day, then Conv, the nine custom
            // measures and the nineteen landing-page measures. Adding or moving a measure means
            // editing both lists at the same index. KfConv5 and KfConv6 are not listed, so this
            // statement gives those target columns no value.
            rowCount += HuiChuan.ConvertReportGroupHour.InsertSelect(new SqlColumn[] {
                HuiChuan.ConvertReportGroupHour.Device, HuiChuan.ConvertReportGroupHour.GroupId,
                HuiChuan.ConvertReportGroupHour.Hour, HuiChuan.ConvertReportGroupHour.Year, HuiChuan.ConvertReportGroupHour.Month,HuiChuan.ConvertReportGroupHour.Week, HuiChuan.ConvertReportGroupHour.Day, 
                HuiChuan.ConvertReportGroupHour.Conv, HuiChuan.ConvertReportGroupHour.Dialogue,
                HuiChuan.ConvertReportGroupHour.Fleave, HuiChuan.ConvertReportGroupHour.Guest, HuiChuan.ConvertReportGroupHour.DeepConv, HuiChuan.ConvertReportGroupHour.InvalidConv,
                HuiChuan.ConvertReportGroupHour.KfConv1, HuiChuan.ConvertReportGroupHour.KfConv2, HuiChuan.ConvertReportGroupHour.KfConv3, HuiChuan.ConvertReportGroupHour.KfConv4,
                 HuiChuan.ConvertReportGroupHour.ClickWx, HuiChuan.ConvertReportGroupHour.ClickBtnWx,
                HuiChuan.ConvertReportGroupHour.CopyWx, HuiChuan.ConvertReportGroupHour.OpenWx, HuiChuan.ConvertReportGroupHour.ScanWx, HuiChuan.ConvertReportGroupHour.Submit,
                HuiChuan.ConvertReportGroupHour.Phone, HuiChuan.ConvertReportGroupHour.Download, HuiChuan.ConvertReportGroupHour.Register, HuiChuan.ConvertReportGroupHour.Login,
                HuiChuan.ConvertReportGroupHour.DialogueZx, HuiChuan.ConvertReportGroupHour.Cart, HuiChuan.ConvertReportGroupHour.Order, HuiChuan.ConvertReportGroupHour.Payment,
                HuiChuan.ConvertReportGroupHour.Signup, HuiChuan.ConvertReportGroupHour.Activity, HuiChuan.ConvertReportGroupHour.TConv1, HuiChuan.ConvertReportGroupHour.TConv2, HuiChuan.ConvertReportGroupHour.TConv3 }
                , sqlselect).ExecuteNonQuery(GetDbConnection(auth));

            // This is the account-level form of the same join. The GroupId position holds the
            // constant auth.AccountId, and every measure is wrapped in SUM so all groups of one
            // device, day and hour collapse into one row. For example, groups A and B with Conv 2
            // and 4 on device 1 at hour 10 give one account row with Conv 6. SQL SUM skips the
            // NULLs from unmatched joins, but a bucket whose values are all NULL sums to NULL, not
            // 0.
            sqlselect = HuiChuan.GroupReportHour.Select(HuiChuan.GroupReportHour.Device, Column.ToValue(auth.AccountId), HuiChuan.GroupReportHour.Hour,
                HuiChuan.GroupReportHour.Year, HuiChuan.GroupReportHour.Month, HuiChuan.GroupReportHour.Week, HuiChuan.GroupReportHour.Day,
                HuiChuan.ConvertReportGroupHourBase.Conv.SUM(), HuiChuan.ConvertCustomReportGroupHourBase.Dialogue.SUM(), HuiChuan.ConvertCustomReportGroupHourBase.Fleave.SUM(), HuiChuan.ConvertCustomReportGroupHourBase.Guest.SUM()
                , HuiChuan.ConvertCustomReportGroupHourBase.DeepConv.SUM(), HuiChuan.ConvertCustomReportGroupHourBase.InvalidConv.SUM(), HuiChuan.ConvertCustomReportGroupHourBase.KfConv1.SUM(),
                HuiChuan.ConvertCustomReportGroupHourBase.KfConv2.SUM(), HuiChuan.ConvertCustomReportGroupHourBase.KfConv3.SUM(),
                HuiChuan.ConvertCustomReportGroupHourBase.KfConv4.SUM(), HuiChuan.LandingPageReportGroupHourBase.ClickWx.SUM(), HuiChuan.LandingPageReportGroupHourBase.ClickBtnWx.SUM(),
                HuiChuan.LandingPageReportGroupHourBase.CopyWx.SUM(), HuiChuan.LandingPageReportGroupHourBase.OpenWx.SUM(), HuiChuan.LandingPageReportGroupHourBase.ScanWx.SUM(),
                HuiChuan.LandingPageReportGroupHourBase.Submit.SUM(), HuiChuan.LandingPageReportGroupHourBase.Phone.SUM(), HuiChuan.LandingPageReportGroupHourBase.Download.SUM(),
                HuiChuan.LandingPageReportGroupHourBase.Register.SUM(), HuiChuan.LandingPageReportGroupHourBase.Login.SUM(), HuiChuan.LandingPageReportGroupHourBase.DialogueZx.SUM(),
                HuiChuan.LandingPageReportGroupHourBase.Cart.SUM(), HuiChuan.LandingPageReportGroupHourBase.Order.SUM(), HuiChuan.LandingPageReportGroupHourBase.Payment.SUM(),
                HuiChuan.LandingPageReportGroupHourBase.Signup.SUM(), HuiChuan.LandingPageReportGroupHourBase.Activity.SUM(), HuiChuan.LandingPageReportGroupHourBase.TConv1.SUM(),
                HuiChuan.LandingPageReportGroupHourBase.TConv2.SUM(), HuiChuan.LandingPageReportGroupHourBase.TConv3.SUM());
            // The joins are declared again because sqlselect now refers to a new select object.
            // They keep the key of the first block, so account totals are built from the same
            // joined rows as the group copies.
            sqlselect.LeftJoin(HuiChuan.ConvertReportGroupHourBase, new ColumnPair(HuiChuan.GroupReportHour.Device, HuiChuan.ConvertReportGroupHourBase.Device)
                , new ColumnPair(HuiChuan.GroupReportHour.Day, HuiChuan.ConvertReportGroupHourBase.Day), new ColumnPair(HuiChuan.GroupReportHour.Hour, HuiChuan.ConvertReportGroupHourBase.Hour),
                new ColumnPair(HuiChuan. GroupReportHour.GroupId, HuiChuan.ConvertReportGroupHourBase.GroupId));
            // This is the same custom-table join as in the first block. Changing its key here
            // without changing it there would let the account and group figures drift apart.
            sqlselect.LeftJoin(HuiChuan.ConvertCustomReportGroupHourBase, new ColumnPair(HuiChuan.GroupReportHour.Device, HuiChuan.ConvertCustomReportGroupHourBase.Device)
                , new ColumnPair(HuiChuan.GroupReportHour.Day, HuiChuan.ConvertCustomReportGroupHourBase.Day), new ColumnPair(HuiChuan.GroupReportHour.Hour, HuiChuan.ConvertCustomReportGroupHourBase.Hour),
                new ColumnPair(HuiChuan.GroupReportHour.GroupId, HuiChuan.ConvertCustomReportGroupHourBase.GroupId));
            // This is the same landing-page join as in the first block, on the shared device, day,
            // hour and group key.
            sqlselect.LeftJoin(HuiChuan.LandingPageReportGroupHourBase, new ColumnPair(HuiChuan.GroupReportHour.Device, HuiChuan.LandingPageReportGroupHourBase.Device)
                , new ColumnPair(HuiChuan.GroupReportHour.Day, HuiChuan.LandingPageReportGroupHourBase.Day), new ColumnPair(HuiChuan.GroupReportHour.Hour, HuiChuan.LandingPageReportGroupHourBase.Hour),
                new ColumnPair(HuiChuan.GroupReportHour.GroupId, HuiChuan.LandingPageReportGroupHourBase.GroupId));
            // Device stays in the grouping, so each device still gets its own account row at this
            // point. Combining devices happens only in the roll-up below.
            sqlselect.Group = new GroupBy(HuiChuan.GroupReportHour.Device, HuiChuan.GroupReportHour.Day, HuiChuan.GroupReportHour.Hour);
            // Rows go into ConvertReportAccountHour by position, with AccountId receiving the
            // constant. The measure order mirrors the group insert above, again without KfConv5
            // and KfConv6.
            rowCount += HuiChuan.ConvertReportAccountHour.InsertSelect(new SqlColumn[] {
                HuiChuan.ConvertReportAccountHour.Device, HuiChuan.ConvertReportAccountHour.AccountId,
                HuiChuan.ConvertReportAccountHour.Hour, HuiChuan.ConvertReportAccountHour.Year, HuiChuan.ConvertReportAccountHour.Month,HuiChuan.ConvertReportAccountHour.Week,
                HuiChuan.ConvertReportAccountHour.Day, HuiChuan.ConvertReportAccountHour.Conv, HuiChuan.ConvertReportAccountHour.Dialogue,
                HuiChuan.ConvertReportAccountHour.Fleave, HuiChuan.ConvertReportAccountHour.Guest, HuiChuan.ConvertReportAccountHour.DeepConv, HuiChuan.ConvertReportAccountHour.InvalidConv,
                HuiChuan.ConvertReportAccountHour.KfConv1, HuiChuan.ConvertReportAccountHour.KfConv2, HuiChuan.ConvertReportAccountHour.KfConv3, HuiChuan.ConvertReportAccountHour.KfConv4,
                 HuiChuan.ConvertReportAccountHour.ClickWx, HuiChuan.ConvertReportAccountHour.ClickBtnWx,
                HuiChuan.ConvertReportAccountHour.CopyWx, HuiChuan.ConvertReportAccountHour.OpenWx, HuiChuan.ConvertReportAccountHour.ScanWx, HuiChuan.ConvertReportAccountHour.Submit,
                HuiChuan.ConvertReportAccountHour.Phone, HuiChuan.ConvertReportAccountHour.Download, HuiChuan.ConvertReportAccountHour.Register, HuiChuan.ConvertReportAccountHour.Login,
                HuiChuan.ConvertReportAccountHour.DialogueZx, HuiChuan.ConvertReportAccountHour.Cart, HuiChuan.ConvertReportAccountHour.Order, HuiChuan.ConvertReportAccountHour.Payment,
                HuiChuan.ConvertReportAccountHour.Signup, HuiChuan.ConvertReportAccountHour.Activity, HuiChuan.ConvertReportAccountHour.TConv1, HuiChuan.ConvertReportAccountHour.TConv2, HuiChuan.ConvertReportAccountHour.TConv3 }
                , sqlselect).ExecuteNonQuery(GetDbConnection(auth));
          
            //二 生成计划转化数据
            sqlselect = HuiChuan.ConvertReportGroupHour.Select(HuiChuan.ConvertReportGroupHour.Device, HuiChuan.ConvertReportGroupHour.GroupId,
                HuiChuan.ConvertReportGroupHour.Hour, HuiChuan.ConvertReportGroupHour.Year, HuiChuan.ConvertReportGroupHour.Month,HuiChuan.ConvertReportGroupHour.Week, HuiChuan.ConvertReportGroupHour.Day,
                HuiChuan.ConvertReportGroupHour.Conv.SUM(), HuiChuan.ConvertReportGroupHour.Dialogue.SUM(),
                HuiChuan.ConvertReportGroupHour.Fleave.SUM(), HuiChuan.ConvertReportGroupHour.Guest.SUM(), HuiChuan.ConvertReportGroupHour.DeepConv.SUM(), HuiChuan.ConvertReportGroupHour.InvalidConv.SUM(),
                HuiChuan.ConvertReportGroupHour.KfConv1.SUM(), HuiChuan.ConvertReportGroupHour.KfConv2.SUM(), HuiChuan.ConvertReportGroupHour.KfConv3.SUM(), HuiChuan.ConvertReportGroupHour.KfConv4.SUM(),
                HuiChuan.ConvertReportGroupHour.KfConv5.SUM(), HuiChuan.ConvertReportGroupHour.KfConv6.SUM(), HuiChuan.ConvertReportGroupHour.ClickWx.SUM(), HuiChuan.ConvertReportGroupHour.ClickBtnWx.SUM(),
                HuiChuan.ConvertReportGroupHour.CopyWx.SUM(), HuiChuan.ConvertReportGroupHour.OpenWx.SUM(), HuiChuan.ConvertReportGroupHour.ScanWx.SUM(), HuiChuan.ConvertReportGroupHour.Submit.SUM(),
                HuiChuan.ConvertReportGroupHour.Phone.SUM(), HuiChuan.ConvertReportGroupHour.Download.SUM(), HuiChuan.ConvertReportGroupHour.Register.SUM(), HuiChuan.ConvertReportGroupHour.Login.SUM(),
                HuiChuan.ConvertReportGroupHour.DialogueZx.SUM(), HuiChuan.ConvertReportGroupHour.Cart.SUM(), HuiChuan.ConvertReportGroupHour.Order.SUM(), HuiChuan.ConvertReportGroupHour.Payment.SUM(),
                HuiChuan.ConvertReportGroupHour.Signup.SUM(), HuiChuan.ConvertReportGroupHour.Activity.SUM(), HuiChuan.ConvertReportGroupHour.TConv1.SUM(), HuiChuan.ConvertReportGroupHour.TConv2.SUM(), HuiChuan.ConvertReportGroupHour.TConv3.SUM());
            // This roll-up reads ConvertReportGroupHour back, including rows the first insert of
            // this call just wrote. It is limited to days from sday to eday inclusive and to
            // device values 1 and 2, so rows for any other device value stay out of the sums.
            sqlselect.WhereBuilder = HuiChuan.ConvertReportGroupHour.Day >= sday & HuiChuan.ConvertReportGroupHour.Day <= eday & HuiChuan.ConvertReportGroupHour.Device == new Value[] { 1, 2 };
            // Device is left out of the grouping, so the per-device rows of one group, day and
            // hour add together. For example, Conv 3 on device 1 plus Conv 5 on device 2 for group
            // G at hour 10 gives one row with Conv 8.
            sqlselect.Group = new GroupBy(HuiChuan.ConvertReportGroupHour.Hour, HuiChuan.ConvertReportGroupHour.Day, HuiChuan.ConvertReportGroupHour.GroupId, HuiChuan.ConvertReportGroupHour.Year, HuiChuan.ConvertReportGroupHour.Month,HuiChuan.ConvertReportGroupHour.Week);
            // The combined rows are appended to the same table they were read from, next to the
            // per-device rows. This pair of lists also carries KfConv5 and KfConv6, giving 38
            // positional entries on each side.
            rowCount += HuiChuan.ConvertReportGroupHour.InsertSelect(new SqlColumn[] {
               HuiChuan.ConvertReportGroupHour.Device, HuiChuan.ConvertReportGroupHour.GroupId,
               HuiChuan.ConvertReportGroupHour.Hour, HuiChuan.ConvertReportGroupHour.Year, HuiChuan.ConvertReportGroupHour.Month,HuiChuan.ConvertReportGroupHour.Week, HuiChuan.ConvertReportGroupHour.Day, HuiChuan.ConvertReportGroupHour.Conv, HuiChuan.ConvertReportGroupHour.Dialogue,
               HuiChuan.ConvertReportGroupHour.Fleave, HuiChuan.ConvertReportGroupHour.Guest, HuiChuan.ConvertReportGroupHour.DeepConv, HuiChuan.ConvertReportGroupHour.InvalidConv,
               HuiChuan.ConvertReportGroupHour.KfConv1, HuiChuan.ConvertReportGroupHour.KfConv2, HuiChuan.ConvertReportGroupHour.KfConv3, HuiChuan.ConvertReportGroupHour.KfConv4,
               HuiChuan.ConvertReportGroupHour.KfConv5, HuiChuan.ConvertReportGroupHour.KfConv6, HuiChuan.ConvertReportGroupHour.ClickWx, HuiChuan.ConvertReportGroupHour.ClickBtnWx,
                HuiChuan.ConvertReportGroupHour.CopyWx, HuiChuan.ConvertReportGroupHour.OpenWx, HuiChuan.ConvertReportGroupHour.ScanWx, HuiChuan.ConvertReportGroupHour.Submit,
                HuiChuan.ConvertReportGroupHour.Phone, HuiChuan.ConvertReportGroupHour.Download, HuiChuan.ConvertReportGroupHour.Register, HuiChuan.ConvertReportGroupHour.Login,
                HuiChuan.ConvertReportGroupHour.DialogueZx, HuiChuan.ConvertReportGroupHour.Cart, HuiChuan.ConvertReportGroupHour.Order, HuiChuan.ConvertReportGroupHour.Payment,
                HuiChuan.ConvertReportGroupHour.Signup, HuiChuan.ConvertReportGroupHour.Activity, HuiChuan.ConvertReportGroupHour.TConv1, HuiChuan.ConvertReportGroupHour.TConv2, HuiChuan.ConvertReportGroupHour.TConv3
               }, sqlselect).ExecuteNonQuery(GetDbConnection(auth));

            //计算账户转化数据
            sqlselect = HuiChuan.ConvertReportAccountHour.Select(HuiChuan.ConvertReportAccountHour.Device, HuiChuan.ConvertReportAccountHour.AccountId,
                HuiChuan.ConvertReportAccountHour.Hour, HuiChuan.ConvertReportAccountHour.Year, HuiChuan.ConvertReportAccountHour.Month,HuiChuan.ConvertReportAccountHour.Week, HuiChuan.ConvertReportAccountHour.Day,
                HuiChuan.ConvertReportAccountHour.Conv.SUM(), HuiChuan.ConvertReportAccountHour.Dialogue.SUM(),
                HuiChuan.ConvertReportAccountHour.Fleave.SUM(), HuiChuan.ConvertReportAccountHour.Guest.SUM(), HuiChuan.ConvertReportAccountHour.DeepConv.SUM(), HuiChuan.ConvertReportAccountHour.InvalidConv.SUM(),
                HuiChuan.ConvertReportAccountHour.KfConv1.SUM(), HuiChuan.ConvertReportAccountHour.KfConv2.SUM(), HuiChuan.ConvertReportAccountHour.KfConv3.SUM(), HuiChuan.ConvertReportAccountHour.KfConv4.SUM(),
                 HuiChuan.ConvertReportAccountHour.KfConv5.SUM(), HuiChuan.ConvertReportAccountHour.KfConv6.SUM(), HuiChuan.ConvertReportAccountHour.ClickWx.SUM(), HuiChuan.ConvertReportAccountHour.ClickBtnWx.SUM(),
                HuiChuan.ConvertReportAccountHour.CopyWx.SUM(), HuiChuan.ConvertReportAccountHour.OpenWx.SUM(), HuiChuan.ConvertReportAccountHour.ScanWx.SUM(), HuiChuan.ConvertReportAccountHour.Submit.SUM(),
                HuiChuan.ConvertReportAccountHour.Phone.SUM(), HuiChuan.ConvertReportAccountHour.Download.SUM(), HuiChuan.ConvertReportAccountHour.Register.SUM(), HuiChuan.ConvertReportAccountHour.Login.SUM(),
                HuiChuan.ConvertReportAccountHour.DialogueZx.SUM(), HuiChuan.ConvertReportAccountHour.Cart.SUM(), HuiChuan.ConvertReportAccountHour.Order.SUM(), HuiChuan.ConvertReportAccountHour.Payment.SUM(),
                HuiChuan.ConvertReportAccountHour.Signup.SUM(), HuiChuan.ConvertReportAccountHour.Activity.SUM(), HuiChuan.ConvertReportAccountHour.TConv1.SUM(), HuiChuan.ConvertReportAccountHour.TConv2.SUM(), HuiChuan.ConvertReportAccountHour.TConv3.SUM());
            // The account roll-up applies the same inclusive day range and device filter to
            // ConvertReportAccountHour. It therefore sees the per-device account rows written by
            // the second insert of this call.
            sqlselect.WhereBuilder = HuiChuan.ConvertReportAccountHour.Day >= sday & HuiChuan.ConvertReportAccountHour.Day <= eday & HuiChuan.ConvertReportAccountHour.Device == new Value[] { 1, 2 };
            // Grouping by hour, day, AccountId, year, month and week without Device merges the
            // device 1 and device 2 rows of each account into one row per hour and day.
            sqlselect.Group = new GroupBy(HuiChuan.ConvertReportAccountHour.Hour, HuiChuan.ConvertReportAccountHour.Day, HuiChuan.ConvertReportAccountHour.AccountId, HuiChuan.ConvertReportAccountHour.Year, HuiChuan.ConvertReportAccountHour.Month,HuiChuan.ConvertReportAccountHour.Week);
            // Rows are inserted back into ConvertReportAccountHour with the same 38-column
            // positional layout as the group roll-up, so the two roll-ups stay field-for-field
            // parallel.
            rowCount += HuiChuan.ConvertReportAccountHour.InsertSelect(new SqlColumn[] {
               HuiChuan.ConvertReportAccountHour.Device, HuiChuan.ConvertReportAccountHour.AccountId,
               HuiChuan.ConvertReportAccountHour.Hour, HuiChuan.ConvertReportAccountHour.Year, HuiChuan.ConvertReportAccountHour.Month, HuiChuan.ConvertReportAccountHour.Week, HuiChuan.ConvertReportAccountHour.Day, HuiChuan.ConvertReportAccountHour.Conv, HuiChuan.ConvertReportAccountHour.Dialogue,
               HuiChuan.ConvertReportAccountHour.Fleave, HuiChuan.ConvertReportAccountHour.Guest, HuiChuan.ConvertReportAccountHour.DeepConv, HuiChuan.ConvertReportAccountHour.InvalidConv,
               HuiChuan.ConvertReportAccountHour.KfConv1, HuiChuan.ConvertReportAccountHour.KfConv2, HuiChuan.ConvertReportAccountHour.KfConv3, HuiChuan.ConvertReportAccountHour.KfConv4,
                HuiChuan.ConvertReportAccountHour.KfConv5, HuiChuan.ConvertReportAccountHour.KfConv6, HuiChuan.ConvertReportAccountHour.ClickWx, HuiChuan.ConvertReportAccountHour.ClickBtnWx,
                HuiChuan.ConvertReportAccountHour.CopyWx, HuiChuan.ConvertReportAccountHour.OpenWx, HuiChuan.ConvertReportAccountHour.ScanWx, HuiChuan.ConvertReportAccountHour.Submit,
                HuiChuan.ConvertReportAccountHour.Phone, HuiChuan.ConvertReportAccountHour.Download, HuiChuan.ConvertReportAccountHour.Register, HuiChuan.ConvertReportAccountHour.Login,
                HuiChuan.ConvertReportAccountHour.DialogueZx, HuiChuan.ConvertReportAccountHour.Cart, HuiChuan.ConvertReportAccountHour.Order, HuiChuan.ConvertReportAccountHour.Payment,
                HuiChuan.ConvertReportAccountHour.Signup, HuiChuan.ConvertReportAccountHour.Activity, HuiChuan.ConvertReportAccountHour.TConv1, HuiChuan.ConvertReportAccountHour.TConv2, HuiChuan.ConvertReportAccountHour.TConv3
               }, sqlselect).ExecuteNonQuery(GetDbConnection(auth));
            // The total counts the per-device copies and the combined rows together. A group hour
            // in the range that exists on devices 1 and 2 contributes three rows at group level:
            // two copies and one combined row.
            return rowCount;
        }

        #endregion
    }
}
