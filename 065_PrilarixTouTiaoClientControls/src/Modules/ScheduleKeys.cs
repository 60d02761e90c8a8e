using System.Linq;
using Prilarix.Common;
using PlanSchedule = global::QuaveNor.Model.PlanTtSchedule;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// The two choices of ModuleScheduleSelect's JwGroupBox_ScheduleType: key 0 needs no schedule
    /// (every half hour delivered), key 1 opens the schedule editor.
    /// </summary>
    public enum ScheduleType
    {
        不投放 = 0,
        测试投放 = 1
    }

    /// <summary>
    /// The group-box keys ModuleScheduleSelect selects and looks for: a choice's number as text.
    /// </summary>
    public static class Hs
    {
        public static string GetKey(int value)
        {
            return value.ToString();
        }
    }

    internal static class Consts
    {
        // A choice: the JSON of the all-on week (seven days of 48 half hours), the schedule a fresh grid gives.
        internal static readonly string DEFAULT_PLAN = MyJson.SerializeObject(Enumerable.Range(1, 7)
            .Select(week => new PlanSchedule { Week = week, Hour = Enumerable.Repeat(1, 48).ToArray() }).ToList(), "");
    }
}
