/*
 * Holds the request and response shapes for the region and city reports, all nested inside
 * ReportService. Each report has a paged request with a page number, a count request without one,
 * and "Now" request variants that carry no start or end date. Each response wraps a list of
 * per-region or per-city rows. The classes hold data only and do no checking, so the callers must
 * enforce the required fields and the id and level rules noted beside each field.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {
        #region 数据请求结构

        public partial class reportRegionCountRequest
        {
            /// <summary>
            /// Unlike the other request classes, these properties read and write separately named
            /// fields, so setting type also sets requestType, and the same goes for each other
            /// pair.
            /// </summary>
            public string type { get { return requestType; } set { requestType = value; } } // 类型： user(账户)|campaign(计划)|group(推广组)|creative(创意) 必须
            public long[] idList { get { return idListValue; } set { idListValue = value; } } // 请求的ID列表,如果level为user则无需请求 非必须
            public string level { get { return levelValue; } set { levelValue = value; } }// 获取报告的级别：user(账户)、campaign(计划)、group(推广组)
            public long[] region { get { return regionValue; } set { regionValue = value; } }// 地区ID列表 不传则不过滤
        }

        /// <summary>
        /// One row of region statistics for one date and region. date is a DateTime here, while
        /// requests pass their dates as strings.
        /// </summary>
        public class reportRegionInfo
        {
            public int clicks { get; set; }// 地域BI数据点击次数
            public DateTime date { get; set; }//地域BI数据日期
            public long regionId { get; set; } //地域ID
            public double totalCost { get; set; } // 地域BI数据话费
            public int views { get; set; } // 地域BI数据展现次数
        }

        public class reportRegionResponse
        {
            /// <summary>
            /// Stays null until assigned, so callers should check it before iterating over it.
            /// </summary>
            public List<reportRegionInfo> regionList { get; set; }
        }

        [Serializable]
        public class reportRegionRequest
        {
            /// <summary>
            /// The dates are plain strings and nothing here parses them, so a wrong format is not
            /// caught in this class.
            /// </summary>
            public string startDate { get; set; } // 报告开始时间 必须
            public string endDate { get; set; } // 报告结束时间 必须
            public string type { get; set; } // 类型： user(账户)|campaign(计划)|group(推广组)|creative(创意) 必须
            public int page { get; set; } // 查询的页码，非必须
            public long[] idList { get; set; } // 请求的ID列表,如果level为user则无需请求 非必须
            public string level { get; set; }// 获取报告的级别：user(账户)、campaign(计划)、group(推广组)
            public long[] region { get; set; }// 地区ID列表 不传则不过滤
        }

        #endregion
        [Serializable]
        public class reportRegionNowCountRequest
        {
            public string type { get; set; } // 类型： user(账户)|campaign(计划)|group(推广组)|creative(创意) 必须
            public long[] idList { get; set; } // 请求的ID列表,如果level为user则无需请求 非必须
            public string level { get; set; }// 获取报告的级别：user(账户)、campaign(计划)、group(推广组)
            public long[] region { get; set; }// 地区ID列表 不传则不过滤
        }
        [Serializable]
        public class reportRegionNowRequest
        {
            /// <summary>
            /// The field is a non-nullable int, so a request that never sets page holds 0, not an
            /// absent value.
            /// </summary>
            public int page { get; set; } // 查询的页码，非必须
            public long[] idList { get; set; } // 请求的ID列表,如果level为user则无需请求 非必须
            public string level { get; set; }// 获取报告的级别：user(账户)、campaign(计划)、group(推广组)
            public long[] region { get; set; }// 地区ID列表 不传则不过滤
            public string type { get; set; } // 类型： user(账户)|campaign(计划)|group(推广组)|creative(创意)|keyword(关键词) 必须
        }

        #region 数据请求结构

        [Serializable]
        public class reportCityCountRequest
        {
            public string startDate { get; set; } // 报告开始时间 必须
            public string endDate { get; set; } // 报告结束时间 必须
            public string type { get; set; } // 类型： user(账户)|campaign(计划)|group(推广组)|creative(创意) 必须
        }

        public class reportCityInfo
        {
            public DateTime date { get; set; }//日期
            /// <summary>
            /// The ids are non-nullable longs, so a row whose campaign or group id is not returned
            /// keeps 0, while the matching name strings stay null.
            /// </summary>
            public long campaignId { get; set; }//campaign ID 某type为campaign时不返回
            public long groupId { get; set; }//group ID 某type为group时不返回
            public string campaignName { get; set; }// campaign名 某type为campaign时不返回
            public string groupName { get; set; }//group名 某type为group时不返回
            public long cityId { get; set; }//城市ID
            public string cityName { get; set; }//城市名
            /// <summary>
            /// Stays null when the field is omitted, so code that formats a location must allow for
            /// a missing province.
            /// </summary>
            public string provinceName { get; set; }//省份名 请求维度交直辖市时不返回该字段
            public int clicks { get; set; }// 地域BI数据点击次数
            public int views { get; set; }// 地域BI数据展现次数
            public double totalCost { get; set; } // 地域BI数据话费
        }

        public class reportCityResponse
        {
            public List<reportCityInfo> cityList { get; set; }
        }

        [Serializable]
        public class reportCityRequest
        {
            public string startDate { get; set; } // 报告开始时间 必须
            public string endDate { get; set; } // 报告结束时间 必须
            public string type { get; set; } // 类型： user(账户)|campaign(计划)|group(推广组)|creative(创意) 必须
            public int page { get; set; } // 查询的页码，非必须 ( 分页, 每页200条)
        }

        [Serializable]
        public class reportCityNowCountRequest
        {
            /// <summary>
            /// Carries only type, with no id list, level or region filter, unlike
            /// reportRegionNowCountRequest.
            /// </summary>
            public string type { get; set; } // 类型： user(账户)|campaign(计划)|group(推广组)|creative(创意)|keyword(关键词) 必须
        }

        #endregion

        [Serializable]
        public partial class reportCityNowRequest
        {
            public string type { get; set; } // 类型： user(账户)|campaign(计划)|group(推广组)|creative(创意)|keyword(关键词) 必须
            /// <summary>
            /// As in the other paged requests, an unset page holds 0 rather than being left out.
            /// </summary>
            public int page { get; set; } // 查询的页码，非必须 ( 分页, 每页200条)
        }
    }
}
