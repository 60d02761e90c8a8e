namespace Prilarix.Editor.SogouSEM.Common
{
    /// <summary>
    /// Default values of the editor (written from CsvImportHelper's domain check, as the HuiChuan part's
    /// DefaultValueConfig holds them).
    /// </summary>
    public static partial class DefaultValueConfig
    {
        /// <summary>Domain endings: a link ending with one of them is a bare domain.</summary>
        public static readonly string[] Domains = { ".com", ".cn", ".net", ".org", ".cc", ".top", ".vip", ".xyz", ".info", ".biz", ".wang" };

        /// <summary>
        /// Tracking parameter that BKeywordEditor.Add_XiaolutraceParam puts first in a link's query;
        /// {0} is 1 for the PC link, 2 for the mobile link. It drops every "utm_term" parameter first,
        /// so the parameter starts with it and a second run replaces it.
        /// </summary>
        public const string DefaultXLPara = "utm_term={0}";

        /// <summary>
        /// The tracking parameters that the add-parameter jobs (BKeyword.UrlParam, BIdea.UrlParam, the CSV and account
        /// imports) put on PC and mobile links: DefaultXLPara with 1 for the PC link, 2 for the mobile
        /// link, as Add_XiaolutraceParam formats it (chosen from that caller, to review).
        /// </summary>
        public static readonly string mPCPara = string.Format(DefaultXLPara, 1);
        public static readonly string mMPara = string.Format(DefaultXLPara, 2);

        /// <summary>
        /// The negative words a new plan gets when an import ignores the source's (BaiduAccountImport
        /// sets their count to 0 beside it): none.
        /// </summary>
        public static readonly string mDefaultNegativeWords = string.Empty;
    }
}
