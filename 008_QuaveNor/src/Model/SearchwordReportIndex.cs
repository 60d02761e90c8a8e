/*
 * Volatile int per search-word report field, from type and names through traffic, cost and
 * conversion figures to match type and the two destination URLs. Each starts at -1, a value no
 * zero-based position can hold, so fields left unassigned stay recognisable.
 */
namespace QuaveNor.Model
{
    public partial class SearchwordReportIndex
    {
        internal volatile int Type = -1;
        internal volatile int PlanName = -1;
        internal volatile int GroupName = -1;
        internal volatile int Keyword = -1;
        internal volatile int AvgRank = -1;
        internal volatile int Date = -1;
        internal volatile int Views = -1;
        internal volatile int Clicks = -1;
        internal volatile int Ctr = -1;
        internal volatile int AvgPrice = -1;
        internal volatile int Cost = -1;
        internal volatile int Conversions = -1;
        internal volatile int ConversionRate = -1;
        internal volatile int ConversionPrice = -1;
        internal volatile int ConversionValue = -1;
        internal volatile int Roi = -1;
        internal volatile int MatchType = -1;
        internal volatile int PcDestinationUrl = -1;
        internal volatile int MbDestinationUrl = -1;
    }
}
