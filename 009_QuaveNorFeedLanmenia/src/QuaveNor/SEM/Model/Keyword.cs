/*
 * Request models for deleting keywords by id and for listing keywords with optional paging, chosen
 * fields and a plan id.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace QuaveNor.SEM.Model
{
	[Serializable]
    public class KeywordDelete
	{
		public long[] KeywordIds { get; set; }
	}
	/// <summary>
	/// 查询列表
	/// </summary>
	[Serializable]
	public class KeywordList
	{		
		public long[] Ids { get; set; }
		public int? Page { get; set; }
		public int? PageSize { get; set; }
		/// <summary>
		/// Defaults to EIdType.keyword when not set.
		/// </summary>
		public EIdType IdType { get; set; } = EIdType.keyword;
		public List<string> Fields { get; set; }
		public long? planId { get; set; }
	}

}
