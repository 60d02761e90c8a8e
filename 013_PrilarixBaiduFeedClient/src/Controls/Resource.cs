namespace Prilarix.Baidu.Feed.Client.Controls
{
    // Resource.<text> (013 CreateConvs' button captions and its tip): the client's resource texts; no part
    // holds them. A hidden text answers the placeholder.
    internal static class Resource
    {
        internal static string Submit => "#" + nameof(Submit);
        internal static string Cancel => "#" + nameof(Cancel);
        internal static string TipSelect => "#" + nameof(TipSelect);
    }
}
