/*
 * Nested data-shape classes of ReportService, used for report queries and their results. The
 * request classes carry a type string and, depending on the class, start and end date strings and
 * an int page. Info and response classes carry campaign rows, an array of them or a single int
 * count. Every property is a plain get/set over a private field, with no validation or conversion.
 * The two Middle classes hold nullable values, and their ToActual methods turn them into the
 * non-nullable reportAccountDailyInfo and reportAccountDailyResponse shapes, replacing each null
 * with a default.
 */
namespace QuaveNor.QH360.Api
{
	using Common;
	using System;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.CompilerServices;
	public partial class ReportService : serviceBaisc
	{
		public partial class reportFengwuNowRequest
		{
			/// <summary>
			/// MethodImplOptions.NoInlining stops the JIT from inlining each constructor and
			/// accessor that carries it; the members still read and write their fields directly.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public reportFengwuNowRequest()
			{
			}

			public string ad_type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return adTypeValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					adTypeValue = value;
				}
			}
		}

		/// <summary>
		/// Query for a page of rows over a date range. startDate and endDate are plain strings that
		/// are never parsed here, so their format is whatever the receiving side expects.
		/// </summary>
		[Serializable]
		public class reportOcpcRequest
		{
			private string startDateValue;

			private string endDateValue;

			private string typeValue;

			/// <summary>
			/// Has no initializer, so an unset page stays 0; nothing here rejects zero or negative
			/// values.
			/// </summary>
			private int pageValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public reportOcpcRequest()
			{
			}

			public string startDate
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return startDateValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					startDateValue = value;
				}
			}

			public string endDate
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return endDateValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					endDateValue = value;
				}
			}

			public string type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return typeValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					typeValue = value;
				}
			}

			public int page
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pageValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pageValue = value;
				}
			}
		}
		/// <summary>
		/// One result row: a date, campaign and ocpc identifiers with names, stage, data source and
		/// remark pairs, then view, click, cost and conversion figures.
		/// </summary>
		public class reportOcpcInfo
		{
			/// <summary>
			/// A DateTime that is never assigned stays default(DateTime), that is
			/// DateTime.MinValue, so a missing date cannot be told apart from that value.
			/// </summary>
			private DateTime dateValue;

			private long campaignIdValue;

			private string campaignNameValue;

			private long ocpcIdValue;

			private string ocpcNameValue;

			/// <summary>
			/// The int stage and the ocpcStageName string are set independently; nothing keeps them
			/// in step, and the same holds for the data source and remark pairs.
			/// </summary>
			private int ocpcStageValue;

			private string ocpcStageNameValue;

			private long ocpcDataSourceValue;

			private string ocpcDataSourceNameValue;

			private string ocpcRemarkValue;

			private string ocpcRemarkNameValue;

			/// <summary>
			/// views and clicks are int while converts and factConverts are long, so the two kinds
			/// of count are kept in different ranges.
			/// </summary>
			private int viewsValue;

			private int clicksValue;

			private double totalCostValue;

			/// <summary>
			/// converts and factConverts are two separate values; neither property is derived from
			/// the other.
			/// </summary>
			private long convertsValue;

			private long factConvertsValue;

			private string typeValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public reportOcpcInfo()
			{
			}

			public DateTime date
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dateValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dateValue = value;
				}
			}

			public long campaignId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return campaignIdValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					campaignIdValue = value;
				}
			}

			public string campaignName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return campaignNameValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					campaignNameValue = value;
				}
			}

			public long ocpcId
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ocpcIdValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					ocpcIdValue = value;
				}
			}

			public string ocpcName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ocpcNameValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					ocpcNameValue = value;
				}
			}

			public int ocpcStage
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ocpcStageValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					ocpcStageValue = value;
				}
			}

			public string ocpcStageName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ocpcStageNameValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					ocpcStageNameValue = value;
				}
			}

			public long ocpcDataSource
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ocpcDataSourceValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					ocpcDataSourceValue = value;
				}
			}

			public string ocpcDataSourceName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ocpcDataSourceNameValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					ocpcDataSourceNameValue = value;
				}
			}

			public string ocpcRemark
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ocpcRemarkValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					ocpcRemarkValue = value;
				}
			}

			public string ocpcRemarkName
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return ocpcRemarkNameValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					ocpcRemarkNameValue = value;
				}
			}

			public int views
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return viewsValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					viewsValue = value;
				}
			}

			public int clicks
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return clicksValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					clicksValue = value;
				}
			}

			public double totalCost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return totalCostValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					totalCostValue = value;
				}
			}

			public long converts
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return convertsValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					convertsValue = value;
				}
			}

			public long factConverts
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return factConvertsValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					factConvertsValue = value;
				}
			}

			public string type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return typeValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					typeValue = value;
				}
			}
		}
		/// <summary>
		/// Wraps the rows for one page of reportOcpcRequest results.
		/// </summary>
		public class reportOcpcResponse
		{
			/// <summary>
			/// Has no initializer, so data is null until assigned; callers should treat null and an
			/// empty array as different cases.
			/// </summary>
			private reportOcpcInfo[] dataValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public reportOcpcResponse()
			{
			}

			public reportOcpcInfo[] data
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dataValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dataValue = value;
				}
			}
		}

		/// <summary>
		/// Same fields as reportOcpcRequest minus page, since a count covers the whole range
		/// instead of one page.
		/// </summary>
		[Serializable]
		public class reportOcpcCountRequest
		{
			private string startDateValue;

			private string endDateValue;

			private string typeValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public reportOcpcCountRequest()
			{
			}

			public string startDate
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return startDateValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					startDateValue = value;
				}
			}

			public string endDate
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return endDateValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					endDateValue = value;
				}
			}

			public string type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return typeValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					typeValue = value;
				}
			}
		}
		/// <summary>
		/// Holds a single total for a reportOcpcCountRequest.
		/// </summary>
		public class reportOcpcCountResponse
		{
			/// <summary>
			/// Defaults to 0, so an unset response reads the same as a real count of zero.
			/// </summary>
			private int dataValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public reportOcpcCountResponse()
			{
			}

			public int data
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dataValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dataValue = value;
				}
			}
		}

		/// <summary>
		/// Paged query with no dates, only a type and a page number.
		/// </summary>
		[Serializable]
		public class reportOcpcNowRequest
		{
			private string typeValue;

			private int pageValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public reportOcpcNowRequest()
			{
			}

			public string type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return typeValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					typeValue = value;
				}
			}

			public int page
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return pageValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					pageValue = value;
				}
			}
		}

		/// <summary>
		/// Count query matching reportOcpcNowRequest, carrying only the type because a count has no
		/// page.
		/// </summary>
		[Serializable]
		public class reportOcpcNowCountRequest
		{
			private string typeValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public reportOcpcNowCountRequest()
			{
			}

			public string type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return typeValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					typeValue = value;
				}
			}
		}
		/// <summary>
		/// Daily account row in which every value except type is nullable, so an absent value stays
		/// distinct from zero until ToActual collapses it.
		/// </summary>
		public class reportAccountDailyInfoMiddle
		{
			private string typeValue;

			private DateTime? dateValue;

			private int? viewsValue;

			private int? clicksValue;

			private double? totalCostValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public reportAccountDailyInfoMiddle()
			{
			}

			public string type
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return typeValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					typeValue = value;
				}
			}

			public DateTime? date
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dateValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dateValue = value;
				}
			}

			public int? views
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return viewsValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					viewsValue = value;
				}
			}

			public int? clicks
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return clicksValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					clicksValue = value;
				}
			}

			public double? totalCost
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return totalCostValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					totalCostValue = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public reportAccountDailyInfo ToActual()
			{
				// Builds a new object on each call and leaves this one unchanged. type is copied
				// as is, so a null stays null. Each null number becomes 0 and a null date becomes
				// DateTime.MinValue. For example, views = null, clicks = 7 and totalCost = null
				// give views 0, clicks 7 and totalCost 0.0.
				return new reportAccountDailyInfo
				{
					type = type,
					date = date ?? default(DateTime),
					views = views ?? 0,
					clicks = clicks ?? 0,
					totalCost = totalCost ?? 0.0
				};
			}
		}
		public class reportAccountDailyResponseMiddle
		{
			/// <summary>
			/// Null until assigned; ToActual keeps that null rather than turning it into an empty
			/// list.
			/// </summary>
			private List<reportAccountDailyInfoMiddle> dailyListValue;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public reportAccountDailyResponseMiddle()
			{
			}

			public List<reportAccountDailyInfoMiddle> dailyList
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					return dailyListValue;
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					dailyListValue = value;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public reportAccountDailyResponse ToActual()
			{
				// A null dailyList maps to a null result list and an empty list maps to an empty
				// one. Otherwise each element is converted in order by its own ToActual, so every
				// element must be non-null. ToList runs the conversion at once, so later changes
				// to the source list do not reach the result.
				return new reportAccountDailyResponse
				{
					dailyList = dailyList == null ? null : dailyList.Select(o => o.ToActual()).ToList()
				};
			}
		}
	}
}
