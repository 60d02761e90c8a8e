/*
 * Holds one creative's row of figures on top of the basic report fields: plan, group and creative
 * ids, names and title, four play counters, completed plays, average play time, and the OCPC type
 * with its count.
 */
using Newtonsoft.Json.Converters;

namespace QuaveNor.Model
{
	/// <summary>
	/// 创意效果数据报表
	/// 推广单元维度、搜索推广类型、包含信息流推广位
	/// </summary>
	public class IdeaBfReport : BasicBfReport
	{
		public long PlanId { get; set; }

		public string PlanName { get; set; }

		public long GroupId { get; set; }

		public string GroupName { get; set; }

		public long IdeaId { get; set; }

		public string IdeaName { get; set; }

		public string IdeaTitle { get; set; }

		public int PlayCount1 { get; set; }

		public int PlayCount2 { get; set; }

		public int PlayCount3 { get; set; }

		public int PlayCount4 { get; set; }

		public int CompletePlayCount { get; set; }

		public int AvgPlayTime { get; set; }

		public string OcpcTransType { get; set; }

		public int OcpcTrans { get; set; }
	}
}
