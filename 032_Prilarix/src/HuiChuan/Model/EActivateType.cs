namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// The activation kinds BPlan.GetPlan collects from a plan's optimisation target, bid stage
    /// and deep convert type (written for BPlan.PlanInfo). The values are not known from the code; they
    /// are numbered in the order GetPlan adds them.
    /// </summary>
    public enum EActivateType
    {
        /// <summary>A plan optimising for live-room clues (OptTarget 3).</summary>
        RCMD_LIVE_CLUE = 1,
        /// <summary>A plan that needs live material added.</summary>
        Live_Material_Added = 2,
    }
}
