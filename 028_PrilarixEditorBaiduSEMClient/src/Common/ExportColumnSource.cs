/*
 * Holds fixed lookup tables for exports, each mapping an English field key to the Chinese column
 * header shown for that field. There is one table per export kind: account, plan, group, keyword,
 * idea, report and JiMuYu. Callers read a table by its static field and pair each key with the
 * data being written. The account, plan, group, keyword and idea tables open with the same
 * accountName, accountId and userBudget keys, so those headers match across those exports. The
 * report table reuses accountName and accountId but gives them different headers.
 */
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    /// <summary>
    /// Every member is a static readonly field, so each table is built once, when the type is first
    /// used, and the same instance is shared by all callers. The readonly modifier fixes only the
    /// reference: entries can still be added, removed or changed, and any such change is seen by
    /// every later export that reads the table. Each table is filled through Dictionary.Add, so a
    /// repeated key in any initializer throws during type initialization and breaks every access to
    /// the class, not just that table. Headers, unlike keys, may repeat: KeywordColumn maps both
    /// status and campaignStatus to 状态, and ReportColumn gives channel5Cvr, channel9Cvr and
    /// channel21Cvr the same 转化率(%) header. Any code that looks up a key from a header therefore
    /// cannot tell these fields apart.
    /// </summary>
    public class ExportColumnSource
    {
        /// <summary>
        /// 账户导出列
        /// </summary>
        public static readonly Dictionary<string, string> AccountColumn = new Dictionary<string, string>
        {
            { "accountName", "主账户名称" },
            { "accountId", "推广账户ID" },
            { "userBudget", "账户预算" },
            { "status", "状态" },
            { "balance", "账户余额" },
            { "creditBalance","结余授信额度" },
        };
        /// <summary>
        /// 计划导出列
        /// </summary>
        public static readonly Dictionary<string, string> PlanColumn = new Dictionary<string, string>
        {
            { "accountName", "主账户名称" },
            { "accountId", "推广账户ID" },
            { "userBudget", "账户预算" },
            { "campaignName", "计划名称" },
            { "campaignId", "计划ID" },
            { "balance", "账户余额" },
            { "campaignRegion", "地域" },
            { "campaignExcludeRegion", "屏蔽地域" },
            { "campaignExcludeIndustryFilter", "屏蔽行业" },
            { "status", "状态" },
        };
        /// <summary>
        /// 组导出列
        /// </summary>
        public static readonly Dictionary<string, string> GroupColumn = new Dictionary<string, string>
        {
            { "accountName", "主账户名称" },
            { "accountId", "推广账户ID" },
            { "userBudget", "账户预算" },
            { "campaignName", "计划名称" },
            { "campaignId", "计划ID" },
            { "groupName","组名称" },
            { "groupId", "组ID" },
            { "campaignExcludeIndustryFilter", "屏蔽行业" },
            { "status", "状态" },
            { "budget", "计划预算" },
        };
        /// <summary>
        /// 关键词导出列
        /// </summary>
        public static readonly Dictionary<string, string> KeywordColumn = new Dictionary<string, string>
        {
            { "accountName", "主账户名称" },
            { "accountId", "推广账户ID" },
            { "userBudget", "账户预算" },
            { "campaignName", "计划名称" },
            { "campaignId", "计划ID" },
            { "groupName", "组名称" },
            { "groupId", "组ID" },
            { "campaignExcludeIndustryFilter", "屏蔽行业" },
            { "status", "状态" },
            { "campaignStatus", "状态" },
            { "sendUrl", "推广网址" },
            { "keyword", "关键词" },
            { "price", "出价" },
        };
        /// <summary>
        /// 创意导出列
        /// </summary>
        public static readonly Dictionary<string, string> IdeaColumn = new Dictionary<string, string>
        {
              { "accountName", "主账户名称" },
            { "accountId", "推广账户ID" },
            { "userBudget", "账户预算" },
            { "campaignName", "计划名称" },
            { "campaignId", "计划ID" },
            { "groupName", "组名称" },
            { "groupId", "组ID" },
            { "campaignExcludeIndustryFilter", "屏蔽行业" },
            { "status", "状态" },
            { "description1", "描述" },
            { "description2", "描述2" },
            { "show_url", "显示网址" },
            { "view_url", "访问网址" },
        };
        /// <summary>
        /// 报告导出列
        /// </summary>
        public static readonly Dictionary<string, string> ReportColumn = new Dictionary<string, string>
        {
             { "accountName", "帐户名" },
            { "accountId", "帐户id" },
            { "campaignName", "计划名" },
            { "campaignId", "计划id" },
            { "groupName", "组名" },
            { "groupId", "组id" },
            { "devicePreference", "设备标记" },
            { "dynamic", "是否使用创意动态替换" },
            { "keyWordType", "关键词类型" },
            { "userId", "关键词id" },
            { "keyWord", "关键词" },
            { "area", "访问来源" },
            { "bidding", "出价(元)" },
            { "totalExamination", "物料审核状态" },
            { "budget", "预算(元)" },
            { "maxPrice", "分时折扣-最高溢价比例(%)" },
            { "minPrice", "分时折扣-最低溢价比例(%)" },
            { "qualityScore", "关键词质量度" },
            { "impression", "展现" },
            { "click", "点击 " },
            { "beforeCost", "原始消费[点击]" },
            { "finalCost", "最终消费-优惠归属点击[点击]" },
            { "finalCost2", "最终消费-不优惠归属点击[点击]" },
            { "ctr", "点击率(%)" },
            { "cpc", "平均点击价格(元)" },
            { "acp", "消费均价(元)" },
            { "price5", "首位IP实际出价(元)" },
            { "firstPrice", "首价(元)" },
            { "price1", "右侧IP公示最低出价(元)" },
            { "impAvgRank", "平均排名" },
            { "pmpImpression", "私有PMP推广(展现)" },
            { "pmpAccCost", "私有PMP推广(消费)" },
            { "ocpcCost", "闪投(消费)" },
            { "ocpcConversion", "闪投(转化)" },
            { "ocpcCr", "闪投(转化率)" },
            { "ocpcCpa", "闪投(转化成本)" },
            { "ocpcCtr", "闪投(点击率)" },
            { "ocpcImp", "闪投(展现量)" },
            { "stage", "阶段" },
            { "queryUV", "阶段新访客" },
            { "landing", "阶段落地页" },
            { "viewConv", "阶段需求进入页" },
            { "cos", "阶段进店数" },
            { "leadB", "阶段意向数" },
            { "assistCv", "阶段辅助转化" },
            { "assistCostavg", "阶段辅助转化平均消费" },
            { "assistConvertvalue", "阶段辅助转化价值" },
            { "allPrice", "关键点竞价排名(20页前)" },
            { "firstPagePrice", "关键点竞价排名(首位最低)" },
            { "channel5Cvr", "转化率(%)" },
            { "channel5Cpa", "转化成本(元)" },
            { "channel6Cvr", "转化率(转电话)" },
            { "channel6Cpa", "转化成本(电话)" },
            { "channel9Cvr", "转化率(%)" },
            { "channel9Cpa", "转化成本(元)" },
            { "channel3Cvr", "转化率(提交表单)" },
            { "channel3Cpa", "转化成本(表单)" },
            { "channel4Cvr", "转化率(在线沟通)" },
            { "channel4Cpa", "转化成本(沟通)" },
            { "channel21Cvr", "转化率(%)" },
            { "channel21Cpa", "转化成本(元)" },
            { "conversionTotal", "自然转化" },
            { "actualClick", "实际点击量(访问量Vusers)" },
            { "pageClick", "消费点击（取自年度汇总）" },
            { "ideaAction", "访问页面的操作次数" },
            { "avgViewtime", "平均访问时长(秒)" },
            { "avgViewpage", "平均访问页数" },
            { "depthRate", "访问深度比率" },
            { "newRate", "新访客访问比率" },
            { "tRate", "二跳率" },
            { "avgPrice", "访问均价(元)" },
            { "avgAc", "ROI（取年度汇总）" },
            { "avgCpc", "实际点击单价（取自年度汇总）" },
            { "message5", "通过消息中心与初级线索用户进行的沟通量" },
            { "message6", "通过消息中心与有一定意愿度线索用户进行的沟通量" },
            { "message7", "通过消息中心与具备搜索行为的线索用户进行的沟通量" },
            { "message8", "通过消息中心与明确需求用户进行的沟通量" },
            { "message9", "通过消息中心与有促成意向线索用户进行的沟通量 " },
            { "message21", "意向沟通量" },
            { "channel5Assist", "辅助转化" },
            { "channel5AssistCost", "辅助转化平均消费(元)" },
            { "assistConversionvalue", "辅助转化价值(元)" },
            { "features", "转化数" },
            { "roi", "价值转化(ROI)(consume=spend)" },
            { "mcpc", "咨询平均点击单价(元)" },
            { "voiceDuration", "沟通有效时长总和(秒)" },
            { "cashCost", "现金消费(元)" },
            { "voucherCost", "虚拟币消费(元)" },
        };

        /// <summary>
        /// 极目域
        /// </summary>
        public static readonly Dictionary<string, string> JiMuYuColumn = new Dictionary<string, string>
        {
            { "taskName", "投放策略" },
            { "startDate", "开始投放时间" },

            { "exitDate", "退出投放时间" },

            { "exitPolicy", "退出投放策略" },

            { "operator", "执行人" },

            { "status", "状态" },

            { "operatorHistory", "操作记录" },

            { "adType", "推广形式" },

            { "planNo", "推广计划" },

            { "unitNo", "推广单元" },

            { "region", "地域" },

            { "deviceType", "投放设备" },

            { "accountType", "账户类型" },

            { "mediaType", "媒体类型" },

            { "province", "省" },

            { "provTag", "差异化设定全部地域" },

            { "provBid", "差异化出价" },

            { "provCpa", "地域设定CPA(元)" },

            { "delFlag", "是否删除地域" },

            { "city", "市" },

            { "cityTag", "地域设置全部地域" },

            { "cityBid", "地域设置出价" },

            { "cityCpa", "地域设置CPA(元)" },

            { "cityDel", "地域设置是否删除" },

            { "custType", "客户财务类型" },

            { "modifyCode", "系数代码" },

            { "effDt", "生效日期" },

            { "expDt", "失效日期" },

            { "upMdoifyDt", "更新时间" },

            { "baseCost", "基础系数消费" },

            { "tScore", "货币转化折扣系数" },

            { "cType", "广告形式消费" },

            { "cDev", "创意消费" },

            { "adjustCTR", "推广质量消费" },

            { "vAppSys", "app消费" },

            { "cppSys", "智能拜访系统平台系数" },

            { "tSys", "搜索特征系数" },

            { "cRegTime", "用户标识消费" },

            { "clickFraudCheck", "点击作弊检查消费" },

            { "sys", "系统检查消费" },

            { "tactic", "行为策略消费" },

            { "column42", "列42" },

            { "column43", "列43" },

            { "column44", "列44" },

            { "column45", "列45" },

            { "column46", "列46" },

            { "column47", "列47" },

            { "column48", "列48" },

            { "column49", "列49" },

            { "column50", "列50" },

            { "column51", "列51" },

            { "column52", "列52" },

            { "column53", "列53" },

            { "column54", "列54" },

            { "column55", "列55" },

            { "column56", "列56" },

            { "column57", "列57" },

            { "column58", "列58" },

            { "column59", "列59" },

            { "column60", "列60" },

            { "column61", "列61" },

            { "column62", "列62" },

            { "column63", "列63" },

            { "column64", "列64" },

            { "column65", "列65" },

            { "column66", "列66" },

            { "column67", "列67" },

            { "column68", "列68" },

            { "column69", "列69" },

            { "column70", "列70" },

            { "column71", "列71" },

            { "column72", "列72" },

            { "column73", "列73" },

            { "column74", "列74" },

            { "column75", "列75" },

            { "column76", "列76" },

            { "column77", "列77" },

            { "column78", "列78" },

            { "column79", "列79" },

            { "column80", "列80" },

            { "column81", "列81" },

            { "column82", "列82" },

            { "column83", "列83" },

            { "column84", "列84" },
        };
    }
}
