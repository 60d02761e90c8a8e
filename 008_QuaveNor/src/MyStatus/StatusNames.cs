// The status names of the Sogou, Velsalix and Dianjing status tables are hidden strings: the tables
// name each by its number (215214.To()). Written from those calls, this goes to the shared SDK's
// hidden-string lookup, which answers "#" and the number it was given; nothing is decoded here.
namespace QuaveNor.MyStatus
{
    internal static class StatusNames
    {
        internal static string To(this int aId) => j2t7m43cTDWuqdpUTSZ.Xr9N663SsakeEXj8hwu.jQN5T3xqjFP(aId);
    }
}
