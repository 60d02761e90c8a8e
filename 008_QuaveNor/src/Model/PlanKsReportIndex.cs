/*
 * Extends BaseKsReportIndex with three volatile int fields for play and conversion metrics, each
 * -1 until set.
 */
namespace QuaveNor.Model
{
    public class PlanKsReportIndex : BaseKsReportIndex
    {
        internal volatile int fivesec_play_owner_num51 = -1;
        internal volatile int fivesec_play_rate51 = -1;
        internal volatile int conversions_rate51 = -1;
    }
}
