namespace Prilarix.Editor.BaiduSEM.Bll
{
    /// <summary>
    /// The lower-cased column names BaseReport_IdeaStatic switches on (its grid columns and export cells). No file
    /// shows them: each is the name of the column it stands for, lower-cased as the screen compares (a choice).
    /// </summary>
    public partial class BIdeaReport
    {
        public const string StatisDateCName = "statisdate";
        public const string StatusName = "bdstatus";
        public const string StatusInner = "pause";
        public const string MainIdCName = "mainid";
        public const string QFenCName = "qfen";
        public const string PositionCName = "position";
        public const string ShowUrlCName = "showurl";
        public const string DestUrlCName = "desturl";
        public const string MobileDestUrlCName = "mobiledesturl";
        public const string OneCost2OneDiv = "onecost2onediv";
        public const string ConvertRate2OneDiv = "convertrate2onediv";
        public const string CtrDiv = "ctrdiv";
        public const string PosName = "posname";
    }
}
