/*
 * Holds a delivery start date, end date and an array of time slots, and builds a copy in which
 * each slot is replaced by the result of its own Copy call.
 */
using QuaveNor.Model;
using System;
using System.Linq;

namespace QuaveNor.Feed.Lanmenia.Model
{
    public class ScheduleType
    {
        /// <summary>
        /// 投放开始日期  #startDate#
        /// </summary>
        public DateTime? StartDate { get; set; }
        /// <summary>
        /// 投放结束日期 #endDate#
        /// </summary>
        public DateTime? EndDate { get; set; }
        /// <summary>
        /// 投放时段
        /// </summary>
        public PlanSchedule[] Schedule { get; set; }

        public ScheduleType Copy()
        {
            // A null Schedule stays null in the copy rather than becoming an empty array; the
            // nullable dates are value types, so the copy gets their values.
            return new ScheduleType
            {
                StartDate = StartDate,
                EndDate = EndDate,
                Schedule = Schedule == null ? null : Schedule.Select(i => i.Copy()).ToArray()
            };
        }
    }
}
