namespace QuaveNor.Model
{
    // The column positions the Sogou report file adapters (008 Sogou/Adapter*ReportFile) read under
    // their own names where no built index member holds that column. Like the other positions, each
    // starts at -1 (column not found).

    public partial class IdeaReportIndex
    {
        // Sogou AdapterIdeaReportFile
        internal volatile int title = -1;
        internal volatile int description1 = -1;
        internal volatile int description2 = -1;
    }

    public partial class SearchwordReportIndex
    {
        // Sogou AdapterSearchwordReportFile
        internal volatile int IdeaTitle = -1;
        internal volatile int IdeaDesc1 = -1;
        internal volatile int IdeaDesc2 = -1;
    }
}

namespace QuaveNor.Model
{
    // The column positions the Sogou Download's report header mappings (Download.DownloadReport
    // callers) write, under the names they use, where no built index member holds them.

    public partial class AccountReportIndex
    {
        internal volatile int Account = -1;
        internal volatile int Display = -1;
    }

    public partial class PlanReportIndex
    {
        internal volatile int Account = -1;
        internal volatile int Date = -1;
    }

    public partial class GroupReportIndex
    {
        internal volatile int Account = -1;
    }

    public partial class KeywordReportIndex
    {
        internal volatile int Account = -1;
        internal volatile int KeywordId = -1;
        internal volatile int Click = -1;
        internal volatile int Cost = -1;
        internal volatile int CostOfConversion = -1;
    }

    public partial class IdeaReportIndex
    {
        internal volatile int Account = -1;
        internal volatile int Display = -1;
        internal volatile int Conversion = -1;
        internal volatile int ConversionRate = -1;
        internal volatile int ConversionCost = -1;
    }

    public partial class SearchwordReportIndex
    {
        internal volatile int Account = -1;
        internal volatile int Display = -1;
        internal volatile int Click = -1;
        internal volatile int CostOfConversion = -1;
        internal volatile int ConversionCost = -1;
        internal volatile int Conversion = -1;
        internal volatile int ConversionStateName = -1;
        internal volatile int MatchMode = -1;
        internal volatile int MatchModeName = -1;
        internal volatile int IndustryName = -1;
    }

    public partial class RegionReportIndex
    {
        internal volatile int Account = -1;
        internal volatile int Date = -1;
        internal volatile int CityName = -1;
        internal volatile int RegionId = -1;
        internal volatile int RegionName = -1;
        internal volatile int Display = -1;
        internal volatile int DisplayRate = -1;
        internal volatile int Click = -1;
        internal volatile int Cost = -1;
    }

    public partial class HourReportIndex
    {
        internal volatile int Account = -1;
        internal volatile int Display = -1;
    }
}
