namespace QuaveNor.Model
{
    // The column positions the Baidu file adapters (008 Baidu/Adapter*File) read under their own names
    // where no built index member holds that column. Like the other positions, each starts at -1
    // (column not found).

    public partial class AccountReportIndex
    {
        // Baidu Adapter*File reading AccountReportIndex
        internal volatile int BzFormSubmits = -1;
        internal volatile int BzHighqualityNum = -1;
        internal volatile int BzMsgClicks = -1;
        internal volatile int BzTelClicks = -1;
        internal volatile int BzValidConsultNum = -1;
        internal volatile int Click = -1;
        internal volatile int Cost = -1;
        internal volatile int OcpcAppConversionsDetail99 = -1;
        internal volatile int OcpcConversionsDetail1 = -1;
        internal volatile int OcpcConversionsDetail2 = -1;
        internal volatile int OcpcConversionsDetail3 = -1;
        internal volatile int OcpcConversionsDetail4 = -1;
        internal volatile int OcpcConversionsDetail5 = -1;
        internal volatile int OcpcConversionsDetail6 = -1;
        internal volatile int OcpcConversionsDetail7 = -1;
        internal volatile int OcpcConversionsDetail8 = -1;
        internal volatile int OcpcConversionsDetail9 = -1;
        internal volatile int OcpcConversionsDetail10 = -1;
        internal volatile int OcpcConversionsDetail12 = -1;
        internal volatile int OcpcConversionsDetail14 = -1;
        internal volatile int OcpcConversionsDetail15 = -1;
        internal volatile int OcpcConversionsDetail16 = -1;
        internal volatile int OcpcConversionsDetail17 = -1;
        internal volatile int OcpcConversionsDetail18 = -1;
        internal volatile int OcpcConversionsDetail19 = -1;
        internal volatile int OcpcConversionsDetail20 = -1;
        internal volatile int OcpcConversionsDetail25 = -1;
        internal volatile int OcpcConversionsDetail26 = -1;
        internal volatile int OcpcConversionsDetail27 = -1;
        internal volatile int OcpcConversionsDetail28 = -1;
        internal volatile int OcpcConversionsDetail30 = -1;
        internal volatile int OcpcConversionsDetail31 = -1;
        internal volatile int OcpcConversionsDetail32 = -1;
        internal volatile int OcpcConversionsDetail33 = -1;
        internal volatile int OcpcConversionsDetail34 = -1;
        internal volatile int OcpcConversionsDetail35 = -1;
        internal volatile int OcpcConversionsDetail36 = -1;
        internal volatile int OcpcConversionsDetail40 = -1;
        internal volatile int OcpcConversionsDetail41 = -1;
        internal volatile int OcpcConversionsDetail42 = -1;
        internal volatile int OcpcConversionsDetail43 = -1;
        internal volatile int OcpcConversionsDetail49 = -1;
        internal volatile int OcpcConversionsDetail50 = -1;
        internal volatile int OcpcConversionsDetail51 = -1;
        internal volatile int OcpcConversionsDetail52 = -1;
        internal volatile int OcpcLandingPageConversionsDetail99 = -1;
        internal volatile int Show = -1;
        internal volatile int ZxArticleClicks = -1;
        internal volatile int ZxHighqualityNum = -1;
        internal volatile int ZxPhoneNum = -1;
        internal volatile int ZxServiceOnlineNum = -1;
        internal volatile int ZxSiteClicks = -1;
        internal volatile int ZxValidConsultNum = -1;
    }

    public partial class GroupIndex
    {
        // Baidu Adapter*File reading GroupIndex
        internal volatile int _10029 = -1;
        internal volatile int _10050 = -1;
        internal volatile int _10051 = -1;
        internal volatile int accuCpmFactor = -1;
        internal volatile int broadCpmFactor = -1;
        internal volatile int groupid = -1;
        internal volatile int groupname = -1;
        internal volatile int matchCpmFactor = -1;
        internal volatile int negativeword = -1;
        internal volatile int phraseCpmFactor = -1;
        internal volatile int revisestatus = -1;
        internal volatile int status = -1;
    }

    public partial class GroupReportIndex
    {
        // Baidu Adapter*File reading GroupReportIndex
        internal volatile int UnitId = -1; // Baidu Download.cs logs it
        internal volatile int UnitName = -1; // Baidu Download.cs logs it
        internal volatile int BzFormSubmits = -1;
        internal volatile int BzHighqualityNum = -1;
        internal volatile int BzMsgClicks = -1;
        internal volatile int BzTelClicks = -1;
        internal volatile int BzValidConsultNum = -1;
        internal volatile int Click = -1;
        internal volatile int Display = -1;
        internal volatile int GroupId = -1;
        internal volatile int OcpcAppConversionsDetail99 = -1;
        internal volatile int OcpcConversionsDetail1 = -1;
        internal volatile int OcpcConversionsDetail2 = -1;
        internal volatile int OcpcConversionsDetail3 = -1;
        internal volatile int OcpcConversionsDetail4 = -1;
        internal volatile int OcpcConversionsDetail5 = -1;
        internal volatile int OcpcConversionsDetail6 = -1;
        internal volatile int OcpcConversionsDetail7 = -1;
        internal volatile int OcpcConversionsDetail8 = -1;
        internal volatile int OcpcConversionsDetail9 = -1;
        internal volatile int OcpcConversionsDetail10 = -1;
        internal volatile int OcpcConversionsDetail12 = -1;
        internal volatile int OcpcConversionsDetail14 = -1;
        internal volatile int OcpcConversionsDetail15 = -1;
        internal volatile int OcpcConversionsDetail16 = -1;
        internal volatile int OcpcConversionsDetail17 = -1;
        internal volatile int OcpcConversionsDetail18 = -1;
        internal volatile int OcpcConversionsDetail19 = -1;
        internal volatile int OcpcConversionsDetail20 = -1;
        internal volatile int OcpcConversionsDetail25 = -1;
        internal volatile int OcpcConversionsDetail26 = -1;
        internal volatile int OcpcConversionsDetail27 = -1;
        internal volatile int OcpcConversionsDetail28 = -1;
        internal volatile int OcpcConversionsDetail30 = -1;
        internal volatile int OcpcConversionsDetail31 = -1;
        internal volatile int OcpcConversionsDetail32 = -1;
        internal volatile int OcpcConversionsDetail33 = -1;
        internal volatile int OcpcConversionsDetail34 = -1;
        internal volatile int OcpcConversionsDetail35 = -1;
        internal volatile int OcpcConversionsDetail36 = -1;
        internal volatile int OcpcConversionsDetail40 = -1;
        internal volatile int OcpcConversionsDetail41 = -1;
        internal volatile int OcpcConversionsDetail42 = -1;
        internal volatile int OcpcConversionsDetail43 = -1;
        internal volatile int OcpcConversionsDetail49 = -1;
        internal volatile int OcpcConversionsDetail50 = -1;
        internal volatile int OcpcConversionsDetail51 = -1;
        internal volatile int OcpcConversionsDetail52 = -1;
        internal volatile int OcpcLandingPageConversionsDetail99 = -1;
        internal volatile int PlanId = -1;
        internal volatile int ZxArticleClicks = -1;
        internal volatile int ZxHighqualityNum = -1;
        internal volatile int ZxPhoneNum = -1;
        internal volatile int ZxServiceOnlineNum = -1;
        internal volatile int ZxSiteClicks = -1;
        internal volatile int ZxValidConsultNum = -1;
    }

    public partial class HourReportIndex
    {
        // Baidu Adapter*File reading HourReportIndex
        internal volatile int PlanName = -1; // Baidu Download.cs logs it
        internal volatile int Hour = -1;
    }

    public partial class IdeaReportIndex
    {
        // Baidu Adapter*File reading IdeaReportIndex
        internal volatile int PlanName = -1; // Baidu Download.cs logs it
        internal volatile int UnitId = -1; // Baidu Download.cs logs it
        internal volatile int UnitName = -1; // Baidu Download.cs logs it
        internal volatile int SplitClick = -1;
        internal volatile int SplitCost = -1;
        internal volatile int SplitDate = -1;
        internal volatile int SplitDisplay = -1;
        internal volatile int SplitGroupId = -1;
        internal volatile int SplitIdeaDesc1 = -1;
        internal volatile int SplitIdeaDesc2 = -1;
        internal volatile int SplitIdeaId = -1;
        internal volatile int SplitIdeaTitle = -1;
        internal volatile int SplitPlanId = -1;
    }

    public partial class KeywordIndex
    {
        // Baidu Adapter*File reading KeywordIndex
        internal volatile int GroupId = -1;
        internal volatile int Keyword = -1;
        internal volatile int LeftPriceGuide = -1;
        internal volatile int MatchType = -1;
        internal volatile int MiniProgramUrl = -1;
        internal volatile int MobileDestinationUrl = -1;
        internal volatile int MobileQuality = -1;
        internal volatile int MobileReason = -1;
        internal volatile int MobileReliable = -1;
        internal volatile int Pause = -1;
        internal volatile int PcDestinationUrl = -1;
        internal volatile int PcQuality = -1;
        internal volatile int PcReason = -1;
        internal volatile int PcReliable = -1;
        internal volatile int PhraseType = -1;
        internal volatile int PlanId = -1;
        internal volatile int Price = -1;
        internal volatile int Status = -1;
        internal volatile int Tabs = -1;
    }

    public partial class KeywordReportIndex
    {
        // Baidu Adapter*File reading KeywordReportIndex
        internal volatile int PlanName = -1; // Baidu Download.cs logs it
        internal volatile int UnitId = -1; // Baidu Download.cs logs it
        internal volatile int UnitName = -1; // Baidu Download.cs logs it
        internal volatile int AvgRank = -1;
        internal volatile int Date = -1;
        internal volatile int Display = -1;
        internal volatile int GroupId = -1;
        internal volatile int Hour = -1;
        internal volatile int Keyword = -1;
        internal volatile int PlanId = -1;
        internal volatile int SplitAvgRank = -1;
        internal volatile int SplitBzFormSubmits = -1;
        internal volatile int SplitBzHighqualityNum = -1;
        internal volatile int SplitBzMsgClicks = -1;
        internal volatile int SplitBzTelClicks = -1;
        internal volatile int SplitBzValidConsultNum = -1;
        internal volatile int SplitClick = -1;
        internal volatile int SplitCost = -1;
        internal volatile int SplitDate = -1;
        internal volatile int SplitDisplay = -1;
        internal volatile int SplitGroupId = -1;
        internal volatile int SplitKeyword = -1;
        internal volatile int SplitKeywordId = -1;
        internal volatile int SplitOcpcAppConversionsDetail99 = -1;
        internal volatile int SplitOcpcConversionsDetail1 = -1;
        internal volatile int SplitOcpcConversionsDetail2 = -1;
        internal volatile int SplitOcpcConversionsDetail3 = -1;
        internal volatile int SplitOcpcConversionsDetail4 = -1;
        internal volatile int SplitOcpcConversionsDetail5 = -1;
        internal volatile int SplitOcpcConversionsDetail6 = -1;
        internal volatile int SplitOcpcConversionsDetail7 = -1;
        internal volatile int SplitOcpcConversionsDetail8 = -1;
        internal volatile int SplitOcpcConversionsDetail9 = -1;
        internal volatile int SplitOcpcConversionsDetail10 = -1;
        internal volatile int SplitOcpcConversionsDetail12 = -1;
        internal volatile int SplitOcpcConversionsDetail14 = -1;
        internal volatile int SplitOcpcConversionsDetail15 = -1;
        internal volatile int SplitOcpcConversionsDetail16 = -1;
        internal volatile int SplitOcpcConversionsDetail17 = -1;
        internal volatile int SplitOcpcConversionsDetail18 = -1;
        internal volatile int SplitOcpcConversionsDetail19 = -1;
        internal volatile int SplitOcpcConversionsDetail20 = -1;
        internal volatile int SplitOcpcConversionsDetail25 = -1;
        internal volatile int SplitOcpcConversionsDetail26 = -1;
        internal volatile int SplitOcpcConversionsDetail27 = -1;
        internal volatile int SplitOcpcConversionsDetail28 = -1;
        internal volatile int SplitOcpcConversionsDetail30 = -1;
        internal volatile int SplitOcpcConversionsDetail31 = -1;
        internal volatile int SplitOcpcConversionsDetail32 = -1;
        internal volatile int SplitOcpcConversionsDetail33 = -1;
        internal volatile int SplitOcpcConversionsDetail34 = -1;
        internal volatile int SplitOcpcConversionsDetail35 = -1;
        internal volatile int SplitOcpcConversionsDetail36 = -1;
        internal volatile int SplitOcpcConversionsDetail40 = -1;
        internal volatile int SplitOcpcConversionsDetail41 = -1;
        internal volatile int SplitOcpcConversionsDetail42 = -1;
        internal volatile int SplitOcpcConversionsDetail43 = -1;
        internal volatile int SplitOcpcConversionsDetail49 = -1;
        internal volatile int SplitOcpcConversionsDetail50 = -1;
        internal volatile int SplitOcpcConversionsDetail51 = -1;
        internal volatile int SplitOcpcConversionsDetail52 = -1;
        internal volatile int SplitOcpcLandingPageConversionsDetail99 = -1;
        internal volatile int SplitPlanId = -1;
        internal volatile int SplitZxArticleClicks = -1;
        internal volatile int SplitZxHighqualityNum = -1;
        internal volatile int SplitZxPhoneNum = -1;
        internal volatile int SplitZxServiceOnlineNum = -1;
        internal volatile int SplitZxSiteClicks = -1;
        internal volatile int SplitZxValidConsultNum = -1;
    }

    public partial class PlanIndex
    {
        // Baidu Adapter*File reading PlanIndex
        internal volatile int BidPrefer = -1;
        internal volatile int CampaignType = -1;
        internal volatile int Device = -1;
        internal volatile int DynCreativeLogo = -1;
        internal volatile int DynCreativeRedirectHotspot = -1;
        internal volatile int DynCreativeTitle = -1;
        internal volatile int ExactNegativeWords = -1;
        internal volatile int NegativeWords = -1;
        internal volatile int Pause = -1;
        internal volatile int PcPriceRatio = -1;
        internal volatile int PlanId = -1;
        internal volatile int PlanName = -1;
        internal volatile int PriceRatio = -1;
        internal volatile int RegionType = -1;
        internal volatile int Schedule = -1;
        internal volatile int ShowProb = -1;
        internal volatile int Status = -1;
    }

    public partial class PlanReportIndex
    {
        // Baidu Adapter*File reading PlanReportIndex
        internal volatile int BzFormSubmits = -1;
        internal volatile int BzHighqualityNum = -1;
        internal volatile int BzMsgClicks = -1;
        internal volatile int BzTelClicks = -1;
        internal volatile int BzValidConsultNum = -1;
        internal volatile int Click = -1;
        internal volatile int Cost = -1;
        internal volatile int DateHour = -1;
        internal volatile int Display = -1;
        internal volatile int OcpcAppConversionsDetail99 = -1;
        internal volatile int OcpcConversionsDetail1 = -1;
        internal volatile int OcpcConversionsDetail2 = -1;
        internal volatile int OcpcConversionsDetail3 = -1;
        internal volatile int OcpcConversionsDetail4 = -1;
        internal volatile int OcpcConversionsDetail5 = -1;
        internal volatile int OcpcConversionsDetail6 = -1;
        internal volatile int OcpcConversionsDetail7 = -1;
        internal volatile int OcpcConversionsDetail8 = -1;
        internal volatile int OcpcConversionsDetail9 = -1;
        internal volatile int OcpcConversionsDetail10 = -1;
        internal volatile int OcpcConversionsDetail12 = -1;
        internal volatile int OcpcConversionsDetail14 = -1;
        internal volatile int OcpcConversionsDetail15 = -1;
        internal volatile int OcpcConversionsDetail16 = -1;
        internal volatile int OcpcConversionsDetail17 = -1;
        internal volatile int OcpcConversionsDetail18 = -1;
        internal volatile int OcpcConversionsDetail19 = -1;
        internal volatile int OcpcConversionsDetail20 = -1;
        internal volatile int OcpcConversionsDetail25 = -1;
        internal volatile int OcpcConversionsDetail26 = -1;
        internal volatile int OcpcConversionsDetail27 = -1;
        internal volatile int OcpcConversionsDetail28 = -1;
        internal volatile int OcpcConversionsDetail30 = -1;
        internal volatile int OcpcConversionsDetail31 = -1;
        internal volatile int OcpcConversionsDetail32 = -1;
        internal volatile int OcpcConversionsDetail33 = -1;
        internal volatile int OcpcConversionsDetail34 = -1;
        internal volatile int OcpcConversionsDetail35 = -1;
        internal volatile int OcpcConversionsDetail36 = -1;
        internal volatile int OcpcConversionsDetail40 = -1;
        internal volatile int OcpcConversionsDetail41 = -1;
        internal volatile int OcpcConversionsDetail42 = -1;
        internal volatile int OcpcConversionsDetail43 = -1;
        internal volatile int OcpcConversionsDetail49 = -1;
        internal volatile int OcpcConversionsDetail50 = -1;
        internal volatile int OcpcConversionsDetail51 = -1;
        internal volatile int OcpcConversionsDetail52 = -1;
        internal volatile int OcpcLandingPageConversionsDetail99 = -1;
        internal volatile int PlanId = -1;
        internal volatile int PlanName = -1;
        internal volatile int ZxArticleClicks = -1;
        internal volatile int ZxHighqualityNum = -1;
        internal volatile int ZxPhoneNum = -1;
        internal volatile int ZxServiceOnlineNum = -1;
        internal volatile int ZxSiteClicks = -1;
        internal volatile int ZxValidConsultNum = -1;
    }

    public partial class SearchwordReportIndex
    {
        // Baidu Adapter*File reading SearchwordReportIndex
        internal volatile int UnitId = -1; // Baidu Download.cs logs it
        internal volatile int UnitName = -1; // Baidu Download.cs logs it
        internal volatile int SplitAvgRank = -1;
        internal volatile int SplitClick = -1;
        internal volatile int SplitCost = -1;
        internal volatile int SplitDate = -1;
        internal volatile int SplitDisplay = -1;
        internal volatile int SplitGroupId = -1;
        internal volatile int SplitGroupName = -1;
        internal volatile int SplitIdeaDesc1 = -1;
        internal volatile int SplitIdeaDesc2 = -1;
        internal volatile int SplitIdeaId = -1;
        internal volatile int SplitIdeaTitle = -1;
        internal volatile int SplitKeyword = -1;
        internal volatile int SplitKeywordId = -1;
        internal volatile int SplitMatchType = -1;
        internal volatile int SplitPlanId = -1;
        internal volatile int SplitPlanName = -1;
        internal volatile int SplitSearchword = -1;
    }

    public partial class RegionReportIndex
    {
        // Baidu Download.cs logging the region reports' positions
        internal volatile int GroupId = -1;
        internal volatile int GroupName = -1;
        internal volatile int PlanId = -1;
        internal volatile int PlanName = -1;
    }
}
