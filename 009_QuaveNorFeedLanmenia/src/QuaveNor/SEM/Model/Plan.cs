/*
 * Request models for deleting plans by id and for listing them with optional paging and chosen
 * fields, with no plan id filter.
 */
using System;
using System.Collections.Generic;
using Prilarix.Common;

namespace QuaveNor.SEM.Model
{
	[Serializable]
    public class PlanDelete
	{
		public long[] PlanIds { get; set; }
	}
	/// <summary>
	/// 查询列表
	/// </summary>
	[Serializable]
	public class PlanList
	{
		public long[] Ids { get; set; }
		/// <summary>
		/// Defaults to EIdType.account when not set.
		/// </summary>
		public EIdType IdType { get; set; } = EIdType.account;
		public int? Page { get; set; }
		public int? PageSize { get; set; }
		public List<string> Fields { get; set; }
	}
	
}
