/*
 * Adds one integer count, Conv, to the inherited hourly per-plan report fields.
 */
namespace QuaveNor.Model
{
    public class ConvPlanHourReport : DatalinkPlanHourBaseReport
    {
        /// <summary>
        /// 浏览次数
        /// </summary>
        public int Conv { get; set; }
    }
}
