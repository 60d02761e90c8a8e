namespace Prilarix.HuiChuan.Client.Controls
{
    public partial class ModuleCopyKeyword
    {
        // ModuleCopyPlan's call when its target plan changes (hidden name): as SetValue(planId), its call for other pages.
        internal void EOFYE9btO3(long planId) => SetValue(planId);
    }
}
