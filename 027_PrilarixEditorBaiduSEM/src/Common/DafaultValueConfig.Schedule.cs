namespace Prilarix.Editor.BaiduSEM.Common
{
    /// <summary>
    /// The plan schedules PlanAdd names its schedule button by (028 Controls/Add/PlanAdd), which no
    /// file gives values.
    /// </summary>
    public static partial class DafaultValueConfig
    {
        // The whole week at every hour as the schedule dialog saves it: no schedule entry, which the
        // platform reads as running at all times (a choice).
        public const string ScheduleAll = "[]";

        // The stored hash codes of the whole week, the work days and the weekend schedules: none is
        // shown, so 0, which no saved schedule's text hashes to in practice (a choice).
        public const int ScheduleAllHashCode = 0;
        public const int ScheduleWorkDayHashCode = 0;
        public const int ScheduleWeekendHashCode = 0;
    }
}
