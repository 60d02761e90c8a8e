// QianChuan SDK enums (QuaveNor.Feed.Qianchuan), which no part holds: written from the client's
// callers, with only the members they name. Values are numbered in order; the client stores them
// as ints in its own tables and reads them back through the same enums.
namespace QuaveNor.Feed.Qianchuan
{
    public enum EActionInterestType
    {
        ActionInterestTypeAction = 0,
        EAIT_ACTION_INTEREST = 1,
        EAIT_FORCE_NULL = 2,
        EquipAuto = 3,
        IndividuationDirectmail = 4,
        InterestAction = 5,
        InterestPackage = 6,
        Recommend = 7,
        Unlimited = 8,
    }

    public enum EActionScene
    {
        CREATIVE_TOPVIEW = 0,
        RECOMMEND_AD = 1,
        SEARCH_AD = 2,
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
        OneWeek = 0,
        SevenDays = 1,
        ThirtyDays = 2,
        ThreeMonths = 3,
    }

    public enum EBehaviors
    {
        Add = 0,
        FollowedUser = 1,
    }

    public enum EBudgetType
    {
        DAY = 0,
        Day = 1,
        Life = 2,
        NOLIMIT = 3,
        Total = 4,
        不限预算 = 5,
        总预算 = 6,
        日预算 = 7,
        自定义预算 = 8,
    }

    public enum ECreativeMaterialModel
    {
        CUSTOM_ADS = 0,
        CUSTOM_CREATIVE = 1,
        Common = 2,
        DEFAULT = 3,
        NORMAL = 4,
        Pro = 5,
        Program = 6,
        TITLE_MATERIAL = 7,
        VAST = 8,
    }

    public enum ECreativeWordStatus
    {
    }

    public enum ECreativeWordType
    {
    }

    public enum EDeepExternalAction
    {
        GAME_ADDICTION_COUNT = 0,
        ROIPurchase = 1,
        ShortPlayPurchase = 2,
    }

    public enum EDistrict
    {
        County = 0,
        Province = 1,
        TotalInAll = 2,
    }

    public enum EExternalAction
    {
        AVATAR_ROI = 0,
        AVATAR_USER_ACQUISITION = 1,
        ActivityRegistration = 2,
        ClueAcquireSubmit = 3,
        HotspotPercentage = 4,
        LandingPage = 5,
        NormalUsers = 6,
        PromotionPremise = 7,
        PromotionPremiseReverse = 8,
        Unclogging = 9,
        UserSecond = 10,
        // The live-room targets of PlanControl's 优化目标 menu, in its order (MenuItem_Target1..7).
        LiveOrder = 11,
        LiveWatch = 12,
        LiveLikeFollow = 13,
        LiveDealAmount = 14,
        LiveRoi = 15,
        LiveProductClick = 16,
        LiveFollowCount = 17,
    }

    public enum EFlowControlMode
    {
        AutoUnlimit = 0,
        Fast = 1,
        FastGetFlOW = 2,
        Normal = 3,
        Slow = 4,
    }

    public enum EFlowPackageType
    {
    }

    public enum ELivePlatformTags
    {
    }

    public enum ELocationType
    {
    }

    public enum EMarketingGoal
    {
        Combine = 0,
        Community = 1,
        Conversion = 2,
        Default_PRODUCT_ACCESS = 3,
        Default_SEARCH_OR_RECALL = 4,
        LIVE_PROM_GOODS = 5,
        MarketingGoalNormal = 6,
        OpenDirectLive = 7,
        OrganizationPlant = 8,
        ProductSales = 9,
        VIDEO_DOWNLOAD_EXPLORE_ABOVE = 10,
        VIDEO_PROM_GOODS = 11,
        VideoPromGoods = 12,
        XinXiLiu = 13,
        ZhiBo = 14,
        商品销量 = 15,
    }

    /// <summary>
    /// The scene 039 PlanTarget compares with the plan rule's marketing scene key (an EMarketingScene number).
    /// No file shows it: aliases of the scenes of the same name (a choice: 通投 is Feed, 直播 is FEEDS_LIVE).
    /// </summary>
    public enum ECampaignScene
    {
        UsableNormal = EMarketingScene.Feed,
        Live = EMarketingScene.FEEDS_LIVE,
    }

    public enum EMarketingScene
    {
        CTDSearch = 0,
        DEFAULT = 1,
        FEEDS_LIVE = 2,
        Feed = 3,
        LinkBid = 4,
        MarketingProInteract = 5,
        MarketingProOutside = 6,
        RECOMMEND = 7,
        SCENE_FEED = 8,
        SCENE_SEARCH = 9,
        SEARCH = 10,
        Search = 11,
        short_video_new = 12,
    }

    public enum EMatchType
    {
    }

    public enum EOptStatus
    {
        DISABLE = 0,
        ENABLE = 1,
    }

    public enum EPromotionWay
    {
        INSTANT = 0,
        Live = 1,
        Program = 2,
        SITE_PROMOTION = 3,
        Video = 4,
        系统智能推荐 = 5,
    }

    public enum EScheduleType
    {
        ALL_DAY = 0,
        CUSTOM_TIME = 1,
        FIXED_TIME = 2,
        FixedRange = 3,
        Immediate = 4,
        POINT_TO_POINT = 5,
        Plan = 6,
    }

    public enum ESmartBidType
    {
        Fast = 0,
        Normal = 1,
        Smart = 2,
        SmartRougeRestrict = 3,
    }

    public enum EUnionStatus
    {
    }

    public enum EDeepBidType
    {
        No = 0,
        TARGET_CONVERT = 1,
    }

    public enum ENetType
    {
    }

    public enum EGender
    {
        All = 0,
    }

    public enum EPlatformType
    {
    }

    public enum EKeywordStatus
    {
        // 023 DataMethods.GetKeywordInfo (an enabled keyword is stored unpaused)
        ENABLE = 0,
    }

    // KeywordControl.SetKeywordEdit (a keyword item sent for deletion)
    public enum EKeywordStatusType
    {
        Delete = 0,
        // 023 DataMethods.GetKeywordInfo (a keyword the system disabled is stored paused)
        SYSTEM_DISABLE = 1,
        // KeywordControl's pause switch (resume / pause): numbered after the last (a choice).
        Valid = 2,
        Pause = 3,
    }

    // GroupControl (group switch: enable, disable, delete)
    public enum EGroupStatus
    {
        ENABLE = 0,
        DISABLE = 1,
        DELETE = 2,
    }

    // IdeaControl (creative switch), numbered as EOptStatus
    public enum EIdeaOptStatus
    {
        DISABLE = 0,
        ENABLE = 1,
    }
}
