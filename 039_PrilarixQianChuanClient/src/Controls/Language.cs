// AwemeFan's text table (Language.StrN), which no part holds: like the client's other hidden texts,
// each text answers the hidden-string lookups' placeholder, "#" and its key.
namespace Prilarix.QianChuan.Client.Controls
{
    internal static class Language
    {
        internal const string StrBadge = "#Badge";
        internal const string Str20005 = "#20005";
        internal const string Str20006 = "#20006";
        internal const string Str8018 = "#8018";
    }
}
