/*
 * Static date helpers: fixed far-past and far-future bounds, today's date at midnight, whole-unit
 * differences between two times, and a conversion from a long array to strings.
 */
using System;

namespace Prilarix.HuiChuan.Common
{
    public class MyTools
    {
        #region 获取一段时间的差异
        public static DateTime StartDateTime
        {
            get { return new DateTime(1800, 1, 1); }
        }
        public static DateTime EndDateTime
        {
            get { return new DateTime(3000, 1, 1); }
        }
        public static DateTime FormatNow
        {
            get { return new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day); }
        }

        /// <summary>
        /// 获取二个时间的差异-天
        /// </summary>
        public static int GetDateTimeDaysDiff(DateTime dt1, DateTime dt2)
        {
            // The cast truncates toward zero, so a gap of 1 day 23 hours gives 1 and a gap of
            // minus 1.5 days gives -1; the result is negative when dt1 is the earlier time.
            return (int)(dt1 - dt2).TotalDays;
        }

        /// <summary>
        /// 获取二个时间的差异-小时
        /// </summary>
        public static int GetDateTimeHoursDiff(DateTime dt1, DateTime dt2)
        {
            return (int)(dt1 - dt2).TotalHours;
        }
        /// <summary>
        /// 获取二个时间的差异-分
        /// </summary>
        public static int GetDateTimeMinutesDiff(DateTime dt1, DateTime dt2)
        {
            return (int)(dt1 - dt2).TotalMinutes;
        }

        /// <summary>
        /// 获取二个时间的差异-秒
        /// </summary>
        public static int GetDateTimeSecondsDiff(DateTime dt1, DateTime dt2)
        {
            // Gaps longer than about 68 years exceed the int range, for example StartDateTime to
            // EndDateTime, so the cast gives no meaningful count.
            return (int)(dt1 - dt2).TotalSeconds;
        }
        #endregion

        /// <summary>
        /// 将Long数据转为对应的字符串数组
        /// </summary>
        public static string[] longToString(long[] array)
        {
            // Null and empty input both give an empty array, never null; otherwise {5, -3} becomes
            // {"5", "-3"}.
            if (array == null || array.Length == 0)
            {
                return new string[] { };
            }
            string[] xStr = new string[array.Length];
            for (int i = 0; i < xStr.Length; i++)
            {
                xStr[i] = array[i].ToString();
            }
            return xStr;
        }
    }
}
