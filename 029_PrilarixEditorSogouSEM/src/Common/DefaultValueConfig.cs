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
    }
}
