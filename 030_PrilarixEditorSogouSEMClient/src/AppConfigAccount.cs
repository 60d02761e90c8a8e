// The week/hour cell of the Sogou schedule grid (ScheduleSelector), which ModulePlanSchedule reads as
// AppConfigAccount.WeekDataItem[7, 24]; no file of this part held it: written from that caller.
namespace Prilarix.Editor.SogouSEM.Client
{
    public static class AppConfigAccount
    {
        /// <summary>
        /// One hour of one day: Week is the day (1 Monday ... 7 Sunday), Value whether the hour is chosen.
        /// </summary>
        public class WeekDataItem
        {
            public int Week { get; set; }
            public int Hour { get; set; }
            public bool? Value { get; set; }
        }
    }
}
