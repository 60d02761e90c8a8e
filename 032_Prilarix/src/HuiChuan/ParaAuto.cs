namespace Prilarix.HuiChuan
{
    /// <summary>
    /// The tracking parameter that the editor adds to landing links
    /// (DefaultValueConfig.DefaultXLPara); BTag drops every parameter with this prefix before it
    /// adds the new one, as CsvImportHelper.GetDelNewUrl does.
    /// </summary>
    public static class ParaAuto
    {
        public const string PREFIX = "globalid_";
    }
}
