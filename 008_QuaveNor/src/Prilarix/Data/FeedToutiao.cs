namespace Prilarix.Data
{
    // The platform databases under the names that QuaveNor.DataMethods writes through (the older data API):
    // each is the Data.V3 database class of the same tables, with the tables that the callers name with
    // an underscore ("Material_Targeting") answering under that name as well.

    /// <summary> The Toutiao database: <see cref="V3.TouTiao"/>. </summary>
    public class FeedToutiao : V3.TouTiao
    {
        /// <summary> The account's index (the platform is the database's own). </summary>
        public static V3.DBIndex GetIndex(long userId, long groupId, int plat, long accId) => GetDBIndex(userId, groupId, accId);

        public static Prilarix.Data.V3.Toutiao.IdeaMetarials Idea_Metarials => IdeaMetarials;
        public static Prilarix.Data.V3.Toutiao.MaterialAppManagement Material_AppManagement => MaterialAppManagement;
        public static Prilarix.Data.V3.Toutiao.MaterialCreativeWords Material_CreativeWords => MaterialCreativeWords;
        public static Prilarix.Data.V3.Toutiao.MaterialCustomAudience Material_CustomAudience => MaterialCustomAudience;
        public static Prilarix.Data.V3.Toutiao.MaterialDataSource Material_DataSource => MaterialDataSource;
        public static Prilarix.Data.V3.Toutiao.MaterialImage Material_Image => MaterialImage;
        public static Prilarix.Data.V3.Toutiao.MaterialInterestTags Material_InterestTags => MaterialInterestTags;
        public static Prilarix.Data.V3.Toutiao.MaterialInterestTagsWord Material_InterestTags_Word => MaterialInterestTagsWord;
        public static Prilarix.Data.V3.Toutiao.MaterialTargeting Material_Targeting => MaterialTargeting;
        public static Prilarix.Data.V3.Toutiao.MaterialTargetingPackage Material_TargetingPackage => MaterialTargetingPackage;
        public static Prilarix.Data.V3.Toutiao.MaterialThirdSite Material_ThirdSite => MaterialThirdSite;
        public static Prilarix.Data.V3.Toutiao.MaterialToolsAdConvert Material_ToolsAdConvert => MaterialToolsAdConvert;
        public static Prilarix.Data.V3.Toutiao.MaterialToolsIndustry Material_ToolsIndustry => MaterialToolsIndustry;
        public static Prilarix.Data.V3.Toutiao.MaterialToolsLogSearch Material_ToolsLogSearch => MaterialToolsLogSearch;
        public static Prilarix.Data.V3.Toutiao.MaterialToolsRegionList Material_ToolsRegionList => MaterialToolsRegionList;
        public static Prilarix.Data.V3.Toutiao.MaterialToolsVideoList Material_ToolsVideoList => MaterialToolsVideoList;
        public static Prilarix.Data.V3.Toutiao.MaterialUnionFlowPackage Material_UnionFlowPackage => MaterialUnionFlowPackage;
        public static Prilarix.Data.V3.Toutiao.MaterialVideo Material_Video => MaterialVideo;
        public static Prilarix.Data.V3.Toutiao.PlanDpaProductTarget Plan_DpaProductTarget => PlanDpaProductTarget;
        public static Prilarix.Data.V3.Toutiao.PlanGeolocation Plan_Geolocation => PlanGeolocation;
        public static Prilarix.Data.V3.Toutiao.PlanIdea Plan_Idea => PlanIdea;
        public static Prilarix.Data.V3.Toutiao.PlanIdeaCommerceCards Plan_Idea_CommerceCards => PlanIdeaCommerceCards;
        public static Prilarix.Data.V3.Toutiao.PlanIdeaImageList Plan_Idea_ImageList => PlanIdeaImageList;
        public static Prilarix.Data.V3.Toutiao.PlanIdeaPromotionCard Plan_Idea_PromotionCard => PlanIdeaPromotionCard;
        public static Prilarix.Data.V3.Toutiao.PlanIdeaTitleList Plan_Idea_TitleList => PlanIdeaTitleList;

        // The tables that the Toutiao pieces write and no Data.V3 class holds: the plan in its second
        // form (the Plan columns and its own add and update times) and the video tool's status row.
        public static ToutiaoTables.PlanV2 PlanV2 { get; } = (ToutiaoTables.PlanV2)DataBase.Add(new ToutiaoTables.PlanV2());
        public static ToutiaoTables.MaterialToolsVideo Material_ToolsVideo { get; } = (ToutiaoTables.MaterialToolsVideo)DataBase.Add(new ToutiaoTables.MaterialToolsVideo());

        public static class ToutiaoTables
        {
            public class PlanV2 : V3.Toutiao.Plan
            {
                public V3.Column PlanAddTime { get; } public V3.Column PlanUpdateTime { get; }
            }
            public class MaterialToolsVideo : V3.Table
            {
                public V3.Column Status { get; }
            }
        }
    }
}
