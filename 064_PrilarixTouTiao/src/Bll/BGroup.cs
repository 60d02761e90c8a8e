/*
 * Builds and runs queries over the ad-group tables of one account, and keeps the column catalogues
 * that map labels and report fields to table columns. Each query method builds a Command from the
 * data layer with a select list, an optional filter and an optional inner join to Group. It then
 * runs that Command on the database index that DBKeyHelper.GetDBIndex gives for the account id,
 * and returns a DataReader or a single scalar. The column collections are shared static state, and
 * the query methods here do not read them. A static registry turns a platform, account and group
 * triple into an int handle and back, so PlatAccPlanId must run before PlatAccPlanIdPrase can
 * resolve a handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Data.V3;
// QuaveNor.Toutiao holds a Tools class (the SDK data events): the data layer one is meant here.
using Tools = Prilarix.Data.V3.Tools;
using QuaveNor.Toutiao;
using QuaveNor.Toutiao.Model;
using Prilarix.Data.V3.Toutiao;
using System.Diagnostics.CodeAnalysis;
using Prilarix.TouTiao.Helper;
using QuaveNor.Ellanix.V4;
using Prilarix.TouTiao.Helper;
using System.Runtime.CompilerServices;
using System.Runtime.Caching;
using Prilarix.Common;

namespace Prilarix.TouTiao.Bll
{
    using TouTiao = global::Prilarix.Data.V3.TouTiao;

    /// <summary>
    /// 广告组管理
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    public class BGroup
    {
        static MemoryCache planNameCache = new MemoryCache(Guid.NewGuid().ToString(), null);
        /// <summary>
        /// Static registry of "{plat}_{accId}_{groupId}" strings. PlatAccPlanId adds strings to it,
        /// and PlatAccPlanIdPrase reads them back by int handle. Being static, one registry is
        /// shared by every caller in the process.
        /// </summary>
        static MyDictionary<string> platAccPlanId = new MyDictionary<string>();
        /// <summary>
        /// Maps each Chinese column label to the SqlColumn that supplies it. The columns come from
        /// Account, from Group settings, from the GroupPrivativeWord phrase and precise word lists,
        /// and from the GroupReportStatis metrics. Lookups must match the label text exactly. The
        /// collection initializer calls Add for each entry, so a repeated label throws while
        /// BGroup's static fields are initialized, and that failure makes the whole class unusable.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            { "账户ID", TouTiao.Account.AccountId },
            { "账户名称", TouTiao.Account.AccountName },
            { "组ID", TouTiao.Group.GroupId},
            { "组名称", TouTiao.GroupList.GroupName },
            { "预算", TouTiao.Group.Budget },
            { "预算模式", TouTiao.Group.BudgetMode },
            { "推广目的", TouTiao.Group.LandingType },
            { "营销目的", TouTiao.Group.MarketingPurpose },
            { "推广类型", TouTiao.Group.CampaignType },
            { "状态", TouTiao.Group.Status },
            { "组暂停状态", TouTiao.Group.Pause },
            { "流量包数量", TouTiao.Group.DeliveryRelatedNum },
            { "投放方式", TouTiao.Group.DeliveryMode},
            { "组包含词", TouTiao.GroupPrivativeWord.PhraseWords},
            { "组精确词", TouTiao.GroupPrivativeWord.PreciseWords},
            { "展示数", TouTiao.GroupReportStatis.Display },
            { "点击数", TouTiao.GroupReportStatis.Click },
            { "花费", TouTiao.GroupReportStatis.Cost },
            { "落地页下载", TouTiao.GroupReportStatis.DownloadFinish },
            { "落地页激活", TouTiao.GroupReportStatis.Active },
            { "落地页表单提交", TouTiao.GroupReportStatis.Form },
            { "落地页注册", TouTiao.GroupReportStatis.Register },
            { "落地页表单提交(含预估)", TouTiao.GroupReportStatis.Conv },
            { "落地页表单提交(深度-含预估)", TouTiao.GroupReportStatis.DeepConv },
            { "更新时间", TouTiao.GroupReportStatis.UpdateTime },
            { "点赞", TouTiao.GroupReportStatis.Share },
            { "评论", TouTiao.GroupReportStatis.Comment },
            { "关注", TouTiao.GroupReportStatis.Like },
            { "头条关注", TouTiao.GroupReportStatis.Follow },
            { "落地页开始下载", TouTiao.GroupReportStatis.DownloadStart },
            { "落地页团购链接点击", TouTiao.GroupReportStatis.ClickInstall },
            { "落地页安装完成", TouTiao.GroupReportStatis.Install },
            { "归因1天内次留付费数", TouTiao.GroupReportStatis.AttributionNextDayOpenCnt },
            { "游戏成瘾", TouTiao.GroupReportStatis.GameAddiction },
            { "总付费数", TouTiao.GroupReportStatis.PayCount },
            { "完件量", TouTiao.GroupReportStatis.LoanCompletion },
            { "授信量", TouTiao.GroupReportStatis.PreLoanCredit },
            { "授信成功量", TouTiao.GroupReportStatis.LoanCredit },
            { "浏览商品页人数", TouTiao.GroupReportStatis.InAppUv },
            { "商品详情页人数", TouTiao.GroupReportStatis.InAppDetailUv },
            { "购物车页人数", TouTiao.GroupReportStatis.InAppCart },
            { "支付页人数", TouTiao.GroupReportStatis.InAppPay },
            { "订单数", TouTiao.GroupReportStatis.InAppOrder },
            { "拨打电话", TouTiao.GroupReportStatis.Phone },
            { "地图搜索", TouTiao.GroupReportStatis.MapSearch },
            { "组件", TouTiao.GroupReportStatis.Button },
            { "查看", TouTiao.GroupReportStatis.View },
            { "下载", TouTiao.GroupReportStatis.Download },
            { "扫码", TouTiao.GroupReportStatis.Qq },
            { "抽奖", TouTiao.GroupReportStatis.Lottery },
            { "投票", TouTiao.GroupReportStatis.Vote },
            { "私信", TouTiao.GroupReportStatis.Message},
            { "站内跳转", TouTiao.GroupReportStatis.Redirect},
            { "提交咨询表单", TouTiao.GroupReportStatis.Consult },
            { "复制微信号", TouTiao.GroupReportStatis.Wechat },
            { "电话拨打确认", TouTiao.GroupReportStatis.PhoneConfirm },
            { "电话拨打接通", TouTiao.GroupReportStatis.PhoneConnect },
            { "提交咨询表单(有效转化数)", TouTiao.GroupReportStatis.ConsultEffective },
            { "点击领取优惠券", TouTiao.GroupReportStatis.Coupon },
            { "优惠券单页领取成功", TouTiao.GroupReportStatis.CouponSinglePage },
            { "总播放数", TouTiao.GroupReportStatis.TotalPlay },
            { "有效播放数", TouTiao.GroupReportStatis.ValidPlay },
            { "25%完播数", TouTiao.GroupReportStatis.Play25FeedBreak },
            { "50%完播数", TouTiao.GroupReportStatis.Play50FeedBreak },
            { "75%完播数", TouTiao.GroupReportStatis.Play75FeedBreak },
            { "100%完播数", TouTiao.GroupReportStatis.Play100FeedBreak },
            { "平均单次播放时长（秒）", TouTiao.GroupReportStatis.AveragePlayTimePerPlay },
            { "WiFi播放数", TouTiao.GroupReportStatis.WifiPlay },
            { "播放总时长（秒）", TouTiao.GroupReportStatis.PlayDurationSum },
            { "创意组件点击电话", TouTiao.GroupReportStatis.AdvancedCreativePhoneClick },
            { "创意组件点击电话咨询", TouTiao.GroupReportStatis.AdvancedCreativeCounselClick },
            { "创意组件点击表单", TouTiao.GroupReportStatis.AdvancedCreativeFormClick },
            { "创意组件点击优惠券-添加图片", TouTiao.GroupReportStatis.AdvancedCreativeCouponAddition },
            { "主页访问数", TouTiao.GroupReportStatis.HomeVisited },
            { "挑战按钮点击", TouTiao.GroupReportStatis.IesChallengeClick },
            { "原声按钮点击", TouTiao.GroupReportStatis.IesMusicClick },
            { "地点按钮点击", TouTiao.GroupReportStatis.LocationClick },
            { "购物车点击", TouTiao.GroupReportStatis.Shopping },
            { "CTR", TouTiao.GroupReportStatis.CTR },
            { "CPC", TouTiao.GroupReportStatis.CPC },
            { "CPM", TouTiao.GroupReportStatis.CPM },
            { "转化率", TouTiao.GroupReportStatis.ConvRatio },
            { "购物车点击成本", TouTiao.GroupReportStatis.ShoppingCost },
            { "转化成本", TouTiao.GroupReportStatis.ConvCost },
            { "激活成本", TouTiao.GroupReportStatis.ActiveCost },
            { "注册成本", TouTiao.GroupReportStatis.RegisterCost },
            { "注册率", TouTiao.GroupReportStatis.RegisterRatio },
            { "购物车点击率", TouTiao.GroupReportStatis.ShoppingRatio },
            { "深度转化率", TouTiao.GroupReportStatis.DeepConvRatio },
            { "深度转化成本", TouTiao.GroupReportStatis.DeepConvCost },
            { "开始下载率", TouTiao.GroupReportStatis.DownloadStartRatio },
            { "开始下载成本", TouTiao.GroupReportStatis.DownloadStartCost },
            { "下载完成率", TouTiao.GroupReportStatis.DownloadRatio },
            { "下载完成成本", TouTiao.GroupReportStatis.DownloadCost },
            { "安装完成成本", TouTiao.GroupReportStatis.InstallCost },
            { "安装完成率", TouTiao.GroupReportStatis.InstallRatio },
            { "激活率", TouTiao.GroupReportStatis.ActiveRatio },
            { "表单提交量(归因转化数)", TouTiao.GroupReportStatis.AttributionConvert },
            { "深度表单提交(归因深度转化数)", TouTiao.GroupReportStatis.AttributionDeepConvert },
            { "表单提交成本(归因点击转化成本)", TouTiao.GroupReportStatis.AttributionConvertCost },
            { "深度表单成本(归因点击-深度转化成本)", TouTiao.GroupReportStatis.AttributionDeepConvertCost },
            { "次留付费成本", TouTiao.GroupReportStatis.AttributionNextDayOpenCost },
            { "次留付费回本", TouTiao.GroupReportStatis.AttributionNextDayOpenRatio },
            { "授权登录成功数（新户）", TouTiao.GroupReportStatis.AttributionWechatLogin30dCount },
            { "授权登录成功数（全量）", TouTiao.GroupReportStatis.WechatLoginCount },
            { "直播支付预付转化数", TouTiao.GroupReportStatis.LubanLivePayOrderStatCost },
            { "直播支付预付转化金额", TouTiao.GroupReportStatis.LubanLivePayOrderCount },
            { "直播商品链接点击数", TouTiao.GroupReportStatis.LubanLiveClickProductCnt },
            { "直播购物车点击数", TouTiao.GroupReportStatis.LubanLiveSlidecartClickCnt },
            { "全场景粉丝送礼金额", TouTiao.GroupReportStatis.LubanLiveGiftAmount },
            { "全场景粉丝送礼数", TouTiao.GroupReportStatis.LubanLiveGiftCnt },
            { "直播间分享", TouTiao.GroupReportStatis.LubanLiveShareCnt },
            { "直播间评论", TouTiao.GroupReportStatis.LubanLiveCommentCnt },
            { "直播间粉丝团点亮", TouTiao.GroupReportStatis.LiveFansClubJoinCnt },
            { "直播间关注", TouTiao.GroupReportStatis.LubanLiveFollowCnt },
            { "直播间观看1分钟用户数", TouTiao.GroupReportStatis.LiveWatchOneMinuteCount },
            { "进入直播间", TouTiao.GroupReportStatis.LubanLiveEnterCnt },
            { "预估ROI", TouTiao.GroupReportStatis.LubanOrderRoi },
            { "直播间成交数/支付订单总消费金额", TouTiao.GroupReportStatis.LubanOrderStatAmount },
            { "支付订单数", TouTiao.GroupReportStatis.LubanOrderCnt },
            { "门店地址点击", TouTiao.GroupReportStatis.PoiAddressClick },
            { "门店申请表单提交", TouTiao.GroupReportStatis.PoiCollect },
            { "Poi跳转抖音门店/门店POI撞击数", TouTiao.GroupReportStatis.RedirectToShop },
            { "归因游戏内付费人数", TouTiao.GroupReportStatis.AttributionGamePay7dCount },
            { "游戏付费成本", TouTiao.GroupReportStatis.AttributionGamePay7dCost },
            { "活跃付费数", TouTiao.GroupReportStatis.AttributionActivePay7dPerCount },
            { "游戏成瘾成本", TouTiao.GroupReportStatis.GameAddictionCost },
            { "游戏成瘾率 ", TouTiao.GroupReportStatis.GameAddictionRation },
            { "活跃付费成本", TouTiao.GroupReportStatis.ActivePayCost },
            { "活跃付费率", TouTiao.GroupReportStatis.ActivePayRatio },
            { "完件成本", TouTiao.GroupReportStatis.LoanCompletionCost },
            { "完件率", TouTiao.GroupReportStatis.LoanCompletionRatio },
            { "授信成本", TouTiao.GroupReportStatis.PreLoanCreditCost },
            { "授信转化成本", TouTiao.GroupReportStatis.LoanCreditCost },
            { "授信转化率", TouTiao.GroupReportStatis.LoanCreditRatio },
            { "付费成本", TouTiao.GroupReportStatis.GamePayCost },
            { "游戏付费", TouTiao.GroupReportStatis.GamePayCount },
            { "授权登录成功数", TouTiao.GroupReportStatis.WechatLoginCost },
            { "授权登录成功数成本（新户）", TouTiao.GroupReportStatis.AttributionWechatLogin30dCost },
            { "首次付费数", TouTiao.GroupReportStatis.WechatFirstPayCount },
            { "首次付费数（新户）", TouTiao.GroupReportStatis.AttributionWechatFirstPay30dCount },
            { "首次付费成本", TouTiao.GroupReportStatis.WechatFirstPayCost },
            { "首次付费成本（新户）", TouTiao.GroupReportStatis.AttributionWechatFirstPay30dCost },
            { "首次付费转化率", TouTiao.GroupReportStatis.WechatFirstPayRatio },
            { "首次付费转化率（新户）", TouTiao.GroupReportStatis.AttributionWechatFirstPay30dRatio },
            { "付费金额", TouTiao.GroupReportStatis.WechatPayAmount },
            { "付费回本（新户）", TouTiao.GroupReportStatis.AttributionWechatPay30dAmount },
            { "付费回本（新户ROI）", TouTiao.GroupReportStatis.AttributionWechatPay30dRoi },
            { "表单提交-电话拨打接通", TouTiao.GroupReportStatis.PhoneEffective },
            { "有效播放数成本", TouTiao.GroupReportStatis.ValidPlayCost },
            { "有效播放数率", TouTiao.GroupReportStatis.ValidPlayRatio },
            { "WiFi播放率", TouTiao.GroupReportStatis.WifiPlayRatio },
            { "完播率(视频播放100%/总播放数)", TouTiao.GroupReportStatis.PlayOverRatio },
            { "创意组件提交表单", TouTiao.GroupReportStatis.AdvancedCreativeFormSubmit },
            { "卡片展示数", TouTiao.GroupReportStatis.CardShow },
            { "转粉私信", TouTiao.GroupReportStatis.MessageAction },
            { "落地页按钮点击", TouTiao.GroupReportStatis.ClickLandingPage },
            { "商品橱窗点击", TouTiao.GroupReportStatis.ClickShopwindow },
            { "电商卡点击", TouTiao.GroupReportStatis.ClickWebsite},
            { "小程序领取优惠券点击次数", TouTiao.GroupReportStatis.ClickDownload },
            { "一键拨打", TouTiao.GroupReportStatis.ClickCallDy},
            { "直播间商品卡点击数", TouTiao.GroupReportStatis.LiveComponentClickCount },
            { "直播间商品卡点击成本", TouTiao.GroupReportStatis.LiveComponentClickCost },
            { "直播间商品卡点击率", TouTiao.GroupReportStatis.LiveComponentClickRate },
            { "审批通过数量", TouTiao.GroupReportStatis.ApprovalCount },
            { "租赁订单数量", TouTiao.GroupReportStatis.FirstRentalOrderCount },
            { "完成首单数量", TouTiao.GroupReportStatis.FirstOrderCount},
            { "流水首付付费数", TouTiao.GroupReportStatis.CommuteFirstPayCount },
            { "提交实名认证量", TouTiao.GroupReportStatis.SubmitCertificationCount }
        };
        /// <summary>
        /// 所选字段配置
        /// </summary>
        public static Column[] SelectedColumn { get; set; }

        /// <summary>
        /// Column list for per-day detail rows. GroupReport.Day comes first, then the account and
        /// group identity, then metric columns taken from GroupReport rather than from the
        /// GroupReportStatis columns that DisplayColumn uses. It is a public mutable List, so a
        /// change made by one caller is seen by all others.
        /// </summary>
        public static List<SqlColumn> ColumnsReportDetails = new List<SqlColumn>()
        {
            TouTiao.GroupReport.Day,
            TouTiao.Account.AccountId,
            TouTiao.Account.AccountName,
            TouTiao.GroupList.GroupId,
            TouTiao.GroupList.GroupName,
            TouTiao.GroupReport.Display,
            TouTiao.GroupReport.Click,
            TouTiao.GroupReport.Cost,
            TouTiao.GroupReport.DownloadFinish,
            TouTiao.GroupReport.Active,
            TouTiao.GroupReport.Form,
            TouTiao.GroupReport.Install,
            TouTiao.GroupReport.Register,
            TouTiao.GroupReport.Conv,
            TouTiao.GroupReport.DeepConv,
            TouTiao.GroupReport.UpdateTime,
            TouTiao.GroupReport.Share,
            TouTiao.GroupReport.Comment,
            TouTiao.GroupReport.Like,
            TouTiao.GroupReport.Follow,
            TouTiao.GroupReport.DownloadStart,
            TouTiao.GroupReport.ClickInstall,
            TouTiao.GroupReport.AttributionNextDayOpenCnt,
            TouTiao.GroupReport.GameAddiction,
            TouTiao.GroupReport.PayCount,
            TouTiao.GroupReport.LoanCompletion,
            TouTiao.GroupReport.PreLoanCredit,
            TouTiao.GroupReport.LoanCredit,
            TouTiao.GroupReport.InAppUv,
            TouTiao.GroupReport.InAppDetailUv,
            TouTiao.GroupReport.InAppCart,
            TouTiao.GroupReport.InAppPay,
            TouTiao.GroupReport.InAppOrder,
            TouTiao.GroupReport.Phone,
            TouTiao.GroupReport.MapSearch,
            TouTiao.GroupReport.Button,
            TouTiao.GroupReport.View,
            TouTiao.GroupReport.Download,
            TouTiao.GroupReport.Qq,
            TouTiao.GroupReport.Lottery,
            TouTiao.GroupReport.Vote,
            TouTiao.GroupReport.Message,
            TouTiao.GroupReport.Redirect,
            TouTiao.GroupReport.Consult,
            TouTiao.GroupReport.Wechat,
            TouTiao.GroupReport.PhoneConfirm,
            TouTiao.GroupReport.PhoneConnect,
            TouTiao.GroupReport.ConsultEffective,
            TouTiao.GroupReport.Coupon,
            TouTiao.GroupReport.CouponSinglePage,
            TouTiao.GroupReport.TotalPlay,
            TouTiao.GroupReport.ValidPlay,
            TouTiao.GroupReport.Play25FeedBreak,
            TouTiao.GroupReport.Play50FeedBreak,
            TouTiao.GroupReport.Play75FeedBreak,
            TouTiao.GroupReport.Play100FeedBreak,
            TouTiao.GroupReport.AveragePlayTimePerPlay,
            TouTiao.GroupReport.WifiPlay,
            TouTiao.GroupReport.PlayDurationSum,
            TouTiao.GroupReport.AdvancedCreativePhoneClick,
            TouTiao.GroupReport.AdvancedCreativeCounselClick,
            TouTiao.GroupReport.AdvancedCreativeFormClick,
            TouTiao.GroupReport.AdvancedCreativeCouponAddition,
            TouTiao.GroupReport.HomeVisited,
            TouTiao.GroupReport.IesChallengeClick,
            TouTiao.GroupReport.IesMusicClick,
            TouTiao.GroupReport.LocationClick,
            TouTiao.GroupReport.Shopping,
            TouTiao.GroupReport.CTR,
            TouTiao.GroupReport.CPC,
            TouTiao.GroupReport.CPM,
            TouTiao.GroupReport.ConvCost,
            TouTiao.GroupReport.ConvRatio,
            TouTiao.GroupReport.ActiveCost,
            TouTiao.GroupReport.RegisterCost,
            TouTiao.GroupReport.RegisterRatio,
            TouTiao.GroupReport.ShoppingCost,
            TouTiao.GroupReport.ShoppingRatio,
            TouTiao.GroupReport.DeepConvRatio,
            TouTiao.GroupReport.DeepConvCost,
            TouTiao.GroupReport.DownloadStartRatio,
            TouTiao.GroupReport.DownloadStartCost,
            TouTiao.GroupReport.DownloadRatio,
            TouTiao.GroupReport.DownloadCost,
            TouTiao.GroupReport.InstallCost,
            TouTiao.GroupReport.InstallRatio,
            TouTiao.GroupReport.ActiveRatio,
            TouTiao.GroupReport.AttributionConvert,
            TouTiao.GroupReport.AttributionDeepConvert,
            TouTiao.GroupReport.AttributionConvertCost,
            TouTiao.GroupReport.AttributionDeepConvertCost,
            TouTiao.GroupReport.AttributionNextDayOpenCost,
            TouTiao.GroupReport.AttributionNextDayOpenRatio,
            TouTiao.GroupReport.AttributionWechatLogin30dCount,
            TouTiao.GroupReport.WechatLoginCount,
            TouTiao.GroupReport.LubanLivePayOrderStatCost,
            TouTiao.GroupReport.LubanLivePayOrderCount,
            TouTiao.GroupReport.LubanLiveClickProductCnt,
            TouTiao.GroupReport.LubanLiveSlidecartClickCnt,
            TouTiao.GroupReport.LubanLiveGiftAmount,
            TouTiao.GroupReport.LubanLiveGiftCnt,
            TouTiao.GroupReport.LubanLiveShareCnt,
            TouTiao.GroupReport.LubanLiveCommentCnt,
            TouTiao.GroupReport.LiveFansClubJoinCnt,
            TouTiao.GroupReport.LubanLiveFollowCnt,
            TouTiao.GroupReport.LiveWatchOneMinuteCount,
            TouTiao.GroupReport.LubanLiveEnterCnt,
            TouTiao.GroupReport.LubanOrderRoi,
            TouTiao.GroupReport.LubanOrderStatAmount,
            TouTiao.GroupReport.LubanOrderCnt,
            TouTiao.GroupReport.PoiAddressClick,
            TouTiao.GroupReport.PoiCollect,
            TouTiao.GroupReport.RedirectToShop,
            TouTiao.GroupReport.AttributionGamePay7dCount,
            TouTiao.GroupReport.AttributionGamePay7dCost,
            TouTiao.GroupReport.AttributionActivePay7dPerCount,
            TouTiao.GroupReport.GameAddictionCost,
            TouTiao.GroupReport.GameAddictionRation,
            TouTiao.GroupReport.ActivePayCost,
            TouTiao.GroupReport.ActivePayRatio,
            TouTiao.GroupReport.LoanCompletionCost ,
            TouTiao.GroupReport.LoanCompletionRatio,
            TouTiao.GroupReport.PreLoanCreditCost,
            TouTiao.GroupReport.LoanCreditCost,
            TouTiao.GroupReport.LoanCreditRatio,
            TouTiao.GroupReport.GamePayCost,
            TouTiao.GroupReport.GamePayCount,
            TouTiao.GroupReport.WechatLoginCost,
            TouTiao.GroupReport.AttributionWechatLogin30dCost,
            TouTiao.GroupReport.WechatFirstPayCount,
            TouTiao.GroupReport.AttributionWechatFirstPay30dCount,
            TouTiao.GroupReport.WechatFirstPayCost,
            TouTiao.GroupReport.AttributionWechatFirstPay30dCost,
            TouTiao.GroupReport.WechatFirstPayRatio,
            TouTiao.GroupReport.AttributionWechatFirstPay30dRatio,
            TouTiao.GroupReport.WechatPayAmount,
            TouTiao.GroupReport.AttributionWechatPay30dAmount,
            TouTiao.GroupReport.AttributionWechatPay30dRoi,
            TouTiao.GroupReport.PhoneEffective,
            TouTiao.GroupReport.ValidPlayCost,
            TouTiao.GroupReport.ValidPlayRatio,
            TouTiao.GroupReport.WifiPlayRatio,
            TouTiao.GroupReport.PlayOverRatio,
            TouTiao.GroupReport.AdvancedCreativeFormSubmit,
            TouTiao.GroupReport.CardShow,
            TouTiao.GroupReport.MessageAction,
            TouTiao.GroupReport.ClickLandingPage,
            TouTiao.GroupReport.ClickShopwindow,
            TouTiao.GroupReport.ClickWebsite,
            TouTiao.GroupReport.ClickDownload,
            TouTiao.GroupReport.ClickCallDy,
            TouTiao.GroupReport.LiveComponentClickCount,
            TouTiao.GroupReport.LiveComponentClickCost,
            TouTiao.GroupReport.LiveComponentClickRate,
            TouTiao.GroupReport.ApprovalCount,
            TouTiao.GroupReport.FirstRentalOrderCount,
            TouTiao.GroupReport.CommuteFirstPayCount,
            TouTiao.GroupReport.SubmitCertificationCount
        };
        #region Op
        /// <summary>
        /// 获取单个广告计划
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="planColumns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId, params SqlColumn[] planColumns)
        {
            // No filter is set, so the reader returns the requested columns for every Group row in
            // the chosen database. Here accId only picks which database the command runs on.
            return TouTiao.Group.Select(planColumns).ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }
        // 065 ModuleIdeaSelect passes the group columns as a Column[]: the same list.
        public static DataReader SelectList(long accId, ELandingType landing, EMarketingPurpose eMarketingPurpose, ECampaignType eGroupType, Column[] groupColumns) => SelectList(accId, landing, eMarketingPurpose, eGroupType, Array.ConvertAll(groupColumns, c => (SqlColumn)c));

        /// <summary>
        /// 获取广告计划的明细
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="landing"></param>
        /// <param name="eMarketingPurpose"></param>
        /// <param name="eGroupType"></param>
        /// <param name="groupColumns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Style", "IDE0022:使用表达式主体来表示方法", Justification = "<挂起>")]
        public static DataReader SelectList(long accId, ELandingType landing, EMarketingPurpose eMarketingPurpose, ECampaignType eGroupType, params SqlColumn[] groupColumns)
        {
            // Rows come from GroupList joined to Group. The three conditions below test Group
            // columns, so they rely on the inner join added further down.
            Command command = TouTiao.GroupList.Select(groupColumns);
            // Assigning the first condition starts the filter, and the two And calls extend it. A
            // group must match landing type, marketing purpose and campaign type at once. Each
            // enum is compared by its int value, so for example ELandingType is matched against
            // the stored int of LandingType.
            command.WhereBuilder = TouTiao.Group.LandingType == (int)landing;
            command.WhereBuilder.And(TouTiao.Group.MarketingPurpose  == (int)eMarketingPurpose);
            command.WhereBuilder.And(TouTiao.Group.CampaignType == (int)eGroupType);
            // Orders the rows by Group.GroupId; the false argument is the flag passed to Sort
            // along with that column.
            command.Sort = new Sort(TouTiao.Group.GroupId, false);
            // Inner join on GroupId, so a group that has a row in only one of GroupList or Group
            // is left out of the result.
            command.InnerJoin(TouTiao.Group, new ColumnPair(TouTiao.GroupList.GroupId, TouTiao.Group.GroupId));
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }
        /// <summary>
        /// 反向广告组
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupId"></param>
        /// <param name="columns"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader Select(long accId,long groupId,params SqlColumn[] columns)
        {
          
           // Looks up one group by id, returning only the caller's columns. No join is added, so
           // the columns must belong to Group.
           Command cmd = TouTiao.Group.Select(columns);
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(TouTiao.Group.GroupId == groupId);
            cmd.WhereBuilder = whereBuilder;

            // Runs through the static Operation.ExecuteDataReader rather than the Command's own
            // method, on the database index for accId.
            return Prilarix.Data.V3.Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId), cmd);

        }

        /// <summary>
        /// Reads a group's phrase and precise word lists together with its CampaignType.
        /// CampaignType lives on Group, which is why the join below is needed. The filter is on
        /// GroupPrivativeWord.GroupId, and a word row with no matching Group row yields nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectWords(long accountId,long groupId)
        {
            Command command = TouTiao.GroupPrivativeWord.Select(TouTiao.GroupPrivativeWord.GroupId, TouTiao.GroupPrivativeWord.PhraseWords, TouTiao.GroupPrivativeWord.PreciseWords,TouTiao.Group.CampaignType);
            command.WhereBuilder = TouTiao.GroupPrivativeWord.GroupId == groupId;
            command.InnerJoin(TouTiao.Group, new ColumnPair(TouTiao.GroupPrivativeWord.GroupId, TouTiao.Group.GroupId));
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accountId));
            
        }

        
        /// <summary>
        /// 获取组预算信息
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="groupId"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetPlanBudget(long accId,long groupId)
        {
            // Reads only the Budget column, filtered to the one group id.
            Command cmd = TouTiao.Group.Select(TouTiao.Group.Budget);
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(TouTiao.Group.GroupId == groupId);
            cmd.WhereBuilder = whereBuilder;

            object data = Prilarix.Data.V3.Operation.ExecuteScalar(DBKeyHelper.GetDBIndex(accId), cmd);
            // A NULL budget comes back as DBNull.Value and is turned into null, so callers only
            // check for null. Any other result from ExecuteScalar is returned unchanged.
            if (data != DBNull.Value)
                return data;

            return null;
        }

        /// <summary>
        /// Same shape of lookup as Select(accId, groupId, columns). It sets the condition directly
        /// as the WhereBuilder and executes through the Command's own ExecuteDataReader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader SelectGroupItem(long accId,long groupId,params SqlColumn[] columns)
        {
            Command command = TouTiao.Group.Select(columns);
            command.WhereBuilder = TouTiao.Group.GroupId == groupId;

            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(accId));
        }

        /// <summary>
        /// Joins the triple into one underscore-separated string and returns the int that
        /// MyDictionary.Add gives for it. That int is the handle PlatAccPlanIdPrase resolves later.
        /// Example: plat 2, accId 1001 and groupId 55 register "2_1001_55".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int PlatAccPlanId(int plat,long accId, long groupId)
        {
            return platAccPlanId.Add($"{plat}_{accId}_{groupId}");
        }
        /// <summary>
        /// Reverses PlatAccPlanId. It converts the handle to an int, fetches the stored string at
        /// that index and splits it on '_'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool PlatAccPlanIdPrase(long platAccId,out int plat, out long accId, out long groupId)
        {
            // The out values are zeroed first, so every early false return leaves plat, accId and
            // groupId at 0.
            plat = 0;
            accId = 0;
            groupId = 0;
            // -1 is the fallback passed to ToInt, and a -1 result ends the parse with false.
            int id = platAccId.ToInt(-1);
            if (id == -1)
                return false;
            // A handle greater than the registry's Count is refused before the indexer is used.
            if(id > platAccPlanId.Count())
                return false;
            string value = platAccPlanId[id];
            // Refuses a null or empty entry, an entry with no '_' (IndexOf returns -1) and an
            // entry that starts with '_' (IndexOf returns 0).
            if (string.IsNullOrEmpty(value) || value.IndexOf("_")<=0)
                return false;
            string[] items = value.Split(new char[] { '_' });
            // Exactly three parts are required. Continuing the example, "2_1001_55" splits into
            // "2", "1001" and "55". A negative id such as "2_-7_55" still gives three parts,
            // because '-' is not a separator.
            if (items.Length != 3)
                return false;
            // A part that does not convert falls back to the 0 default passed here, and the method
            // still returns true.
            plat = items[0].ToInt(0);
            accId = items[1].ToLong(0);
            groupId = items[2].ToLong(0);
            return true;
        }

       
        /// <summary>
        /// Returns the value of the one column the caller names, for a single group, or null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetPlanName(long accid,long groupid,Column column)
        {
           
            // An account id of 0 returns null at once, without touching the database.
            if (accid == 0)
                return null;
            Command command = TouTiao.GroupList.Select(column);
            WhereBuilder whereBuilder = new WhereBuilder();
            whereBuilder.And(TouTiao.Group.GroupId == groupid);
            command.WhereBuilder = whereBuilder;
            // The filter is on Group.GroupId, so this join makes the condition valid. It also
            // limits the result to groups present in both GroupList and Group.
            command.InnerJoin(TouTiao.Group, new ColumnPair(TouTiao.GroupList.GroupId, TouTiao.Group.GroupId));
            object data= Operation.ExecuteScalar(DBKeyHelper.GetDBIndex(accid), command);
            // DBNull.Value, meaning a NULL column, becomes null, the same convention GetPlanBudget
            // follows.
            if (data == DBNull.Value)
                return null;
          
            return data;
        }
        /// <summary>
        /// Fetches report rows over an inclusive day range for the group ids selected under one
        /// account, using the column list the caller supplies.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DataReader GetGroupReport(DateTime bdate,DateTime edate,SelectedIndex<long> itemKey,SqlColumn[] columns)
        {
            // A null or empty key collection returns an empty DataReader without any database
            // call.
            if (itemKey.keys == null || itemKey.keys.Count<=0)
                return new DataReader();
            // Both dates are turned into the int day values compared with GroupReport.Day. The
            // call uses the data-layer Tools.GetDay, which the alias near the top of the file
            // selects.
            int beginDay = Tools.GetDay(bdate);
            int endDay = Tools.GetDay(edate);
            // Each long id is added as a Value so the list can become the Value[] used in the
            // GroupId condition.
            List<Value> idList = new List<Value>();
            foreach (long id in itemKey.keys)
                idList.Add(id);
            DBKeyHelper.GetDBIndex(itemKey.accId);
            WhereBuilder bd = new WhereBuilder();
            // Compares GroupId against the whole id array and joins the three parts with & into
            // one condition. Both day bounds are inclusive: when bdate and edate fall on the same
            // date, beginDay equals endDay and only that day matches.
            bd.And(TouTiao.GroupList.GroupId == idList.ToArray() &
                TouTiao.GroupReport.Day >= beginDay & TouTiao.GroupReport.Day <= endDay);
            Command command = TouTiao.GroupList.Select(columns);
            command.WhereBuilder = bd;
            // The database again comes from itemKey.accId, so the query only searches that
            // account's database. A selected id stored under another account's database returns no
            // rows.
            return command.ExecuteDataReader(DBKeyHelper.GetDBIndex(itemKey.accId));
        }
        #endregion
    }

}
