namespace QuaveNor.Kuaishou
{
    /// <summary>
    /// Written from its callers (KuaishouEnumExtensions, AdapterPlan's cast of the platform's status code).
    /// None, Pause, OutOfBudget and BalanceInsuff take the plan-level codes the group and creative statuses
    /// carry (EGroupStatus.PlanPause = 1, PlanOutOfBudget = 3, BalanceInsuff = 6); the code shows no value
    /// for Enable and Delete, so they are numbered after the last.
    /// </summary>
    public enum EPlanStatus
    {
        None = 0,
        Pause = 1,
        OutOfBudget = 3,
        BalanceInsuff = 6,
        Enable = 7,
        Delete = 8,
    }
}
