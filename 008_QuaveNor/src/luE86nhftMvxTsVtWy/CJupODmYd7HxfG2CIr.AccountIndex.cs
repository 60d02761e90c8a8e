namespace luE86nhftMvxTsVtWy
{
	using MNUJf7X1odPfJ3VdTr7;
	using Prilarix.Common;
	using System;
	using System.Collections.Generic;

	internal partial class CJupODmYd7HxfG2CIr : FT2xLeXwUMsOLIfRAta
	{
		public partial class ResReportAccountSimpleResponse
		{
			/// <summary>
			/// Both row lists start empty so a new response serializes pc and mob as empty arrays
			/// and callers can add rows without a null check.
			/// </summary>
			public ResReportAccountSimpleResponse()
			{
				cpk = new List<List<object>>();
				cpl = new List<List<object>>();
			}

			/// <summary>
			/// 二维数组格式 [[1,2,3],[4,5,6]]
			/// </summary>
			public List<List<object>> pc
			{
				// pc and mob only wrap the backing lists; assigning null here replaces the list,
				// so later reads can return null.
				get { return cpk; }
				set { cpk = value; }
			}

			/// <summary>
			/// 二维数组格式 [[1,2,3],[4,5,6]]
			/// </summary>
			public List<List<object>> mob
			{
				get { return cpl; }
				set { cpl = value; }
			}
		}

		/// <summary>
		/// Marked serializable so instances can pass through formatters that require the attribute;
		/// every derived request needs it too, because the attribute is not inherited.
		/// </summary>
		[Serializable]
		public class MReportAccountIndexBase
		{
			/// <summary>
			/// 账户|广告ids
			/// </summary>
			public List<long> ids { get; set; }
			/// <summary>
			/// 账户|广告类型
			/// </summary>
			public U10jATjfuw04CnTdvLq type { get; set; }
		}

		/// <summary>
		/// The per-platform request types add no members; they exist only so each platform's query
		/// is a distinct type.
		/// </summary>
		[Serializable]
		public class MReportAccountIndexBaiduRequest : MReportAccountIndexBase
		{
		}
		[Serializable]
		public class MReportAccountIndexDianjingRequest : MReportAccountIndexBase
		{
		}
		[Serializable]
		public class MReportAccountIndexVelsalixRequest : MReportAccountIndexBase
		{
		}
		[Serializable]
		public class MReportAccountIndexSogouRequest : MReportAccountIndexBase
		{
		}

		/// <summary>
		/// The report window and data window are nullable, so an account with no reportable range
		/// or no data yet leaves them null; only UpdateTime is always set.
		/// </summary>
		[Serializable]
		public class MReportAccountIndexItemResponse
		{
			/// <summary>
			///  账户类型
			/// </summary>
			public U10jATjfuw04CnTdvLq Type { get; set; }

			/// <summary>
			/// 账户ID
			/// </summary>
			public long Raid { get; set; }
			/// <summary>
			/// 可报表开始时间
			/// </summary>
			public DateTime? ReportStart { get; set; }

			/// <summary>
			/// 可报表结束时间
			/// </summary>
			public DateTime? ReportEnd { get; set; }
			/// <summary>
			/// 有数据开始时间
			/// </summary>
			public DateTime? DataStart { get; set; }
			/// <summary>
			/// 有数据结束时间
			/// </summary>
			public DateTime? DataEnd { get; set; }
			/// <summary>
			/// 更新时间
			/// </summary>
			public DateTime UpdateTime { get; set; }

			/// <summary>
			/// 账户平台
			/// </summary>
			public EPlatform Platform { get; set; }
		}

		[Serializable]
		public class TodayReportRequest
		{
			/// <summary>
			/// aname starts empty rather than null, so a request with no name set still carries a
			/// string.
			/// </summary>
			public TodayReportRequest()
			{
				aname = string.Empty;
			}

			/// <summary>
			/// 媒体平台
			/// </summary>
			public int plat { get; set; }

			/// <summary>
			/// 推啊账户id
			/// </summary>
			public long aid { get; set; }

			/// <summary>
			/// 账户名称
			/// </summary>
			public string aname { get; set; }

			/// <summary>
			/// 展示数
			/// </summary>
			public double impression { get; set; }

			/// <summary>
			/// 点击数
			/// </summary>
			public double click { get; set; }

			/// <summary>
			/// 消费（元）
			/// </summary>
			public double cost { get; set; }

			/// <summary>
			/// 点击单价（¥）
			/// </summary>
			public double cpc { get; set; }

			/// <summary>
			/// 点击率（%）
			/// </summary>
			public double ctr { get; set; }

			/// <summary>
			/// 日期
			/// </summary>
			public DateTime dtime { get; set; }
		}

		/// <summary>
		/// rows holds one inner list per day in the same two-dimensional shape as pc and mob, with
		/// values typed as object.
		/// </summary>
		[Serializable]
		public class setReportAccount
		{
			/// <summary>
			/// 账户 id
			/// </summary>
			public long raid { get; set; }

			/// <summary>
			/// 账户类型
			/// </summary>
			public int type { get; set; }

			/// <summary>
			/// 账户日期开始
			/// </summary>
			public DateTime bdate { get; set; }

			/// <summary>
			/// 账户日期结束
			/// </summary>
			public DateTime edate { get; set; }


			/// <summary>
			/// 行数据
			/// </summary>
			public List<List<object>> rows { get; set; }
		}


		[Serializable]
		public partial class SetReportAccount
		{
			/// <summary>
			/// Row fields use decimal for money and rates, unlike the double fields of
			/// TodayReportRequest, so converting between the two can round.
			/// </summary>
			public class AccountReportRow
			{
				public DateTime date
				{
					get;
					set;
				}

				/// <summary>
				/// impression is an int while click is a long, so very large impression counts
				/// overflow first.
				/// </summary>
				public int impression
				{
					get;
					set;
				}

				public long click
				{
					get;
					set;
				}

				public decimal cost
				{
					get;
					set;
				}

				public decimal cpc
				{
					get;
					set;
				}

				public decimal ctr
				{
					get;
					set;
				}

				public decimal cpm
				{
					get;
					set;
				}

				public int media
				{
					get;
					set;
				}
			}

			public partial class qvSD013QFBqHPpUmnuG
			{
				public DateTime date
				{
					get;
					set;
				}

				public int impression
				{
					get;
					set;
				}

				public long click
				{
					get;
					set;
				}

				public decimal cost
				{
					get;
					set;
				}

				private decimal p6s5P1Ma6Za;

				private decimal PBi5PHRGYLW;

				private decimal Yi95PfOrLKK;

				private int GlM5PFwP53G;
			}

			/// <summary>
			/// 推啊账户 id
			/// </summary>

			public long aid { get; set; }

			/// <summary>
			/// 广告账户类型
			/// </summary>

			public LRx8B63x4sth0CvAkjN type { get; set; }

			/// <summary>
			/// 账户日期-开始
			/// </summary>

			public DateTime begindate { get; set; }

			/// <summary>
			/// 账户日期-结束
			/// </summary>

			public DateTime enddate { get; set; }
		}
	}
}
