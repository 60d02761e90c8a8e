/*
 * Report row that adds an Hour value, documented as 0-23, to DatalinkOtherReportBase; the setter
 * doesn't check the range.
 */
using System;

namespace QuaveNor.Model
{
    public class DatalinkHourReport : DatalinkOtherReportBase
    {
        /// <summary>
        /// 小时（0-23的整数）
        /// </summary>
        public Int32 Hour { get; set; }

        public DatalinkHourReport()
        {
            
        }
    }
}
