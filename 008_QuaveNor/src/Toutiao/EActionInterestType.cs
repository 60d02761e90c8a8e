namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Written from its callers (the enum extensions and the models): only the members they use, in the order the extensions list them.
    /// </summary>
    public enum EActionInterestType
    {
        ACTION,
        INTEREST,
        UNLIMITED,
        CUSTOM,
        RECOMMEND,
        // 065 PlanItem's default (numbered after the largest: a choice).
        RECOMMENDATION_FOR_DISINTEREST,
        // 065 SmartAddTarget's names for the unlimited and recommended modes (aliases).
        不限 = UNLIMITED,
        系统推荐 = RECOMMEND,
        // 065 TargetCommonControl's name for the action mode (an alias).
        行为 = ACTION,
        // 065 PlanControl's names for the unlimited, custom, action-only and interest-only modes
        // (aliases); its combined mode and its recent-interest mode, numbered after the largest (a choice).
        Unlimited = UNLIMITED,
        Customization = CUSTOM,
        SelectAction = ACTION,
        SelectInterest = INTEREST,
        Combination = 6,
        RecentHighs = 7,
        // 065 PlanEditControl's default mode: the action mode (an alias).
        Action = ACTION,
        // 065 BatchAddTargetEdit's no-interest mode as UNLIMITED (alias); BatchAddTargetCreate's auto-include
        // and paid-only modes numbered after the largest (a choice).
        ACTION_INTEREST_NONE = UNLIMITED,
        AUTO_INCLUDE = 8,
        HIDE_ONLY_PAID = 9,
        // 065 ModuleTargetSelect's interest-only intersection and union modes (numbered after the largest: a choice).
        AND兴趣交集 = 10,
        OR兴趣并集 = 11,
        // 065 BatchAddPreviewItem's name for no action/interest set, as ACTION_INTEREST_NONE (an alias).
        None = UNLIMITED,
    }
}
