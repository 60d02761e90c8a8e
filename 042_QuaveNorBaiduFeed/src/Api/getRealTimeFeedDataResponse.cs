/*
 * One real-time data row: a long id, a date string, and string arrays of names and kpis.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    [Serializable]
    public class getRealTimeFeedDataResponse
    {
        public long id { get; set; }
        public string[] name { get; set; }
        public string date { get; set; }
        public string[] kpis { get; set; }
    }
}
