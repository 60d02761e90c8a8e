/*
 * Extends BaseHcReportIndex with six volatile int fields, each -1 until assigned, for day, ad,
 * status and valid-play metrics.
 */
namespace QuaveNor.Model
{
    public class PlanHcReportIndex : BaseHcReportIndex
    {
        internal volatile int day51 = -1;
        internal volatile int ad_id51 = -1;
        internal volatile int adgroup_status51 = -1;
        internal volatile int valid_play51 = -1;
        internal volatile int valid_play_cost51 = -1;
        internal volatile int valid_play_rate51 = -1;
    }
}
