using System;
using QuaveNor.Model;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 投放时间: what the schedule editors (ModuleSchedule, ModuleScheduleNew) hand back and take in:
    /// the run's start and end (an end at or past the editors' open-ended date means no end) and the
    /// week-hour schedule.
    /// </summary>
    public class ModuleScheduleValue
    {
        public DateTime? BeginDate { get; set; }

        public DateTime? EndDate { get; set; }

        public PlanSchedule[] Schedules { get; set; }
    }
}
