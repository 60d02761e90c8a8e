namespace Prilarix.Data.V3.Huichuan
{
    /// <summary>
    /// Written from its caller (032 BSEMSeniorPopularBooth.RowEdits, the replace/prefix-suffix edits): the lowercased
    /// names of the URL and domain columns, matched against a column's name.ToLower() to send those columns
    /// through the URL-aware word-edit helper. Each value is the name the constant is called by, lowercased.
    /// </summary>
    public partial class SEMSeniorTable
    {
        public const string PRE_TargetUrl = "targeturl";
        public const string PRE_HName = "hname";
        public const string PRE_MobileTargetUrl = "mobiletargeturl";
        public const string PRE_MobileHName = "mobilehname";
    }
}
