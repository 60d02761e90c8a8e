using System;
using System.Collections.Generic;

namespace QuaveNor.V3
{
	#region 日报
		#region 日报请求返回
			#region 计划、单元、关键词、创意
			/// <summary>
			/// Row types are nested in SetReportAccount, so these derived requests can name them
			/// without qualification.
			/// </summary>
			[Serializable]
			public class SetReportAccountBaiduRequest : SetReportAccount
			{
				public List<abNYNh3kRI3aUFgMY4e> rows { get; set; }
			}
			[Serializable]
			public class SetReportAccountSogouRequest : SetReportAccount
			{
				public List<qvSD013QFBqHPpUmnuG> rows { get; set; }
			}
			[Serializable]
			public class SetReportAccountDianjingRequest : SetReportAccount
			{
				/// <summary>
				/// DianjingRow and VelsalixRow have identical fields but are separate types, so rows
				/// cannot move between lists without copying.
				/// </summary>
				public List<DianjingRow> rows { get; set; }
			}
			[Serializable]
			public class SetReportAccountVelsalixRequest : SetReportAccount
			{
				public List<VelsalixRow> rows { get; set; }
			}
			#endregion
		#endregion
		#region 月报
			#region 请求
			/// <summary>
			/// The four platform subclasses add no members, so nothing ties a subclass to its type
			/// code; callers must keep the two consistent.
			/// </summary>
			[Serializable]
			public class MReportPlanIndexBase{
				/// <summary>
				/// 一级key 为aid 二级key 为pid
				/// </summary>
				public Dictionary<long, List< long >> pids { get; set; }

				/// <summary>
				/// 0 百度 1 搜狗 2 神马 3 点睛
				/// </summary>
				public int type { get; set; }
			}
			[Serializable]
			public class MReportPlanIndexBaiduRequest : MReportPlanIndexBase { }
			[Serializable]
			public class MReportPlanIndexSogouRequest : MReportPlanIndexBase { }
			[Serializable]
			public class MReportPlanIndexDianjingRequest : MReportPlanIndexBase { }
			[Serializable]
			public class MReportPlanIndexVelsalixRequest : MReportPlanIndexBase { }
		#endregion
		#region 返回
		/// <summary>
		/// 拉取结果结构体
		/// </summary>
		[Serializable]
		public class MReportPlanIndexItemResponse
		{
			/// <summary>
			/// 0 百度 1 搜狗 2 神马 3 点睛
			/// </summary>
			public int Type { get; set; }
			/// <summary>
			/// 账户ID
			/// </summary>
			public long Raid { get; set; }
			/// <summary>
			/// 计划ID
			/// </summary>
			public long Planid { get; set; }
			/// <summary>
			/// 报告开始日期
			/// </summary>
			public DateTime? ReportStart { get; set; }
			/// <summary>
			/// 报告结束日期
			/// </summary>
			public DateTime? ReportEnd { get; set; }
			/// <summary>
			/// 数据开始日期
			/// </summary>
			public DateTime? DataStart { get; set; }
			/// <summary>
			/// 数据结束日期
			/// </summary>
			public DateTime? DataEnd { get; set; }
			/// <summary>
			/// 更新时间
			/// </summary>
			public DateTime UpdateTime { get; set; }
		}

		/// <summary>
		/// 核对表
		/// </summary>
		[Serializable]
		public class MReportPlanIndex
		{
			public int t { get; set; }

			public long aid { get; set; }

			public long pid { get; set; }

			/// <summary>
			/// These values are int, unlike the nullable DateTime dates on
			/// MReportPlanIndexItemResponse, so moving data between the two needs a conversion.
			/// </summary>
			public int b { get; set; }

			public int e { get; set; }

			/// <summary>
			/// 质量度报告开始时间
			/// </summary>
			public int bd { get; set; }

			/// <summary>
			/// 质量度报告结束时间
			/// </summary>
			public int ed { get; set; }

		}

		#endregion
		#endregion
	#endregion
}
