/*
 * Turns values of the Toutiao inventory, bidding, status, targeting, binding and store enums into
 * Chinese display labels through a set of ToDesc extension overloads. Each overload takes one enum
 * type, switches on it and returns a fixed string literal. C# overload resolution picks the
 * overload from the static type of the value it is called on, so an int or a boxed System.Enum
 * will not reach these methods. No state is shared and the methods can be called in any order. Any
 * value without a case falls to the default branch and yields an empty string, never an exception.
 */
using System.Runtime.CompilerServices;

namespace QuaveNor.Toutiao
{
    public static partial class ToutiaoEnumnExtensions
    {
        /// <summary>
        /// The attribute tells the JIT never to inline this method, so each call keeps its own
        /// stack frame. Every overload in this class carries the same attribute, and a new overload
        /// added beside them would need it too to behave the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorPlat data)
        {
            // The receiver is a non-nullable enum, so it can never be null. A nullable value needs
            // .Value or an explicit conversion before this extension binds to it.
            switch (data)
            {
                case EInventoryMajorPlat.ANDROID: return "Android";
                case EInventoryMajorPlat.IOS: return "IOS";
                case EInventoryMajorPlat.UNLIMITED: return "不限";
                // Reached by any value that is not one of the three cases. For example,
                // (EInventoryMajorPlat)99 returns an empty string, so the result alone cannot tell
                // an undefined value apart from a label that was simply never written.
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorBidType data)
        {
            // Only the daily and total budget kinds have labels; any other value gives an empty
            // string.
            switch (data)
            {
                case EInventoryMajorBidType.DAILY: return "单日预算";
                case EInventoryMajorBidType.TOTAL: return "总预算";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorOperateStatus data)
        {
            switch (data)
            {
                case EInventoryMajorOperateStatus.DELETED: return "删除";
                case EInventoryMajorOperateStatus.DISABLED: return "暂停";
                case EInventoryMajorOperateStatus.ENABLED: return "启用";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorPayForStatus data)
        {
            // Several members share one label: JUDGING and INIT both return the in-review text,
            // and PAY and PAYED both return the paid text. The label therefore cannot be turned
            // back into a unique member, so a text-to-enum lookup would need a table of its own.
            switch (data)
            {
                case EInventoryMajorPayForStatus.UNSET: return "未提交";
                case EInventoryMajorPayForStatus.HISTORY: return "已归档";
                case EInventoryMajorPayForStatus.JUDGING: return "审核中";
                case EInventoryMajorPayForStatus.PAY: return "已垫付";
                case EInventoryMajorPayForStatus.DONT_PAY: return "未垫付";
                case EInventoryMajorPayForStatus.INIT: return "审核中";
                case EInventoryMajorPayForStatus.TIMEOUT: return "超时";
                case EInventoryMajorPayForStatus.PAYED: return "已垫付";
                case EInventoryMajorPayForStatus.PAY_FAILED: return "超时";
                case EInventoryMajorPayForStatus.UNSUPPORTED: return "不支持垫付";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorConvMode data)
        {
            switch (data)
            {
                case EInventoryMajorConvMode.MULTI: return "线索收集";
                case EInventoryMajorConvMode.SINGLE: return "应用下载";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorDeepConvTarget data)
        {
            // UNSET has its own non-empty label, unlike the default branch. An unset target still
            // shows text, while an unlisted value shows nothing.
            switch (data)
            {
                case EInventoryMajorDeepConvTarget.UNSET: return "未设置";
                case EInventoryMajorDeepConvTarget.ACTIVE_REGISTER: return "注册成功";
                case EInventoryMajorDeepConvTarget.ACTIVE_PAY: return "付费成功";
                case EInventoryMajorDeepConvTarget.NEXT_DAY_OPEN: return "次留率";
                case EInventoryMajorDeepConvTarget.LTV_ROI: return "首日ROI";
                case EInventoryMajorDeepConvTarget.GAME_ADDICTION: return "游戏关键行为";
                case EInventoryMajorDeepConvTarget.CUSTOMER_EFFECT: return "有效线索率";
                case EInventoryMajorDeepConvTarget.FIRST_DAY_ROI: return "首日ROI";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorSysStatus data)
        {
            // The ENABLED, DISABLED and DELETED labels are the same literals that
            // EInventoryMajorOperateStatus uses, so both overloads show identical text for those
            // states. Editing a literal in one switch leaves the other switch unchanged.
            switch (data)
            {
                case EInventoryMajorSysStatus.ENABLED: return "启用";
                case EInventoryMajorSysStatus.DISABLED: return "暂停";
                case EInventoryMajorSysStatus.DELETED: return "删除";
                case EInventoryMajorSysStatus.SYSTEM_ERROR: return "异常";
                case EInventoryMajorSysStatus.INITIALIZING: return "初始化中";
                case EInventoryMajorSysStatus.CREATING: return "同步中";
                case EInventoryMajorSysStatus.DONE: return "初始化完成";
                case EInventoryMajorSysStatus.INIT_FAILED: return "初始化失败";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorPauseRuleStatus data)
        {
            // Each of the four pause-rule states maps to a distinct label.
            switch (data)
            {
                case EInventoryMajorPauseRuleStatus.INEFFECTIVE: return "未生效";
                case EInventoryMajorPauseRuleStatus.EFFECTIVE: return "生效中";
                case EInventoryMajorPauseRuleStatus.STOPPED: return "已终止";
                case EInventoryMajorPauseRuleStatus.EXPIRED: return "已过期";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorMode data)
        {
            // Only NORMAL has a case, so every other value of EInventoryMajorMode, defined or not,
            // returns an empty string.
            switch (data)
            {
                case EInventoryMajorMode.NORMAL: return "正常";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorPlanStatus data)
        {
            switch (data)
            {
                // Four plan states map to labels, and any unmapped value falls through to the
                // empty string.
                case EInventoryMajorPlanStatus.AUDIT: return "审核中";
                case EInventoryMajorPlanStatus.OPEN: return "投放中";
                case EInventoryMajorPlanStatus.CLOSED: return "已关闭";
                case EInventoryMajorPlanStatus.OUT_OF_BUDGET: return "余额不足";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorWay data)
        {
            switch (data)
            {
                // CPA, COST and PUSH each get a distinct label. A member added to
                // EInventoryMajorWay without a new case here will display as empty text.
                case EInventoryMajorWay.CPA: return "控制转化成本";
                case EInventoryMajorWay.COST: return "控制消耗";
                case EInventoryMajorWay.PUSH: return "消耗优先";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EInventoryMajorStatus data)
        {
            // This is the largest switch here, and LACK_OF_POSTERIOR_DATA and CREATE_CAMPAIGN both
            // map to the same pending-delivery label. Case labels are matched by underlying value,
            // so if two of these members were given the same number, the duplicate cases would
            // stop this switch from compiling. Every mapped member must therefore keep a distinct
            // value.
            switch (data)
            {
                case EInventoryMajorStatus.LACK_OF_POSTERIOR_DATA: return "待投放";
                case EInventoryMajorStatus.INVALID_STATUS: return "有效-推荐";
                case EInventoryMajorStatus.INIT_FAILED: return "初始化失败";
                case EInventoryMajorStatus.ADV_BUDGET_EXCEED: return "预算不足";
                case EInventoryMajorStatus.GROUP_GOODS_CLOSE: return "推广已关闭";
                case EInventoryMajorStatus.OUT_OF_TIME: return "没有投放受众";
                case EInventoryMajorStatus.CAMPAIGNED_DELETED: return "已关联过删除的广告组";
                case EInventoryMajorStatus.CREATE_CAMPAIGN: return "待投放";
                case EInventoryMajorStatus.OUT_OF_CREATIVE: return "没有可用的创意";
                case EInventoryMajorStatus.OUT_OF_DAILY_BUDGET: return "超出单日预算";
                case EInventoryMajorStatus.DISABLE: return "暂停";
                case EInventoryMajorStatus.NO_SCHEDULE: return "不在投放时段";
                case EInventoryMajorStatus.RECOVERABLE_ERROR: return "其他错误，稍后可恢复";
                case EInventoryMajorStatus.OUT_OF_DAILY_TIME: return "超出每日投放时间";
                case EInventoryMajorStatus.CREATING: return "同步中";
                case EInventoryMajorStatus.SYSTEM_ERROR: return "系统错误";
                case EInventoryMajorStatus.AUDIT_FAILED: return "推广计划未过审";
                case EInventoryMajorStatus.CAMPAIGN_DISABLE: return "广告组被禁用";
                // The member name open_api is lowercase as the enum declares it, and the case must
                // match that exact spelling.
                case EInventoryMajorStatus.open_api: return "开放计划";
                case EInventoryMajorStatus.DELIVERY_OK: return "启用";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ERaiseStatus data)
        {
            switch (data)
            {
                // Each of the four raise states has its own label, so this mapping, unlike several
                // others in this class, can be reversed from text to member.
                case ERaiseStatus.ENABLE_RAISE: return "开启自动加热";
                case ERaiseStatus.DISABLE_RAISE: return "未开启自动加热";
                case ERaiseStatus.RAISING: return "正在自动加热";
                case ERaiseStatus.FINISH_RAISE: return "完成自动加热";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EClueFormValType data)
        {
            switch (data)
            {
                case EClueFormValType.CLUE_PRIORITY: return "手机号优先填写打码";
                case EClueFormValType.VALIDITY_PRIORITY: return "有效性优先";
                case EClueFormValType.ALL_VERIFICATION: return "全类型核验";
                case EClueFormValType.NONE_VERIFICATION: return "禁用核验";
                case EClueFormValType.AUTO_VERIFICATION: return "自动打开验证";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EClueCouponType data)
        {
            switch (data)
            {
                case EClueCouponType.COMMON: return "普通咨询";
                case EClueCouponType.PHYSICAL: return "到店体验";
                case EClueCouponType.DISCOUNT: return "打折";
                case EClueCouponType.FULL: return "满减";
                case EClueCouponType.GAME: return "游戏";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAwemeBindingStatus data)
        {
            // UNBINDING and PRE_BIND give the same not-bound label, while COMP_PRE_BIND has a
            // separate pre-binding label. Of these three, only COMP_PRE_BIND can be told apart in
            // the display text.
            switch (data)
            {
                case EAwemeBindingStatus.BINDING: return "绑定中";
                case EAwemeBindingStatus.UNBINDING: return "未绑定";
                case EAwemeBindingStatus.OUT_TIME: return "已过期";
                case EAwemeBindingStatus.NO_AUTH: return "无权限";
                case EAwemeBindingStatus.PRE_BIND: return "未绑定";
                case EAwemeBindingStatus.COMP_PRE_BIND: return "预绑定中";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this BrilaViaWordTriggerWay data)
        {
            switch (data)
            {
                case BrilaViaWordTriggerWay.PRECISION: return "精准";
                case BrilaViaWordTriggerWay.PHRASE: return "短语";
                case BrilaViaWordTriggerWay.EXTENSIVE: return "广泛";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EMarketSceneType data)
        {
            switch (data)
            {
                case EMarketSceneType.GAME_SUBSCRIBE: return "游戏预约";
                case EMarketSceneType.GAME_PROMOTION: return "游戏推广";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EActionInterestType data)
        {
            switch (data)
            {
                case EActionInterestType.ACTION: return "行为兴趣";
                case EActionInterestType.INTEREST: return "人口属性";
                case EActionInterestType.UNLIMITED: return "不限";
                case EActionInterestType.CUSTOM: return "自定义添加";
                case EActionInterestType.RECOMMEND: return "人口属性";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EParamsType data)
        {
            // NONE returns the same empty string as the default branch, so its output cannot be
            // told apart from an unmapped value. A caller that checks for empty text treats both
            // the same way.
            switch (data)
            {
                case EParamsType.NONE: return "";
                // The label contains the literal placeholder #{dpa_action_tags} as part of the
                // string. It is returned as written, and nothing here substitutes a value into it.
                case EParamsType.DPA: return "使用程序化创意动态参数(#{dpa_action_tags}）";
                case EParamsType.CUSTOM: return "自定义";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECategoryWordsLevel data)
        {
            // This overload and the EAwemeTalentLevel overload both use the same keyword label for
            // KEYWORD_AWEME but differ in their level labels. This one uses tag labels up to a
            // fourth level, while EAwemeTalentLevel has industry labels only up to a third.
            switch (data)
            {
                case ECategoryWordsLevel.FIRST_LEVEL: return "一级标签";
                case ECategoryWordsLevel.SECOND_LEVEL: return "二级标签";
                case ECategoryWordsLevel.THIRD_LEVEL: return "三级标签";
                case ECategoryWordsLevel.FOURTH_LEVEL: return "四级标签";
                case ECategoryWordsLevel.KEYWORD_AWEME: return "关键词";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EAwemeTalentLevel data)
        {
            switch (data)
            {
                case EAwemeTalentLevel.FIRST_LEVEL: return "一级行业";
                case EAwemeTalentLevel.SECOND_LEVEL: return "二级行业";
                case EAwemeTalentLevel.THIRD_LEVEL: return "三级行业";
                case EAwemeTalentLevel.KEYWORD_AWEME: return "关键词";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this EStoreType data)
        {
            // STORE_THIRT_PARTY is spelled as the enum defines it. Renaming that member means this
            // case has to change with it.
            switch (data)
            {
                case EStoreType.STORE_NORMAL: return "抖音落地页";
                case EStoreType.STORE_THIRT_PARTY: return "第三方落地页";
                case EStoreType.STORE_DOUYIN: return "抖音商城落地页";
                case EStoreType.STORE_LANDING: return "独立站落地页";
                default: return "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ToDesc(this ECategoryType data)
        {
            switch (data)
            {
                // NONE maps to the unrestricted label here rather than to an empty string as
                // EParamsType.NONE does, so NONE members of different enums display differently.
                case ECategoryType.NONE: return "不限";
                case ECategoryType.CATEGORY: return "投放类目";
                case ECategoryType.PRODUCT: return "指定商品";
                default: return "";
            }
        }
    }
}
