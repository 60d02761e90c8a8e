namespace Prilarix.HuiChuan.Helper
{
    /// <summary>
    /// Written from its caller (TrackURLSplit): the separator written between a tracking
    /// parameter's name and its value ("=", as the other editors' TrackURLSplit write it).
    /// </summary>
    public static class ConvertConst
    {
        public const string ParameterSplitC = "=";
    }
}
