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

    /// <summary>
    /// The link markers of BaiduAccountImport's TrimUrl and its add-parameter twin (written from those callers
    /// and TrimUrl's own example "a?x=1&amp;&lt;CPreValue&gt;y=2#f" -> "a?x=1#f"): CAddrSplit starts the fragment
    /// kept aside, CslipstrValue joins query pairs, CNull is the empty-link cell ("-", as QH360AccountImport's),
    /// CPreValue starts the editor's own tracking pairs (ConstCommon.ReplaceTag, the prefix of the other copy jobs).
    /// </summary>
    public static class BatModel
    {
        public const string CNull = "-";

        public const string CAddrSplit = "#";

        public const string CslipstrValue = "&";

        public const string CPreValue = ConstCommon.ReplaceTag;
    }

    /// <summary>
    /// The data source of HuichuanAccountImport's target tables ("always resolved on the BAIDU data source"):
    /// the platform number DBKeyHelper.GetTableIndex takes, Baidu's.
    /// </summary>
    public static class DATASOURCE
    {
        public const int BAIDU = (int)Prilarix.Common.EPlatform.Baidu;
    }
}
