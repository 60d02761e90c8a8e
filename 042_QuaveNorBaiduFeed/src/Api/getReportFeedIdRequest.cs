/*
 * Wraps one ReportFeedDataType as the body of a report id request.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    [Serializable]
    public class getReportFeedIdRequest
    {
        public ReportFeedDataType reportRequestType { get; set; }
    }
}
