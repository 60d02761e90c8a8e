namespace Prilarix.Editor.SogouSEM.Client
{
    /// <summary>
    /// The log tags the client's managers write their errors under (UrlEditManager).
    /// </summary>
    public static class ConstTag
    {
        // No file shows this tag's text, so it is a choice: the name of the step.
        public const string mInit = "Init";
    }
}
