/*
 * Turns report data held in loosely filled "Middle" objects into the report result types. Each
 * info class stores every column as a nullable value, and its ToActual copies them into a new
 * result object, putting 0 or a default DateTime in place of any null number or date. Each
 * response class holds a list of info objects and converts it item by item, so a caller converts
 * the whole response with one call. No info object is changed by the conversion, and ToActual can
 * be called more than once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {
        // 创意报表
        public partial class reportCreativeResponseMiddle
        {
            /// <summary>
            /// A null creativeList yields a null list in the result rather than an empty one, and
            /// an empty list yields an empty list; each item is converted by its own ToActual, in
            /// the same order.
            /// </summary>
            public reportCreativeResponse ToActual()
            {
                return new reportCreativeResponse()
                {
                    creativeList = this.creativeList?.Select(o => o.ToActual()).ToList()
                };
            }
        }
     

        // 子链报表
        public class reportSublinkInfoMiddle
        {
            /// <summary>
            /// Every backing field stays null until its property is set, so an object left partly
            /// filled is normal input, and ToActual is the one place where those nulls become
            /// defaults.
            /// </summary>
            private long? campaignIdValue;

            private string campaignNameValue;

            private long? groupIdValue;

            private string groupNameValue;

            private int? clicksValue;

            private DateTime? dateValue;

            private long? sublinkIdValue;

            private double? totalCostValue;

            private int? viewsValue;

            public long? campaignId
            {
                get => campaignIdValue;

                set => campaignIdValue = value;
            }

            public string campaignName
            {
                get => campaignNameValue;

                set => campaignNameValue = value;
            }

            public long? groupId
            {
                get => groupIdValue;

                set => groupIdValue = value;
            }

            public string groupName
            {
                get => groupNameValue;

                set => groupNameValue = value;
            }

            public int? clicks
            {
                get => clicksValue;

                set => clicksValue = value;
            }

            public DateTime? date
            {
                get => dateValue;

                set => dateValue = value;
            }

            public long? sublinkId
            {
                get => sublinkIdValue;

                set => sublinkIdValue = value;
            }

            public double? totalCost
            {
                get => totalCostValue;

                set => totalCostValue = value;
            }

            public int? views
            {
                get => viewsValue;

                set => viewsValue = value;
            }


            /// <summary>
            /// 解析为原始类型
            /// </summary>
            /// <returns></returns>
            public reportSublinkInfo ToActual()
            {
                // Numbers left null become 0, so a missing value cannot be told apart from a real
                // zero afterwards: with campaignId null, clicks null and views 5, the result has
                // campaignId 0, clicks 0 and views 5.
                var result = new reportSublinkInfo();
                result.campaignId = campaignId ?? 0;
                // The two name strings are assigned as they are, so a null name stays null in the
                // result.
                result.campaignName = campaignName;
                result.groupId = groupId ?? 0;
                result.groupName = groupName;
                result.clicks = clicks ?? 0;
                // new DateTime() is the same as DateTime.MinValue, midnight on 1 January of year
                // 1, so a row without a date gets that value rather than null.
                result.date = date ?? new DateTime();
                result.sublinkId = sublinkId ?? 0;
                // totalCost is a double, so a null cost becomes 0.0 while a set cost such as 12.34
                // passes through unchanged.
                result.totalCost = totalCost ?? 0;
                result.views = views ?? 0;
                return result;
            }
        }

        /// <summary>
        /// Wraps the sublink rows so a whole response can be converted with one call.
        /// </summary>
        public class reportSublinkResponseMiddle
        {
            private List<reportSublinkInfoMiddle> sublinkListValue;

            public List<reportSublinkInfoMiddle> sublinkList
            {
                get => sublinkListValue;

                set => sublinkListValue = value;
            }

            public reportSublinkResponse ToActual()
            {
                // Same rule as the creative response: a null sublinkList stays null, and each row
                // goes through reportSublinkInfoMiddle.ToActual.
                return new reportSublinkResponse()
                {
                    sublinkList = this.sublinkList?.Select(o => o.ToActual()).ToList()
                };
            }
        }


        /// <summary>
        /// Follows the same nullable-to-default pattern as the sublink info, but its columns
        /// differ: it carries a type string and has no campaign or group names.
        /// </summary>
        public class reportSublinkNowInfoMiddle
        {
            private DateTime? dateValue;

            private string typeValue;

            private long? campaignIdValue;

            private long? groupIdValue;

            private long? sublinkIdValue;

            private int? clicksValue;

            private double? totalCostValue;

            private int? viewsValue;



            public DateTime? date
            {
                get => dateValue;

                set => dateValue = value;
            }

            public string type
            {
                get => typeValue;

                set => typeValue = value;
            }

            public long? campaignId
            {
                get => campaignIdValue;

                set => campaignIdValue = value;
            }

            public long? groupId
            {
                get => groupIdValue;

                set => groupIdValue = value;
            }

            public long? sublinkId
            {
                get => sublinkIdValue;

                set => sublinkIdValue = value;
            }

            public int? clicks
            {
                get => clicksValue;

                set => clicksValue = value;
            }

            public double? totalCost
            {
                get => totalCostValue;

                set => totalCostValue = value;
            }

            public int? views
            {
                get => viewsValue;

                set => viewsValue = value;
            }

            /// <summary>
            /// 解析为原始类型
            /// </summary>
            /// <returns></returns>
            public reportSublinkNowInfo ToActual()
            {
                // With date null, type set, sublinkId 42 and totalCost null, the result has the
                // minimum DateTime, the same type, sublinkId 42 and totalCost 0.
                var result = new reportSublinkNowInfo();
                result.date = date ?? new DateTime();
                // type gets no default, so a null type is kept as null, unlike the numeric
                // columns.
                result.type = type;
                result.campaignId = campaignId ?? 0;
                result.groupId = groupId ?? 0;
                result.sublinkId = sublinkId ?? 0;
                result.clicks = clicks ?? 0;
                result.totalCost = totalCost ?? 0;
                result.views = views ?? 0;
                return result;
            }
        }

        public class reportSublinkNowResponseMiddle
        {
            private List<reportSublinkNowInfoMiddle> sublinkNowListValue;

            public List<reportSublinkNowInfoMiddle> sublinkNowList
            {
                get => sublinkNowListValue;

                set => sublinkNowListValue = value;
            }

            public reportSublinkNowResponse ToActual()
            {
                // A null sublinkNowList stays null; otherwise each row is converted in order by
                // reportSublinkNowInfoMiddle.ToActual.
                return new reportSublinkNowResponse()
                {
                    sublinkNowList = this.sublinkNowList?.Select(o => o.ToActual()).ToList()
                };
            }
        }

        // 地域报表

        public class reportRegionInfoMiddle
        {
            /// <summary>
            /// The region row keeps only the metrics, the date and a region id, with no campaign or
            /// group columns.
            /// </summary>
            private int? clicksValue;

            private DateTime? dateValue;

            private long? regionIdValue;

            private double? totalCostValue;

            private int? viewsValue;


            public int? clicks
            {
                get => clicksValue;

                set => clicksValue = value;
            }

            public DateTime? date
            {
                get => dateValue;

                set => dateValue = value;
            }

            public long? regionId
            {
                get => regionIdValue;

                set => regionIdValue = value;
            }


            public double? totalCost
            {
                get => totalCostValue;

                set => totalCostValue = value;
            }

            public int? views
            {
                get => viewsValue;

                set => viewsValue = value;
            }



            /// <summary>
            /// 解析为原始类型
            /// </summary>
            /// <returns></returns>
            public reportRegionInfo ToActual()
            {
                // With regionId 7, clicks null, views 3 and totalCost 1.5, the result has regionId
                // 7, clicks 0, views 3 and totalCost 1.5; a null date becomes the minimum
                // DateTime.
                var result = new reportRegionInfo();
                result.clicks = clicks ?? 0;
                result.date = date ?? new DateTime();
                result.regionId = regionId ?? 0;
                result.totalCost = totalCost ?? 0;
                result.views = views ?? 0;
                return result;
            }
        }

        public partial class reportRegionResponseMiddle
        {
            /// <summary>
            /// The list may be null, empty or filled, and ToActual keeps that distinction between
            /// null and empty.
            /// </summary>
            private List<reportRegionInfoMiddle> regionListValue;

            public List<reportRegionInfoMiddle> regionList
            {
                get => regionListValue;

                set => regionListValue = value;
            }

            public reportRegionResponse ToActual()
            {
                // Each region row is converted by reportRegionInfoMiddle.ToActual in the same
                // order, and a null regionList gives a null list in the result.
                return new reportRegionResponse()
                {
                    regionList = this.regionList?.Select(o => o.ToActual()).ToList()
                };
            }
        }
    }
}
