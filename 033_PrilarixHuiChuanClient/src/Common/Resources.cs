namespace Prilarix.HuiChuan.Client.Common
{
    /// <summary>
    /// The client's region resources RegionsManager reads (Resources.v3, the province and city tree;
    /// Resources.region, the county tree). The resource texts are not part of these sources: each
    /// answers the placeholder of the client's hidden lookups ("#" and its key); nothing is decoded.
    /// </summary>
    internal static class Resources
    {
        internal static string v3 => "#v3";
        internal static string region => "#region";
    }
}
