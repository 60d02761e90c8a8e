namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// The parameter column names that BSEMSeniorImgLink.RowEdits's ResolveParamValue looks for; no file shows the
    /// value, so it is the name itself (a choice).
    /// </summary>
    internal static class ColumnName
    {
        public const string DestinationUrl = nameof(DestinationUrl);
    }
}
