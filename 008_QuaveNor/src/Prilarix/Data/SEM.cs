namespace Prilarix.Data
{
    // The platform databases under the names that QuaveNor.DataMethods writes through (the older data API):
    // each is the Data.V3 database class of the same tables, with the tables that the callers name with
    // an underscore ("Material_Targeting") answering under that name as well.

    /// <summary> The SEM database (Baidu, Sogou, 360 and Sm search): <see cref="V3.Sem"/>. </summary>
    public class SEM : V3.Sem
    {
        /// <summary> The account's index. </summary>
        public static V3.DBIndex GetIndex(long userId, long groupId, int plat, long accId) => GetDBIndex(userId, groupId, plat, accId);


        // The region reports under their older names (the same columns).
        public static Tables.AccountReportCityRegion AccountReportRegion => AccountReportCityRegion;
        public static Tables.AccountReportProvRegion AccountReportRegionProv => AccountReportProvRegion;
        public static Tables.PlanReportCityRegion PlanReportRegion => PlanReportCityRegion;
        public static Tables.PlanReportProvRegion PlanReportRegionProv => PlanReportProvRegion;
        public static Tables.GroupReportCityRegion GroupReportRegion => GroupReportCityRegion;
        public static Tables.GroupReportProvRegion GroupReportRegionProv => GroupReportProvRegion;

        // The Baidu "Bribevik" landing-site tables that no Data.V3 class holds, with the columns their
        // callers write and read (Table() creates each under its property's name).
        public static BribevikTables.BribevikReport BribevikReport { get; } = (BribevikTables.BribevikReport)DataBase.Add(new BribevikTables.BribevikReport());
        public static BribevikTables.BribevikSite BribevikSite { get; } = (BribevikTables.BribevikSite)DataBase.Add(new BribevikTables.BribevikSite());

        public static class BribevikTables
        {
            public class BribevikReport : V3.Table
            {
                public V3.Column CallWeChatNumber { get; } public V3.Column CallWeChatTimes { get; }
                public V3.Column CallbackClick { get; } public V3.Column CallbackNumber { get; }
                public V3.Column CardcouponClick { get; } public V3.Column CardcouponNumber { get; }
                public V3.Column ConsultClick { get; } public V3.Column ConsultNumber { get; }
                public V3.Column ConsultOnlineNumber { get; } public V3.Column ConsultOnlineTimes { get; }
                public V3.Column CouponNumber { get; } public V3.Column CouponTimes { get; } public V3.Column CsOnlinNumber { get; }
                public V3.Column CsOnlineTimes { get; } public V3.Column Day { get; } public V3.Column Device { get; }
                public V3.Column DownloadClick { get; } public V3.Column DownloadNumber { get; } public V3.Column DrawClick { get; }
                public V3.Column DrawNumber { get; } public V3.Column DrawsOnlineNumber { get; }
                public V3.Column DrawsOnlineTimes { get; } public V3.Column EffectiveConsultNumber { get; }
                public V3.Column EffectiveConsultTimes { get; } public V3.Column EnterLiveRoomNumber { get; }
                public V3.Column EnterLiveRoomTimes { get; } public V3.Column EvaluationClick { get; }
                public V3.Column EvaluationNumber { get; } public V3.Column FormClick { get; } public V3.Column FormNumber { get; }
                public V3.Column FormSuccessfulNumber { get; } public V3.Column FormSuccessfulTimes { get; }
                public V3.Column GroupName { get; } public V3.Column HighQualityConsultNumber { get; }
                public V3.Column HighQualityConsultTimes { get; } public V3.Column Keyword { get; } public V3.Column Month { get; }
                public V3.Column OrderButtonNumber { get; } public V3.Column OrderButtonTimes { get; }
                public V3.Column OrderPayNumber { get; } public V3.Column OrderPayTimes { get; }
                public V3.Column OrderSuccessfulNumber { get; } public V3.Column OrderSuccessfulTimes { get; }
                public V3.Column PhoneClick { get; } public V3.Column PhoneNumber { get; } public V3.Column PlanName { get; }
                public V3.Column Playback25Times { get; } public V3.Column Playback50Times { get; }
                public V3.Column Playback75Times { get; } public V3.Column PlaybackCompletedTimes { get; }
                public V3.Column SearchWord { get; } public V3.Column SubmitClick { get; } public V3.Column SubmitNumber { get; }
                public V3.Column VideoPlayBack { get; } public V3.Column WechatcopyClick { get; }
                public V3.Column WechatcopyNumber { get; } public V3.Column Week { get; } public V3.Column Year { get; }
            }
            public class BribevikSite : V3.Table
            {
                public V3.Column OnlineUrl { get; } public V3.Column PageId { get; } public V3.Column PageName { get; }
                public V3.Column ShowType { get; } public V3.Column SiteId { get; } public V3.Column SiteName { get; }
                public V3.Column TransTypes { get; } public V3.Column XcxAppKey { get; } public V3.Column XcxPagePath { get; }
            }
        }
    }
}
