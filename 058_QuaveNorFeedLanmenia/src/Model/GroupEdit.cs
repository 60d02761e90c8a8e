using System;

namespace QuaveNor.Feed.Lanmenia.Model
{
	/// <summary>
	/// Editable group fields; every member is nullable, so an unset value stays null rather than
	/// taking a default.
	/// </summary>
	[Serializable]
	public class GroupEdit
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
		/// 优先级
		/// </summary>
		public int? Index { get; set; }

		/// <summary>
		/// Copies each field one to one into a new GroupInfo; nulls carry over unchanged.
		/// </summary>
		public GroupInfo ToInfo()
		{
			return new GroupInfo()
			{
				AccountId = AccountId,
				GroupId = GroupId,
				GroupName = GroupName,
				Index = Index,
				ObjectiveType = ObjectiveType,
				Pause = Pause
			};
		}
	}
}
