namespace QuaveNor.Contracts
{
	using System;

	/// <summary>
	/// 	创意报表模型约定
	/// </summary>
	interface IIdeaReport
	{
		/// <summary>
		/// Unlike the plan contract, every member here is non-nullable, so a missing value surfaces
		/// as zero or the default date.
		/// </summary>
		int Device { get; }
		/// <summary>
		/// 计划id
		/// </summary>
		long PlanId { get; }
		/// <summary>
		/// 	组id
		/// </summary>
		long GroupId { get; }
		/// <summary>
		/// 创意id
		/// </summary>
		long IdeaId { get; }
		/// <summary>
		/// 创意标题
		/// </summary>
		string IdeaTitle { get; }
		/// <summary>
		/// 创意描述1
		/// </summary>
		string IdeaDesc1 { get; }
		/// <summary>
		/// 创意描述2
		/// </summary>
		string IdeaDesc2 { get; }
		/// <summary>
		/// 报表统计日期
		/// </summary>
		DateTime Date { get; }
		/// <summary>
		/// 	展现数
		/// </summary>
		int Display { get; }
		/// <summary>
		/// 	点击数
		/// </summary>
		int Click { get; }
		/// <summary>
		/// 花费
		/// </summary>
		double Cost { get; }
	}
}
