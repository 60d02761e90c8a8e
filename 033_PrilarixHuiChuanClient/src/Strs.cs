namespace Prilarix.HuiChuan.Client
{
    /// <summary>
    /// Texts the plan editor popups share (MatchFactorEditor).
    /// </summary>
    internal static class Strs
    {
        // A choice: no file shows these values; the separator is the one SetValue splits by.
        internal const string DelimChar1 = ":";
        internal const string Error = "Error";
    }
}
