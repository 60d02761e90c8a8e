/*
 * Gives report state as an int field named isGenerated, not as a bool.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    [Serializable]
    public class getReportFeedStateResponse
    {
        public int isGenerated { get; set; }
    }
}
