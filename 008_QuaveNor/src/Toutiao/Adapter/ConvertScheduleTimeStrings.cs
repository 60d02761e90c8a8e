/*
 * Converts a weekly schedule between `PlanTtSchedule` arrays and one flat string, with 48 hour
 * slots per schedule.
 */
using System.Collections.Generic;
using Prilarix.Common;
using QuaveNor.Model;

namespace QuaveNor.Toutiao.Adapter
{
    public class ConvertScheduleTimeStrings
    {
        /// <summary>
        /// A null input returns null and an empty array returns an empty string; `Week` is not
        /// written, so order alone carries the day.
        /// </summary>
        public static string ToScheduleTimeString(PlanTtSchedule[] _schedules)
        {
            if (_schedules == null)
            {
                return null;
            }

            string strs = string.Empty;
            foreach (var item in _schedules)
            {
                for (int i = 0; i < 48; i++)
                {
                    // Each `Hour` array needs at least 48 entries; two schedules give 96 appended
                    // values.
                    strs += item.Hour[i].ToString();
                }
            }
            return strs;
        }

        /// <summary>
        /// A null input returns null and an empty string returns an empty array.
        /// </summary>
        public static PlanTtSchedule[] ConvertScheduleTime(string schedule_time)
        {
            if (schedule_time == null)
            {
                return null;
            }
            int index = 0;
            int week = 1;
            List<PlanTtSchedule> scheduleList = new List<PlanTtSchedule>();
            PlanTtSchedule schedule = new PlanTtSchedule() { Week = week };
            foreach (var x in schedule_time)
            {
                schedule.Hour[index] = MyConvert.ToInt(x, 0);
                index++;
                // Every 48 characters closes a schedule and numbers the next one 1, 2, 3 and so
                // on. A final group shorter than 48 is never added: 100 characters give weeks 1
                // and 2, and the last 4 are dropped.
                if (index == 48)
                {
                    scheduleList.Add(schedule);
                    schedule = new PlanTtSchedule();
                    index = 0;
                    week++;
                    schedule.Week = week;
                }
            }
            return scheduleList.ToArray();
        }

    }
}
