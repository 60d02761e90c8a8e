/*
 * Supplies fixed codes for an advertising platform's vocabulary of advertisers, campaigns, ads,
 * creatives, reports, audience data and tools. Nested classes group them by area, so callers write
 * a qualified name instead of a literal code. Most groups are classes of public const string
 * fields whose text callers compare or pass as-is; Advertiser and Dmp also hold integer enums, and
 * Tools.PDefinedConvertType holds long constants. There is no state, no method and no required
 * call order: every member is a compile-time constant, so reading one never depends on another.
 * Several groups repeat the same strings under different classes, and each copy must be kept in
 * step by hand.
 */
using Prilarix.Common;
using System.Collections.Concurrent;
using System.Security.Cryptography;
using log4net;

namespace QuaveNor.Toutiao
{
    /// <summary>
    /// The outer class holds only nested types and no instance data. Its members are reached as
    /// fully qualified paths such as ETouTiao.Ad.AdStatus.AD_STATUS_ALL. The nesting is what keeps
    /// same-named inner classes apart: AppType appears under both Ad and Tools, InventoryType under
    /// both Ad and Creative, LandingType under both Campaign and Tools, and Status under both
    /// Advertiser and Creative. A using directive that imports more than one of these parents
    /// therefore still needs the parent name to pick the right one. Const fields can only be read
    /// through the type name, never through an instance, so creating any of these classes gives no
    /// access to their values.
    /// </summary>
    public class ETouTiao
    {
        /// <summary>
        /// Groups two kinds of advertiser codes. LicenseType, PromotionArea and Role are integer
        /// enums, while the other nested classes are string constants. Role and RoleStr describe
        /// related ideas, but nothing here converts one into the other. Code that needs the string
        /// for a Role member, or the reverse, must map them itself; Role.ToString() yields the
        /// member name, such as "Agent", not a RoleStr value.
        /// </summary>
        public class Advertiser
        {

            /// <summary>
            /// Every member is given an explicit value equal to its numeric suffix, for example
            /// license_type_7 = 7 and license_type_116 = 116. The values run 1 to 15 without gaps
            /// and then jump to 116–119. A cast such as (LicenseType)16 or (LicenseType)0 still
            /// compiles and runs, but it yields a value with no name: Enum.IsDefined returns false
            /// for it and ToString() prints the bare number "16". Input taken from outside should
            /// be checked before it is treated as one of these members. Because no member has the
            /// value 0, default(LicenseType) is also unnamed.
            /// </summary>
            public enum LicenseType
            {
                /// <summary>
                /// 有限公司
                /// </summary>
                license_type_1 = 1,
                /// <summary>
                /// 股份有限公司
                /// </summary>
                license_type_2 = 2,
                /// <summary>
                /// 合伙企业
                /// </summary>
                license_type_3 = 3,
                /// <summary>
                /// 个人独资企业
                /// </summary>
                license_type_4 = 4,
                /// <summary>
                /// 非公司企业法人
                /// </summary>
                license_type_5 = 5,
                /// <summary>
                /// 企业分支机构
                /// </summary>
                license_type_6 = 6,
                /// <summary>
                /// 个人工商户
                /// </summary>
                license_type_7 = 7,
                /// <summary>
                /// 农民专业合作社
                /// </summary>
                license_type_8 = 8,
                /// <summary>
                /// 国有企业
                /// </summary>
                license_type_9 = 9,
                /// <summary>
                /// 集体所有制企业
                /// </summary>
                license_type_10 = 10,
                /// <summary>
                /// 外商投资企业
                /// </summary>
                license_type_11 = 11,
                /// <summary>
                /// 企事业单位
                /// </summary>
                license_type_12 = 12,
                /// <summary>
                /// 社会团体
                /// </summary>
                license_type_13 = 13,
                /// <summary>
                /// 社会服务机构
                /// </summary>
                license_type_14 = 14,
                /// <summary>
                /// 金融证券机构
                /// </summary>
                license_type_15 = 15,
                /// <summary>
                /// 新闻媒体
                /// </summary>
                license_type_116 = 116,
                /// <summary>
                /// 网络媒体
                /// </summary>
                license_type_117 = 117,
                /// <summary>
                /// 地方媒体
                /// </summary>
                license_type_118 = 118,
                /// <summary>
                /// 其他媒体
                /// </summary>
                license_type_119 = 119,
            }

            /// <summary>
            /// 推广区域
            /// </summary>
            public enum PromotionArea
            {
                /// <summary>
                /// PromotionArea starts at 1 rather than 0, so an unset field or
                /// default(PromotionArea) holds 0, which matches neither member and prints as "0".
                /// Code that reads this enum must allow for that zero, or check that the field has
                /// been assigned.
                /// </summary>
                promotion_area_1 = 1,
                /// <summary>
                /// Only 1 and 2 are named. Any other integer cast to PromotionArea, for example 3,
                /// becomes an unnamed value rather than raising an error, so Enum.IsDefined is the
                /// check to use when the number comes from outside.
                /// </summary>
                promotion_area_2 = 2,
            }

            /// <summary>
            /// 广告主角色
            /// </summary>
            public enum Role
            {
                /// <summary>
                /// None takes the value 0 because it is first and has no initializer. Advertiser is
                /// then pinned to 1, and each later member without an initializer counts up from
                /// the one before it: Agent = 2, AgentL1 = 3, AgentL2 = 4. Inserting a new member
                /// between Advertiser and AgentL2 would shift every later number by one, and any
                /// stored or transmitted value would change meaning. default(Role) is None, so an
                /// unset field reads as None and not as Advertiser.
                /// </summary>
                None,
                /// <summary>
                /// 广告主
                /// </summary>
                Advertiser = 1,
                /// <summary>
                /// 代理商
                /// </summary>
                Agent,
                /// <summary>
                /// 一级子代理商
                /// </summary>
                AgentL1,
                /// <summary>
                /// 二级子代理商
                /// </summary>
                AgentL2
            }

            /// <summary>
            ///  广告主身份角色枚举
            /// </summary>
            public class RoleStr
            {
                /// <summary>
                ///  广告主
                /// </summary>
                public const string ROLE_ADVERTISER = "ROLE_ADVERTISER";
                /// <summary>
                ///其他一级代理商
                /// </summary>
                public const string ROLE_CHILD_ADVERTISER = "ROLE_CHILD_ADVERTISER";
                /// <summary>
                /// 旗下子广告主
                /// </summary>
                public const string ROLE_CHILD_AGENT = "ROLE_CHILD_AGENT";
                /// <summary>
                /// 代理商
                /// </summary>
                public const string ROLE_AGENT = "ROLE_AGENT";
            }



            /// <summary>
            /// 广告主状态
            /// </summary>
            public class Status
            {
                /// <summary>
                /// 已禁用
                /// </summary>
                public const string STATUS_DISABLE = "STATUS_DISABLE";
                /// <summary>
                /// 待确认
                /// </summary>
                public const string STATUS_PENDING_CONFIRM = "STATUS_PENDING_CONFIRM";
                /// <summary>
                /// 待认证
                /// </summary>
                public const string STATUS_PENDING_VERIFIED = "STATUS_PENDING_VERIFIED";
                /// <summary>
                /// 审核不通过
                /// </summary>
                public const string STATUS_CONFIRM_FAIL = "STATUS_CONFIRM_FAIL";
                /// <summary>
                /// 已开户
                /// </summary>
                public const string STATUS_ENABLE = "STATUS_ENABLE";
                /// <summary>
                /// 审核不通过(已终止)
                /// </summary>
                public const string STATUS_CONFIRM_FAIL_END = "STATUS_CONFIRM_FAIL_END";
                /// <summary>
                /// 让渡审批进行中 代理商专用
                /// </summary>
                public const string STATUS_PENDING_CONFIRM_MODIFY = "STATUS_PENDING_CONFIRM_MODIFY";
                /// <summary>
                /// 让渡审批不通过 代理商专用
                /// </summary>
                public const string STATUS_CONFIRM_MODIFY_FAIL = "STATUS_CONFIRM_MODIFY_FAIL";
                /// <summary>
                /// 受限 广告主
                /// </summary>
                public const string STATUS_LIMIT = "STATUS_LIMIT";
                /// <summary>
                /// 待BPM审核
                /// </summary>
                public const string STATUS_WAIT_FOR_BPM_AUDIT = "STATUS_WAIT_FOR_BPM_AUDIT";
                /// <summary>
                /// 待公安关联认证
                /// </summary>
                public const string STATUS_WAIT_FOR_PUBLIC_AUTH = "STATUS_WAIT_FOR_PUBLIC_AUTH";
                /// <summary>
                /// 待资质审核上传
                /// </summary>
                public const string STATUS_SELF_SERVICE_UNAUDITED = "STATUS_SELF_SERVICE_UNAUDITED";
            }

            /// <summary>
            /// 预算类型
            /// </summary>
            public class Budget_Mode
            {
                /// <summary>
                /// 无限
                /// </summary>
                public const string BUDGET_MODE_INFINITE = "BUDGET_MODE_INFINITE";
                /// <summary>
                /// 按日
                /// </summary>
                public const string BUDGET_MODE_DAY = "BUDGET_MODE_DAY";
                /// <summary>
                /// 总预算
                /// </summary>
                public const string BUDGET_MODE_TOTAL = "BUDGET_MODE_TOTAL";
            }

            /// <summary>
            /// 广告主资质类型
            /// </summary>
            public class QualificationType
            {
                /// <summary>
                /// 广告主描述
                /// </summary>
                public const string QUALIFICATION_DESCRIPTION = "QUALIFICATION_DESCRIPTION";
                /// <summary>
                /// 广告主/代理商营业执照
                /// </summary>
                public const string QUALIFICATION_LICENSE = "QUALIFICATION_LICENSE";
                /// <summary>
                /// 账户信息
                /// </summary>
                public const string QUALIFICATION_ACCOUNT = "QUALIFICATION_ACCOUNT";
                /// <summary>
                /// 广告信息
                /// </summary>
                public const string QUALIFICATION_AD = "QUALIFICATION_AD";
            }

            /// <summary>
            /// 广告主审核原因类型
            /// </summary>
            public class AdQualificationType
            {
                /// <summary>
                /// 授权
                /// </summary>
                public const string AUTHORIZATION = "AUTHORIZATION";
                /// <summary>
                /// 资质
                /// </summary>
                public const string CERTIFY = "CERTIFY";
                /// <summary>
                /// 商标注册证
                /// </summary>
                public const string TRADEMARK_CERT = "TRADEMARK_CERT";
                /// <summary>
                /// 数据信息
                /// </summary>
                public const string AD_DATA_CERT = "AD_DATA_CERT";
                /// <summary>
                /// 检验报告
                /// </summary>
                public const string INSPECT_REPORT = "INSPECT_REPORT";
            }
            /// <summary>
            /// 广告主审核状态类型
            /// </summary>
            public class ExamineStatus
            {
                /// <summary>
                /// 未设置
                /// </summary>
                public const string UNSET = "UNSET";
                /// <summary>
                /// 审核中
                /// </summary>
                public const string IN_AUDIT = "IN_AUDIT";
                /// <summary>
                /// 审核不通过
                /// </summary>
                public const string AUDIT_REJECT = "AUDIT_REJECT";
                /// <summary>
                /// 审核通过
                /// </summary>
                public const string AUDIT_PASS = "AUDIT_PASS";
            }

            /// <summary>
            /// 账户资金交易类型
            /// </summary>
            public class TransactionType
            {
                /// <summary>
                /// 充值
                /// </summary>
                public const string RECHARGE = "RECHARGE";
                /// <summary>
                /// 转账
                /// </summary>
                public const string TRANSFER = "TRANSFER";
            }

            /// <summary>
            /// Holds the same three strings, with the same field names, as Budget_Mode above.
            /// Budget_Mode.BUDGET_MODE_DAY == BudgetMode.BUDGET_MODE_DAY is therefore true, and
            /// callers may use either class. Nothing links the two, though: a value changed in one
            /// class does not change in the other.
            /// </summary>
            public class BudgetMode
            {
                /// <summary>
                /// 无限
                /// </summary>
                public const string BUDGET_MODE_INFINITE = "BUDGET_MODE_INFINITE";
                /// <summary>
                /// 按日
                /// </summary>
                public const string BUDGET_MODE_DAY = "BUDGET_MODE_DAY";
                /// <summary>
                /// 总预算
                /// </summary>
                public const string BUDGET_MODE_TOTAL = "BUDGET_MODE_TOTAL";
            }
        }
        /// <summary>
        /// Groups the codes that belong to campaigns: the lowercase operation verbs, the status
        /// codes (which include the filter-style values ALL and NOT_DELETE next to real states),
        /// and the landing or promotion types. Campaign.LandingType shares several strings with
        /// Tools.LandingType (GOODS, DPA, STORE, AWEME, SHOP), so a bare string alone does not show
        /// which group it came from.
        /// </summary>
        public class Campaign
        {
            /// <summary>
            /// These three lowercase verbs have the same text as Ad.AdUpdateOptStatus and
            /// Creative.CreativeUpdateOptStatus. Because all of them are constants, they can serve
            /// as case labels in a switch. Using two of them with equal text in one switch, for
            /// example Campaign.Operation.enable and Ad.AdUpdateOptStatus.enable, is a compile
            /// error for a duplicate case label, so a switch should draw its labels from one class.
            /// </summary>
            public class Operation
            {
                /// <summary>
                /// Comparing with == or string.Equals is ordinal and case-sensitive, so "Enable" or
                /// "ENABLE" does not match this value. Input of unknown case needs
                /// StringComparison.OrdinalIgnoreCase, or must be normalised first.
                /// </summary>
                public const string enable = "enable";
                /// <summary>
                /// Has the same text as Ad.AdUpdateOptStatus.disable and
                /// Creative.CreativeUpdateOptStatus.disable. It differs from
                /// Ad.AdOptStatus.AD_STATUS_DISABLE, which is a separate, upper-case status string,
                /// so the verb and the status cannot be swapped for one another.
                /// </summary>
                public const string disable = "disable";
                /// <summary>
                /// Has the same text as Tools.SiteStatus.delete as well as the other update-verb
                /// classes. A value received as "delete" therefore matches all of these members,
                /// and only the context in which it is read tells which one was meant.
                /// </summary>
                public const string delete = "delete";
            }

            /// <summary>
            /// 广告组状态
            /// </summary>
            public class CampaignStatus
            {
                /// <summary>
                /// 全部
                /// </summary>
                public const string CAMPAIGN_STATUS_ALL = "CAMPAIGN_STATUS_ALL";
                /// <summary>
                /// 广告主预算超限
                /// </summary>
                public const string CAMPAIGN_STATUS_ADVERTISER_BUDGET_EXCEED = "CAMPAIGN_STATUS_ADVERTISER_BUDGET_EXCEED";
                /// <summary>
                /// 已被删除
                /// </summary>
                public const string CAMPAIGN_STATUS_DELETE = "CAMPAIGN_STATUS_DELETE";
                /// <summary>
                /// 投放中
                /// </summary>
                public const string CAMPAIGN_STATUS_ENABLE = "CAMPAIGN_STATUS_ENABLE";
                /// <summary>
                /// 未被删除
                /// </summary>
                public const string CAMPAIGN_STATUS_NOT_DELETE = "CAMPAIGN_STATUS_NOT_DELETE";
                /// <summary>
                /// 暂停中
                /// </summary>
                public const string CAMPAIGN_STATUS_DISABLE = "CAMPAIGN_STATUS_DISABLE";
            }

            /// <summary>
            /// 广告组推广目的类型
            /// </summary>
            public class LandingType
            {
                /// <summary>
                /// 商品分享页
                /// </summary>
                public const string LINK = "LINK";
                /// <summary>
                /// 应用下载
                /// </summary>
                public const string APP = "APP";
                /// <summary>
                /// 动态商品广告
                /// </summary>
                public const string DPA = "DPA";
                /// <summary>
                /// 商品销售
                /// </summary>
                public const string GOODS = "GOODS";
                /// <summary>
                /// 门店推广
                /// </summary>
                public const string STORE = "STORE";
                /// <summary>
                /// 抖音号推广
                /// </summary>
                public const string AWEME = "AWEME";
                /// <summary>
                /// 商品购物
                /// </summary>
                public const string SHOP = "SHOP";
            }
        }

        /// <summary>
        /// Groups ad-level codes: pricing modes, operation and update verbs, status values,
        /// delivery range, bidding and learning settings, schedule and flow-control modes,
        /// placements, audience targeting (gender, age), download, app and store types. AdOptStatus
        /// and AdStatus both define AD_STATUS_DISABLE with equal text, so either constant compares
        /// equal to the same input. InventoryType here repeats Creative.InventoryType value for
        /// value, and AppType repeats Tools.AppType.
        /// </summary>
        public class Ad
        {
            /// <summary>
            /// Six pricing codes. Each value spells the same text as its field name, so
            /// nameof(Pricing.PRICING_CPC) and Pricing.PRICING_CPC produce the same string. That
            /// holds only while the two are kept identical, and it is not true of every class in
            /// this file (for example Tools.Ac and the OS-version classes).
            /// </summary>
            public class Pricing
            {
                /// <summary>
                /// 点击成本, 按照点击收费的广告
                /// </summary>
                public const string PRICING_CPC = "PRICING_CPC";
                /// <summary>
                /// 千次展现成本, 按照展示收费的广告
                /// </summary>
                public const string PRICING_CPM = "PRICING_CPM";
                /// <summary>
                /// 按照点击ocpc收费的广告
                /// </summary>
                public const string PRICING_OCPC = "PRICING_OCPC";
                /// <summary>
                /// 按照展示ocpm收费的广告
                /// </summary>
                public const string PRICING_OCPM = "PRICING_OCPM";
                /// <summary>
                /// 按照有效播放计费的视频广告 
                /// </summary>
                public const string PRICING_CPV = "PRICING_CPV";
                /// <summary>
                /// 按照转化量计费的广告
                /// </summary>
                public const string PRICING_CPA = "PRICING_CPA";
            }

            /// <summary>
            /// 广告操作状态状态
            /// </summary>
            public class AdOptStatus
            {
                /// <summary>
                /// 启用 
                /// </summary>
                public const string AD_STATUS_ENABLE = "AD_STATUS_ENABLE";
                /// <summary>
                ///  暂停 
                /// </summary>
                public const string AD_STATUS_DISABLE = "AD_STATUS_DISABLE";
            }

            /// <summary>
            /// 广告更新操作枚举
            /// </summary>
            public class AdUpdateOptStatus
            {
                /// <summary>
                /// 启用 
                /// </summary>
                public const string enable = "enable";
                /// <summary>
                ///  暂停 
                /// </summary>
                public const string disable = "disable";
                /// <summary>
                /// 删除
                /// </summary>
                public const string delete = "delete";
            }

            /// <summary>
            /// 广告状态
            /// </summary>
            public class AdStatus
            {
                /// <summary>
                /// 投放中
                /// </summary>
                public const string AD_STATUS_DELIVERY_OK = "AD_STATUS_DELIVERY_OK";
                /// <summary>
                /// 已暂停
                /// </summary>
                public const string AD_STATUS_DISABLE = "AD_STATUS_DISABLE";
                /// <summary>
                /// 审核中
                /// </summary>
                public const string AD_STATUS_AUDIT = "AD_STATUS_AUDIT";
                /// <summary>
                /// 二次审核中
                /// </summary>
                public const string AD_STATUS_REAUDIT = "AD_STATUS_REAUDIT";
                /// <summary>
                /// 已完成
                /// </summary>
                public const string AD_STATUS_DONE = "AD_STATUS_DONE";
                /// <summary>
                /// 新建
                /// </summary>
                public const string AD_STATUS_CREATE = "AD_STATUS_CREATE";
                /// <summary>
                /// 审核不通过
                /// </summary>
                public const string AD_STATUS_AUDIT_DENY = "AD_STATUS_AUDIT_DENY";
                /// <summary>
                /// 账户余额不足
                /// </summary>
                public const string AD_STATUS_BALANCE_EXCEED = "AD_STATUS_BALANCE_EXCEED";
                /// <summary>
                /// 超出预算
                /// </summary>
                public const string AD_STATUS_BUDGET_EXCEED = "AD_STATUS_BUDGET_EXCEED";
                /// <summary>
                /// 未开始
                /// </summary>
                public const string AD_STATUS_NOT_START = "AD_STATUS_NOT_START";
                /// <summary>
                /// 不在投放时段
                /// </summary>
                public const string AD_STATUS_NO_SCHEDULE = "AD_STATUS_NO_SCHEDULE";
                /// <summary>
                /// 已暂停广告组
                /// </summary>
                public const string AD_STATUS_CAMPAIGN_DISABLE = "AD_STATUS_CAMPAIGN_DISABLE";
                /// <summary>
                /// 广告组超出预算
                /// </summary>
                public const string AD_STATUS_CAMPAIGN_EXCEED = "AD_STATUS_CAMPAIGN_EXCEED";
                /// <summary>
                /// 已被删除的广告组
                /// </summary>
                public const string AD_STATUS_DELETE = "AD_STATUS_DELETE";
                /// <summary>
                /// 已经冻结广告
                /// </summary>
                public const string AD_STATUS_FROZEN = "AD_STATUS_FROZEN";
                /// <summary>
                /// 获取全部
                /// </summary>
                public const string AD_STATUS_ALL = "AD_STATUS_ALL";
                /// <summary>
                /// 未被删除
                /// </summary>
                public const string AD_STATUS_NOT_DELETE = "AD_STATUS_NOT_DELETE";
                /// <summary>
                /// 广告主预算超限
                /// </summary>
                public const string AD_STATUS_ADVERTISER_BUDGET_EXCEED = "AD_STATUS_ADVERTISER_BUDGET_EXCEED";
            }


            /// <summary>
            /// 广告覆盖深度
            /// </summary>
            public class DeliveryRange
            {
                /// <summary>
                /// 常规投放广告
                /// </summary>
                public const string DEFAULT = "DEFAULT";
                /// <summary>
                /// 穿山甲广告
                /// </summary>
                public const string UNION = "UNION";
            }

            /// <summary>
            /// 穿山甲广告视频类型
            /// </summary>
            public class UnionVideoType
            {
                /// <summary>
                /// 社会投放，前贴片
                /// </summary>
                public const string ORIGINAL_VIDEO = "ORIGINAL_VIDEO";
                /// <summary>
                /// 应用推广、游戏推广，暂停视频广告
                /// </summary>
                public const string REWARDED_VIDEO = "REWARDED_VIDEO";
            }

            /// <summary>
            /// 智能出价模式
            /// </summary>
            public class SmartBidType
            {
                /// <summary>
                /// 自定义
                /// </summary>
                public const string SMART_BID_CUSTOM = "SMART_BID_CUSTOM";
                /// <summary>
                /// 稳定成本
                /// </summary>
                public const string SMART_BID_CONSERVATIVE = "SMART_BID_CONSERVATIVE";
            }

            /// <summary>
            /// 深度优化方式
            /// </summary>
            public class DeepBidType
            {
                /// <summary>
                /// 默认
                /// </summary>
                public const string DEEP_BID_DEFAULT = "DEEP_BID_DEFAULT";
                /// <summary>
                /// 双目标出价
                /// </summary>
                public const string DEEP_BID_PACING = "DEEP_BID_PACING";
                /// <summary>
                /// 最大转化数
                /// </summary>
                public const string DEEP_BID_MIN = "DEEP_BID_MIN";
                /// <summary>
                /// 投入产出比系数
                /// </summary>
                public const string ROI_COEFFICIENT = "ROI_COEFFICIENT";
                /// <summary>
                /// 投入产出比 pacing
                /// </summary>
                public const string ROI_PACING = "ROI_PACING";
            }

            /// <summary>
            /// 学习期类型
            /// </summary>
            public class LearningPhase
            {
                /// <summary>
                /// 默认，对应推广页广告设置
                /// </summary>
                public const string DEFAULT = "DEFAULT";
                /// <summary>
                /// 学习中
                /// </summary>
                public const string LEARNING = "LEARNING";
                /// <summary>
                /// 已学习
                /// </summary>
                public const string LEARNED = "LEARNED";
                /// <summary>
                /// 学习失败
                /// </summary>
                public const string LEARN_FAILED = "LEARN_FAILED";
                /// <summary>
                /// 投入产出比 pacing
                /// </summary>
                public const string ROI_PACING = "ROI_PACING";
            }

            /// <summary>
            /// 投放日期类型
            /// </summary>
            public class ScheduleType
            {
                /// <summary>
                /// 长久
                /// </summary>
                public const string SCHEDULE_FROM_NOW = "SCHEDULE_FROM_NOW";
                /// <summary>
                /// 设置
                /// </summary>
                public const string SCHEDULE_START_END = "SCHEDULE_START_END";
            }

            /// <summary>
            /// 流控模式
            /// </summary>
            public class FlowControlMode
            {
                /// <summary>
                /// 快
                /// </summary>
                public const string FLOW_CONTROL_MODE_FAST = "FLOW_CONTROL_MODE_FAST";
                /// <summary>
                /// 平稳
                /// </summary>
                public const string FLOW_CONTROL_MODE_SMOOTH = "FLOW_CONTROL_MODE_SMOOTH";
                /// <summary>
                /// 均衡
                /// </summary>
                public const string FLOW_CONTROL_MODE_BALANCE = "FLOW_CONTROL_MODE_BALANCE";
            }

            /// <summary>
            /// 投放版位类型
            /// </summary>
            public class InventoryType
            {
                /// <summary>
                /// 今日头条信息流
                /// </summary>
                public const string INVENTORY_FEED = "INVENTORY_FEED";
                /// <summary>
                /// 用户详情跳转链接
                /// </summary>
                public const string INVENTORY_TEXT_LINK = "INVENTORY_TEXT_LINK";
                /// <summary>
                /// 西瓜视频信息流
                /// </summary>
                public const string INVENTORY_VIDEO_FEED = "INVENTORY_VIDEO_FEED";
                /// <summary>
                /// 火山视频信息流
                /// </summary>
                public const string INVENTORY_HOTSOON_FEED = "INVENTORY_HOTSOON_FEED";
                /// <summary>
                /// 抖音信息流
                /// </summary>
                public const string INVENTORY_AWEME_FEED = "INVENTORY_AWEME_FEED";
                /// <summary>
                /// 穿山甲联盟广告
                /// </summary>
                public const string INVENTORY_UNION_SLOT = "INVENTORY_UNION_SLOT";
                /// <summary>
                /// 精品联盟-小游戏;支持小游戏内的联盟广告
                /// </summary>
                public const string UNION_BOUTIQUE_GAME = "UNION_BOUTIQUE_GAME";
                /// <summary>
                /// 抖音搜索-推荐列表下
                /// </summary>
                public const string INVENTORY_AWEME_SEARCH = "INVENTORY_AWEME_SEARCH";
                /// <summary>
                /// 抖音搜索-搜索列表中 
                /// </summary>
                public const string INVENTORY_SEARCH = "INVENTORY_SEARCH";
            }

            /// <summary>
            /// 投放人群性别枚举
            /// </summary>
            public class Gender
            {
                /// <summary>
                /// NONE is the one member of Gender without a doc comment, and the only one whose
                /// text lacks the GENDER_ prefix. Tools.Platform.NONE has the same text, "NONE", so
                /// a stored "NONE" does not show which of the two groups it came from.
                /// </summary>
                public const string NONE = "NONE";
                /// <summary>
                /// 男性
                /// </summary>
                public const string GENDER_MALE = "GENDER_MALE";
                /// <summary>
                /// 女性
                /// </summary>
                public const string GENDER_FEMALE = "GENDER_FEMALE";
            }

            /// <summary>
            /// 广告投放年龄段
            /// </summary>
            public class Age
            {
                /// <summary>
                /// 18-23岁
                /// </summary>
                public const string AGE_BETWEEN_18_23 = "AGE_BETWEEN_18_23";
                /// <summary>
                /// 24-30岁
                /// </summary>
                public const string AGE_BETWEEN_24_30 = "AGE_BETWEEN_24_30";
                /// <summary>
                /// 31-40岁
                /// </summary>
                public const string AGE_BETWEEN_31_40 = "AGE_BETWEEN_31_40";
                /// <summary>
                /// 41-49岁
                /// </summary>
                public const string AGE_BETWEEN_41_49 = "AGE_BETWEEN_41_49";
                /// <summary>
                /// 50岁以上
                /// </summary>
                public const string AGE_ABOVE_50 = "AGE_ABOVE_50";
            }

            /// <summary>
            /// 下载类型
            /// </summary>
            public class DownloadType
            {
                /// <summary>
                /// 下载链接
                /// </summary>
                public const string DOWNLOAD_URL = "DOWNLOAD_URL";
                /// <summary>
                /// 应用市场
                /// </summary>
                public const string EXTERNAL_URL = "EXTERNAL_URL";
            }

            /// <summary>
            /// 应用类型
            /// </summary>
            public class AppType
            {
                /// <summary>
                /// 安卓应用
                /// </summary>
                public const string APP_ANDROID = "APP_ANDROID";
                /// <summary>
                /// IOS应用
                /// </summary>
                public const string APP_IOS = "APP_IOS";
            }

            /// <summary>
            /// 门店类型
            /// </summary>
            public class StoreType
            {
                /// <summary>
                /// 自建门店
                /// </summary>
                public const string STORE_NORMAL = "STORE_NORMAL";
                /// <summary>
                /// 第三方门店
                /// </summary>
                public const string STORE_THIRT_PARTY = "STORE_THIRT_PARTY";
                /// <summary>
                /// 抖音POI门店
                /// </summary>
                public const string STORE_DOUYIN = "STORE_DOUYIN";
            }

            /// <summary>
            /// 门店投放模式
            /// </summary>
            public class PutInType
            {
                /// <summary>
                /// 门店推广
                /// </summary>
                public const string STORE = "STORE";
                /// <summary>
                /// 门店活动推广
                /// </summary>
                public const string STORE_ACTIVITY = "STORE_ACTIVITY";
            }
        }

        /// <summary>
        /// Groups creative-level codes: a long status list that includes the filter values ALL and
        /// NOT_DELETE, attached-creative types, update verbs, placements, material mode, scene
        /// placements, display modes and several card-style groups. SceneInventory1 repeats the
        /// first four values of AdvancedCreativeType, and Creative.Status has the same name as
        /// Advertiser.Status, so code must name the parent class to reach the right one.
        /// </summary>
        public class Creative
        {
            /// <summary>
            /// 创意状态
            /// </summary>
            public class Status
            {
                /// <summary>
                /// 投放中
                /// </summary>
                public const string CREATIVE_STATUS_DELIVERY_OK = "CREATIVE_STATUS_DELIVERY_OK";
                /// <summary>
                /// 未开始
                /// </summary>
                public const string CREATIVE_STATUS_NOT_START = "CREATIVE_STATUS_NOT_START";
                /// <summary>
                /// 不在投放时段
                /// </summary>
                public const string CREATIVE_STATUS_NO_SCHEDULE = "CREATIVE_STATUS_NO_SCHEDULE";
                /// <summary>
                /// 已暂停
                /// </summary>
                public const string CREATIVE_STATUS_DISABLE = "CREATIVE_STATUS_DISABLE";
                /// <summary>
                /// 已暂停广告组
                /// </summary>
                public const string CREATIVE_STATUS_CAMPAIGN_DISABLE = "CREATIVE_STATUS_CAMPAIGN_DISABLE";
                /// <summary>
                /// 广告组超出预算
                /// </summary>
                public const string CREATIVE_STATUS_CAMPAIGN_EXCEED = "CREATIVE_STATUS_CAMPAIGN_EXCEED";
                /// <summary>
                /// 审核中
                /// </summary>
                public const string CREATIVE_STATUS_AUDIT = "CREATIVE_STATUS_AUDIT";
                /// <summary>
                /// 二次审核中
                /// </summary>
                public const string CREATIVE_STATUS_REAUDIT = "CREATIVE_STATUS_REAUDIT";
                /// <summary>
                /// 已删除
                /// </summary>
                public const string CREATIVE_STATUS_DELETE = "CREATIVE_STATUS_DELETE";
                /// <summary>
                /// 已完成
                /// </summary>
                public const string CREATIVE_STATUS_DONE = "CREATIVE_STATUS_DONE";
                /// <summary>
                /// 广告暂停中 
                /// </summary>
                public const string CREATIVE_STATUS_AD_DISABLE = "CREATIVE_STATUS_AD_DISABLE";
                /// <summary>
                /// 审核不通过
                /// </summary>
                public const string CREATIVE_STATUS_AUDIT_DENY = "CREATIVE_STATUS_AUDIT_DENY";
                /// <summary>
                /// 账户余额不足
                /// </summary>
                public const string CREATIVE_STATUS_BALANCE_EXCEED = "CREATIVE_STATUS_BALANCE_EXCEED";
                /// <summary>
                /// 创意超出预算
                /// </summary>
                public const string CREATIVE_STATUS_BUDGET_EXCEED = "CREATIVE_STATUS_BUDGET_EXCEED";
                /// <summary>
                /// 数据错误
                /// </summary>
                public const string CREATIVE_STATUS_DATA_ERROR = "CREATIVE_STATUS_DATA_ERROR";
                /// <summary>
                /// 预上线
                /// </summary>
                public const string CREATIVE_STATUS_PRE_ONLINE = "CREATIVE_STATUS_PRE_ONLINE";
                /// <summary>
                /// 广告审核中
                /// </summary>
                public const string CREATIVE_STATUS_AD_AUDIT = "CREATIVE_STATUS_AD_AUDIT";
                /// <summary>
                /// 广告二次审核中
                /// </summary>
                public const string CREATIVE_STATUS_AD_REAUDIT = "CREATIVE_STATUS_AD_REAUDIT";
                /// <summary>
                /// 该关联广告审核未通过
                /// </summary>
                public const string CREATIVE_STATUS_AD_AUDIT_DENY = "CREATIVE_STATUS_AD_AUDIT_DENY";
                /// <summary>
                /// 获取添加审核中包含归档广告的数据
                /// </summary>
                public const string CREATIVE_STATUS_ALL = "CREATIVE_STATUS_ALL";
                /// <summary>
                /// 未被删除
                /// </summary>
                public const string CREATIVE_STATUS_NOT_DELETE = "CREATIVE_STATUS_NOT_DELETE";
                /// <summary>
                /// 广告主预算超限
                /// </summary>
                public const string CREATIVE_STATUS_ADVERTISER_BUDGET_EXCEED = "CREATIVE_STATUS_ADVERTISER_BUDGET_EXCEED";
            }

            /// <summary>
            /// 创意附加创意类型
            /// </summary>
            public class AdvancedCreativeType
            {
                /// <summary>
                /// 无
                /// </summary>
                public const string ATTACHED_CREATIVE_NONE = "ATTACHED_CREATIVE_NONE";
                /// <summary>
                /// 电话组件
                /// </summary>
                public const string ATTACHED_CREATIVE_PHONE = "ATTACHED_CREATIVE_PHONE";
                /// <summary>
                /// 表单组件
                /// </summary>
                public const string ATTACHED_CREATIVE_FORM = "ATTACHED_CREATIVE_FORM";
                /// <summary>
                /// 企业卡片
                /// </summary>
                public const string ATTACHED_CREATIVE_COMMERCE_CARD = "ATTACHED_CREATIVE_COMMERCE_CARD";
                /// <summary>
                /// 落地页卡片
                /// </summary>
                public const string ATTACHED_CREATIVE_LANDING_CARD = "ATTACHED_CREATIVE_LANDING_CARD";
                /// <summary>
                /// App下载卡片
                /// </summary>
                public const string ATTACHED_CREATIVE_DOWNLOAD_CARD = "ATTACHED_CREATIVE_DOWNLOAD_CARD";
            }

            /// <summary>
            /// 创意更新操作枚举
            /// </summary>
            public class CreativeUpdateOptStatus
            {
                /// <summary>
                /// 启用 
                /// </summary>
                public const string enable = "enable";
                /// <summary>
                ///  暂停 
                /// </summary>
                public const string disable = "disable";
                /// <summary>
                /// 删除
                /// </summary>
                public const string delete = "delete";
            }

            /// <summary>
            /// 投放版位类型
            /// </summary>
            public class InventoryType
            {
                /// <summary>
                /// 今日头条信息流
                /// </summary>
                public const string INVENTORY_FEED = "INVENTORY_FEED";
                /// <summary>
                /// 用户详情跳转链接
                /// </summary>
                public const string INVENTORY_TEXT_LINK = "INVENTORY_TEXT_LINK";
                /// <summary>
                /// 西瓜视频信息流
                /// </summary>
                public const string INVENTORY_VIDEO_FEED = "INVENTORY_VIDEO_FEED";
                /// <summary>
                /// 火山视频信息流
                /// </summary>
                public const string INVENTORY_HOTSOON_FEED = "INVENTORY_HOTSOON_FEED";
                /// <summary>
                /// 抖音信息流
                /// </summary>
                public const string INVENTORY_AWEME_FEED = "INVENTORY_AWEME_FEED";
                /// <summary>
                /// 穿山甲联盟广告
                /// </summary>
                public const string INVENTORY_UNION_SLOT = "INVENTORY_UNION_SLOT";
                /// <summary>
                /// 精品联盟-小游戏;支持小游戏内的联盟广告
                /// </summary>
                public const string UNION_BOUTIQUE_GAME = "UNION_BOUTIQUE_GAME";
                /// <summary>
                /// 抖音搜索-推荐列表下
                /// </summary>
                public const string INVENTORY_AWEME_SEARCH = "INVENTORY_AWEME_SEARCH";
                /// <summary>
                /// 抖音搜索-搜索列表中 
                /// </summary>
                public const string INVENTORY_SEARCH = "INVENTORY_SEARCH";
            }

            /// <summary>
            /// 创意素材类型
            /// </summary>
            public class CreativeMaterialMode
            {
                /// <summary>
                /// 静态素材组装
                /// </summary>
                public const string STATIC_ASSEMBLE = "STATIC_ASSEMBLE";
                /// <summary>
                /// 相机广告
                /// </summary>
                public const string INTERVENE = "INTERVENE";
            }

            /// <summary>
            /// 视频模式投放版位
            /// </summary>
            public class SceneInventory
            {
                /// <summary>
                /// 视频贴片 
                /// </summary>
                public const string VIDEO_SCENE = "VIDEO_SCENE";
                /// <summary>
                /// 资讯信息流详情页(抖音版本随意填写)
                /// </summary>
                public const string FEED_SCENE = "FEED_SCENE";
                /// <summary>
                /// 资讯信息流详情页 视频尾帖
                /// </summary>
                public const string TAIL_SCENE = "TAIL_SCENE";
            }

            /// <summary>
            /// 落地页打开方式
            /// </summary>
            public class SceneInventory1
            {
                /// <summary>
                /// 无
                /// </summary>
                public const string ATTACHED_CREATIVE_NONE = "ATTACHED_CREATIVE_NONE";
                /// <summary>
                /// 电话组件
                /// </summary>
                public const string ATTACHED_CREATIVE_PHONE = "ATTACHED_CREATIVE_PHONE";
                /// <summary>
                /// 表单组件
                /// </summary>
                public const string ATTACHED_CREATIVE_FORM = "ATTACHED_CREATIVE_FORM";
                /// <summary>
                /// 企业卡片
                /// </summary>
                public const string ATTACHED_CREATIVE_COMMERCE_CARD = "ATTACHED_CREATIVE_COMMERCE_CARD";
            }

            /// <summary>
            /// 创意展示类型
            /// </summary>
            public class CreativeDisplayMode
            {
                /// <summary>
                /// 数据优选
                /// </summary>
                public const string CREATIVE_DISPLAY_MODE_CTR = "CREATIVE_DISPLAY_MODE_CTR";
                /// <summary>
                /// 均匀轮播
                /// </summary>
                public const string CREATIVE_DISPLAY_MODE_RANDOM = "CREATIVE_DISPLAY_MODE_RANDOM";
            }

            /// <summary>
            /// 企业卡片样式
            /// </summary>
            public class SceneInventory2
            {
                /// <summary>
                /// 无
                /// </summary>
                public const string COMMERCE_CARD_TYPE_NORMAL = "COMMERCE_CARD_TYPE_NORMAL";
                /// <summary>
                /// 有
                /// </summary>
                public const string COMMERCE_CARD_TYPE_ACTIVE = "COMMERCE_CARD_TYPE_ACTIVE";
            }

            /// <summary>
            /// 企业卡片按钮样式
            /// </summary>
            public class SceneInventory3
            {
                /// <summary>
                /// 购买
                /// </summary>
                public const string BUTTON_TEXT_BUY = "BUTTON_TEXT_BUY";
                /// <summary>
                /// 预约 
                /// </summary>
                public const string BUTTON_TEXT_ORDER = "BUTTON_TEXT_ORDER";
            }
            /// <summary>
            /// 企业卡片广告显示时长
            /// </summary>
            public class SceneInventory4
            {
                /// <summary>
                /// 默认时长-7s
                /// </summary>
                public const string ADVANCED_DURATION_TYPE_DEFAULT = "ADVANCED_DURATION_TYPE_DEFAULT";
                /// <summary>
                /// 满屏播放
                /// </summary>
                public const string ADVANCED_DURATION_TYPE_DEFAULT1 = "ADVANCED_DURATION_TYPE_DEFAULT";
            }

            /// <summary>
            /// Holds the same three strings as Tools.ActivateType, and in the same order. The two
            /// classes compare equal value for value, but a change made in one is not carried over
            /// to the other.
            /// </summary>
            public class SceneInventory5
            {
                /// <summary>
                /// 发布一个月内
                /// </summary>
                public const string WITH_IN_A_MONTH = "WITH_IN_A_MONTH";
                /// <summary>
                /// 发布1-3个月内
                /// </summary>
                public const string ONE_MONTH_2_THREE_MONTH = "ONE_MONTH_2_THREE_MONTH";
                /// <summary>
                /// 发布>3个月
                /// </summary>
                public const string THREE_MONTH_EAILIER = "THREE_MONTH_EAILIER";
            }

            /// <summary>
            /// Its first five values (ENTERTAINMENT to HISTORY) equal members of
            /// Tools.ArticleCategory, and the remaining values equal members of Creative.Status of
            /// the same name. A string that matches one of these constants therefore also matches a
            /// constant in one of those classes.
            /// </summary>
            public class Status6
            {
                /// <summary>
                /// 娱乐
                /// </summary>
                public const string ENTERTAINMENT = "ENTERTAINMENT";
                /// <summary>
                /// 社会
                /// </summary>
                public const string SOCIETY = "SOCIETY";
                /// <summary>
                /// 汽车
                /// </summary>
                public const string CARS = "CARS";
                /// <summary>
                /// 国际
                /// </summary>
                public const string INTERNATIONAL = "INTERNATIONAL";
                /// <summary>
                /// 历史
                /// </summary>
                public const string HISTORY = "HISTORY";
                /// <summary>
                /// 广告组超出预算
                /// </summary>
                public const string CREATIVE_STATUS_CAMPAIGN_EXCEED = "CREATIVE_STATUS_CAMPAIGN_EXCEED";
                /// <summary>
                /// 审核中
                /// </summary>
                public const string CREATIVE_STATUS_AUDIT = "CREATIVE_STATUS_AUDIT";
                /// <summary>
                /// 二次审核中
                /// </summary>
                public const string CREATIVE_STATUS_REAUDIT = "CREATIVE_STATUS_REAUDIT";
                /// <summary>
                /// 已删除
                /// </summary>
                public const string CREATIVE_STATUS_DELETE = "CREATIVE_STATUS_DELETE";
                /// <summary>
                /// 已完成
                /// </summary>
                public const string CREATIVE_STATUS_DONE = "CREATIVE_STATUS_DONE";
                /// <summary>
                /// 广告暂停中 
                /// </summary>
                public const string CREATIVE_STATUS_AD_DISABLE = "CREATIVE_STATUS_AD_DISABLE";
                /// <summary>
                /// 审核不通过
                /// </summary>
                public const string CREATIVE_STATUS_AUDIT_DENY = "CREATIVE_STATUS_AUDIT_DENY";
                /// <summary>
                /// 账户余额不足
                /// </summary>
                public const string CREATIVE_STATUS_BALANCE_EXCEED = "CREATIVE_STATUS_BALANCE_EXCEED";
                /// <summary>
                /// 创意超出预算
                /// </summary>
                public const string CREATIVE_STATUS_BUDGET_EXCEED = "CREATIVE_STATUS_BUDGET_EXCEED";
                /// <summary>
                /// 数据错误
                /// </summary>
                public const string CREATIVE_STATUS_DATA_ERROR = "CREATIVE_STATUS_DATA_ERROR";
                /// <summary>
                /// 预上线
                /// </summary>
                public const string CREATIVE_STATUS_PRE_ONLINE = "CREATIVE_STATUS_PRE_ONLINE";
                /// <summary>
                /// 广告审核中
                /// </summary>
                public const string CREATIVE_STATUS_AD_AUDIT = "CREATIVE_STATUS_AD_AUDIT";
                /// <summary>
                /// 广告二次审核中
                /// </summary>
                public const string CREATIVE_STATUS_AD_REAUDIT = "CREATIVE_STATUS_AD_REAUDIT";
                /// <summary>
                /// 该关联广告审核未通过
                /// </summary>
                public const string CREATIVE_STATUS_AD_AUDIT_DENY = "CREATIVE_STATUS_AD_AUDIT_DENY";
                /// <summary>
                /// 获取添加审核中包含归档广告的数据
                /// </summary>
                public const string CREATIVE_STATUS_ALL = "CREATIVE_STATUS_ALL";
                /// <summary>
                /// 未被删除
                /// </summary>
                public const string CREATIVE_STATUS_NOT_DELETE = "CREATIVE_STATUS_NOT_DELETE";
                /// <summary>
                /// 广告主预算超限
                /// </summary>
                public const string CREATIVE_STATUS_ADVERTISER_BUDGET_EXCEED = "CREATIVE_STATUS_ADVERTISER_BUDGET_EXCEED";
            }
        }

        /// <summary>
        /// Groups reporting codes: the id type a statistic is tied to, time granularity, and the
        /// group-by fields. ReportTimeGranularity carries only the daily and hourly values.
        /// STAT_TIME_GRANULARITY holds those same two strings plus month and week. STAT_GROUP_BY is
        /// repeated field for field by Tools.AsycGroupConditon, apart from
        /// STAT_GROUP_BY_EXTERNAL_ACTION, which appears only here.
        /// </summary>
        public class Report
        {
            /// <summary>
            /// 关联类型
            /// </summary>
            public class ReportIdType
            {
                /// <summary>
                /// 广告主
                /// </summary>
                public const string AUDIENCE_STAT_ID_TYPE_ADVERTISER = "AUDIENCE_STAT_ID_TYPE_ADVERTISER";
                /// <summary>
                /// 广告计划
                /// </summary>
                public const string AUDIENCE_STAT_ID_TYPE_CAMPAIGN = "AUDIENCE_STAT_ID_TYPE_CAMPAIGN";
                /// <summary>
                /// 广告
                /// </summary>
                public const string AUDIENCE_STAT_ID_TYPE_AD = "AUDIENCE_STAT_ID_TYPE_AD";
            }

            /// <summary>
            /// 报表时间
            /// </summary>
            public class ReportTimeGranularity
            {
                /// <summary>
                /// 按日
                /// </summary>
                public const string STAT_TIME_GRANULARITY_DAILY = "STAT_TIME_GRANULARITY_DAILY";
                /// <summary>
                /// 按小时
                /// </summary>
                public const string STAT_TIME_GRANULARITY_HOURLY = "STAT_TIME_GRANULARITY_HOURLY";
            }

            /// <summary>
            /// 按指标分组
            /// </summary>
            public class STAT_GROUP_BY
            {
                /// <summary>
                /// 字段
                /// </summary>
                public const string STAT_GROUP_BY_FIELD_ID = "STAT_GROUP_BY_FIELD_ID";
                /// <summary>
                /// 按广告主
                /// </summary>
                public const string STAT_GROUP_BY_ADVERTISER_ID = "STAT_GROUP_BY_ADVERTISER_ID";
                /// <summary>
                /// 按广告计划
                /// </summary>
                public const string STAT_GROUP_BY_CAMPAIGN_ID = "STAT_GROUP_BY_CAMPAIGN_ID";
                /// <summary>
                /// 按广告
                /// </summary>
                public const string STAT_GROUP_BY_AD_ID = "STAT_GROUP_BY_AD_ID";
                /// <summary>
                /// 按创意
                /// </summary>
                public const string STAT_GROUP_BY_CREATIVE_ID = "STAT_GROUP_BY_CREATIVE_ID";
                /// <summary>
                /// 按时间
                /// </summary>
                public const string STAT_GROUP_BY_FIELD_STAT_TIME = "STAT_GROUP_BY_FIELD_STAT_TIME";
                /// <summary>
                /// 按月
                /// </summary>
                public const string STAT_GROUP_BY_TIME_MONTH = "STAT_GROUP_BY_TIME_MONTH";
                /// <summary>
                /// 按周
                /// </summary>
                public const string STAT_GROUP_BY_TIME_WEEK = "STAT_GROUP_BY_TIME_WEEK";
                /// <summary>
                /// 按日
                /// </summary>
                public const string STAT_GROUP_BY_TIME_DAY = "STAT_GROUP_BY_TIME_DAY";
                /// <summary>
                /// 按小时
                /// </summary>
                public const string STAT_GROUP_BY_TIME_HOUR = "STAT_GROUP_BY_TIME_HOUR";
                /// <summary>
                /// 按广告收费方式 
                /// </summary>
                public const string STAT_GROUP_BY_PRICING = "STAT_GROUP_BY_PRICING";
                /// <summary>
                /// 按图片样式
                /// </summary>
                public const string STAT_GROUP_BY_IMAGE_MODE = "STAT_GROUP_BY_IMAGE_MODE";
                /// <summary>
                /// 投放媒介
                /// </summary>
                public const string STAT_GROUP_BY_INVENTORY = "STAT_GROUP_BY_INVENTORY";
                /// <summary>
                /// 推广目的
                /// </summary>
                public const string STAT_GROUP_BY_CAMPAIGN_TYPE = "STAT_GROUP_BY_CAMPAIGN_TYPE";
                /// <summary>
                /// 创意制作方式
                /// </summary>
                public const string STAT_GROUP_BY_CREATIVE_MATERIAL_MODE = "STAT_GROUP_BY_CREATIVE_MATERIAL_MODE";
                /// <summary>
                /// 预定转化数
                /// </summary>
                public const string STAT_GROUP_BY_EXTERNAL_ACTION = "STAT_GROUP_BY_EXTERNAL_ACTION";
                /// <summary>
                /// 落地页类型 
                /// </summary>
                public const string STAT_GROUP_BY_LANDING_TYPE = "STAT_GROUP_BY_LANDING_TYPE";
                /// <summary>
                /// 计费类型
                /// </summary>
                public const string STAT_GROUP_BY_PRICING_CATEGORY = "STAT_GROUP_BY_PRICING_CATEGORY";
                /// <summary>
                /// 省份
                /// </summary>
                public const string STAT_GROUP_BY_PROVINCE_NAME = "STAT_GROUP_BY_PROVINCE_NAME";
                /// <summary>
                /// 城市
                /// </summary>
                public const string STAT_GROUP_BY_CITY_NAME = "STAT_GROUP_BY_CITY_NAME";
                /// <summary>
                /// 性别
                /// </summary>
                public const string STAT_GROUP_BY_GENDER = "STAT_GROUP_BY_GENDER";
                /// <summary>
                /// 年龄
                /// </summary>
                public const string STAT_GROUP_BY_AGE = "STAT_GROUP_BY_AGE";
                /// <summary>
                /// 平台
                /// </summary>
                public const string STAT_GROUP_BY_PLATFORM = "STAT_GROUP_BY_PLATFORM";

                /// <summary>
                /// 网络类型 
                /// </summary>
                public const string STAT_GROUP_BY_AC = "STAT_GROUP_BY_AC";

                /// <summary>
                /// 用户属性 
                /// </summary>
                public const string STAT_GROUP_BY_AD_TAG = "STAT_GROUP_BY_AD_TAG";

                /// <summary>
                /// 兴趣 
                /// </summary>
                public const string STAT_GROUP_BY_INTEREST_TAG = "STAT_GROUP_BY_INTEREST_TAG";

                /// <summary>
                /// 找到指定词汇
                /// </summary>
                public const string STAT_GROUP_BY_BIDWORD_ID = "STAT_GROUP_BY_BIDWORD_ID";

                /// <summary>
                /// 用户行为词汇 
                /// </summary>
                public const string STAT_GROUP_BY_QUERY = "STAT_GROUP_BY_QUERY";
                /// <summary>
                ///产品ID（如果是搜索广告且商业化类型为搜索广告，则返回产品的ID，其余返回0）
                /// </summary>
                public const string STAT_GROUP_BY_PRODUCT_ID = "STAT_GROUP_BY_PRODUCT_ID";
                /// <summary>
                /// 产品平台的ID（如果是搜索广告且商业化类型为搜索广告，则返回产品平台的ID，其余返回0）
                /// </summary>
                public const string STAT_GROUP_BY_PRODUCT_PLATFORM_ID = "STAT_GROUP_BY_PRODUCT_PLATFORM_ID";
                /// <summary>
                /// 素材ID（如果是搜索广告且商业化类型为搜索广告，则返回素材的ID，其余返回0）
                /// </summary>
                public const string STAT_GROUP_BY_MATERIAL_ID = "STAT_GROUP_BY_MATERIAL_ID";
            }

            /// <summary>
            /// 分组类型
            /// </summary>
            public class STAT_TIME_GRANULARITY
            {
                /// <summary>
                /// 按月
                /// </summary>
                public const string STAT_TIME_GRANULARITY_MONTH = "STAT_TIME_GRANULARITY_MONTH";
                /// <summary>
                /// 按周
                /// </summary>
                public const string STAT_TIME_GRANULARITY_WEEK = "STAT_TIME_GRANULARITY_WEEK";
                /// <summary>
                /// 按日
                /// </summary>
                public const string STAT_TIME_GRANULARITY_DAILY = "STAT_TIME_GRANULARITY_DAILY";
                /// <summary>
                /// 按小时
                /// </summary>
                public const string STAT_TIME_GRANULARITY_HOURLY = "STAT_TIME_GRANULARITY_HOURLY";
            }
        }

        /// <summary>
        /// Groups audience-data codes: an integer enum for identifier kinds, and string codes for
        /// profile types. ProfileType.DPA and ProfileType.EDUCATION share their text with codes
        /// elsewhere in the file (Campaign.LandingType.DPA and Tools.ArticleCategory.EDUCATION).
        /// </summary>
        public class Dmp
        {
            /// <summary>
            /// Members have explicit values 0, 1, 2, 4, 5, 6 and 7, with no member for 3. A cast
            /// such as (DataType)3 therefore yields an unnamed value, and Enum.IsDefined returns
            /// false for it. Because IMEI is 0, default(DataType) and any unset field read as IMEI,
            /// not as "no type". Code that must tell "not chosen" apart from IMEI needs a nullable
            /// DataType or a separate flag.
            /// </summary>
            public enum DataType
            {
                /// <summary>
                /// imei(原文上传)
                /// </summary>
                IMEI = 0,
                /// <summary>
                /// idfa(原文上传)
                /// </summary>
                IDFA = 1,
                /// <summary>
                /// 开发者用户id;test_uid
                /// </summary>
                UID = 2,
                /// <summary>
                /// imei的md5 hash;b3606b58083760307509921b31
                /// </summary>
                IMEI_MD5 = 4,
                /// <summary>
                /// idfa的md5(原文为大写)
                /// </summary>
                IDFA_MD5 = 5,
                /// <summary>
                /// 手机号加密hash
                /// </summary>
                MOBILE_HASH = 6,
                /// <summary>
                /// oaid值上传经过md5hash的值
                /// </summary>
                OAID = 7,
            }

            /// <summary>
            /// 人群画像类型
            /// </summary>
            public class ProfileType
            {
                /// <summary>
                /// 落地页行为接口
                /// </summary>
                public const string DPA = "DPA";
                /// <summary>
                /// 汽车行为接口
                /// </summary>
                public const string MOTOR = "MOTOR";
                /// <summary>
                /// K12行为
                /// </summary>
                public const string EDUCATION = "EDUCATION";
                /// <summary>
                /// OTA行为
                /// </summary>
                public const string TRAVEL = "TRAVEL";
                /// <summary>
                /// 粉丝行为
                /// </summary>
                public const string ENGAGEMENT = "ENGAGEMENT";
            }
        }


        /// <summary>
        /// 工具
        /// </summary>
        public class Tools
        {
            /// <summary>
            /// 二维码ID类型
            /// </summary>
            public class GetQrcodeIdType
            {
                /// <summary>
                /// 广告计划id
                /// </summary>
                public const string ID_TYPE_AD = "ID_TYPE_AD";
                /// <summary>
                /// 创意id
                /// </summary>
                public const string ID_TYPE_CREATIVE = "ID_TYPE_CREATIVE";
            }

            /// <summary>
            /// 门店类型枚举
            /// </summary>
            public class StoryType
            {
                /// <summary>
                /// 自建门店
                /// </summary>
                public const string STORE_NORMAL = "STORE_NORMAL";
                /// <summary>
                /// 第三方门店
                /// </summary>
                public const string STORE_THIRT_PARTY = "STORE_THIRT_PARTY";
                /// <summary>
                /// 抖音POI门店
                /// </summary>
                public const string STORE_DOUYIN = "STORE_DOUYIN";
                /// <summary>
                /// 通投门店
                /// </summary>
                public const string STORE_LANDING = "STORE_LANDING";
            }

            /// <summary>
            /// 后链行为类型
            /// </summary>
            public class Behaviors
            {
                /// <summary>
                /// 关注了作者的用户
                /// </summary>
                public const string FOLLOWED_USER = "FOLLOWED_USER";
                /// <summary>
                /// 对作者产品发表评论的用户
                /// </summary>
                public const string COMMENTED_USER = "COMMENTED_USER";
                /// <summary>
                /// 喜欢了作者的用户
                /// </summary>
                public const string LIKED_USER = "LIKED_USER";
                /// <summary>
                /// 分享了作者的用户
                /// </summary>
                public const string SHARED_USER = "SHARED_USER";
            }

            /// <summary>
            /// 诊断类型
            /// </summary>
            public class DiagType
            {
                /// <summary>
                /// 点击率
                /// </summary>
                public const string ctr = "ctr";
                /// <summary>
                /// 转化率
                /// </summary>
                public const string cvr = "cvr";
                /// <summary>
                /// 千次展示成本
                /// </summary>
                public const string ecpm = "ecpm";
                /// <summary>
                /// 系统出价
                /// </summary>
                public const string bid = "bid";
            }

            /// <summary>
            /// 评论操作枚举类型
            /// </summary>
            public class OperateType
            {
                /// <summary>
                /// 回复
                /// </summary>
                public const string REPLY = "REPLY";
                /// <summary>
                /// 回复回复
                /// </summary>
                public const string REPLY_TO_REPLY = "REPLY_TO_REPLY";
                /// <summary>
                /// 置顶
                /// </summary>
                public const string STICK_ON_TOP = "STICK_ON_TOP";
                /// <summary>
                /// 取消置顶
                /// </summary>
                public const string CANCEL_STICK = "CANCEL_STICK";
                /// <summary>
                /// 隐藏
                /// </summary>
                public const string HIDE = "HIDE";
                /// <summary>
                /// 黑名单拉黑
                /// </summary>
                public const string BLOCK_USERS = "BLOCK_USERS";
            }

            /// <summary>
            /// 异步任务类型
            /// </summary>
            public class TaskType
            {
                /// <summary>
                /// 创建报表异步任务 
                /// </summary>
                public const string REPORT = "REPORT";
            }

            /// <summary>
            /// 异步分组任务
            /// </summary>
            public class AsycGroupConditon
            {
                /// <summary>
                /// 字段
                /// </summary>
                public const string STAT_GROUP_BY_FIELD_ID = "STAT_GROUP_BY_FIELD_ID";
                /// <summary>
                /// 按广告主
                /// </summary>
                public const string STAT_GROUP_BY_ADVERTISER_ID = "STAT_GROUP_BY_ADVERTISER_ID";
                /// <summary>
                /// 按广告计划
                /// </summary>
                public const string STAT_GROUP_BY_CAMPAIGN_ID = "STAT_GROUP_BY_CAMPAIGN_ID";
                /// <summary>
                /// 按广告
                /// </summary>
                public const string STAT_GROUP_BY_AD_ID = "STAT_GROUP_BY_AD_ID";
                /// <summary>
                /// 按创意
                /// </summary>
                public const string STAT_GROUP_BY_CREATIVE_ID = "STAT_GROUP_BY_CREATIVE_ID";
                /// <summary>
                /// 按时间
                /// </summary>
                public const string STAT_GROUP_BY_FIELD_STAT_TIME = "STAT_GROUP_BY_FIELD_STAT_TIME";
                /// <summary>
                /// 按月
                /// </summary>
                public const string STAT_GROUP_BY_TIME_MONTH = "STAT_GROUP_BY_TIME_MONTH";
                /// <summary>
                /// 按周
                /// </summary>
                public const string STAT_GROUP_BY_TIME_WEEK = "STAT_GROUP_BY_TIME_WEEK";
                /// <summary>
                /// 按日
                /// </summary>
                public const string STAT_GROUP_BY_TIME_DAY = "STAT_GROUP_BY_TIME_DAY";
                /// <summary>
                /// 按小时
                /// </summary>
                public const string STAT_GROUP_BY_TIME_HOUR = "STAT_GROUP_BY_TIME_HOUR";
                /// <summary>
                /// 按广告收费方式 
                /// </summary>
                public const string STAT_GROUP_BY_PRICING = "STAT_GROUP_BY_PRICING";
                /// <summary>
                /// 按图片样式
                /// </summary>
                public const string STAT_GROUP_BY_IMAGE_MODE = "STAT_GROUP_BY_IMAGE_MODE";
                /// <summary>
                /// 投放媒介
                /// </summary>
                public const string STAT_GROUP_BY_INVENTORY = "STAT_GROUP_BY_INVENTORY";
                /// <summary>
                /// 推广目的
                /// </summary>
                public const string STAT_GROUP_BY_CAMPAIGN_TYPE = "STAT_GROUP_BY_CAMPAIGN_TYPE";
                /// <summary>
                /// 创意制作方式
                /// </summary>
                public const string STAT_GROUP_BY_CREATIVE_MATERIAL_MODE = "STAT_GROUP_BY_CREATIVE_MATERIAL_MODE";
                /// <summary>
                /// 落地页类型 
                /// </summary>
                public const string STAT_GROUP_BY_LANDING_TYPE = "STAT_GROUP_BY_LANDING_TYPE";
                /// <summary>
                /// 计费类型
                /// </summary>
                public const string STAT_GROUP_BY_PRICING_CATEGORY = "STAT_GROUP_BY_PRICING_CATEGORY";
                /// <summary>
                /// 省份
                /// </summary>
                public const string STAT_GROUP_BY_PROVINCE_NAME = "STAT_GROUP_BY_PROVINCE_NAME";
                /// <summary>
                /// 城市
                /// </summary>
                public const string STAT_GROUP_BY_CITY_NAME = "STAT_GROUP_BY_CITY_NAME";
                /// <summary>
                /// 性别
                /// </summary>
                public const string STAT_GROUP_BY_GENDER = "STAT_GROUP_BY_GENDER";
                /// <summary>
                /// 年龄
                /// </summary>
                public const string STAT_GROUP_BY_AGE = "STAT_GROUP_BY_AGE";
                /// <summary>
                /// 平台
                /// </summary>
                public const string STAT_GROUP_BY_PLATFORM = "STAT_GROUP_BY_PLATFORM";
                /// <summary>
                /// 网络类型 
                /// </summary>
                public const string STAT_GROUP_BY_AC = "STAT_GROUP_BY_AC";
                /// <summary>
                /// 用户属性 
                /// </summary>
                public const string STAT_GROUP_BY_AD_TAG = "STAT_GROUP_BY_AD_TAG";
                /// <summary>
                /// 兴趣 
                /// </summary>
                public const string STAT_GROUP_BY_INTEREST_TAG = "STAT_GROUP_BY_INTEREST_TAG";
                /// <summary>
                /// 找到指定词汇
                /// </summary>
                public const string STAT_GROUP_BY_BIDWORD_ID = "STAT_GROUP_BY_BIDWORD_ID";
                /// <summary>
                /// 用户行为词汇 
                /// </summary>
                public const string STAT_GROUP_BY_QUERY = "STAT_GROUP_BY_QUERY";
                /// <summary>
                ///产品ID（如果是搜索广告且商业化类型为搜索广告，则返回产品的ID，其余返回0）
                /// </summary>
                public const string STAT_GROUP_BY_PRODUCT_ID = "STAT_GROUP_BY_PRODUCT_ID";
                /// <summary>
                /// 产品平台的ID（如果是搜索广告且商业化类型为搜索广告，则返回产品平台的ID，其余返回0）
                /// </summary>
                public const string STAT_GROUP_BY_PRODUCT_PLATFORM_ID = "STAT_GROUP_BY_PRODUCT_PLATFORM_ID";
                /// <summary>
                /// 素材ID（如果是搜索广告且商业化类型为搜索广告，则返回素材的ID，其余返回0）
                /// </summary>
                public const string STAT_GROUP_BY_MATERIAL_ID = "STAT_GROUP_BY_MATERIAL_ID";
            }

            /// <summary>
            /// 异步任务状态
            /// </summary>
            public class AnsycTaskStatus
            {
                /// <summary>
                /// 创建
                /// </summary>
                public const string ASYNC_TASK_STATUS_CREATED = "ASYNC_TASK_STATUS_CREATED";
                /// <summary>
                /// 正在执行
                /// </summary>
                public const string ASYNC_TASK_STATUS_EXECUTING = "ASYNC_TASK_STATUS_EXECUTING";
                /// <summary>
                /// 执行第二阶段
                /// </summary>
                public const string ASYNC_TASK_STATUS_EXECUTING_STAGE2 = "ASYNC_TASK_STATUS_EXECUTING_STAGE2";
                /// <summary>
                /// 已完成
                /// </summary>
                public const string ASYNC_TASK_STATUS_COMPLETED = "ASYNC_TASK_STATUS_COMPLETED";
                /// <summary>
                /// 创建失败
                /// </summary>
                public const string ASYNC_TASK_STATUS_FAILED = "ASYNC_TASK_STATUS_FAILED";
            }

            /// <summary>
            /// 分组类型
            /// </summary>
            public class TimeGranularityType
            {
                /// <summary>
                /// 按月
                /// </summary>
                public const string STAT_TIME_GRANULARITY_MONTH = "STAT_TIME_GRANULARITY_MONTH";
                /// <summary>
                /// 按周
                /// </summary>
                public const string STAT_TIME_GRANULARITY_WEEK = "STAT_TIME_GRANULARITY_WEEK";
                /// <summary>
                /// 按日
                /// </summary>
                public const string STAT_TIME_GRANULARITY_DAILY = "STAT_TIME_GRANULARITY_DAILY";
                /// <summary>
                /// 按小时
                /// </summary>
                public const string STAT_TIME_GRANULARITY_HOURLY = "STAT_TIME_GRANULARITY_HOURLY";
            }

            /// <summary>
            /// 素材样式
            /// </summary>
            public class ImageMode
            {
                /// <summary>
                /// 小图
                /// </summary>
                public const string CREATIVE_IMAGE_MODE_SMALL = "CREATIVE_IMAGE_MODE_SMALL";
                /// <summary>
                /// 大图
                /// </summary>
                public const string CREATIVE_IMAGE_MODE_LARGE = "CREATIVE_IMAGE_MODE_LARGE";
                /// <summary>
                /// 组图
                /// </summary>
                public const string CREATIVE_IMAGE_MODE_GROUP = "CREATIVE_IMAGE_MODE_GROUP";
                /// <summary>
                /// 视频
                /// </summary>
                public const string CREATIVE_IMAGE_MODE_VIDEO = "CREATIVE_IMAGE_MODE_VIDEO";
                /// <summary>
                /// GIF
                /// </summary>
                public const string CREATIVE_IMAGE_MODE_GIF = "CREATIVE_IMAGE_MODE_GIF";
                /// <summary>
                /// 垂直的大图
                /// </summary>
                public const string CREATIVE_IMAGE_MODE_LARGE_VERTICAL = "CREATIVE_IMAGE_MODE_LARGE_VERTICAL";
                /// <summary>
                /// 垂直视频
                /// </summary>
                public const string CREATIVE_IMAGE_MODE_VIDEO_VERTICAL = "CREATIVE_IMAGE_MODE_VIDEO_VERTICAL";
                /// <summary>
                /// 头条搜索 搜索广告图片
                /// </summary>
                public const string TOUTIAO_SEARCH_AD_IMAGE = "TOUTIAO_SEARCH_AD_IMAGE";
                /// <summary>
                /// 搜索广告小图片模式（视频+图片）
                /// </summary>
                public const string SEARCH_AD_SMALL_IMAGE = "SEARCH_AD_SMALL_IMAGE";
                /// <summary>
                /// 穿山甲开屏图片/视频
                /// </summary>
                public const string CREATIVE_IMAGE_MODE_UNION_SPLASH = "CREATIVE_IMAGE_MODE_UNION_SPLASH";
                /// <summary>
                /// 开屏视频(物料为视频)
                /// </summary>
                public const string CREATIVE_IMAGE_MODE_UNION_SPLASH_VIDEO = "CREATIVE_IMAGE_MODE_UNION_SPLASH_VIDEO";
            }

            /// <summary>
            /// 行为场景
            /// </summary>
            public class ActionScene
            {
                /// <summary>
                /// 电商场景
                /// </summary>
                public const string E_COMMERCE = "E_COMMERCE";
                /// <summary>
                /// 资讯场景
                /// </summary>
                public const string NEWS = "NEWS";
                /// <summary>
                /// 应用场景
                /// </summary>
                public const string APP = "APP";
            }

            /// <summary>
            /// 标签类型
            /// </summary>
            public class TagType
            {
                /// <summary>
                /// 分类词
                /// </summary>
                public const string CATEGORY = "CATEGORY";
                /// <summary>
                /// 核心词
                /// </summary>
                public const string KEYWORD = "KEYWORD";
            }

            /// <summary>
            /// 受众定向行为兴趣类型
            /// </summary>
            public class TargetingType
            {
                /// <summary>
                /// 行为
                /// </summary>
                public const string ACTION = "ACTION";
                /// <summary>
                /// 兴趣
                /// </summary>
                public const string INTEREST = "INTEREST";
            }

            /// <summary>
            /// 营销秒开分享图 上传类型
            /// </summary>
            public class UploadType
            {
                /// <summary>
                /// 文件上传
                /// </summary>
                public const string UPLOAD_BY_FILE = "UPLOAD_BY_FILE";
                /// <summary>
                /// 文件链接
                /// </summary>
                public const string UPLOAD_BY_URL = "UPLOAD_BY_URL";
            }

            /// <summary>
            /// 营销秒开分享图 上传去向
            /// </summary>
            public class UploadTo
            {
                /// <summary>
                /// 站替
                /// </summary>
                public const string CG = "CG";
                /// <summary>
                /// 广告
                /// </summary>
                public const string AD = "AD";
            }

            /// <summary>
            /// 转化目标类型
            /// </summary>
            public class ConvertType
            {
                /// <summary>
                /// 点击拨打电话
                /// </summary>
                public const string AD_CONVERT_TYPE_PHONE = "AD_CONVERT_TYPE_PHONE";
                /// <summary>
                /// 表单提交 
                /// </summary>
                public const string AD_CONVERT_TYPE_FORM = "AD_CONVERT_TYPE_FORM";
                /// <summary>
                /// 导航
                /// </summary>
                public const string AD_CONVERT_TYPE_MAP_SEARCH = "AD_CONVERT_TYPE_MAP_SEARCH";
                /// <summary>
                /// 完成下载
                /// </summary>
                public const string AD_CONVERT_TYPE_DOWNLOAD_FINiSH = "AD_CONVERT_TYPE_DOWNLOAD_FINiSH";
                /// <summary>
                /// 按钮回调
                /// </summary>
                public const string AD_CONVERT_TYPE_BUTTON = "AD_CONVERT_TYPE_BUTTON";
                /// <summary>
                /// Xpath回调
                /// </summary>
                public const string AD_CONVERT_TYPE_XPATH = "AD_CONVERT_TYPE_XPATH";
                /// <summary>
                /// 页面停留 
                /// </summary>
                public const string AD_CONVERT_TYPE_VIEW = "AD_CONVERT_TYPE_VIEW";
                /// <summary>
                /// 激活
                /// </summary>
                public const string AD_CONVERT_TYPE_ACTIVE = "AD_CONVERT_TYPE_ACTIVE";
                /// <summary>
                /// 开始下载
                /// </summary>
                public const string AD_CONVERT_TYPE_DOWNLOAD_START = "AD_CONVERT_TYPE_DOWNLOAD_START";
                /// <summary>
                /// 点击QQ
                /// </summary>
                public const string AD_CONVERT_TYPE_QQ = "AD_CONVERT_TYPE_QQ";
                /// <summary>
                /// 抽奖
                /// </summary>
                public const string AD_CONVERT_TYPE_LOTTERY = "AD_CONVERT_TYPE_LOTTERY";
                /// <summary>
                /// 报名
                /// </summary>
                public const string AD_CONVERT_TYPE_VOTE = "AD_CONVERT_TYPE_VOTE";
                /// <summary>
                /// 激活注册
                /// </summary>
                public const string AD_CONVERT_TYPE_ACTIVE_REGISTER = "AD_CONVERT_TYPE_ACTIVE_REGISTER";
                /// <summary>
                /// 付费 
                /// </summary>
                public const string AD_CONVERT_TYPE_PAY = "AD_CONVERT_TYPE_PAY";
                /// <summary>
                /// 明确安装 
                /// </summary>
                public const string AD_CONVERT_TYPE_INSTALL_FINISH = "AD_CONVERT_TYPE_INSTALL_FINISH";
                /// <summary>
                /// 发短信
                /// </summary>
                public const string AD_CONVERT_TYPE_MESSAGE = "AD_CONVERT_TYPE_MESSAGE";
                /// <summary>
                /// 打开 App
                /// </summary>
                public const string AD_CONVERT_TYPE_REDIRECT = "AD_CONVERT_TYPE_REDIRECT";
                /// <summary>
                /// 点击购物
                /// </summary>
                public const string AD_CONVERT_TYPE_SHOPPING = "AD_CONVERT_TYPE_SHOPPING";
                /// <summary>
                /// 点击咨询
                /// </summary>
                public const string AD_CONVERT_TYPE_CONSULT = "AD_CONVERT_TYPE_CONSULT";
                /// <summary>
                /// 下单
                /// </summary>
                public const string AD_CONVERT_TYPE_WECHAT = "AD_CONVERT_TYPE_WECHAT";
                /// <summary>
                /// 其他
                /// </summary>
                public const string AD_CONVERT_TYPE_OTHER = "AD_CONVERT_TYPE_OTHER";
                /// <summary>
                /// 应用-下单
                /// </summary>
                public const string AD_CONVERT_TYPE_APP_ORDER = "AD_CONVERT_TYPE_APP_ORDER";
                /// <summary>
                /// 应用-详情页浏览
                /// </summary>
                public const string AD_CONVERT_TYPE_APP_UV = "AD_CONVERT_TYPE_APP_UV";
                /// <summary>
                /// 应用-加购物车
                /// </summary>
                public const string AD_CONVERT_TYPE_APP_CART = "AD_CONVERT_TYPE_APP_CART";
                /// <summary>
                /// 应用-付费
                /// </summary>
                public const string AD_CONVERT_TYPE_APP_PAY = "AD_CONVERT_TYPE_APP_PAY";
                /// <summary>
                /// 销售线索
                /// </summary>
                public const string AD_CONVERT_TYPE_SALES_LEAD = "AD_CONVERT_TYPE_SALES_LEAD";
                /// <summary>
                /// 次留游戏成瘾
                /// </summary>
                public const string AD_CONVERT_TYPE_GAME_ADDICTION = "AD_CONVERT_TYPE_GAME_ADDICTION";
                /// <summary>
                /// 有效聊天
                /// </summary>
                public const string AD_CONVERT_TYPE_CUSTOMER_EFFECTIVE = "AD_CONVERT_TYPE_CUSTOMER_EFFECTIVE";
                /// <summary>
                /// 复制微信号
                /// </summary>
                public const string AD_CONVERT_TYPE_EFFECTIVE_COPY = "AD_CONVERT_TYPE_EFFECTIVE_COPY";
                /// <summary>
                /// 领优惠券
                /// </summary>
                public const string AD_CONVERT_TYPE_COUPON = "AD_CONVERT_TYPE_COUPON";
                /// <summary>
                /// 应用详情页浏览
                /// </summary>
                public const string AD_CONVERT_TYPE_APP_DETAIL_UV = "AD_CONVERT_TYPE_APP_DETAIL_UV";
                /// <summary>
                /// 注册
                /// </summary>
                public const string AD_CONVERT_TYPE_RSS = "AD_CONVERT_TYPE_RSS";
                /// <summary>
                /// 表单提交(不打开落地页的转化版位)
                /// </summary>
                public const string AD_CONVERT_TYPE_FORM_CONNECT = "AD_CONVERT_TYPE_FORM_CONNECT";
                /// <summary>
                /// 表单有效提交
                /// </summary>
                public const string AD_CONVERT_TYPE_FORM_ANSWER = "AD_CONVERT_TYPE_FORM_ANSWER";
                /// <summary>
                /// 电话拨通
                /// </summary>
                public const string AD_CONVERT_TYPE_DIALBACK = "AD_CONVERT_TYPE_DIALBACK";
                /// <summary>
                /// 通话时长>10s(不打开落地页蓝易云)
                /// </summary>
                public const string AD_CONVERT_TYPE_DIALBACK_CONFIRM = "AD_CONVERT_TYPE_DIALBACK_CONFIRM";
                /// <summary>
                /// 通话时长 (不打开落地页融合云)
                /// </summary>
                public const string AD_CONVERT_TYPE_DIALBACK_CONNECT = "AD_CONVERT_TYPE_DIALBACK_CONNECT";
                /// <summary>
                /// 表单统计(不打开落地页)
                /// </summary>
                public const string AD_CONVERT_TYPE_MULTIPLE = "AD_CONVERT_TYPE_MULTIPLE";
                /// <summary>
                /// 电话接通 
                /// </summary>
                public const string AD_CONVERT_TYPE_PHONE_CONFIRM = "AD_CONVERT_TYPE_PHONE_CONFIRM";
                /// <summary>
                /// 组件拨入
                /// </summary>
                public const string AD_CONVERT_TYPE_PHONE_CONNECT = "AD_CONVERT_TYPE_PHONE_CONNECT";
                /// <summary>
                /// 有效拨打(10秒)
                /// </summary>
                public const string AD_CONVERT_TYPE_PHONE_EFFECTIVE = "AD_CONVERT_TYPE_PHONE_EFFECTIVE";
                /// <summary>
                /// 聊天反馈
                /// </summary>
                public const string AD_CONVERT_TYPE_CONSULT_EFFECTIVE = "AD_CONVERT_TYPE_CONSULT_EFFECTIVE";
                /// <summary>
                /// 留资
                /// </summary>
                public const string AD_CONVERT_TYPE_FORM_DEEP = "AD_CONVERT_TYPE_FORM_DEEP";
                /// <summary>
                /// 更新等级
                /// </summary>
                public const string AD_CONVERT_TYPE_UPDATE_LEVEL = "AD_CONVERT_TYPE_UPDATE_LEVEL";
                /// <summary>
                /// 创建角色
                /// </summary>
                public const string AD_CONVERT_TYPE_CREATE_GAMEROLE = "AD_CONVERT_TYPE_CREATE_GAMEROLE";
                /// <summary>
                /// 次留
                /// </summary>
                public const string AD_CONVERT_TYPE_NEXT_DAY_OPEN = "AD_CONVERT_TYPE_NEXT_DAY_OPEN";
                /// <summary>
                /// 无效线索
                /// </summary>
                public const string AD_CONVERT_TYPE_INVALID_CLUE = "AD_CONVERT_TYPE_INVALID_CLUE";
                /// <summary>
                /// 有意向线索
                /// </summary>
                public const string AD_CONVERT_TYPE_INTENTION_CLUE = "AD_CONVERT_TYPE_INTENTION_CLUE";
                /// <summary>
                /// 高价值线索
                /// </summary>
                public const string AD_CONVERT_TYPE_HIGH_VALUE_CLUE = "AD_CONVERT_TYPE_HIGH_VALUE_CLUE";
                /// <summary>
                /// 成交线索
                /// </summary>
                public const string AD_CONVERT_TYPE_PAID_CLUE = "AD_CONVERT_TYPE_PAID_CLUE";
                /// <summary>
                /// 进入店铺
                /// </summary>
                public const string AD_CONVERT_TYPE_REDIRECT_TO_SHOP = "AD_CONVERT_TYPE_REDIRECT_TO_SHOP";
                /// <summary>
                /// 关注
                /// </summary>
                public const string AD_CONVERT_TYPE_FOLLOW_ACTION = "AD_CONVERT_TYPE_FOLLOW_ACTION";
                /// <summary>
                /// 私信
                /// </summary>
                public const string AD_CONVERT_TYPE_MESSAGE_ACTION = "AD_CONVERT_TYPE_MESSAGE_ACTION";
                /// <summary>
                /// 系列互动
                /// </summary>
                public const string AD_CONVERT_TYPE_INTERACTION = "AD_CONVERT_TYPE_INTERACTION";
            }

            /// <summary>
            /// 预定转化量枚举
            /// </summary>
            public class PDefinedConvertType
            {
                /// <summary>
                /// The PDefinedConvertType class holds long constants whose value always equals
                /// their numeric suffix, for example PredefinedConvertCode1 = 1 and, further down,
                /// DCT_100 = 100. As they are typed long, storing one in an int field needs an
                /// explicit cast even though each value is small: C# allows an implicit constant
                /// conversion from long only to ulong. They can be used as case labels in a switch
                /// over a long.
                /// </summary>
                public const long PredefinedConvertCode1 = 1;
                public const long PredefinedConvertCode2 = 2;
                public const long PredefinedConvertCode3 = 3;
                public const long PredefinedConvertCode4 = 4;
                public const long PredefinedConvertCode5 = 5;
                public const long PredefinedConvertCode6 = 6;
                public const long PredefinedConvertCode7 = 7;
                public const long PredefinedConvertCode8 = 8;
                public const long PredefinedConvertCode9 = 9;
                public const long PredefinedConvertCode10 = 10;
                public const long PredefinedConvertCode11 = 11;
                public const long PredefinedConvertCode12 = 12;
                public const long PredefinedConvertCode13 = 13;
                public const long PredefinedConvertCode14 = 14;
                public const long PredefinedConvertCode15 = 15;
                public const long PredefinedConvertCode16 = 16;
                public const long PredefinedConvertCode17 = 17;
                public const long PredefinedConvertCode18 = 18;
                public const long PredefinedConvertCode19 = 19;
                /// <summary>
                /// PredefinedConvertCode20 is the last field with this prefix. From 21 upward the
                /// same pattern, value equal to suffix, continues under the DCT_ prefix.
                /// </summary>
                public const long PredefinedConvertCode20 = 20;
                /// <summary>
                /// DCT_21 starts the DCT_ run, which carries on from PredefinedConvertCode20
                /// without a break, so the values 1 through 53 are all present with no gaps.
                /// </summary>
                public const long DCT_21 = 21;
                public const long DCT_22 = 22;
                public const long DCT_23 = 23;
                public const long DCT_24 = 24;
                public const long DCT_25 = 25;
                public const long DCT_26 = 26;
                public const long DCT_27 = 27;
                public const long DCT_28 = 28;
                public const long DCT_29 = 29;
                public const long DCT_30 = 30;
                public const long DCT_31 = 31;
                public const long DCT_32 = 32;
                public const long DCT_33 = 33;
                public const long DCT_34 = 34;
                public const long DCT_35 = 35;
                public const long DCT_36 = 36;
                public const long DCT_37 = 37;
                public const long DCT_38 = 38;
                public const long DCT_39 = 39;
                public const long DCT_40 = 40;
                public const long DCT_41 = 41;
                public const long DCT_42 = 42;
                public const long DCT_43 = 43;
                public const long DCT_44 = 44;
                public const long DCT_45 = 45;
                public const long DCT_46 = 46;
                public const long DCT_47 = 47;
                public const long DCT_48 = 48;
                public const long DCT_49 = 49;
                public const long DCT_50 = 50;
                public const long DCT_51 = 51;
                public const long DCT_52 = 52;
                /// <summary>
                /// DCT_53 closes the first unbroken run. There are no fields for 54 through 59, so
                /// code that walks these constants by adding 1 to a value would reach numbers with
                /// no name.
                /// </summary>
                public const long DCT_53 = 53;
                /// <summary>
                /// DCT_60 resumes after the gap of 54–59. The next run covers 60 to 63 only.
                /// </summary>
                public const long DCT_60 = 60;
                public const long DCT_61 = 61;
                public const long DCT_62 = 62;
                /// <summary>
                /// DCT_63 is followed directly by DCT_65. No field has the value 64.
                /// </summary>
                public const long DCT_63 = 63;
                /// <summary>
                /// DCT_65 starts a run that goes up to DCT_70.
                /// </summary>
                public const long DCT_65 = 65;
                public const long DCT_66 = 66;
                public const long DCT_67 = 67;
                public const long DCT_68 = 68;
                public const long DCT_69 = 69;
                /// <summary>
                /// DCT_70 is the last field before a gap of 71 through 92, the largest gap in this
                /// class.
                /// </summary>
                public const long DCT_70 = 70;
                /// <summary>
                /// DCT_93 starts the final unbroken run, which goes from 93 up to 156.
                /// </summary>
                public const long DCT_93 = 93;
                public const long DCT_94 = 94;
                public const long DCT_95 = 95;
                public const long DCT_96 = 96;
                public const long DCT_97 = 97;
                public const long DCT_98 = 98;
                public const long DCT_99 = 99;
                public const long DCT_100 = 100;
                public const long DCT_101 = 101;
                public const long DCT_102 = 102;
                public const long DCT_103 = 103;
                public const long DCT_104 = 104;
                public const long DCT_105 = 105;
                public const long DCT_106 = 106;
                public const long DCT_107 = 107;
                public const long DCT_108 = 108;
                public const long DCT_109 = 109;
                public const long DCT_110 = 110;
                public const long DCT_111 = 111;
                public const long DCT_112 = 112;
                public const long DCT_113 = 113;
                public const long DCT_114 = 114;
                public const long DCT_115 = 115;
                public const long DCT_116 = 116;
                public const long DCT_117 = 117;
                public const long DCT_118 = 118;
                public const long DCT_119 = 119;
                public const long DCT_120 = 120;
                public const long DCT_121 = 121;
                public const long DCT_122 = 122;
                public const long DCT_123 = 123;
                public const long DCT_124 = 124;
                public const long DCT_125 = 125;
                public const long DCT_126 = 126;
                public const long DCT_127 = 127;
                public const long DCT_128 = 128;
                public const long DCT_129 = 129;
                public const long DCT_130 = 130;
                public const long DCT_131 = 131;
                public const long DCT_132 = 132;
                public const long DCT_133 = 133;
                public const long DCT_134 = 134;
                public const long DCT_135 = 135;
                public const long DCT_136 = 136;
                public const long DCT_137 = 137;
                public const long DCT_138 = 138;
                public const long DCT_139 = 139;
                public const long DCT_140 = 140;
                public const long DCT_141 = 141;
                public const long DCT_142 = 142;
                public const long DCT_143 = 143;
                public const long DCT_144 = 144;
                public const long DCT_145 = 145;
                public const long DCT_146 = 146;
                public const long DCT_147 = 147;
                public const long DCT_148 = 148;
                public const long DCT_149 = 149;
                public const long DCT_150 = 150;
                public const long DCT_151 = 151;
                public const long DCT_152 = 152;
                public const long DCT_153 = 153;
                public const long DCT_154 = 154;
                public const long DCT_155 = 155;
                /// <summary>
                /// DCT_156 has the highest value in this class. Reflection over the public const
                /// fields of PDefinedConvertType returns every value from 1 to 156 except those in
                /// the gaps noted above, that is 54–59, 64 and 71–92.
                /// </summary>
                public const long DCT_156 = 156;
            }

            /// <summary>
            /// 转化状态
            /// </summary>
            public class AdConvertOptStatus
            {
                /// <summary>
                /// 启用
                /// </summary>
                public const string AD_CONVERT_OPT_STATUS_ENABLE = "AD_CONVERT_OPT_STATUS_ENABLE";
                /// <summary>
                /// 暂停
                /// </summary>
                public const string AD_CONVERT_OPT_STATUS_DISABLE = "AD_CONVERT_OPT_STATUS_DISABLE";
                /// <summary>
                /// 只暂停归因
                /// </summary>
                public const string AD_CONVERT_OPT_STATUS_PAUSE = "AD_CONVERT_OPT_STATUS_PAUSE";
            }

            /// <summary>
            /// 转化目标状态(广告创建时默认为激活态)
            /// </summary>
            public class ConvertStatus
            {
                /// <summary>
                /// 激活态
                /// </summary>
                public const string AD_CONVERT_STATUS_ACTIVE = "AD_CONVERT_STATUS_ACTIVE";
                /// <summary>
                /// 非激活态(超过28天未归因转化)
                /// </summary>
                public const string AD_CONVERT_STATUS_INACTIVE = "AD_CONVERT_STATUS_INACTIVE";
            }

            /// <summary>
            /// 转化量类型
            /// </summary>
            public class ConvertSourceType
            {
                /// <summary>
                /// 默认(不区分转化量来源)
                /// </summary>
                public const string AD_CONVERT_SOURCE_TYPE_INTERNAL = "AD_CONVERT_SOURCE_TYPE_INTERNAL";
                /// <summary>
                /// JS代码
                /// </summary>
                public const string AD_CONVERT_SOURCE_TYPE_JS = "AD_CONVERT_SOURCE_TYPE_JS";
                /// <summary>
                /// 公式(Xpath)
                /// </summary>
                public const string AD_CONVERT_SOURCE_TYPE_XPATH = "AD_CONVERT_SOURCE_TYPE_XPATH";
                /// <summary>
                /// 应用商店
                /// </summary>
                public const string AD_CONVERT_SOURCE_TYPE_APP_DOWNLOAD = "AD_CONVERT_SOURCE_TYPE_APP_DOWNLOAD";
                /// <summary>
                /// 原生App
                /// </summary>
                public const string AD_CONVERT_SOURCE_TYPE_API = "AD_CONVERT_SOURCE_TYPE_API";
                /// <summary>
                /// H5小游戏
                /// </summary>
                public const string AD_CONVERT_SOURCE_TYPE_H5_API = "AD_CONVERT_SOURCE_TYPE_H5_API";
                /// <summary>
                /// 小程序
                /// </summary>
                public const string AD_CONVERT_SOURCE_TYPE_SDK = "AD_CONVERT_SOURCE_TYPE_SDK";
                /// <summary>
                /// 落地页
                /// </summary>
                public const string AD_CONVERT_SOURCE_TYPE_OPEN_URL = "AD_CONVERT_SOURCE_TYPE_OPEN_URL";
            }

            /// <summary>
            /// Its three strings also appear, with equal text, in Tools.ConvertType
            /// (AD_CONVERT_TYPE_ACTIVE_REGISTER, AD_CONVERT_TYPE_PAY,
            /// AD_CONVERT_TYPE_NEXT_DAY_OPEN). Each of its values is therefore also a value of
            /// ConvertType, but only these three.
            /// </summary>
            public class ConvertGoalType
            {
                /// <summary>
                /// 应用-激活注册
                /// </summary>
                public const string AD_CONVERT_TYPE_ACTIVE_REGISTER = "AD_CONVERT_TYPE_ACTIVE_REGISTER";
                /// <summary>
                /// 应用-付费
                /// </summary>
                public const string AD_CONVERT_TYPE_PAY = "AD_CONVERT_TYPE_PAY";
                /// <summary>
                /// 次留
                /// </summary>
                public const string AD_CONVERT_TYPE_NEXT_DAY_OPEN = "AD_CONVERT_TYPE_NEXT_DAY_OPEN";
            }

            /// <summary>
            /// 应用类型
            /// </summary>
            public class AppType
            {
                /// <summary>
                /// 安卓应用
                /// </summary>
                public const string APP_ANDROID = "APP_ANDROID";
                /// <summary>
                /// IOS应用
                /// </summary>
                public const string APP_IOS = "APP_IOS";
            }

            /// <summary>
            /// 安卓操作系统版本
            /// </summary>
            public class AndroidOsv
            {
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_0_0 = "0.0";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_2_0 = "2.0";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_2_1 = "2.1";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_2_2 = "2.2";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_2_3 = "2.3";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_3_0 = "3.0";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_3_1 = "3.1";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_3_2 = "3.2";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_4_0 = "4.0";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_4_1 = "4.1";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_4_2 = "4.2";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_4_3 = "4.3";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_4_4 = "4.4";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_4_5 = "4.5";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_5_0 = "5.0";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_5_1 = "5.1";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_6_0 = "6.0";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_7_0 = "7.0";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_7_1 = "7.1";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_8_0 = "8.0";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_8_1 = "8.1";
                /// <summary>
                /// 安卓 
                /// </summary>
                public const string Android_9_0 = "9.0";
            }

            /// <summary>
            /// IOS操作系统版本
            /// </summary>
            public class IosOsv
            {
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_0_0 = "0.0";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_4_0 = "4.0";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_4_1 = "4.1";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_4_2 = "4.2";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_4_3 = "4.3";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_5_0 = "5.0";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_5_1 = "5.1";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_6_0 = "6.0";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_7_0 = "7.0";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_7_1 = "7.1";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_8_0 = "8.0";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_8_1 = "8.1";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_8_2 = "8.2";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_9_0 = "9.0";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_9_1 = "9.1";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_9_2 = "9.2";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_9_3 = "9.3";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_10_1 = "10.1";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_10_2 = "10.2";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_10_3 = "10.3";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_11_0 = "11.0";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_11_1 = "11.1";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_11_2 = "11.2";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_11_3 = "11.3";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_11_4 = "11.4";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_12_0 = "12.0";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS_12_1 = "12.1";
            }

            /// <summary>
            /// 网络类型
            /// </summary>
            public class Ac
            {
                /// <summary>
                /// WIFI
                /// </summary>
                public const string Ac_WIFI = "WIFI";
                /// <summary>
                /// 2G
                /// </summary>
                public const string Ac_2G = "2G";
                /// <summary>
                /// 3G
                /// </summary>
                public const string Ac_3G = "3G";
                /// <summary>
                /// 4G
                /// </summary>
                public const string Ac_4G = "4G";
            }

            /// <summary>
            /// 平台
            /// </summary>
            public class Platform
            {
                /// <summary>
                /// 安卓
                /// </summary>
                public const string ANDROID = "ANDROID";
                /// <summary>
                /// IOS
                /// </summary>
                public const string IOS = "IOS";
                /// <summary>
                /// PC and NONE are the only members of Platform without doc comments. As with
                /// ANDROID and IOS, their values spell the same text as their names.
                /// </summary>
                public const string PC = "PC";
                /// <summary>
                /// Has the same text, "NONE", as Ad.Gender.NONE. The two compare equal as strings,
                /// so only the field or parameter that holds the value shows whether it means
                /// platform or gender.
                /// </summary>
                public const string NONE = "NONE";
            }

            /// <summary>
            /// 运营商
            /// </summary>
            public class Carrier
            {
                /// <summary>
                /// 移动
                /// </summary>
                public const string MOBILE = "MOBILE";
                /// <summary>
                /// 联通
                /// </summary>
                public const string UNICOM = "UNICOM";
                /// <summary>
                /// 电信
                /// </summary>
                public const string TELCOM = "TELCOM";
            }

            /// <summary>
            /// 定位类型
            /// </summary>
            public class LocationType
            {
                /// <summary>
                /// 常居地
                /// </summary>
                public const string HOME = "HOME";
                /// <summary>
                /// 位于
                /// </summary>
                public const string TRAVEL = "TRAVEL";
                /// <summary>
                /// 常驻地
                /// </summary>
                public const string ALL = "ALL";
                /// <summary>
                ///  当前位置 
                /// </summary>
                public const string CURRENT = "CURRENT";
            }

            /// <summary>
            /// 行为兴趣定向选择类型
            /// </summary>
            public class InterestActionMode
            {
                /// <summary>
                /// 不限
                /// </summary>
                public const string UNLIMITED = "UNLIMITED";
                /// <summary>
                /// 自定义
                /// </summary>
                public const string CUSTOM = "CUSTOM";
                /// <summary>
                /// 系统推荐 
                /// </summary>
                public const string RECOMMEND = "RECOMMEND";
            }

            /// <summary>
            /// 设备品牌
            /// </summary>
            public class DeviceBrand
            {
                /// <summary>
                /// 荣耀
                /// </summary>
                public const string HONOR = "HONOR";
                /// <summary>
                /// 苹果
                /// </summary>
                public const string APPLE = "APPLE";
                /// <summary>
                /// 华为
                /// </summary>
                public const string HUAWEI = "HUAWEI";
                /// <summary>
                /// 小米
                /// </summary>
                public const string XIAOMI = "XIAOMI";
                /// <summary>
                /// 三星
                /// </summary>
                public const string SAMSUNG = "SAMSUNG";
                /// <summary>
                /// OPPO
                /// </summary>
                public const string OPPO = "OPPO";
                /// <summary>
                /// vivo
                /// </summary>
                public const string VIVO = "VIVO";
                /// <summary>
                /// 魅族
                /// </summary>
                public const string MEIZU = "MEIZU";
                /// <summary>
                /// 金立
                /// </summary>
                public const string GIONEE = "GIONEE";
                /// <summary>
                /// 酷派
                /// </summary>
                public const string COOLPAD = "COOLPAD";
                /// <summary>
                /// 联想
                /// </summary>
                public const string LENOVO = "LENOVO";
                /// <summary>
                /// 乐视
                /// </summary>
                public const string LETV = "LETV";
                /// <summary>
                /// 中兴
                /// </summary>
                public const string ZTE = "ZTE";
                /// <summary>
                /// 中国移动 
                /// </summary>
                public const string CHINAMOBILE = "CHINAMOBILE";
                /// <summary>
                /// HTC
                /// </summary>
                public const string HTC = "HTC";
                /// <summary>
                /// 小辣椒
                /// </summary>
                public const string PEPPER = "PEPPER";
                /// <summary>
                /// 努比亚
                /// </summary>
                public const string NUBIA = "NUBIA";
                /// <summary>
                /// 海信
                /// </summary>
                public const string HISENSE = "HISENSE";
                /// <summary>
                /// 奇酷 
                /// </summary>
                public const string QIKU = "QIKU";
                /// <summary>
                /// TCL
                /// </summary>
                public const string TCL = "TCL";
                /// <summary>
                /// 索尼
                /// </summary>
                public const string SONY = "SONY";
                /// <summary>
                /// 锤子
                /// </summary>
                public const string SMARTISAN = "SMARTISAN";
                /// <summary>
                /// 360
                /// </summary>
                public const string Brand360 = "360";
                /// <summary>
                /// 一加
                /// </summary>
                public const string ONEPLUS = "ONEPLUS";
                /// <summary>
                /// LG
                /// </summary>
                public const string LG = "LG";
                /// <summary>
                /// Moto
                /// </summary>
                public const string MOTO = "MOTO";
                /// <summary>
                /// 诺基亚
                /// </summary>
                public const string NOKIA = "NOKIA";
                /// <summary>
                /// Google 
                /// </summary>
                public const string GOOGLE = "GOOGLE";
            }

            /// <summary>
            /// 文章分类枚举
            /// </summary>
            public class ArticleCategory
            {
                /// <summary>
                /// 娱乐
                /// </summary>
                public const string ENTERTAINMENT = "ENTERTAINMENT";
                /// <summary>
                /// 社会
                /// </summary>
                public const string SOCIETY = "SOCIETY";
                /// <summary>
                /// 汽车
                /// </summary>
                public const string CARS = "CARS";
                /// <summary>
                /// 国际
                /// </summary>
                public const string INTERNATIONAL = "INTERNATIONAL";
                /// <summary>
                /// 历史
                /// </summary>
                public const string HISTORY = "HISTORY";
                /// <summary>
                /// 体育
                /// </summary>
                public const string SPORTS = "SPORTS";
                /// <summary>
                /// 健康
                /// </summary>
                public const string HEALTH = "HEALTH";
                /// <summary>
                /// 军事
                /// </summary>
                public const string MILITARY = "MILITARY";
                /// <summary>
                /// 情感
                /// </summary>
                public const string EMOTION = "EMOTION";
                /// <summary>
                /// 时尚
                /// </summary>
                public const string FASHION = "FASHION";
                /// <summary>
                /// 育儿
                /// </summary>
                public const string PARENTING = "PARENTING";
                /// <summary>
                /// 财经
                /// </summary>
                public const string FINANCE = "FINANCE";
                /// <summary>
                /// 搞笑
                /// </summary>
                public const string AMUSEMENT = "AMUSEMENT";
                /// <summary>
                /// 数码
                /// </summary>
                public const string DIGITAL = "DIGITAL";
                /// <summary>
                /// 探索
                /// </summary>
                public const string EXPLORE = "EXPLORE";
                /// <summary>
                /// 旅游度假
                /// </summary>
                public const string TRAVEL = "TRAVEL";
                /// <summary>
                /// 星座
                /// </summary>
                public const string CONSTELLATION = "CONSTELLATION";
                /// <summary>
                /// 故事
                /// </summary>
                public const string STORIES = "STORIES";
                /// <summary>
                /// 科技
                /// </summary>
                public const string TECHNOLOGY = "TECHNOLOGY";
                /// <summary>
                /// 美食
                /// </summary>
                public const string GOURMET = "GOURMET";
                /// <summary>
                /// 文化
                /// </summary>
                public const string CULTURE = "CULTURE";
                /// <summary>
                /// 家居
                /// </summary>
                public const string HOME = "HOME";
                /// <summary>
                /// 影视
                /// </summary>
                public const string MOVIE = "MOVIE";
                /// <summary>
                /// 宠物
                /// </summary>
                public const string PETS = "PETS";
                /// <summary>
                /// 游戏
                /// </summary>
                public const string GAMES = "GAMES";
                /// <summary>
                /// 减肥
                /// </summary>
                public const string WEIGHT_LOSING = "WEIGHT_LOSING";
                /// <summary>
                /// 奇葩
                /// </summary>
                public const string FREAK = "FREAK";
                /// <summary>
                /// 教育
                /// </summary>
                public const string EDUCATION = "EDUCATION";
                /// <summary>
                /// 房产
                /// </summary>
                public const string ESTATE = "ESTATE";
                /// <summary>
                /// 科学
                /// </summary>
                public const string SCIENCE = "SCIENCE";
                /// <summary>
                /// 摄影
                /// </summary>
                public const string PHOTOGRAPHY = "PHOTOGRAPHY";
                /// <summary>
                /// 养生
                /// </summary>
                public const string REGIMEN = "REGIMEN";
                /// <summary>
                /// 美文
                /// </summary>
                public const string ESSAY = "ESSAY";
                /// <summary>
                /// 收藏
                /// </summary>
                public const string COLLECTION = "COLLECTION";
                /// <summary>
                /// 动漫
                /// </summary>
                public const string ANIMATION = "ANIMATION";
                /// <summary>
                /// 漫画
                /// </summary>
                public const string COMICS = "COMICS";
                /// <summary>
                /// 生活常识
                /// </summary>
                public const string TIPS = "TIPS";
                /// <summary>
                /// 设计
                /// </summary>
                public const string DESIGN = "DESIGN";
                /// <summary>
                /// 同城分类，诸如【同城】
                /// </summary>
                public const string LOCAL = "LOCAL";
                /// <summary>
                /// 法律
                /// </summary>
                public const string LAWS = "LAWS";
                /// <summary>
                /// 政务
                /// </summary>
                public const string GOVERNMENT = "GOVERNMENT";
                /// <summary>
                /// 商业
                /// </summary>
                public const string BUSINESS = "BUSINESS";
                /// <summary>
                /// 职场
                /// </summary>
                public const string WORKPLACE = "WORKPLACE";
                /// <summary>
                /// 谣言粉碎机
                /// </summary>
                public const string RUMOR_CRACKER = "RUMOR_CRACKER";
                /// <summary>
                /// 毕业生活
                /// </summary>
                public const string GRADUATES = "GRADUATES";
            }

            /// <summary>
            /// 长期未活跃时间
            /// </summary>
            public class ActivateType
            {
                /// <summary>
                /// 发布一个月内
                /// </summary>
                public const string WITH_IN_A_MONTH = "WITH_IN_A_MONTH";
                /// <summary>
                /// 发布1-3个月内
                /// </summary>
                public const string ONE_MONTH_2_THREE_MONTH = "ONE_MONTH_2_THREE_MONTH";
                /// <summary>
                /// 发布>3个月
                /// </summary>
                public const string THREE_MONTH_EAILIER = "THREE_MONTH_EAILIER";
            }

            /// <summary>
            /// 后链行为类型
            /// </summary>
            public class AwemeFanBehaviors
            {
                /// <summary>
                /// 关注了作者的用户
                /// </summary>
                public const string FOLLOWED_USER = "FOLLOWED_USER";
                /// <summary>
                /// 对作者产品发表评论的用户
                /// </summary>
                public const string COMMENTED_USER = "COMMENTED_USER";
                /// <summary>
                /// 喜欢了作者的用户
                /// </summary>
                public const string LIKED_USER = "LIKED_USER";
                /// <summary>
                /// 分享了作者的用户
                /// </summary>
                public const string SHARED_USER = "SHARED_USER";
            }

            /// <summary>
            /// 流量分配方式
            /// </summary>
            public class GroupFlowType
            {
                /// <summary>
                /// 智能分配
                /// </summary>
                public const string FLOW_DISTRIBUTION_TYPE_INTELLIGENCE = "FLOW_DISTRIBUTION_TYPE_INTELLIGENCE";
                /// <summary>
                /// 均匀分配
                /// </summary>
                public const string FLOW_DISTRIBUTION_TYPE_AVERAGE = "FLOW_DISTRIBUTION_TYPE_AVERAGE";
            }

            /// <summary>
            /// 站点操作状态
            /// </summary>
            public class SiteOptStatus
            {
                /// <summary>
                /// 投放中
                /// </summary>
                public const string SITE_OPT_STATUS_ENABLE = "SITE_OPT_STATUS_ENABLE";
                /// <summary>
                /// 暂停
                /// </summary>
                public const string SITE_OPT_STATUS_DISABLE = "SITE_OPT_STATUS_DISABLE";
            }

            /// <summary>
            /// 站点-发布状态
            /// </summary>
            public class SiteStatus
            {
                /// <summary>
                /// 详情【展示】
                /// </summary>
                public const string published = "published";
                /// <summary>
                /// 详情【不展示】
                /// </summary>
                public const string unpublished = "unpublished";
                /// <summary>
                /// 投放列表【不展示】
                /// </summary>
                public const string delete = "delete";
                /// <summary>
                /// 投放列表【展示】
                /// </summary>
                public const string undeleted = "undeleted";
            }

            /// <summary>
            /// 应用名称数组
            /// </summary>
            public class AppPlatform
            {
                /// <summary>
                /// 不限
                /// </summary>
                public const string UNLIMITED = "UNLIMITED";
                /// <summary>
                /// 头条信息流
                /// </summary>
                public const string INVENTORY_FEED = "INVENTORY_FEED";
                /// <summary>
                /// 抖音信息流
                /// </summary>
                public const string INVENTORY_AWEME_FEED = "INVENTORY_AWEME_FEED";
                /// <summary>
                /// 西瓜信息流
                /// </summary>
                public const string INVENTORY_VIDEO_FEED = "INVENTORY_VIDEO_FEED";
                /// <summary>
                /// 火山信息流
                /// </summary>
                public const string INVENTORY_HOTSOON_FEED = "INVENTORY_HOTSOON_FEED";
            }

            /// <summary>
            /// 落地页类型
            /// </summary>
            public class LandingType
            {
                /// <summary>
                /// 外部链接
                /// </summary>
                public const string EXTERNAL = "EXTERNAL";
                /// <summary>
                /// 页面
                /// </summary>
                public const string ARTICLE = "ARTICLE";
                /// <summary>
                /// 商品
                /// </summary>
                public const string GOODS = "GOODS";
                /// <summary>
                /// 动态商品广告
                /// </summary>
                public const string DPA = "DPA";
                /// <summary>
                /// 门店
                /// </summary>
                public const string STORE = "STORE";
                /// <summary>
                /// 抖音
                /// </summary>
                public const string AWEME = "AWEME";
                /// <summary>
                /// 商品卡片广告
                /// </summary>
                public const string SHOP = "SHOP";
                /// <summary>
                /// Android
                /// </summary>
                public const string APP_ANDROID = "APP_ANDROID";
                /// <summary>
                /// IOS
                /// </summary>
                public const string APP_IOS = "APP_IOS";
            }

            /// <summary>
            /// 行业分类角色类型
            /// </summary>
            public class IndustryType
            {
                /// <summary>
                /// 广告主
                /// </summary>
                public const string ADVERTISER = "ADVERTISER";
                /// <summary>
                /// 代理商
                /// </summary>
                public const string AGENT = "AGENT";
            }
        }
    }
}
