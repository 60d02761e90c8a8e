// QianChuan SDK models (QuaveNor.Feed.Qianchuan), which no part holds: written from the client's
// callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace QuaveNor.Feed.Qianchuan
{
    public class PlanEdit
    {
        public long AccountId { get; set; }
        public long GroupId { get; set; }
        public long PlanId { get; set; }
        public string PlanName { get; set; }
        public EMarketingGoal MarketingGoal { get; set; }
        public EPromotionWay PromotionWay { get; set; }
        public EMarketingScene MarketingScene { get; set; }
        public long AwemeId { get; set; }
        public long[] ProductIds { get; set; }
        public KeywordsItem[] Keywords { get; set; }
        public int? IsIntelligent { get; set; }
        public DeliverySetting DeliverySetting { get; set; }
        public AudienceItem Audience { get; set; }
        public ECreativeMaterialModel CreativeMaterialMode { get; set; }
        public long? FirstIndustryId { get; set; }
        public long? SecondIndustryId { get; set; }
        public long? ThirdIndustryId { get; set; }
        public string[] AdKeywords { get; set; }
        public List<CreativeList> CreativeList { get; set; }
        public int? CreativeAutoGenerate { get; set; }
        public int? DynamicCreative { get; set; }
        public int? IsHomepageHide { get; set; }
        public ProgrammaticCreativeCard ProgrammaticCreativeCard { get; set; }
        public ProgrammaticCreativeMediaList[] ProgrammaticCreativeMediaList { get; set; }
        public ProgrammaticCreativeTitleList[] ProgrammaticCreativeTitleList { get; set; }
    }

    public class DeliverySetting
    {
        public ESmartBidType? SmartBidType { get; set; }
        public EFlowControlMode? FlowControlMode { get; set; }
        public EExternalAction? ExternalAction { get; set; }
        public EDeepExternalAction? DeepExternalAction { get; set; }
        public EDeepBidType? DeepBidType { get; set; }
        public double? RoiGoal { get; set; }
        public double? Budget { get; set; }
        public EBudgetType? BudgetMode { get; set; }
        public double? CpaBid { get; set; }
        public EScheduleType? VideoScheduleType { get; set; }
        public EScheduleType? LiveScheduleType { get; set; }
        public DateTime? StartTime { get; set; }
        public DateTime? EndTime { get; set; }
        public PlanSchedule[] ScheduleTime { get; set; }
        public double? ScheduleFixedRange { get; set; }
        public int? IsIntelligent { get; set; }
        public List<KeywordsItem> Keywords { get; set; }
    }

    public class PlanBidEdit
    {
        public long AccountId { get; set; }
        public long PlanId { get; set; }
        public double Bid { get; set; }
    }

    public class KeywordEdit
    {
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public long Id { get; set; }
        public string Keyword { get; set; }
        public long WordId { get; set; }
        public List<KeywordsItem> Keywords { get; set; }
        // The edit's overall state and match type, which KeywordControl sets beside its items'.
        public EKeywordStatusType? KeywordStatus { get; set; }
        public EMatchType? MatchType { get; set; }
    }

    public class GroupEdit
    {
        public long AccountId { get; set; }
        public long GroupId { get; set; }
        public string GroupName { get; set; }
        public double? Budget { get; set; }
        public EBudgetType? BudgetMode { get; set; }
        public EMarketingGoal? MarketingGoal { get; set; }
        public EMarketingScene? MarketingScene { get; set; }
    }

    public class AudienceItem
    {
        public EAudienceMode? AudienceMode { get; set; }
        public EDistrict? District { get; set; }
        public int[] City { get; set; }
        public ELocationType? LocationType { get; set; }
        public EGender? Gender { get; set; }
        public EAge[] Age { get; set; }
        public EBehaviors[] AwemeFanBehaviors { get; set; }
        public EAwemeFanBehaviorsDays? AwemeFanBehaviorsDays { get; set; }
        public long[] AwemeFanCategories { get; set; }
        public long[] AwemeFanAccounts { get; set; }
        public int? AutoExtendEnabled { get; set; }
        public EAutoExtendTargets[] AutoExtendTargets { get; set; }
        public EPlatformType[] Platform { get; set; }
        public EActionInterestType? SmartInterestAction { get; set; }
        public EActionScene[] ActionScene { get; set; }
        public int? ActionDays { get; set; }
        public long[] ActionCategories { get; set; }
        public long[] ActionWords { get; set; }
        public long[] InterestCategories { get; set; }
        public long[] InterestWords { get; set; }
        public ENetType[] Ac { get; set; }
        public long[] RetargetingTagsInclude { get; set; }
        public long[] RetargetingTagsExclude { get; set; }
        public ELivePlatformTags[] LivePlatformTags { get; set; }
        public EMarketingGoal[] DouyinDataPackage { get; set; }
        // The forms 039 PlanTarget fills: the behaviour set (as BatchAddAudienceData holds it) and the picked names beside the ids.
        public ActionItem Actions { get; set; }
        public string[] InterestWordsName { get; set; }
        public string[] AwemeFanAccountsName { get; set; }
    }

    public class ActionItem
    {
        public EActionScene[] ActionScene { get; set; }
        public int? ActionDays { get; set; }
        public long[] ActionCategories { get; set; }
        public Dictionary<long, string> ActionWords { get; set; }
    }

    public class TitleMaterial
    {
        public string Title { get; set; }
        public DynamicWords[] DynamicWords { get; set; }
    }

    public class DynamicWords
    {
        public long WordId { get; set; }
        public string DictName { get; set; }
        public string DefaultWord { get; set; }
    }

    public class KeywordsItem
    {
        public long? Id { get; set; }
        public string Word { get; set; }
        public EMatchType? MatchType { get; set; }
        public EKeywordStatusType? StatusType { get; set; }
    }

    public class PlanSchedule
    {
        public int Week { get; set; }
        public int[] Hour { get; set; }
    }

    public class CreativeList
    {
        public EMaterialType1 ImageMode { get; set; }
        public VideoMaterial VideoMaterial { get; set; }
        public ImageMaterial ImageMaterial { get; set; }
        public TitleMaterial TitleMaterial { get; set; }
        public PromotionCardMaterial PromotionCardMaterial { get; set; }
    }

    public class ProgrammaticCreativeCard
    {
        public string PromotionCardActionButton { get; set; }
        public string PromotionCardTitle { get; set; }
        public string[] PromotionCardSellingPoints { get; set; }
        public string PromotionCardImageId { get; set; }
        public int? PromotionCardButtonSmartOptimization { get; set; }
    }

    public class ProgrammaticCreativeMediaList
    {
        public EMaterialType1 ImageMode { get; set; }
        public string VideoId { get; set; }
        public string VideoCoverId { get; set; }
        public string[] ImageIds { get; set; }
    }

    public class ProgrammaticCreativeTitleList
    {
        public string Title { get; set; }
        public DynamicWords[] DynamicWords { get; set; }
    }

    public class VideoMaterial
    {
        public string VideoId { get; set; }
        public string VideoCoverId { get; set; }
    }

    public class ImageMaterial
    {
        public string[] ImageIds { get; set; }
        public string ImageId { get; set; }
    }

    public class PromotionCardMaterial
    {
        public string Title { get; set; }
        public string[] SellingPoints { get; set; }
        public string ImageId { get; set; }
        public string ActionButton { get; set; }
        public int? ButtonSmartOptimization { get; set; }
    }

    /// <summary>
    /// 抖音类目 (a category tree node; children nest as an array)
    /// </summary>
    public class Categories
    {
        public long Id { get; set; }
        public string Value { get; set; }
        public Categories[] Children { get; set; }
        public string CoverNumStr { get; set; }
        public string FansNumStr { get; set; }
    }
}
