// Hidden-string lookups of the QianChuan client (PlanControl, IdeaItem and others): the texts are kept
// in a table out of a reader's sight that is not part of these sources, so each lookup answers "#" and
// the number it was given; nothing is decoded here (as 064's HiddenStrings.cs and 053/src/HiddenStrings).
// SR.Text is DownloadSelector's lookup of the same kind, StringTable.Get BatchAddAudienceItem's.
namespace L19W7yWKaFCBLiGyqI
{
    internal static class Alug1yBJKNGtKrmXmb
    {
        internal static string QGMVo7htPy(int aId) => "#" + aId;
    }
}

namespace Prilarix.QianChuan.Client.Controls
{
    internal static class SR
    {
        internal static string Text(int aId) => "#" + aId;
    }

    internal static class StringTable
    {
        internal static string Get(int aId) => "#" + aId;
    }
}

namespace Prilarix.QianChuan.Client.Common
{
    /// <summary>The lookup QianChuanHelper calls (LanguageHelper.GetText): "#" and the number, as above.</summary>
    internal static class LanguageHelper
    {
        internal static string GetText(int aId) => "#" + aId;
    }

    /// <summary>The logger QianChuanHelper names (TraceLogHelper.Log): the client's one logger.</summary>
    internal static class TraceLogHelper
    {
        internal static log4net.ILog Log => global::Prilarix.QianChuan.Client.LogHelper.Log;
    }
}

namespace Prilarix.QianChuan.Client.Controls
{
    // PlanControl's hidden texts (log texts and column names): each answers "#" and its key, as above.
    internal static class PreferTrinitroresorcinol
    {
        internal const string N = "#N";
    }

    internal static class AdmonitionHexanoylglutamine
    {
        internal const string D = "#D";
    }

    internal static class PostaldiaconicalJ
    {
        internal const string PstcodG = "#PstcodG";
    }

    internal static class TransactionferretL
    {
        internal const string SwdwB = "#SwdwB";
    }

    internal static class WheatstonepainfulH
    {
        internal const string Y = "#Y";
        internal const string Z = "#Z";
        internal const string G = "#G";
        internal const string E = "#E";
    }
}
