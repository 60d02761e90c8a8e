/*
 * Schedule mode labels: all periods, specified periods, and a third period option.
 */
namespace Prilarix.Baidu.Feed.Client
{
    public class ConstSchedule
    {
        public const string Allperiods = "全部时段";
        public const string SpecifytimePeriod = "指定时段";
        public const string Emptyperiod = "拉空时段";
    }
}
