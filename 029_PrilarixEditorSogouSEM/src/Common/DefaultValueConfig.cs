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
    }
}
