/*
 * Request models for deleting ideas by id and for listing ideas with optional paging, chosen
 * fields and a plan id.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace QuaveNor.SEM.Model
{
    [Serializable]
    public class IdeaDelete
	{
		public long[] IdeaIds { get; set; }
	}
	/// <summary>
	/// 查询列表
	/// </summary>
	[Serializable]
	public class IdeaList
	{
		public long[] Ids { get; set; }
		public int? Page { get; set; }
		public int? PageSize { get; set; }
		/// <summary>
		/// Defaults to EIdType.idea when not set.
		/// </summary>
		public EIdType IdType { get; set; } = EIdType.idea;
		public List<string> Fields { get; set; }
		public long? planId { get; set; }
	}

}
