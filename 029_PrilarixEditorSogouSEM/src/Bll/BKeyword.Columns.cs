/*
 * Static column sets for keyword editing: each list names the database columns one keyword
 * operation reads or writes, whether full edit, import and export, tag update, general update,
 * destination URL change, query, result write-back, copy, task price or template fill.
 * ImportColumn holds the same columns as mAllColumn except KeyWordCount, and TagUpdateColumn is
 * TaskPriceColumn plus the two destination URL columns. QueryColumn reads from Keyword and
 * KeywordList, while most other sets draw on KeywordEditor. All of these are static, so every
 * caller shares the same instances; readonly only blocks reassignment, and anyone can still change
 * the list contents. The string properties and the dictionaries are filled from Xb.Z when the
 * class is first initialized.
 */
using Prilarix.Data;
using Prilarix.Data.V3;
using static Prilarix.Data.V3.Sem;
using System.Collections.Generic;

namespace Prilarix.Editor.SogouSEM.Bll
{
    public partial class BKeyword
    {
        /// <summary>
        /// 所有列
        /// </summary>
        public static List<SqlColumn> mAllColumn = new List<SqlColumn>()
        {
            KeywordEditor.Keyword,
            KeywordEditor.KeywordId,
            KeywordEditor.KeyWordCount,
            KeywordEditor.Price,
            KeywordEditor.PriceType,
            KeywordEditor.MobileDestinationUrl,
            KeywordEditor.MatchType,
            KeywordEditor.Status,
            KeywordEditor.Pause,
            KeywordEditor.RepeatTag,
            KeywordEditor.LocalStatus,
            KeywordEditor.Repeat,

            KeywordEditor.MiniProgramUrl,
            KeywordEditor.PcDestinationUrl,
            KeywordEditor.LeftPriceGuide,
            KeywordEditor.MPriceGuide,
            KeywordEditor.MatchType,

            KeywordEditor.PriceType,
            KeywordEditor.Tag,

            KeywordEditor.Tabs,
            KeywordEditor.PcQuality,
            KeywordEditor.MobileQuality,
        };

        /// <summary>
        /// 需要导入导出的列
        /// </summary>
        public static List<SqlColumn> ImportColumn = new List<SqlColumn>()
        {
            KeywordEditor.Keyword,
            KeywordEditor.KeywordId,
            KeywordEditor.Price,
            KeywordEditor.PriceType,
            KeywordEditor.MobileDestinationUrl,
            KeywordEditor.MatchType,
            KeywordEditor.Status,
            KeywordEditor.Pause,
            KeywordEditor.RepeatTag,
            KeywordEditor.LocalStatus,
            KeywordEditor.Repeat,

            KeywordEditor.MiniProgramUrl,
            KeywordEditor.PcDestinationUrl,
            KeywordEditor.LeftPriceGuide,
            KeywordEditor.MPriceGuide,
            KeywordEditor.PriceType,
            KeywordEditor.Tag,

            KeywordEditor.Tabs,
            KeywordEditor.PcQuality,
            KeywordEditor.MobileQuality,
        };

        /// <summary>
        /// 获取修改关键词打标的列
        /// </summary>
        readonly static List<SqlColumn> TagUpdateColumn = new List<SqlColumn>
        {
            KeywordEditor.Tag,
            KeywordEditor.KeywordId,
            //搜狗文件账户插入
            KeywordList.PlanId,
            KeywordList.GroupId,
            //替换状态 1或null 不修改 2为 修改待首次上传(New)
            KeywordEditor.LocalStatus,
            //小鹿标签 1为未处理 2锁定（冻结） 3已处理
            KeywordEditor.RepeatTag,
            KeywordEditor.Keyword,
            KeywordEditor.PcDestinationUrl,
            KeywordEditor.MobileDestinationUrl
        };

        /// <summary>
        /// 更新的列
        /// </summary>
        readonly static List<SqlColumn> UpdateColumn = new List<SqlColumn>
        {
            KeywordEditor.Keyword,
            KeywordEditor.KeywordId,
            KeywordEditor.Price,
            KeywordEditor.MobileDestinationUrl,
            KeywordEditor.MatchType,
            KeywordEditor.Status,
            KeywordEditor.Pause,
            KeywordEditor.RepeatTag,
            KeywordEditor.LocalStatus,
            KeywordEditor.Repeat,

            KeywordEditor.MiniProgramUrl,
            KeywordEditor.PcDestinationUrl,
            KeywordEditor.LeftPriceGuide,
            KeywordEditor.MPriceGuide,
            KeywordEditor.MatchType,

            KeywordList.GroupId,
            KeywordList.PlanId,
            KeywordEditor.Tag,
        };

        /// <summary>
        /// 需要修改出价的关键词 更新目标页
        /// </summary>
        readonly static List<SqlColumn> DestinationUrlColumn = new List<SqlColumn>
        {
            KeywordEditor.PcDestinationUrl,
            KeywordEditor.MobileDestinationUrl
        };

        /// <summary>
        /// 查询
        /// </summary>
        readonly static List<SqlColumn> QueryColumn = new List<SqlColumn>
        {
            //关键词
            KeywordList.Keyword,
            //出价类型
            Keyword.PriceType,
            //关键词字数
            Keyword.KeyWordCount,
            //出价
            Keyword.Price,
            //无线端URL
            Keyword.MobileDestinationUrl,
            //匹配方式
            Keyword.MatchType,
            //暂停状态
            Keyword.Pause,
            //重复
            Keyword.Repeat,
            //修改时间
            Keyword.UpdateTime,
            //状态
            Keyword.Status,
            //PC端URL
            Keyword.PcDestinationUrl,
            //小程序终点
            Keyword.MiniProgramUrl,
            //打标
            Keyword.Tabs,
            //计划ID
            KeywordList.PlanId,
        };

        /// <summary>
        /// 返回结果后更新关键词信息
        /// </summary>
        readonly static List<SqlColumn> ResultUpdateColumn = new List<SqlColumn>
        {
            KeywordList.GroupId,
            KeywordList.PlanId,
        };

        /// <summary>
        /// 需要拷贝的列
        /// </summary>
        public readonly static List<SqlColumn> mCopyColumn = new List<SqlColumn>()
        {
            GroupList.GroupId,
            GroupEditor.GroupName,

            KeywordList.KeywordId,
            KeywordEditor.Keyword,
            KeywordEditor.Pause,
            KeywordEditor.Price,
            KeywordEditor.PcDestinationUrl,
            KeywordEditor.MobileDestinationUrl,
            KeywordEditor.MatchType,

            KeywordEditor.MiniProgramUrl,
            KeywordEditor.PcDestinationUrl,
            KeywordEditor.LeftPriceGuide,
            KeywordEditor.MPriceGuide,
            KeywordEditor.MatchType,

            KeywordEditor.PriceType,

            KeywordEditor.Tabs,
        };

        /// <summary>
        /// 获取搜狗关键词任务出价
        /// </summary>
        readonly static List<SqlColumn> TaskPriceColumn = new List<SqlColumn>
        {
            KeywordEditor.Tag,
            KeywordEditor.KeywordId,
            //搜狗文件账户插入
            KeywordList.PlanId,
            KeywordList.GroupId,
            //替换状态 1或null 不修改 2为 修改待首次上传(New)
            KeywordEditor.LocalStatus,
            //小鹿标签 1为未处理 2锁定（冻结） 3已处理
            KeywordEditor.RepeatTag,
            KeywordEditor.Keyword,
        };

        /// <summary>
        /// 模板赋值列
        /// </summary>
        readonly static List<Column> TemplateColumn = new List<Column>
        {
            KeywordEditor.Keyword,
            KeywordEditor.PcDestinationUrl,
            KeywordEditor.MobileDestinationUrl,
            KeywordEditor.Price,
        };

        /// <summary>
        /// 自定义显示列添加
        /// </summary>
        public static string CustomColumnAddButton { get; } = Xb.Z(96324);
        /// <summary>
        /// 自定义显示列还原
        /// </summary>
        public static string CustomColumnResetButton { get; } = Xb.Z(96056);

        /// <summary>
        /// 自定义模板文件
        /// </summary>
        public static string CustomTemplateFileButton { get; } = Xb.Z(96086);
        /// <summary>
        /// 自定义列
        /// </summary>
        public static string CustomColumnButton { get; } = Xb.Z(96166);

        /// <summary>
        /// 平滑出价
        /// </summary>
        public static string SmoothPriceButton { get; } = Xb.Z(96350);
        /// <summary>
        /// 同步出价
        /// </summary>
        public static string SyncPriceButton { get; } = Xb.Z(96376);
        /// <summary>
        /// 修改目标页
        /// </summary>
        public static string ModifyDestinationUrlButton { get; } = Xb.Z(96406);
        /// <summary>
        /// 导出修改关键词模板
        /// </summary>
        public static string ExportKeywordTemplateButton { get; } = Xb.Z(96430);
        /// <summary>
        /// 导入修改关键词模板
        /// </summary>
        public static string ImportKeywordTemplateButton { get; } = Xb.Z(96462);
        /// <summary>
        /// 全部更新
        /// </summary>
        public static string UpdateAllButton { get; } = Xb.Z(96488);

        /// <summary>
        /// 查询的自定义列  不通用搜索词中的字段是definedKeywordReport 下面的一级节点
        /// </summary>
        public static Dictionary<string, Column> DisplaySelfColumn = new Dictionary<string, Column>();

        /// <summary>
        /// Maps each key string to a column, covering account, plan and group identity, keyword
        /// fields, and the conversion report figures from KeywordReportConvertStatis. Keys must be
        /// unique: in a collection initializer, a repeated key makes Add throw, and that fails the
        /// whole type's static initialization. PlanEditor.Status, GroupEditor.Status and
        /// KeywordEditor.KeyWordCount go through As with the same argument as their own key. This
        /// keeps them apart from KeywordEditor.Status and the plain columns. The dictionary is
        /// public and mutable, so adding or removing an entry changes it for every user.
        /// </summary>
        public static Dictionary<string, SqlColumn> DisplayColumn = new Dictionary<string, SqlColumn>()
        {
            {Xb.Z(55980) , KeywordEditor.RepeatTag },
            { Xb.Z(28360), KeywordEditor.LocalStatus},

            { Xb.Z(56002), KeywordEditor.Tag },
            { Xb.Z(28602), Account.PlatId },
            { Xb.Z(56012), Account.AccountId},
            { Xb.Z(56034), Account.AccountName },
            { Xb.Z(56060), PlanList.PlanId },
            { Xb.Z(3576), PlanEditor.PlanName},
            { Xb.Z(56076), GroupList.GroupId },
            { Xb.Z(2484), GroupEditor.GroupName},
            { Xb.Z(3540), KeywordEditor.Pause },
            { Xb.Z(28618), KeywordEditor.Status},
            { Xb.Z(56148), PlanEditor.Status.As(Xb.Z(56148)) },
            { Xb.Z(56172), GroupEditor.Status.As(Xb.Z(56172)) },

            {Xb.Z(57940), KeywordEditor.FailedReason},
            { Xb.Z(96514), KeywordList.KeywordId },
            { Xb.Z(3282), KeywordEditor.Keyword },
            { Xb.Z(96536), KeywordEditor.KeyWordCount.As(Xb.Z(96536)) },
            { Xb.Z(3422), KeywordEditor.MatchType },
            { Xb.Z(3300), KeywordEditor.Price },
            { Xb.Z(28860), KeywordEditor.PriceType },
            { Xb.Z(3378), KeywordEditor.MobileDestinationUrl },
            { Xb.Z(96566), KeywordEditor.PcQuality },
            { Xb.Z(96588), KeywordEditor.MobileQuality },

            { Xb.Z(96618), KeywordEditor.LeftPriceGuide},
            { Xb.Z(96650), KeywordEditor.MPriceGuide },

            { Xb.Z(95552), KeywordEditor.MiniProgramUrl },
            { Xb.Z(3342), KeywordEditor.PcDestinationUrl },
            { Xb.Z(2576), GroupEditor.MaxPrice },

            { Xb.Z(55898), KeywordEditor.Tabs },
            { Xb.Z(84496), KeywordReportConvertStatis.Display },
            { Xb.Z(84514), KeywordReportConvertStatis.Click },
            { Xb.Z(84528), KeywordReportConvertStatis.Cost},
            { Xb.Z(84540), KeywordReportConvertStatis.CTR},
            { Xb.Z(84550), KeywordReportConvertStatis.CPC},
            { Xb.Z(84560), KeywordReportConvertStatis.Conv},
            { Xb.Z(84572), KeywordReportConvertStatis.ConvCost},

            { Xb.Z(84592), KeywordReportConvertStatis.Dialogue},
            { Xb.Z(84612), KeywordReportConvertStatis.DialogueCost},
            { Xb.Z(84708), KeywordReportConvertStatis.Guest},
            { Xb.Z(84722), KeywordReportConvertStatis.GuestCost},
            { Xb.Z(84800), KeywordReportConvertStatis.Fleave},
            { Xb.Z(84816), KeywordReportConvertStatis.FleaveCost},
            { Xb.Z(84896), KeywordReportConvertStatis.ITR},
            { Xb.Z(84906), KeywordReportConvertStatis.WSR},
            { Xb.Z(84916), KeywordReportConvertStatis.CAR},
            { Xb.Z(84926), KeywordReportConvertStatis.DeepConv},
            { Xb.Z(84946), KeywordReportConvertStatis.DeepConvCost},
            { Xb.Z(84974), KeywordReportConvertStatis.InvalidConv},
            { Xb.Z(85000), KeywordReportConvertStatis.KfConv1},
            { Xb.Z(85018), KeywordReportConvertStatis.KfConv2},
            { Xb.Z(85036), KeywordReportConvertStatis.KfConv3},
            { Xb.Z(85054), KeywordReportConvertStatis.KfConv4},
            { Xb.Z(85072), KeywordReportConvertStatis.KfConv5},
            { Xb.Z(85090), KeywordReportConvertStatis.KfConv6},
            { Xb.Z(85108), KeywordReportConvertStatis.KfConv1Cost},
            { Xb.Z(85134), KeywordReportConvertStatis.KfConv2Cost},
            { Xb.Z(85160), KeywordReportConvertStatis.KfConv3Cost},
            { Xb.Z(85186), KeywordReportConvertStatis.KfConv4Cost},
            { Xb.Z(85212), KeywordReportConvertStatis.KfConv5Cost},
            { Xb.Z(85238), KeywordReportConvertStatis.KfConv6Cost},
            { Xb.Z(85264), KeywordReportConvertStatis.ClickWx},
            { Xb.Z(85282), KeywordReportConvertStatis.ClickWxCost},
            { Xb.Z(85308), KeywordReportConvertStatis.ClickBtnWx},
            { Xb.Z(85332), KeywordReportConvertStatis.ClickBtnWxCost},
            { Xb.Z(85364), KeywordReportConvertStatis.CopyWx},
            { Xb.Z(85380), KeywordReportConvertStatis.CopyWxCost},
            { Xb.Z(85404), KeywordReportConvertStatis.OpenWx},
            { Xb.Z(85420), KeywordReportConvertStatis.OpenWxCost},
            { Xb.Z(85444), KeywordReportConvertStatis.ScanWx},
            { Xb.Z(85460), KeywordReportConvertStatis.ScanWxCost},
            { Xb.Z(85484), KeywordReportConvertStatis.Submit},
            { Xb.Z(85500), KeywordReportConvertStatis.SubmitCost},
            { Xb.Z(85524), KeywordReportConvertStatis.Phone},
            { Xb.Z(85538), KeywordReportConvertStatis.PhoneCost},
            { Xb.Z(85560), KeywordReportConvertStatis.Download},
            { Xb.Z(85580), KeywordReportConvertStatis.DownloadCost},
            { Xb.Z(85608), KeywordReportConvertStatis.Register},
            { Xb.Z(85628), KeywordReportConvertStatis.RegisterCost},
            { Xb.Z(85656), KeywordReportConvertStatis.Login},
            { Xb.Z(85670), KeywordReportConvertStatis.LoginCost},
            { Xb.Z(85692), KeywordReportConvertStatis.DialogueZx},
            { Xb.Z(85716), KeywordReportConvertStatis.DialogueZxCost},
            { Xb.Z(85748), KeywordReportConvertStatis.Cart},
            { Xb.Z(85760), KeywordReportConvertStatis.CartCost},
            { Xb.Z(85780), KeywordReportConvertStatis.Order},
            { Xb.Z(85796), KeywordReportConvertStatis.OrderCost},
            { Xb.Z(85818), KeywordReportConvertStatis.Payment},
            { Xb.Z(85836), KeywordReportConvertStatis.PaymentCost},
            { Xb.Z(85862), KeywordReportConvertStatis.Signup},
            { Xb.Z(85878), KeywordReportConvertStatis.SignupCost},
            { Xb.Z(85902), KeywordReportConvertStatis.Activity},
            { Xb.Z(85922), KeywordReportConvertStatis.ActivityCost},
            { Xb.Z(85950), KeywordReportConvertStatis.TConv1},
            { Xb.Z(85966), KeywordReportConvertStatis.TConv1Cost},
            { Xb.Z(85990), KeywordReportConvertStatis.TConv2},
            { Xb.Z(86006), KeywordReportConvertStatis.TConv2Cost},
            { Xb.Z(86030), KeywordReportConvertStatis.TConv3},
            { Xb.Z(86046), KeywordReportConvertStatis.TConv3Cost},

            { Xb.Z(86168), KeywordReportConvertStatis.OcpcConversionsDetail19Cost },
            { Xb.Z(86226), KeywordReportConvertStatis.OcpcConversionsDetail17Cost },
            { Xb.Z(86284), KeywordReportConvertStatis.OcpcConversionsDetail3Cost },

            { Xb.Z(86070), KeywordReportConvertStatis.OcpcConversionsDetail1 },
            { Xb.Z(86118), KeywordReportConvertStatis.OcpcConversionsDetail19 },
            { Xb.Z(86340), KeywordReportConvertStatis.OcpcConversionsDetail17 },
            { Xb.Z(86390), KeywordReportConvertStatis.OcpcConversionsDetail18 },
            { Xb.Z(86440), KeywordReportConvertStatis.OcpcConversionsDetail43 },
            { Xb.Z(86490), KeywordReportConvertStatis.OcpcConversionsDetail51 },
            { Xb.Z(86540), KeywordReportConvertStatis.OcpcConversionsDetail5 },
            { Xb.Z(86588), KeywordReportConvertStatis.OcpcConversionsDetail16 },
            { Xb.Z(86638), KeywordReportConvertStatis.OcpcConversionsDetail3 },
            { Xb.Z(86686), KeywordReportConvertStatis.OcpcConversionsDetail2 },
            { Xb.Z(86734), KeywordReportConvertStatis.OcpcConversionsDetail30 },
            { Xb.Z(86784), KeywordReportConvertStatis.OcpcConversionsDetail35 },
            { Xb.Z(86834), KeywordReportConvertStatis.OcpcConversionsDetail32 },
            { Xb.Z(86884), KeywordReportConvertStatis.OcpcConversionsDetail7 },
            { Xb.Z(86932), KeywordReportConvertStatis.OcpcConversionsDetail10 },
            { Xb.Z(86982), KeywordReportConvertStatis.OcpcConversionsDetail20 },
            { Xb.Z(87032), KeywordReportConvertStatis.OcpcConversionsDetail6 },
            { Xb.Z(87080), KeywordReportConvertStatis.OcpcConversionsDetail50 },
            { Xb.Z(87130), KeywordReportConvertStatis.OcpcConversionsDetail41 },
            { Xb.Z(87180), KeywordReportConvertStatis.OcpcConversionsDetail42 },
            { Xb.Z(87230), KeywordReportConvertStatis.OcpcConversionsDetail8 },
            { Xb.Z(87278), KeywordReportConvertStatis.OcpcConversionsDetail31 },
            { Xb.Z(87328), KeywordReportConvertStatis.OcpcConversionsDetail33 },
            { Xb.Z(87378), KeywordReportConvertStatis.OcpcConversionsDetail12 },
            { Xb.Z(87428), KeywordReportConvertStatis.OcpcConversionsDetail34 },
            { Xb.Z(87478), KeywordReportConvertStatis.OcpcConversionsDetail36 },
            { Xb.Z(87528), KeywordReportConvertStatis.OcpcConversionsDetail40 },
            { Xb.Z(87578), KeywordReportConvertStatis.OcpcConversionsDetail15 },
            { Xb.Z(87628), KeywordReportConvertStatis.OcpcConversionsDetail9 },
            { Xb.Z(87676), KeywordReportConvertStatis.OcpcConversionsDetail14 },
            { Xb.Z(87726), KeywordReportConvertStatis.OcpcConversionsDetail27 },
            { Xb.Z(87776), KeywordReportConvertStatis.OcpcLandingPageConversionsDetail99 },
            { Xb.Z(87848), KeywordReportConvertStatis.OcpcConversionsDetail4 },
            { Xb.Z(87896), KeywordReportConvertStatis.OcpcConversionsDetail25 },
            { Xb.Z(87946), KeywordReportConvertStatis.OcpcConversionsDetail26 },
            { Xb.Z(87996), KeywordReportConvertStatis.OcpcConversionsDetail52 },
            { Xb.Z(88046), KeywordReportConvertStatis.OcpcConversionsDetail28 },
            { Xb.Z(88096), KeywordReportConvertStatis.OcpcConversionsDetail49 },
            { Xb.Z(88146), KeywordReportConvertStatis.OcpcAppConversionsDetail99 },

            { Xb.Z(88202), KeywordReportConvertStatis.OcpcConversionsDetail57 },
            { Xb.Z(88252), KeywordReportConvertStatis.OcpcConversionsDetail61 },
            { Xb.Z(88302), KeywordReportConvertStatis.OcpcConversionsDetail67 },
            { Xb.Z(88352), KeywordReportConvertStatis.OcpcConversionsDetail68 },
            { Xb.Z(88402), KeywordReportConvertStatis.OcpcConversionsDetail78 },
            { Xb.Z(88452), KeywordReportConvertStatis.OcpcConversionsDetail46 },
        };
    }
}
