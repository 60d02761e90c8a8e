// Written for BAccountReport (its report column titles, Resx.Res.Data_*): the part's resource texts that
// the code names, in their plainest form; each the title the plan report (BPlanReport) gives the same column.
namespace Prilarix.QianChuan.Resx
{
    internal static class Res
    {
        internal static string Data_Platform => "平台";
        internal static string Data_AccountId => "账号ID";
        internal static string Data_AccountName => "账号名称";
        internal static string Data_Date => "日期";
        internal static string Data_Show => "展示";
        internal static string Data_Click => "点击";
        internal static string Data_Cost => "消耗";
        internal static string Data_Ctr => "点击率";
        internal static string Data_CPC => "点击成本";
        internal static string Data_CPM => "千次展示成本";
        internal static string Data_PayOrderCount => "成交订单数";
        internal static string Data_CreateOrderAmount => "成交订单金额";
        internal static string Data_CreateOrderCount => "成交订单量";
        internal static string Data_PayOrderAmount => "成交金额";
        internal static string Data_ROI => "支付ROI";
        internal static string Data_RegularFunsCount => "关注数";
        internal static string Data_PayROI => "支付ROI（含预售）";
        internal static string Data_PrePayOrderCnt => "预售订单量";
        internal static string Data_PrepayOrderAmount => "预售金额";
        internal static string Data_PrepayOrderCount => "转化数";
        internal static string Data_PrepayOrderCost => "转化成本";
        internal static string Data_PrepayOrderRatio => "转化率";
        internal static string Data_Share => "分享数";
        internal static string Data_Comment => "评论数";
        internal static string Data_Like => "点赞数";
        internal static string Data_LiveOrderCost => "直播间成交转化成本";
        internal static string Data_LiveEnterRoomCnt => "直播间进入次数";
        internal static string Data_LiveWatch1MinCnt => "直播间观看大于1分钟次数";
        internal static string Data_LiveubanLiveFansClubJoinCnt => "加入粉丝团数";
        internal static string Data_LiveSlidecartClickCnt => "商品列表点击次数";
        internal static string Data_Live_ProductClickCount => "直播间商品点击次数";
        internal static string Data_Live_CommentCount => "直播间评论数";
        internal static string Data_Live_ShareCount => "直播间分享数";
        internal static string Data_Live_GiftCount => "直播间礼物数";
        internal static string Data_Live_GiftWorth => "直播间打赏金额";
        internal static string Data_VideoPlayCount => "总播放数";
        internal static string Data_Video_PlayDuration3sRatio => "3s播放数";
        internal static string Data_Video25PlayCount => "25%进度播放数";
        internal static string Data_Video50PlayCount => "50%进度播放数";
        internal static string Data_Video75PlayCount => "75%进度播放数";
        internal static string Data_VideoPlayOverCount => "完播数";
        internal static string Data_VideoPlayOverRatio => "完播率";
    }
}
