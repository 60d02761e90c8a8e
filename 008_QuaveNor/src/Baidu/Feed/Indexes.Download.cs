namespace QuaveNor.Model
{
    // The column positions of the Baidu feed account and report files, under the names their
    // readers use: the Baidu feed Download's header mappings write them and its Adapter*File /
    // Adapter*ReportFile classes read them; each keeps the names it uses, as no built index member
    // holds them. Like the other positions, each starts at -1 (column not found).

    // AdapterAccountReportFile.cs, Download.cs
    public partial class AccountBfReportIndex
    {
        internal volatile int Date = -1;
        internal volatile int Display = -1;
        internal volatile int Click = -1;
        internal volatile int Cost = -1;
        internal volatile int AggrFormSubmitSuccess = -1;
        internal volatile int AggrOrderSubmitSuccess = -1;
        internal volatile int AggrEffectiveConsults = -1;
        internal volatile int HighQualityConsults = -1;
        internal volatile int AggrFormClickSuccess = -1;
        internal volatile int AggrReverseClicks = -1;
        internal volatile int AggrConcultClicks = -1;
        internal volatile int AggrPhoneClicks = -1;
        internal volatile int ActiveConversions = -1;
        internal volatile int AppRegisterConversions = -1;
        internal volatile int AppPayConversions = -1;
        internal volatile int AggrPageViews = -1;
        internal volatile int AggrTongJiConversions = -1;
        internal volatile int EffectiveClient = -1;
        internal volatile int WeixinCopyConversions = -1;
        internal volatile int EcBuy = -1;
        internal volatile int EcShoppingCart = -1;
        internal volatile int EcFavorite = -1;
        internal volatile int EcPageArrival = -1;
        internal volatile int ReserveDownloadConversions = -1;
        internal volatile int EcPaidSuccess = -1;
        internal volatile int PhoneDialupConversions = -1;
        internal volatile int Retentions = -1;
        internal volatile int Keybehavior = -1;
        internal volatile int OrderSubmit = -1;
        internal volatile int AggrMiniProgramFormSubmit = -1;
        internal volatile int MpOrderSuccess = -1;
        internal volatile int MpCallButtonClicks = -1;
        internal volatile int MpEffectiveConsults = -1;
        internal volatile int MpThreeConsults = -1;
        internal volatile int AdvisoryClueCount = -1;
        internal volatile int DeepPageVisitConversions = -1;
        internal volatile int ColumnCount = -1;
        internal volatile int Column0 = -1;
        internal volatile int Column37 = -1;
        internal volatile int Column39 = -1;
        internal volatile int Column41 = -1;
        internal volatile int Column43 = -1;
        internal volatile int Column45 = -1;
        internal volatile int Column47 = -1;
        internal volatile int Column49 = -1;
        internal volatile int Column51 = -1;
        internal volatile int Column53 = -1;
        internal volatile int Column55 = -1;
        internal volatile int Column57 = -1;
    }

    // AdapterGroupFile.cs
    public partial class BaiduFeedGroupIndex
    {
        internal volatile int OpStatus = -1;
        internal volatile int DefaultBid = -1;
        internal volatile int ProductTypearray = -1;
        internal volatile int Feedinfo = -1;
        internal volatile int OptSwitcharray = -1;
        internal volatile int Homepage = -1;
        internal volatile int Age = -1;
        internal volatile int Sex = -1;
        internal volatile int Edu = -1;
        internal volatile int Fei = -1;
        internal volatile int Fei86 = -1;
        internal volatile int Directionarray = -1;
        internal volatile int Spatialitemarray = -1;
        internal volatile int DeviceArray = -1;
        internal volatile int SrvArray = -1;
        internal volatile int KeywordsArray = -1;
        internal volatile int Other = -1;
        internal volatile int PoiArray = -1;
        internal volatile int BizArea = -1;
        internal volatile int TargetarealibraryIds = -1;
        internal volatile int ServiceContainer = -1;
        internal volatile int KeywordsExtend = -1;
        internal volatile int ExcludedCrowd = -1;
        internal volatile int Seeds = -1;
        internal volatile int IntentionDegree = -1;
        internal volatile int CustomPlace = -1;
        internal volatile int UserExtendStatus = -1;
        internal volatile int Cover = -1;
        internal volatile int AdgroupId = -1;
        internal volatile int CampaignFeedid = -1;
        internal volatile int AdgroupName = -1;
        internal volatile int MobileUrl = -1;
        internal volatile int IsOfflined = -1;
    }

    // AdapterIdeaFile.cs
    public partial class BaiduFeedIdeaIndex
    {
        internal volatile int CreativeId = -1;
        internal volatile int AdgroupId = -1;
        internal volatile int Materialstyle = -1;
        internal volatile int CreativeName = -1;
        internal volatile int IsOfflined = -1;
        internal volatile int Materials = -1;
        internal volatile int OpStatus = -1;
    }

    // AdapterPlanFile.cs
    public partial class BaiduFeedPlanIndex
    {
        internal volatile int IsOfflined = -1;
        internal volatile int OpStatus = -1;
        internal volatile int OptimizedTypeIn2 = -1;
        internal volatile int CampaignFeedId = -1;
        internal volatile int Subject = -1;
        internal volatile int Appinfo = -1;
        internal volatile int StartTime = -1;
        internal volatile int EndTime = -1;
        internal volatile int BgtCtlType = -1;
    }

    // AdapterGroupReportFile.cs, Download.cs
    public partial class GroupBfReportIndex
    {
        internal volatile int AggrPhoneClicksIndex = -1;
        internal volatile int ActiveConversionsIndex = -1;
        internal volatile int AppRegisterConversionsIndex = -1;
        internal volatile int AppPayConversionsIndex = -1;
        internal volatile int AggrPageViewsIndex = -1;
        internal volatile int AggrTongJiConversionsIndex = -1;
        internal volatile int EffectiveClientIndex = -1;
        internal volatile int WeixinCopyConversionsIndex = -1;
        internal volatile int EcBuyIndex = -1;
        internal volatile int EcShoppingCartIndex = -1;
        internal volatile int EcFavoriteIndex = -1;
        internal volatile int EcPageArrivalIndex = -1;
        internal volatile int ReserveDownloadConversionsIndex = -1;
        internal volatile int EcPaidSuccessIndex = -1;
        internal volatile int PhoneDialupConversionsIndex = -1;
        internal volatile int RetentionsIndex = -1;
        internal volatile int KeybehaviorIndex = -1;
        internal volatile int OrderSubmitIndex = -1;
        internal volatile int AggrMiniProgramFormSubmitIndex = -1;
        internal volatile int MpOrderSuccessIndex = -1;
        internal volatile int MpCallButtonClicksIndex = -1;
        internal volatile int MpEffectiveConsultsIndex = -1;
        internal volatile int MpThreeConsultsIndex = -1;
        internal volatile int AdvisoryClueCountIndex = -1;
        internal volatile int DeepPageVisitConversionsIndex = -1;
        internal volatile int PlanIdIndex = -1;
        internal volatile int PlanNameIndex = -1;
        internal volatile int GroupIdIndex = -1;
        internal volatile int GroupNameIndex = -1;
        internal volatile int DateIndex = -1;
        internal volatile int DisplayIndex = -1;
        internal volatile int ClickIndex = -1;
        internal volatile int CostIndex = -1;
        internal volatile int AggrFormSubmitSuccessIndex = -1;
        internal volatile int AggrOrderSubmitSuccessIndex = -1;
        internal volatile int AggrEffectiveConsultsIndex = -1;
        internal volatile int HighQualityConsultsIndex = -1;
        internal volatile int AggrFormClickSuccessIndex = -1;
        internal volatile int AggrReverseClicksIndex = -1;
        internal volatile int AggrConcultClicksIndex = -1;
        internal volatile int ColumnCount = -1;
        internal volatile int Column0 = -1;
        internal volatile int Column37 = -1;
        internal volatile int Column39 = -1;
        internal volatile int Column41 = -1;
        internal volatile int Column43 = -1;
        internal volatile int Column45 = -1;
        internal volatile int Column47 = -1;
        internal volatile int Column49 = -1;
        internal volatile int Column51 = -1;
        internal volatile int Column53 = -1;
        internal volatile int Column55 = -1;
        internal volatile int Column57 = -1;
        internal volatile int Column59 = -1;
        internal volatile int Column60 = -1;
        internal volatile int Column63 = -1;
        internal volatile int Column64 = -1;
        internal volatile int Column65 = -1;
        internal volatile int Column66 = -1;
    }

    // AdapterIdeaReportFile.cs, Download.cs
    public partial class IdeaBfReportIndex
    {
        internal volatile int AggrConcultClicksIndex = -1;
        internal volatile int AggrPhoneClicksIndex = -1;
        internal volatile int ActiveConversionsIndex = -1;
        internal volatile int AppRegisterConversionsIndex = -1;
        internal volatile int AppPayConversionsIndex = -1;
        internal volatile int AggrPageViewsIndex = -1;
        internal volatile int AggrTongJiConversionsIndex = -1;
        internal volatile int EffectiveClientIndex = -1;
        internal volatile int WeixinCopyConversionsIndex = -1;
        internal volatile int EcBuyIndex = -1;
        internal volatile int EcShoppingCartIndex = -1;
        internal volatile int EcFavoriteIndex = -1;
        internal volatile int EcPageArrivalIndex = -1;
        internal volatile int ReserveDownloadConversionsIndex = -1;
        internal volatile int EcPaidSuccessIndex = -1;
        internal volatile int PhoneDialupConversionsIndex = -1;
        internal volatile int PlayCount1Index = -1;
        internal volatile int PlayCount2Index = -1;
        internal volatile int PlayCount3Index = -1;
        internal volatile int PlayCount4Index = -1;
        internal volatile int CompletePlayCountIndex = -1;
        internal volatile int AvgPlayTimeIndex = -1;
        internal volatile int OcpcTransTypeIndex = -1;
        internal volatile int OcpcTransIndex = -1;
        internal volatile int RetentionsIndex = -1;
        internal volatile int KeybehaviorIndex = -1;
        internal volatile int OrderSubmitIndex = -1;
        internal volatile int AggrMiniProgramFormSubmitIndex = -1;
        internal volatile int MpOrderSuccessIndex = -1;
        internal volatile int MpCallButtonClicksIndex = -1;
        internal volatile int PlanIdIndex = -1;
        internal volatile int MpEffectiveConsultsIndex = -1;
        internal volatile int MpThreeConsultsIndex = -1;
        internal volatile int AdvisoryClueCountIndex = -1;
        internal volatile int DeepPageVisitConversionsIndex = -1;
        internal volatile int GroupIdIndex = -1;
        internal volatile int IdeaIdIndex = -1;
        internal volatile int IdeaNameIndex = -1;
        internal volatile int IdeaTitleIndex = -1;
        internal volatile int DateIndex = -1;
        internal volatile int DisplayIndex = -1;
        internal volatile int ClickIndex = -1;
        internal volatile int CostIndex = -1;
        internal volatile int AggrFormSubmitSuccessIndex = -1;
        internal volatile int AggrOrderSubmitSuccessIndex = -1;
        internal volatile int AggrEffectiveConsultsIndex = -1;
        internal volatile int HighQualityConsultsIndex = -1;
        internal volatile int AggrFormClickSuccessIndex = -1;
        internal volatile int AggrReverseClicksIndex = -1;
        internal volatile int ColumnCount = -1;
        internal volatile int Column0 = -1;
        internal volatile int Column37 = -1;
        internal volatile int Column39 = -1;
        internal volatile int Column41 = -1;
        internal volatile int Column43 = -1;
        internal volatile int Column45 = -1;
        internal volatile int Column47 = -1;
        internal volatile int Column49 = -1;
        internal volatile int Column51 = -1;
        internal volatile int Column53 = -1;
        internal volatile int Column55 = -1;
        internal volatile int Column57 = -1;
        internal volatile int Column59 = -1;
        internal volatile int Column60 = -1;
        internal volatile int Column63 = -1;
        internal volatile int Column65 = -1;
        internal volatile int Column66 = -1;
        internal volatile int Column67 = -1;
        internal volatile int Column68 = -1;
        internal volatile int Column69 = -1;
        internal volatile int Column73 = -1;
        internal volatile int Column74 = -1;
        internal volatile int Column78 = -1;
        internal volatile int Column79 = -1;
        internal volatile int Column80 = -1;
    }

    // AdapterPlanReportFile.cs, Download.cs
    public partial class PlanBfReportIndex
    {
        internal volatile int PlanId = -1;
        internal volatile int PlanName = -1;
        internal volatile int Date = -1;
        internal volatile int Display = -1;
        internal volatile int Click = -1;
        internal volatile int Cost = -1;
        internal volatile int AggrFormSubmitSuccess = -1;
        internal volatile int AggrOrderSubmitSuccess = -1;
        internal volatile int AggrEffectiveConsults = -1;
        internal volatile int HighQualityConsults = -1;
        internal volatile int AggrFormClickSuccess = -1;
        internal volatile int AggrReverseClicks = -1;
        internal volatile int AggrConcultClicks = -1;
        internal volatile int AggrPhoneClicks = -1;
        internal volatile int ActiveConversions = -1;
        internal volatile int AppRegisterConversions = -1;
        internal volatile int AppPayConversions = -1;
        internal volatile int AggrPageViews = -1;
        internal volatile int AggrTongJiConversions = -1;
        internal volatile int EffectiveClient = -1;
        internal volatile int WeixinCopyConversions = -1;
        internal volatile int EcBuy = -1;
        internal volatile int EcShoppingCart = -1;
        internal volatile int EcFavorite = -1;
        internal volatile int EcPageArrival = -1;
        internal volatile int ReserveDownloadConversions = -1;
        internal volatile int EcPaidSuccess = -1;
        internal volatile int PhoneDialupConversions = -1;
        internal volatile int Retentions = -1;
        internal volatile int Keybehavior = -1;
        internal volatile int OrderSubmit = -1;
        internal volatile int AggrMiniProgramFormSubmit = -1;
        internal volatile int MpOrderSuccess = -1;
        internal volatile int MpCallButtonClicks = -1;
        internal volatile int MpEffectiveConsults = -1;
        internal volatile int MpThreeConsults = -1;
        internal volatile int AdvisoryClueCount = -1;
        internal volatile int DeepPageVisitConversions = -1;
        internal volatile int ColumnCount = -1;
        internal volatile int Column0 = -1;
        internal volatile int Column37 = -1;
        internal volatile int Column39 = -1;
        internal volatile int Column41 = -1;
        internal volatile int Column43 = -1;
        internal volatile int Column45 = -1;
        internal volatile int Column47 = -1;
        internal volatile int Column49 = -1;
        internal volatile int Column51 = -1;
        internal volatile int Column53 = -1;
        internal volatile int Column55 = -1;
        internal volatile int Column57 = -1;
        internal volatile int Column59 = -1;
        internal volatile int Column60 = -1;
    }

    // Download.cs (Read*File header mappings)
    public partial class BaiduFeedGroupIndex
    {
        internal volatile int GroupId = -1;
        internal volatile int FeedAdgroupName = -1;
        internal volatile int Budget = -1;
        internal volatile int FeedIdeaFilePath = -1;
        internal volatile int AutoOfflineFinish = -1;
        internal volatile int FeedAdgroupStatus = -1;
        internal volatile int FeedAdgroupAction = -1;
        internal volatile int FeedAdgroupCreateTime = -1;
        internal volatile int FeedAdgroupModifyTime = -1;
        internal volatile int Online = -1;
        internal volatile int Offset = -1;
        internal volatile int FeedTypes = -1;
        internal volatile int SiteTypes = -1;
        internal volatile int Audience = -1;
        internal volatile int FeedInterestTargeting = -1;
        internal volatile int OnlyShowInWifi = -1;
        internal volatile int OptUnit = -1;
        internal volatile int FeedTargeting = -1;
        internal volatile int Bid = -1;
        internal volatile int IncludeBackup = -1;
        internal volatile int Delivery = -1;
        internal volatile int RidkTextsEnable = -1;
        internal volatile int RidkImagesEnable = -1;
        internal volatile int IncludeMobileOption = -1;
        internal volatile int AdvancedOperation = -1;
        internal volatile int CloudPaids = -1;
        internal volatile int BDayPeriod = -1;
        internal volatile int BCustomArea = -1;
        internal volatile int BDistrictArea = -1;
        internal volatile int BCityArea = -1;
        internal volatile int BProvArea = -1;
        internal volatile int BUnitedArea = -1;
        internal volatile int OnlyShowAds = -1;
    }

    // Download.cs (Read*File header mappings)
    public partial class BaiduFeedIdeaIndex
    {
        internal volatile int IdeaId = -1;
        internal volatile int GroupId = -1;
        internal volatile int Type = -1;
        internal volatile int PreviewLink = -1;
        internal volatile int Budget = -1;
        internal volatile int FeedIdeaPreviewLinkDomainId = -1;
        internal volatile int AutoOfflineFinish = -1;
        internal volatile int FeedIdeaPreviewLinkDomain = -1;
    }

    // Download.cs (Read*File header mappings)
    public partial class BaiduFeedPlanIndex
    {
        internal volatile int PlanId = -1;
        internal volatile int FeedCampaignName = -1;
        internal volatile int FeedCampaignPlanStatus = -1;
        internal volatile int FeedCampaignPlanModifiable = -1;
        internal volatile int FeedCampaignCreateTime = -1;
        internal volatile int FeedCampaignModifyTime = -1;
        internal volatile int Positions = -1;
        internal volatile int Region = -1;
        internal volatile int AutoOfflineFinish = -1;
        internal volatile int ExceedType = -1;
    }
}
