/*
 * Two static lookup tables map display labels to SqlColumn definitions for plan reports: one draws
 * its metric columns from the daily PlanReport table, the other from the aggregated
 * PlanReportStatis table. Both begin with the same platform, account and plan columns taken from
 * Account and PlanList, so a query built from either table can join those tables for the
 * identifying fields. The two tables use the same labels in the same written order, except that
 * the daily table also has the date entry. Both are built once, when the class is first used, and
 * are then shared by every caller.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.QianChuan;

namespace Prilarix.QianChuan.Bll
{
    /// <summary>
    /// Holds only static data, so callers read the two dictionaries directly and never create an
    /// instance.
    /// </summary>
    public class BPlanReport
    {
        /// <summary>
        /// Per-day layout, keyed by label, which includes the date column so that each row stays
        /// tied to one day. The default comparer matches keys exactly and is case-sensitive, so a
        /// lookup must use the exact label text. A duplicate key in this initializer would throw
        /// while the type is being initialized, and that would make every use of BPlanReport fail.
        /// The field is readonly, but the dictionary itself is not, so an entry that any caller
        /// adds or removes changes the table for all users. Dictionary does not promise any
        /// enumeration order, so code that needs a fixed column order should not depend on it.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseDayColumn =
            new Dictionary<string, SqlColumn>
            {
                { "平台", Account.PlatId },
                { "账号ID", Account.AccountId },
                { "账号名称", Account.AccountName },
                { "计划ID", PlanList.PlanId },
                { "计划名称", PlanList.PlanName },
                { "日期", PlanReport.Day },
                { "展示", PlanReport.Display },
                { "点击", PlanReport.Click },
                { "消耗", PlanReport.Cost },
                { "点击率", PlanReport.CTR },
                { "点击成本", PlanReport.CPC },
                { "千次展示成本", PlanReport.CPM },
                { "成交订单数", PlanReport.PayOrderCount },
                { "成交订单金额", PlanReport.CreateOrderAmount },
                { "成交订单量", PlanReport.CreateOrderCount },
                { "成交金额", PlanReport.PayOrderAmount },
                { "支付ROI", PlanReport.CreateOrderRoi },
                { "关注数", PlanReport.DyFollow },
                { "支付ROI（含预售）", PlanReport.PrepayAndPayOrderRoi },
                { "预售订单量", PlanReport.PrepayOrderCount },
                { "预售金额", PlanReport.PrepayOrderAmount },
                { "转化数", PlanReport.Conv },
                { "转化成本", PlanReport.ConvCost },
                { "转化率", PlanReport.ConvRatio },
                { "分享数", PlanReport.DyShare },
                { "评论数", PlanReport.DyComment },
                { "点赞数", PlanReport.DyLike },
                { "直播间成交转化成本", PlanReport.LivePayOrderCostPerOrder },
                {"直播间进入次数", PlanReport.LubanLiveEnterCnt },
                { "直播间观看大于1分钟次数", PlanReport.LiveWatchOneMinuteCount },
                { "加入粉丝团数", PlanReport.LiveFansClubJoinCnt },
                { "商品列表点击次数", PlanReport.LubanLiveSlidecartClickCnt },
                { "直播间商品点击次数", PlanReport.LubanLiveClickProductCnt },
                { "直播间评论数", PlanReport.LubanLiveCommentCnt },
                { "直播间分享数", PlanReport.LubanLiveShareCnt },
                { "直播间点赞数", PlanReport.LubanLiveGiftCnt },
                { "直播间打赏金额", PlanReport.LubanLiveGiftAmount },
                { "总播放数", PlanReport.TotalPlay },
                { "3s播放数", PlanReport.PlayDuration3s },
                { "25%进度消耗", PlanReport.Play25FeedBreak },
                { "50%进度消耗", PlanReport.Play50FeedBreak },
                { "75%进度消耗", PlanReport.Play75FeedBreak },
                { "完播数", PlanReport.PlayOver },
                { "完播率", PlanReport.PlayOverRatio },
            };

        /// <summary>
        /// Aggregated counterpart of the daily table, with the same labels but without the date
        /// entry, and with each metric taken from PlanReportStatis instead of PlanReport. When a
        /// label is added to one table, it has to be added to the other as well if the two report
        /// views are to offer the same columns.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticColumn =
           new Dictionary<string, SqlColumn>
           {
                { "平台", Account.PlatId },
                { "账号ID", Account.AccountId },
                { "账号名称", Account.AccountName },
                { "计划ID", PlanList.PlanId },
                { "计划名称", PlanList.PlanName },
                { "展示", PlanReportStatis.Display },
                { "点击", PlanReportStatis.Click },
                { "消耗", PlanReportStatis.Cost },
                { "点击率", PlanReportStatis.CTR },
                { "点击成本", PlanReportStatis.CPC },
                { "千次展示成本", PlanReportStatis.CPM },
                { "成交订单数", PlanReportStatis.PayOrderCount },
                { "成交订单金额", PlanReportStatis.CreateOrderAmount },
                { "成交订单量", PlanReportStatis.CreateOrderCount },
                { "成交金额", PlanReportStatis.PayOrderAmount },
                { "支付ROI", PlanReportStatis.CreateOrderRoi },
                { "关注数", PlanReportStatis.DyFollow },
                { "支付ROI（含预售）", PlanReportStatis.PrepayAndPayOrderRoi },
                { "预售订单量", PlanReportStatis.PrepayOrderCount },
                { "预售金额", PlanReportStatis.PrepayOrderAmount },
                { "转化数", PlanReportStatis.Conv },
                { "转化成本", PlanReportStatis.ConvCost },
                { "转化率", PlanReportStatis.ConvRatio },
                { "分享数", PlanReportStatis.DyShare },
                { "评论数", PlanReportStatis.DyComment },
                { "点赞数", PlanReportStatis.DyLike },
                { "直播间成交转化成本", PlanReportStatis.LivePayOrderCostPerOrder },
                {"直播间进入次数", PlanReportStatis.LubanLiveEnterCnt },
                { "直播间观看大于1分钟次数", PlanReportStatis.LiveWatchOneMinuteCount },
                { "加入粉丝团数", PlanReportStatis.LiveFansClubJoinCnt },
                { "商品列表点击次数", PlanReportStatis.LubanLiveSlidecartClickCnt },
                { "直播间商品点击次数", PlanReportStatis.LubanLiveClickProductCnt },
                { "直播间评论数", PlanReportStatis.LubanLiveCommentCnt },
                { "直播间分享数", PlanReportStatis.LubanLiveShareCnt },
                { "直播间点赞数", PlanReportStatis.LubanLiveGiftCnt },
                { "直播间打赏金额", PlanReportStatis.LubanLiveGiftAmount },
                { "总播放数", PlanReportStatis.TotalPlay },
                { "3s播放数", PlanReportStatis.PlayDuration3s },
                { "25%进度消耗", PlanReportStatis.Play25FeedBreak },
                { "50%进度消耗", PlanReportStatis.Play50FeedBreak },
                { "75%进度消耗", PlanReportStatis.Play75FeedBreak },
                { "完播数", PlanReportStatis.PlayOver },
                { "完播率", PlanReportStatis.PlayOverRatio },
           };
    }
}
