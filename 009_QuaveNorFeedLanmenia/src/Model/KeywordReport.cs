/*
 * Defines two keyword report rows on top of BaseReport, keyed by plan, group and keyword ids with
 * keyword text, target URL and average rank; the second adds an hour.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    public class KeywordReport : BaseReport
    {
        public long PlanId { get; set; }

        public long GroupId { get; set; }

        public long KeywordId { get; set; }

        public string Keyword { get; set; }

        public string TargetUrl { get; set; }

        public double AvgRank { get; set; }
    }

    /// <summary>
    /// Copies the fields instead of inheriting KeywordReport, so it is not assignable to that type.
    /// </summary>
    public class KeywordHourReport : BaseReport
    {
        public long PlanId { get; set; }

        public long GroupId { get; set; }

        public long KeywordId { get; set; }

        public string Keyword { get; set; }

        public string TargetUrl { get; set; }

        public double AvgRank { get; set; }

        public int Hour { get; set; }
    }
}
