namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// A plan's oCPM deep-conversion optimisation (PlanEditorBidType.DeepConvertStrategy), as
    /// BPlan.BatchPrice's batch bid edit compares it (written for that caller). The values are not known
    /// from the code; they are numbered in the order the edit names them.
    /// </summary>
    public enum EDeepConvertStrategy
    {
        /// <summary>Optimise for the purchase cost.</summary>
        BuyCost = 1,
        /// <summary>Speed up the orders.</summary>
        AccelerateOrder = 2,
        /// <summary>Optimise for the return on investment (RoiTarget).</summary>
        Roi = 3,
    }
}
