/*
 * Rolls hourly keyword report rows up into summary tables and stores or fetches a per-account
 * report-index record, for several ad platforms that each have their own table family. The
 * platform in Auth picks the table family, and ToDBIndex picks the database. The rollup method
 * runs INSERT ... SELECT statements in a fixed order: an all-device keyword total first, then, for
 * Baidu only, plan and account hourly totals. The report-index insert and lookup each switch on
 * the platform, and a private helper builds the column values for the matching table. The last
 * method bulk-inserts Toutiao account report rows in one statement.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using static Prilarix.Data.SEM;
using static Prilarix.Data.V3.Sem;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Runs every rollup as INSERT ... SELECT inside the database and returns the summed
        /// affected-row counts, so no report rows pass through memory. The account step reads
        /// KeywordReportHour after the first step has added rows to it, so reordering the steps
        /// changes what that step sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int KeywordHourReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Returns 0 without touching the database when Account.IsSupportedPlatform rejects the
            // platform number.
            if (!Account.IsSupportedPlatform((int)auth.Plat)) return 0;
            // Both dates become day keys through Tools.GetDay, and the filters below use >= and
            // <=, so the range includes both ends; a start day after the end day matches no rows.
            int day1 = Tools.GetDay(startDate), day2 = Tools.GetDay(endDate);
            var dbIndex = ToDBIndex(auth);
            //关键词周期数据
            ParameterBuilder parameter = new ParameterBuilder();
            parameter.And(KeywordReportHour.Day >= day1);
            parameter.And(KeywordReportHour.Day <= day2);
            // Only device 1 and 2 rows are read, so device 0 rows already in the table are not
            // part of the source.
            parameter.And(KeywordReportHour.Device == new Value[] { 1, 2 });
            // Device.Value(0) emits the constant 0 in place of the device column, so each output
            // row is a combined-device total. Example: keyword 7 on day D, hour 9, with 3 clicks
            // on device 1 and 5 on device 2 yields one device 0 row with 8 clicks.
            var cmd = Prilarix.Data.SEM.KeywordReportHour.Select(dbIndex, new Column[] {
                KeywordReportHour.Device.Value(0),
                KeywordReportHour.KeywordId,
                KeywordReportHour.Year,
                KeywordReportHour.Month,
                KeywordReportHour.Day,
                KeywordReportHour.Week,
                KeywordReportHour.Hour,
                KeywordReportHour.Display.Sum(),
                KeywordReportHour.Click.Sum(),
                KeywordReportHour.Cost.Sum(),
                KeywordReportHour.CPC.CustomFormat(),
                KeywordReportHour.CTR.CustomFormat(),
                KeywordReportHour.CPM.CustomFormat(),
            }, parameter);
            // Device is left out of the group key, which is what merges the two device rows for
            // the same keyword, day and hour.
            cmd.Group = new GroupBy(KeywordReportHour.Day, KeywordReportHour.KeywordId, KeywordReportHour.Hour);
            // Selected columns map to the insert list by position, so both lists must keep the
            // same order and length; the new rows land in the same table they were read from.
            int count = KeywordReportHour.InsertSelect(dbIndex, new Column[] {
                KeywordReportHour.Device,
                KeywordReportHour.KeywordId,
                KeywordReportHour.Year,
                KeywordReportHour.Month,
                KeywordReportHour.Day,
                KeywordReportHour.Week,
                KeywordReportHour.Hour,
                KeywordReportHour.Display,
                KeywordReportHour.Click,
                KeywordReportHour.Cost,
                KeywordReportHour.CPC,
                KeywordReportHour.CTR,
                KeywordReportHour.CPM
            }, cmd).ExecuteNonQuery();


            // Plan and account hourly rollups are produced only for Baidu; the other supported
            // platforms stop after the keyword step.
            if (auth.Plat == EPlatform.Baidu)
            {
                //Plan_ReportHour
                parameter = new ParameterBuilder();
                // A fresh day-range filter with no device condition; the account query further
                // down reuses it.
                parameter.And(GroupReportRegion.Day >= day1);
                parameter.And(GroupReportRegion.Day <= day2);
                // Reads from KeywordList with PlanId in first place, matching the PlanId slot of
                // PlanReportHour. Device stays in both the select and the group key, so each plan
                // gets one row per device, day and hour.
                cmd = SEM.KeywordList.Select(dbIndex, new Column[] {
                    SEM.KeywordList.PlanId,
                    KeywordReportHour.Device,
                    KeywordReportHour.Year,
                    KeywordReportHour.Month,
                    KeywordReportHour.Day,
                    KeywordReportHour.Week,
                    KeywordReportHour.Hour,
                    KeywordReportHour.Display.Sum(),
                    KeywordReportHour.Click.Sum(),
                    KeywordReportHour.Cost.Sum(),
                    KeywordReportHour.CPC.CustomFormat(),
                    KeywordReportHour.CTR.CustomFormat(),
                    KeywordReportHour.CPM.CustomFormat(),
                }, parameter);
                cmd.Group = new GroupBy(SEM.PlanList.PlanId, KeywordReportHour.Device, KeywordReportHour.Day, KeywordReportHour.Hour);
                // The affected rows are added to the running count, so the return value mixes rows
                // written to all three tables.
                count += PlanReportHour.InsertSelect(dbIndex, new Column[] {
                    PlanReportHour.PlanId,
                    PlanReportHour.Device,
                    PlanReportHour.Year,
                    PlanReportHour.Month,
                    PlanReportHour.Day,
                    PlanReportHour.Week,
                    PlanReportHour.Hour,
                    PlanReportHour.Display,
                    PlanReportHour.Click,
                    PlanReportHour.Cost,
                    PlanReportHour.CPC,
                    PlanReportHour.CTR,
                    PlanReportHour.CPM
                }, cmd).ExecuteNonQuery();
                //账户
                cmd = Prilarix.Data.SEM.KeywordReportHour.Select(dbIndex, new Column[] {
                    SEM.KeywordReport.Device.Value((int)auth.Plat),
                    KeywordReportHour.KeywordId.Value(auth.AccountId),
                    KeywordReportHour.Device,
                    KeywordReportHour.Year,
                    KeywordReportHour.Month,
                    KeywordReportHour.Day,
                    KeywordReportHour.Week,
                    KeywordReportHour.Hour,
                    KeywordReportHour.Display.Sum(),
                    KeywordReportHour.Click.Sum(),
                    KeywordReportHour.Cost.Sum(),
                    KeywordReportHour.CPC.CustomFormat(),
                    KeywordReportHour.CTR.CustomFormat(),
                    KeywordReportHour.CPM.CustomFormat(),
                }, parameter);
                // The first two select columns are constants: the platform number fills the PlatId
                // slot and the account id fills the AccountId slot, matched by position in the
                // insert list below. Grouping by Device, Day and Hour gives one account row per
                // device and hour, and with no device condition, any device 0 rows form their own
                // group instead of adding to devices 1 and 2.
                cmd.Group = new GroupBy(KeywordReportHour.Device, KeywordReportHour.Day, KeywordReportHour.Hour);
                // Written into the SEM AccountReportHour table, with columns matched by position.
                count += Prilarix.Data.SEM.AccountReportHour.InsertSelect(dbIndex, new Column[] {
                    AccountReportHour.PlatId,
                    AccountReportHour.AccountId,
                    AccountReportHour.Device,
                    AccountReportHour.Year,
                    AccountReportHour.Month,
                    AccountReportHour.Day,
                    AccountReportHour.Week,
                    AccountReportHour.Hour,
                    AccountReportHour.Display,
                    AccountReportHour.Click,
                    AccountReportHour.Cost,
                    AccountReportHour.CPC,
                    AccountReportHour.CTR,
                    AccountReportHour.CPM
                }, cmd).ExecuteNonQuery();


            }
            // Sum of the ExecuteNonQuery results from every insert that ran: one for non-Baidu
            // platforms, three for Baidu.
            return count;
        }
        /// <summary>
        /// Writes one report-index row and returns the affected-row count. The table is chosen from
        /// auth.Plat, while AddEvent_DBValue picks its column set from data.PlatId, so the two
        /// values decide different halves of the insert.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int ReportIndex_AddEvent(Auth auth, ReportIndex data)
        {
            switch (auth.Plat)
            {
                // The four search platforms share the SEM UserAccountReportIndex table; each feed
                // platform below has its own namespace.
                case EPlatform.Baidu:
                case EPlatform.Sogou:
                case EPlatform.Velsalix:
                case EPlatform.Qh360:
                    return UserAccountReportIndex.Insert(ToDBIndex(auth), AddEvent_DBValue(data)).ExecuteNonQuery();
                case EPlatform.Toutiao:
                    return Prilarix.Data.FeedToutiao.UserAccountReportIndex.Insert(ToDBIndex(auth), AddEvent_DBValue(data)).ExecuteNonQuery();
                case EPlatform.KuaiShou:
                    return Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.Insert(ToDBIndex(auth), AddEvent_DBValue(data)).ExecuteNonQuery();
                case EPlatform.HuiChuan:
                    return Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.Insert(ToDBIndex(auth), AddEvent_DBValue(data)).ExecuteNonQuery();
                case EPlatform.BaiduFeed:
                    return Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.Insert(ToDBIndex(auth), AddEvent_DBValue(data)).ExecuteNonQuery();
            }
            // Any other platform writes nothing and reports 0 rows.
            return 0;
        }
        /// <summary>
        /// Looks up the report-index row for the caller's account, platform and rType. Returns null
        /// when no row exists, or when auth.Plat is not one of the handled cases, since the list
        /// then stays empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReportIndex ReportIndex_GetEvent(Auth auth, int rType)
        {
            //根据平台区分，获取数据
            List<DataReaderItem> list = new List<DataReaderItem>();
            ParameterBuilder param = new ParameterBuilder();
            // Each case builds the same three conditions and four columns against its own
            // platform's table; only the class differs.
            switch (auth.Plat)
            {
                #region 百度搜索|搜狗|UC|360
                case EPlatform.Baidu:
                case EPlatform.Sogou:
                case EPlatform.Velsalix:
                case EPlatform.Qh360:
                    // The three conditions are ANDed, so a row matches only for this exact
                    // account, platform and report type.
                    param.And(UserAccountReportIndex.AccountId == auth.AccountId);
                    param.And(UserAccountReportIndex.PlatId == (int)auth.Plat);
                    param.And(UserAccountReportIndex.Rtype == rType);
                    // Limit(1) caps the read at one row, and the four columns are read back below
                    // by index 0 to 3 in this order.
                    list = UserAccountReportIndex.Select(ToDBIndex(auth), new Column[] {
                        UserAccountReportIndex.ReportStart,
                        UserAccountReportIndex.ReportEnd,
                        UserAccountReportIndex.CreateTime,
                        UserAccountReportIndex.UpdateTime,
                    }, param, null, new Limit(1)).ExecuteReader();
                    break;
                #endregion
                #region 巨量
                case EPlatform.Toutiao:
                    param.And(Prilarix.Data.FeedToutiao.UserAccountReportIndex.AccountId == auth.AccountId);
                    param.And(Prilarix.Data.FeedToutiao.UserAccountReportIndex.PlatId == (int)auth.Plat);
                    param.And(Prilarix.Data.FeedToutiao.UserAccountReportIndex.Rtype == rType);
                    list = Prilarix.Data.FeedToutiao.UserAccountReportIndex.Select(ToDBIndex(auth), new Column[] {
                        Prilarix.Data.FeedToutiao.UserAccountReportIndex.ReportStart,
                        Prilarix.Data.FeedToutiao.UserAccountReportIndex.ReportEnd,
                        Prilarix.Data.FeedToutiao.UserAccountReportIndex.CreateTime,
                        Prilarix.Data.FeedToutiao.UserAccountReportIndex.UpdateTime,
                    }, param, null, new Limit(1)).ExecuteReader();
                    break;
                #endregion
                #region 快手
                case EPlatform.KuaiShou:
                    param.And(Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.AccountId == auth.AccountId);
                    param.And(Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.PlatId == (int)auth.Plat);
                    param.And(Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.Rtype == rType);
                    list = Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.Select(ToDBIndex(auth), new Column[] {
                        Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.ReportStart,
                        Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.ReportEnd,
                        Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.CreateTime,
                        Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.UpdateTime,
                    }, param, null, new Limit(1)).ExecuteReader();
                    break;
                #endregion
                #region 惠川
                case EPlatform.HuiChuan:
                    param.And(Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.AccountId == auth.AccountId);
                    param.And(Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.PlatId == (int)auth.Plat);
                    param.And(Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.Rtype == rType);
                    list = Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.Select(ToDBIndex(auth), new Column[] {
                        Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.ReportStart,
                        Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.ReportEnd,
                        Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.CreateTime,
                        Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.UpdateTime,
                    }, param, null, new Limit(1)).ExecuteReader();
                    break;
                #endregion
                case EPlatform.BaiduFeed:
                    param.And(Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.AccountId == auth.AccountId);
                    param.And(Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.PlatId == (int)auth.Plat);
                    param.And(Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.Rtype == rType);
                    list = Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.Select(ToDBIndex(auth), new Column[] {
                        Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.ReportStart,
                        Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.ReportEnd,
                        Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.CreateTime,
                        Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.UpdateTime,
                    }, param, null, new Limit(1)).ExecuteReader();
                    break;
            }
            // Only the first row is used; its indexes follow the select order ReportStart,
            // ReportEnd, CreateTime, UpdateTime.
            if (list.Count > 0)
            {
                // PlatId, AccountId and RType come from the arguments, not the row. ReportStart
                // and ReportEnd are cut to midnight with .Date, while the two timestamps keep
                // their time part.
                return new ReportIndex
                {
                    PlatId = (int)auth.Plat,
                    AccountId = auth.AccountId,
                    RType = (EReportType)rType,
                    ReportStart = MyConvert.ToDateTime(list[0][0]).Date,
                    ReportEnd = MyConvert.ToDateTime(list[0][1]).Date,
                    CreateTime = MyConvert.ToDateTime(list[0][2]),
                    UpdateTime = MyConvert.ToDateTime(list[0][3])
                };
            }
            return null;
        }

        /// <summary>
        /// SQL数据格式处理
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Parameter[] AddEvent_DBValue(ReportIndex data)
        {
            // Collects name-value pairs from the column objects of the table family for
            // data.PlatId; the seven values are the same for every platform. A PlatId outside the
            // listed cases leaves the array empty.
            ParameterArray pas = new ParameterArray();
            switch ((EPlatform)data.PlatId)
            {
                case EPlatform.Baidu:
                case EPlatform.Sogou:
                case EPlatform.Velsalix:
                case EPlatform.Qh360:
                    // RType is passed as the enum value, and both report dates are stored as
                    // given, without the .Date truncation that is applied when reading.
                    pas.Add(UserAccountReportIndex.PlatId, data.PlatId);
                    pas.Add(UserAccountReportIndex.AccountId, data.AccountId);
                    pas.Add(UserAccountReportIndex.Rtype, data.RType);
                    pas.Add(UserAccountReportIndex.ReportStart, data.ReportStart);
                    pas.Add(UserAccountReportIndex.ReportEnd, data.ReportEnd);
                    pas.Add(UserAccountReportIndex.UpdateTime, data.UpdateTime);
                    pas.Add(UserAccountReportIndex.CreateTime, data.CreateTime);
                    break;
                case EPlatform.Toutiao:
                    pas.Add(Prilarix.Data.FeedToutiao.UserAccountReportIndex.PlatId, data.PlatId);
                    pas.Add(Prilarix.Data.FeedToutiao.UserAccountReportIndex.AccountId, data.AccountId);
                    pas.Add(Prilarix.Data.FeedToutiao.UserAccountReportIndex.Rtype, data.RType);
                    pas.Add(Prilarix.Data.FeedToutiao.UserAccountReportIndex.ReportStart, data.ReportStart);
                    pas.Add(Prilarix.Data.FeedToutiao.UserAccountReportIndex.ReportEnd, data.ReportEnd);
                    pas.Add(Prilarix.Data.FeedToutiao.UserAccountReportIndex.UpdateTime, data.UpdateTime);
                    pas.Add(Prilarix.Data.FeedToutiao.UserAccountReportIndex.CreateTime, data.CreateTime);
                    break;
                case EPlatform.KuaiShou:
                    pas.Add(Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.PlatId, data.PlatId);
                    pas.Add(Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.AccountId, data.AccountId);
                    pas.Add(Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.Rtype, data.RType);
                    pas.Add(Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.ReportStart, data.ReportStart);
                    pas.Add(Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.ReportEnd, data.ReportEnd);
                    pas.Add(Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.UpdateTime, data.UpdateTime);
                    pas.Add(Prilarix.Data.FeedKuaiShou.UserAccountReportIndex.CreateTime, data.CreateTime);
                    break;
                case EPlatform.HuiChuan:
                    pas.Add(Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.PlatId, data.PlatId);
                    pas.Add(Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.AccountId, data.AccountId);
                    pas.Add(Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.Rtype, data.RType);
                    pas.Add(Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.ReportStart, data.ReportStart);
                    pas.Add(Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.ReportEnd, data.ReportEnd);
                    pas.Add(Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.UpdateTime, data.UpdateTime);
                    pas.Add(Prilarix.Data.FeedHuiChuan.UserAccountReportIndex.CreateTime, data.CreateTime);
                    break;
                case EPlatform.BaiduFeed:
                    pas.Add(Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.PlatId, data.PlatId);
                    pas.Add(Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.AccountId, data.AccountId);
                    pas.Add(Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.Rtype, data.RType);
                    pas.Add(Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.ReportStart, data.ReportStart);
                    pas.Add(Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.ReportEnd, data.ReportEnd);
                    pas.Add(Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.UpdateTime, data.UpdateTime);
                    pas.Add(Prilarix.Data.FeedBaiduFeed.UserAccountReportIndex.CreateTime, data.CreateTime);
                    break;
            }
            return pas.ToArray();
        }
        /// <summary>
        /// 添加账户-巨量-调用表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountReport_AddArrayEvent(Auth auth, Model.AccountTtReport[] infoArray)
        {
            // Builds one parameter set per element with GetAccountReportParameters, kept in input
            // order.
            List<Parameter[]> csList = new List<Parameter[]>();
            foreach (var info in infoArray)
                csList.Add(GetAccountReportParameters(info));
            // Sends every row to the Toutiao AccountReport table in a single Insert call, whatever
            // auth.Plat is; auth only selects the database through ToDBIndex. Returns that call's
            // affected-row count.
            return Prilarix.Data.FeedToutiao.AccountReport.Insert(ToDBIndex(auth), csList.ToArray()).ExecuteNonQuery();
        }
    }
}
