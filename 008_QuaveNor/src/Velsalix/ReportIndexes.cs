namespace QuaveNor.Model
{
    // The column positions the Velsalix report file adapters (008 Velsalix/Adapter*ReportFile,
    // Report) read, under the names they use. Like the other positions, each starts at -1 (column
    // not found).

    public partial class HourReportIndex
    {
        // AdapterAccountHourReportFile
        internal volatile int Date = -1;
        internal volatile int Impression = -1;
        internal volatile int Click = -1;
        internal volatile int Cost = -1;
        // AdapterPlanHourReportFile
        internal volatile int DateIdx = -1;
        internal volatile int PlanIdIdx = -1;
        internal volatile int PlanNameIdx = -1;
        internal volatile int DisplayIdx = -1;
        internal volatile int ClickIdx = -1;
        internal volatile int CostIdx = -1;
    }

    public partial class RegionReportIndex
    {
        // AdapterAccountRegionReportFile, AdapterPlanRegionReportFile
        internal volatile int DateIdx = -1;
        internal volatile int PlanIdIdx = -1;
        internal volatile int PlanNameIdx = -1;
        internal volatile int ProvNameIdx = -1;
        internal volatile int CityIdx = -1;
        internal volatile int CityNameIdx = -1;
        internal volatile int DisplayIdx = -1;
        internal volatile int ClickIdx = -1;
        internal volatile int CostIdx = -1;
    }

    public partial class IdeaReportIndex
    {
        // AdapterIdeaReportFile; Titl is the combined title/description column it splits.
        internal volatile int PlanId = -1;
        internal volatile int GroupId = -1;
        internal volatile int IdeaId = -1;
        internal volatile int Titl = -1;
        internal volatile int Date = -1;
        internal volatile int Show = -1;
        internal volatile int Click = -1;
        internal volatile int Cost = -1;
    }

    public partial class SearchwordReportIndex
    {
        // AdapterSearchwordReportFile
        internal volatile int PlanId = -1;
        internal volatile int GroupId = -1;
        internal volatile int KeywordId = -1;
        internal volatile int CreativeId = -1;
        internal volatile int CreativeInfo = -1;
        internal volatile int Searchword = -1;
        internal volatile int ImpressionCnt = -1;
        internal volatile int ClickCnt = -1;
        internal volatile int CostTotal = -1;
        internal volatile int AvgPosition = -1;
    }

    public partial class AccountReportIndex
    {
        // Velsalix Report.Account
        internal volatile int AccountIdIdx = -1;
        internal volatile int AccountNameIdx = -1;
    }
}
