namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleRegions' region types: the group box keys 0 to 3 its SetValue selects (all, province,
    /// county, custom).
    /// </summary>
    public enum ERegions
    {
        全国全部 = 0,
        省 = 1,
        区县 = 2,
        自定义 = 3
    }
}
