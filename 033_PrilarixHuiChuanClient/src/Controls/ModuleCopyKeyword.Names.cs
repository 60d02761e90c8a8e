namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleCopyKeyword
    {
        // ModuleCopyPlan's call when its target plan changes: as SetValue(planId), its call for other pages.
        internal void SetPlanId(long planId) => SetValue(planId);
    }
}
