/*
 * Holds the options of a real-time feed data query, carried by getRealTimeFeedDataRequest; every
 * scalar option is nullable, so a caller can leave any of them unset (null) instead of sending a
 * default.
 */
using System;

namespace QuaveNor.Baidu.Feed.Api
{
    [Serializable]
    public class RealTimeFeedDataType
    {
        public string[] performanceData { get; set; }
        public bool? order { get; set; }
        /// <summary>
        /// Dates are plain strings, so no date format is checked here.
        /// </summary>
        public string startDate { get; set; }
        public string endDate { get; set; }
        public int? unitOfTime { get; set; }
        public int? levelOfDetails { get; set; }
        public int? reportType { get; set; }
        public int[] statIds { get; set; }
        public int? statRange { get; set; }
        public long? number { get; set; }
        public int? producttype { get; set; }
        public int? subject { get; set; }
        public string[] bidType { get; set; }
        public string[] payMode { get; set; }
        public int? materialStyle { get; set; }
        public int? pageIndex { get; set; }
        public int? bstype { get; set; }
    }
}
