using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
	/// <summary>
	/// Group details with the same nullable fields as GroupEdit; GroupEdit.ToInfo fills every one
	/// of them.
	/// </summary>
	[Serializable]
	public class GroupInfo
	{
		/// <summary>
		/// 账户 ID
		/// </summary>
		public long? AccountId { get; set; }

		/// <summary>
		/// 组 ID
		/// </summary>
		public long? GroupId { get; set; }

		/// <summary>
		/// 组名
		/// </summary>
		public string GroupName { get; set; }

		/// <summary>
		/// 推广目标类型
		/// </summary>
		public EObjectiveType? ObjectiveType { get; set; }

		/// <summary>
		/// 是否暂停
		/// </summary>
		public bool? Pause { get; set; }

		/// <summary>
		/// 优先级（越小越大）
		/// </summary>
		public int? Index { get; set; }
	}
}
