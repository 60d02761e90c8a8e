namespace Prilarix.HuiChuan.Common
{
    /// <summary>
    /// Default values of the HuiChuan editor: the tracking parameter added to landing links and the
    /// domain endings that decide whether a '/' goes before the '?'.
    /// Written from its callers (Bll, import, CsvImportHelper and TrackURLSplit);
    /// GetDelNewUrl stands in DefaultValueConfig.Url.cs.
    /// </summary>
    public static partial class DefaultValueConfig
    {
        /// <summary>
        /// Tracking parameter of a landing link; {0} is the account id. CsvImportHelper.GetDelNewUrl
        /// removes every "globalid_" pair, so the parameter starts with it.
        /// </summary>
        public const string DefaultXLPara = "globalid_{0}=1";

        /// <summary>
        /// Domain endings: a link ending with one of them is a bare domain.
        /// </summary>
        public static readonly string[] Domains = { ".com", ".cn", ".net", ".org", ".cc", ".top", ".vip", ".xyz", ".info", ".biz", ".wang" };
    }
}
