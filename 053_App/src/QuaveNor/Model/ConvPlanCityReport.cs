/*
 * Extends the inherited plan-city report fields with one conversation-total count.
 */
namespace QuaveNor.Model
{
    /// <summary>
    /// Conv is an int, unlike the long session totals in ConvCustomPlanHourReport.
    /// </summary>
    public class ConvPlanCityReport : DatalinkPlanCityBaseReport
    {
        /// <summary>
        /// 会话总数
        /// </summary>
        public int Conv { get; set; }
    }
}
