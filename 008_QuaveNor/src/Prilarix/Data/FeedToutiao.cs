namespace Prilarix.Data
{
    // The platform databases under the names that QuaveNor.DataMethods writes through (the older data API):
    // each is the Data.V3 database class of the same tables, with the tables that the callers name with
    // an underscore ("Material_Targeting") answering under that name as well.

    /// <summary> The Toutiao database: <see cref="V3.TouTiao"/>. </summary>
    public class FeedToutiao : V3.TouTiao
    {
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
    }
}
