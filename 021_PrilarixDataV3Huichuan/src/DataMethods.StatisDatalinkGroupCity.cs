/*
 * Builds city-level conversion rows for one caller's day range in four insert-select steps that
 * run in a fixed order. The first step copies each group and city row in the range from
 * GroupReportCityRegion into ConvertReportGroupCityRegion, with counters added through left joins
 * to three base tables. The second step sums the same joined data per device, day and city into
 * ConvertReportAccountCityRegion under auth.AccountId. The last two steps read back the rows just
 * written, add the Device.PC and Device.YD_M rows together, and insert those totals into the same
 * two tables. The method returns the sum of the four affected-row counts, or 0 when the platform
 * check fails before any statement runs.
 */
using System;
using System.Runtime.CompilerServices;
using Prilarix.Common;
using QuaveNor;
using Prilarix.SDKV3.Feed;
using System.Diagnostics;
using System.Linq;
using Device = QuaveNor.Constant.Device;

namespace Prilarix.Data.V3.Huichuan
{
    public partial class DataMethods
    {

        #region    cd_group_city_region表统计----db_data
        ///<summary>cd_group_city_region表统计</summary>
        ///<param name="auth">用户信息</param>
        ///<param name="startDate">起始时间</param>
        ///<param name="endDate">结束时间</param>
        ///<returns>返回统计条数</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int StatisDatalinkGroupCity(SDK.Auth auth, DateTime startDate, DateTime endDate)
        {
            // ReportManager.IsSearch, called with auth.Plat, decides whether this method does
            // anything at all. When it returns false, no query is built or executed and the result
            // is 0. A caller cannot tell that result apart from a run that found no rows in the
            // range.
            if (!ReportManager.IsSearch(auth.Plat)) return 0;
            // Day keys are integers from DateTimeHelper.GetDay. The per-device group and account
            // copies and the two total steps near the end all use them as bounds.
            int min = DateTimeHelper.GetDay(startDate);
            // Both bounds are inclusive in every filter below (>= min and <= max), so a range
            // whose startDate and endDate fall on the same day still selects that day's rows. If
            // min ends up greater than max, no row passes any filter, each step inserts nothing
            // and the method returns 0.
            int max = DateTimeHelper.GetDay(endDate);

            // Running total of the affected-row counts returned by the four ExecuteNonQuery calls.
            // For example, if the steps report 120, 30, 40 and 10 rows, the method returns 200.
            int count = 0;

            // First select: one output row per GroupReportCityRegion row, repeated once per join
            // match. Each row carries its device, group, region and date columns plus the raw,
            // unsummed counter columns from the three base tables. INSERT ... SELECT pairs values
            // by position, not by name, so these 37 expressions must stay in the same order as the
            // 37 target columns of the first InsertSelect. A new counter has to be added at the
            // same position in both lists.
            var command = HuiChuan.GroupReportCityRegion
               .Select(
                   HuiChuan.GroupReportCityRegion.Device,
                   HuiChuan.GroupReportCityRegion.GroupId,
                   HuiChuan.GroupReportCityRegion.Prov,
                   HuiChuan.GroupReportCityRegion.City,
                   HuiChuan.GroupReportCityRegion.Year,
                   HuiChuan.GroupReportCityRegion.Month,
                   HuiChuan.GroupReportCityRegion.Week,
                   HuiChuan.GroupReportCityRegion.Day,
                   HuiChuan.ConvertReportGroupCityBase.Conv,
                   HuiChuan.ConvertCustomReportGroupCityBase.Dialogue,
                   HuiChuan.ConvertCustomReportGroupCityBase.Fleave,
                   HuiChuan.ConvertCustomReportGroupCityBase.Guest,
                   HuiChuan.ConvertCustomReportGroupCityBase.DeepConv,
                   HuiChuan.ConvertCustomReportGroupCityBase.InvalidConv,
                   HuiChuan.ConvertCustomReportGroupCityBase.KfConv1,
                   HuiChuan.ConvertCustomReportGroupCityBase.KfConv2,
                   HuiChuan.ConvertCustomReportGroupCityBase.KfConv3,
                   HuiChuan.ConvertCustomReportGroupCityBase.KfConv4,
                   HuiChuan.LandingPageReportGroupCityBase.ClickWx,
                   HuiChuan.LandingPageReportGroupCityBase.ClickBtnWx,
                   HuiChuan.LandingPageReportGroupCityBase.CopyWx,
                   HuiChuan.LandingPageReportGroupCityBase.OpenWx,
                   HuiChuan.LandingPageReportGroupCityBase.ScanWx,
                   HuiChuan.LandingPageReportGroupCityBase.Submit, HuiChuan.LandingPageReportGroupCityBase.Phone,
                   HuiChuan.LandingPageReportGroupCityBase.Download,
                   HuiChuan.LandingPageReportGroupCityBase.Register,
                   HuiChuan.LandingPageReportGroupCityBase.Login,
                   HuiChuan.LandingPageReportGroupCityBase.DialogueZx,
                   HuiChuan.LandingPageReportGroupCityBase.Cart,
                   HuiChuan.LandingPageReportGroupCityBase.Order,
                   HuiChuan.LandingPageReportGroupCityBase.Payment,
                   HuiChuan.LandingPageReportGroupCityBase.Signup,
                   HuiChuan.LandingPageReportGroupCityBase.Activity,
                   HuiChuan.LandingPageReportGroupCityBase.TConv1,
                   HuiChuan.LandingPageReportGroupCityBase.TConv2,
                   HuiChuan.LandingPageReportGroupCityBase.TConv3
                   );
            // All three left joins match on the same four keys: Device, Day, City and GroupId.
            // Because they are left joins, a region row with no matching base row is still kept,
            // and that table's counters come back as NULL. Prov is not part of the key, so base
            // rows are matched to a region row by city, never by province.
            command.LeftJoin(HuiChuan.ConvertReportGroupCityBase,
                   new ColumnPair(HuiChuan.GroupReportCityRegion.Device, HuiChuan.ConvertReportGroupCityBase.Device)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.Day, HuiChuan.ConvertReportGroupCityBase.Day)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.City, HuiChuan.ConvertReportGroupCityBase.City)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.GroupId, HuiChuan.ConvertReportGroupCityBase.GroupId)
                   );
            // The custom conversion counters, Dialogue through KfConv4, come from this table. It
            // is joined independently of the first join, so one region row can get values from one
            // base table and NULL from another.
            command.LeftJoin(HuiChuan.ConvertCustomReportGroupCityBase,
                   new ColumnPair(HuiChuan.GroupReportCityRegion.Device, HuiChuan.ConvertCustomReportGroupCityBase.Device)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.Day, HuiChuan.ConvertCustomReportGroupCityBase.Day)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.City, HuiChuan.ConvertCustomReportGroupCityBase.City)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.GroupId, HuiChuan.ConvertCustomReportGroupCityBase.GroupId)
                   );
            // The landing-page counters, ClickWx through TConv3, come from this join. If a base
            // table holds two rows for the same four keys, the region row appears twice in the
            // output, and in the summed select below both copies are added.
            command.LeftJoin(HuiChuan.LandingPageReportGroupCityBase,
                   new ColumnPair(HuiChuan.GroupReportCityRegion.Device, HuiChuan.LandingPageReportGroupCityBase.Device)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.Day, HuiChuan.LandingPageReportGroupCityBase.Day)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.City, HuiChuan.LandingPageReportGroupCityBase.City)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.GroupId, HuiChuan.LandingPageReportGroupCityBase.GroupId)
                   );

            // The day filter applies to the region table's Day column. Base rows are therefore
            // read only when they join to a region row inside the range, and a base row with no
            // region row for its keys is never copied.
            command.WhereBuilder = HuiChuan.GroupReportCityRegion.Day >= min & HuiChuan.GroupReportCityRegion.Day <= max;
            // Copies the joined rows, one per device, into ConvertReportGroupCityRegion and adds
            // the affected-row count to count. This column list leaves out KfConv5 and KfConv6, so
            // this step does not set them, while the group total step further down reads and sums
            // them. Each of the four statements runs with the options from GetOptions(auth).
            count += HuiChuan.ConvertReportGroupCityRegion.InsertSelect(new SqlColumn[] {
                              HuiChuan.ConvertReportGroupCityRegion.Device,
                              HuiChuan.ConvertReportGroupCityRegion.GroupId,
                              HuiChuan.ConvertReportGroupCityRegion.Prov,
                              HuiChuan.ConvertReportGroupCityRegion.City,
                              HuiChuan.ConvertReportGroupCityRegion.Year,
                              HuiChuan.ConvertReportGroupCityRegion.Month,
                              HuiChuan.ConvertReportGroupCityRegion.Week,
                              HuiChuan.ConvertReportGroupCityRegion.Day,
                              HuiChuan.ConvertReportGroupCityRegion.Conv,
                              HuiChuan.ConvertReportGroupCityRegion.Dialogue,
                              HuiChuan.ConvertReportGroupCityRegion.Fleave,
                              HuiChuan.ConvertReportGroupCityRegion.Guest,
                              HuiChuan.ConvertReportGroupCityRegion.DeepConv,
                              HuiChuan.ConvertReportGroupCityRegion.InvalidConv,
                              HuiChuan.ConvertReportGroupCityRegion.KfConv1,
                              HuiChuan.ConvertReportGroupCityRegion.KfConv2,
                              HuiChuan.ConvertReportGroupCityRegion.KfConv3,
                              HuiChuan.ConvertReportGroupCityRegion.KfConv4,
                              HuiChuan.ConvertReportGroupCityRegion.ClickWx,
                              HuiChuan.ConvertReportGroupCityRegion.ClickBtnWx,
                              HuiChuan.ConvertReportGroupCityRegion.CopyWx,
                              HuiChuan.ConvertReportGroupCityRegion.OpenWx,
                              HuiChuan.ConvertReportGroupCityRegion.ScanWx,
                              HuiChuan.ConvertReportGroupCityRegion.Submit,
                              HuiChuan.ConvertReportGroupCityRegion.Phone,
                              HuiChuan.ConvertReportGroupCityRegion.Download,
                              HuiChuan.ConvertReportGroupCityRegion.Register,
                              HuiChuan.ConvertReportGroupCityRegion.Login,
                              HuiChuan.ConvertReportGroupCityRegion.DialogueZx,
                              HuiChuan.ConvertReportGroupCityRegion.Cart,
                              HuiChuan.ConvertReportGroupCityRegion.Order,
                              HuiChuan.ConvertReportGroupCityRegion.Payment,
                              HuiChuan.ConvertReportGroupCityRegion.Signup,
                              HuiChuan.ConvertReportGroupCityRegion.Activity,
                              HuiChuan.ConvertReportGroupCityRegion.TConv1,
                              HuiChuan.ConvertReportGroupCityRegion.TConv2,
                              HuiChuan.ConvertReportGroupCityRegion.TConv3
                          }, command)
                          .ExecuteNonQuery(GetOptions(auth));
            // The second select reuses the variable but is rebuilt from the same source table and
            // joins. Its AccountId output is the constant auth.AccountId, so every row this step
            // writes carries the caller's account, whichever groups were summed. Counters are
            // wrapped in SUM so that rows of different groups merge. For example, groups G1 and G2
            // with Conv 3 and 5 on the same device, day and city become one account row with Conv
            // 8.
            command = HuiChuan.GroupReportCityRegion
               .Select(
                   HuiChuan.GroupReportCityRegion.Device,
                   Column.ToValue(auth.AccountId),
                   HuiChuan.GroupReportCityRegion.Prov,
                   HuiChuan.GroupReportCityRegion.City,
                   HuiChuan.GroupReportCityRegion.Year,
                   HuiChuan.GroupReportCityRegion.Month,
                   HuiChuan.GroupReportCityRegion.Week,
                   HuiChuan.GroupReportCityRegion.Day,
                   HuiChuan.ConvertReportGroupCityBase.Conv.SUM(),
                   HuiChuan.ConvertCustomReportGroupCityBase.Dialogue.SUM(),
                   HuiChuan.ConvertCustomReportGroupCityBase.Fleave.SUM(),
                   HuiChuan.ConvertCustomReportGroupCityBase.Guest.SUM(),
                   HuiChuan.ConvertCustomReportGroupCityBase.DeepConv.SUM(),
                   HuiChuan.ConvertCustomReportGroupCityBase.InvalidConv.SUM(),
                   HuiChuan.ConvertCustomReportGroupCityBase.KfConv1.SUM(),
                   HuiChuan.ConvertCustomReportGroupCityBase.KfConv2.SUM(),
                   HuiChuan.ConvertCustomReportGroupCityBase.KfConv3.SUM(),
                   HuiChuan.ConvertCustomReportGroupCityBase.KfConv4.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.ClickWx.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.ClickBtnWx.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.CopyWx.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.OpenWx.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.ScanWx.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.Submit.SUM(), HuiChuan.LandingPageReportGroupCityBase.Phone.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.Download.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.Register.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.Login.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.DialogueZx.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.Cart.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.Order.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.Payment.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.Signup.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.Activity.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.TConv1.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.TConv2.SUM(),
                   HuiChuan.LandingPageReportGroupCityBase.TConv3.SUM()
                   );
            // These joins repeat the first select's joins unchanged. Because GroupId is part of
            // the key, each group's base counters stay attached to their own group before the sum
            // merges the groups.
            command.LeftJoin(HuiChuan.ConvertReportGroupCityBase,
                   new ColumnPair(HuiChuan.GroupReportCityRegion.Device, HuiChuan.ConvertReportGroupCityBase.Device)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.Day, HuiChuan.ConvertReportGroupCityBase.Day)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.City, HuiChuan.ConvertReportGroupCityBase.City)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.GroupId, HuiChuan.ConvertReportGroupCityBase.GroupId)
                   );
            // The custom counters join as before. SUM works column by column, so a NULL in one
            // column caused by a missing match does not change the totals of the other columns.
            command.LeftJoin(HuiChuan.ConvertCustomReportGroupCityBase,
                   new ColumnPair(HuiChuan.GroupReportCityRegion.Device, HuiChuan.ConvertCustomReportGroupCityBase.Device)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.Day, HuiChuan.ConvertCustomReportGroupCityBase.Day)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.City, HuiChuan.ConvertCustomReportGroupCityBase.City)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.GroupId, HuiChuan.ConvertCustomReportGroupCityBase.GroupId)
                   );
            // This is the same four-key join as in the first select, here feeding the summed
            // landing-page counters. SUM skips NULLs, so a group with no landing-page row adds
            // nothing. A device, day and city where no group has a match yields NULL rather than
            // 0.
            command.LeftJoin(HuiChuan.LandingPageReportGroupCityBase,
                   new ColumnPair(HuiChuan.GroupReportCityRegion.Device, HuiChuan.LandingPageReportGroupCityBase.Device)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.Day, HuiChuan.LandingPageReportGroupCityBase.Day)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.City, HuiChuan.LandingPageReportGroupCityBase.City)
                            , new ColumnPair(HuiChuan.GroupReportCityRegion.GroupId, HuiChuan.LandingPageReportGroupCityBase.GroupId)
                   );
            // Uses the same inclusive day bounds as the copy step, so the group table and the
            // account table draw on exactly the same region rows.
            command.WhereBuilder = HuiChuan.GroupReportCityRegion.Day >= min & HuiChuan.GroupReportCityRegion.Day <= max;
            // The grouping keys are Device, Day and City only. Leaving out GroupId is what merges
            // all groups into one account-level row per device, day and city. Two devices on the
            // same day and city still produce two separate rows here.
            command.Group = new GroupBy(HuiChuan.GroupReportCityRegion.Device,
                   HuiChuan.GroupReportCityRegion.Day,
                   HuiChuan.GroupReportCityRegion.City
                   );


            #region 统计账户层转化
            // Inserts the per-device account rows into ConvertReportAccountCityRegion. The 37
            // columns match the second select by position, with AccountId taking the constant.
            // Like the group copy, this list has no KfConv5 or KfConv6.
            count += HuiChuan.ConvertReportAccountCityRegion.InsertSelect(new SqlColumn[] {
                                HuiChuan.ConvertReportAccountCityRegion.Device,
                                HuiChuan.ConvertReportAccountCityRegion.AccountId,
                                HuiChuan.ConvertReportAccountCityRegion.Prov,
                                HuiChuan.ConvertReportAccountCityRegion.City,
                                HuiChuan.ConvertReportAccountCityRegion.Year,
                                HuiChuan.ConvertReportAccountCityRegion.Month,
                                HuiChuan.ConvertReportAccountCityRegion.Week,
                                HuiChuan.ConvertReportAccountCityRegion.Day,
                                HuiChuan.ConvertReportAccountCityRegion.Conv,
                                HuiChuan.ConvertReportAccountCityRegion.Dialogue,
                                HuiChuan.ConvertReportAccountCityRegion.Fleave,
                                HuiChuan.ConvertReportAccountCityRegion.Guest,
                                HuiChuan.ConvertReportAccountCityRegion.DeepConv,
                                HuiChuan.ConvertReportAccountCityRegion.InvalidConv,
                                HuiChuan.ConvertReportAccountCityRegion.KfConv1,
                                HuiChuan.ConvertReportAccountCityRegion.KfConv2,
                                HuiChuan.ConvertReportAccountCityRegion.KfConv3,
                                HuiChuan.ConvertReportAccountCityRegion.KfConv4,
                                HuiChuan.ConvertReportAccountCityRegion.ClickWx,
                                HuiChuan.ConvertReportAccountCityRegion.ClickBtnWx,
                                HuiChuan.ConvertReportAccountCityRegion.CopyWx,
                                HuiChuan.ConvertReportAccountCityRegion.OpenWx,
                                HuiChuan.ConvertReportAccountCityRegion.ScanWx,
                                HuiChuan.ConvertReportAccountCityRegion.Submit,
                                HuiChuan.ConvertReportAccountCityRegion.Phone,
                                HuiChuan.ConvertReportAccountCityRegion.Download,
                                HuiChuan.ConvertReportAccountCityRegion.Register,
                                HuiChuan.ConvertReportAccountCityRegion.Login,
                                HuiChuan.ConvertReportAccountCityRegion.DialogueZx,
                                HuiChuan.ConvertReportAccountCityRegion.Cart,
                                HuiChuan.ConvertReportAccountCityRegion.Order,
                                HuiChuan.ConvertReportAccountCityRegion.Payment,
                                HuiChuan.ConvertReportAccountCityRegion.Signup,
                                HuiChuan.ConvertReportAccountCityRegion.Activity,
                                HuiChuan.ConvertReportAccountCityRegion.TConv1,
                                HuiChuan.ConvertReportAccountCityRegion.TConv2,
                                HuiChuan.ConvertReportAccountCityRegion.TConv3
                            }, command)
                            .ExecuteNonQuery(GetOptions(auth));
            #endregion
            #region 统计汇总单元转化
            // The group total step reads ConvertReportGroupCityRegion, which the first
            // InsertSelect has just filled, so it must run after that step. Run earlier, it would
            // sum only rows already in the table from before. Unlike the earlier selects, it also
            // sums KfConv5 and KfConv6, giving 39 expressions that match the 39 target columns by
            // position.
            command = HuiChuan.ConvertReportGroupCityRegion
                      .Select(
                          HuiChuan.ConvertReportGroupCityRegion.Device,
                          HuiChuan.ConvertReportGroupCityRegion.GroupId,
                          HuiChuan.ConvertReportGroupCityRegion.Prov,
                          HuiChuan.ConvertReportGroupCityRegion.City,
                          HuiChuan.ConvertReportGroupCityRegion.Year,
                          HuiChuan.ConvertReportGroupCityRegion.Month,
                          HuiChuan.ConvertReportGroupCityRegion.Week,
                          HuiChuan.ConvertReportGroupCityRegion.Day,
                          HuiChuan.ConvertReportGroupCityRegion.Conv.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Dialogue.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Fleave.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Guest.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.DeepConv.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.InvalidConv.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.KfConv1.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.KfConv2.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.KfConv3.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.KfConv4.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.KfConv5.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.KfConv6.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.ClickWx.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.ClickBtnWx.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.CopyWx.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.OpenWx.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.ScanWx.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Submit.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Phone.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Download.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Register.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Login.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.DialogueZx.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Cart.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Order.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Payment.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Signup.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.Activity.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.TConv1.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.TConv2.SUM(),
                          HuiChuan.ConvertReportGroupCityRegion.TConv3.SUM()
                      );
            // Only rows whose Device is Device.PC or Device.YD_M are summed, within the same
            // inclusive day bounds. Rows with any other device value are left out of these totals.
            command.WhereBuilder = HuiChuan.ConvertReportGroupCityRegion.Day >= min &
                          HuiChuan.ConvertReportGroupCityRegion.Day <= max &
                          HuiChuan.ConvertReportGroupCityRegion.Device == new[] { Device.PC, Device.YD_M };
            // Device is not a grouping key, so the PC and YD_M rows for one group, city and day
            // merge into a single row. For example, a PC row with Conv 3 and a YD_M row with Conv
            // 4 give a total with Conv 7. Year, Month and Week are grouping keys, so rows that
            // differ in any of them stay separate.
            command.Group = new GroupBy(
                          HuiChuan.ConvertReportGroupCityRegion.City,
                          HuiChuan.ConvertReportGroupCityRegion.Day,
                          HuiChuan.ConvertReportGroupCityRegion.GroupId,
                          HuiChuan.ConvertReportGroupCityRegion.Year,
                          HuiChuan.ConvertReportGroupCityRegion.Month,
                          HuiChuan.ConvertReportGroupCityRegion.Week
                      );

            // Writes the summed rows back into the ConvertReportGroupCityRegion table they were
            // read from. After this call the table holds both the per-device rows from the first
            // step and these totals. The device value stored on each total comes from the Device
            // expression in the select above.
            count += HuiChuan.ConvertReportGroupCityRegion.InsertSelect(new SqlColumn[] {
                                HuiChuan.ConvertReportGroupCityRegion.Device,
                                HuiChuan.ConvertReportGroupCityRegion.GroupId,
                                HuiChuan.ConvertReportGroupCityRegion.Prov,
                                HuiChuan.ConvertReportGroupCityRegion.City,
                                HuiChuan.ConvertReportGroupCityRegion.Year,
                                HuiChuan.ConvertReportGroupCityRegion.Month,
                                HuiChuan.ConvertReportGroupCityRegion.Week,
                                HuiChuan.ConvertReportGroupCityRegion.Day,
                                HuiChuan.ConvertReportGroupCityRegion.Conv,
                                HuiChuan.ConvertReportGroupCityRegion.Dialogue,
                                HuiChuan.ConvertReportGroupCityRegion.Fleave,
                                HuiChuan.ConvertReportGroupCityRegion.Guest,
                                HuiChuan.ConvertReportGroupCityRegion.DeepConv,
                                HuiChuan.ConvertReportGroupCityRegion.InvalidConv,
                                HuiChuan.ConvertReportGroupCityRegion.KfConv1,
                                HuiChuan.ConvertReportGroupCityRegion.KfConv2,
                                HuiChuan.ConvertReportGroupCityRegion.KfConv3,
                                HuiChuan.ConvertReportGroupCityRegion.KfConv4,
                                HuiChuan.ConvertReportGroupCityRegion.KfConv5,
                                HuiChuan.ConvertReportGroupCityRegion.KfConv6,
                                HuiChuan.ConvertReportGroupCityRegion.ClickWx,
                                HuiChuan.ConvertReportGroupCityRegion.ClickBtnWx,
                                HuiChuan.ConvertReportGroupCityRegion.CopyWx,
                                HuiChuan.ConvertReportGroupCityRegion.OpenWx,
                                HuiChuan.ConvertReportGroupCityRegion.ScanWx,
                                HuiChuan.ConvertReportGroupCityRegion.Submit,
                                HuiChuan.ConvertReportGroupCityRegion.Phone,
                                HuiChuan.ConvertReportGroupCityRegion.Download,
                                HuiChuan.ConvertReportGroupCityRegion.Register,
                                HuiChuan.ConvertReportGroupCityRegion.Login,
                                HuiChuan.ConvertReportGroupCityRegion.DialogueZx,
                                HuiChuan.ConvertReportGroupCityRegion.Cart,
                                HuiChuan.ConvertReportGroupCityRegion.Order,
                                HuiChuan.ConvertReportGroupCityRegion.Payment,
                                HuiChuan.ConvertReportGroupCityRegion.Signup,
                                HuiChuan.ConvertReportGroupCityRegion.Activity,
                                HuiChuan.ConvertReportGroupCityRegion.TConv1,
                                HuiChuan.ConvertReportGroupCityRegion.TConv2,
                                HuiChuan.ConvertReportGroupCityRegion.TConv3
                            }, command)
                            .ExecuteNonQuery(GetOptions(auth));
            #endregion

            #region 统计账户汇总转化
            // The account total step mirrors the group total step but reads
            // ConvertReportAccountCityRegion, which the second InsertSelect filled, so it must run
            // after that step. It also sums KfConv5 and KfConv6, in the same 39-column order as
            // the target list below.
            command = HuiChuan.ConvertReportAccountCityRegion
                     .Select(
                         HuiChuan.ConvertReportAccountCityRegion.Device,
                         HuiChuan.ConvertReportAccountCityRegion.AccountId,
                         HuiChuan.ConvertReportAccountCityRegion.Prov,
                         HuiChuan.ConvertReportAccountCityRegion.City,
                         HuiChuan.ConvertReportAccountCityRegion.Year,
                         HuiChuan.ConvertReportAccountCityRegion.Month,
                         HuiChuan.ConvertReportAccountCityRegion.Week,
                         HuiChuan.ConvertReportAccountCityRegion.Day,
                         HuiChuan.ConvertReportAccountCityRegion.Conv.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Dialogue.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Fleave.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Guest.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.DeepConv.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.InvalidConv.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.KfConv1.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.KfConv2.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.KfConv3.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.KfConv4.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.KfConv5.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.KfConv6.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.ClickWx.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.ClickBtnWx.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.CopyWx.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.OpenWx.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.ScanWx.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Submit.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Phone.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Download.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Register.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Login.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.DialogueZx.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Cart.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Order.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Payment.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Signup.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.Activity.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.TConv1.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.TConv2.SUM(),
                         HuiChuan.ConvertReportAccountCityRegion.TConv3.SUM()
                     );
            // Uses the same device and inclusive day filter as the group totals, so the account
            // totals combine only the PC and YD_M rows of the range. The filter does not restrict
            // AccountId, so rows of other accounts in the same days are read as well.
            command.WhereBuilder = HuiChuan.ConvertReportAccountCityRegion.Day >= min &
                         HuiChuan.ConvertReportAccountCityRegion.Day <= max &
                         HuiChuan.ConvertReportAccountCityRegion.Device == new[] { Device.PC, Device.YD_M };
            // Grouping by AccountId instead of GroupId keeps each account separate. The second
            // step wrote every row with auth.AccountId, so this run's rows share one account
            // value. Rows already in the table for other accounts in the same days and cities are
            // summed and inserted under their own account.
            command.Group = new GroupBy(
                         HuiChuan.ConvertReportAccountCityRegion.City,
                         HuiChuan.ConvertReportAccountCityRegion.Day,
                         HuiChuan.ConvertReportAccountCityRegion.AccountId,
                         HuiChuan.ConvertReportAccountCityRegion.Year,
                         HuiChuan.ConvertReportAccountCityRegion.Month,
                         HuiChuan.ConvertReportAccountCityRegion.Week
                     );

            // Inserts the account totals next to the per-device rows in
            // ConvertReportAccountCityRegion. Its affected-row count is the last one added to
            // count.
            count += HuiChuan.ConvertReportAccountCityRegion.InsertSelect(new SqlColumn[] {
                                HuiChuan.ConvertReportAccountCityRegion.Device,
                                HuiChuan.ConvertReportAccountCityRegion.AccountId,
                                HuiChuan.ConvertReportAccountCityRegion.Prov,
                                HuiChuan.ConvertReportAccountCityRegion.City,
                                HuiChuan.ConvertReportAccountCityRegion.Year,
                                HuiChuan.ConvertReportAccountCityRegion.Month,
                                HuiChuan.ConvertReportAccountCityRegion.Week,
                                HuiChuan.ConvertReportAccountCityRegion.Day,
                                HuiChuan.ConvertReportAccountCityRegion.Conv,
                                HuiChuan.ConvertReportAccountCityRegion.Dialogue,
                                HuiChuan.ConvertReportAccountCityRegion.Fleave,
                                HuiChuan.ConvertReportAccountCityRegion.Guest,
                                HuiChuan.ConvertReportAccountCityRegion.DeepConv,
                                HuiChuan.ConvertReportAccountCityRegion.InvalidConv,
                                HuiChuan.ConvertReportAccountCityRegion.KfConv1,
                                HuiChuan.ConvertReportAccountCityRegion.KfConv2,
                                HuiChuan.ConvertReportAccountCityRegion.KfConv3,
                                HuiChuan.ConvertReportAccountCityRegion.KfConv4,
                                HuiChuan.ConvertReportAccountCityRegion.KfConv5,
                                HuiChuan.ConvertReportAccountCityRegion.KfConv6,
                                HuiChuan.ConvertReportAccountCityRegion.ClickWx,
                                HuiChuan.ConvertReportAccountCityRegion.ClickBtnWx,
                                HuiChuan.ConvertReportAccountCityRegion.CopyWx,
                                HuiChuan.ConvertReportAccountCityRegion.OpenWx,
                                HuiChuan.ConvertReportAccountCityRegion.ScanWx,
                                HuiChuan.ConvertReportAccountCityRegion.Submit,
                                HuiChuan.ConvertReportAccountCityRegion.Phone,
                                HuiChuan.ConvertReportAccountCityRegion.Download,
                                HuiChuan.ConvertReportAccountCityRegion.Register,
                                HuiChuan.ConvertReportAccountCityRegion.Login,
                                HuiChuan.ConvertReportAccountCityRegion.DialogueZx,
                                HuiChuan.ConvertReportAccountCityRegion.Cart,
                                HuiChuan.ConvertReportAccountCityRegion.Order,
                                HuiChuan.ConvertReportAccountCityRegion.Payment,
                                HuiChuan.ConvertReportAccountCityRegion.Signup,
                                HuiChuan.ConvertReportAccountCityRegion.Activity,
                                HuiChuan.ConvertReportAccountCityRegion.TConv1,
                                HuiChuan.ConvertReportAccountCityRegion.TConv2,
                                HuiChuan.ConvertReportAccountCityRegion.TConv3
                            }, command)
                            .ExecuteNonQuery(GetOptions(auth));
            #endregion
            // Returns the four affected-row counts added together. No code in this method catches
            // exceptions, so a failing statement ends the call with that exception and returns no
            // count. Nothing here undoes what earlier statements have already written.
            return count;
        }
        #endregion
    }

}
