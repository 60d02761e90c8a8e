/*
 * Returns the Gregorian week number, with weeks starting on Monday and week 1 being the week that
 * holds January 1, so if that day is a Sunday, the next day falls in week 2.
 */
using System;
using System.Globalization;

namespace Prilarix.Common.Extensions
{
    public static class DateTimeExtensions
    {
        public static int GetWeekOfYear(this DateTime data)
        {
            var gc = new GregorianCalendar();
            return gc.GetWeekOfYear(data, CalendarWeekRule.FirstDay, DayOfWeek.Monday);
        }
    }
}
