namespace Prilarix.HuiChuan
{
    /// <summary>
    /// Marks the tracking parameter in a landing link: BTag.AddUrlParam replaces the parameter
    /// that contains it by the new one (DefaultValueConfig.DefaultXLPara, which starts with it).
    /// </summary>
    public static class UrlAD
    {
        public const string _D = ParaAuto.PREFIX;
    }
}
