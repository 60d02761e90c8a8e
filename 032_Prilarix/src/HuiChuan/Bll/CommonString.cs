namespace Prilarix.HuiChuan.Bll
{
    /// <summary>
    /// Names that BIdeaTopViewVerVideo switches on: the column names of the creative editor tables
    /// (a Column's Name is its property's name, as BIdeaHor's literal cases read them), and the
    /// message its copy logs on failure. Written from its callers.
    /// </summary>
    internal static class CommonString
    {
        public const string SubTitle = "SubTitle";
        public const string RefuseReason = "RefuseReason";
        public const string Pause = "Pause";
        public const string Title = "Title";
        public const string Wildcards = "Wildcards";
        public const string ClickMonitorUrl = "ClickMonitorUrl";
        public const string Industry = "Industry";
        public const string Label = "Label";
        public const string CommonSource = "CommonSource";
        public const string ShowMode = "ShowMode";
        public const string LogoId = "LogoId";
        public const string Copy = "Copy";
        // BComponentLongChain.Copy ends every copied field with it.
        public const string TabSeparator = "\t";
        // 033 ComponentHotGuideControl's export delimiter (CSVConfig.GetConfig): no value shown, the comma the sibling exports write (a choice).
        public const string ColumnenclosedStr = ",";
    }
}
