namespace QuaveNor.Model
{
	/// <summary>
	/// 转化追踪数据
	/// </summary>
	public class ConvReport : BasicReport, IConvReport
	{
		public long AccountId { get; set; }

		public long PlanId { get; set; }

		public long GroupId { get; set; }

		public long KeywordId { get; set; }

		public long IdeaId { get; set; }

		public string Searchword { get; set; }

		/// <summary>
		/// Conv is a long, wider than the int counts used in the other reports.
		/// </summary>
		public long Conv { get; set; }
	}

}
