namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleCopyKeyword
    {
        // ModuleCopyPlan's call when its target plan changes (hidden name): as SetValue(planId), its call for other pages.
        internal void SetPlanId(long planId) => SetValue(planId);
    }
}
