/*
 * Asks for a report file path by reportId, the string that getReportFeedIdResponse returns.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    [Serializable]
    public class getReportFeedFileUrlRequest
    {
        public string reportId { get; set; }
    }
}
