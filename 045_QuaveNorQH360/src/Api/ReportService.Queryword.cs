/*
 * Holds the request and response shapes for report queries on query words, hourly rank lists and
 * creatives, nested in the partial ReportService. Each request carries a type string, and most
 * also carry start and end dates as strings, a page number, or both. The count requests have the
 * same fields as their paged partners but no page. Each response wraps a list of row records with
 * ids, names, views, clicks and total cost.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.QH360.Api
{
	//
	// 摘要:
	//     报告类
	//
	// 备注:
	//     报告类
	public partial class ReportService : serviceBaisc
	{
		public partial class reportHourRankListInfo
		{
			/// <summary>
			/// Setting page assigns pageIndex and reading page returns pageIndex, so the two names
			/// always read back the same value.
			/// </summary>
			public int page
			{
				get
				{
					return pageIndex;
				}
				set
				{
					pageIndex = value;
				}
			}
		}

		public class reportHourRankListResponse
		{
			public List<reportHourRankListInfo> hourRankList
			{
				get;
				set;
			}
		}

		/// <summary>
		/// Only the request classes carry Serializable; the row and response classes do not.
		/// </summary>
		[Serializable]
		public class reportQuerywordCountRequest
		{
			public string startDate
			{
				get;
				set;
			}

			public string endDate
			{
				get;
				set;
			}

			public string type
			{
				get;
				set;
			}
		}

		[Serializable]
		public class reportQuerywordRequest
		{
			public string startDate
			{
				get;
				set;
			}

			public string endDate
			{
				get;
				set;
			}

			public string type
			{
				get;
				set;
			}

			/// <summary>
			/// The page value is passed on as set, with no range check, and defaults to 0 when left
			/// unset.
			/// </summary>
			public int page
			{
				get;
				set;
			}
		}

		public class reportQuerywordInfo
		{
			public long campaignId
			{
				get;
				set;
			}

			public string campaignName
			{
				get;
				set;
			}

			public long creativeId
			{
				get;
				set;
			}

			public string creativeName
			{
				get;
				set;
			}

			public long groupId
			{
				get;
				set;
			}

			public string groupName
			{
				get;
				set;
			}

			public string keyword
			{
				get;
				set;
			}

			public string triggerType
			{
				get;
				set;
			}

			public string queryword
			{
				get;
				set;
			}

			public int views
			{
				get;
				set;
			}

			public int clicks
			{
				get;
				set;
			}

			/// <summary>
			/// totalCost is a double, so sums of costs can pick up floating-point rounding.
			/// </summary>
			public double totalCost
			{
				get;
				set;
			}
		}

		public class reportQuerywordResponse
		{
			public List<reportQuerywordInfo> querywordList
			{
				get;
				set;
			}
		}

		/// <summary>
		/// The Now requests take only type and have no date range.
		/// </summary>
		[Serializable]
		public class reportQuerywordNowCountRequest
		{
			public string type
			{
				get;
				set;
			}
		}

		[Serializable]
		public class reportQuerywordNowRequest
		{
			public string type
			{
				get;
				set;
			}

			public int page
			{
				get;
				set;
			}
		}

		[Serializable]
		public class reportCreativeCountRequest
		{
			public string startDate
			{
				get;
				set;
			}

			public string endDate
			{
				get;
				set;
			}

			public string type
			{
				get;
				set;
			}

			/// <summary>
			/// An unset idList stays null rather than empty.
			/// </summary>
			public long[] idList
			{
				get;
				set;
			}

			public string level
			{
				get;
				set;
			}
		}

		[Serializable]
		public class reportCreativeRequest
		{
			public string startDate
			{
				get;
				set;
			}

			public string endDate
			{
				get;
				set;
			}

			public string type
			{
				get;
				set;
			}

			public int page
			{
				get;
				set;
			}

			public long[] idList
			{
				get;
				set;
			}

			public string level
			{
				get;
				set;
			}
		}

		public class reportCreativeInfo
		{
			public long campaignId
			{
				get;
				set;
			}

			public string campaignName
			{
				get;
				set;
			}

			public int clicks
			{
				get;
				set;
			}

			public long creativeId
			{
				get;
				set;
			}

			/// <summary>
			/// Row dates are DateTime values, while the request dates are plain strings.
			/// </summary>
			public DateTime date
			{
				get;
				set;
			}

			public long groupId
			{
				get;
				set;
			}

			public string groupName
			{
				get;
				set;
			}

			public double totalCost
			{
				get;
				set;
			}

			public int views
			{
				get;
				set;
			}
		}

		public class reportCreativeResponse
		{
			public List<reportCreativeInfo> creativeList
			{
				get;
				set;
			}
		}
	}
}
