namespace Prilarix.QianChuan.Client.Common
{
    /// <summary>
    /// Lower-case report column names that BaseReport_IdeaDay matches its columns on. Only
    /// stat_datetime is shown by a file (the same screen's export); the others are the report
    /// fields' names in the same snake-case form (a choice).
    /// </summary>
    public static class ReportColNames
    {
        public const string StatDateTimeText = "stat_datetime";
        public const string IdeaIdText = "creative_id";
        public const string IdeaTitleText = "creative_title";
        public const string AwemeIdText = "aweme_id";
        public const string AwemeNameText = "aweme_name";
        public const string MaterialIdText = "material_id";
        public const string ImageModeText = "image_mode";
        public const string AdvIdText = "advertiser_id";
        public const string AdvNameText = "advertiser_name";
        public const string PlanIdText = "ad_id";
        public const string PlanTitleText = "ad_name";
    }
}
