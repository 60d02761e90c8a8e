namespace Prilarix.HuiChuan.Client.Controls.Keyword
{
    /// <summary>
    /// Values KeywordAdd starts its lists on and sends with its tracking click.
    /// </summary>
    internal static class Consts
    {
        // A choice: no file shows these values; "0" is the first key of both lists (EPause.enable,
        // EKeywordmatchType's first), the link the client's own site.
        internal const string AD_OPENNING = "0";
        internal const string Url = "https://www.client.example/";
    }
}
