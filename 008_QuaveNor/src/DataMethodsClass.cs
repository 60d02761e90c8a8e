/*
 * Rolls up advertising report rows already stored in the database into summary rows for a range of
 * days, with each method first checking the platform and returning 0 when it does not apply. Dates
 * become integer day keys through Tools.GetDay, and the database is chosen per caller with
 * GetDBIndex(auth). Most steps build a filtered, grouped select and feed it into an insert-select
 * that writes back to the same table or a sibling table. The region methods run two steps in a
 * fixed order, because the second step reads rows the first step wrote. Each method returns the
 * affected-row counts from ExecuteNonQuery, added together where there are several steps.
 */
using System;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using Prilarix.Data;
using Prilarix.Data.V3;
using Prilarix.Common;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// Combines the device 1 and device 2 rows of BribevikReport into device 0 rows, then runs
        /// five more statements over the same day range. It only does work for EPlatform.Baidu.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int BribevikReport_StatisEvent( Auth auth, DateTime startDate, DateTime endDate)
        {
            // Running total of affected rows from every statement below. It stays 0 when the
            // platform check skips the work.
            int num = 0;
            // Any platform other than Baidu leaves the database untouched and reports 0 rows.
            if (auth.Plat != EPlatform.Baidu)
            {
                return num;
            }
            // Both ends of the range become day keys and are compared inclusively below, so a
            // start and end on the same date cover exactly one day.
            int day = Tools.GetDay(startDate);
            int day2 = Tools.GetDay(endDate);
            DBIndex dBIndex = GetDBIndex(auth);
            ParameterBuilder parameterBuilder = new ParameterBuilder();
            parameterBuilder.And(SEM.BribevikReport.Day >= day);
            parameterBuilder.And(SEM.BribevikReport.Day <= day2);
            // Only rows whose Device is 1 or 2 are read, so the device 0 rows this method writes
            // are not fed back into the sums.
            parameterBuilder.And(SEM.BribevikReport.Device == new Value[] { 1, 2 });
            // The select list and the insert list at the InsertSelect below are matched by
            // position, and both hold 58 entries. Adding, removing or reordering a column in one
            // list without the other shifts every later value into the wrong column.
            // Device.Value(0) puts the constant 0 into Device, and each metric is summed over its
            // group.
            Command command = SEM.BribevikReport.Select(dBIndex, new Column[58]
            {
                SEM.BribevikReport.Device.Value(0),
                SEM.BribevikReport.PlanName,
                SEM.BribevikReport.GroupName,
                SEM.BribevikReport.Keyword,
                SEM.BribevikReport.SearchWord,
                SEM.BribevikReport.Year,
                SEM.BribevikReport.Month,
                SEM.BribevikReport.Day,
                SEM.BribevikReport.Week,
                SEM.BribevikReport.ConsultClick.Sum(),
                SEM.BribevikReport.ConsultNumber.Sum(),
                SEM.BribevikReport.PhoneClick.Sum(),
                SEM.BribevikReport.PhoneNumber.Sum(),
                SEM.BribevikReport.FormClick.Sum(),
                SEM.BribevikReport.FormNumber.Sum(),
                SEM.BribevikReport.SubmitClick.Sum(),
                SEM.BribevikReport.SubmitNumber.Sum(),
                SEM.BribevikReport.DownloadClick.Sum(),
                SEM.BribevikReport.DownloadNumber.Sum(),
                SEM.BribevikReport.EvaluationClick.Sum(),
                SEM.BribevikReport.EvaluationNumber.Sum(),
                SEM.BribevikReport.WechatcopyClick.Sum(),
                SEM.BribevikReport.WechatcopyNumber.Sum(),
                SEM.BribevikReport.CallbackClick.Sum(),
                SEM.BribevikReport.CallbackNumber.Sum(),
                SEM.BribevikReport.DrawClick.Sum(),
                SEM.BribevikReport.DrawNumber.Sum(),
                SEM.BribevikReport.CardcouponClick.Sum(),
                SEM.BribevikReport.CardcouponNumber.Sum(),
                SEM.BribevikReport.VideoPlayBack.Sum(),
                SEM.BribevikReport.OrderButtonTimes.Sum(),
                SEM.BribevikReport.OrderButtonNumber.Sum(),
                SEM.BribevikReport.OrderSuccessfulTimes.Sum(),
                SEM.BribevikReport.OrderSuccessfulNumber.Sum(),
                SEM.BribevikReport.OrderPayTimes.Sum(),
                SEM.BribevikReport.OrderPayNumber.Sum(),
                SEM.BribevikReport.EnterLiveRoomTimes.Sum(),
                SEM.BribevikReport.EnterLiveRoomNumber.Sum(),
                SEM.BribevikReport.CallWeChatTimes.Sum(),
                SEM.BribevikReport.CallWeChatNumber.Sum(),
                SEM.BribevikReport.FormSuccessfulTimes.Sum(),
                SEM.BribevikReport.FormSuccessfulNumber.Sum(),
                SEM.BribevikReport.CouponTimes.Sum(),
                SEM.BribevikReport.CouponNumber.Sum(),
                SEM.BribevikReport.DrawsOnlineTimes.Sum(),
                SEM.BribevikReport.DrawsOnlineNumber.Sum(),
                SEM.BribevikReport.EffectiveConsultTimes.Sum(),
                SEM.BribevikReport.EffectiveConsultNumber.Sum(),
                SEM.BribevikReport.HighQualityConsultTimes.Sum(),
                SEM.BribevikReport.HighQualityConsultNumber.Sum(),
                SEM.BribevikReport.CsOnlineTimes.Sum(),
                SEM.BribevikReport.CsOnlinNumber.Sum(),
                SEM.BribevikReport.ConsultOnlineTimes.Sum(),
                SEM.BribevikReport.ConsultOnlineNumber.Sum(),
                SEM.BribevikReport.PlaybackCompletedTimes.Sum(),
                SEM.BribevikReport.Playback75Times.Sum(),
                SEM.BribevikReport.Playback50Times.Sum(),
                SEM.BribevikReport.Playback25Times.Sum()
            }, parameterBuilder);
            // Device is not a grouping key, so devices 1 and 2 fold into one row for each day,
            // plan name, group name, keyword and search word. For example, ConsultClick 3 on
            // device 1 and 4 on device 2 for the same keys become one device 0 row with
            // ConsultClick 7.
            command.Group = new GroupBy(SEM.BribevikReport.Day, SEM.BribevikReport.PlanName, SEM.BribevikReport.GroupName, SEM.BribevikReport.Keyword, SEM.BribevikReport.SearchWord);
            // Runs the grouped select as an insert into BribevikReport itself and adds the number
            // of inserted rows to num.
            num += SEM.BribevikReport.InsertSelect(dBIndex, new Column[58]
            {
                SEM.BribevikReport.Device,
                SEM.BribevikReport.PlanName,
                SEM.BribevikReport.GroupName,
                SEM.BribevikReport.Keyword,
                SEM.BribevikReport.SearchWord,
                SEM.BribevikReport.Year,
                SEM.BribevikReport.Month,
                SEM.BribevikReport.Day,
                SEM.BribevikReport.Week,
                SEM.BribevikReport.ConsultClick,
                SEM.BribevikReport.ConsultNumber,
                SEM.BribevikReport.PhoneClick,
                SEM.BribevikReport.PhoneNumber,
                SEM.BribevikReport.FormClick,
                SEM.BribevikReport.FormNumber,
                SEM.BribevikReport.SubmitClick,
                SEM.BribevikReport.SubmitNumber,
                SEM.BribevikReport.DownloadClick,
                SEM.BribevikReport.DownloadNumber,
                SEM.BribevikReport.EvaluationClick,
                SEM.BribevikReport.EvaluationNumber,
                SEM.BribevikReport.WechatcopyClick,
                SEM.BribevikReport.WechatcopyNumber,
                SEM.BribevikReport.CallbackClick,
                SEM.BribevikReport.CallbackNumber,
                SEM.BribevikReport.DrawClick,
                SEM.BribevikReport.DrawNumber,
                SEM.BribevikReport.CardcouponClick,
                SEM.BribevikReport.CardcouponNumber,
                SEM.BribevikReport.VideoPlayBack,
                SEM.BribevikReport.OrderButtonTimes,
                SEM.BribevikReport.OrderButtonNumber,
                SEM.BribevikReport.OrderSuccessfulTimes,
                SEM.BribevikReport.OrderSuccessfulNumber,
                SEM.BribevikReport.OrderPayTimes,
                SEM.BribevikReport.OrderPayNumber,
                SEM.BribevikReport.EnterLiveRoomTimes,
                SEM.BribevikReport.EnterLiveRoomNumber,
                SEM.BribevikReport.CallWeChatTimes,
                SEM.BribevikReport.CallWeChatNumber,
                SEM.BribevikReport.FormSuccessfulTimes,
                SEM.BribevikReport.FormSuccessfulNumber,
                SEM.BribevikReport.CouponTimes,
                SEM.BribevikReport.CouponNumber,
                SEM.BribevikReport.DrawsOnlineTimes,
                SEM.BribevikReport.DrawsOnlineNumber,
                SEM.BribevikReport.EffectiveConsultTimes,
                SEM.BribevikReport.EffectiveConsultNumber,
                SEM.BribevikReport.HighQualityConsultTimes,
                SEM.BribevikReport.HighQualityConsultNumber,
                SEM.BribevikReport.CsOnlineTimes,
                SEM.BribevikReport.CsOnlinNumber,
                SEM.BribevikReport.ConsultOnlineTimes,
                SEM.BribevikReport.ConsultOnlineNumber,
                SEM.BribevikReport.PlaybackCompletedTimes,
                SEM.BribevikReport.Playback75Times,
                SEM.BribevikReport.Playback50Times,
                SEM.BribevikReport.Playback25Times
            }, command).ExecuteNonQuery();
            // These statements come from StringTable and run in the order shown, after the insert
            // above. Each one is formatted with the same inclusive day keys, and its affected-row
            // count is added to num.
            num += Operation.ExecuteNonQuery(dBIndex, string.Format(StringTable.Get(137606), day, day2));
            num += Operation.ExecuteNonQuery(dBIndex, string.Format(StringTable.Get(143506), day, day2));
            num += Operation.ExecuteNonQuery(dBIndex, string.Format(StringTable.Get(149098), day, day2));
            num += Operation.ExecuteNonQuery(dBIndex, string.Format(StringTable.Get(154674), day, day2));
            // Unlike the four statements before it, this one is also given the numeric platform
            // value and auth.AccountId, in that argument order, before the two day keys.
            num += Operation.ExecuteNonQuery(dBIndex, string.Format(StringTable.Get(160242), (int)auth.Plat, auth.AccountId, day, day2));
            // Combined count from the insert-select and all five formatted statements.
            return num;
        }

        /// <summary>
        /// Runs a single StringTable statement over the day range, and only for
        /// EPlatform.BaiduFeed. Its affected-row count is returned directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaBfReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            // Any other platform returns 0 without touching the database.
            if (auth.Plat != EPlatform.BaiduFeed)
            {
                return 0;
            }
            // The formatted statement gets the start and end day keys as its two arguments. It
            // runs against the database that GetDBIndex picks for this caller.
            return Operation.ExecuteNonQuery(GetDBIndex(auth), string.Format(StringTable.Get(165134), Tools.GetDay(startDate), Tools.GetDay(endDate)));
        }

        /// <summary>
        /// Builds account region statistics in two steps: city totals for all devices, then
        /// province totals. Platforms that IsSupportedPlatform rejects return 0 with nothing
        /// written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AccountRegionReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            // The platform is passed as its integer value, and whether it is supported is decided
            // by Account.IsSupportedPlatform.
            if (!Account.IsSupportedPlatform((int)auth.Plat))
            {
                return 0;
            }
            int day = Tools.GetDay(startDate);
            int day2 = Tools.GetDay(endDate);
            DBIndex dBIndex = GetDBIndex(auth);
            ParameterBuilder parameterBuilder = new ParameterBuilder();
            parameterBuilder.And(SEM.AccountReportRegion.Day >= day);
            parameterBuilder.And(SEM.AccountReportRegion.Day <= day2);
            // The first step reads only device 1 and device 2 rows, which keeps existing device 0
            // rows out of the city totals.
            parameterBuilder.And(SEM.AccountReportRegion.Device == new Value[] { 1, 2 });
            // The select list lines up by position with the insert list that follows. Device is
            // fixed to 0, and Display, Click and Cost are summed. CPC, CTR and CPM go through
            // CustomFormat and are not added up like the other three.
            Command command = SEM.AccountReportRegion.Select(dBIndex, new Column[]
            {
                SEM.AccountReportRegion.Device.Value(0),
                SEM.AccountReportRegion.PlatId,
                SEM.AccountReportRegion.AccountId,
                SEM.AccountReportRegion.Year,
                SEM.AccountReportRegion.Month,
                SEM.AccountReportRegion.Day,
                SEM.AccountReportRegion.Week,
                SEM.AccountReportRegion.Prov,
                SEM.AccountReportRegion.City,
                SEM.AccountReportRegion.Display.Sum(),
                SEM.AccountReportRegion.Click.Sum(),
                SEM.AccountReportRegion.Cost.Sum(),
                SEM.AccountReportRegion.CPC.CustomFormat(),
                SEM.AccountReportRegion.CTR.CustomFormat(),
                SEM.AccountReportRegion.CPM.CustomFormat()
            }, parameterBuilder);
            // One device 0 row per day, account and city. For example, Click 10 on device 1 and 5
            // on device 2 for the same city and day become a single row with Click 15.
            command.Group = new GroupBy(SEM.AccountReportRegion.Day, SEM.AccountReportRegion.AccountId, SEM.AccountReportRegion.City);
            // Writes the city totals back into AccountReportRegion. Its row count starts num.
            int num = SEM.AccountReportRegion.InsertSelect(dBIndex, new Column[]
            {
                SEM.AccountReportRegion.Device,
                SEM.AccountReportRegion.PlatId,
                SEM.AccountReportRegion.AccountId,
                SEM.AccountReportRegion.Year,
                SEM.AccountReportRegion.Month,
                SEM.AccountReportRegion.Day,
                SEM.AccountReportRegion.Week,
                SEM.AccountReportRegion.Prov,
                SEM.AccountReportRegion.City,
                SEM.AccountReportRegion.Display,
                SEM.AccountReportRegion.Click,
                SEM.AccountReportRegion.Cost,
                SEM.AccountReportRegion.CPC,
                SEM.AccountReportRegion.CTR,
                SEM.AccountReportRegion.CPM
            }, command).ExecuteNonQuery();
            // A new builder is needed here because the old one still holds the device filter. This
            // step has no Device condition, so it also reads the device 0 rows just inserted.
            parameterBuilder = new ParameterBuilder();
            parameterBuilder.And(SEM.AccountReportRegion.Day >= day);
            parameterBuilder.And(SEM.AccountReportRegion.Day <= day2);
            // The select list is the same as the first step, minus City and with Device kept as
            // stored. It must stay aligned by position with the AccountReportRegionProv insert
            // list.
            command = SEM.AccountReportRegion.Select(dBIndex, new Column[]
            {
                SEM.AccountReportRegion.Device,
                SEM.AccountReportRegion.PlatId,
                SEM.AccountReportRegion.AccountId,
                SEM.AccountReportRegion.Year,
                SEM.AccountReportRegion.Month,
                SEM.AccountReportRegion.Day,
                SEM.AccountReportRegion.Week,
                SEM.AccountReportRegion.Prov,
                SEM.AccountReportRegion.Display.Sum(),
                SEM.AccountReportRegion.Click.Sum(),
                SEM.AccountReportRegion.Cost.Sum(),
                SEM.AccountReportRegion.CPC.CustomFormat(),
                SEM.AccountReportRegion.CTR.CustomFormat(),
                SEM.AccountReportRegion.CPM.CustomFormat()
            }, parameterBuilder);
            // Device is a grouping key here, so each device keeps its own province total. In the
            // example above, a province holding only that city gets rows of 10, 5 and 15 clicks
            // for devices 1, 2 and 0. That only works if the first step has already run.
            command.Group = new GroupBy(SEM.AccountReportRegion.Device, SEM.AccountReportRegion.Day, SEM.AccountReportRegion.AccountId, SEM.AccountReportRegion.Prov);
            // Province totals go to the separate AccountReportRegionProv table, and its inserted
            // row count is added to num.
            num += SEM.AccountReportRegionProv.InsertSelect(dBIndex, new Column[]
            {
                SEM.AccountReportRegionProv.Device,
                SEM.AccountReportRegionProv.PlatId,
                SEM.AccountReportRegionProv.AccountId,
                SEM.AccountReportRegionProv.Year,
                SEM.AccountReportRegionProv.Month,
                SEM.AccountReportRegionProv.Day,
                SEM.AccountReportRegionProv.Week,
                SEM.AccountReportRegionProv.Prov,
                SEM.AccountReportRegionProv.Display,
                SEM.AccountReportRegionProv.Click,
                SEM.AccountReportRegionProv.Cost,
                SEM.AccountReportRegionProv.CPC,
                SEM.AccountReportRegionProv.CTR,
                SEM.AccountReportRegionProv.CPM
            }, command).ExecuteNonQuery();
            // Sum of the inserted city rows and the inserted province rows.
            return num;
        }

        /// <summary>
        /// Does the same as the account version but keyed by PlanId: device 0 city totals first,
        /// then per-device province totals. Platforms that IsSupportedPlatform rejects return 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanRegionReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            if (!Account.IsSupportedPlatform((int)auth.Plat))
            {
                return 0;
            }
            // The day keys are used inclusively in both steps, the same as in the account version.
            int day = Tools.GetDay(startDate);
            int day2 = Tools.GetDay(endDate);
            DBIndex dBIndex = GetDBIndex(auth);
            ParameterBuilder parameterBuilder = new ParameterBuilder();
            parameterBuilder.And(SEM.PlanReportRegion.Day >= day);
            parameterBuilder.And(SEM.PlanReportRegion.Day <= day2);
            // The first step skips device 0 source rows, so that the city totals it writes are
            // built only from devices 1 and 2.
            parameterBuilder.And(SEM.PlanReportRegion.Device == new Value[] { 1, 2 });
            // PlanId is the only identifying key carried through; unlike the account version, this
            // list has no PlatId and no AccountId. The list must match the insert list below by
            // position.
            Command command = SEM.PlanReportRegion.Select(dBIndex, new Column[]
            {
                SEM.PlanReportRegion.Device.Value(0),
                SEM.PlanReportRegion.PlanId,
                SEM.PlanReportRegion.Year,
                SEM.PlanReportRegion.Month,
                SEM.PlanReportRegion.Day,
                SEM.PlanReportRegion.Week,
                SEM.PlanReportRegion.Prov,
                SEM.PlanReportRegion.City,
                SEM.PlanReportRegion.Display.Sum(),
                SEM.PlanReportRegion.Click.Sum(),
                SEM.PlanReportRegion.Cost.Sum(),
                SEM.PlanReportRegion.CPC.CustomFormat(),
                SEM.PlanReportRegion.CTR.CustomFormat(),
                SEM.PlanReportRegion.CPM.CustomFormat()
            }, parameterBuilder);
            // One device 0 row per day, plan and city, built from the device 1 and device 2 rows.
            command.Group = new GroupBy(SEM.PlanReportRegion.Day, SEM.PlanReportRegion.PlanId, SEM.PlanReportRegion.City);
            // Inserts the city totals into PlanReportRegion and starts the row count.
            int num = SEM.PlanReportRegion.InsertSelect(dBIndex, new Column[]
            {
                SEM.PlanReportRegion.Device,
                SEM.PlanReportRegion.PlanId,
                SEM.PlanReportRegion.Year,
                SEM.PlanReportRegion.Month,
                SEM.PlanReportRegion.Day,
                SEM.PlanReportRegion.Week,
                SEM.PlanReportRegion.Prov,
                SEM.PlanReportRegion.City,
                SEM.PlanReportRegion.Display,
                SEM.PlanReportRegion.Click,
                SEM.PlanReportRegion.Cost,
                SEM.PlanReportRegion.CPC,
                SEM.PlanReportRegion.CTR,
                SEM.PlanReportRegion.CPM
            }, command).ExecuteNonQuery();
            // A new builder with only the day range, so the device 0 city rows written just above
            // are included in the province sums.
            parameterBuilder = new ParameterBuilder();
            parameterBuilder.And(SEM.PlanReportRegion.Day >= day);
            parameterBuilder.And(SEM.PlanReportRegion.Day <= day2);
            // City is dropped from this list, and Device keeps its stored value so that it can be
            // grouped on.
            command = SEM.PlanReportRegion.Select(dBIndex, new Column[]
            {
                SEM.PlanReportRegion.Device,
                SEM.PlanReportRegion.PlanId,
                SEM.PlanReportRegion.Year,
                SEM.PlanReportRegion.Month,
                SEM.PlanReportRegion.Day,
                SEM.PlanReportRegion.Week,
                SEM.PlanReportRegion.Prov,
                SEM.PlanReportRegion.Display.Sum(),
                SEM.PlanReportRegion.Click.Sum(),
                SEM.PlanReportRegion.Cost.Sum(),
                SEM.PlanReportRegion.CPC.CustomFormat(),
                SEM.PlanReportRegion.CTR.CustomFormat(),
                SEM.PlanReportRegion.CPM.CustomFormat()
            }, parameterBuilder);
            // Grouping by device, day, plan and province yields separate province rows for devices
            // 0, 1 and 2. The device 0 rows come from the city totals inserted in the first step.
            command.Group = new GroupBy(SEM.PlanReportRegion.Device, SEM.PlanReportRegion.Day, SEM.PlanReportRegion.PlanId, SEM.PlanReportRegion.Prov);
            // Province totals are written to PlanReportRegionProv, and their count is added to
            // num.
            num += SEM.PlanReportRegionProv.InsertSelect(dBIndex, new Column[]
            {
                SEM.PlanReportRegionProv.Device,
                SEM.PlanReportRegionProv.PlanId,
                SEM.PlanReportRegionProv.Year,
                SEM.PlanReportRegionProv.Month,
                SEM.PlanReportRegionProv.Day,
                SEM.PlanReportRegionProv.Week,
                SEM.PlanReportRegionProv.Prov,
                SEM.PlanReportRegionProv.Display,
                SEM.PlanReportRegionProv.Click,
                SEM.PlanReportRegionProv.Cost,
                SEM.PlanReportRegionProv.CPC,
                SEM.PlanReportRegionProv.CTR,
                SEM.PlanReportRegionProv.CPM
            }, command).ExecuteNonQuery();
            // Total rows inserted by both steps, or 0 when the platform check fails.
            return num;
        }
    }
}
