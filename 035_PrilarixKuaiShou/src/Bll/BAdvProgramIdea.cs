/*
 * Maps Chinese display labels to database columns for ad ideas and their related account, group,
 * plan and report-statistic tables, and runs read queries over the idea table. Each query first
 * turns the account id into a database index through DBKeyHelper.GetDBIndex. It then builds a
 * statement on KuaiShouDb.AdvProgramIdea with the caller's columns, may add inner joins and one
 * filter, and executes it on that database. The two label dictionaries and the column array are
 * static, so every caller in the process shares them, and no member depends on an instance.
 */
namespace Prilarix.KuaiShou.Bll
{
    using Prilarix.Common;
    using Prilarix.Data.V3;
    using Prilarix.Data.V3.Kuaishou;
    using Prilarix.KuaiShou.Helper;
    using System.Runtime.CompilerServices;
    using System.Collections.Generic;
    using System.Data;
    using KuaiShouDb = Prilarix.Data.V3.KuaiShou;

    /// <summary>
    /// Every member a caller uses is static. A caller can look a label up in one of the
    /// dictionaries to get a SqlColumn and pass it, among others, as the params argument of the
    /// Select methods. Rows come back as a sequence of DataReaderItem.
    /// </summary>
    public class BAdvProgramIdea
    {
        /// <summary>
        /// Label-to-column map covering columns of seven tables: Account, AdvProgramIdea, Group,
        /// GroupList, Plan, PlanList and AdvProgramIdeaReportStatis. The collection initializer
        /// calls Add for each pair, so every label must be unique. A repeated key throws
        /// ArgumentException while the static fields initialize, which surfaces as
        /// TypeInitializationException and makes the whole class unusable. The readonly modifier
        /// only fixes the reference: entries can still be added or removed at runtime, and the
        /// change is seen by every caller. Of these tables, the queries in this class join only
        /// Group, GroupList and Plan onto AdvProgramIdea.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>
        {
            { "账户编号", KuaiShouDb.Account.AccountId },
            { "账户名称", KuaiShouDb.Account.AccountName },
            { "创意编号", KuaiShouDb.AdvProgramIdea.IdeaId } ,
            { "包名", KuaiShouDb.AdvProgramIdea.PackageName } ,
            { "封面图像标识", KuaiShouDb.AdvProgramIdea.CoverImageTokens } ,
            { "封面图像URL", KuaiShouDb.AdvProgramIdea.CoverImageUrls } ,
            { "文件列表", KuaiShouDb.AdvProgramIdea.PhotoList } ,
            { "状态", KuaiShouDb.AdvProgramIdea.Pause } ,
            { "状态（枚举）", KuaiShouDb.AdvProgramIdea.Status } ,
            { "组编号", KuaiShouDb.Group.GroupId },
            { "组名称", KuaiShouDb.GroupList.GroupName },
            { "计划编号", KuaiShouDb.Plan.PlanId },
            { "计划名称", KuaiShouDb.PlanList.PlanName },
            { "计划类型", KuaiShouDb.Plan.PlanType } ,
            { "托管项目标识", KuaiShouDb.Plan.HostingProjectId } ,
            { "消耗", KuaiShouDb.AdvProgramIdeaReportStatis.Cost } ,
            { "曝光量", KuaiShouDb.AdvProgramIdeaReportStatis.Display } ,
            { "点击量", KuaiShouDb.AdvProgramIdeaReportStatis.Click } ,
            { "老客开口率", KuaiShouDb.AdvProgramIdeaReportStatis.Aclick } ,
            { "转化数", KuaiShouDb.AdvProgramIdeaReportStatis.Conv } ,
            { "点击率", KuaiShouDb.AdvProgramIdeaReportStatis.CTR } ,
            { "对推荐流贡献的激活数", KuaiShouDb.AdvProgramIdeaReportStatis.Play3sRatio } ,
            { "对搜索贡献的激活数", KuaiShouDb.AdvProgramIdeaReportStatis.ConvRatio } ,
            { "千次曝光成本", KuaiShouDb.AdvProgramIdeaReportStatis.CPM } ,
            { "点击单价", KuaiShouDb.AdvProgramIdeaReportStatis.CPC } ,
            { "转化成本", KuaiShouDb.AdvProgramIdeaReportStatis.ConvCost } ,
            { "分享数", KuaiShouDb.AdvProgramIdeaReportStatis.Share } ,
            { "评论数", KuaiShouDb.AdvProgramIdeaReportStatis.Comment } ,
            { "点赞数", KuaiShouDb.AdvProgramIdeaReportStatis.Like } ,
            { "关注数", KuaiShouDb.AdvProgramIdeaReportStatis.Follow } ,
            { "取消关注数", KuaiShouDb.AdvProgramIdeaReportStatis.CancelFollow } ,
            { "举报数", KuaiShouDb.AdvProgramIdeaReportStatis.Report } ,
            { "拉黑数", KuaiShouDb.AdvProgramIdeaReportStatis.Block } ,
            { "不感兴趣", KuaiShouDb.AdvProgramIdeaReportStatis.Negative } ,
            { "表单提交", KuaiShouDb.AdvProgramIdeaReportStatis.Submit } ,
            { "开始下载（自动下载模式无）", KuaiShouDb.AdvProgramIdeaReportStatis.DownloadStarted } ,
            { "下载完成", KuaiShouDb.AdvProgramIdeaReportStatis.DownloadCompleted } ,
            { "APP激活", KuaiShouDb.AdvProgramIdeaReportStatis.Activation } ,
            { "注册回传", KuaiShouDb.AdvProgramIdeaReportStatis.EventPayFirstDay } ,
            { "付费吸收成本（元）", KuaiShouDb.AdvProgramIdeaReportStatis.EventPayPurchaseAmountFirstDay } ,
            { "付费吸收成本数量", KuaiShouDb.AdvProgramIdeaReportStatis.EventPayFirstDayRoi } ,
            { "付费吸收点击率", KuaiShouDb.AdvProgramIdeaReportStatis.EventPay } ,
            { "付费吸收转化率（转化/点击）", KuaiShouDb.AdvProgramIdeaReportStatis.EventPayPurchaseAmount } ,
            { "付费吸收千次展示成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventPayRoi } ,
            { "付费吸收展示成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventRegister } ,
            { "完件量", KuaiShouDb.AdvProgramIdeaReportStatis.EventRegisterCost } ,
            { "完件成本（消耗/完件数量）", KuaiShouDb.AdvProgramIdeaReportStatis.EventRegisterRatio } ,
            { "完件激活率(激活数/完件数量)", KuaiShouDb.AdvProgramIdeaReportStatis.EventJinJianApp } ,
            { "订单支付数（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventJinJianAppCost } ,
            { "支付订单金额（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventCreditGrantApp } ,
            { "订单支付成本（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventCreditGrantAppCost } ,
            { "订单提交成功数（表单）", KuaiShouDb.AdvProgramIdeaReportStatis.EventCreditGrantAppRatio } ,
            { "线索提交成本（表单）", KuaiShouDb.AdvProgramIdeaReportStatis.EventOrderPaid } ,
            { "有效线索成本（通过线索质量评估模型）", KuaiShouDb.AdvProgramIdeaReportStatis.EventOrderPaidPurchaseAmount } ,
            { "有效线索率（通过线索质量评估模型/提交线索）", KuaiShouDb.AdvProgramIdeaReportStatis.EventOrderPaidCost } ,
            { "次日留存数", KuaiShouDb.AdvProgramIdeaReportStatis.EventNextDayStay } ,
            { "次日留存成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventNextDayStayCost } ,
            { "次日留存率", KuaiShouDb.AdvProgramIdeaReportStatis.EventNextDayStayRatio } ,
            { "表单提交数（表单）", KuaiShouDb.AdvProgramIdeaReportStatis.FormCount } ,
            { "表单提交成本（表单）", KuaiShouDb.AdvProgramIdeaReportStatis.FormCost } ,
            { "表单提交率", KuaiShouDb.AdvProgramIdeaReportStatis.FormActionRatio } ,
            { "复登数", KuaiShouDb.AdvProgramIdeaReportStatis.EventJinJianLandingPage } ,
            { "复登成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventJinJianLandingPageCost } ,
            { "授信量", KuaiShouDb.AdvProgramIdeaReportStatis.EventCreditGrantLandingPage } ,
            { "授信成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventCreditGrantLandingPageCost } ,
            { "授信率（授信/激活）", KuaiShouDb.AdvProgramIdeaReportStatis.EventCreditGrantLandingPageRatio } ,
            { "复登率（复登/激活）", KuaiShouDb.AdvProgramIdeaReportStatis.EventValidClues } ,
            { "复登率（复登/点击）", KuaiShouDb.AdvProgramIdeaReportStatis.EventValidCluesCost } ,
            { "新增产品数", KuaiShouDb.AdvProgramIdeaReportStatis.AdProductCnt } ,
            { "新客支付回传", KuaiShouDb.AdvProgramIdeaReportStatis.EventGoodsView } ,
            { "直播间转粉量", KuaiShouDb.AdvProgramIdeaReportStatis.MerchantRecoFans } ,
            { "新客支付回传成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventGoodsViewCost } ,
            { "转粉成本", KuaiShouDb.AdvProgramIdeaReportStatis.MerchantRecoFansCost } ,
            { "新客激活成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserPayCost } ,
            { "新客激活转化率", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserPayRatio } ,
            { "行为数（按钮点击）", KuaiShouDb.AdvProgramIdeaReportStatis.EventButtonClick } ,
            { "行为数（按钮点击）成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventButtonClickCost } ,
            { "行为数（按钮点击）转化率（转化/点击）", KuaiShouDb.AdvProgramIdeaReportStatis.EventButtonClickRatio } ,
            { "累计3秒有效播放占比", KuaiShouDb.AdvProgramIdeaReportStatis.Play5sRatio } ,
            { "播放完成度占比", KuaiShouDb.AdvProgramIdeaReportStatis.PlayEndRatio } ,
            { "支付ROI", KuaiShouDb.AdvProgramIdeaReportStatis.EventOrderPaidRoi } ,
            { "新客锁件量（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserJinjianApp } ,
            { "新客锁件量消耗（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserJinjianAppCost } ,
            { "新客锁件量ROI（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserJinjianAppRoi } ,
            { "新客授信量（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserCreditGrantApp } ,
            { "新客授信量消耗（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserCreditGrantAppCost } ,
            { "新客授信量ROI（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserCreditGrantAppRoi } ,
            { "新客锁件量（落地页）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserJinjianPage } ,
            { "新客锁件量消耗（落地页）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserJinjianPageCost } ,
            { "新客锁件量ROI（落地页）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserJinjianPageRoi } ,
            { "新客授信量（落地页）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserCreditGrantPage } ,
            { "新客授信量消耗（落地页）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserCreditGrantPageCost } ,
            { "新客授信量ROI（落地页）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserCreditGrantPageRoi } ,
            { "微信关键行为数", KuaiShouDb.AdvProgramIdeaReportStatis.EventAddWechat } ,
            { "微信关键行为数成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventAddWechatCost } ,
            { "微信关键行为数转化率(转化/点击)", KuaiShouDb.AdvProgramIdeaReportStatis.EventAddWechatRatio } ,
        };

        /// <summary>
        /// Holds the same label-to-column pairs as DisplayColumn, minus four entries: the cover
        /// image token, cover image URL, file list and hosting project id labels. It is a separate
        /// dictionary instance, so editing one map never changes the other. The same unique-key
        /// rule applies, and a duplicate here also breaks static initialization of the class.
        /// </summary>
        public static readonly Dictionary<string, SqlColumn> AdvSearchColumn = new Dictionary<string, SqlColumn>
        {
            { "账户编号", KuaiShouDb.Account.AccountId },
            { "账户名称", KuaiShouDb.Account.AccountName },
            { "创意编号", KuaiShouDb.AdvProgramIdea.IdeaId } ,
            { "包名", KuaiShouDb.AdvProgramIdea.PackageName } ,
            { "状态", KuaiShouDb.AdvProgramIdea.Pause } ,
            { "状态（枚举）", KuaiShouDb.AdvProgramIdea.Status } ,
            { "组编号", KuaiShouDb.Group.GroupId },
            { "组名称", KuaiShouDb.GroupList.GroupName },
            { "计划编号", KuaiShouDb.Plan.PlanId },
            { "计划名称", KuaiShouDb.PlanList.PlanName },
            { "计划类型", KuaiShouDb.Plan.PlanType } ,
            { "消耗", KuaiShouDb.AdvProgramIdeaReportStatis.Cost } ,
            { "曝光量", KuaiShouDb.AdvProgramIdeaReportStatis.Display } ,
            { "点击量", KuaiShouDb.AdvProgramIdeaReportStatis.Click } ,
            { "老客开口率", KuaiShouDb.AdvProgramIdeaReportStatis.Aclick } ,
            { "转化数", KuaiShouDb.AdvProgramIdeaReportStatis.Conv } ,
            { "点击率", KuaiShouDb.AdvProgramIdeaReportStatis.CTR } ,
            { "对推荐流贡献的激活数", KuaiShouDb.AdvProgramIdeaReportStatis.Play3sRatio } ,
            { "对搜索贡献的激活数", KuaiShouDb.AdvProgramIdeaReportStatis.ConvRatio } ,
            { "千次曝光成本", KuaiShouDb.AdvProgramIdeaReportStatis.CPM } ,
            { "点击单价", KuaiShouDb.AdvProgramIdeaReportStatis.CPC } ,
            { "转化成本", KuaiShouDb.AdvProgramIdeaReportStatis.ConvCost } ,
            { "分享数", KuaiShouDb.AdvProgramIdeaReportStatis.Share } ,
            { "评论数", KuaiShouDb.AdvProgramIdeaReportStatis.Comment } ,
            { "点赞数", KuaiShouDb.AdvProgramIdeaReportStatis.Like } ,
            { "关注数", KuaiShouDb.AdvProgramIdeaReportStatis.Follow } ,
            { "取消关注数", KuaiShouDb.AdvProgramIdeaReportStatis.CancelFollow } ,
            { "举报数", KuaiShouDb.AdvProgramIdeaReportStatis.Report } ,
            { "拉黑数", KuaiShouDb.AdvProgramIdeaReportStatis.Block } ,
            { "不感兴趣", KuaiShouDb.AdvProgramIdeaReportStatis.Negative } ,
            { "表单提交", KuaiShouDb.AdvProgramIdeaReportStatis.Submit } ,
            { "开始下载（自动下载模式无）", KuaiShouDb.AdvProgramIdeaReportStatis.DownloadStarted } ,
            { "下载完成", KuaiShouDb.AdvProgramIdeaReportStatis.DownloadCompleted } ,
            { "APP激活", KuaiShouDb.AdvProgramIdeaReportStatis.Activation } ,
            { "注册回传", KuaiShouDb.AdvProgramIdeaReportStatis.EventPayFirstDay } ,
            { "付费吸收成本（元）", KuaiShouDb.AdvProgramIdeaReportStatis.EventPayPurchaseAmountFirstDay } ,
            { "付费吸收成本数量", KuaiShouDb.AdvProgramIdeaReportStatis.EventPayFirstDayRoi } ,
            { "付费吸收点击率", KuaiShouDb.AdvProgramIdeaReportStatis.EventPay } ,
            { "付费吸收转化率（转化/点击）", KuaiShouDb.AdvProgramIdeaReportStatis.EventPayPurchaseAmount } ,
            { "付费吸收千次展示成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventPayRoi } ,
            { "付费吸收展示成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventRegister } ,
            { "完件量", KuaiShouDb.AdvProgramIdeaReportStatis.EventRegisterCost } ,
            { "完件成本（消耗/完件数量）", KuaiShouDb.AdvProgramIdeaReportStatis.EventRegisterRatio } ,
            { "完件激活率(激活数/完件数量)", KuaiShouDb.AdvProgramIdeaReportStatis.EventJinJianApp } ,
            { "订单支付数（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventJinJianAppCost } ,
            { "支付订单金额（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventCreditGrantApp } ,
            { "订单支付成本（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventCreditGrantAppCost } ,
            { "订单提交成功数（表单）", KuaiShouDb.AdvProgramIdeaReportStatis.EventCreditGrantAppRatio } ,
            { "线索提交成本（表单）", KuaiShouDb.AdvProgramIdeaReportStatis.EventOrderPaid } ,
            { "有效线索成本（通过线索质量评估模型）", KuaiShouDb.AdvProgramIdeaReportStatis.EventOrderPaidPurchaseAmount } ,
            { "有效线索率（通过线索质量评估模型/提交线索）", KuaiShouDb.AdvProgramIdeaReportStatis.EventOrderPaidCost } ,
            { "次日留存数", KuaiShouDb.AdvProgramIdeaReportStatis.EventNextDayStay } ,
            { "次日留存成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventNextDayStayCost } ,
            { "次日留存率", KuaiShouDb.AdvProgramIdeaReportStatis.EventNextDayStayRatio } ,
            { "表单提交数（表单）", KuaiShouDb.AdvProgramIdeaReportStatis.FormCount } ,
            { "表单提交成本（表单）", KuaiShouDb.AdvProgramIdeaReportStatis.FormCost } ,
            { "表单提交率", KuaiShouDb.AdvProgramIdeaReportStatis.FormActionRatio } ,
            { "复登数", KuaiShouDb.AdvProgramIdeaReportStatis.EventJinJianLandingPage } ,
            { "复登成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventJinJianLandingPageCost } ,
            { "授信量", KuaiShouDb.AdvProgramIdeaReportStatis.EventCreditGrantLandingPage } ,
            { "授信成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventCreditGrantLandingPageCost } ,
            { "授信率（授信/激活）", KuaiShouDb.AdvProgramIdeaReportStatis.EventCreditGrantLandingPageRatio } ,
            { "复登率（复登/激活）", KuaiShouDb.AdvProgramIdeaReportStatis.EventValidClues } ,
            { "复登率（复登/点击）", KuaiShouDb.AdvProgramIdeaReportStatis.EventValidCluesCost } ,
            { "新增产品数", KuaiShouDb.AdvProgramIdeaReportStatis.AdProductCnt } ,
            { "新客支付回传", KuaiShouDb.AdvProgramIdeaReportStatis.EventGoodsView } ,
            { "直播间转粉量", KuaiShouDb.AdvProgramIdeaReportStatis.MerchantRecoFans } ,
            { "新客支付回传成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventGoodsViewCost } ,
            { "转粉成本", KuaiShouDb.AdvProgramIdeaReportStatis.MerchantRecoFansCost } ,
            { "新客激活成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserPayCost } ,
            { "新客激活转化率", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserPayRatio } ,
            { "行为数（按钮点击）", KuaiShouDb.AdvProgramIdeaReportStatis.EventButtonClick } ,
            { "行为数（按钮点击）成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventButtonClickCost } ,
            { "行为数（按钮点击）转化率（转化/点击）", KuaiShouDb.AdvProgramIdeaReportStatis.EventButtonClickRatio } ,
            { "累计3秒有效播放占比", KuaiShouDb.AdvProgramIdeaReportStatis.Play5sRatio } ,
            { "播放完成度占比", KuaiShouDb.AdvProgramIdeaReportStatis.PlayEndRatio } ,
            { "支付ROI", KuaiShouDb.AdvProgramIdeaReportStatis.EventOrderPaidRoi } ,
            { "新客锁件量（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserJinjianApp } ,
            { "新客锁件量消耗（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserJinjianAppCost } ,
            { "新客锁件量ROI（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserJinjianAppRoi } ,
            { "新客授信量（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserCreditGrantApp } ,
            { "新客授信量消耗（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserCreditGrantAppCost } ,
            { "新客授信量ROI（微信小程序）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserCreditGrantAppRoi } ,
            { "新客锁件量（落地页）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserJinjianPage } ,
            { "新客锁件量消耗（落地页）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserJinjianPageCost } ,
            { "新客锁件量ROI（落地页）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserJinjianPageRoi } ,
            { "新客授信量（落地页）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserCreditGrantPage } ,
            { "新客授信量消耗（落地页）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserCreditGrantPageCost } ,
            { "新客授信量ROI（落地页）", KuaiShouDb.AdvProgramIdeaReportStatis.EventNewUserCreditGrantPageRoi } ,
            { "微信关键行为数", KuaiShouDb.AdvProgramIdeaReportStatis.EventAddWechat } ,
            { "微信关键行为数成本", KuaiShouDb.AdvProgramIdeaReportStatis.EventAddWechatCost } ,
            { "微信关键行为数转化率(转化/点击)", KuaiShouDb.AdvProgramIdeaReportStatis.EventAddWechatRatio } ,
        };

        /// <summary>
        /// Reads the given columns from AdvProgramIdea with no join and no filter. The result
        /// therefore holds every idea row in the database chosen for the account. Only columns of
        /// AdvProgramIdea have their table present in this statement.
        /// </summary>
        public static IEnumerable<DataReaderItem> Select(long accId, params SqlColumn[] columns)
        {
            // The account id only selects which database index the query runs on. It is not part
            // of any condition, so rows belonging to any other account stored in that same
            // database are returned as well.
            var db = DBKeyHelper.GetDBIndex(accId);
            var sql = KuaiShouDb.AdvProgramIdea
                .Select(columns)
                .ExecuteDataReader(db);
            // The reader produced by ExecuteDataReader is turned into the enumerable handed back
            // to the caller.
            return sql.Read();
        }

        /// <summary>
        /// Returns rows for one idea, with Group, GroupList and Plan joined so that columns from
        /// those tables can be requested alongside idea columns. The joins are inner joins, which
        /// drop unmatched rows. Example: an idea with GroupId 7 whose GroupList row has PlanId 3
        /// yields a row only if Group, GroupList and Plan all have matching rows. If Plan 3 is
        /// absent, the result is empty even though the idea exists. If GroupList holds two rows
        /// with GroupId 7, the idea appears twice.
        /// </summary>
        public static IEnumerable<DataReaderItem> Select(long accId, long ideaId, params SqlColumn[] columns)
        {
            var db = DBKeyHelper.GetDBIndex(accId);
            var sql = KuaiShouDb.AdvProgramIdea.Select(columns);
            // Group and GroupList are both joined on the idea's GroupId. Plan is reached only
            // through GroupList.PlanId, so the GroupList join has to come before the Plan join for
            // that column to be available.
            sql.InnerJoin(KuaiShouDb.Group, new ColumnPair(KuaiShouDb.AdvProgramIdea.GroupId, KuaiShouDb.Group.GroupId));
            sql.InnerJoin(KuaiShouDb.GroupList, new ColumnPair(KuaiShouDb.AdvProgramIdea.GroupId, KuaiShouDb.GroupList.GroupId));
            sql.InnerJoin(KuaiShouDb.Plan, new ColumnPair(KuaiShouDb.GroupList.PlanId, KuaiShouDb.Plan.PlanId));
            // The overloaded == on the column builds a filter condition with ideaId as its value
            // rather than comparing two values, and that condition becomes the statement's where
            // clause.
            sql.WhereBuilder = KuaiShouDb.AdvProgramIdea.IdeaId == ideaId;
            return sql.ExecuteDataReader(db).Read();
        }

        /// <summary>
        /// Same joins and column rules as the single-idea overload, but filtered on the idea's
        /// GroupId, so it returns every idea of one group. Because the joins are inner joins, ideas
        /// whose group or plan rows are missing are left out. Duplicated GroupList rows for the
        /// group multiply each idea.
        /// </summary>
        public static IEnumerable<DataReaderItem> SelectByGroup(long accId, long groupId, params SqlColumn[] columns)
        {
            var db = DBKeyHelper.GetDBIndex(accId);
            var sql = KuaiShouDb.AdvProgramIdea.Select(columns);
            sql.InnerJoin(KuaiShouDb.Group, new ColumnPair(KuaiShouDb.AdvProgramIdea.GroupId, KuaiShouDb.Group.GroupId));
            sql.InnerJoin(KuaiShouDb.GroupList, new ColumnPair(KuaiShouDb.AdvProgramIdea.GroupId, KuaiShouDb.GroupList.GroupId));
            sql.InnerJoin(KuaiShouDb.Plan, new ColumnPair(KuaiShouDb.GroupList.PlanId, KuaiShouDb.Plan.PlanId));
            // Filters on AdvProgramIdea.GroupId, not Group.GroupId; with the inner join on equal
            // ids, the two give the same matches.
            sql.WhereBuilder = KuaiShouDb.AdvProgramIdea.GroupId == groupId;
            return sql.ExecuteDataReader(db).Read();
        }

        //获取创意数量
        public static int SelectCount(long accId, long groupId)
        {
            // Stays 0 when the scalar comes back null, so callers always get a number and never an
            // exception from a missing value.
            int count = 0;

            // The account id again only chooses the database; the count is limited by group alone.
            var db = DBKeyHelper.GetDBIndex(accId);
            // No joins are added here, unlike SelectByGroup. The count includes ideas whose group,
            // group list or plan rows are missing, so it can be larger than the number of rows
            // SelectByGroup returns for the same ids.
            var sql = KuaiShouDb.AdvProgramIdea
                .SelectCount();
            sql.WhereBuilder = KuaiShouDb.AdvProgramIdea.GroupId == groupId;
            // ExecuteScalar returns the first value of the count statement as an object. Its type
            // depends on the database provider, which is why it is converted instead of cast.
            var obj = sql.ExecuteScalar(db);
            // A null result leaves the count at 0. Example: for a group with no ideas, the count
            // statement normally yields 0, which converts to 0. If no value is returned at all,
            // this branch is skipped and 0 is still returned.
            if (obj != null)
            {
                // MyConvert.ToInt receives 0 as its fallback argument, so a value it cannot read
                // as an int falls back to 0 rather than being passed on.
                count = MyConvert.ToInt(obj, 0);
            }

            return count;
        }

        /// <summary>
        /// Public empty constructor marked NoInlining. Instances carry no state, because every
        /// field and method of the class is static.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BAdvProgramIdea() { }


        /// <summary>
        /// Static backing field for SelectedColumn. It holds Column items, not SqlColumn like the
        /// dictionaries. It starts as null and stays null until a caller assigns the property, and
        /// one value is shared by every caller in the process.
        /// </summary>
        private static Column[] selectedColumn;


        /// <summary>
        /// Plain get and set over the shared field with no copying or checks. The getter hands out
        /// the same array that was stored, so a caller that changes its elements changes what every
        /// other caller sees. A later set replaces the array for everyone.
        /// </summary>
        public static Column[] SelectedColumn
        {
            get { return selectedColumn; }


            set { selectedColumn = value; }
        }

    }

}
