namespace Prilarix.Control
{
    /// <summary>
    /// Colours the chart controls set by name.
    /// </summary>
    internal static class ConValue
    {
        internal const string STR_COLOR_BLACK = "#FF000000";
    }
}
