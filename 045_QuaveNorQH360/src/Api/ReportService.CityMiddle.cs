/*
 * Nested intermediate classes inside ReportService hold city, current-city and invalid-click
 * report rows with nullable fields, and turn them into the matching reportCityInfo,
 * reportCityNowResponse and reportInvalidClick result types through ToActual. Each row's ToActual
 * replaces a null number with zero and a null date with default(DateTime), and copies strings
 * unchanged. Each list wrapper's ToActual calls the row ToActual on every element in order.
 * reportFengwuInfoMiddle only stores values: four public properties and five private nullable
 * fields.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.QH360.Api
{
    /// <summary>
    /// 地域报表服务
    /// </summary>
    public partial class ReportService : serviceBaisc
    {
        #region 中间类
        //getRegionReport
        /// <summary>
        /// 返回值—地域报表数据
        /// </summary>
        public partial class reportRegionResponseMiddle
        {
            /// <summary>
            /// 构造方法
            /// </summary>
            public reportRegionResponseMiddle() { }

        }
        /// <summary>
        /// One city report row whose nullable fields let any value be absent until ToActual maps it
        /// to a non-nullable reportCityInfo.
        /// </summary>
        public class reportCityInfoMiddle
        {
            /// <summary>
            /// 日期
            /// </summary>
            public Nullable<DateTime> date { get; set; }

            /// <summary>
            /// 计划ID
            /// </summary>
            public Nullable<long> campaignId { get; set; }

            /// <summary>
            /// 单元ID
            /// </summary>
            public Nullable<long> groupId { get; set; }

            /// <summary>
            /// 计划名称
            /// </summary>
            public string campaignName { get; set; }

            /// <summary>
            /// 单元名称
            /// </summary>
            public string groupName { get; set; }

            /// <summary>
            /// 城市ID
            /// </summary>
            public Nullable<long> cityId { get; set; }

            /// <summary>
            /// 城市名称
            /// </summary>
            public string cityName { get; set; }

            /// <summary>
            /// 省份名称
            /// </summary>
            public string provinceName { get; set; }

            /// <summary>
            /// 点击量
            /// </summary>
            public Nullable<int> clicks { get; set; }

            /// <summary>
            /// 展现量
            /// </summary>
            public Nullable<int> views { get; set; }

            /// <summary>
            /// 消费
            /// </summary>
            public double? totalCost { get; set; }

            /// <summary>
            /// 转化为实际产物
            /// </summary>
            /// <returns>地域报表结果</returns>
            public reportCityInfo ToActual()
            {
                // A null number becomes 0, so a missing value and a real zero look the same
                // afterwards. For example, clicks null and views 12 give clicks 0 and views 12. A
                // null date becomes default(DateTime). The three name strings are copied as they
                // are and may stay null.
                return new reportCityInfo
                {
                    date = (date == null) ? (default(DateTime)) : date.Value,
                    campaignId = (campaignId == null) ? 0 : campaignId.Value,
                    groupId = (groupId == null) ? 0 : groupId.Value,
                    campaignName = campaignName,
                    groupName = groupName,
                    cityId = (cityId == null) ? 0 : cityId.Value,
                    cityName = cityName,
                    provinceName = provinceName,
                    clicks = (clicks == null) ? 0 : clicks.Value,
                    views = (views == null) ? 0 : views.Value,
                    totalCost = (totalCost == null) ? 0 : totalCost.Value,
                };
            }
        }

        //Region报表
        /// <summary>
        /// 返回值—地域报表子类
        /// </summary>
        public class reportCityResponseMiddle
        {
            /// <summary>
            /// 地域数据
            /// </summary>
            public List<reportCityInfoMiddle> cityList { get; set; }

            /// <summary>
            /// 转化为实际产物
            /// </summary>
            /// <returns>地域报表结果</returns>
            public reportCityResponse ToActual()
            {
                // A null cityList stays null rather than becoming an empty list, so callers must
                // check for null. An empty list gives an empty list, and each element is converted
                // in its original order.
                return new reportCityResponse
                {
                    cityList = cityList == null ? null : cityList.Select(o => o.ToActual()).ToList()
                };
            }
        }
        /// <summary>
        /// Wrapper for current city rows. It reuses reportCityInfoMiddle, so each row gets the same
        /// null-to-zero mapping as the city report.
        /// </summary>
        public class reportCityNowResponseMiddle
        {
            public List<reportCityInfoMiddle> cityNowList { get; set; }

            /// <summary>
            /// Builds the result by converting cityNowList element by element.
            /// </summary>
            public reportCityNowResponse ToActual()
            {
                // As with cityList, a null list gives a null result list, not an empty one.
                return new reportCityNowResponse
                {
                    cityNowList = cityNowList == null ? null : cityNowList.Select(o => o.ToActual()).ToList()
                };
            }
        }
        /// <summary>
        /// One invalid-click row per campaign and group, with nullable fields that ToActual fills
        /// with defaults.
        /// </summary>
        public class reportInvalidClickInfoMiddle
        {
            public Nullable<long> campaignId { get; set; }
            public string campaignName { get; set; }
            public Nullable<long> groupId { get; set; }
            public string groupName { get; set; }
            /// <summary>
            /// Total clicks, reported next to the invalid clicks below.
            /// </summary>
            public Nullable<int> clicks { get; set; }
            public Nullable<int> invalidClicks { get; set; }
            /// <summary>
            /// Cost of the invalid clicks. It becomes 0.0 when null.
            /// </summary>
            public double? invalidCost { get; set; }
            public Nullable<DateTime> date { get; set; }

            /// <summary>
            /// Maps the row to reportInvalidClickInfo with the same rule: null ids and counts
            /// become 0, a null cost becomes 0.0, and a null date becomes default(DateTime).
            /// </summary>
            public reportInvalidClickInfo ToActual()
            {
                return new reportInvalidClickInfo
                {
                    campaignId = (campaignId == null) ? 0 : campaignId.Value,
                    campaignName = campaignName,
                    groupId = (groupId == null) ? 0 : groupId.Value,
                    groupName = groupName,
                    clicks = (clicks == null) ? 0 : clicks.Value,
                    invalidClicks = (invalidClicks == null) ? 0 : invalidClicks.Value,
                    invalidCost = (invalidCost == null) ? 0 : invalidCost.Value,
                    date = (date == null) ? (default(DateTime)) : date.Value,
                };
            }
        }

        /// <summary>
        /// Wrapper that turns the list of invalid-click rows into a reportInvalidClickResponse.
        /// </summary>
        public class reportInvalidClickResponseMiddle
        {
            public List<reportInvalidClickInfoMiddle> invalidClickList { get; set; }

            public reportInvalidClickResponse ToActual()
            {
                // A null invalidClickList gives a null list, and otherwise every row is converted
                // in order.
                return new reportInvalidClickResponse
                {
                    invalidClickList = invalidClickList == null ? null : invalidClickList.Select(o => o.ToActual()).ToList()
                };
            }
        }
        public partial class reportFengwuInfoMiddle
        {
            /// <summary>
            /// None of these five private nullable fields is read or written by the shown members
            /// of this partial class.
            /// </summary>
            private Nullable<long> extraLongValue;

            private string extraTextValue;

            private Nullable<int> extraClickValue;

            private Nullable<double> extraCostValue;

            private Nullable<int> extraCountValue;

            /// <summary>
            /// adType is a plain string with no default, so it is null until set.
            /// </summary>
            public string adType { get; set; }

            public Nullable<long> campaignId { get; set; }

            public string campaignName { get; set; }

            public Nullable<DateTime> date { get; set; }
        }
        #endregion
    }
}
