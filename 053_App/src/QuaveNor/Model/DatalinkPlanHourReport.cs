/*
 * Hourly report row that adds a plan ID, so each row carries Hour from DatalinkHourReport plus
 * PlanId.
 */
using System;

namespace QuaveNor.Model
{
    public class DatalinkPlanHourReport : DatalinkHourReport
    {
        /// <summary>
        /// 计划ID
        /// </summary>
        public Int64 PlanId { get; set; }

        public DatalinkPlanHourReport()
        {
            
        }
    }
}
