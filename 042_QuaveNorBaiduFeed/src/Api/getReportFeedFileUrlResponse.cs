/*
 * Returns the report file path as a plain string, with no checks here.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    [Serializable]
    public class getReportFeedFileUrlResponse
    {
        public string reportFilePath { get; set; }
    }
}
