using System;
using System.Collections.Generic;

namespace QuaveNor.Feed.Lanmenia.Model
{
	/// <summary>
	/// Paged list request; Page starts at 1 and PageSize must not exceed 1000.
	/// </summary>
	[Serializable]
	public class GroupList
	{
		/// <summary>
		/// ID列表
		/// </summary>
		public long[] Ids { get; set; }

		/// <summary>
		/// 标识列表中id类型
		/// </summary>
		public EIdType IdType { get; set; }

		/// <summary>
		/// 查询页码，从第 1 页开始
		/// </summary>
		public int? Page { get; set; }

		/// <summary>
		/// 分页大小  页大小 <= 1000
		/// </summary>
		public int? PageSize { get; set; }

		/// <summary>
		/// 查询字段，用于指定要查询的字段
		/// </summary>
		public List<string> Fields { get; set; }

		/// <summary>
		/// Ids are read as group IDs unless the caller sets another IdType.
		/// </summary>
		public GroupList()
		{
			IdType = EIdType.GROUP_ID;
		}
	}
}
