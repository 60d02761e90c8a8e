// QianChuan SDK answers and list requests of Account, Plan, Group, Idea and Keywords (QuaveNor.Feed.Qianchuan),
// which no part holds: written from the client's callers, with only the members they use (and those the
// data layer, 023 DataMethods, stores: the list/edit answers carry the fields of the edit models).
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.Feed.Qianchuan
{
    public class AccountInfo
    {
        public long? AccountId { get; set; }
        public string AccountName { get; set; }
        public string Company { get; set; }
        public double? Budget { get; set; }
        public EBudgetType? BudgetMode { get; set; }
        public double? Balance { get; set; }
    }

    /// <summary>
    /// One failed object of an edit call.
    /// </summary>
    public class EditError
    {
        public long? ObjectId { get; set; }
        public int? ErrorCode { get; set; }
        public string ErrorMessage { get; set; }
        // GroupControl's name for the text.
        public string Message => ErrorMessage;
    }

    public class PlanInfo
    {
        public long? AccountId { get; set; }
        public long? PlanId { get; set; }
        public string PlanName { get; set; }
        public EMarketingScene? MarketingScene { get; set; }
        public List<EditError> ErrorList { get; set; }
        // PlanControl.DetailEdits's form: the plan's first error message, or null when the plan has no errors.
        public string ErrorMessage => ErrorList?.FirstOrDefault()?.ErrorMessage;
        public long? GroupId { get; set; }
        public EPromotionWay? PromotionWay { get; set; }
        public EMarketingGoal? MarketingGoal { get; set; }
        /// <summary>
        /// The platform's plan status (stored as its number).
        /// </summary>
        public int? Status { get; set; }
        public EOptStatus? OptStatus { get; set; }
        public DateTime? AdCreateTime { get; set; }
        public DateTime? AdModifyTime { get; set; }
        public int? LabAdType { get; set; }
        public ProductItem[] ProductInfo { get; set; }
        public long[] ProductIds { get; set; }
        public AwemeItem[] AwemeInfo { get; set; }
        public long? AwemeId { get; set; }
        public int? IsIntelligent { get; set; }
        public DeliverySetting DeliverySetting { get; set; }
        public double? CpaBid { get; set; }
        public double? Budget { get; set; }
        public AudienceItem Audience { get; set; }
        public ECreativeMaterialModel? CreativeMaterialMode { get; set; }
        public long? FirstIndustryId { get; set; }
        public long? SecondIndustryId { get; set; }
        public long? ThirdIndustryId { get; set; }
        public string[] AdKeywords { get; set; }
        public List<CreativeList> CreativeList { get; set; }
        public ProgrammaticCreativeMediaList[] ProgrammaticCreativeMediaList { get; set; }
        public ProgrammaticCreativeTitleList[] ProgrammaticCreativeTitleList { get; set; }
        public ProgrammaticCreativeCard ProgrammaticCreativeCard { get; set; }
        public int? CreativeAutoGenerate { get; set; }
        public int? IsHomepageHide { get; set; }
        public int? DynamicCreative { get; set; }
    }

    /// <summary>
    /// A product a plan promotes.
    /// </summary>
    public class ProductItem
    {
        public long? Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// A Douyin account a plan promotes.
    /// </summary>
    public class AwemeItem
    {
        public long? AwemeId { get; set; }
        public string AwemeName { get; set; }
    }

    public class GroupInfo
    {
        public long? AccountId { get; set; }
        public long? GroupId { get; set; }
        public string GroupName { get; set; }
        /// <summary>
        /// The objects an edit call failed on (null when it succeeded).
        /// </summary>
        public List<EditError> Errors { get; set; }
        public double? Budget { get; set; }
        public EBudgetType? BudgetMode { get; set; }
        public EGroupStatus? Status { get; set; }
        public EMarketingGoal? MarketingGoal { get; set; }
        public EMarketingScene? MarketingScene { get; set; }
        public DateTime? CreateDate { get; set; }
    }

    public class IdeaInfo
    {
        public long? AccountId { get; set; }
        public long? PlanId { get; set; }
        public long? IdeaId { get; set; }
        public long? GroupId { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// The creative's summary text (the data layer fills it in title-material mode).
        /// </summary>
        public string IdeaContent { get; set; }
        public ECreativeMaterialModel? CreativeMaterialMode { get; set; }
        /// <summary>
        /// The platform's creative status (stored as its number).
        /// </summary>
        public int? Status { get; set; }
        public EIdeaOptStatus? OptStatus { get; set; }
        public EMaterialType1? ImageMode { get; set; }
        public DateTime? CreativeCreateTime { get; set; }
        public DateTime? CreativeModifyTime { get; set; }
        public int? LabAdType { get; set; }
        public List<VideoMaterial> VideoMaterialList { get; set; }
        public List<ImageMaterial> ImageMaterialList { get; set; }
        public List<TitleMaterial> TitleMaterialList { get; set; }
        public VideoMaterial VideoMaterial { get; set; }
        public ImageMaterial ImageMaterial { get; set; }
        public TitleMaterial TitleMaterial { get; set; }
        public PromotionCardMaterial PromotionCardMaterial { get; set; }
    }

    /// <summary>
    /// Answer of the creative status call: the creatives it changed.
    /// </summary>
    public class IdeaStatusInfo
    {
        public long[] IdeaIds { get; set; }
    }

    public class KeywordInfo
    {
        public string Keyword { get; set; }
        public int? Degree { get; set; }
        public int? SearchSum { get; set; }
        public long? Id { get; set; }
        public long? PlanId { get; set; }
        public long? GroupId { get; set; }
        public long? WordId { get; set; }
        public EMatchType? MatchType { get; set; }
        public EKeywordStatus? Status { get; set; }
        public EKeywordStatusType? KeywordStatus { get; set; }
    }

    /// <summary>
    /// One group of Group.SimpleList (the platform's field names).
    /// </summary>
    public class GroupSimpleInfo
    {
        public long groupId { get; set; }
        public string groupName { get; set; }
        public bool? pause { get; set; }
        public string status { get; set; }
    }

    /// <summary>
    /// Request of Idea.List.
    /// </summary>
    public class IdeaList
    {
        public long[] PlanIds { get; set; }
        public long? IdeaId { get; set; }
    }

    /// <summary>
    /// Request of Group.List and Group.SimpleList.
    /// </summary>
    public class GroupList
    {
        public long[] Ids { get; set; }
    }

    /// <summary>
    /// Request of Keywords.List (suggestions for a word, work or product) and Keywords.KeywordList
    /// (a plan's keywords).
    /// </summary>
    public class KeywordList
    {
        public string Keyword { get; set; }
        public long? AwemeId { get; set; }
        public long? ProductId { get; set; }
        public long? PlanId { get; set; }
        public int? Page { get; set; }
        public int? PageSize { get; set; }
    }

    public class PlanBudgetEdit
    {
        public long AccountId { get; set; }
        public long PlanId { get; set; }
        public double Budget { get; set; }
    }
}
