/*
 * Holds the options of a report request, wrapped by getReportFeedIdRequest; unlike
 * RealTimeFeedDataType, several of its options are not nullable.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    [Serializable]
    public class ReportFeedDataType
    {
        public string[] performanceData { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        /// <summary>
        /// idOnly, levelOfDetails, reportType, statRange and unitOfTime always carry a value: left
        /// unset they are false or 0, never null.
        /// </summary>
        public bool idOnly { get; set; }
        public int levelOfDetails { get; set; }
        public int? format { get; set; }
        public int reportType { get; set; }
        public int[] statIds { get; set; }
        public int statRange { get; set; }
        public int unitOfTime { get; set; }
        public int? subject { get; set; }
        public int? materialStyle { get; set; }
        public int? producttype { get; set; }
        public string[] bidType { get; set; }
        public string[] payMode { get; set; }
        public int? bstype { get; set; }
    }
}
