namespace QuaveNor.Feed.Kuaishou
{
    /// <summary>
    /// 广告投放状态 (the platform's put_status: 1 投放, 2 暂停, 3 删除)
    /// </summary>
    public enum EPutStatus
    {
        Enable = 1,
        Pause = 2,
        Delete = 3,
        // 036 ModulePause selects the pause key under this name.
        EPause = Pause,
        // 036 GroupControl deletes its groups with Remove (same meaning as Delete).
        Remove = Delete,
        // 036 GroupCreateControl's and EasyCopyHelper's names of the pause status.
        暂停 = Pause,
        Suspend = Pause,
        // 036 PlanControl's names of the delete and pause states.
        删除 = Delete,
        // 036 ModuleCopy starts a copied plan with 投放中 (enabled).
        投放中 = Enable,
        // 036 ModuleCopyIdea keeps a creative's put status only when it is Repaired: no value shown, numbered after the last member.
        Repaired = 4,
        // 036 BatchAddPlan's names of the enabled and paused states.
        On = Enable,
        Off = Pause
    }

    /// <summary>
    /// 广告计划状态 (the platform's campaign status codes, as QuaveNor.Kuaishou.EPlanStatus of 008
    /// holds them; KuaishouEnumExtensions labels them)
    /// </summary>
    public enum EPlanStatus
    {
        None = 0,
        Pause = 1,
        OutOfBudget = 3,
        BalanceInsuff = 6,
        Enable = 7,
        Delete = 8,
        // The status 003 Plan.SimpleListImpl labels a plan that came back without one: None.
        Unknown = None,
        // 036 LeftGuideControl compares a plan's pause flag with EPlanStatus.暂停: the pause status.
        暂停 = Pause
    }

    /// <summary>
    /// 广告组状态 (the platform's ad-unit status codes)
    /// </summary>
    public enum EGroupStatus
    {
        None = 0,
        PlanPause = 1,
        PlanOutOfBudget = 3,
        BalanceInsuff = 6,
        Delete = 10,
        Auditing = 11,
        DisAudit = 12,
        Complete = 14,
        Pause = 15,
        GroupOutOfBudget = 17,
        DeliveryTime = 19,
        Enable = 20
    }

    /// <summary>
    /// 创意状态 (the platform's creative status codes)
    /// </summary>
    public enum EIdeaStatus
    {
        None = 0,
        PlanPause = 1,
        PlanOutOfBudget = 3,
        BalanceInsuff = 6,
        GroupAuditing = 11,
        GroupDisAudit = 12,
        Complete = 14,
        GroupPause = 15,
        GroupOutOfBudget = 17,
        DeliveryTime = 19,
        Delete = 40,
        Auditing = 41,
        DisAudit = 42,
        Pause = 46,
        Enable = 52,
        UnusualWorks = 53,
        VideoAudited = 55,
        PartMatialFail = 56
    }
}
