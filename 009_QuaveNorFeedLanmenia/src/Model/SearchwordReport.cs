/*
 * Serializable report row for one search word, tying it to its plan, group, keyword and idea, with
 * match type, status, destination URLs and average rank.
 */
using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
	[Serializable]
	public class SearchwordReport : BaseReport
	{
		public long PlanId { get; set; }

		public string PlanName { get; set; }

		public long GroupId { get; set; }

		public string GroupName { get; set; }

		public long KeywordId { get; set; }

		public string Keyword { get; set; }

		public long IdeaId { get; set; }

		public string Searchword { get; set; }

		public string IdeaTitle { get; set; }

		public string IdeaDesc1 { get; set; }

		public string IdeaDesc2 { get; set; }

		public string MatchType { get; set; }

		public string PlanStatus { get; set; }

		public string PcDestinationUrl { get; set; }

		public string MbDestinationUrl { get; set; }

		public double AvgRank { get; set; }

		/// <summary>
		/// Both destination URLs start empty rather than null; the other strings stay null until
		/// set.
		/// </summary>
		public SearchwordReport()
		{
			PcDestinationUrl = string.Empty;
			MbDestinationUrl = string.Empty;
		}
	}
}
