namespace QuaveNor.Model
{
    // The column positions the Lanmenia report file adapters (008 Lanmenia/AdapterReportFileHuichuan,
    // AdapterGroupReportFile, AdapterIdeaReportFile, AdapterOcpcPaidReportFile, AdapterOcpcPayCostReportFile)
    // read, under the names they use. Like the other positions, each starts at -1 (column not found).

    public partial class BaseHcReportIndex
    {
        // The plan, account, group and idea report files
        internal volatile int AccountId = -1;
        internal volatile int Active = -1;
        internal volatile int AddToWishListCount = -1;
        internal volatile int AppBuy = -1;
        internal volatile int AppCallSuccess = -1;
        internal volatile int AveragePlayTime = -1;
        internal volatile int Click = -1;
        internal volatile int Consult = -1;
        internal volatile int Conv = -1;
        internal volatile int ConvType = -1;
        internal volatile int Cost = -1;
        internal volatile int Date = -1;
        internal volatile int DeepConv = -1;
        internal volatile int DeepConvType = -1;
        internal volatile int Display = -1;
        internal volatile int DownloadClick = -1;
        internal volatile int DownloadFinish = -1;
        internal volatile int DownloadStarted = -1;
        internal volatile int EventCreditGrantApp = -1;
        internal volatile int EventNextDayStay = -1;
        internal volatile int Form = -1;
        internal volatile int FormClick = -1;
        internal volatile int GoToCheckCount = -1;
        internal volatile int GroupId = -1;
        internal volatile int GroupName = -1;
        internal volatile int IdeaId = -1;
        internal volatile int IdeaTitle = -1;
        internal volatile int OtherConv = -1;
        internal volatile int PhoneCallCount = -1;
        internal volatile int PhoneClick = -1;
        internal volatile int PlanId = -1;
        internal volatile int PlanName = -1;
        internal volatile int Play25FeedBreak = -1;
        internal volatile int Play50FeedBreak = -1;
        internal volatile int Play75FeedBreak = -1;
        internal volatile int Play90FeedBreak = -1;
        internal volatile int Play100FeedBreak = -1;
        internal volatile int Register = -1;
        internal volatile int Search = -1;
        internal volatile int TotalPlay = -1;
        internal volatile int ValidPlay = -1;
        internal volatile int View = -1;
        internal volatile int WebAddToCartCount = -1;
        internal volatile int WebBuy = -1;
        internal volatile int WebRegisterCount = -1;
    }

    public partial class HcOcpcPaidIndex
    {
        // AdapterOcpcPaidReportFile
        internal volatile int Date = -1;
        internal volatile int PlanId = -1;
        internal volatile int PlanName = -1;
        internal volatile int GroupId = -1;
        internal volatile int GroupName = -1;
        internal volatile int PaidType = -1;
        internal volatile int PaidState = -1;
        internal volatile int PaidDateRange = -1;
        internal volatile int PaidReason = -1;
        internal volatile int PaidRate = -1;
        internal volatile int Amount = -1;
        internal volatile int AcceptAmount = -1;
        internal volatile int SevenDayConsume = -1;
        internal volatile int SevenDayConversion = -1;
        internal volatile int SevenDayCost = -1;
        internal volatile int SevenDayRatio = -1;
    }

    public partial class HcOcpcPayCostIndex
    {
        // AdapterOcpcPayCostReportFile
        internal volatile int Date = -1;
        internal volatile int PaidConsume = -1;
    }
}
