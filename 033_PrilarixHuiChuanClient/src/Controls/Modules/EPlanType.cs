namespace Prilarix.HuiChuan.Client.Controls.Modules
{
    /// <summary>
    /// The plan kinds ModuleTree keeps out of the plan tree (PlanEditor.Type).
    /// </summary>
    public enum EPlanType
    {
        // A choice: no file shows these values; 2 is the plan type BPlan.ObjectiveSync leaves without landing urls.
        程序化 = 1,
        智能 = 2,
    }
}
