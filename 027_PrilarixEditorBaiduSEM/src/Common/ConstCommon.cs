namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// The link markers of QH360AccountImport's ClearParameter/AddTagToUrl (written from those callers):
    /// ReplaceSplit starts the tail of a link that is held back and put on again unchanged, ReplaceTag starts
    /// the editor's own tracking parameters that are removed. The values are the ones SogouAccountImport's
    /// DChecked and its add-parameter twin use for the same two steps of the same copy job.
    /// </summary>
    public static class ConstCommon
    {
        public const string ReplaceSplit = "{";

        public const string ReplaceTag = "fpm";
    }

    /// <summary>
    /// The progress title of QH360AccountImport (ConstMessage.Import), as SogouAccountImport's report title.
    /// </summary>
    public static class ConstMessage
    {
        public const string Import = "Import";
    }
}
