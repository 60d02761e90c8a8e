namespace Prilarix.TouTiao.Client.Controls
{
    // Resource.<text> (ModulePermission): the client's resource texts; no part holds them. A hidden text answers the placeholder.
    internal static class Resource
    {
        internal static string Img_HelpOnLine => "#" + nameof(Img_HelpOnLine);
    }
}
