namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// The link markers BCrownListEditor.CurlParamet reads (written from that caller): ReplaceTag starts the
    /// editor's own tracking parameters at the end of a link (the data-link prefix of Bll.SHInfo), XLCP is
    /// the name of the query pair that is removed from a copied link.
    /// </summary>
    public static class PathHelper
    {
        public const string ReplaceTag = Prilarix.Editor.SogouSEM.Bll.SHInfo.SohuQuery;

        public const string XLCP = "XLCP";
    }
}
