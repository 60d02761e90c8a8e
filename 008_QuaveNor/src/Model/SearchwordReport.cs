/*
 * Report row for one search word, carrying plan, group, keyword and idea ids and texts alongside
 * what BasicReport and IReportItem supply.
 */
using System;

namespace QuaveNor.Model
{
    public class SearchwordReport : BasicReport, IReportItem
    {
        public long PlanId { get; set; }
        public long GroupId { get; set; }
        public long KeywordId { get; set; }
        public string PlanName { get; set; }
        public string GroupName { get; set; }
        public string Keyword { get; set; }
        public double AvgRank { get; set; }
        public long IdeaId { get; set; }
        public string Searchword { get; set; }
        public string IdeaTitle { get; set; }
        public string IdeaDesc1 { get; set; }
        public string IdeaDesc2 { get; set; }

        public string MatchType { get; set; }
        public string PcDestinationUrl { get; set; }
        public string MbDestinationUrl { get; set; }
        /// <summary>
        /// Sets both destination URLs to String.Empty so they start non-null; every other string
        /// property still starts null.
        /// </summary>
        public SearchwordReport() { 
            PcDestinationUrl = String.Empty;
            MbDestinationUrl = String.Empty;
        }

    }
}
