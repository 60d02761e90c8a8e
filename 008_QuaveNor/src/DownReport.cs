using System;
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor
{
    /// <summary>
    /// 下载报表的设置
    /// </summary>
    public class DownReport
    {
        DateTime _StartDate;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartDate
        {
            get { return _StartDate; }
            // Only the calendar date is stored, so a time-of-day part never reaches the key text
            // built in GetKey or any date comparison.
            set { _StartDate = value.Date; }
        }
        DateTime _EndDate;
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value.Date; }
        }
        int _Device;
        /// <summary>
        /// 设备类型
        /// </summary>
        public int Device
        {
            get { return _Device; }
            set { _Device = value; }
        }
        /// <summary>
        /// 报表类型集合
        /// </summary>
        public List<EReportType> RTypes { get; set; } = null;
        /// <summary>
        /// 是否计算
        /// </summary>
        internal bool IsCalc { get; set; } = true;
        /// <summary>The first and last day as 008 Toutiao Download sends them (yyyy-MM-dd).</summary>
        public string StartDay => StartDate.ToString("yyyy-MM-dd");
        public string EndDay => EndDate.ToString("yyyy-MM-dd");

        /// <summary>The report fields asked for (none: the platform's own).</summary>
        public string[] Fields { get; set; }

        /// <summary>The number of days from the first to the last.</summary>
        public int DayInterval => (EndDate - StartDate).Days + 1;

        /// <summary>
        /// 天数: each day of the range with the range it is asked in (the days are asked in ranges of
        /// up to 30 days from the first, as 008 Toutiao Download reads them); as a number, the days
        /// from StartDate to EndDate, both counted (the QH360 download's progress range).
        /// </summary>
        public DayList Days
        {
            get
            {
                var days = new DayList();
                for (var d = StartDate; d <= EndDate; d = d.AddDays(1))
                {
                    var start = StartDate.AddDays((d - StartDate).Days / 30 * 30);
                    var end = start.AddDays(29) < EndDate ? start.AddDays(29) : EndDate;
                    days.Add(new Day { Date = d, Start = start, End = end });
                }
                return days;
            }
        }

        public class DayList : List<Day>
        {
            public static implicit operator int(DayList days) => days.Count;
        }

        public class Day
        {
            public DateTime Date { get; set; }
            public DateTime Start { get; set; }
            public DateTime End { get; set; }
        }

        /// <summary>
        /// The objects picked for the report (008 Baidu Download's Bribevik and OCPC reports), each with its days.
        /// </summary>
        public List<DownReportDetail> Details { get; set; } = new List<DownReportDetail>();
        /// <summary>
        /// Download again the (object, day) pairs already stored locally.
        /// </summary>
        public bool NoCache { get; set; }
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public DownReport Copy()
        {
            DownReport obj = new DownReport();
            obj.StartDate = StartDate;
            obj.EndDate = EndDate;
            obj.Device = Device;
            // The list itself is shared, not copied, so editing RTypes on the copy also changes
            // the original. IsCalc is not carried over, so the copy starts at true.
            obj.RTypes = RTypes;
            return obj;
        }
        public long GetKey()
        {
            // The key covers dates and device only, so two settings that differ just in RTypes get
            // the same key.
            return Prilarix.Common.MyMD5.GetRepeatTag(new string[] { StartDate.ToString("yyyy-MM-dd") + "_" + EndDate.ToString("yyyy-MM-dd") + "_" + Device.ToString() });
        }
        /// <summary>
        /// 判断是否在范围内
        /// </summary>
        internal bool Compare(EReportType a)
        {
            // A null or empty RTypes means every report type is included.
            return RTypes == null || RTypes.Count == 0 || RTypes.Contains(a);
        }
    }

    /// <summary>An object picked for a report download, with the days it is picked on.</summary>
    public class DownReportDetail
    {
        public string Id { get; set; }
        public bool Checked { get; set; }
        public List<DownReportDay> DetailsDay { get; set; } = new List<DownReportDay>();
    }

    /// <summary>A day of a picked object (its date as the text the report requests take).</summary>
    public class DownReportDay
    {
        public string Date { get; set; }
        public bool Checked { get; set; }
    }
}
