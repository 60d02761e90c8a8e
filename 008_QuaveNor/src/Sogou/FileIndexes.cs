namespace QuaveNor.Model
{
    // The column positions of the Sogou account files (plans, groups, keywords, ideas) that the
    // Sogou Download's header mappings write under the header names of the files, and that its
    // Adapter*File classes read. Like the other positions, each starts at -1 (column not found).

    public partial class SogouPlanIndex
    {
        internal volatile int Id = -1;
        internal volatile int State = -1;
        internal volatile int FullState = -1;
        internal volatile int AuditState = -1;
        internal volatile int DeliverType = -1;
        internal volatile int IsShow = -1;
        internal volatile int IsSplit = -1;
        internal volatile int AccountDailyBudget = -1;
        internal volatile int DailyBudget = -1;
        internal volatile int DynamicPrice = -1;
        internal volatile int Name = -1;
        internal volatile int MobileSiteId = -1;
        internal volatile int MobilePageType = -1;
        internal volatile int FeatureId = -1;
        internal volatile int FeatureName = -1;
        internal volatile int SchedMode = -1;
    }

    public partial class SogouGroupIndex
    {
        internal volatile int Id = -1;
        internal volatile int CpcPlanId = -1;
        internal volatile int State = -1;
        internal volatile int FullState = -1;
        internal volatile int AuditState = -1;
        internal volatile int Name = -1;
        internal volatile int MaxPrice = -1;
        internal volatile int MobilePrice = -1;
    }

    public partial class SogouKeywordIndex
    {
        internal volatile int Id = -1;
        internal volatile int CpcPlanId = -1;
        internal volatile int CpcGrpId = -1;
        internal volatile int Keyword = -1;
        internal volatile int NegativeKeyword = -1;
        internal volatile int PriceType = -1;
        internal volatile int State = -1;
        internal volatile int FullState = -1;
        internal volatile int AuditState = -1;
        internal volatile int AuditReason = -1;
        internal volatile int BidSolution = -1;
        internal volatile int BidSolutionChannelBidding = -1;
        internal volatile int Price = -1;
        internal volatile int MobilePrice = -1;
        internal volatile int Quality = -1;
        internal volatile int CvPr = -1;
    }

    public partial class SogouIdeaIndex
    {
        internal volatile int Id = -1;
        internal volatile int CpcPlanId = -1;
        internal volatile int CpcGrpId = -1;
        internal volatile int DestinationUrl = -1;
        internal volatile int State = -1;
        internal volatile int FullState = -1;
        internal volatile int AuditState = -1;
        internal volatile int Title = -1;
        internal volatile int Description1 = -1;
        internal volatile int Description2 = -1;
        internal volatile int MobileDestinationUrl = -1;
        internal volatile int BidSolution = -1;
        internal volatile int ShowUrl = -1;
        internal volatile int MobileShowUrl = -1;
    }
}
