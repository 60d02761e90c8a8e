/*
 * Two city report types that extend DatalinkCityReport, each adding a single long id: an account
 * id or a plan id.
 */
namespace QuaveNor.Model
{
    public class DatalinkAccountCityReport : DatalinkCityReport
    {
        /// <summary>
        /// 小程序码Id
        /// </summary>
        public long AccountId { get; set; }
    }

    public class DatalinkPlanCityReport : DatalinkCityReport
    {
        /// <summary>
        /// 计划Id
        /// </summary>
        public long PlanId { get; set; }
    }
}
