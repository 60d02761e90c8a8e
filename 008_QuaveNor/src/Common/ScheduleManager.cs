/*
 * Turns plan schedules into readable Chinese text. ToScheduleText joins one fragment per schedule.
 * formatSchedule builds each fragment from a weekday prefix and the runs of enabled hours in the
 * schedule's hour flags, ending every range with a full-width semicolon.
 */
using System;
using System.Collections.Generic;

namespace QuaveNor.Common
{
    public class ScheduleManager
    {

        /// <summary>
        /// 将分时告诉描述转换为可读
        /// </summary>
        /// <param name="schedules">分时告诉描述</param>
        /// <returns></returns>
        public static string ToScheduleText(List<QuaveNor.Model.PlanSchedule> schedules)
        {
            string str = "";
            // A null list means no time restriction, so the whole week and all hours are reported.
            // An empty list instead gives an empty string.
            if (schedules == null)
            {
                str = "周一至周日-全时段";
            }
            else
            {
                foreach (QuaveNor.Model.PlanSchedule schedule in schedules)
                {
                    str += formatSchedule(schedule);
                }
            }
            return str;
        }
        /// <summary>
        /// 格式化分时告诉
        /// </summary>
        /// <param name="schedule">分时告诉</param>
        /// <returns></returns>
        protected static string formatSchedule(QuaveNor.Model.PlanSchedule schedule)
        {
            try
            {
                string str = "";
                // Week values 1 to 7 map to Monday through Sunday. Any other value leaves the
                // prefix empty, but the hours are still formatted.
                switch (schedule.Week)
                {
                    case 1:
                        str = "周一-";
                        break;

                    case 2:
                        str = "周二-";
                        break;

                    case 3:
                        str = "周三-";
                        break;

                    case 4:
                        str = "周四-";
                        break;

                    case 5:
                        str = "周五-";
                        break;

                    case 6:
                        str = "周六-";
                        break;

                    case 7:
                        str = "周日-";
                        break;
                }

                string temp = "";
                // Each hour value is appended as text, so the scan below works only if every entry
                // is a single 0 or 1 flag, with the entry's position as its hour.
                foreach (int h in schedule.Hour)
                {
                    temp += h.ToString();
                }

                string str2 = "";
                int index = -1;
                int num2 = 0;
                // With no 0 present, every listed hour is enabled, so the day is reported as all
                // hours. An empty Hour list also lands in this branch.
                if (temp.Contains("0"))
                {
                    // Each pass finds the next enabled hour and the disabled hour after it, which
                    // gives a half-open range. For example, zeros at hours 0–7, ones at 8–17 and
                    // zeros after, with Week 1, give 周一-8:00至18:00；. A run that reaches the end of
                    // the string uses the string length as its end. The loop stops when no 1
                    // remains or the scan reaches 24.
                    while (num2 < 24)
                    {
                        index = temp.IndexOf("1", num2);
                        if (index > -1)
                        {
                            num2 = temp.IndexOf("0", index);
                            if (num2 == -1)
                            {
                                num2 = temp.Length;
                            }
                            if (num2 > -1)
                            {
                                str2 = str2 + str + index.ToString() + ":00至" + num2.ToString() + ":00；";
                            }
                            else
                            {
                                num2 = 0x18;
                            }
                        }
                        else
                        {
                            num2 = 0x18;
                        }
                    }
                }
                else
                {
                    str2 = str + "全时段；";
                }

                return str2;
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                return "";
            }
        }
    }
}
