namespace QuaveNor.Model
{
    public class PlanTtReportIndex : ReportTtBaseIndex
    {
        internal volatile int day51 = -1;
        internal volatile int ad_id51 = -1;
        internal volatile int adgroup_status51 = -1;
        internal volatile int total_play51 = -1;
        internal volatile int five_seconds_play51 = -1;
    }
}
