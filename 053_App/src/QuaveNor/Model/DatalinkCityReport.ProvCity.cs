using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 广告商(DSP)每分钟统计数据(按省市分组)
    /// </summary>
    public class DatalinkCityReport : DatalinkOtherReportBase
    {
        /// <summary>
        /// 省ID
        /// </summary>
        public Int32 Prov { get; set; }

        /// <summary>
        /// 市ID
        /// </summary>
        public Int32 City { get; set; }

        /// <summary>
        /// Prov and City default to zero until set; rows are grouped by the pair, so both must be
        /// filled before grouping.
        /// </summary>
        public DatalinkCityReport()
        {
            
        }
    }
}
