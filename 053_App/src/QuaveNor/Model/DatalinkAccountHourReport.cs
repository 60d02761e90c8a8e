/*
 * Hourly report row that adds an account ID, so each row carries Hour from DatalinkHourReport plus
 * AccountId.
 */
using System;

namespace QuaveNor.Model
{
    /// <summary>
    /// 投放系统报表每小时统计数据(按账户ID分层)
    /// </summary>
    public class DatalinkAccountHourReport : DatalinkHourReport
    {
        /// <summary>
        /// 账户ID
        /// </summary>
        public Int64 AccountId { get; set; }

        public DatalinkAccountHourReport()
        {
            
        }
    }
}
