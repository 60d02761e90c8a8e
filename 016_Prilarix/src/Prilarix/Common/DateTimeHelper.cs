/*
 * Converts between DateTime values and day, week, month or year indexes counted from a fixed base
 * date, and between DateTime values and Unix-style timestamps. GetMonth builds on GetYear and
 * GetWeek on GetDay, so all indexes share BaseDateTime as origin. GetGTM8TimeUnix and GetUtcNow
 * count from midnight of 1970-01-01, while the four timestamp conversions use 08:00 of that day as
 * epoch, so a value from the first group decoded by the second reads as UTC plus eight hours.
 */
using System;
using System.Runtime.CompilerServices;

namespace Prilarix.Common
{
    /// <summary>
    /// Static (nothing makes an instance), so that GetDay also serves as the extension
    /// date.GetDay() that the data and report code call.
    /// </summary>
    public static class DateTimeHelper
    {
        /// <summary>
        /// Origin of every index here: GetDay returns 1 for this date and GetYear returns 0 for its
        /// year.
        /// </summary>
        private static readonly DateTime BaseDateTime = new DateTime(2020, 01, 01);
        private static readonly DateTime _utcTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public static long GetGTM8TimeUnix()
        {
            return Convert.ToInt64((DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0)).TotalSeconds);
        }

        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetYear(DateTime date)
        {
            // Dates before 2020 give negative years, for example 2018 gives -2.
            return date.Year - BaseDateTime.Year;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetMonth(DateTime date)
        {
            int nMonths = GetYear(date);
            // January 2020 is month 1: March 2021 gives 12 * 1 + 3 = 15, and
            // GetDateTimeByMonth(15) adds 14 months back to March 2021.
            return (12 * nMonths) + date.Month;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetWeek(DateTime date)
        {
            int nDays = GetDay(date);
            // Day 1 gives (1 + 1) / 7 + 1 = 1, day 5 still gives 1, but day 6 gives 7 / 7 + 1 = 2,
            // so the first week has only five days.
            return (nDays + 1) / 7 + 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetDay(this DateTime date)
        {
            TimeSpan ts = date - BaseDateTime;
            // The cast truncates toward zero, so the time of day is dropped and 2019-12-31 12:00
            // (-0.5 days) also yields day 1, the same as the base date.
            return (int)ts.TotalDays + 1;
        }

        public static DateTime GetDateTimeByDay(this int day)
        {
            // Inverse of GetDay for midnight dates: day 1 returns BaseDateTime itself.
            return BaseDateTime.AddDays(day - 1);
        }

        public static DateTime GetDateTimeByMonth(int aMonth)
        {
            return BaseDateTime.AddMonths(aMonth - 1);
        }

        public static DateTime GetDateTimeByYear(int aYear)
        {
            // No minus one here, unlike the month and day versions, so year 3 returns 2023-01-01,
            // matching GetYear.
            return BaseDateTime.AddYears(aYear);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetDateTimeTicks(DateTime dt1, DateTime dt2)
        {
            // 10000 ticks make one millisecond; Math.Abs makes the result independent of argument
            // order.
            return Math.Abs((dt2 - dt1).Ticks / 10000);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetDateTimeTicks(DateTime OrgTime)
        {
            return Math.Abs((DateTime.Now - OrgTime).Ticks / 10000);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetDateTimeDaysDiff(DateTime dt1, DateTime dt2)
        {
            // These diff helpers return dt1 minus dt2, truncated toward zero, so the result is
            // negative when dt1 is earlier.
            return (int)(dt1 - dt2).TotalDays;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetDateTimeHoursDiff(DateTime dt1, DateTime dt2)
        {
            return (int)(dt1 - dt2).TotalHours;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetDateTimeMinutesDiff(DateTime dt1, DateTime dt2)
        {
            return (int)(dt1 - dt2).TotalMinutes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetDateTimeSecondsDiff(DateTime dt1, DateTime dt2)
        {
            return (int)(dt1 - dt2).TotalSeconds;
        }

        /// <summary>
        /// 根据时间戳转换为日期，精度为毫秒
        /// </summary>
        /// <param name="timestamp">参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime GetDateTimeByTimestamp(Int64 timestamp)
        {
            DateTime dtStart = new DateTime(1970, 1, 1, 8, 0, 0);
            // The timestamp is in milliseconds; 10000 ticks per millisecond.
            TimeSpan toNow = new TimeSpan(timestamp * 10000);
            dtStart = dtStart.Add(toNow);
            return dtStart;
        }

        /// <summary>
        /// 根据时间戳转换为日期
        /// </summary>
        /// <param name="timestamp">参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DateTime GetDateTimeByTimestampSecond(Int64 timestamp)
        {
            DateTime dtStart = new DateTime(1970, 1, 1, 8, 0, 0);
            // The timestamp is in seconds; 10,000,000 ticks per second.
            TimeSpan toNow = new TimeSpan(timestamp * 10000000);
            dtStart = dtStart.Add(toNow);
            return dtStart;
        }

        /// <summary>
        /// 将日期格式化成时间戳。精度为毫秒
        /// </summary>
        /// <param name="defValue">参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetTimestampMilliseconds(DateTime defValue)
        {
            // Inverse of GetDateTimeByTimestamp; the long cast drops any sub-millisecond part.
            TimeSpan ts = new TimeSpan(defValue.Ticks - new DateTime(1970, 1, 1, 8, 0, 0).Ticks);
            return (long)ts.TotalMilliseconds;
        }

        /// <summary>
        /// 将日期格式化成时间戳
        /// </summary>
        /// <param name="defValue">参数</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetTimestampSecond(DateTime defValue)
        {
            TimeSpan ts = new TimeSpan(defValue.Ticks - new DateTime(1970, 1, 1, 8, 0, 0).Ticks);

            return (long)ts.TotalSeconds;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static uint GetUtcNow()
        {
            // Seconds since the UTC epoch, with the fraction truncated by the cast to uint.
            return   (uint)((DateTime.UtcNow - _utcTime).TotalSeconds);
        }
    }
}
