/*
 * Extends BasicReport with plan, group and keyword ids, the keyword text and its average rank.
 */
namespace QuaveNor.Model
{
	/// <summary>
	/// 关键词查询
	/// </summary>
	public class KeywordReport : BasicReport, IKeywordReport
	{
		public long PlanId { get; set; }

		public long GroupId { get; set; }

		public long KeywordId { get; set; }

		public string Keyword { get; set; }

		public double AvgRank { get; set; }
	}
}
