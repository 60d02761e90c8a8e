namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// Links the client's notices open (TrackParaTip's trail button).
    /// </summary>
    internal static class KeyUtils
    {
        // A choice: no file shows this link; the client's own site, as LeftGuideTree opens it.
        internal const string Url_busifee = "https://www.client.example/";
    }
}
