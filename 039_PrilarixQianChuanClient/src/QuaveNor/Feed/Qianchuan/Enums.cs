// QianChuan SDK enums (QuaveNor.Feed.Qianchuan), which no part holds: written from the client's
// callers, with only the members they name. Values are numbered in order; the client stores them
// as ints in its own tables and reads them back through the same enums.
namespace QuaveNor.Feed.Qianchuan
{
    public enum EActionInterestType
    {
    }

    public enum EActionScene
    {
    }

    public enum EAge
    {
    }

    public enum EAudienceMode
    {
    }

    public enum EAutoExtendTargets
    {
    }

    public enum EAwemeFanBehaviorsDays
    {
    }

    public enum EBehaviors
    {
    }

    public enum EBudgetType
    {
    }

    public enum ECreativeMaterialModel
    {
    }

    public enum ECreativeWordStatus
    {
    }

    public enum ECreativeWordType
    {
    }

    public enum EDeepExternalAction
    {
    }

    public enum EDistrict
    {
    }

    public enum EExternalAction
    {
    }

    public enum EFlowControlMode
    {
    }

    public enum EFlowPackageType
    {
    }

    public enum ELivePlatformTags
    {
    }

    public enum EMarketingGoal
    {
    }

    public enum EMarketingScene
    {
    }

    public enum EMatchType
    {
    }

    public enum EOptStatus
    {
    }

    public enum EPromotionWay
    {
    }

    public enum EScheduleType
    {
    }

    public enum ESmartBidType
    {
    }

    public enum EUnionStatus
    {
    }

    public enum EDeepBidType
    {
    }

    public enum ENetType
    {
    }

    public enum ELocationType
    {
    }

    public enum EGender
    {
    }

    public enum EPlatformType
    {
    }
}
