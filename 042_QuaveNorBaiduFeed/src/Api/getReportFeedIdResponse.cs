/*
 * Holds the reportId string that the state and file-path requests take.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    [Serializable]
    public class getReportFeedIdResponse
    {
        public string reportId { get; set; }
    }
}
