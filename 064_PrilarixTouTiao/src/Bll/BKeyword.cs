/*
 * Builds and runs keyword queries against one account's database and returns the rows as a
 * DataReader. A label-to-column map and a fixed column list describe what can be shown, and four
 * static methods each build a Command over the keyword tables. Every method picks its database
 * with DBKeyHelper.GetDBIndex and an account id, so the id passed must be the account whose rows
 * are wanted. Select, SelectList and SelectKeywordList read current keyword settings, joining the
 * keyword-list table on WordId when plan, group or word columns are needed. GetKeywordReport also
 * joins the daily report table and limits rows to a day range. The static collections are shared
 * by every caller in the process.
 */
using System;
using Prilarix.Data.V3;
using TouTiaoTable = Prilarix.Data.V3.TouTiao;
using QuaveNor.Ellanix.V4;
using System.Collections.Generic;
using Prilarix.TouTiao.Helper;

namespace Prilarix.TouTiao.Bll
{
    /// <summary>
    /// Stateless apart from its static members; all methods are static and each builds a fresh
    /// Command per call, so no query state carries over between calls.
    /// </summary>
    public class BKeyword
    {
        /// <summary>
        /// A static, settable array shared process-wide; whatever one caller assigns is what every
        /// later reader of this property sees.
        /// </summary>
        public static Column[] SelectedColumn { get; set; }

        /// <summary>
        /// Maps each display label to the SqlColumn it shows. The first twelve entries are
        /// descriptive columns from the account, keyword-list, plan, group and keyword tables; the
        /// rest are metric columns from KeywordReportStatis. Lookups use the default ordinal string
        /// comparer, so a label must match exactly, including the mix of half-width and full-width
        /// brackets: "安装数(归因)（次留）" and "安装数(归因)(次留)" are different keys. Several labels may map to
        /// one column, as "下载开始" and "querystart" both give DownloadStart. The field is readonly
        /// but the dictionary itself can still be changed by any caller.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { "账户ID", Prilarix.Data.V3.TouTiao.Account.AccountId },
            { "账户名称", Prilarix.Data.V3.TouTiao.Account.AccountName },
            { "计划ID", Prilarix.Data.V3.TouTiao.KeywordList.PlanId },
            { "计划名称", Prilarix.Data.V3.TouTiao.PlanList.PlanName },
            { "组ID", Prilarix.Data.V3.TouTiao.KeywordList.GroupId },
            { "组名称", Prilarix.Data.V3.TouTiao.GroupList.GroupName },
            { "关键词ID", Prilarix.Data.V3.TouTiao.Keyword.KeywordId },
            { "关键词名称", Prilarix.Data.V3.TouTiao.Keyword.Word },
            { "暂停状态", Prilarix.Data.V3.TouTiao.Keyword.Pause },
            { "匹配方式", Prilarix.Data.V3.TouTiao.Keyword.MatchType },
            { "出价方式", Prilarix.Data.V3.TouTiao.Keyword.BidType },
            { "出价", Prilarix.Data.V3.TouTiao.Keyword.Bid },
            
            { "展示数", TouTiaoTable.KeywordReportStatis.Display },
            { "点击数", TouTiaoTable.KeywordReportStatis.Click },
            { "花费", TouTiaoTable.KeywordReportStatis.Cost },
            { "下载开始", TouTiaoTable.KeywordReportStatis.DownloadStart },
            { "激活数", TouTiaoTable.KeywordReportStatis.Active },
            { "表单提交数", TouTiaoTable.KeywordReportStatis.Form },
            { "安装数", TouTiaoTable.KeywordReportStatis.Register },
            { "转化数", TouTiaoTable.KeywordReportStatis.Conv },
            { "深度转化数", TouTiaoTable.KeywordReportStatis.DeepConv },
            { "下载完成数", TouTiaoTable.KeywordReportStatis.DownloadFinish },
            { "分享数", TouTiaoTable.KeywordReportStatis.Share },
            { "评论数", TouTiaoTable.KeywordReportStatis.Comment },
            { "直接点赞数", TouTiaoTable.KeywordReportStatis.Like },
            { "关注数", TouTiaoTable.KeywordReportStatis.Follow },
            { "querystart", TouTiaoTable.KeywordReportStatis.DownloadStart },
            { "点击卸载数", TouTiaoTable.KeywordReportStatis.ClickInstall },
            { "安装完成数", TouTiaoTable.KeywordReportStatis.Install },
            { "安装数(归因)（次留）", TouTiaoTable.KeywordReportStatis.AttributionNextDayOpenCnt },
            { "游戏成瘾数", TouTiaoTable.KeywordReportStatis.GameAddiction },
            { "付费次数", TouTiaoTable.KeywordReportStatis.PayCount },
            { "申请下款", TouTiaoTable.KeywordReportStatis.LoanCompletion },
            { "贷前授信", TouTiaoTable.KeywordReportStatis.PreLoanCredit },
            { "授信完成", TouTiaoTable.KeywordReportStatis.LoanCredit },
            { "应用内 UV（次）", TouTiaoTable.KeywordReportStatis.InAppUv }, { "应用内商品详情页 UV（次）", TouTiaoTable.KeywordReportStatis.InAppDetailUv },
            { "应用内添加购物车（次）", TouTiaoTable.KeywordReportStatis.InAppCart }, { "应用内商品购买（次）", TouTiaoTable.KeywordReportStatis.InAppPay },
            { "应用内直接下单（次）", TouTiaoTable.KeywordReportStatis.InAppOrder }, { "拨打电话", TouTiaoTable.KeywordReportStatis.Phone },
            { "地图搜索-触发", TouTiaoTable.KeywordReportStatis.MapSearch }, { "按钮点击", TouTiaoTable.KeywordReportStatis.Button },
            { "视频播放", TouTiaoTable.KeywordReportStatis.View }, { "小程序下载-完成", TouTiaoTable.KeywordReportStatis.Download },
            { "跳转qq咨询", TouTiaoTable.KeywordReportStatis.Qq }, { "调起福袋领取页", TouTiaoTable.KeywordReportStatis.Lottery },
            { "投票/", TouTiaoTable.KeywordReportStatis.Vote }, { "发送说客消息", TouTiaoTable.KeywordReportStatis.Message },
            { "跳转第三方平台咨询", TouTiaoTable.KeywordReportStatis.Redirect }, { "在线咨询", TouTiaoTable.KeywordReportStatis.Consult },
            { "复制微信/", TouTiaoTable.KeywordReportStatis.Wechat }, { "验证码验证", TouTiaoTable.KeywordReportStatis.PhoneConfirm },
            { "询单页直接拨打电话", TouTiaoTable.KeywordReportStatis.PhoneConnect }, { "在线咨询表单有效提交数", TouTiaoTable.KeywordReportStatis.ConsultEffective },
            { "领取优惠券", TouTiaoTable.KeywordReportStatis.Coupon },
            { "领取优惠券（单页）", TouTiaoTable.KeywordReportStatis.CouponSinglePage }, { "总播放量", TouTiaoTable.KeywordReportStatis.TotalPlay },
            { "有效播放量", TouTiaoTable.KeywordReportStatis.ValidPlay }, { "25%进度播放量", TouTiaoTable.KeywordReportStatis.Play25FeedBreak },
            { "50%进度播放量", TouTiaoTable.KeywordReportStatis.Play50FeedBreak }, { "75%进度播放量", TouTiaoTable.KeywordReportStatis.Play75FeedBreak },
            { "100%进度播放数", TouTiaoTable.KeywordReportStatis.Play100FeedBreak }, { "平均单次播放时长(毫秒)", TouTiaoTable.KeywordReportStatis.AveragePlayTimePerPlay },
            { "wifi 下播放量", TouTiaoTable.KeywordReportStatis.WifiPlay }, { "总播放时长（秒）", TouTiaoTable.KeywordReportStatis.PlayDurationSum },
            { "电话号码点击数(高级创意)", TouTiaoTable.KeywordReportStatis.AdvancedCreativePhoneClick }, { "咨询点击数(高级创意)", TouTiaoTable.KeywordReportStatis.AdvancedCreativeCounselClick },
            { "表单点击数(高级创意)", TouTiaoTable.KeywordReportStatis.AdvancedCreativeFormClick }, { "优惠券信息添加(高级创意)", TouTiaoTable.KeywordReportStatis.AdvancedCreativeCouponAddition },
            { "落地页首页访问(主页面)", TouTiaoTable.KeywordReportStatis.HomeVisited }, { "挑战话题组件的跳转点击", TouTiaoTable.KeywordReportStatis.IesChallengeClick },
            { "风格组件跳转点击", TouTiaoTable.KeywordReportStatis.IesMusicClick }, { "门店位置组件的导航点击", TouTiaoTable.KeywordReportStatis.LocationClick },
            { "'", TouTiaoTable.KeywordReportStatis.Shopping }, { "点击率", TouTiaoTable.KeywordReportStatis.CTR },
            { "CP门点击平均单价", TouTiaoTable.KeywordReportStatis.CPC }, { "千次展示成本", TouTiaoTable.KeywordReportStatis.CPM },
            { "转化成功率", TouTiaoTable.KeywordReportStatis.ConvRatio }, { "购物成本（元）", TouTiaoTable.KeywordReportStatis.ShoppingCost },
            { "转化成本", TouTiaoTable.KeywordReportStatis.ConvCost }, { "1", TouTiaoTable.KeywordReportStatis.ActiveCost },
            { "成功注册成本（元）", TouTiaoTable.KeywordReportStatis.RegisterCost }, { "成功注册转化率", TouTiaoTable.KeywordReportStatis.RegisterRatio },
            { "购物转化率", TouTiaoTable.KeywordReportStatis.ShoppingRatio }, { "深度转化率", TouTiaoTable.KeywordReportStatis.DeepConvRatio },
            { "深度转化成本", TouTiaoTable.KeywordReportStatis.DeepConvCost }, { "下载开始率", TouTiaoTable.KeywordReportStatis.DownloadStartRatio },
            { "下载开始成本", TouTiaoTable.KeywordReportStatis.DownloadStartCost }, { "下载完成转化率", TouTiaoTable.KeywordReportStatis.DownloadRatio },
            { "下载完成成本", TouTiaoTable.KeywordReportStatis.DownloadCost }, { "安装完成成本", TouTiaoTable.KeywordReportStatis.InstallCost },
            { "安装完成转化率", TouTiaoTable.KeywordReportStatis.InstallRatio }, { "激活转化率", TouTiaoTable.KeywordReportStatis.ActiveRatio },
            { "激活数（归因）", TouTiaoTable.KeywordReportStatis.AttributionConvert }, { "深度转化数（归因）", TouTiaoTable.KeywordReportStatis.AttributionDeepConvert },
            { "激活转化成本（归因）", TouTiaoTable.KeywordReportStatis.AttributionConvertCost }, { "深度转化成本（归因）", TouTiaoTable.KeywordReportStatis.AttributionDeepConvertCost },
            { "安装成本(归因)（次留）", TouTiaoTable.KeywordReportStatis.AttributionNextDayOpenCost }, { "安装转化率(归因)(次留)", TouTiaoTable.KeywordReportStatis.AttributionNextDayOpenRatio },
            { "授权完成数(归因)(次留)", TouTiaoTable.KeywordReportStatis.AttributionWechatLogin30dCount }, { "授权完成数", TouTiaoTable.KeywordReportStatis.WechatLoginCount },
            { "授权订单预估金额(鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanLivePayOrderStatCost }, { "支付订单数(鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanLivePayOrderCount },
            { "商品点击量(鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanLiveClickProductCnt }, { "购物车浮窗点击量(鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanLiveSlidecartClickCnt },
            { "用户最终送出钻石数(币)(鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanLiveGiftAmount }, { "用户最终送出礼物数量(个](鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanLiveGiftCnt },
            { "直播间分享次数(次)(鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanLiveShareCnt }, { "直播间评论次数(鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanLiveCommentCnt },
            { "加入粉丝团次数(鲁班直播)", TouTiaoTable.KeywordReportStatis.LiveFansClubJoinCnt }, { "关注次数(鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanLiveFollowCnt },
            { "直播间1分钟以上观看次数(鲁班直播)", TouTiaoTable.KeywordReportStatis.LiveWatchOneMinuteCount }, { "直播间观看次数(鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanLiveEnterCnt },
            { "订单支付ROI(鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanOrderRoi }, { "用户订单实际支付金额(鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanOrderStatAmount },
            { "用户订单数(鲁班直播)", TouTiaoTable.KeywordReportStatis.LubanOrderCnt }, { "门店地址点击量(其他)", TouTiaoTable.KeywordReportStatis.PoiAddressClick },
            { "门店头像点击量(其他)", TouTiaoTable.KeywordReportStatis.PoiCollect }, { "跳转门店(其他)", TouTiaoTable.KeywordReportStatis.RedirectToShop },
            { "游戏付费数（归因：7日）月流水", TouTiaoTable.KeywordReportStatis.AttributionGamePay7dCount }, { "游戏付费成本（归因：7日）月流水", TouTiaoTable.KeywordReportStatis.AttributionGamePay7dCost },
            { "人均付费次数（归因：7日）月流水", TouTiaoTable.KeywordReportStatis.AttributionActivePay7dPerCount }, { "游戏成瘾成本", TouTiaoTable.KeywordReportStatis.GameAddictionCost },
            { "游戏成瘾率", TouTiaoTable.KeywordReportStatis.GameAddictionRation }, { "付费成本", TouTiaoTable.KeywordReportStatis.ActivePayCost },
            { "付费率", TouTiaoTable.KeywordReportStatis.ActivePayRatio }, { "申请下款成本", TouTiaoTable.KeywordReportStatis.LoanCompletionCost },
            { "申请下款率", TouTiaoTable.KeywordReportStatis.LoanCompletionRatio }, { "贷前授信成本", TouTiaoTable.KeywordReportStatis.PreLoanCreditCost },
            { "授信完成成本", TouTiaoTable.KeywordReportStatis.LoanCreditCost }, { "授信完成率", TouTiaoTable.KeywordReportStatis.LoanCreditRatio },
            { "奖励到账成本", TouTiaoTable.KeywordReportStatis.GamePayCost }, { "奖励到账数", TouTiaoTable.KeywordReportStatis.GamePayCount },
            { "授权成本", TouTiaoTable.KeywordReportStatis.WechatLoginCost }, { "授权成本（归因：30日）", TouTiaoTable.KeywordReportStatis.AttributionWechatLogin30dCost },
            { "首次付费数", TouTiaoTable.KeywordReportStatis.WechatFirstPayCount }, { "首次付费数（归因：30日）", TouTiaoTable.KeywordReportStatis.AttributionWechatFirstPay30dCount },
            { "首次付费成本", TouTiaoTable.KeywordReportStatis.WechatFirstPayCost }, { "首次付费成本（归因：30日）", TouTiaoTable.KeywordReportStatis.AttributionWechatFirstPay30dCost },
            { "首次付费率", TouTiaoTable.KeywordReportStatis.WechatFirstPayRatio }, { "首次付费率（归因：30日）", TouTiaoTable.KeywordReportStatis.AttributionWechatFirstPay30dRatio },
            { "付费总金额", TouTiaoTable.KeywordReportStatis.WechatPayAmount }, { "付费总金额（归因：30日）", TouTiaoTable.KeywordReportStatis.AttributionWechatPay30dAmount },
            { "投放ROI(归因：30日)", TouTiaoTable.KeywordReportStatis.AttributionWechatPay30dRoi }, { "11", TouTiaoTable.KeywordReportStatis.PhoneEffective },
            { "有效播放成本（播放）", TouTiaoTable.KeywordReportStatis.ValidPlayCost }, { "有效播放率（播放）", TouTiaoTable.KeywordReportStatis.ValidPlayRatio },
            { "Wi-Fi下播放率（播放）", TouTiaoTable.KeywordReportStatis.WifiPlayRatio }, { "播放完成率（播放）", TouTiaoTable.KeywordReportStatis.PlayOverRatio },
            { "表单提交数(高级创意)", TouTiaoTable.KeywordReportStatis.AdvancedCreativeFormSubmit }, { "卡片曝光数(主页面)", TouTiaoTable.KeywordReportStatis.CardShow },
            { "私信消息数(主页面)", TouTiaoTable.KeywordReportStatis.MessageAction }, { "落地页点击数(主页面)", TouTiaoTable.KeywordReportStatis.ClickLandingPage },
            { "橱窗点击数(主页面)", TouTiaoTable.KeywordReportStatis.ClickShopwindow }, { "主页点击数(主页面)", TouTiaoTable.KeywordReportStatis.ClickWebsite },
            { "下载按钮点击数(主页面)", TouTiaoTable.KeywordReportStatis.ClickDownload }, { "头像点击数(主页面)", TouTiaoTable.KeywordReportStatis.ClickCallDy },
            { "带货组件点击数(主页面)", TouTiaoTable.KeywordReportStatis.LiveComponentClickCount }, { "带货组件点击成本(主页面)", TouTiaoTable.KeywordReportStatis.LiveComponentClickCost },
            { "带货组件点击率(主页面)", TouTiaoTable.KeywordReportStatis.LiveComponentClickRate }, { "通用-审核未通过数", TouTiaoTable.KeywordReportStatis.ApprovalCount },
            { "通用-租后订单数", TouTiaoTable.KeywordReportStatis.FirstRentalOrderCount }, { "通用-下单数", TouTiaoTable.KeywordReportStatis.FirstOrderCount },
            { "通用-首次付费数", TouTiaoTable.KeywordReportStatis.CommuteFirstPayCount }, { "通用-提交预审", TouTiaoTable.KeywordReportStatis.SubmitCertificationCount }
        };

        /// <summary>
        /// Fixed column list for a per-day keyword report: the day column from AccountReport,
        /// account id and name, word id and text from KeywordList, then the metric columns from
        /// KeywordReport, including UpdateTime. Being a List, it keeps the order written here. The
        /// field is neither readonly nor private, so any caller can replace or edit it, and every
        /// later user sees that change.
        /// </summary>
        public static System.Collections.Generic.List<SqlColumn> ColumnsReportDetails = new System.Collections.Generic.List<SqlColumn>()
        {
            Prilarix.Data.V3.TouTiao.AccountReport.Day,
            Prilarix.Data.V3.TouTiao.Account.AccountId, Prilarix.Data.V3.TouTiao.Account.AccountName, Prilarix.Data.V3.TouTiao.KeywordList.WordId, Prilarix.Data.V3.TouTiao.KeywordList.Word,
            TouTiaoTable.KeywordReport.Display, TouTiaoTable.KeywordReport.Click, TouTiaoTable.KeywordReport.Cost, TouTiaoTable.KeywordReport.DownloadFinish,
            TouTiaoTable.KeywordReport.Active, TouTiaoTable.KeywordReport.Form, TouTiaoTable.KeywordReport.Install, TouTiaoTable.KeywordReport.Register, TouTiaoTable.KeywordReport.Conv,
            TouTiaoTable.KeywordReport.DeepConv, TouTiaoTable.KeywordReport.UpdateTime, TouTiaoTable.KeywordReport.Share, TouTiaoTable.KeywordReport.Comment,
            TouTiaoTable.KeywordReport.Like, TouTiaoTable.KeywordReport.Follow,
            TouTiaoTable.KeywordReport.DownloadStart, TouTiaoTable.KeywordReport.ClickInstall, TouTiaoTable.KeywordReport.AttributionNextDayOpenCnt, TouTiaoTable.KeywordReport.GameAddiction,
            TouTiaoTable.KeywordReport.PayCount, TouTiaoTable.KeywordReport.LoanCompletion, TouTiaoTable.KeywordReport.PreLoanCredit, TouTiaoTable.KeywordReport.LoanCredit,
            TouTiaoTable.KeywordReport.InAppUv, TouTiaoTable.KeywordReport.InAppDetailUv, TouTiaoTable.KeywordReport.InAppCart, TouTiaoTable.KeywordReport.InAppPay,
            TouTiaoTable.KeywordReport.InAppOrder, TouTiaoTable.KeywordReport.Phone, TouTiaoTable.KeywordReport.MapSearch, TouTiaoTable.KeywordReport.Button,
            TouTiaoTable.KeywordReport.View, TouTiaoTable.KeywordReport.Download, TouTiaoTable.KeywordReport.Qq, TouTiaoTable.KeywordReport.Lottery,
            TouTiaoTable.KeywordReport.Vote, TouTiaoTable.KeywordReport.Message,TouTiaoTable.KeywordReport.Redirect, TouTiaoTable.KeywordReport.Consult,
            TouTiaoTable.KeywordReport.Wechat, TouTiaoTable.KeywordReport.PhoneConfirm,
            TouTiaoTable.KeywordReport.PhoneConnect, TouTiaoTable.KeywordReport.ConsultEffective,
            TouTiaoTable.KeywordReport.Coupon, TouTiaoTable.KeywordReport.CouponSinglePage, TouTiaoTable.KeywordReport.TotalPlay, TouTiaoTable.KeywordReport.ValidPlay ,
            TouTiaoTable.KeywordReport.Play25FeedBreak, TouTiaoTable.KeywordReport.Play50FeedBreak, TouTiaoTable.KeywordReport.Play75FeedBreak, TouTiaoTable.KeywordReport.Play100FeedBreak,
            TouTiaoTable.KeywordReport.AveragePlayTimePerPlay, TouTiaoTable.KeywordReport.WifiPlay, TouTiaoTable.KeywordReport.PlayDurationSum, TouTiaoTable.KeywordReport.AdvancedCreativePhoneClick,
            TouTiaoTable.KeywordReport.AdvancedCreativeCounselClick, TouTiaoTable.KeywordReport.AdvancedCreativeFormClick, TouTiaoTable.KeywordReport.AdvancedCreativeCouponAddition, TouTiaoTable.KeywordReport.HomeVisited,
            TouTiaoTable.KeywordReport.IesChallengeClick, TouTiaoTable.KeywordReport.IesMusicClick, TouTiaoTable.KeywordReport.LocationClick, TouTiaoTable.KeywordReport.Shopping,
            TouTiaoTable.KeywordReport.CTR, TouTiaoTable.KeywordReport.CPC, TouTiaoTable.KeywordReport.CPM, TouTiaoTable.KeywordReport.ConvCost, TouTiaoTable.KeywordReport.ConvRatio, TouTiaoTable.KeywordReport.ActiveCost,
            TouTiaoTable.KeywordReport.RegisterCost, TouTiaoTable.KeywordReport.RegisterRatio, TouTiaoTable.KeywordReport.ShoppingCost, TouTiaoTable.KeywordReport.ShoppingRatio,
            TouTiaoTable.KeywordReport.DeepConvRatio, TouTiaoTable.KeywordReport.DeepConvCost, TouTiaoTable.KeywordReport.DownloadStartRatio, TouTiaoTable.KeywordReport.DownloadStartCost, TouTiaoTable.KeywordReport.DownloadRatio,
            TouTiaoTable.KeywordReport.DownloadCost, TouTiaoTable.KeywordReport.InstallCost, TouTiaoTable.KeywordReport.InstallRatio,
            TouTiaoTable.KeywordReport.ActiveRatio, TouTiaoTable.KeywordReport.AttributionConvert, TouTiaoTable.KeywordReport.AttributionDeepConvert,
            TouTiaoTable.KeywordReport.AttributionConvertCost, TouTiaoTable.KeywordReport.AttributionDeepConvertCost, TouTiaoTable.KeywordReport.AttributionNextDayOpenCost, TouTiaoTable.KeywordReport.AttributionNextDayOpenRatio,
            TouTiaoTable.KeywordReport.AttributionWechatLogin30dCount, TouTiaoTable.KeywordReport.WechatLoginCount, TouTiaoTable.KeywordReport.LubanLivePayOrderStatCost,
            TouTiaoTable.KeywordReport.LubanLivePayOrderCount, TouTiaoTable.KeywordReport.LubanLiveClickProductCnt, TouTiaoTable.KeywordReport.LubanLiveSlidecartClickCnt, TouTiaoTable.KeywordReport.LubanLiveGiftAmount,
            TouTiaoTable.KeywordReport.LubanLiveGiftCnt, TouTiaoTable.KeywordReport.LubanLiveShareCnt, TouTiaoTable.KeywordReport.LubanLiveCommentCnt, TouTiaoTable.KeywordReport.LiveFansClubJoinCnt,
            TouTiaoTable.KeywordReport.LubanLiveFollowCnt, TouTiaoTable.KeywordReport.LiveWatchOneMinuteCount, TouTiaoTable.KeywordReport.LubanLiveEnterCnt, TouTiaoTable.KeywordReport.LubanOrderRoi, TouTiaoTable.KeywordReport.LubanOrderStatAmount,
            TouTiaoTable.KeywordReport.LubanOrderCnt, TouTiaoTable.KeywordReport.PoiAddressClick, TouTiaoTable.KeywordReport.PoiCollect, TouTiaoTable.KeywordReport.RedirectToShop,
            TouTiaoTable.KeywordReport.AttributionGamePay7dCount, TouTiaoTable.KeywordReport.AttributionGamePay7dCost, TouTiaoTable.KeywordReport.AttributionActivePay7dPerCount, TouTiaoTable.KeywordReport.GameAddictionCost,
            TouTiaoTable.KeywordReport.GameAddictionRation, TouTiaoTable.KeywordReport.ActivePayCost, TouTiaoTable.KeywordReport.ActivePayRatio, TouTiaoTable.KeywordReport.LoanCompletionCost,
            TouTiaoTable.KeywordReport.LoanCompletionRatio, TouTiaoTable.KeywordReport.PreLoanCreditCost, TouTiaoTable.KeywordReport.LoanCreditCost, TouTiaoTable.KeywordReport.LoanCreditRatio,
            TouTiaoTable.KeywordReport.GamePayCost, TouTiaoTable.KeywordReport.GamePayCount,
            TouTiaoTable.KeywordReport.WechatLoginCost, TouTiaoTable.KeywordReport.AttributionWechatLogin30dCost, TouTiaoTable.KeywordReport.WechatFirstPayCount, TouTiaoTable.KeywordReport.AttributionWechatFirstPay30dCount,
            TouTiaoTable.KeywordReport.WechatFirstPayCost, TouTiaoTable.KeywordReport.AttributionWechatFirstPay30dCost, TouTiaoTable.KeywordReport.WechatFirstPayRatio, TouTiaoTable.KeywordReport.AttributionWechatFirstPay30dRatio,
            TouTiaoTable.KeywordReport.WechatPayAmount, TouTiaoTable.KeywordReport.AttributionWechatPay30dAmount, TouTiaoTable.KeywordReport.AttributionWechatPay30dRoi, TouTiaoTable.KeywordReport.PhoneEffective, TouTiaoTable.KeywordReport.ValidPlayCost, TouTiaoTable.KeywordReport.ValidPlayRatio,
            TouTiaoTable.KeywordReport.WifiPlayRatio, TouTiaoTable.KeywordReport.PlayOverRatio, TouTiaoTable.KeywordReport.AdvancedCreativeFormSubmit, TouTiaoTable.KeywordReport.CardShow, TouTiaoTable.KeywordReport.MessageAction,
            TouTiaoTable.KeywordReport.ClickLandingPage, TouTiaoTable.KeywordReport.ClickShopwindow, TouTiaoTable.KeywordReport.ClickWebsite, TouTiaoTable.KeywordReport.ClickDownload, TouTiaoTable.KeywordReport.ClickCallDy,
            TouTiaoTable.KeywordReport.LiveComponentClickCount, TouTiaoTable.KeywordReport.LiveComponentClickCost, TouTiaoTable.KeywordReport.LiveComponentClickRate, TouTiaoTable.KeywordReport.ApprovalCount, TouTiaoTable.KeywordReport.FirstRentalOrderCount, TouTiaoTable.KeywordReport.FirstOrderCount, TouTiaoTable.KeywordReport.CommuteFirstPayCount, TouTiaoTable.KeywordReport.SubmitCertificationCount,
        };

        /// <summary>
        /// NoInlining keeps this method as its own stack frame instead of letting the JIT fold it
        /// into the caller; the same attribute is set on each query method below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] columns)
        {
            // Runs an unfiltered select of the given columns from the keyword table on the
            // database chosen for accId, so every keyword row there comes back. The params array
            // may be empty; what the data layer does with zero columns is up to it.
            return Prilarix.Data.V3.TouTiao.Keyword.Select(columns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Returns the current settings of specific keywords. keywordId must not be null, since
        /// ToArray is called on it directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectList(long accId, List<long> keywordId)
        {
            // Eight columns come from two tables: plan id, group id and word text from
            // KeywordList, and pause state, keyword id, match type, bid and bid type from Keyword.
            // KeywordList columns are only valid because of the join added next.
            Command comm = Prilarix.Data.V3.TouTiao.Keyword.Select(new SqlColumn[] {
                Prilarix.Data.V3.TouTiao.KeywordList.PlanId,
                Prilarix.Data.V3.TouTiao.Keyword.Pause,
                Prilarix.Data.V3.TouTiao.Keyword.KeywordId,
                Prilarix.Data.V3.TouTiao.Keyword.MatchType,
                Prilarix.Data.V3.TouTiao.Keyword.Bid,
                Prilarix.Data.V3.TouTiao.Keyword.BidType,
                Prilarix.Data.V3.TouTiao.KeywordList.GroupId,
                Prilarix.Data.V3.TouTiao.KeywordList.Word
                });
            // Inner join on WordId, so a keyword with no matching keyword-list row is left out of
            // the result even when its KeywordId is in the list.
            comm.InnerJoin(Prilarix.Data.V3.TouTiao.KeywordList, new ColumnPair[] { new ColumnPair(TouTiaoTable.Keyword.WordId, Prilarix.Data.V3.TouTiao.KeywordList.WordId) });
            // Filters on Keyword.KeywordId against every id in the list. A duplicate id in the
            // list does not duplicate rows, since the row count comes from the table rows that
            // match.
            comm.WhereBuilder = Prilarix.Data.V3.TouTiao.Keyword.KeywordId == keywordId.ToArray();
            // Runs on the database for accId, so all ids in the list are looked up in that one
            // account's database.
            return comm.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Returns bid, bid type, word and match type for every keyword whose keyword-list row
        /// belongs to planId.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader SelectKeywordList(long accId, long planId)
        {
            // Only Keyword columns are selected; the join below is there solely so the filter can
            // reach PlanId, which lives on KeywordList.
            Command comm = TouTiaoTable.Keyword.Select(new SqlColumn[] { TouTiaoTable.Keyword.Bid, TouTiaoTable.Keyword.BidType, TouTiaoTable.Keyword.Word, TouTiaoTable.Keyword.MatchType });
            // Same WordId inner join as SelectList. Keywords without a keyword-list row cannot
            // carry a PlanId and so never match.
            comm.InnerJoin(Prilarix.Data.V3.TouTiao.KeywordList, new ColumnPair[] { new ColumnPair(TouTiaoTable.Keyword.WordId, Prilarix.Data.V3.TouTiao.KeywordList.WordId) });
            // Single-value equality on the plan id; a plan with no keywords gives a reader with no
            // rows rather than an error.
            comm.WhereBuilder = Prilarix.Data.V3.TouTiao.KeywordList.PlanId == planId;
            // The database index comes from accId, not from planId, so the plan must belong to
            // that account for any row to be found.
            return comm.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Reads report rows for a set of words over an inclusive date range. itemKey supplies both
        /// the word ids (keys) and the account id that picks the database; columns is the caller's
        /// select list and may draw on any of the three joined tables.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static DataReader GetKeywordReport(DateTime bdate, DateTime edate, SelectedIndex<long> itemKey, SqlColumn[] columns)
        {
            // A null or empty key set returns at once without touching the database, so the WHERE
            // below is never built with an empty id list.
            if (itemKey.keys == null || itemKey.keys.Count <= 0)
            {
                // An empty DataReader is returned instead of null, so callers can read from the
                // result without a null check.
                return new DataReader();
            }

            // Dates are turned into the integer day values stored in KeywordReport.Day, and the
            // time of day plays no part in the filter. With bdate and edate on the same date, bday
            // equals eday and only that day's rows pass.
            int bday = Tools.GetDay(bdate);
            // No check that bday is not after eday; if the range is reversed, the day condition
            // below matches no row and the reader is empty.
            int eday = Tools.GetDay(edate);

            // The where builder takes an array of Value, so the long keys are copied into this
            // list first rather than passed as List<long>.
            List<Value> wordId = new List<Value>();
            // Walks every key in the selection, in the order the keys collection gives them.
            foreach (var item in itemKey.keys)
            {
                // Each long is turned into a Value on Add; duplicates are kept as they are.
                wordId.Add(item);
            }
            // A fresh WhereBuilder, so the condition holds only the clause added on the next line.
            WhereBuilder wb = new WhereBuilder();
            // One clause joined with &: word id among the given ids, and Day between bday and eday
            // inclusive. For example, bday 100 and eday 106 keep seven days of rows per word. The
            // word id is matched on KeywordList, while the day is matched on KeywordReport.
            wb.And(Prilarix.Data.V3.TouTiao.KeywordList.WordId == wordId.ToArray() & Prilarix.Data.V3.TouTiao.KeywordReport.Day >= bday & Prilarix.Data.V3.TouTiao.KeywordReport.Day <= eday);
            // The command starts from KeywordList, and Keyword and KeywordReport are reached
            // through the two joins that follow.
            Command comm = Prilarix.Data.V3.TouTiao.KeywordList.Select(columns);
            // First join: KeywordList to Keyword on WordId. A word with no Keyword row has no
            // report rows in the result.
            comm.InnerJoin(Prilarix.Data.V3.TouTiao.Keyword, new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.TouTiao.KeywordList.WordId, Prilarix.Data.V3.TouTiao.Keyword.WordId) });
            // Second join names Keyword as the left table and links it to KeywordReport on WordId.
            // Every report row for a day in range becomes one result row, so one word over several
            // days gives several rows.
            comm.InnerJoin(Prilarix.Data.V3.TouTiao.Keyword, Prilarix.Data.V3.TouTiao.KeywordReport, new ColumnPair[] { new ColumnPair(Prilarix.Data.V3.TouTiao.Keyword.WordId, Prilarix.Data.V3.TouTiao.KeywordReport.WordId) });
            // Replaces any condition on the new command with the builder that holds the id and day
            // filters.
            comm.WhereBuilder = wb;
            // Run through Operation.ExecuteDataReader with the database for itemKey.accId. Every
            // key in the selection is looked up in that one account's database, unlike the other
            // methods, which take accId as a separate argument.
            return Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(itemKey.accId), comm);
        }
    }
}
