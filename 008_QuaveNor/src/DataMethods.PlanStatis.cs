/*
 * Builds per-day all-device totals in the plan, unit and idea report tables by summing each id's
 * device 1 and device 2 rows and writing the sums back into the same table as new rows with Device
 * 0. Each method checks the platform, turns the date range into integer day keys and filters on
 * Day and Device. It then pairs a grouped SELECT with an INSERT ... SELECT whose column list
 * matches it position by position, and returns the affected-row count from ExecuteNonQuery. Only
 * the plan method has a second pass: for TouTiao, when the range ends today, it sums plan rows per
 * day and device into the account report. That pass reads the plan table after the first insert,
 * so its input includes the Device 0 rows just written.
 */
using Prilarix.Common;
using Prilarix.Data;
using Prilarix.Data.V3;
using System;
using System.Runtime.CompilerServices;

namespace QuaveNor
{
    public partial class DataMethods : IDataMethods
    {
        /// <summary>
        /// 计划推广统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int PlanReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            //如果该平台未启用
            if (!Account.IsSupportedPlatform((int)auth.Plat))
            {
                // Returning 0 here looks the same to the caller as a run that matched no rows, so
                // a zero result does not show whether the platform was skipped or the range was
                // empty.
                return 0;
            }

            // Both ends become integer day keys so they can be compared against the Day column;
            // the filter below is inclusive at both ends, so equal start and end dates cover
            // exactly that one day.
            int startDay = DateTimeHelper.GetDay(startDate);
            // If endDate falls before startDate, the two Day conditions can never both hold, the
            // select returns nothing and the insert adds no rows.
            int endDay = DateTimeHelper.GetDay(endDate);

            // The same DBIndex is passed to both the SELECT and the INSERT, so the source rows and
            // the totals written from them live in the database chosen for this auth.
            DBIndex dbIndex = GetDBIndex(auth);
            // Each And adds a condition to one WHERE clause. This builder carries the Device
            // condition, so the account pass further down builds a new one instead of reusing it.
            ParameterBuilder parameterBuilder = new ParameterBuilder();
            parameterBuilder.And(SEM.PlanReport.Day >= startDay);
            // Together with the condition above this bounds Day on both sides, so rows outside the
            // requested range are neither summed nor duplicated.
            parameterBuilder.And(SEM.PlanReport.Day <= endDay);
            // Only device 1 and 2 rows feed the sums, so any Device 0 total rows already in the
            // table are kept out and a rerun over the same range does not fold earlier totals into
            // the new ones.
            parameterBuilder.And(SEM.PlanReport.Device == new Value[] { 1, 2 });

            // The select list sets Device to the constant 0 instead of reading it, so every output
            // row is tagged as the all-device total. Display, Click, Cost and all conversion and
            // consultation counters are summed, while CPC, CTR and CPM go through CustomFormat.
            // The order of these columns must match the insert column list below one for one,
            // because INSERT ... SELECT pairs columns by position. For example, plan 7 on one day
            // with Click 30 on device 1 and Click 12 on device 2 yields one row with Device 0 and
            // Click 42.
            Command command = SEM.PlanReport.Select
            (
                dbIndex,
                new Column[]
                {
                    SEM.PlanReport.Device.Value(0),//合并所有设备
                    SEM.PlanReport.PlanId,
                    SEM.PlanReport.Year,
                    SEM.PlanReport.Month,
                    SEM.PlanReport.Day,
                    SEM.PlanReport.Week,
                    SEM.PlanReport.Display.Sum(),
                    SEM.PlanReport.Click.Sum(),
                    SEM.PlanReport.Cost.Sum(),
                    SEM.PlanReport.CPC.CustomFormat(),
                    SEM.PlanReport.CTR.CustomFormat(),
                    SEM.PlanReport.CPM.CustomFormat(),
                    SEM.PlanReport.OcpcConversionsDetail1.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail19.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail17.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail18.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail43.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail51.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail5.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail16.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail3.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail2.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail30.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail35.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail32.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail7.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail10.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail20.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail6.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail50.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail41.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail42.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail8.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail31.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail33.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail12.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail34.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail36.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail40.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail15.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail9.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail14.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail27.Sum(),
                    SEM.PlanReport.OcpcLandingPageConversionsDetail99.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail4.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail25.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail26.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail52.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail28.Sum(),
                    SEM.PlanReport.OcpcConversionsDetail49.Sum(),
                    SEM.PlanReport.OcpcAppConversionsDetail99.Sum(),
                    SEM.PlanReport.BzTelClicks.Sum(),
                    SEM.PlanReport.BzMsgClicks.Sum(),
                    SEM.PlanReport.BzFormSubmits.Sum(),
                    SEM.PlanReport.BzValidConsultNum.Sum(),
                    SEM.PlanReport.BzHighqualityNum.Sum(),
                    SEM.PlanReport.ZxServiceOnlineNum.Sum(),
                    SEM.PlanReport.ZxValidConsultNum.Sum(),
                    SEM.PlanReport.ZxHighqualityNum.Sum(),
                    SEM.PlanReport.ZxPhoneNum.Sum(),
                    SEM.PlanReport.ZxSiteClicks.Sum(),
                    SEM.PlanReport.ZxArticleClicks.Sum(),
                },
                parameterBuilder
            );

            //根据计划id group by,把所有数据统计到一起
            command.Group = new GroupBy
            (
                SEM.PlanReport.Day,
                SEM.PlanReport.PlanId
            );

            //插入到总计表
            int result = SEM.PlanReport.InsertSelect
            (
                dbIndex,
                new Column[]
                {
                    SEM.PlanReport.Device,
                    SEM.PlanReport.PlanId,
                    SEM.PlanReport.Year,
                    SEM.PlanReport.Month,
                    SEM.PlanReport.Day,
                    SEM.PlanReport.Week,
                    SEM.PlanReport.Display,
                    SEM.PlanReport.Click,
                    SEM.PlanReport.Cost,
                    SEM.PlanReport.CPC,
                    SEM.PlanReport.CTR,
                    SEM.PlanReport.CPM,
                    SEM.PlanReport.OcpcConversionsDetail1,
                    SEM.PlanReport.OcpcConversionsDetail19,
                    SEM.PlanReport.OcpcConversionsDetail17,
                    SEM.PlanReport.OcpcConversionsDetail18,
                    SEM.PlanReport.OcpcConversionsDetail43,
                    SEM.PlanReport.OcpcConversionsDetail51,
                    SEM.PlanReport.OcpcConversionsDetail5,
                    SEM.PlanReport.OcpcConversionsDetail16,
                    SEM.PlanReport.OcpcConversionsDetail3,
                    SEM.PlanReport.OcpcConversionsDetail2,
                    SEM.PlanReport.OcpcConversionsDetail30,
                    SEM.PlanReport.OcpcConversionsDetail35,
                    SEM.PlanReport.OcpcConversionsDetail32,
                    SEM.PlanReport.OcpcConversionsDetail7,
                    SEM.PlanReport.OcpcConversionsDetail10,
                    SEM.PlanReport.OcpcConversionsDetail20,
                    SEM.PlanReport.OcpcConversionsDetail6,
                    SEM.PlanReport.OcpcConversionsDetail50,
                    SEM.PlanReport.OcpcConversionsDetail41,
                    SEM.PlanReport.OcpcConversionsDetail42,
                    SEM.PlanReport.OcpcConversionsDetail8,
                    SEM.PlanReport.OcpcConversionsDetail31,
                    SEM.PlanReport.OcpcConversionsDetail33,
                    SEM.PlanReport.OcpcConversionsDetail12,
                    SEM.PlanReport.OcpcConversionsDetail34,
                    SEM.PlanReport.OcpcConversionsDetail36,
                    SEM.PlanReport.OcpcConversionsDetail40,
                    SEM.PlanReport.OcpcConversionsDetail15,
                    SEM.PlanReport.OcpcConversionsDetail9,
                    SEM.PlanReport.OcpcConversionsDetail14,
                    SEM.PlanReport.OcpcConversionsDetail27,
                    SEM.PlanReport.OcpcLandingPageConversionsDetail99,
                    SEM.PlanReport.OcpcConversionsDetail4,
                    SEM.PlanReport.OcpcConversionsDetail25,
                    SEM.PlanReport.OcpcConversionsDetail26,
                    SEM.PlanReport.OcpcConversionsDetail52,
                    SEM.PlanReport.OcpcConversionsDetail28,
                    SEM.PlanReport.OcpcConversionsDetail49,
                    SEM.PlanReport.OcpcAppConversionsDetail99,
                    SEM.PlanReport.BzTelClicks,
                    SEM.PlanReport.BzMsgClicks,
                    SEM.PlanReport.BzFormSubmits,
                    SEM.PlanReport.BzValidConsultNum,
                    SEM.PlanReport.BzHighqualityNum,
                    SEM.PlanReport.ZxServiceOnlineNum,
                    SEM.PlanReport.ZxValidConsultNum,
                    SEM.PlanReport.ZxHighqualityNum,
                    SEM.PlanReport.ZxPhoneNum,
                    SEM.PlanReport.ZxSiteClicks,
                    SEM.PlanReport.ZxArticleClicks,
                },
                command
            ).ExecuteNonQuery();


            // The account pass runs only when the plan insert did not report a negative count and
            // the auth belongs to TouTiao; for every other platform the method returns the plan
            // row count alone.
            if (result >= 0 && auth.Plat == EPlatform.TouTiao)
            {
                // DateTime.Now is local time, so this compares against the current date on the
                // machine running the code; when the range ends on an earlier day, plan totals are
                // still written but no account rows are.
                if (endDate.Date == DateTime.Now.Date)
                {
                    // A fresh builder is needed because the account pass must not inherit the
                    // Device 1 and 2 condition, since it groups by every device value present.
                    parameterBuilder = new ParameterBuilder();
                    // The day range is the same as in the first pass, so the account sums span the
                    // whole startDay to endDay range and not only today.
                    parameterBuilder.And(SEM.PlanReport.Day >= startDay);
                    parameterBuilder.And(SEM.PlanReport.Day <= endDay);
                    // Here Device is read and grouped instead of being forced to 0, so each day
                    // yields one account row per device value found in the plan table. That
                    // includes the Device 0 rows the insert above has just added. For example, a
                    // day with plan rows on devices 0, 1 and 2 gives three account rows. PlatId
                    // and AccountId are constants taken from auth, so every row is stamped with
                    // this account. Only Display, Click, Cost and the three CustomFormat rates are
                    // carried, so no conversion counters reach the account table.
                    command = SEM.PlanReport.Select
                    (
                        dbIndex,
                        new Column[]
                        {
                            SEM.PlanReport.Device,
                            SEM.PlanReport.PlatId.Value((int)auth.Plat),
                            SEM.PlanReport.AccountId.Value(auth.AccountId),
                            SEM.PlanReport.Year,
                            SEM.PlanReport.Month,
                            SEM.PlanReport.Day,
                            SEM.PlanReport.Week,
                            SEM.PlanReport.Display.Sum(),
                            SEM.PlanReport.Click.Sum(),
                            SEM.PlanReport.Cost.Sum(),
                            SEM.PlanReport.CPC.CustomFormat(),
                            SEM.PlanReport.CTR.CustomFormat(),
                            SEM.PlanReport.CPM.CustomFormat(),
                        },
                        parameterBuilder
                    );

                    //按天和设备 group by,把所有数据统计到一起
                    command.Group = new GroupBy
                    (
                        SEM.PlanReport.Day,
                        SEM.PlanReport.Device
                    );

                    //插入到账户报表
                    result += SEM.AccountReport.InsertSelect
                    (
                        dbIndex,
                        new Column[]
                        {
                            SEM.AccountReport.Device,
                            SEM.AccountReport.PlatId,
                            SEM.AccountReport.AccountId,
                            SEM.AccountReport.Year,
                            SEM.AccountReport.Month,
                            SEM.AccountReport.Day,
                            SEM.AccountReport.Week,
                            SEM.AccountReport.Display,
                            SEM.AccountReport.Click,
                            SEM.AccountReport.Cost,
                            SEM.AccountReport.CPC,
                            SEM.AccountReport.CTR,
                            SEM.AccountReport.CPM,
                        },
                        command
                    ).ExecuteNonQuery();
                }
            }

            // The value is the plan insert count plus, when the account pass ran, its own insert
            // count, so callers get one combined number and cannot tell the two apart; a negative
            // count from the first insert is returned unchanged.
            return result;
        }

        #region 单元统计
        /// <summary>
        /// 单元推广统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GroupReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            //如果该平台未启用
            if (!Account.IsSupportedPlatform((int)auth.Plat))
            {
                // As in the plan method, an unsupported platform returns 0 with nothing read or
                // written.
                return 0;
            }

            // Unit totals are written for every day in the range whatever endDate is; only the
            // plan method checks for today, because only it has an account step.
            int startDay = DateTimeHelper.GetDay(startDate);
            // An end date before the start date leaves the Day filter empty, so the insert adds no
            // rows and the method returns the count from ExecuteNonQuery for that empty insert.
            int endDay = DateTimeHelper.GetDay(endDate);


            // The unit select and insert both run against this one DBIndex chosen from auth, so
            // the totals land beside their source rows.
            DBIndex dbIndex = GetDBIndex(auth);
            // This builder is used once and only for the unit select, so its conditions need not
            // be reset afterwards.
            ParameterBuilder parameterBuilder = new ParameterBuilder();
            parameterBuilder.And(SEM.GroupReport.Day >= startDay);
            parameterBuilder.And(SEM.GroupReport.Day <= endDay);
            // Limiting to devices 1 and 2 keeps existing Device 0 rows out of the sums, the same
            // rule as for plans, so a rerun does not add old totals into new ones.
            parameterBuilder.And(SEM.GroupReport.Device == new Value[] { 1, 2 });

            // Device is set to the constant 0 and rows are keyed by GroupId, with the same metric
            // list as the plan select. The list must stay in the same order as the insert column
            // list below, since the insert pairs columns by position. For example, unit 15 with
            // Cost 8.5 on device 1 and Cost 3.5 on device 2 on one day gives one Device 0 row with
            // Cost 12.
            Command command = SEM.GroupReport.Select
            (
                dbIndex,
                new Column[]
                {
                    SEM.GroupReport.Device.Value(0),//合并所有设备
                    SEM.GroupReport.GroupId,
                    SEM.GroupReport.Year,
                    SEM.GroupReport.Month,
                    SEM.GroupReport.Day,
                    SEM.GroupReport.Week,
                    SEM.GroupReport.Display.Sum(),
                    SEM.GroupReport.Click.Sum(),
                    SEM.GroupReport.Cost.Sum(),
                    SEM.GroupReport.CPC.CustomFormat(),
                    SEM.GroupReport.CTR.CustomFormat(),
                    SEM.GroupReport.CPM.CustomFormat(),
                    SEM.GroupReport.OcpcConversionsDetail1.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail19.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail17.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail18.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail43.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail51.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail5.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail16.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail3.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail2.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail30.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail35.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail32.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail7.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail10.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail20.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail6.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail50.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail41.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail42.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail8.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail31.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail33.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail12.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail34.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail36.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail40.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail15.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail9.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail14.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail27.Sum(),
                    SEM.GroupReport.OcpcLandingPageConversionsDetail99.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail4.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail25.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail26.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail52.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail28.Sum(),
                    SEM.GroupReport.OcpcConversionsDetail49.Sum(),
                    SEM.GroupReport.OcpcAppConversionsDetail99.Sum(),
                    SEM.GroupReport.BzTelClicks.Sum(),
                    SEM.GroupReport.BzMsgClicks.Sum(),
                    SEM.GroupReport.BzFormSubmits.Sum(),
                    SEM.GroupReport.BzValidConsultNum.Sum(),
                    SEM.GroupReport.BzHighqualityNum.Sum(),
                    SEM.GroupReport.ZxServiceOnlineNum.Sum(),
                    SEM.GroupReport.ZxValidConsultNum.Sum(),
                    SEM.GroupReport.ZxHighqualityNum.Sum(),
                    SEM.GroupReport.ZxPhoneNum.Sum(),
                    SEM.GroupReport.ZxSiteClicks.Sum(),
                    SEM.GroupReport.ZxArticleClicks.Sum(),
                },
                parameterBuilder
            );

            //根据单元id group by,把所有数据统计到一起
            command.Group = new GroupBy
            (
                SEM.GroupReport.Day,
                SEM.GroupReport.GroupId
            );

            //插入到总计表
            return SEM.GroupReport.InsertSelect
            (
                dbIndex,
                new Column[]
                {
                    SEM.GroupReport.Device,
                    SEM.GroupReport.GroupId,
                    SEM.GroupReport.Year,
                    SEM.GroupReport.Month,
                    SEM.GroupReport.Day,
                    SEM.GroupReport.Week,
                    SEM.GroupReport.Display,
                    SEM.GroupReport.Click,
                    SEM.GroupReport.Cost,
                    SEM.GroupReport.CPC,
                    SEM.GroupReport.CTR,
                    SEM.GroupReport.CPM,
                    SEM.GroupReport.OcpcConversionsDetail1,
                    SEM.GroupReport.OcpcConversionsDetail19,
                    SEM.GroupReport.OcpcConversionsDetail17,
                    SEM.GroupReport.OcpcConversionsDetail18,
                    SEM.GroupReport.OcpcConversionsDetail43,
                    SEM.GroupReport.OcpcConversionsDetail51,
                    SEM.GroupReport.OcpcConversionsDetail5,
                    SEM.GroupReport.OcpcConversionsDetail16,
                    SEM.GroupReport.OcpcConversionsDetail3,
                    SEM.GroupReport.OcpcConversionsDetail2,
                    SEM.GroupReport.OcpcConversionsDetail30,
                    SEM.GroupReport.OcpcConversionsDetail35,
                    SEM.GroupReport.OcpcConversionsDetail32,
                    SEM.GroupReport.OcpcConversionsDetail7,
                    SEM.GroupReport.OcpcConversionsDetail10,
                    SEM.GroupReport.OcpcConversionsDetail20,
                    SEM.GroupReport.OcpcConversionsDetail6,
                    SEM.GroupReport.OcpcConversionsDetail50,
                    SEM.GroupReport.OcpcConversionsDetail41,
                    SEM.GroupReport.OcpcConversionsDetail42,
                    SEM.GroupReport.OcpcConversionsDetail8,
                    SEM.GroupReport.OcpcConversionsDetail31,
                    SEM.GroupReport.OcpcConversionsDetail33,
                    SEM.GroupReport.OcpcConversionsDetail12,
                    SEM.GroupReport.OcpcConversionsDetail34,
                    SEM.GroupReport.OcpcConversionsDetail36,
                    SEM.GroupReport.OcpcConversionsDetail40,
                    SEM.GroupReport.OcpcConversionsDetail15,
                    SEM.GroupReport.OcpcConversionsDetail9,
                    SEM.GroupReport.OcpcConversionsDetail14,
                    SEM.GroupReport.OcpcConversionsDetail27,
                    SEM.GroupReport.OcpcLandingPageConversionsDetail99,
                    SEM.GroupReport.OcpcConversionsDetail4,
                    SEM.GroupReport.OcpcConversionsDetail25,
                    SEM.GroupReport.OcpcConversionsDetail26,
                    SEM.GroupReport.OcpcConversionsDetail52,
                    SEM.GroupReport.OcpcConversionsDetail28,
                    SEM.GroupReport.OcpcConversionsDetail49,
                    SEM.GroupReport.OcpcAppConversionsDetail99,
                    SEM.GroupReport.BzTelClicks,
                    SEM.GroupReport.BzMsgClicks,
                    SEM.GroupReport.BzFormSubmits,
                    SEM.GroupReport.BzValidConsultNum,
                    SEM.GroupReport.BzHighqualityNum,
                    SEM.GroupReport.ZxServiceOnlineNum,
                    SEM.GroupReport.ZxValidConsultNum,
                    SEM.GroupReport.ZxHighqualityNum,
                    SEM.GroupReport.ZxPhoneNum,
                    SEM.GroupReport.ZxSiteClicks,
                    SEM.GroupReport.ZxArticleClicks,
                },
                command
            ).ExecuteNonQuery();
        }
        #endregion

        #region 创意统计
        /// <summary>
        /// 创意推广统计
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IdeaReport_StatisEvent(Auth auth, DateTime startDate, DateTime endDate)
        {
            //如果该平台未启用
            if (!Account.IsSupportedPlatform((int)auth.Plat))
            {
                // An unsupported platform returns 0 without touching the idea table.
                return 0;
            }

            // Day keys bound the range inclusively, exactly as in the plan and unit methods.
            int startDay = DateTimeHelper.GetDay(startDate);
            // With start and end on the same date only that day's idea rows are summed.
            int endDay = DateTimeHelper.GetDay(endDate);

            // The idea select and insert both run against this DBIndex, so source rows and totals
            // share one database.
            DBIndex dbIndex = GetDBIndex(auth);
            // This builder serves only the idea select below and collects three conditions into
            // one WHERE clause.
            ParameterBuilder parameterBuilder = new ParameterBuilder();
            parameterBuilder.And(SEM.IdeaReport.Day >= startDay);
            parameterBuilder.And(SEM.IdeaReport.Day <= endDay);
            // Existing Device 0 rows are kept out of the sums by this condition, so only
            // per-device rows are added together.
            parameterBuilder.And(SEM.IdeaReport.Device == new Value[] { 1, 2 });

            // Only Display, Click and Cost are summed here, and the three rates go through
            // CustomFormat; no conversion or consultation counters are carried. The insert list
            // below is therefore twelve columns long and must stay aligned with these twelve. Rows
            // are keyed by IdeaId and Day, so an idea with data on both devices on three days
            // yields three Device 0 rows, one per day.
            Command command = SEM.IdeaReport.Select
            (
                dbIndex,
                new Column[]
                {
                    SEM.IdeaReport.Device.Value(0),//合并所有设备
                    SEM.IdeaReport.IdeaId,
                    SEM.IdeaReport.Year,
                    SEM.IdeaReport.Month,
                    SEM.IdeaReport.Day,
                    SEM.IdeaReport.Week,
                    SEM.IdeaReport.Display.Sum(),
                    SEM.IdeaReport.Click.Sum(),
                    SEM.IdeaReport.Cost.Sum(),
                    SEM.IdeaReport.CPC.CustomFormat(),
                    SEM.IdeaReport.CTR.CustomFormat(),
                    SEM.IdeaReport.CPM.CustomFormat()
                },
                parameterBuilder
            );

            //根据创意id group by,把所有数据统计到一起
            command.Group = new GroupBy
            (
                SEM.IdeaReport.Day,
                SEM.IdeaReport.IdeaId
            );

            //插入到总计表
            return SEM.IdeaReport.InsertSelect
            (
                dbIndex,
                new Column[]
                {
                    SEM.IdeaReport.Device,
                    SEM.IdeaReport.IdeaId,
                    SEM.IdeaReport.Year,
                    SEM.IdeaReport.Month,
                    SEM.IdeaReport.Day,
                    SEM.IdeaReport.Week,
                    SEM.IdeaReport.Display,
                    SEM.IdeaReport.Click,
                    SEM.IdeaReport.Cost,
                    SEM.IdeaReport.CPC,
                    SEM.IdeaReport.CTR,
                    SEM.IdeaReport.CPM
                },
                command
            ).ExecuteNonQuery();
        }
        #endregion
    }
}
