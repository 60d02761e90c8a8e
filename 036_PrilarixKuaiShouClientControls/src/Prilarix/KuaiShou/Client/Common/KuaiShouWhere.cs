namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// The filter keys the KuaiShou grids set their search filters under (GroupControl).
    /// </summary>
    internal static class KuaiShouWhere
    {
        // The key of the adv-search template filter: one template filter at a time (a choice; 028 uses "高级搜索").
        internal const string MDefaultKey = "高级搜索";
    }

    internal static class KuaiShouKeys
    {
        // The separator joining a grid key to the label of an attached filter (a choice).
        internal const string SplitChar1 = "|";
    }
}
