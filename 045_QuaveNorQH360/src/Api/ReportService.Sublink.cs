/*
 * Defines the request and result shapes for sublink, creative and region report calls as classes
 * nested in ReportService. Each public property reads or writes exactly one private backing field,
 * with no checks, conversion or defaults beyond the language's own. Most requests come in pairs: a
 * count form, and a paged form that adds page. The "Now" forms carry no date range, while the
 * others carry start and end dates as plain strings. Results arrive as lists of info rows wrapped
 * in response classes whose list stays null until something assigns it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace QuaveNor.QH360.Api
{
    public partial class ReportService : serviceBaisc
    {
        /// <summary>
        /// Count-style request with only type, id list and level, and no page or date range.
        /// Because of [Serializable], field-based runtime serialization writes the private request*
        /// fields, while property-based serializers see the lowercase property names.
        /// </summary>
        [Serializable]
        public class reportCreativeNowCountRequest
        {
            private string requestType;
            /// <summary>
            /// Null until idList is set. The setter keeps the caller's array itself rather than a
            /// copy, so later changes to that array show up in this request.
            /// </summary>
            private long[] requestIdList;
            private string requestLevel;
            public string type
            {
                get
                {
                    return requestType;
                }
                set
                {
                    requestType = value;
                }
            }

            /// <summary>
            /// Returns the stored array by reference. A caller that edits an element changes the
            /// request's own data.
            /// </summary>
            public long[] idList
            {
                get
                {
                    return requestIdList;
                }
                set
                {
                    requestIdList = value;
                }
            }

            public string level
            {
                get
                {
                    return requestLevel;
                }
                set
                {
                    requestLevel = value;
                }
            }
        }
        /// <summary>
        /// Paged twin of reportCreativeNowCountRequest: the same three values plus page. Keeping
        /// the field names parallel lets both classes be filled the same way.
        /// </summary>
        [Serializable]
        public class reportCreativeNowRequest
        {
            private string requestType;
            /// <summary>
            /// Defaults to 0 when never assigned. No lower or upper bound is enforced, so 0 or a
            /// negative page passes straight through.
            /// </summary>
            private int requestPage;
            private long[] requestIdList;
            private string requestLevel;
            public string type
            {
                get
                {
                    return requestType;
                }
                set
                {
                    requestType = value;
                }
            }
            public int page
            {
                get
                {
                    return requestPage;
                }
                set
                {
                    requestPage = value;
                }
            }
            public long[] idList
            {
                get
                {
                    return requestIdList;
                }
                set
                {
                    requestIdList = value;
                }
            }

            public string level
            {
                get
                {
                    return requestLevel;
                }
                set
                {
                    requestLevel = value;
                }
            }
        }
        /// <summary>
        /// Count request over a date range: it adds startDate and endDate to the type, id list and
        /// level carried by the "Now" count requests.
        /// </summary>
        [Serializable]
        public class reportSublinkCountRequest
        {
            /// <summary>
            /// Dates are held as strings and never parsed here, so any text, including null or an
            /// empty string, is accepted. Their format and order, such as start not later than end,
            /// are up to the caller.
            /// </summary>
            private string requestStartDate;
            private string requestEndDate;
            private string requestType;
            private long[] requestIdList;
            private string requestLevel;
            public string startDate
            {
                get
                {
                    return requestStartDate;
                }
                set
                {
                    requestStartDate = value;
                }
            }
            public string endDate
            {
                get
                {
                    return requestEndDate;
                }
                set
                {
                    requestEndDate = value;
                }
            }
            public string type
            {
                get
                {
                    return requestType;
                }
                set
                {
                    requestType = value;
                }
            }
            public long[] idList
            {
                get
                {
                    return requestIdList;
                }
                set
                {
                    requestIdList = value;
                }
            }

            public string level
            {
                get
                {
                    return requestLevel;
                }
                set
                {
                    requestLevel = value;
                }
            }
        }
        /// <summary>
        /// Paged sublink request and the widest request in this file. It holds everything
        /// reportSublinkCountRequest holds, plus page and a region id list.
        /// </summary>
        [Serializable]
        public class reportSublinkRequest
        {
            private string requestStartDate;
            private string requestEndDate;
            private string requestType;
            private int requestPage;
            private long[] requestIdList;
            /// <summary>
            /// A second, independent long[] beside requestIdList. It too is null unless assigned,
            /// and it stores the caller's array by reference.
            /// </summary>
            private long[] requestRegion;
            private string requestLevel;
            public string startDate
            {
                get
                {
                    return requestStartDate;
                }
                set
                {
                    requestStartDate = value;
                }
            }
            public string endDate
            {
                get
                {
                    return requestEndDate;
                }
                set
                {
                    requestEndDate = value;
                }
            }
            public string type
            {
                get
                {
                    return requestType;
                }
                set
                {
                    requestType = value;
                }
            }
            /// <summary>
            /// Like the other page properties, it stores the value unchanged. For example, setting
            /// page = -1 reads back as -1.
            /// </summary>
            public int page
            {
                get
                {
                    return requestPage;
                }
                set
                {
                    requestPage = value;
                }
            }
            public long[] idList
            {
                get
                {
                    return requestIdList;
                }
                set
                {
                    requestIdList = value;
                }
            }

            public long[] region
            {
                get
                {
                    return requestRegion;
                }
                set
                {
                    requestRegion = value;
                }
            }

            public string level
            {
                get
                {
                    return requestLevel;
                }
                set
                {
                    requestLevel = value;
                }
            }
        }
        /// <summary>
        /// One result row for the date-ranged sublink report, carrying both ids and display names
        /// for campaign and group. It has no [Serializable] attribute, so field-based runtime
        /// serialization of this type, or of a response holding it, fails, while property-based
        /// serializers can still handle its public get/set pairs.
        /// </summary>
        public class reportSublinkInfo
        {
            private long infoCampaignId;
            private string infoCampaignName;
            private long infoGroupId;
            private string infoGroupName;
            private int infoClicks;
            /// <summary>
            /// A real DateTime, unlike the string dates in the requests. If never assigned it stays
            /// DateTime.MinValue rather than null.
            /// </summary>
            private DateTime infoDate;
            private long infoSublinkId;
            /// <summary>
            /// Stored as a binary double, so adding many costs can produce small rounding
            /// differences. For example, 0.1 + 0.2 gives 0.30000000000000004.
            /// </summary>
            private double infoTotalCost;
            private int infoViews;
            /// <summary>
            /// All id properties are long and default to 0 when unset, so a row built without ids
            /// shows 0, not an absence marker.
            /// </summary>
            public long campaignId
            {
                get
                {
                    return infoCampaignId;
                }
                set
                {
                    infoCampaignId = value;
                }
            }
            public string campaignName
            {
                get
                {
                    return infoCampaignName;
                }
                set
                {
                    infoCampaignName = value;
                }
            }
            public long groupId
            {
                get
                {
                    return infoGroupId;
                }
                set
                {
                    infoGroupId = value;
                }
            }
            public string groupName
            {
                get
                {
                    return infoGroupName;
                }
                set
                {
                    infoGroupName = value;
                }
            }
            /// <summary>
            /// clicks and views are int, so each row holds at most 2,147,483,647. Summing many rows
            /// into an int can overflow.
            /// </summary>
            public int clicks
            {
                get
                {
                    return infoClicks;
                }
                set
                {
                    infoClicks = value;
                }
            }
            public DateTime date
            {
                get
                {
                    return infoDate;
                }
                set
                {
                    infoDate = value;
                }
            }
            public long sublinkId
            {
                get
                {
                    return infoSublinkId;
                }
                set
                {
                    infoSublinkId = value;
                }
            }
            public double totalCost
            {
                get
                {
                    return infoTotalCost;
                }
                set
                {
                    infoTotalCost = value;
                }
            }
            public int views
            {
                get
                {
                    return infoViews;
                }
                set
                {
                    infoViews = value;
                }
            }
        }
        /// <summary>
        /// Wrapper for the sublink report's rows. Nothing creates the list, so sublinkList is null
        /// until assigned, and code that loops over it must check for null first.
        /// </summary>
        public class reportSublinkResponse
        {
            private List<reportSublinkInfo> responseSublinkList;
            public List<reportSublinkInfo> sublinkList
            {
                get
                {
                    return responseSublinkList;
                }
                set
                {
                    responseSublinkList = value;
                }
            }
        }
        /// <summary>
        /// Same shape as reportCreativeNowCountRequest but a separate type, so neither can be
        /// passed where the other is expected.
        /// </summary>
        [Serializable]
        public class reportSublinkNowCountRequest
        {
            private string requestType;
            private long[] requestIdList;
            private string requestLevel;
            public string type
            {
                get
                {
                    return requestType;
                }
                set
                {
                    requestType = value;
                }
            }

            public long[] idList
            {
                get
                {
                    return requestIdList;
                }
                set
                {
                    requestIdList = value;
                }
            }

            public string level
            {
                get
                {
                    return requestLevel;
                }
                set
                {
                    requestLevel = value;
                }
            }
        }
        /// <summary>
        /// Paged form of reportSublinkNowCountRequest, adding page. Like the other "Now" requests,
        /// it has no date range.
        /// </summary>
        [Serializable]
        public class reportSublinkNowRequest
        {
            private string requestType;
            private int requestPage;
            private long[] requestIdList;
            private string requestLevel;
            public string type
            {
                get
                {
                    return requestType;
                }
                set
                {
                    requestType = value;
                }
            }
            public int page
            {
                get
                {
                    return requestPage;
                }
                set
                {
                    requestPage = value;
                }
            }
            public long[] idList
            {
                get
                {
                    return requestIdList;
                }
                set
                {
                    requestIdList = value;
                }
            }

            public string level
            {
                get
                {
                    return requestLevel;
                }
                set
                {
                    requestLevel = value;
                }
            }
        }
        /// <summary>
        /// Row for the "Now" sublink report. Compared with reportSublinkInfo, it adds a type string
        /// and drops the campaign and group names, so a reader needing names must look them up by
        /// campaignId and groupId.
        /// </summary>
        public class reportSublinkNowInfo
        {
            private DateTime infoDate;
            /// <summary>
            /// Free-form string that is not checked against any set of values.
            /// </summary>
            private string infoType;
            private long infoCampaignId;
            private long infoGroupId;
            private long infoSublinkId;
            private int infoClicks;
            private double infoTotalCost;
            private int infoViews;
            /// <summary>
            /// Stays DateTime.MinValue if never assigned. Because DateTime can never be null, that
            /// value is the only sign that no date was set.
            /// </summary>
            public DateTime date
            {
                get
                {
                    return infoDate;
                }
                set
                {
                    infoDate = value;
                }
            }
            public string type
            {
                get
                {
                    return infoType;
                }
                set
                {
                    infoType = value;
                }
            }
            public long campaignId
            {
                get
                {
                    return infoCampaignId;
                }
                set
                {
                    infoCampaignId = value;
                }
            }
            public long groupId
            {
                get
                {
                    return infoGroupId;
                }
                set
                {
                    infoGroupId = value;
                }
            }
            public long sublinkId
            {
                get
                {
                    return infoSublinkId;
                }
                set
                {
                    infoSublinkId = value;
                }
            }
            public int clicks
            {
                get
                {
                    return infoClicks;
                }
                set
                {
                    infoClicks = value;
                }
            }
            public double totalCost
            {
                get
                {
                    return infoTotalCost;
                }
                set
                {
                    infoTotalCost = value;
                }
            }
            public int views
            {
                get
                {
                    return infoViews;
                }
                set
                {
                    infoViews = value;
                }
            }
        }
        /// <summary>
        /// Holds the "Now" rows in its own list type, so reportSublinkInfo and reportSublinkNowInfo
        /// rows cannot be mixed in one response. The list is null until assigned.
        /// </summary>
        public class reportSublinkNowResponse
        {
            private List<reportSublinkNowInfo> responseSublinkNowList;
            public List<reportSublinkNowInfo> sublinkNowList
            {
                get
                {
                    return responseSublinkNowList;
                }
                set
                {
                    responseSublinkNowList = value;
                }
            }
        }
        [Serializable]
        public partial class reportRegionCountRequest
        {
            /// <summary>
            /// The two date strings follow the same requestStartDate/requestEndDate pattern as the
            /// sublink requests, while the id list, level and region use *Value names.
            /// </summary>
            private string requestStartDate;
            private string requestEndDate;
            private string requestType;
            private long[] idListValue;
            private string levelValue;
            private long[] regionValue;
            /// <summary>
            /// Stores and returns the string unchanged, with no date parsing or range check,
            /// exactly as in reportSublinkCountRequest and reportSublinkRequest.
            /// </summary>
            public string startDate
            {
                get
                {
                    return requestStartDate;
                }
                set
                {
                    requestStartDate = value;
                }
            }
            public string endDate
            {
                get
                {
                    return requestEndDate;
                }
                set
                {
                    requestEndDate = value;
                }
            }
        }
    }
}
