/*
 * Builds, once per application domain, the static column lists, table handles, cache and
 * label-to-column map that other members of the partial BGroup class draw on. Everything is
 * assigned in the static constructor. The runtime runs it before any static member is touched or
 * any BGroup is created, so all instances share the same objects. Most lists start from a common
 * set of GroupEditor columns and differ in which identifier and plan columns they add or leave
 * out. DisplayColumn links text labels to columns from account, plan, group and conversion report
 * sources.
 */
namespace Prilarix.Editor.BaiduSEM.Bll
{
    using System;
    using System.Collections.Generic;
    using Prilarix.Data.V3;
    using static Prilarix.Data.V3.Sem;

    public partial class BGroup
    {
        /// <summary>
        /// Runs exactly once, before the type is first used. If any initializer here throws, such
        /// as a repeated key in DisplayColumn, the runtime wraps the error in a
        /// TypeInitializationException. Every later use of BGroup in the same application domain
        /// then fails with that same exception, so a mistake in these lists disables the whole
        /// class rather than one query.
        /// </summary>
        static BGroup()
        {
            // The base set has twenty columns: eighteen GroupEditor fields, then GroupList.GroupId
            // and GroupList.PlanId. Several lists below repeat most of these entries, but each is
            // a separate literal. A new group field therefore has to be added to every list that
            // should carry it, and editing this one changes none of the others.
            mAllSource = new List<SqlColumn>
            {
                GroupEditor.Tag,
                GroupEditor.GroupName,
                GroupEditor.MaxPrice,
                GroupEditor.NegativeWords,
                GroupEditor.NegativeWordsCount,
                GroupEditor.ExactNegativeWords,
                GroupEditor.ExactNegativeWordsCount,
                GroupEditor.PriceRatio,
                GroupEditor.Pause,
                GroupEditor.RepeatTag,
                GroupEditor.Repeat,
                GroupEditor.LocalStatus,
                GroupEditor.PcPriceRatio,
                GroupEditor.PcFinalUrl,
                GroupEditor.PcTrackParam,
                GroupEditor.MobileFinalUrl,
                GroupEditor.MobileTrackParam,
                GroupEditor.SegmentRecommendStatus,
                GroupList.GroupId,
                GroupList.PlanId,
            };
            // Holds the same twenty columns as mAllSource with PlanEditor.PlanName placed first,
            // for twenty-one entries. List order follows the initializer, so the plan name sits at
            // index zero and every group column shifts one position later than in mAllSource.
            mTarUrlColumn = new List<SqlColumn>
            {
                PlanEditor.PlanName,
                GroupEditor.Tag,
                GroupEditor.GroupName,
                GroupEditor.MaxPrice,
                GroupEditor.NegativeWords,
                GroupEditor.NegativeWordsCount,
                GroupEditor.ExactNegativeWords,
                GroupEditor.ExactNegativeWordsCount,
                GroupEditor.PriceRatio,
                GroupEditor.Pause,
                GroupEditor.RepeatTag,
                GroupEditor.Repeat,
                GroupEditor.LocalStatus,
                GroupEditor.PcPriceRatio,
                GroupEditor.PcFinalUrl,
                GroupEditor.PcTrackParam,
                GroupEditor.MobileFinalUrl,
                GroupEditor.MobileTrackParam,
                GroupEditor.SegmentRecommendStatus,
                GroupList.GroupId,
                GroupList.PlanId,
            };
            // Keeps the eighteen GroupEditor columns and GroupList.GroupId but drops
            // GroupList.PlanId, then appends three plan-level columns. PlanEditor.PcPriceRatio and
            // PlanEditor.PriceRatio carry aliases because GroupEditor.PcPriceRatio and
            // GroupEditor.PriceRatio are also in this list. The alias strings are identical to the
            // DisplayColumn keys for the same two plan columns, so the two places must be changed
            // together.
            mImportSource = new List<SqlColumn>
            {
                GroupEditor.Tag,
                GroupEditor.GroupName,
                GroupEditor.MaxPrice,
                GroupEditor.NegativeWords,
                GroupEditor.NegativeWordsCount,
                GroupEditor.ExactNegativeWords,
                GroupEditor.ExactNegativeWordsCount,
                GroupEditor.PriceRatio,
                GroupEditor.Pause,
                GroupEditor.RepeatTag,
                GroupEditor.Repeat,
                GroupEditor.LocalStatus,
                GroupEditor.PcPriceRatio,
                GroupEditor.PcFinalUrl,
                GroupEditor.PcTrackParam,
                GroupEditor.MobileFinalUrl,
                GroupEditor.MobileTrackParam,
                GroupEditor.SegmentRecommendStatus,
                GroupList.GroupId,
                PlanEditor.PcPriceRatio.As("PC出价比例"),
                PlanEditor.PriceRatio.As("移动出价比例"),
                PlanEditor.BidPrefer,
            };
            // Holds only the two identifier columns, GroupList.GroupId and GroupList.PlanId, in
            // that order.
            mIdColumns = new List<SqlColumn>
            {
                GroupList.GroupId,
                GroupList.PlanId,
            };
            // Holds seventeen columns, led by PlanList.PlanId, PlanEditor.PlanName and
            // GroupList.GroupId. Unlike mAllSource it leaves out Tag, RepeatTag, Repeat and
            // LocalStatus. It places Pause right after GroupName and puts PcPriceRatio and
            // PriceRatio last, so positional readers see a different layout from the other lists.
            mCopyColumn = new List<SqlColumn>
            {
                PlanList.PlanId,
                PlanEditor.PlanName,
                GroupList.GroupId,
                GroupEditor.GroupName,
                GroupEditor.Pause,
                GroupEditor.MaxPrice,
                GroupEditor.NegativeWords,
                GroupEditor.NegativeWordsCount,
                GroupEditor.ExactNegativeWords,
                GroupEditor.ExactNegativeWordsCount,
                GroupEditor.PcFinalUrl,
                GroupEditor.PcTrackParam,
                GroupEditor.MobileFinalUrl,
                GroupEditor.MobileTrackParam,
                GroupEditor.SegmentRecommendStatus,
                GroupEditor.PcPriceRatio,
                GroupEditor.PriceRatio,
            };
            // Takes its sixteen columns from Group rather than GroupEditor, plus
            // GroupList.GroupName. It is the only list in this constructor with UpdateTime. It
            // carries no group or plan identifier and no Tag, RepeatTag or LocalStatus.
            mGroupColumns = new List<SqlColumn>
            {
                GroupList.GroupName,
                Group.MaxPrice,
                Group.NegativeWords,
                Group.ExactNegativeWords,
                Group.PriceRatio,
                Group.Pause,
                Group.Repeat,
                Group.NegativeWordsCount,
                Group.ExactNegativeWordsCount,
                Group.UpdateTime,
                Group.PcFinalUrl,
                Group.PcTrackParam,
                Group.MobileFinalUrl,
                Group.MobileTrackParam,
                Group.SegmentRecommendStatus,
                Group.PcPriceRatio,
            };
            // Holds six columns: tag, repeat tag, local status and group name, plus identifiers.
            // The group id comes from GroupEditor, while the plan id comes from GroupList.
            mTagColumns = new List<SqlColumn>
            {
                GroupEditor.Tag,
                GroupList.PlanId,
                GroupEditor.GroupId,
                GroupEditor.LocalStatus,
                GroupEditor.RepeatTag,
                GroupEditor.GroupName,
            };
            // Each Sql.Table<T>() call runs once and its result is kept in a static field. Every
            // BGroup instance and call therefore refers to the same table objects, so those
            // objects must not hold per-query state.
            mGroupReportTable = Sql.Table<GroupReport>();
            mGroupTable = Sql.Table<Group>();
            mViewGroupTable = Sql.Table<View_Group>();
            // MemoryCache rejects the reserved name "default", and the name only labels the
            // instance, so a fresh GUID gives this class its own uniquely named cache. Because the
            // field is static, entries live for the whole application domain and are shared by
            // every BGroup instance. Nothing in this constructor sets a size or expiry policy on
            // the cache itself.
            mCache = new System.Runtime.Caching.MemoryCache(Guid.NewGuid().ToString());
            mGroupTagTable = Sql.Table<GroupTag>();
            mGroupSoftWordTable = Sql.Table<GroupSoftWord>();
            mGroupSoftWordPersonManageTable = Sql.Table<GroupSoftWordPersonManage>();
            // Maps each display label to the column that supplies it, drawing on Account,
            // PlanEditor, GroupEditor and GroupReportConvertStatis. The collection initializer
            // calls Add for each pair, so a repeated label throws ArgumentException inside the
            // static constructor. The dictionary uses the default ordinal string comparer, so a
            // lookup must match the label exactly, including full-width punctuation and brackets.
            // Among the columns listed in this constructor, GroupEditor.Status and the Account
            // columns appear only here.
            DisplayColumn = new Dictionary<string, SqlColumn>
            {
                { "分时折扣", GroupEditor.RepeatTag},
                { "暂停状态", GroupEditor.LocalStatus},
                { "标签", GroupEditor.Tag},
                { "账户类型", Account.PlatId},
                { "账户ID", Account.AccountId},
                { "账户名称", Account.AccountName},
                { "计划ID", PlanEditor.PlanId},
                { "计划", PlanEditor.PlanName},
                { "推广组ID", GroupEditor.GroupId},
                { "推广组", GroupEditor.GroupName},
                { "暂停推广", GroupEditor.Pause},
                { "物料状态", GroupEditor.Status},
                { "出价", GroupEditor.MaxPrice},
                { "否定关键词", GroupEditor.NegativeWords},
                { "精确否定关键词", GroupEditor.ExactNegativeWords},
                { "PC移动-PC访问URL", GroupEditor.PcFinalUrl},
                { "PC移动-PC追踪", GroupEditor.PcTrackParam},
                { "PC移动-移动访问URL", GroupEditor.MobileFinalUrl},
                { "PC移动-移动追踪", GroupEditor.MobileTrackParam},
                { "访问URL建议", GroupEditor.SegmentRecommendStatus},
                { "移动出价比例", PlanEditor.PriceRatio.As("移动出价比例")},
                { "PC出价比例", PlanEditor.PcPriceRatio.As("PC出价比例")},
                { "推广偏好", PlanEditor.BidPrefer},
                { "否定关键词数", GroupEditor.NegativeWordsCount},
                { "精确否定关键词数", GroupEditor.ExactNegativeWordsCount},
                { "展现", GroupReportConvertStatis.Display},
                { "点击", GroupReportConvertStatis.Click},
                { "消费", GroupReportConvertStatis.Cost},
                { "点击率", GroupReportConvertStatis.CTR},
                { "平均点击单价", GroupReportConvertStatis.CPC},
                { "转化", GroupReportConvertStatis.Conv},
                { "转化成本", GroupReportConvertStatis.ConvCost},
                { "对话", GroupReportConvertStatis.Dialogue},
                { "对话成本", GroupReportConvertStatis.DialogueCost},
                { "开口咨询", GroupReportConvertStatis.Guest},
                { "开口咨询成本", GroupReportConvertStatis.GuestCost},
                { "离开咨询", GroupReportConvertStatis.Fleave},
                { "离开咨询成本", GroupReportConvertStatis.FleaveCost},
                { "即时咨询率", GroupReportConvertStatis.ITR},
                { "微信留资率", GroupReportConvertStatis.WSR},
                { "平均咨询成本", GroupReportConvertStatis.CAR},
                { "深度对话", GroupReportConvertStatis.DeepConv},
                { "深度对话成本", GroupReportConvertStatis.DeepConvCost},
                { "无效对话量", GroupReportConvertStatis.InvalidConv},
                { "典型对话数1", GroupReportConvertStatis.KfConv1},
                { "典型对话数2", GroupReportConvertStatis.KfConv2},
                { "典型对话数3", GroupReportConvertStatis.KfConv3},
                { "典型对话数4", GroupReportConvertStatis.KfConv4},
                { "典型对话数5", GroupReportConvertStatis.KfConv5},
                { "典型对话数6", GroupReportConvertStatis.KfConv6},
                { "典型对话成本1", GroupReportConvertStatis.KfConv1Cost},
                { "典型对话成本2", GroupReportConvertStatis.KfConv2Cost},
                { "典型对话成本3", GroupReportConvertStatis.KfConv3Cost},
                { "典型对话成本4", GroupReportConvertStatis.KfConv4Cost},
                { "典型对话成本5", GroupReportConvertStatis.KfConv5Cost},
                { "典型对话成本6", GroupReportConvertStatis.KfConv6Cost},
                { "加微信量", GroupReportConvertStatis.ClickWx},
                { "加微信成本", GroupReportConvertStatis.ClickWxCost},
                { "回复时拉取微信号量", GroupReportConvertStatis.ClickBtnWx},
                { "回复时拉取微信号成本", GroupReportConvertStatis.ClickBtnWxCost},
                { "留取微信量", GroupReportConvertStatis.CopyWx},
                { "留取微信成本", GroupReportConvertStatis.CopyWxCost},
                { "打开微信流量", GroupReportConvertStatis.OpenWx},
                { "打开微信成本", GroupReportConvertStatis.OpenWxCost},
                { "扫码加微信量", GroupReportConvertStatis.ScanWx},
                { "扫码加微信成本", GroupReportConvertStatis.ScanWxCost},
                { "点击提交表单按钮量", GroupReportConvertStatis.Submit},
                { "点击提交表单按钮成本", GroupReportConvertStatis.SubmitCost},
                { "通过链接直接访问网站客户电话量", GroupReportConvertStatis.Phone},
                { "通过链接直接访问网站客户电话成本", GroupReportConvertStatis.PhoneCost},
                { "本地下载", GroupReportConvertStatis.Download},
                { "本地下载成本", GroupReportConvertStatis.DownloadCost},
                { "注册", GroupReportConvertStatis.Register},
                { "注册成本", GroupReportConvertStatis.RegisterCost},
                { "登录", GroupReportConvertStatis.Login},
                { "登录成本", GroupReportConvertStatis.LoginCost},
                { "在线咨询会话", GroupReportConvertStatis.DialogueZx},
                { "在线咨询会话成本", GroupReportConvertStatis.DialogueZxCost},
                { "加购物车", GroupReportConvertStatis.Cart},
                { "加购物车成本", GroupReportConvertStatis.CartCost},
                { "提交订单", GroupReportConvertStatis.Order},
                { "提交订单成本", GroupReportConvertStatis.OrderCost},
                { "支付", GroupReportConvertStatis.Payment},
                { "支付成本", GroupReportConvertStatis.PaymentCost},
                { "表单提交量", GroupReportConvertStatis.Signup},
                { "表单提交成本", GroupReportConvertStatis.SignupCost},
                { "激活", GroupReportConvertStatis.Activity},
                { "激活成本", GroupReportConvertStatis.ActivityCost},
                { "其他付费", GroupReportConvertStatis.TConv1},
                { "其他付费成本", GroupReportConvertStatis.TConv1Cost},
                { "移动应用内转化", GroupReportConvertStatis.TConv2},
                { "移动应用内转化成本", GroupReportConvertStatis.TConv2Cost},
                { "离线转化", GroupReportConvertStatis.TConv3},
                { "离线转化成本", GroupReportConvertStatis.TConv3Cost},
                { "转化1成本", GroupReportConvertStatis.OcpcConversionsDetail19Cost},
                { "转化17成本", GroupReportConvertStatis.OcpcConversionsDetail17Cost},
                { "转化3成本", GroupReportConvertStatis.OcpcConversionsDetail3Cost},
                { "表单提交有效线索数(直达/百青藤)", GroupReportConvertStatis.OcpcConversionsDetail1 },
                { "表单提交_非加推广链接(api)", GroupReportConvertStatis.OcpcConversionsDetail19 },
                { "其他线索表单提交(有效线索、直达/百青藤)", GroupReportConvertStatis.OcpcConversionsDetail17 },
                { "表单提交_接口推送形式(api)", GroupReportConvertStatis.OcpcConversionsDetail18 },
                { "线索有效数-基木鱼", GroupReportConvertStatis.OcpcConversionsDetail43 },
                { "交互-主页点赞（直达/百青藤）", GroupReportConvertStatis.OcpcConversionsDetail51 },
                { "应用", GroupReportConvertStatis.OcpcConversionsDetail5 },
                { "应用下载(直达/百青藤)", GroupReportConvertStatis.OcpcConversionsDetail16 },
                { "下载", GroupReportConvertStatis.OcpcConversionsDetail3 },
                { "落地页", GroupReportConvertStatis.OcpcConversionsDetail2 },
                { "落地页-表单提交有效线索数(直达/百青藤)", GroupReportConvertStatis.OcpcConversionsDetail30 },
                { "创意", GroupReportConvertStatis.OcpcConversionsDetail35 },
                { "下载应用软件(直达/百青藤)", GroupReportConvertStatis.OcpcConversionsDetail32 },
                { "购物网站", GroupReportConvertStatis.OcpcConversionsDetail7 },
                { "有效购物(直达/百青藤)", GroupReportConvertStatis.OcpcConversionsDetail10 },
                { "自定义", GroupReportConvertStatis.OcpcConversionsDetail20 },
                { "视频", GroupReportConvertStatis.OcpcConversionsDetail6 },
                { "资讯内容互动(直达/百青藤)", GroupReportConvertStatis.OcpcConversionsDetail50 },
                { "广告", GroupReportConvertStatis.OcpcConversionsDetail41 },
                { "广告点击(直达/百青藤)", GroupReportConvertStatis.OcpcConversionsDetail42 },
                { "内容页", GroupReportConvertStatis.OcpcConversionsDetail8 },
                { "下载应用程序(直达/百青藤)", GroupReportConvertStatis.OcpcConversionsDetail31 },
                { "咨询", GroupReportConvertStatis.OcpcConversionsDetail33 },
                { "有效咨询(直达/百青藤)", GroupReportConvertStatis.OcpcConversionsDetail12 },
                { "问答", GroupReportConvertStatis.OcpcConversionsDetail34 },
                { "OCPD首页", GroupReportConvertStatis.OcpcConversionsDetail36 },
                { "问答-有效问答(直达/百青藤)", GroupReportConvertStatis.OcpcConversionsDetail40 },
                { "线索有效数-其他", GroupReportConvertStatis.OcpcConversionsDetail15 },
                { "其他", GroupReportConvertStatis.OcpcConversionsDetail9 },
                { "线索有效数-360", GroupReportConvertStatis.OcpcConversionsDetail14 },
                { "轻氧", GroupReportConvertStatis.OcpcConversionsDetail27 },
                { "基木鱼", GroupReportConvertStatis.OcpcLandingPageConversionsDetail99 },
                { "首页", GroupReportConvertStatis.OcpcConversionsDetail4 },
                { "应用下载(非加推广链接/api)", GroupReportConvertStatis.OcpcConversionsDetail25 },
                { "应用下载(接口推广形式/api)", GroupReportConvertStatis.OcpcConversionsDetail26 },
                { "下载(非加推广链接/api)", GroupReportConvertStatis.OcpcConversionsDetail52 },
                { "无效直接访问", GroupReportConvertStatis.OcpcConversionsDetail28 },
                { "交互-其他", GroupReportConvertStatis.OcpcConversionsDetail49 },
                { "移动应用", GroupReportConvertStatis.OcpcAppConversionsDetail99 },
                { "搜索指数", GroupReportConvertStatis.OcpcConversionsDetail57 },
                { "主页", GroupReportConvertStatis.OcpcConversionsDetail61 },
                { "线索有效数-百度精算", GroupReportConvertStatis.OcpcConversionsDetail67 },
                { "关注", GroupReportConvertStatis.OcpcConversionsDetail68 },
                { "线索有效率-已打电话数（直达/百青藤）", GroupReportConvertStatis.OcpcConversionsDetail78 },
                { "购物车", GroupReportConvertStatis.OcpcConversionsDetail46 },
            };
        }
    }
}
