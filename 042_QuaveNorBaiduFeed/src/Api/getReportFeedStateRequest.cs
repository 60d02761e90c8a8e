/*
 * Asks for a report's state by reportId, the string that getReportFeedIdResponse returns.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    [Serializable]
    public class getReportFeedStateRequest
    {
        public string reportId { get; set; }
    }
}
