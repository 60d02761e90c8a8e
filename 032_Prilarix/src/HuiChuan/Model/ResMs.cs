namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// Texts of the schedule range summary (MScheduleRange): the day names it joins with "、".
    /// </summary>
    public static class ResMs
    {
        public const string Feed_Edit_ScheduleRange_Monday = "周一";
        public const string Feed_Edit_ScheduleRange_Tuesday = "周二";
        public const string Feed_Edit_ScheduleRange_Wednesday = "周三";
        public const string Feed_Edit_ScheduleRange_Thursday = "周四";
        public const string Feed_Edit_ScheduleRange_Friday = "周五";
        public const string Feed_Edit_ScheduleRange_Saturday = "周六";
        public const string Feed_Edit_ScheduleRange_Sunday = "周日";
    }
}
