/*
 * Converts between DateTime values and Unix epoch counts: local milliseconds, UTC seconds, and
 * milliseconds back to local time.
 */
using System;

namespace Prilarix.Baidu.Feed.Common
{
    public class TimeStrampConverter
    {
        private static readonly long _baseline = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;

        /// <summary>
        /// 相对北京时间13位时间戳
        /// </summary>
        /// <param name="dt">为空时取当前时间</param>
        /// <returns></returns>
        public static long TimeUnixTimestamp(DateTime? dt = null)
        {
            DateTime? now;
            if (!dt.HasValue)
            {
                now = DateTime.Now;
            }
            else
                now = dt;
            DateTime t = new DateTime(1970, 1, 1);
            // The 1970 value has Unspecified kind, so ToLocalTime treats it as UTC and t becomes
            // the epoch on the local clock; a local now one second later gives 1000.
            t = TimeZone.CurrentTimeZone.ToLocalTime(t);//本地时间和GMT时间的转换
            // With or without an argument the result is plain milliseconds.
            long ts = (long)(now.Value - t).TotalMilliseconds;
            return ts;
        }


        //C#转换为Unix时间戳(10位数的秒数) UTC/GMT
        public static long UnixTimeStampUTC(DateTime dateTime)
        {
            DateTime newDateTime = dateTime.ToUniversalTime();
            DateTime dt = new DateTime(1970, 1, 1);
            // The input is converted to UTC and the epoch has Unspecified kind, so the subtraction
            // compares raw ticks; the result is whole seconds with the fraction dropped.
            long timestamp = (int)(newDateTime.Subtract(dt)).TotalSeconds;
            return timestamp;
        }



        //Unix时间戳(13位数的毫秒数)转换为C#时间
        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            System.DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            // Example: 1000 becomes 00:00:01 UTC on the epoch day, then shifted to local time.
            dtDateTime = dtDateTime.AddMilliseconds(unixTimeStamp).ToLocalTime();
            return dtDateTime;
        }

    }
}
