/*
 * Declares a TableReport subclass for keyword reports that adds an Hour column beside the keyword,
 * URL and tracking columns.
 */
namespace Prilarix.Data.V3.Huichuan
{
    public class KeywordReportHour : TableReport
    {
        public Column KeywordId { get; }
        public Column TargetUrl { get; }
        public Column Hour { get; }
        public Column BindingTrackType { get; }
        public Column DeepBindingTrackType { get; }
        public Column PaidReason { get; }
    }
}
