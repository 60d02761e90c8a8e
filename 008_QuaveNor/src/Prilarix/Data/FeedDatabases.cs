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

    /// <summary> The Baidu feed database: <see cref="V3.BaiduFeed"/>. </summary>
    public class FeedBaiduFeed : V3.BaiduFeed
    {
    }

    /// <summary> The HuiChuan database: <see cref="V3.HuiChuan"/>. </summary>
    public class FeedHuiChuan : V3.HuiChuan
    {
        public static Prilarix.Data.V3.Huichuan.MaterialAdConvert Material_AdConvert => MaterialAdConvert;
        public static Prilarix.Data.V3.Huichuan.MaterialAppCategory Material_AppCategory => MaterialAppCategory;
        public static Prilarix.Data.V3.Huichuan.MaterialAudience Material_Audience => MaterialAudience;
        public static Prilarix.Data.V3.Huichuan.MaterialInterest Material_Interest => MaterialInterest;
        public static Prilarix.Data.V3.Huichuan.MaterialMcLogo Material_McLogo => MaterialMcLogo;
        public static Prilarix.Data.V3.Huichuan.MaterialMcVideo Material_McVideo => MaterialMcVideo;
        public static Prilarix.Data.V3.Huichuan.MaterialRegion Material_Region => MaterialRegion;
        public static Prilarix.Data.V3.Huichuan.MaterialSitePage Material_SitePage => MaterialSitePage;
        public static Prilarix.Data.V3.Huichuan.MaterialTargeting Material_Targeting => MaterialTargeting;
        public static Prilarix.Data.V3.Huichuan.MaterialTargetingPackage Material_TargetingPackage => MaterialTargetingPackage;
        public static Prilarix.Data.V3.Huichuan.MaterialUploadImage Material_UploadImage => MaterialUploadImage;
        public static Prilarix.Data.V3.Huichuan.MaterialWordPackage Material_WordPackage => MaterialWordPackage;
        public static Prilarix.Data.V3.Huichuan.PlanBidType Plan_BidType => PlanBidType;
        public static Prilarix.Data.V3.Huichuan.PlanObjective Plan_Objective => PlanObjective;
        public static Prilarix.Data.V3.Huichuan.PlanTargeting Plan_Targeting => PlanTargeting;
    }

    /// <summary> The Kuaishou database: <see cref="V3.KuaiShou"/>. </summary>
    public class FeedKuaiShou : V3.KuaiShou
    {
        public static Prilarix.Data.V3.Kuaishou.GroupDiverseData Group_DiverseData => GroupDiverseData;
        public static Prilarix.Data.V3.Kuaishou.GroupGiftData Group_GiftData => GroupGiftData;
        public static Prilarix.Data.V3.Kuaishou.GroupTarget Group_Target => GroupTarget;
        public static Prilarix.Data.V3.Kuaishou.GroupTargeting Group_Targeting => GroupTargeting;
        public static Prilarix.Data.V3.Kuaishou.IdeaDisplayInfo Idea_DisplayInfo => IdeaDisplayInfo;
        public static Prilarix.Data.V3.Kuaishou.IdeaProgrammedCreativeMaterial Idea_ProgrammedCreativeMaterial => IdeaProgrammedCreativeMaterial;
        public static Prilarix.Data.V3.Kuaishou.MaterialActionBarText Material_ActionBarText => MaterialActionBarText;
        public static Prilarix.Data.V3.Kuaishou.MaterialApp Material_App => MaterialApp;
        public static Prilarix.Data.V3.Kuaishou.MaterialBehavior Material_Behavior => MaterialBehavior;
        public static Prilarix.Data.V3.Kuaishou.MaterialConversionInfos Material_ConversionInfos => MaterialConversionInfos;
        public static Prilarix.Data.V3.Kuaishou.MaterialConvert Material_Convert => MaterialConvert;
        public static Prilarix.Data.V3.Kuaishou.MaterialCreativeCategory Material_CreativeCategory => MaterialCreativeCategory;
        public static Prilarix.Data.V3.Kuaishou.MaterialCreativeWord Material_CreativeWord => MaterialCreativeWord;
        public static Prilarix.Data.V3.Kuaishou.MaterialImage Material_Image => MaterialImage;
        public static Prilarix.Data.V3.Kuaishou.MaterialInterest Material_Interest => MaterialInterest;
        public static Prilarix.Data.V3.Kuaishou.MaterialKeyFrame Material_KeyFrame => MaterialKeyFrame;
        public static Prilarix.Data.V3.Kuaishou.MaterialPage Material_Page => MaterialPage;
        public static Prilarix.Data.V3.Kuaishou.MaterialPopulation Material_Population => MaterialPopulation;
        public static Prilarix.Data.V3.Kuaishou.MaterialTargetTemplate Material_TargetTemplate => MaterialTargetTemplate;
        public static Prilarix.Data.V3.Kuaishou.MaterialTargetingTags Material_TargetingTags => MaterialTargetingTags;
        public static Prilarix.Data.V3.Kuaishou.MaterialVideo Material_Video => MaterialVideo;
        public static Prilarix.Data.V3.Kuaishou.MaterialWhiteList Material_WhiteList => MaterialWhiteList;
    }

    /// <summary> The SEM database (Baidu, Sogou, 360 and Sm search): <see cref="V3.Sem"/>. </summary>
    public class SEM : V3.Sem
    {
    }
}

namespace Prilarix.Data.V3
{
    /// <summary> The where-builder under the name that QuaveNor.DataMethods gives it. </summary>
    public class ParameterBuilder : WhereBuilder { }
}
