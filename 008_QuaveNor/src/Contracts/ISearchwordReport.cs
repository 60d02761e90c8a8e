namespace QuaveNor.Contracts
{
	/// <summary>
	/// 	搜索词报表约定
	/// </summary>
	interface ISearchwordReport
	{
		/// <summary>
		/// Only AccountId is settable, so the account can be stamped on rows after they are read.
		/// </summary>
		long AccountId { get; set; }
		System.DateTime Date { get; }
		long PlanId { get; }
		long GroupId { get; }
		long KeywordId { get; }
		long IdeaId { get; }
		string Searchword { get; }
		int Device { get; }
		/// <summary>
		/// 当日对话
		/// </summary>
		long Dialogue { get; }
		/// <summary>
		/// 	累计对话
		/// </summary>
		long TotalDialogue { get; }
		/// <summary>
		/// 当日访客
		/// </summary>
		long Guest { get; }
		/// <summary>
		/// 	累计访客
		/// </summary>
		long TotalGuest { get; }
		/// <summary>
		/// 当日留资
		/// </summary>
		long Fleave { get; }
		/// <summary>
		/// 	累计留资
		/// </summary>
		long TotalLeave { get; }
	}
}
