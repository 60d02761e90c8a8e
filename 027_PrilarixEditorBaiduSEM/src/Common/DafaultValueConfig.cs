namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// Default values of the Baidu editor's import and link helpers. Written from its callers (TrackURLSplit,
    /// the CSV imports), with only the members whose values their callers show.
    /// </summary>
    public static partial class DafaultValueConfig
    {
        /// <summary>
        /// Domain endings: a link ending with one of them is a bare domain (TrackURLSplit.IsDomain); the
        /// same list as the HuiChuan editor's.
        /// </summary>
        public static readonly string[] Domains = Prilarix.HuiChuan.Common.DefaultValueConfig.Domains;

        /// <summary>
        /// The null sentinel of an exported link cell ("Sr_NULL 替换为 '' 空字符"): read back as an empty link.
        /// </summary>
        public const string mSr_NULL_Pix = "Sr_NULL";

        /// <summary>
        /// A leading formula marker of a spreadsheet cell; the imports remove this one character.
        /// </summary>
        public const string mUnit_Formula_start = "=";

        /// <summary>
        /// The tracking parameters the add-parameter jobs (BKeyword.UrlParam, the CSV imports) put on PC and
        /// mobile links. No part shows their values, so none is set here: left null, TrackURLSplit's
        /// GetNewUrl fails on them and the jobs change no link.
        /// </summary>
        public static string mPCPara;
        public static string mMPara;

        /// <summary>
        /// The link markers of HuichuanAccountImport's ToParameterUrl/RemoveParameterUrl (written from those
        /// callers): the empty CSV cell ("-", as CsvImportHelperHuichuan reads it), the start of the tail held
        /// aside ("#", as TrackURLSplit holds it), the tracking pairs' prefix and the pair separator (their
        /// own example: "page?k1&amp;utm_x" keeps "k1").
        /// </summary>
        public const string mCsvDefaultConfig = "-";
        public const string mCsvSplitKey = "#";
        public const string mUtmKey = "utm_";
        public const string mSpticKey = "&";
    }
}
