namespace QuaveNor.Feed.Lanmenia.Model
{
	/// <summary>
	/// Short group summary; GroupId is non-nullable, so a missing value reads as 0.
	/// </summary>
	public class GroupSimpleInfo
	{
		/// <summary>
		/// 组 ID
		/// </summary>
		public long GroupId { get; set; }

		/// <summary>
		/// 组名
		/// </summary>
		public string GroupName { get; set; }

		/// <summary>
		/// 是否为暂停状态
		/// </summary>
		public bool? Pause { get; set; }

		/// <summary>
		/// 组状态：AVAIL，REACH_DAILY_BUDGET，BLOCKED，INELIGIBLE
		/// </summary>
		public string Status { get; set; }
	}
}
