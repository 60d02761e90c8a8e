/*
 * Adds two volatile int fields, each -1 until set, to those inherited from BaseBfReportIndex.
 */
namespace QuaveNor.Model
{
    public partial class PlanBfReportIndex : BaseBfReportIndex
    {
        internal volatile int residence_time51 = -1;
        internal volatile int valid_data51 = -1;
    }
}
