/*
 * Declares the nested request and response shapes used by ReportService's report queries. Request
 * classes carry filter values, and response classes wrap a list of per-row info records. Requests
 * mostly come in pairs: a count form without a page number and a list form that adds an int page.
 * Every class marked Serializable is a request; the responses and info rows are not marked.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService:serviceBaisc
    {
        public partial class reportCityNowRequest
        {
        }

        public class reportCityNowResponse
        {
            public List<reportCityInfo> cityNowList { get; set; }
        }
        [Serializable]
        public class reportInvalidClickCountRequest
        {
            /// <summary>
            /// Dates are held as plain strings, so nothing here checks or parses their format.
            /// </summary>
            public string startDate { get; set; }
            public string endDate { get; set; }
            public string type { get; set; }
        }
        [Serializable]
        public class reportInvalidClickRequest
        {
            public string startDate { get; set; }
            public string endDate { get; set; }
            public string type { get; set; }
            /// <summary>
            /// Page number for the list form; the matching count request has no page field.
            /// </summary>
            public int page { get; set; }
        }

        public class reportInvalidClickInfo
        {
            public long campaignId { get; set; }
            public string campaignName { get; set; }
            public long groupId { get; set; }
            public string groupName { get; set; }
            public int clicks { get; set; }
            public int invalidClicks { get; set; }
            /// <summary>
            /// Invalid cost is a double, while the click counts are ints.
            /// </summary>
            public double invalidCost { get; set; }
            /// <summary>
            /// A row's date is a DateTime, unlike the string dates sent in requests.
            /// </summary>
            public DateTime date { get; set; }
        }

        public class reportInvalidClickResponse
        {
            public List<reportInvalidClickInfo> invalidClickList { get; set; }
        }

        [Serializable]
        public class reportInvalidClickNowCountRequest
        {
            public string startDate { get; set; }
            public string endDate { get; set; }
            public string type { get; set; }
        }
        /// <summary>
        /// Unlike reportInvalidClickNowCountRequest, this carries no start or end date, only type
        /// and page.
        /// </summary>
        [Serializable]
        public class reportInvalidClickNowRequest
        {
            public string type { get; set; }
            public int page { get; set; }
        }

        [Serializable]
        public class reportFengwuCountRequest
        {
            public string startDate { get; set; }
            public string endDate { get; set; }
            public string type { get; set; }
            /// <summary>
            /// The request spells this ad_type, while reportFengwuInfo names its field adType.
            /// </summary>
            public string ad_type { get; set; }
        }

        [Serializable]
        public class reportFengwuRequest
        {
            public string startDate { get; set; }
            public string endDate { get; set; }
            public string type { get; set; }
            public int page { get; set; }
            public string ad_type { get; set; }
        }

        public class reportFengwuInfo
        {
            public string adType { get; set; }
            public long campaignId { get; set; }
            public string campaignName { get; set; }
            public DateTime date { get; set; }
            public long groupId { get; set; }
            public string groupName { get; set; }
            public int clicks { get; set; }
            public double totalCost { get; set; }
            public int views { get; set; }
        }

        public class reportFengwuResponse
        {
            public List<reportFengwuInfo> fengwuList { get; set; }
        }

        [Serializable]
        public class reportFengwuNowCountRequest
        {
            /// <summary>
            /// This carries no date range, unlike reportFengwuCountRequest, and it has no page.
            /// </summary>
            public string type { get; set; }
            public string ad_type { get; set; }
        }

        [Serializable]
        public partial class reportFengwuNowRequest
        {
            private string adTypeValue;
            public string type { get; set; }
            public int page { get; set; }
        }
    }
}
