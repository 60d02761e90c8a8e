/*
 * Holds the column catalogs and lookup helpers for ideas: two static column sets for building
 * report queries, scalar reads from the Idea table, single-item video and image lookups through
 * TT.Material calls, and a date-bounded report query over a set of idea ids. Each database method
 * first turns an account id into a database index with DBKeyHelper.GetDBIndex. It then builds a
 * command from a Select call plus a WhereBuilder and runs it through DBV3.Operation. The material
 * lookups wrap one id in a list and return the first item only when the call reports success and
 * data came back, otherwise null. The static members are shared by every caller and are not
 * locked: the two column catalogs, the SelectedColumn slot and a MemoryCache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WX = QuaveNor.Ellanix.V4;
using TT = QuaveNor.Toutiao;
using System.Runtime.Caching;
using TDBV3 = Prilarix.Data.V3.TouTiao;
using DBV3 = Prilarix.Data.V3;
using DBV3toutiao = Prilarix.Data.V3.Toutiao;
using Prilarix.TouTiao.Helper;
using System.Data;
using System.Runtime.CompilerServices;

namespace Prilarix.TouTiao.Bll
{
    /// <summary>
    /// Static-only helper: every data member and working method is static, so an instance carries
    /// no state of its own and callers can use the class without creating one.
    /// </summary>
    public class BProceduralIdea
    {
        /// <summary>
        /// A MemoryCache named with a fresh Guid each time the type initializes, so its name cannot
        /// clash with another MemoryCache instance in the process; the null config argument leaves
        /// the cache on its default settings.
        /// </summary>
        private static MemoryCache cache = new MemoryCache(Guid.NewGuid().ToString(), null);

        /// <summary>
        /// Backing store for SelectedColumn; starts null until some caller assigns it.
        /// </summary>
        private static DBV3.Column[] _SelectedColumn;
        /// <summary>
        /// Process-wide slot for a column selection: because it is static, the last assignment from
        /// any caller is what every later reader sees, and nothing here guards concurrent writers.
        /// </summary>
        public static DBV3.Column[] SelectedColumn
        {
            // NoInlining keeps this accessor as its own call frame instead of letting the JIT fold
            // it into callers; the setter below carries the same attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _SelectedColumn;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _SelectedColumn = value;
            }
        }

        /// <summary>
        /// Maps a display label to the SQL column that supplies it, mostly Chinese labels with some
        /// English metric names as keys. Identity fields come from Account, PlanIdea, PlanList and
        /// GroupList, and every metric comes from PlanReportStatis. The collection initializer
        /// calls Add for each pair, so a repeated label would throw ArgumentException during type
        /// initialization and make the whole class unusable. The field is readonly, but the
        /// dictionary itself can still be changed by any caller, which would affect every later
        /// lookup.
        /// </summary>
        public static readonly Dictionary<string, DBV3.SqlColumn> DisplayColumn = new Dictionary<string, DBV3.SqlColumn>()
        {
            { "账户ID", TDBV3.Account.AccountId },
            { "账户", TDBV3.Account.AccountName },
            { "计划ID", TDBV3.PlanIdea.PlanId },
            { "创意数量", TDBV3.PlanIdea.IdeaMaterialsCount },
            { "计划名称", TDBV3.PlanList.PlanName },
            { "阵地ID", TDBV3.PlanList.GroupId },
            { "阵地", TDBV3.GroupList.GroupName },
            { "展现数",TDBV3.PlanReportStatis.Display },
            { "点击数",TDBV3.PlanReportStatis.Click },
            { "消耗",TDBV3.PlanReportStatis.Cost },
            { "下载完成数",TDBV3.PlanReportStatis.DownloadFinish },
            { "激活数",TDBV3.PlanReportStatis.Active },
            { "表单数",TDBV3.PlanReportStatis.Form },
            { "注册数",TDBV3.PlanReportStatis.Register },
            { "转化数",TDBV3.PlanReportStatis.Conv },
            { "深度转化数",TDBV3.PlanReportStatis.DeepConv },
            { "更新时间",TDBV3.PlanReportStatis.UpdateTime },
            { "分享数",TDBV3.PlanReportStatis.Share },
            { "评论数",TDBV3.PlanReportStatis.Comment },
            { "点赞数",TDBV3.PlanReportStatis.Like },
            { "关注数",TDBV3.PlanReportStatis.Follow },
            { "开始下载数",TDBV3.PlanReportStatis.DownloadStart },
            { "落地页-点击安装数",TDBV3.PlanReportStatis.ClickInstall },
            { "安装完成数",TDBV3.PlanReportStatis.Install },
            { "次留激活数",TDBV3.PlanReportStatis.AttributionNextDayOpenCnt },
            { "游戏成瘾数",TDBV3.PlanReportStatis.GameAddiction },
            { "付费数",TDBV3.PlanReportStatis.PayCount },
            { "15秒完播数",TDBV3.PlanReportStatis.LoanCompletion },
            { "决策前用户数",TDBV3.PlanReportStatis.PreLoanCredit },
            { "授信数",TDBV3.PlanReportStatis.LoanCredit },
            { "应用落地页UV",TDBV3.PlanReportStatis.InAppUv },
            { "应用详情页UV",TDBV3.PlanReportStatis.InAppDetailUv },
            { "应用落地页-购物车",TDBV3.PlanReportStatis.InAppCart },
            { "应用落地页-下单",TDBV3.PlanReportStatis.InAppPay },
            { "应用落地页-成交",TDBV3.PlanReportStatis.InAppOrder },
            { "拨打电话数",TDBV3.PlanReportStatis.Phone },
            { "地址栏访问数",TDBV3.PlanReportStatis.MapSearch },
            { "表单按钮点击数",TDBV3.PlanReportStatis.Button },
            { "视频播放数",TDBV3.PlanReportStatis.View },
            { "视频*秒播放数",TDBV3.PlanReportStatis.Download },
            { "qq咨询",TDBV3.PlanReportStatis.Qq },
            { "抽奖数",TDBV3.PlanReportStatis.Lottery },
            { "Vote",TDBV3.PlanReportStatis.Vote },
            { "私信数",TDBV3.PlanReportStatis.Message },
            { "预约数",TDBV3.PlanReportStatis.Redirect },
            { "微信咨询",TDBV3.PlanReportStatis.Consult },
            { "授权获取-微信",TDBV3.PlanReportStatis.Wechat },
            { "授权获取-手机",TDBV3.PlanReportStatis.PhoneConfirm },
            { "手机号授权-一键拨打",TDBV3.PlanReportStatis.PhoneConnect },
            { "咨询有效",TDBV3.PlanReportStatis.ConsultEffective },
            { "组件棕色组件展示数",TDBV3.PlanReportStatis.Coupon },
            { "组件棕色-落地页封面点击",TDBV3.PlanReportStatis.CouponSinglePage },
            { "视频*播放总数",TDBV3.PlanReportStatis.TotalPlay },
            { "视频*有效播放数",TDBV3.PlanReportStatis.ValidPlay },
            { "视频*播放25%",TDBV3.PlanReportStatis.Play25FeedBreak },
            { "视频*播放50%",TDBV3.PlanReportStatis.Play50FeedBreak },
            { "视频*播放75%",TDBV3.PlanReportStatis.Play75FeedBreak },
            { "视频*播放100%",TDBV3.PlanReportStatis.Play100FeedBreak },
            { "视频*平均播放时长(s)",TDBV3.PlanReportStatis.AveragePlayTimePerPlay },
            { "视频*WiFi环境下播放数",TDBV3.PlanReportStatis.WifiPlay },
            { "视频*累计播放时长(s)",TDBV3.PlanReportStatis.PlayDurationSum },
            { "高级创意-一键拨打按钮点击/主动咨询卡片拨打按钮点击",TDBV3.PlanReportStatis.AdvancedCreativePhoneClick },
            { "高级创意-主动咨询卡片中“在线咨询”按钮的点击",TDBV3.PlanReportStatis.AdvancedCreativeCounselClick },
            { "高级创意-表单数",TDBV3.PlanReportStatis.AdvancedCreativeFormClick },
            { "高级创意-优惠券加载数",TDBV3.PlanReportStatis.AdvancedCreativeCouponAddition },
            { "游戏四期-首页访问数",TDBV3.PlanReportStatis.HomeVisited },
            { "游戏四期-抽奖活动点击数",TDBV3.PlanReportStatis.IesChallengeClick },
            { "游戏四期-挑战赛组件点击数",TDBV3.PlanReportStatis.IesMusicClick },
            { "游戏四期-定位组件点击数",TDBV3.PlanReportStatis.LocationClick },
            { "游戏四期-去逛一逛按钮点击数",TDBV3.PlanReportStatis.Shopping },
            { "CTR",TDBV3.PlanReportStatis.CTR },
            { "CPC",TDBV3.PlanReportStatis.CPC },
            { "CPM",TDBV3.PlanReportStatis.CPM },
            { "ConvRatio",TDBV3.PlanReportStatis.ConvRatio },
            { "ShoppingCost",TDBV3.PlanReportStatis.ShoppingCost },
            { "ConvCost",TDBV3.PlanReportStatis.ConvCost },
            { "ActiveCost",TDBV3.PlanReportStatis.ActiveCost },
            { "RegisterCost",TDBV3.PlanReportStatis.RegisterCost },
            { "RegisterRatio",TDBV3.PlanReportStatis.RegisterRatio },
            { "ShoppingRatio",TDBV3.PlanReportStatis.ShoppingRatio },
            { "DeepConvRatio",TDBV3.PlanReportStatis.DeepConvRatio },
            { "DeepConvCost",TDBV3.PlanReportStatis.DeepConvCost },
            { "DownloadStartRatio",TDBV3.PlanReportStatis.DownloadStartRatio },
            { "DownloadStartCost",TDBV3.PlanReportStatis.DownloadStartCost },
            { "DownloadRatio",TDBV3.PlanReportStatis.DownloadRatio },
            { "DownloadCost",TDBV3.PlanReportStatis.DownloadCost },
            { "InstallCost",TDBV3.PlanReportStatis.InstallCost },
            { "InstallRatio",TDBV3.PlanReportStatis.InstallRatio },
            { "ActiveRatio", TDBV3.PlanReportStatis.ActiveRatio },
            { "AttributionConvert",TDBV3.PlanReportStatis.AttributionConvert },
            { "AttributionDeepConvert",TDBV3.PlanReportStatis.AttributionDeepConvert },
            { "AttributionConvertCost",TDBV3.PlanReportStatis.AttributionConvertCost },
            { "AttributionDeepConvertCost",TDBV3.PlanReportStatis.AttributionDeepConvertCost },
            { "AttributionNextDayOpenCost",TDBV3.PlanReportStatis.AttributionNextDayOpenCost },
            { "AttributionNextDayOpenRatio",TDBV3.PlanReportStatis.AttributionNextDayOpenRatio },
            { "AttributionWechatLogin30dCount",TDBV3.PlanReportStatis.AttributionWechatLogin30dCount },
            { "WechatLoginCount",TDBV3.PlanReportStatis.WechatLoginCount },
            { "抢单金额消耗",TDBV3.PlanReportStatis.LubanLivePayOrderStatCost },
            { "抢单数",TDBV3.PlanReportStatis.LubanLivePayOrderCount },
            { "直播购物车点击商品数",TDBV3.PlanReportStatis.LubanLiveClickProductCnt },
            { "直播购物车点击数",TDBV3.PlanReportStatis.LubanLiveSlidecartClickCnt },
            { "直播打赏金额",TDBV3.PlanReportStatis.LubanLiveGiftAmount },
            { "直播打赏数",TDBV3.PlanReportStatis.LubanLiveGiftCnt },
            { "直播分享数",TDBV3.PlanReportStatis.LubanLiveShareCnt },
            { "直播评论数",TDBV3.PlanReportStatis.LubanLiveCommentCnt },
            { "直播加入粉丝团数",TDBV3.PlanReportStatis.LiveFansClubJoinCnt },
            { "直播加关注数",TDBV3.PlanReportStatis.LubanLiveFollowCnt },
            { "人均观看时长",TDBV3.PlanReportStatis.LiveWatchOneMinuteCount },
            { "直播间进入数",TDBV3.PlanReportStatis.LubanLiveEnterCnt },
            { "成交订单ROI",TDBV3.PlanReportStatis.LubanOrderRoi },
            { "成交订单支出",TDBV3.PlanReportStatis.LubanOrderStatAmount },
            { "成交订单数",TDBV3.PlanReportStatis.LubanOrderCnt },
            { "地址栏点击数",TDBV3.PlanReportStatis.PoiAddressClick },
            { "表单填写数",TDBV3.PlanReportStatis.PoiCollect },
            { "平台跳转抖音店铺点击数",TDBV3.PlanReportStatis.RedirectToShop },
            { "游戏付费7日归因数",TDBV3.PlanReportStatis.AttributionGamePay7dCount },
            { "游戏付费7日归因单价",TDBV3.PlanReportStatis.AttributionGamePay7dCost },
            { "活跃付费7日归因数",TDBV3.PlanReportStatis.AttributionActivePay7dPerCount },
            { "GameAddictionCost",TDBV3.PlanReportStatis.GameAddictionCost },
            { "GameAddictionRation",TDBV3.PlanReportStatis.GameAddictionRation },
            { "ActivePayCost",TDBV3.PlanReportStatis.ActivePayCost },
            { "ActivePayRatio",TDBV3.PlanReportStatis.ActivePayRatio },
            { "LoanCompletionCost",TDBV3.PlanReportStatis.LoanCompletionCost },
            { "LoanCompletionRatio",TDBV3.PlanReportStatis.LoanCompletionRatio },
            { "PreLoanCreditCost",TDBV3.PlanReportStatis.PreLoanCreditCost },
            { "LoanCreditCost",TDBV3.PlanReportStatis.LoanCreditCost },
            { "LoanCreditRatio",TDBV3.PlanReportStatis.LoanCreditRatio },
            { "GamePayCost",TDBV3.PlanReportStatis.GamePayCost },
            { "GamePayCount",TDBV3.PlanReportStatis.GamePayCount },
            { "WechatLoginCost",TDBV3.PlanReportStatis.WechatLoginCost },
            { "AttributionWechatLogin30dCost",TDBV3.PlanReportStatis.AttributionWechatLogin30dCost },
            { "WechatFirstPayCount",TDBV3.PlanReportStatis.WechatFirstPayCount },
            { "AttributionWechatFirstPay30dCount",TDBV3.PlanReportStatis.AttributionWechatFirstPay30dCount },
            { "WechatFirstPayCost",TDBV3.PlanReportStatis.WechatFirstPayCost },
            { "AttributionWechatFirstPay30dCost",TDBV3.PlanReportStatis.AttributionWechatFirstPay30dCost },
            { "WechatFirstPayRatio",TDBV3.PlanReportStatis.WechatFirstPayRatio },
            { "AttributionWechatFirstPay30dRatio",TDBV3.PlanReportStatis.AttributionWechatFirstPay30dRatio },
            { "WechatPayAmount",TDBV3.PlanReportStatis.WechatPayAmount },
            { "AttributionWechatPay30dAmount",TDBV3.PlanReportStatis.AttributionWechatPay30dAmount },
            { "AttributionWechatPay30dRoi",TDBV3.PlanReportStatis.AttributionWechatPay30dRoi },
            { "PhoneEffective",TDBV3.PlanReportStatis.PhoneEffective },
            { "ValidPlayCost",TDBV3.PlanReportStatis.ValidPlayCost },
            { "ValidPlayRatio",TDBV3.PlanReportStatis.ValidPlayRatio },
            { "WifiPlayRatio",TDBV3.PlanReportStatis.WifiPlayRatio },
            { "PlayOverRatio",TDBV3.PlanReportStatis.PlayOverRatio },
            { "AdvancedCreativeFormSubmit",TDBV3.PlanReportStatis.AdvancedCreativeFormSubmit },
            { "高级创意卡片展示数",TDBV3.PlanReportStatis.CardShow },
            { "高级创意-卡片中“消息动作”按钮的点击",TDBV3.PlanReportStatis.MessageAction },
            { "组件绿色落地页点击数",TDBV3.PlanReportStatis.ClickLandingPage },
            { "组件-购物车点击数",TDBV3.PlanReportStatis.ClickShopwindow },
            { "官方直播-进入直播间",TDBV3.PlanReportStatis.ClickWebsite },
            { "下载按钮点击数",TDBV3.PlanReportStatis.ClickDownload },
            { "打电弹幕手机号点击数",TDBV3.PlanReportStatis.ClickCallDy },
            { "直播间挂件点击数",TDBV3.PlanReportStatis.LiveComponentClickCount },
            { "直播间挂件点击成本",TDBV3.PlanReportStatis.LiveComponentClickCost },
            { "直播间挂件点击率",TDBV3.PlanReportStatis.LiveComponentClickRate },
            { "审批数",TDBV3.PlanReportStatis.ApprovalCount },
            { "首次租赁订单数",TDBV3.PlanReportStatis.FirstRentalOrderCount },
            { "首次下单用户数",TDBV3.PlanReportStatis.FirstOrderCount },
            { "首次通勤付费数",TDBV3.PlanReportStatis.CommuteFirstPayCount },
            { "提交认证申请数",TDBV3.PlanReportStatis.SubmitCertificationCount }
        };

        /// <summary>
        /// Default column set for a per-idea daily detail report. It starts with the day, then the
        /// account, group, plan and idea identity columns (idea id and title), then the IdeaReport
        /// metrics, mostly in the same order as the metric entries of DisplayColumn. It is a public
        /// static mutable list, not readonly, so reassigning it or adding and removing entries
        /// changes the columns for every later caller in the process. The order of entries is the
        /// order in which a caller passing ToArray() to GetIdeaReport would request the columns.
        /// </summary>
        public static List<DBV3.SqlColumn> ColumnsReportDetails = new List<DBV3.SqlColumn>()
        {
            TDBV3.AccountReport.Day,
            TDBV3.Account.AccountId,
            TDBV3.Account.AccountName,
            TDBV3.GroupList.GroupId,
            TDBV3.GroupList.GroupName,
            TDBV3.PlanList.PlanId,
            TDBV3.PlanList.PlanName,
            TDBV3.IdeaList.IdeaId,
            TDBV3.IdeaList.Title,
            TDBV3.IdeaReport.Display,
            TDBV3.IdeaReport.Click,
            TDBV3.IdeaReport.Cost,
            TDBV3.IdeaReport.DownloadFinish,
            TDBV3.IdeaReport.Active,
            TDBV3.IdeaReport.Form,
            TDBV3.IdeaReport.Install,
            TDBV3.IdeaReport.Register,
            TDBV3.IdeaReport.Conv,
            TDBV3.IdeaReport.DeepConv,
            TDBV3.IdeaReport.UpdateTime,
            TDBV3.IdeaReport.Share,
            TDBV3.IdeaReport.Comment,
            TDBV3.IdeaReport.Like,
            TDBV3.IdeaReport.Follow,
            TDBV3.IdeaReport.DownloadStart,
            TDBV3.IdeaReport.ClickInstall,
            TDBV3.IdeaReport.AttributionNextDayOpenCnt,
            TDBV3.IdeaReport.GameAddiction,
            TDBV3.IdeaReport.PayCount,
            TDBV3.IdeaReport.LoanCompletion,
            TDBV3.IdeaReport.PreLoanCredit,
            TDBV3.IdeaReport.LoanCredit,
            TDBV3.IdeaReport.InAppUv,
            TDBV3.IdeaReport.InAppDetailUv,
            TDBV3.IdeaReport.InAppCart,
            TDBV3.IdeaReport.InAppPay,
            TDBV3.IdeaReport.InAppOrder,
            TDBV3.IdeaReport.Phone,
            TDBV3.IdeaReport.MapSearch,
            TDBV3.IdeaReport.Button,
            TDBV3.IdeaReport.View,
            TDBV3.IdeaReport.Download,
            TDBV3.IdeaReport.Qq,
            TDBV3.IdeaReport.Lottery,
            TDBV3.IdeaReport.Vote,
            TDBV3.IdeaReport.Message,
            TDBV3.IdeaReport.Redirect,
            TDBV3.IdeaReport.Consult,
            TDBV3.IdeaReport.Wechat,
            TDBV3.IdeaReport.PhoneConfirm,
            TDBV3.IdeaReport.PhoneConnect,
            TDBV3.IdeaReport.ConsultEffective,
            TDBV3.IdeaReport.Coupon,
            TDBV3.IdeaReport.CouponSinglePage,
            TDBV3.IdeaReport.TotalPlay,
            TDBV3.IdeaReport.ValidPlay,
            TDBV3.IdeaReport.Play25FeedBreak,
            TDBV3.IdeaReport.Play50FeedBreak,
            TDBV3.IdeaReport.Play75FeedBreak,
            TDBV3.IdeaReport.Play100FeedBreak,
            TDBV3.IdeaReport.AveragePlayTimePerPlay,
            TDBV3.IdeaReport.WifiPlay,
            TDBV3.IdeaReport.PlayDurationSum,
            TDBV3.IdeaReport.AdvancedCreativePhoneClick,
            TDBV3.IdeaReport.AdvancedCreativeCounselClick,
            TDBV3.IdeaReport.AdvancedCreativeFormClick,
            TDBV3.IdeaReport.AdvancedCreativeCouponAddition,
            TDBV3.IdeaReport.HomeVisited,
            TDBV3.IdeaReport.IesChallengeClick,
            TDBV3.IdeaReport.IesMusicClick,
            TDBV3.IdeaReport.LocationClick,
            TDBV3.IdeaReport.Shopping,
            TDBV3.IdeaReport.CTR,
            TDBV3.IdeaReport.CPC,
            TDBV3.IdeaReport.CPM,
            TDBV3.IdeaReport.ConvCost,
            TDBV3.IdeaReport.ConvRatio,
            TDBV3.IdeaReport.ActiveCost,
            TDBV3.IdeaReport.RegisterCost,
            TDBV3.IdeaReport.RegisterRatio,
            TDBV3.IdeaReport.ShoppingCost,
            TDBV3.IdeaReport.ShoppingRatio,
            TDBV3.IdeaReport.DeepConvRatio,
            TDBV3.IdeaReport.DeepConvCost,
            TDBV3.IdeaReport.DownloadStartRatio,
            TDBV3.IdeaReport.DownloadStartCost,
            TDBV3.IdeaReport.DownloadRatio,
            TDBV3.IdeaReport.DownloadCost,
            TDBV3.IdeaReport.InstallCost,
            TDBV3.IdeaReport.InstallRatio,
            TDBV3.IdeaReport.ActiveRatio,
            TDBV3.IdeaReport.AttributionConvert,
            TDBV3.IdeaReport.AttributionDeepConvert,
            TDBV3.IdeaReport.AttributionConvertCost,
            TDBV3.IdeaReport.AttributionDeepConvertCost,
            TDBV3.IdeaReport.AttributionNextDayOpenCost,
            TDBV3.IdeaReport.AttributionNextDayOpenRatio,
            TDBV3.IdeaReport.AttributionWechatLogin30dCount,
            TDBV3.IdeaReport.WechatLoginCount,
            TDBV3.IdeaReport.LubanLivePayOrderStatCost,
            TDBV3.IdeaReport.LubanLivePayOrderCount,
            TDBV3.IdeaReport.LubanLiveClickProductCnt,
            TDBV3.IdeaReport.LubanLiveSlidecartClickCnt,
            TDBV3.IdeaReport.LubanLiveGiftAmount,
            TDBV3.IdeaReport.LubanLiveGiftCnt,
            TDBV3.IdeaReport.LubanLiveShareCnt,
            TDBV3.IdeaReport.LubanLiveCommentCnt,
            TDBV3.IdeaReport.LiveFansClubJoinCnt,
            TDBV3.IdeaReport.LubanLiveFollowCnt,
            TDBV3.IdeaReport.LiveWatchOneMinuteCount,
            TDBV3.IdeaReport.LubanLiveEnterCnt,
            TDBV3.IdeaReport.LubanOrderRoi,
            TDBV3.IdeaReport.LubanOrderStatAmount,
            TDBV3.IdeaReport.LubanOrderCnt,
            TDBV3.IdeaReport.PoiAddressClick,
            TDBV3.IdeaReport.PoiCollect,
            TDBV3.IdeaReport.RedirectToShop,
            TDBV3.IdeaReport.AttributionGamePay7dCount,
            TDBV3.IdeaReport.AttributionGamePay7dCost,
            TDBV3.IdeaReport.AttributionActivePay7dPerCount,
            TDBV3.IdeaReport.GameAddictionCost,
            TDBV3.IdeaReport.GameAddictionRation,
            TDBV3.IdeaReport.ActivePayCost,
            TDBV3.IdeaReport.ActivePayRatio,
            TDBV3.IdeaReport.LoanCompletionCost,
            TDBV3.IdeaReport.LoanCompletionRatio,
            TDBV3.IdeaReport.PreLoanCreditCost,
            TDBV3.IdeaReport.LoanCreditCost,
            TDBV3.IdeaReport.LoanCreditRatio,
            TDBV3.IdeaReport.GamePayCost,
            TDBV3.IdeaReport.GamePayCount,
            TDBV3.IdeaReport.WechatLoginCost,
            TDBV3.IdeaReport.AttributionWechatLogin30dCost,
            TDBV3.IdeaReport.WechatFirstPayCount,
            TDBV3.IdeaReport.AttributionWechatFirstPay30dCount,
            TDBV3.IdeaReport.WechatFirstPayCost,
            TDBV3.IdeaReport.AttributionWechatFirstPay30dCost,
            TDBV3.IdeaReport.WechatFirstPayRatio,
            TDBV3.IdeaReport.AttributionWechatFirstPay30dRatio,
            TDBV3.IdeaReport.WechatPayAmount,
            TDBV3.IdeaReport.AttributionWechatPay30dAmount,
            TDBV3.IdeaReport.AttributionWechatPay30dRoi,
            TDBV3.IdeaReport.PhoneEffective,
            TDBV3.IdeaReport.ValidPlayCost,
            TDBV3.IdeaReport.ValidPlayRatio,
            TDBV3.IdeaReport.WifiPlayRatio,
            TDBV3.IdeaReport.PlayOverRatio,
            TDBV3.IdeaReport.AdvancedCreativeFormSubmit,
            TDBV3.IdeaReport.CardShow,
            TDBV3.IdeaReport.MessageAction,
            TDBV3.IdeaReport.ClickLandingPage,
            TDBV3.IdeaReport.ClickShopwindow,
            TDBV3.IdeaReport.ClickWebsite,
            TDBV3.IdeaReport.ClickDownload,
            TDBV3.IdeaReport.ClickCallDy,
            TDBV3.IdeaReport.LiveComponentClickCount,
            TDBV3.IdeaReport.LiveComponentClickCost,
            TDBV3.IdeaReport.LiveComponentClickRate,
            TDBV3.IdeaReport.ApprovalCount,
            TDBV3.IdeaReport.FirstRentalOrderCount,
            TDBV3.IdeaReport.FirstOrderCount,
            TDBV3.IdeaReport.CommuteFirstPayCount,
            TDBV3.IdeaReport.SubmitCertificationCount
        };
        /// <summary>
        /// An explicit static constructor, even an empty one, stops the type being marked
        /// beforefieldinit, so the static field initializers above run at the first access to a
        /// static member or the first instance creation, not earlier at the runtime's discretion.
        /// </summary>
        static BProceduralIdea()
        {
        }

        /// <summary>
        /// Empty instance constructor: there are no instance fields to set up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BProceduralIdea()
        {
        }

        /// <summary>
        /// Reads one value for one idea: the account id is used only to pick the database, and the
        /// row is matched on IdeaId alone. A DBNull result becomes null, and any other result is
        /// returned as-is, boxed as object, so the caller casts it to the type of the column it
        /// asked for.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object GetIdea(long accId, long ideaId, params DBV3.SqlColumn[] columns)
        {
            // Pick the database index before building the query; an idea id looked up in the wrong
            // account's database would simply not match.
            var dbase_idx = DBKeyHelper.GetDBIndex(accId);
            var o = TDBV3.Idea.Select(columns);
            DBV3.WhereBuilder wx = new DBV3.WhereBuilder();

            // The only filter is the idea id, so if several rows share it, which one supplies the
            // scalar depends on the data layer.
            wx.And(TDBV3.Idea.IdeaId == ideaId);
            o.WhereBuilder = wx;
            var o1 = DBV3.Operation.ExecuteScalar(dbase_idx, o);
            // Normalize DBNull to null so callers test a single sentinel; a null result also falls
            // through this check and is returned as null.
            if (o1 != DBNull.Value)
            {
                return o1;
            }
            return null;
        }

        /// <summary>
        /// Reads a scalar with the given columns selected from Idea and filtered on Plan.PlanId,
        /// using the account id only to pick the database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static object SelectGroupStatus(long accId, long planId, params DBV3.SqlColumn[] columns)
        {
            var o = TDBV3.Idea.Select(columns);
            DBV3.WhereBuilder wx = new DBV3.WhereBuilder();
            wx.And(TDBV3.Plan.PlanId == planId);
            o.WhereBuilder = wx;
            // Unlike GetIdea, the raw ExecuteScalar result is returned unchanged, so a caller may
            // receive DBNull.Value and must check for it as well as for null.
            return DBV3.Operation.ExecuteScalar(DBKeyHelper.GetDBIndex(accId), o);
        }

        /// <summary>
        /// Looks up one video's file info by id for the given account by wrapping the id in a
        /// one-element list.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TT.Model.VideoFileInfo GetVideoFileIt(long accId, string videoId)
        {
            var http = TT.Material.VideoListByVideoId(accId, new List<string>() { videoId });
            // All three conditions must hold before indexing Datas: a successful status, a
            // non-null array and at least one element. A failed call, a null array and an empty
            // array all give the same null, so the caller cannot tell them apart.
            if (http.Status == QuaveNor.EStatus.Success && http.Datas != null && http.Datas.Length > 0)
            {
                return http.Datas[0];
            }
            return null;
        }

        /// <summary>
        /// Image counterpart of GetVideoFileIt: the same one-id list, the same success and
        /// non-empty checks, and only the first returned item is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TT.Model.ImageFileInfo GetImageFileIt(long tarAccountId, string imageId)
        {
            var http = TT.Material.ImageListByImageId(tarAccountId, new List<string>() { imageId });
            if (http.Status == QuaveNor.EStatus.Success && http.Datas != null && http.Datas.Length > 0)
            {
                return http.Datas[0];
            }

            return null;
        }

        /// <summary>
        /// Fetches one video's info through a request object rather than a bare id list; the
        /// account id goes both as the call argument and inside the request.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TT.Model.VideoInfo GetVideoFileItem(long m_AccountId, string videoId)
        {
            var lscVideoItem = new List<string>() { videoId };
            // The request carries a one-element VideoIds list, so at most the first matching entry
            // in the response is returned, with the same success and non-empty checks as the other
            // lookups.
            var http = TT.Material.ListVideos(m_AccountId, new TT.Model.FileVideoAdGet()
            {
                AccountId = m_AccountId,
                VideoIds = lscVideoItem
            });

            if (http.Status == QuaveNor.EStatus.Success && http.Datas != null && http.Datas.Length > 0)
            {
                return http.Datas[0];
            }
            return null;
        }

        /// <summary>
        /// Runs a report query over a set of idea ids for an inclusive day range and returns an
        /// open DataReader over the selected columns. The database is chosen from itemKey.accId, so
        /// every id in itemKey.keys is queried in that single account's database.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DBV3.DataReader GetIdeaReport(DateTime bdate, DateTime edate, WX.SelectedIndex<long> itemKey, DBV3.SqlColumn[] columns)
        {
            // A null or empty key set returns a new, empty DataReader without touching the
            // database, so callers always get a reader back and can iterate it without a null
            // check.
            if (itemKey.keys == null || itemKey.keys.Count <= 0)
            {
                return new DBV3.DataReader();
            }
            // Both dates are converted with DBV3.Tools.GetDay into the integer form that
            // IdeaReport.Day holds. Any time of day in bdate or edate therefore plays no part in
            // the filter.
            int st = DBV3.Tools.GetDay(bdate);
            int et = DBV3.Tools.GetDay(edate);
            List<DBV3.Value> keys = new List<DBV3.Value>();
            // Each long id is added to a list of DBV3.Value through an implicit conversion,
            // because the id comparison below takes a Value array. For example, keys {101, 102}
            // become a two-element array.
            foreach (long it in itemKey.keys)
            {
                keys.Add(it);
            }
            DBV3.WhereBuilder wx = new DBV3.WhereBuilder();
            // All three conditions are combined with & into one clause: the idea id compared
            // against the whole key array, and the day between st and et with both bounds
            // inclusive. If bdate is later than edate, st exceeds et and no day can satisfy both
            // bounds.
            wx.And(TDBV3.IdeaList.IdeaId == keys.ToArray() & TDBV3.IdeaReport.Day >= st & TDBV3.IdeaReport.Day <= et);
            DBV3.Command o = TDBV3.IdeaList.Select(columns);
            o.WhereBuilder = wx;
            // The reader is handed to the caller unread, so the caller owns it from here and is
            // responsible for consuming and closing it.
            return DBV3.Operation.ExecuteDataReader(DBKeyHelper.GetDBIndex(itemKey.accId), o);
        }
    }
}
