namespace QuaveNor.Feed.Kuaishou
{
    // The feed layer's enums that KuaishouEnumExtensions labels and the models and clients name
    // (QuaveNor.Feed.Kuaishou.EPlanType ...). Members are those the extensions list, in their order.
    // EPlanType is sent as the platform's campaign_type ((int)planType in Group), so its values are
    // the campaign type codes of QuaveNor.Kuaishou.CampaignType (044); the others are display
    // types only and are numbered from 0 in the extensions' order.

    /// <summary>
    /// 计划类型 (campaign_type)
    /// </summary>
    public enum EPlanType
    {
        ImproveAppInstallation = 2,
        GetOnlineOrder = 3,
        BrandPromotionActive = 4,
        CollectSalesClues = 5,
        ShopGoodsPromotion = 13,
        LiveStreamPromotion = 14,
        // 036 TargetEvent.ConditionChanged defaults to Star
        Star = 15,
        // 036 ModuleHostingPlatform: the app plan (提升应用安装)
        APP = ImproveAppInstallation,
        // 036 ModulePlatform: new-content plans (number after the largest: a choice)
        NewContent = 16,
        // 036 GroupCreateControl's plan types (its view's keys 2 and 5); GroupEditControl, ConvertTarget and
        // ModuleFilterConverted name the app plan (the one with app, SDK/API conversions) Personal, Web, m_act_auto.
        推广视频 = ImproveAppInstallation,
        落地页 = CollectSalesClues,
        Personal = ImproveAppInstallation,
        Web = ImproveAppInstallation,
        m_act_auto = ImproveAppInstallation,
        // 036 Plan/Idea/AdvProgramIdea create and edit screens' starting plan types: no value shown, numbered after the last member.
        原生商品 = 17,
        API应用 = 18,
        CashDaren = 19,
        TargetedAppPromotion = 20,
        Product = 21,
        // 036 HostingProjectEditControl's names of the goods and app promotion plans, and HostingProjectCreateControl's
        // plan types no file shows (numbered after the last member).
        商品推广 = ShopGoodsPromotion,
        应用推广 = ImproveAppInstallation,
        LPAA = 22,
        CDPActAd = 23,
        // 036 batch-add screens' plan types: the app download plan under its name, and types no file shows
        // (numbered after the last member).
        ProductAppDownload = ImproveAppInstallation,
        视频 = 24,
        商品视频 = 25,
        小程序直接下单 = 26,
        搜索引擎投放 = 27,
        Search = 28,
        Link = 29,
        Program = 30,
        ProgramList = 31,
        ProgramPlan = 32,
        MarketingPlan = 33,
        QueenLoad = 34,
        OcpmOrOcpc = 35,
        ProductAppSales = 36,
        Cidea = 37,
        EPlanTypeOcpc = 38,
        EPlanTypeOriginalSpeed = 39
    }

    /// <summary>
    /// 人群标签类型
    /// </summary>
    public enum ETargetTagType
    {
        BUSINESS_INTEREST,
        APP_INTEREST,
        FANS_STAR,
        INTEREST_VIDEO,
        // 036 ModuleAppInterest, ModuleBusinessInterest and ModuleFans (the fans' star tags) name them so.
        APP_TAG = APP_INTEREST,
        BusinessInterest = BUSINESS_INTEREST,
        m_tag_value_len = FANS_STAR,
    }

    /// <summary>
    /// 营销目的 (投放平台)
    /// </summary>
    public enum EPlat
    {
        AndroidApp,
        AndroidWebGame,
        IOSApp,
        IOSWebGame
    }

    /// <summary>
    /// 上传图片素材类型
    /// </summary>
    public enum EUploadImageType
    {
        AppIcon,
        FeedCover,
        StickyNoteMaterial,
        // 036 UploadImageToAcc's upload type (square images of 540 px and more); no value shown, numbered after the last member.
        Profile = 3,
        // 036 EasyCopyHelper uploads a copied creative's image file under this type; numbered after the last member (a choice).
        File = 4,
        // 036 Plan/Idea/AdvProgramIdea grids upload a creative's cover image under these names: the feed cover.
        MATERIAL = FeedCover,
        POSTER = FeedCover,
        Material_URL = FeedCover,
        竖版图 = FeedCover,
        // 036 ModuleImageUpload's upload type; no value shown, numbered after the last member.
        USER_AVATAR = 5,
        // 036 batch-add previews: the cover under its other name, and a type no file shows (after the last member).
        ImageCoverSnapshot = FeedCover,
        ewindow = 6,
    }

    /// <summary>
    /// 上传素材方式
    /// </summary>
    public enum EUploadType
    {
        AdopFile,
        AdopUrl
    }

    /// <summary>
    /// 回传目标源
    /// </summary>
    public enum EConvTargetType
    {
        None,
        JSClothCode,
        XPath,
        AppSDK,
        AppAPI,
        // 035 BIdea.CheckConvert lists the account's conversions of this target type
        Ad,
        // 036 ConvertTarget's name of XPath.
        Xpath = XPath,
        // 036 BatchAddPreviewItemGridData: a target type no file shows (numbered after the last member).
        app_url = 6
    }

    /// <summary>
    /// 人群包类型
    /// </summary>
    public enum EPopulationType
    {
        Upload,
        Ad,
        Ad2,
        Theme,
        LogicRule,
        Extend,
        PlatCustom,
        CustomPaid,
        FansStar,
        ContentPaid,
        MobileAppInstall,
        MobileAppInstall2,
        KsUsingActivity,
        IndustryCategroy,
        IndustryCategroy2,
        BusinessInterest,
        SolidifiedLabel,
        IndustryPreference,
        ThirdPartyLabel,
        ProductKeyword,
        ExcludeSolidifiedLabel,
        AppPermeability,
        KsShop,
        TrafficCenter,
        AppointStar,
        FullFansStar,
        PlatDeviceNetwork
    }

    /// <summary>
    /// 关键词查询类型
    /// </summary>
    public enum EKeywordQueryType
    {
        Vague,
        Id
    }

    /// <summary>
    /// OCPX目标成本出价
    /// </summary>
    public enum EOcpxActionType
    {
        PhotoClick,
        BClick,
        FormSubmit,
        Active,
        Purchase,
        ValidClue,
        AddWechat,
        CreditGrant,
        WanJian,
        FirstdayRoi,
        Register,
        AdWatchTimes,
        // 036 BatchAddManager's default goal when a batch is cleared; numbered after the last member (a choice)
        EFFICIENT_CONVERSION,
        // 036 TargetEvent.ConditionChanged defaults to Activate (app activation)
        Activate = Active,
        // 036 GroupCreateControl/GroupEditControl's names of the goals: the link click, conversion in the
        // landing page (the form), the CPC click, activation, purchase and first-day ROI.
        获取link点击 = BClick,
        落地页内实际转化 = FormSubmit,
        Click = BClick,
        ActiveOrder = Active,
        Buy = Purchase,
        Roi = FirstdayRoi,
        // 036 TargetCreateControl: no goal chosen; numbered after the last member (a choice).
        None = 13,
        // 036 HostingProject screens: the click and first-day ROI goals under their names, and goals no file
        // shows (numbered after the last member).
        点击 = PhotoClick,
        ROI = FirstdayRoi,
        Convert = 14,
        Pick = 15,
        自动拉新 = 16,
        浏览落地页后 = 17,
        // 036 batch-add screens: no goal and the click goal under their other names, and goals no file shows
        // (numbered after the last member).
        NONE = None,
        none = None,
        UNKNOWN = None,
        Unknown = None,
        CLICK = Click,
        AD_CONVERT_TYPE_WEB = 18,
        Convert2 = 19,
        EffectCostControl = 20,
        QC_Click = 21,
        ActivityBehavior_SelfServicePurchase = 22,
        CompleteAction = 23,
        FEED_LEAD = 24,
        transOcpxActionType = 25,
        视频组件_购物袋 = 26,
        无监测 = 27
    }

    /// <summary>
    /// 上传视频类型
    /// </summary>
    public enum EUploadVideoType
    {
        FindPageFeedVideo,
        FeedVerticalVideo,
        FeedHorizontalVideo,
        BackPatchVerticalVideo,
        BackPatchHorizontalVideo,
        // 036 UploadVideoToAcc's names of the feed video orientations.
        Vertical = FeedVerticalVideo,
        Horizontal = FeedHorizontalVideo,
        // 036 Plan/Idea/AdvProgramIdea grids upload a creative's video under these names, by its material type
        // (1 the vertical feed video, else the horizontal one): a choice, the feed orientations they pick between.
        MASTER = FeedVerticalVideo,
        INSTREAM = FeedVerticalVideo,
        Material_URL = FeedVerticalVideo,
        OTHER = FeedHorizontalVideo,
        SLIDE = FeedHorizontalVideo,
        Video_URL = FeedHorizontalVideo,
        // 036 ModuleCopy's names of the same choice (material type 1 Image, else Video).
        Image = FeedVerticalVideo,
        Video = FeedHorizontalVideo,
        // 036 ModuleVideoUpload's name of the horizontal feed video (Vertical when taller than wide, else Normal).
        Normal = FeedHorizontalVideo,
        // 036 batch-add previews: the orientations under their other names, and types no file shows (numbered
        // after the last member).
        Portrait = FeedVerticalVideo,
        Landscape = FeedHorizontalVideo,
        ewindowVideo = 5,
        videoCard = 6,
    }

    /// <summary>
    /// 视频状态
    /// </summary>
    public enum EVideoStatus
    {
        Deleted,
        Enable
    }

    /// <summary>
    /// 视频来源
    /// </summary>
    public enum EVideoSource
    {
        SelfUpload,
        OpenEye,
        SuZao,
        GatheringStarsVideo
    }

    /// <summary>
    /// 推广单元类型
    /// </summary>
    public enum EUnitType
    {
        Custom,
        Program,
        // 036 AdvProgramIdeaEditControl's and IdeaEditControl's starting unit types: no value shown, numbered after the last member.
        Unknown = 2,
        Garronor = 3,
        // 036 batch-add screens: the custom and procedural units under their other names, and types no file
        // shows (numbered after the last member).
        CUSTOM = Custom,
        自定义 = Custom,
        PROGRAMAD = Program,
        程序化创意 = Program,
        原生 = 4,
        Photo = 5,
        PeopelType = 6,
        CreativeUnitTypeControl = 7,
        MarketingUnitTypeCreative = 8
    }

    /// <summary>
    /// 素材类型
    /// </summary>
    public enum EIdeaMaterialType
    {
        Vertical,
        Horizontal,
        // 036 MIdeaContentValue's default style, the image creative: numbered after the last member.
        图片 = 2,
        // 036 idea content screens: the image style under its other name, the vertical and horizontal video
        // styles under theirs, and the styles no file shows (numbered after the last member).
        Image = 图片,
        VerticalV = Vertical,
        HorizontalV = Horizontal,
        Video = 3,
        VideoAndImage = 4,
        LiveRoom = 5,
        // 036 batch-add screens: the vertical video under its other name, and styles no file shows (after the last member).
        VerticalVideo = Vertical,
        UserVideo = 6,
        aggregationVideo = 7
    }
}
