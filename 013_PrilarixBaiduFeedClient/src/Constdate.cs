/*
 * Day and period labels: the seven weekdays first, followed by a set of relative time spans.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class Constdate
    {
        public const string Monday = "星期一";
        public const string Tuesday = "星期二";
        public const string Wednesday = "星期三";
        public const string Thursday = "星期四";
        public const string Friday = "星期五";
        public const string Saturday = "星期六";
        public const string Sunday = "星期日";
        /// <summary>
        /// From here on the labels are spans counted from today, namely the same day, seven days,
        /// one month, three months and six months, rather than weekdays.
        /// </summary>
        public const string Sameday = "当天";
        public const string Sevendays = "七天";
        public const string Onemonth = "一个月";
        public const string Threemonths = "三个月";
        public const string Sixmonths = "六个月";
    }
}
