/*
 * Adds an integer hour to the inherited platform, device, date, plan and account fields.
 */
namespace QuaveNor.Model
{
    public class DatalinkPlanHourBaseReport : DatalinkPlanBaseReport
    {
        /// <summary>
        /// 小时
        /// </summary>
        public int Hour { get; set; }
    }
}
