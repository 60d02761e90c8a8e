/*
 * Converts report records whose numeric and date fields may be null into counterpart types with
 * those fields always set, for hour-rank, search-query and creative reports. Each info class's
 * ToActual copies every field into a new object. A null number becomes zero and a null date
 * becomes DateTime.MinValue, while strings pass through unchanged, null included. Each response
 * class's ToActual maps its list element by element through those info conversions, keeping the
 * order, and a null list stays null rather than becoming empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {
        public partial class reportHourRankListInfoMiddle
        {
            /// 推广单元名称
            public string groupName { get; set; }

            /// 推广关键词ID
            public Nullable<long> keywordId { get; set; }

            /// 推广关键词名称
            public string keyword { get; set; }

            /// 关键字排名类型
            public string type { get; set; }

            /// 页码
            public Nullable<int> page { get; set; }
            /// <summary>
            /// Builds a new reportHourRankListInfo from this record. A null rank, for example,
            /// comes out as 0, so after conversion a missing value cannot be told apart from a real
            /// zero.
            /// </summary>
            public reportHourRankListInfo ToActual()
            {
                var o = new reportHourRankListInfo();
                // default(System.DateTime) is DateTime.MinValue, so a record with no date converts
                // to that minimum value rather than failing.
                o.date = date ?? default(System.DateTime);
                o.hour = hour ?? default(int);
                o.rank = rank ?? default(long);
                o.views = views ?? default(int);
                o.clicks = clicks ?? default(int);
                o.totalCost = totalCost ?? default(double);
                o.campaignId = campaignId ?? default(long);
                o.campaignName = campaignName;
                o.groupId = groupId ?? default(long);
                o.groupName = groupName;
                o.keywordId = keywordId ?? default(long);
                o.keyword = keyword;
                o.type = type;
                o.page = page ?? default(int);
                return o;
            }
        }

        /// <summary>
        /// Holds the list of hour-rank records carried by a response before conversion.
        /// </summary>
        public class reportHourRankListResponseMiddle
        {
            public List<reportHourRankListInfoMiddle> hourRankList { get; set; }
            public reportHourRankListResponse ToActual()
            {
                // A null hourRankList gives a response whose list is also null, not empty. A null
                // element inside the list would throw NullReferenceException when its ToActual is
                // called.
                return new reportHourRankListResponse {
                    hourRankList = hourRankList==null? null : hourRankList.Select(o => o.ToActual()).ToList()
                };
            }
        }

        /// <summary>
        /// One search-query report row, with nullable ids and counters.
        /// </summary>
        public class reportQuerywordInfoMiddle
        {
            /// 推广计划Id
            public Nullable<long> campaignId { get; set; }

            /// 推广计划名
            public string campaignName { get; set; }

            /// 创意单元Id
            public Nullable<long> creativeId { get; set; }

            /// 创意单元名称
            public string creativeName { get; set; }

            /// 推广单元Id
            public Nullable<long> groupId { get; set; }

            /// 推广单元名称
            public string groupName { get; set; }

            /// 推广关键词
            public string keyword { get; set; }

            /// 触发类型
            public string triggerType { get; set; }

            /// 搜索词
            public string queryword { get; set; }

            /// 展现次数
            public Nullable<int> views { get; set; }

            /// 点击次数
            public Nullable<int> clicks { get; set; }

            /// 消费总额
            public Nullable<double> totalCost { get; set; }
            /// <summary>
            /// Uses the same rule as the hour-rank conversion. Null ids, views, clicks and
            /// totalCost become 0, and strings such as queryword and triggerType are copied as they
            /// are.
            /// </summary>
            public reportQuerywordInfo ToActual()
            {
                var o = new reportQuerywordInfo();
                o.campaignId = campaignId ?? default(long);
                o.campaignName = campaignName;
                o.creativeId = creativeId ?? default(long);
                o.creativeName = creativeName;
                o.groupId = groupId ?? default(long);
                o.groupName = groupName;
                o.keyword = keyword;
                o.triggerType = triggerType;
                o.queryword = queryword;
                o.views = views ?? default(int);
                o.clicks = clicks ?? default(int);
                o.totalCost = totalCost ?? default(double);
                return o;
            }
        }

        public class reportQuerywordResponseMiddle
        {
            public List<reportQuerywordInfoMiddle> querywordList { get; set; }
            /// <summary>
            /// A null querywordList stays null. Otherwise each entry is converted in order into a
            /// new list, and the original list is left untouched.
            /// </summary>
            public reportQuerywordResponse ToActual()
            {
                return new reportQuerywordResponse {
                    querywordList = querywordList==null? null : querywordList.Select(o => o.ToActual()).ToList()
                };
            }
        }

        /// <summary>
        /// One creative report row, with nullable ids, counters and date.
        /// </summary>
        public class reportCreativeInfoMiddle
        {
            public Nullable<long> campaignId { get; set; }
            public string campaignName { get; set; }
            public Nullable<int> clicks { get; set; }
            public Nullable<long> creativeId { get; set; }
            public Nullable<System.DateTime> date { get; set; }
            public Nullable<long> groupId { get; set; }
            public string groupName { get; set; }
            public Nullable<double> totalCost { get; set; }
            public Nullable<int> views { get; set; }
            /// <summary>
            /// Creates a reportCreativeInfo. A row with clicks null and views 12, for instance,
            /// converts to clicks 0 and views 12.
            /// </summary>
            public reportCreativeInfo ToActual()
            {
                var o = new reportCreativeInfo();
                o.campaignId = campaignId ?? default(long);
                o.campaignName = campaignName;
                o.clicks = clicks ?? default(int);
                o.creativeId = creativeId ?? default(long);
                // A missing date becomes DateTime.MinValue, matching the hour-rank conversion.
                o.date = date ?? default(System.DateTime);
                o.groupId = groupId ?? default(long);
                o.groupName = groupName;
                o.totalCost = totalCost ?? default(double);
                o.views = views ?? default(int);
                return o;
            }
        }

        public partial class reportCreativeResponseMiddle
        {
            /// <summary>
            /// Creative rows in their nullable form. Each element can be turned into a
            /// reportCreativeInfo with reportCreativeInfoMiddle.ToActual.
            /// </summary>
            public List<reportCreativeInfoMiddle> creativeList { get; set; }
        }

    }
}
