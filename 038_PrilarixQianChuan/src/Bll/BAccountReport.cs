/*
 * Holds two fixed lookup tables that map a localized column label to the SqlColumn that supplies
 * that figure in account reports. One table reads per-day rows and the other reads rows without a
 * date, and both begin with the same three Account columns (platform, account id, account name).
 * The two tables share every label except the date label, which appears only in the per-day table,
 * so looking up the same label in either table gives the matching column of that table's source.
 * No method here builds a query; callers pick a table and use its entries directly.
 */
using System.Collections.Generic;
using Prilarix.Data.V3;

namespace Prilarix.QianChuan.Bll
{
    /// <summary>
    /// Carries no instance data; everything a caller needs is in the two static dictionaries, which
    /// are built once when the type is first used and are then shared by every caller.
    /// </summary>
    public class BAccountReport
    {
        /// <summary>
        /// Does nothing, so creating an instance has no use beyond reaching the type; the static
        /// tables below can be read without one.
        /// </summary>
        public BAccountReport()
        {

        }

        /// <summary>
        /// Per-day table with 42 entries: the three Account columns, then AccountReport.Day under
        /// the date label, then 38 AccountReport metric columns. The keys are Resx.Res values read
        /// once, when the static fields are initialized, so the labels keep the values those
        /// properties returned at that moment. The collection initializer calls Add for each pair,
        /// so if two Resx.Res values ever came out equal, Add would throw and the type would fail
        /// to initialize. readonly only fixes which dictionary the field refers to; adding or
        /// removing entries is still possible and would change the table for every caller. Some
        /// keys and columns do not share a name, for example Data_ROI maps to CreateOrderRoi,
        /// Data_PrePayOrderCnt maps to PrepayOrderCount and Data_PrepayOrderCount maps to Conv, so
        /// look up by the key exactly as written rather than by the column name.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseDayColumn = new Dictionary<string, SqlColumn>
        {
            {Resx.Res.Data_Platform, Prilarix.Data.V3.QianChuan.Account.PlatId},
            {Resx.Res.Data_AccountId, Prilarix.Data.V3.QianChuan.Account.AccountId},
            {Resx.Res.Data_AccountName, Prilarix.Data.V3.QianChuan.Account.AccountName},
            {Resx.Res.Data_Date, Prilarix.Data.V3.QianChuan.AccountReport.Day},
            {Resx.Res.Data_Show, Prilarix.Data.V3.QianChuan.AccountReport.Display},
            {Resx.Res.Data_Click, Prilarix.Data.V3.QianChuan.AccountReport.Click},
            {Resx.Res.Data_Cost, Prilarix.Data.V3.QianChuan.AccountReport.Cost},
            {Resx.Res.Data_Ctr, Prilarix.Data.V3.QianChuan.AccountReport.CTR},
            {Resx.Res.Data_CPC, Prilarix.Data.V3.QianChuan.AccountReport.CPC},
            {Resx.Res.Data_CPM, Prilarix.Data.V3.QianChuan.AccountReport.CPM},
            {Resx.Res.Data_PayOrderCount, Prilarix.Data.V3.QianChuan.AccountReport.PayOrderCount},
            {Resx.Res.Data_CreateOrderAmount, Prilarix.Data.V3.QianChuan.AccountReport.CreateOrderAmount},
            {Resx.Res.Data_CreateOrderCount, Prilarix.Data.V3.QianChuan.AccountReport.CreateOrderCount},
            {Resx.Res.Data_PayOrderAmount, Prilarix.Data.V3.QianChuan.AccountReport.PayOrderAmount},
            {Resx.Res.Data_ROI, Prilarix.Data.V3.QianChuan.AccountReport.CreateOrderRoi},
            {Resx.Res.Data_RegularFunsCount, Prilarix.Data.V3.QianChuan.AccountReport.DyFollow},
            {Resx.Res.Data_PayROI, Prilarix.Data.V3.QianChuan.AccountReport.PrepayAndPayOrderRoi},
            {Resx.Res.Data_PrePayOrderCnt, Prilarix.Data.V3.QianChuan.AccountReport.PrepayOrderCount},
            {Resx.Res.Data_PrepayOrderAmount, Prilarix.Data.V3.QianChuan.AccountReport.PrepayOrderAmount},
            {Resx.Res.Data_PrepayOrderCount, Prilarix.Data.V3.QianChuan.AccountReport.Conv},
            {Resx.Res.Data_PrepayOrderCost, Prilarix.Data.V3.QianChuan.AccountReport.ConvCost},
            {Resx.Res.Data_PrepayOrderRatio, Prilarix.Data.V3.QianChuan.AccountReport.ConvRatio},
            {Resx.Res.Data_Share, Prilarix.Data.V3.QianChuan.AccountReport.DyShare},
            {Resx.Res.Data_Comment, Prilarix.Data.V3.QianChuan.AccountReport.DyComment},
            {Resx.Res.Data_Like, Prilarix.Data.V3.QianChuan.AccountReport.DyLike},
            {Resx.Res.Data_LiveOrderCost, Prilarix.Data.V3.QianChuan.AccountReport.LivePayOrderCostPerOrder},
            {Resx.Res.Data_LiveEnterRoomCnt, Prilarix.Data.V3.QianChuan.AccountReport.LubanLiveEnterCnt},
            {Resx.Res.Data_LiveWatch1MinCnt, Prilarix.Data.V3.QianChuan.AccountReport.LiveWatchOneMinuteCount},
            {Resx.Res.Data_LiveubanLiveFansClubJoinCnt, Prilarix.Data.V3.QianChuan.AccountReport.LiveFansClubJoinCnt},
            {Resx.Res.Data_LiveSlidecartClickCnt, Prilarix.Data.V3.QianChuan.AccountReport.LubanLiveSlidecartClickCnt},
            {Resx.Res.Data_Live_ProductClickCount, Prilarix.Data.V3.QianChuan.AccountReport.LubanLiveClickProductCnt},
            {Resx.Res.Data_Live_CommentCount, Prilarix.Data.V3.QianChuan.AccountReport.LubanLiveCommentCnt},
            {Resx.Res.Data_Live_ShareCount, Prilarix.Data.V3.QianChuan.AccountReport.LubanLiveShareCnt},
            {Resx.Res.Data_Live_GiftCount, Prilarix.Data.V3.QianChuan.AccountReport.LubanLiveGiftCnt},
            {Resx.Res.Data_Live_GiftWorth, Prilarix.Data.V3.QianChuan.AccountReport.LubanLiveGiftAmount},
            {Resx.Res.Data_VideoPlayCount, Prilarix.Data.V3.QianChuan.AccountReport.TotalPlay},
            {Resx.Res.Data_Video_PlayDuration3sRatio, Prilarix.Data.V3.QianChuan.AccountReport.PlayDuration3s},
            {Resx.Res.Data_Video25PlayCount, Prilarix.Data.V3.QianChuan.AccountReport.Play25FeedBreak},
            {Resx.Res.Data_Video50PlayCount, Prilarix.Data.V3.QianChuan.AccountReport.Play50FeedBreak},
            {Resx.Res.Data_Video75PlayCount, Prilarix.Data.V3.QianChuan.AccountReport.Play75FeedBreak},
            {Resx.Res.Data_VideoPlayOverCount, Prilarix.Data.V3.QianChuan.AccountReport.PlayOver},
            {Resx.Res.Data_VideoPlayOverRatio, Prilarix.Data.V3.QianChuan.AccountReport.PlayOverRatio},
        };

        /// <summary>
        /// Table without a date, with 41 entries: the same three Account columns, then the same 38
        /// metric labels in the same order, this time paired with AccountReportStatis columns. It
        /// has no date key, so a lookup with Data_Date fails here; TryGetValue returns false and
        /// the indexer throws KeyNotFoundException. Keep both tables in step: a metric added to
        /// only one of them lets a label resolve in one view but not the other. The notes on the
        /// per-day table hold here too: keys are read once at type initialization, a duplicate key
        /// makes initialization fail, and the contents stay mutable for everyone despite readonly.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayBaseStaticColumn = new Dictionary<string, SqlColumn>
        {
            {Resx.Res.Data_Platform, Prilarix.Data.V3.QianChuan.Account.PlatId},
            {Resx.Res.Data_AccountId, Prilarix.Data.V3.QianChuan.Account.AccountId},
            {Resx.Res.Data_AccountName, Prilarix.Data.V3.QianChuan.Account.AccountName},
            {Resx.Res.Data_Show, Prilarix.Data.V3.QianChuan.AccountReportStatis.Display},
            {Resx.Res.Data_Click, Prilarix.Data.V3.QianChuan.AccountReportStatis.Click},
            {Resx.Res.Data_Cost, Prilarix.Data.V3.QianChuan.AccountReportStatis.Cost},
            {Resx.Res.Data_Ctr, Prilarix.Data.V3.QianChuan.AccountReportStatis.CTR},
            {Resx.Res.Data_CPC, Prilarix.Data.V3.QianChuan.AccountReportStatis.CPC},
            {Resx.Res.Data_CPM, Prilarix.Data.V3.QianChuan.AccountReportStatis.CPM},
            {Resx.Res.Data_PayOrderCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.PayOrderCount},
            {Resx.Res.Data_CreateOrderAmount, Prilarix.Data.V3.QianChuan.AccountReportStatis.CreateOrderAmount},
            {Resx.Res.Data_CreateOrderCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.CreateOrderCount},
            {Resx.Res.Data_PayOrderAmount, Prilarix.Data.V3.QianChuan.AccountReportStatis.PayOrderAmount},
            {Resx.Res.Data_ROI, Prilarix.Data.V3.QianChuan.AccountReportStatis.CreateOrderRoi},
            {Resx.Res.Data_RegularFunsCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.DyFollow},
            {Resx.Res.Data_PayROI, Prilarix.Data.V3.QianChuan.AccountReportStatis.PrepayAndPayOrderRoi},
            {Resx.Res.Data_PrePayOrderCnt, Prilarix.Data.V3.QianChuan.AccountReportStatis.PrepayOrderCount},
            {Resx.Res.Data_PrepayOrderAmount, Prilarix.Data.V3.QianChuan.AccountReportStatis.PrepayOrderAmount},
            {Resx.Res.Data_PrepayOrderCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.Conv},
            {Resx.Res.Data_PrepayOrderCost, Prilarix.Data.V3.QianChuan.AccountReportStatis.ConvCost},
            {Resx.Res.Data_PrepayOrderRatio, Prilarix.Data.V3.QianChuan.AccountReportStatis.ConvRatio},
            {Resx.Res.Data_Share, Prilarix.Data.V3.QianChuan.AccountReportStatis.DyShare},
            {Resx.Res.Data_Comment, Prilarix.Data.V3.QianChuan.AccountReportStatis.DyComment},
            {Resx.Res.Data_Like, Prilarix.Data.V3.QianChuan.AccountReportStatis.DyLike},
            {Resx.Res.Data_LiveOrderCost, Prilarix.Data.V3.QianChuan.AccountReportStatis.LivePayOrderCostPerOrder},
            {Resx.Res.Data_LiveEnterRoomCnt, Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveEnterCnt},
            {Resx.Res.Data_LiveWatch1MinCnt, Prilarix.Data.V3.QianChuan.AccountReportStatis.LiveWatchOneMinuteCount},
            {Resx.Res.Data_LiveubanLiveFansClubJoinCnt, Prilarix.Data.V3.QianChuan.AccountReportStatis.LiveFansClubJoinCnt},
            {Resx.Res.Data_LiveSlidecartClickCnt, Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveSlidecartClickCnt},
            {Resx.Res.Data_Live_ProductClickCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveClickProductCnt},
            {Resx.Res.Data_Live_CommentCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveCommentCnt},
            {Resx.Res.Data_Live_ShareCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveShareCnt},
            {Resx.Res.Data_Live_GiftCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveGiftCnt},
            {Resx.Res.Data_Live_GiftWorth, Prilarix.Data.V3.QianChuan.AccountReportStatis.LubanLiveGiftAmount},
            {Resx.Res.Data_VideoPlayCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.TotalPlay},
            {Resx.Res.Data_Video_PlayDuration3sRatio, Prilarix.Data.V3.QianChuan.AccountReportStatis.PlayDuration3s},
            {Resx.Res.Data_Video25PlayCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.Play25FeedBreak},
            {Resx.Res.Data_Video50PlayCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.Play50FeedBreak},
            {Resx.Res.Data_Video75PlayCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.Play75FeedBreak},
            {Resx.Res.Data_VideoPlayOverCount, Prilarix.Data.V3.QianChuan.AccountReportStatis.PlayOver},
            {Resx.Res.Data_VideoPlayOverRatio, Prilarix.Data.V3.QianChuan.AccountReportStatis.PlayOverRatio},
        };
    }
}
