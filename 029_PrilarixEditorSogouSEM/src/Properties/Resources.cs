namespace Prilarix.Editor.SogouSEM.Properties
{
    /// <summary>
    /// The part's resources (the part held no resource file). Written from the caller: BAccount.GetSameRegionNew
    /// reads the region tree (a JSON array of RegionTreeItem: value, name, children) from copy_json. The Sogou
    /// region codes are not in the sources, so the tree is empty: no parent region brings in its children.
    /// </summary>
    internal static class Resources
    {
        internal static string copy_json => "[]";
    }
}
