/*
 * Defines two report rows on top of BaseReport, keyed by plan, unit and creative ids. One is a row
 * per creative and the other a row per creative per hour.
 */
namespace QuaveNor.Feed.Lanmenia.Model
{
    public class IdeaReport : BaseReport
    {
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public long IdeaId { get; set; }
        public string IdeaTitle { get; set; }
        public string IdeaStyle { get; set; }
        public string objectiveType { get; set; }
    }

    public class IdeaHourReport : BaseReport
    {
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public long IdeaId { get; set; }
        public string IdeaTitle { get; set; }
        public string IdeaStyle { get; set; }
        public string objectiveType { get; set; }
        /// <summary>
        /// Separates the hourly row from the per-creative row; no range is enforced here.
        /// </summary>
        public int Hour { get; set; }
    }
}
