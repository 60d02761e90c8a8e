/*
 * Describes a plan's delivery period with optional start and end dates and optional time slots,
 * and can build a new instance holding the same values.
 */
using System;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia.Model
{
    /// <summary>
    /// 计划投放周期
    /// </summary>
    public class ScheduleType
    {
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        /// 投放时段，全部时段投放则不传
        /// </summary>
        public QuaveNor.Model.PlanSchedule[] Schedule { get; set; }


        /// <summary>
        /// The dates are assigned directly, while Schedule becomes a new array of each element's
        /// Copy() result; a null Schedule stays null, which means delivery in all time slots.
        /// </summary>
        public ScheduleType Copy()
        {
            return new ScheduleType
            {
                StartDate = StartDate,
                EndDate = EndDate,
                Schedule = Schedule == null ? null : Schedule.Select(a => a.Copy()).ToArray()
            };
        }
    }
}
