/*
 * Static query helpers for advertising plans. Most methods build a select on the Plan, PlanList,
 * Group or IdeaList tables with the Ellanix command builder, add a WHERE condition on one or more
 * plan or group IDs, and run it against the database index that DBKeyHelper.GetDBIndex picks from
 * an account ID. Methods that return a DataReader leave iteration to the caller. Scalar methods
 * turn DBNull or a null result into null or 0. Two static column sets describe the report columns
 * that can be shown, and SelectedColumn holds one selection shared by all callers.
 */
using Prilarix.Common;
using Prilarix.Data.V3;
using Prilarix.Data.V3.Qianchuan;
using Prilarix.QianChuan.Helper;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Caching;

namespace Prilarix.QianChuan.Bll
{
    using QianChuan = Prilarix.Data.V3.QianChuan;

    /// <summary>
    /// Every member is static, so the class has no per-instance state and any shared state lives in
    /// its static fields.
    /// </summary>
    public class BPlan
    {
        /// <summary>
        /// The cache is named with a fresh GUID, so the instance cannot share a name with any other
        /// MemoryCache created in the process.
        /// </summary>
        private static MemoryCache Cache = new MemoryCache(Guid.NewGuid().ToString(), null);
        /// <summary>
        /// Backing field for SelectedColumn; being static, one value is seen by every caller and
        /// thread.
        /// </summary>
        private static SqlColumn[] _selectedColumn;

        /// <summary>
        /// Maps a display label to the column it shows. Plan attributes come first, then the report
        /// metrics. The collection initializer calls Add for each entry, so a repeated label would
        /// throw when the class is first used, not when the entry is looked up.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn =
            new Dictionary<string, SqlColumn>
            {
                { "账户ID", QianChuan.Account.AccountId },
                { "账户名称", QianChuan.Account.AccountName },
                { "计划ID", QianChuan.Plan.PlanId },
                { "计划名称", QianChuan.PlanList.PlanName },
                { "广告组ID", QianChuan.PlanList.GroupId },
                { "广告组名称", QianChuan.GroupList.GroupName },
                { "预算", QianChuan.Plan.Budget },
                { "预算方式", QianChuan.Plan.BudgetMode },
                { "投放状态", QianChuan.Plan.Status },
                { "投放时间", QianChuan.Plan.Pause },
                { "投放策略", QianChuan.Plan.SmartBidType },
                { "营销场景", QianChuan.Plan.MarketingScene },
                { "营销目标", QianChuan.Plan.MarketingGoal },
                { "CPA出价", QianChuan.Plan.DCpaBid },
                { "转化行为", QianChuan.Plan.ActionCategories },
                { "转化目标", QianChuan.Plan.ActionScene },
                { "回传事件", QianChuan.Plan.ActionWords },
                { "自定受众", QianChuan.Plan.InterestCategories },
                { "自定人群", QianChuan.Plan.InterestWords },
                { "追投天数", QianChuan.Plan.ActionDays },

                { "展现数", QianChuan.PlanReportStatis.Display },
                { "点击数", QianChuan.PlanReportStatis.Click },
                { "消耗", QianChuan.PlanReportStatis.Cost },
                { "点击率%", QianChuan.PlanReportStatis.CTR },
                { "平均点击价格", QianChuan.PlanReportStatis.CPC },
                { "千次展现消耗", QianChuan.PlanReportStatis.CPM },
                { "成交订单数", QianChuan.PlanReportStatis.PayOrderCount },
                { "直接成交订单金额", QianChuan.PlanReportStatis.CreateOrderAmount },
                { "直接成交订单数", QianChuan.PlanReportStatis.CreateOrderCount },
                { "支付订单金额", QianChuan.PlanReportStatis.PayOrderAmount },
                { "直接ROI", QianChuan.PlanReportStatis.CreateOrderRoi },
                { "转化量", QianChuan.PlanReportStatis.DyFollow },
                { "整体支付订单roi", QianChuan.PlanReportStatis.PrepayAndPayOrderRoi },
                { "预支付订单数", QianChuan.PlanReportStatis.PrepayOrderCount },
                { "预支付订单金额", QianChuan.PlanReportStatis.PrepayOrderAmount },

                { "转化数", QianChuan.PlanReportStatis.Conv },
                { "转化成本", QianChuan.PlanReportStatis.ConvCost },
                { "转化率%", QianChuan.PlanReportStatis.ConvRatio },

                { "分享数", QianChuan.PlanReportStatis.DyShare },
                { "评论数", QianChuan.PlanReportStatis.DyComment },
                { "点赞数", QianChuan.PlanReportStatis.DyLike },
                { "直播间下单成本", QianChuan.PlanReportStatis.LivePayOrderCostPerOrder },
                { "直播间进入人次数", QianChuan.PlanReportStatis.LubanLiveEnterCnt },
                { "直播间1分钟以上观看次数", QianChuan.PlanReportStatis.LiveWatchOneMinuteCount },
                { "直接铁粉灯牌加入数", QianChuan.PlanReportStatis.LiveFansClubJoinCnt },
                { "直播间购物袋点击次数", QianChuan.PlanReportStatis.LubanLiveSlidecartClickCnt },
                { "直接商品点击数", QianChuan.PlanReportStatis.LubanLiveClickProductCnt },
                { "直播间评论数", QianChuan.PlanReportStatis.LubanLiveCommentCnt },
                { "直播间分享数", QianChuan.PlanReportStatis.LubanLiveShareCnt },
                { "直播间礼物数", QianChuan.PlanReportStatis.LubanLiveGiftCnt },
                { "直播间礼物支付金额", QianChuan.PlanReportStatis.LubanLiveGiftAmount },
                { "视频播放数", QianChuan.PlanReportStatis.TotalPlay },
                { "2秒播放数", QianChuan.PlanReportStatis.PlayDuration3s },
                { "25%进度播放", QianChuan.PlanReportStatis.Play25FeedBreak },
                { "50%进度播放", QianChuan.PlanReportStatis.Play50FeedBreak },
                { "75%进度播放", QianChuan.PlanReportStatis.Play75FeedBreak },
                { "100%进度播放", QianChuan.PlanReportStatis.PlayOver },
                { "完播率%", QianChuan.PlanReportStatis.PlayOverRatio }
            };

        /// <summary>
        /// Column list for the per-day report detail: day, account, group and plan identifiers,
        /// then the metrics in the same order as the metric entries of DisplayColumn. Group and
        /// plan IDs come from GroupList and PlanList here, while DisplayColumn takes them from
        /// PlanList and Plan. The list is public and mutable, so a change by one caller is seen by
        /// all.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>
        {
            QianChuan.PlanReport.Day,
            QianChuan.Account.AccountId,
            QianChuan.Account.AccountName,
            QianChuan.GroupList.GroupId,
            QianChuan.GroupList.GroupName,
            QianChuan.PlanList.PlanId,
            QianChuan.PlanList.PlanName,
            QianChuan.PlanReportStatis.Display,
            QianChuan.PlanReportStatis.Click,
            QianChuan.PlanReportStatis.Cost,
            QianChuan.PlanReportStatis.CTR,
            QianChuan.PlanReportStatis.CPC,
            QianChuan.PlanReportStatis.CPM,
            QianChuan.PlanReportStatis.PayOrderCount,
            QianChuan.PlanReportStatis.CreateOrderAmount,
            QianChuan.PlanReportStatis.CreateOrderCount,
            QianChuan.PlanReportStatis.PayOrderAmount,
            QianChuan.PlanReportStatis.CreateOrderRoi,
            QianChuan.PlanReportStatis.DyFollow,
            QianChuan.PlanReportStatis.PrepayAndPayOrderRoi,
            QianChuan.PlanReportStatis.PrepayOrderCount,
            QianChuan.PlanReportStatis.PrepayOrderAmount,

            QianChuan.PlanReportStatis.Conv,
            QianChuan.PlanReportStatis.ConvCost,
            QianChuan.PlanReportStatis.ConvRatio,

            QianChuan.PlanReportStatis.DyShare,
            QianChuan.PlanReportStatis.DyComment,
            QianChuan.PlanReportStatis.DyLike,
            QianChuan.PlanReportStatis.LivePayOrderCostPerOrder,
            QianChuan.PlanReportStatis.LubanLiveEnterCnt,
            QianChuan.PlanReportStatis.LiveWatchOneMinuteCount,
            QianChuan.PlanReportStatis.LiveFansClubJoinCnt,
            QianChuan.PlanReportStatis.LubanLiveSlidecartClickCnt,
            QianChuan.PlanReportStatis.LubanLiveClickProductCnt,
            QianChuan.PlanReportStatis.LubanLiveCommentCnt,
            QianChuan.PlanReportStatis.LubanLiveShareCnt,
            QianChuan.PlanReportStatis.LubanLiveGiftCnt,
            QianChuan.PlanReportStatis.LubanLiveGiftAmount,
            QianChuan.PlanReportStatis.TotalPlay,
            QianChuan.PlanReportStatis.PlayDuration3s,
            QianChuan.PlanReportStatis.Play25FeedBreak,
            QianChuan.PlanReportStatis.Play50FeedBreak,
            QianChuan.PlanReportStatis.Play75FeedBreak,
            QianChuan.PlanReportStatis.PlayOver,
            QianChuan.PlanReportStatis.PlayOverRatio,
        };

        /// <summary>
        /// Reads the given columns of the Plan row that matches planId. accId only chooses the
        /// database and is not part of the condition.
        /// </summary>
        public static DataReader Select(long accId, long planId, params SqlColumn[] columns)
        {
            var cmd = QianChuan.Plan.Select(columns);
            var builder = new WhereBuilder();
            builder.And(QianChuan.Plan.PlanId == planId);
            cmd.WhereBuilder = builder;
            // Executes through Operation, not through the command's own ExecuteDataReader used
            // elsewhere; both take the database index from the account.
            return Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId), cmd);
        }
        public static DataReader SelectWords(long accountId, long planId)
        {
            return new DataReader();
        }
        /// <summary>
        /// Starts at true, so a plan with no matching PlanList row yields true. When several rows
        /// match, the value of the last row read decides the result.
        /// </summary>
        public static bool GetIsSearch(long accountId, long planId)
        {
            bool isSearch = true;
            var cmd = QianChuan.PlanList.Select(QianChuan.Group.GroupId);
            cmd.WhereBuilder = QianChuan.PlanList.PlanId == planId;
            cmd.InnerJoin(QianChuan.Group,
                new ColumnPair(QianChuan.PlanList.GroupId, QianChuan.Group.GroupId));
            foreach (var r in cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId)).Read())
            {
                // A NULL column value gives a null int, which is not equal to 1 and so sets the
                // result to false.
                int? state = r[QianChuan.Group.GroupId].ToNullableInt();
                isSearch = state == 1;
            }
            return isSearch;
        }

        /// <summary>
        /// Joins Plan to PlanList on PlanId and keeps the rows whose PlanList.GroupId is groupId,
        /// giving the plans of one group with columns from either table.
        /// </summary>
        public static DataReader LeftTreeSelect(long accId, long groupId, params SqlColumn[] columns)
        {
            var cmd = QianChuan.Plan.Select(columns);
            cmd.InnerJoin(QianChuan.PlanList,
                 new ColumnPair(QianChuan.Plan.PlanId, QianChuan.PlanList.PlanId));
            cmd.WhereBuilder = QianChuan.PlanList.GroupId == groupId;
            return cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }
        /// <summary>
        /// The same query as LeftTreeSelect: Plan joined to PlanList on PlanId, filtered on
        /// PlanList.GroupId.
        /// </summary>
        public static DataReader SelectByGroups(long accId, long groupId, params SqlColumn[] columns) => LeftTreeSelect(accId, groupId, columns);
        /// <summary>
        /// Selects from PlanList joined to Plan on PlanId, filtered to one plan. This overload of
        /// InnerJoin names both tables explicitly, unlike the two-argument form in LeftTreeSelect.
        /// </summary>
        public static DataReader SelectList(long accId, long planId, SqlColumn[] columns)
        {
            var cmd = QianChuan.PlanList.Select(columns);
            cmd.InnerJoin(QianChuan.PlanList, QianChuan.Plan,
                new ColumnPair(QianChuan.PlanList.PlanId, QianChuan.Plan.PlanId));
            cmd.WhereBuilder = QianChuan.PlanList.PlanId == planId;
            return cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }
        /// <summary>
        /// Runs the same query as SelectList. Only the way the condition is attached differs: it
        /// goes through a WhereBuilder here instead of being assigned directly.
        /// </summary>
        public static DataReader SelectPlanTargetList(long accId, long planId, SqlColumn[] columns)
        {
            var cmd = QianChuan.PlanList.Select(columns);
            cmd.InnerJoin(QianChuan.PlanList, QianChuan.Plan,
                new ColumnPair(QianChuan.PlanList.PlanId, QianChuan.Plan.PlanId));
            var builder = new WhereBuilder();
            builder.And(QianChuan.PlanList.PlanId == planId);
            cmd.WhereBuilder = builder;
            return cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }
        /// <summary>
        /// Builds the same query as Select: the columns of the Plan row with the given PlanId, run
        /// through Operation on the account's database.
        /// </summary>
        public static DataReader SelectByPlanId(long accId, long planId, params SqlColumn[] columns)
        {
            var cmd = QianChuan.Plan.Select(columns);
            var builder = new WhereBuilder();
            builder.And(QianChuan.Plan.PlanId == planId);
            cmd.WhereBuilder = builder;
            return Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId), cmd);
        }
        /// <summary>
        /// Reads one column of a single plan as a scalar. For example, accId 0 returns null at
        /// once, with no database call.
        /// </summary>
        public static object GetGroup(long accId, long planId, Column column)
        {
            if (accId == 0)
            {
                return null;
            }
            var cmd = QianChuan.Plan.Select(column);
            var builder = new WhereBuilder();
            builder.And(QianChuan.Plan.PlanId == planId);
            cmd.WhereBuilder = builder;
            var result = Operation.ExecuteScalar(DBKeyHelper.GetDBIndex(accId), cmd);

            // A NULL column value comes back as DBNull.Value and is turned into null, so callers
            // test for null only.
            if (result == DBNull.Value)
            {
                return null;
            }
            return result;
        }
        /// <summary>
        /// Returns the plan's Budget value, or null when the stored budget is NULL.
        /// </summary>
        public static object GetGroupBudget(long accId, long planId)
        {
            var cmd = QianChuan.Plan.Select(QianChuan.Plan.Budget);
            var builder = new WhereBuilder();
            builder.And(QianChuan.Plan.PlanId == planId);
            cmd.WhereBuilder = builder;
            var result = Operation.ExecuteScalar(DBKeyHelper.GetDBIndex(accId), cmd);

            if (result != DBNull.Value)
            {
                return result;
            }
            return null;
        }

        /// <summary>
        /// The argument order is plan ID first and account ID second, the reverse of the other
        /// methods in this class.
        /// </summary>
        public static DataReader GetPlanIdeaInCreativeMaterialModeByPlanId(long getpid, long accId)
        {
            // Selects from IdeaList and filters on IdeaList.PlanId. The rows returned hold only the
            // plan ID, so callers can count them or test whether any exist.
            var cmd = QianChuan.IdeaList.Select(QianChuan.IdeaList.PlanId);
            cmd.WhereBuilder = QianChuan.IdeaList.PlanId == getpid;
            var result = cmd.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
            return result;
        }

        /// <summary>
        /// Counts the Plan rows whose PlanId is among ids. For example, ids {5, 9} with only plan 5
        /// stored gives 1.
        /// </summary>
        public static int GetGroupDeepConversionCount(long accId, List<long> ids)
        {
            var values = new List<Value>();
            // Each long is converted to the builder's Value type, so the IDs can be compared
            // against PlanId as an array.
            foreach (var id in ids)
            {
                values.Add(id);
            }
            var builder = new WhereBuilder();
            builder.And(QianChuan.Plan.PlanId == values.ToArray());
            var cmd = QianChuan.Plan.SelectCount();
            cmd.WhereBuilder = builder;
            var result = cmd.ExecuteScalar(DBKeyHelper.GetDBIndex(accId));
            // A null scalar result gives 0 instead of throwing in ToInt.
            if (result != null)
                return result.ToInt();
            return 0;
        }

        /// <summary>
        /// 获取计划报表信息
        /// </summary>
        public static DataReader GetPlanReport(DateTime bdate, DateTime edate, SelectedIndex<long> itemKey, SqlColumn[] columns)
        {
            // A null or empty key set returns an empty DataReader without touching the database.
            if (itemKey.keys == null || itemKey.keys.Count <= 0)
            {
                return new DataReader();
            }

            // Both dates are turned into the integer day form that PlanReport.Day is stored in, so
            // the range can be compared directly.
            int startdate = Tools.GetDay(bdate);
            int enddate = Tools.GetDay(edate);
            var values = new List<Value>();
            foreach (var key in itemKey.keys)
            {
                values.Add(key);
            }
            var builder = new WhereBuilder();
            // Both ends of the day range are inclusive. For example, the same date for bdate and
            // edate selects the rows of that single day.
            builder.And(QianChuan.PlanList.PlanId == values.ToArray() &
                QianChuan.PlanReport.Day >= startdate & QianChuan.PlanReport.Day <= enddate);

            var cmd = QianChuan.PlanList.Select(columns);
            cmd.WhereBuilder = builder;
            // The database is chosen by the account ID carried in itemKey, so every key in one
            // call is read from that account's database.
            return Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(itemKey.accId), cmd);
        }
        /// <summary>
        /// Plain static get and set over _selectedColumn, with no copy or validation, so a caller
        /// that changes the array it assigned changes what other callers see.
        /// </summary>
        public static SqlColumn[] SelectedColumn { get => _selectedColumn; set => _selectedColumn = value; }
    }
}
