using System;
using Prilarix.Common;

namespace Prilarix.ExControl
{
    /// <summary>
    /// The date differences that MScheduleRange calls in extension form (a.GetDateTimeDaysDiff(b)),
    /// answered by Prilarix.Common.DateTimeHelper, which holds them as plain static methods.
    /// </summary>
    internal static class DateTimeDiffExtensions
    {
        internal static int GetDateTimeDaysDiff(this DateTime dt1, DateTime dt2)
        {
            return DateTimeHelper.GetDateTimeDaysDiff(dt1, dt2);
        }

        internal static int GetDateTimeHoursDiff(this DateTime dt1, DateTime dt2)
        {
            return DateTimeHelper.GetDateTimeHoursDiff(dt1, dt2);
        }

        internal static int GetDateTimeMinutesDiff(this DateTime dt1, DateTime dt2)
        {
            return DateTimeHelper.GetDateTimeMinutesDiff(dt1, dt2);
        }
    }
}
