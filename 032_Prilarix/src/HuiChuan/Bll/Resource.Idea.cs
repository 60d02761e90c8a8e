namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// Log text of the creative checks (BIdea.Checks, BIdea.EditorUpdates), read as Resource.IdeaEditError with
    /// "{ErrorMsg}" replaced by the exception's message; the resource file is not in the sources.
    /// </summary>
    internal static partial class Resource
    {
        internal static string IdeaEditError => "Creative edit failed: {ErrorMsg}";
    }
}
