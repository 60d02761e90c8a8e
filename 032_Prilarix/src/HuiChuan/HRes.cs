namespace Prilarix.HuiChuan
{
    /// <summary>
    /// The HuiChuan Bll's log texts that BPlan.PlanInfo names by their text (no resource file for them
    /// is in the sources); each returns its own name, as the other Bll files log "出错了" plainly.
    /// </summary>
    internal static class HRes
    {
        internal static string 出错了 => nameof(出错了);
    }
}
