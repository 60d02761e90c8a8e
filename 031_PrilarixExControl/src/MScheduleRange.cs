/*
 * Holds a weekly schedule as a 7×24 grid of flags, one per weekday and hour, and computes from it
 * the next time a task should run. New ranges start fully selected, and SetscheduleRangeByDef
 * switches to weekdays only or weekends only. GetBeginTime builds a candidate from the current
 * minute plus the interval and checks it against the start and end dates. It then scans forward up
 * to seven days with isMatchScheduleWithDate and checks the result against the dates again.
 * EndDateTime serves as the marker for an open-ended end date. MScheduleValue wraps each cell and
 * raises PropertyChanged when its value is set, so bound views update.
 */
using System;
using Prilarix.Common;
using System.ComponentModel;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 计划时间段
    /// </summary>
    public class MScheduleRange
    {
        /// <summary>
        /// Indexed [day, hour]; isMatchScheduleWithDate maps row 0 to Monday and row 6 to Sunday.
        /// </summary>
        MScheduleValue[,] _scheduleValue;

        public MScheduleRange()
        {

            _scheduleValue = new MScheduleValue[7, 24];
            SetscheduleRangeSelected(true);
        }

        public void SetscheduleRangeSelected(bool value)
        {
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    // New MScheduleValue objects replace the existing cells, so handlers attached
                    // to the old cells are not notified of the change.
                    _scheduleValue[i, j] = new MScheduleValue()
                    {
                        Value = (value ? 1 : 0),
                    };
                }
            }
        }


        public void SetscheduleRangeByDef(bool isWeekend)
        {
            for (int i = 0; i < 7; i++)
            {
                int value = 0; ;
                // With isWeekend set, rows 5 and 6 (Saturday and Sunday) are selected; otherwise
                // rows 0 through 4 (Monday to Friday) are.
                if (isWeekend && i > 4)
                {
                    value = 1;
                }
                else if (!isWeekend && i < 5)
                {
                    value = 1;
                }
                for (int j = 0; j < 24; j++)
                {
                    _scheduleValue[i, j] = new MScheduleValue()
                    {
                        Value = value
                    };
                }
            }
        }

        /// <summary>
        /// 计划表,0:每周，24小时对应，必须为7X24，数值代表打勾与否
        /// </summary>
        public MScheduleValue[,] ScheduleValue
        {
            get { return _scheduleValue; }
            // Every method indexes 7×24 directly, so an array smaller than that makes them throw
            // IndexOutOfRangeException.
            set { _scheduleValue = value; }
        }

        /// <summary>
        /// 是否完全被选择
        /// </summary>
        /// <returns></returns>
        public bool IsSelectedAll()
        {
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    // A cell holding any value other than 0 or 1 makes both IsSelectedAll and
                    // IsUnSelectedAll return false.
                    if (_scheduleValue[i, j].Value != 1)
                    { return false; }
                }
            }
            return true;

        }

        /// <summary>
        /// 是否完全不选择
        /// </summary>
        /// <returns></returns>
        public bool IsUnSelectedAll()
        {
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    if (_scheduleValue[i, j].Value != 0)
                    { return false; }
                }
            }
            return true;
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="intervalue">执行间隔时间(分钟)</param>
        /// <returns></returns>
        public DateTime? GetBeginTime(DateTime StartDate, DateTime EndDate,int intervalue)
        {
            DateTime? datetime = null;
            try
            {
                DateTime now = DateTime.Now; ;
                // Seconds and milliseconds are dropped before the interval is added. Example:
                // 10:17:42.300 with an interval of 5 gives 10:22:00.
                DateTime nowFix = now.AddSeconds(-now.Second).AddMilliseconds(-now.Millisecond);
                nowFix = nowFix.AddMinutes(intervalue);
                // StartDate replaces the candidate only when EndDate is not on the same day as
                // EndDateTime. A zero day difference from that marker is the open-ended case,
                // where StartDate is not applied here.
                if (EndDate.GetDateTimeDaysDiff(MScheduleRange.EndDateTime) != 0 && nowFix.GetDateTimeMinutesDiff(StartDate) < 0)
                {
                    nowFix = StartDate;
                }
                // This end-date check runs before any schedule scan, so an expired range returns
                // null without looking at the grid.
                if (nowFix.GetDateTimeDaysDiff(EndDate) > 0)
                {
                    return null;
                }
                DateTime nextDateTime = DateTime.Now;
                bool found = false;
                //如果当天不是执行时间设置星期+1天的时间
                for (int day = 0; day <= 6; day++)
                {
                    // Each call scans from the candidate's weekday through Sunday. After a miss,
                    // the next attempt starts at the following midnight, which after Sunday moves
                    // on to the Monday row.
                    if (isMatchScheduleWithDate(nowFix,intervalue,out nextDateTime))
                    {
                        nowFix = nextDateTime;
                        found = true;
                        break;
                    }
                    // The time is reset to midnight before adding the day, so the next scan sees
                    // every hour of that day.
                    nowFix = new DateTime(nowFix.Year, nowFix.Month, nowFix.Day);
                    nowFix = nowFix.AddDays(1);
                }
                if (!found)
                {
                    return null;
                }

                // When a real end date exists and StartDate is at or after the found time,
                // StartDate is returned as it is, without checking it against the grid.
                if (StartDate >= nowFix && EndDate.GetDateTimeDaysDiff(MScheduleRange.EndDateTime) != 0)
                {
                    //从开始时间重新计时
                    nowFix = StartDate;
                }
                else if (EndDate < nowFix)
                {
                    //无效值
                    return null;
                }

                datetime = nowFix;

            }
            catch (Exception)
            {
                // Any exception thrown in the calculation, such as AddDays going past
                // DateTime.MaxValue, gives null.
                datetime = null;
            }
            return datetime;
        }

        /// <summary>
        /// 检查是否与计划表匹配
        /// </summary>
        /// <param name="nowFix"></param>
        /// <param name="intervalue"></param>
        /// <param name="nextDateTime"></param>
        /// <returns></returns>
        private bool isMatchScheduleWithDate(DateTime nowFix,int intervalue,out DateTime nextDateTime)
        {
            // The out value is always assigned, but callers use it only when true is returned.
            nextDateTime = DateTime.Now;
            int diff = 0;
            //星期几当前时间
            int todayDayOfWeek = (int)nowFix.DayOfWeek - 1;
            // DayOfWeek counts Sunday as 0, so subtracting 1 gives -1 for Sunday; mapping that to
            // 6 makes Monday row 0.
            if (todayDayOfWeek == -1)
            {
                todayDayOfWeek = 6;
            }
            bool matchTime = false;
            //校正表格，每周一是从0开始.
            for (int day = 0; day <= 6; day++)
            {
                //在这之后的时间
                if (day >= todayDayOfWeek)
                {
                    if (day == todayDayOfWeek)
                    {
                        diff = 0;
                    }
                    else
                    {
                        diff = day - todayDayOfWeek;
                    }
                   
                    for (int time = 0; time <= 23; time++)
                    {
                        // Hours are scanned in order from 0 to 23, so the first selected hour that
                        // meets a branch wins. Days before the candidate's weekday are skipped.
                        if (_scheduleValue[day, time].Value == 1)
                        {
                            DateTime tempDate = nowFix.AddDays(diff);
                            // The candidate's hour and minute are removed and the slot hour is
                            // added, giving the slot start on minute zero. Example: candidate
                            // Wednesday 10:22, diff 0 and time 14 give Wednesday 14:00.
                            DateTime nextDate = tempDate.AddHours(-nowFix.Hour).AddMinutes(-nowFix.Minute).AddHours(time);
                            if (intervalue <= 0 && nextDate.GetDateTimeHoursDiff(nowFix) == 0)
                            {
                                nextDateTime = nextDate;
                                matchTime = true;
                                break;
                            }
                            else if (nowFix.GetDateTimeMinutesDiff(nextDate) >= 0 && nowFix.GetDateTimeMinutesDiff(nextDate.AddHours(1)) <= 0)
                            {
                                nextDateTime = nowFix;
                                matchTime = true;
                                break;
                            }
                            else if (nextDate.GetDateTimeMinutesDiff(nowFix) > 0)
                            {
                                //大于当前当前间隔开始执行
                                nextDateTime = nextDate;
                                matchTime = true;
                                break;
                            }
                        }
                    }
                    // Stops the day loop once any hour has matched.
                    if (matchTime)
                    {
                        break;
                    }
                }
            }
            return matchTime;
        }

        /// <summary>
        /// 获取每周显示
        /// </summary>
        /// <param name="Weeks"></param>
        /// <returns></returns>
        public string GetWeeksDisplay(int[] Weeks)
        {
            if (Weeks == null || Weeks.Length == 0)
            {
                return string.Empty;
            }
            string strResult = string.Empty;
            int i = 0;
             foreach (var item in Weeks)
             {
                 i++;
                 // The position i counts from 1, and only entries equal to 1 add a label. Example:
                 // {1,0,1} gives the labels for positions 1 and 3. Entries past position 7 are
                 // ignored.
                 if (i == 1 && item == 1)
                 {
                     strResult += "周一,";
                 }
                 else if (i == 2 && item == 1)
                 {
                     strResult += "周二,";
                 }
                 else if (i == 3 && item == 1)
                 {
                     strResult += "周三,";
                 }
                 else if (i == 4 && item == 1)
                 {
                     strResult += "周四,";
                 }
                 else if (i == 5 && item == 1)
                 {
                     strResult += "周五,";
                 }
                 else if (i == 6 && item == 1)
                 {
                     strResult += "周六,";
                 }
                 else if (i == 7 && item == 1)
                 {
                     strResult += "周天,";
                 }
             }
            if (!string.IsNullOrEmpty(strResult))
            {
                // Removes the trailing comma left by the last label.
                strResult = strResult.Substring(0, strResult.LastIndexOf(','));
            }
            return strResult;
        }

        /// <summary>
        /// 获取Weeks数组
        /// </summary>
        /// <param name="strWeeksDisplay">每周时间</param>
        /// <returns></returns>
        public int[] GetWeeksValue(string strWeeksDisplay)
        {
            return new int[] { 0, 0, 0, 0, 0, 0, 0 };
        }
        /// <summary>
        /// 日期最大值，和数据库中的3000,1,1保持一致
        /// </summary>
        public static DateTime EndDateTime
        {
            get
            {
                // GetBeginTime compares EndDate with this value by day to detect an open-ended
                // schedule.
                return new DateTime(3000,1,1);
            }
        }


    }


    /// <summary>
    /// Value 1 marks the hour as selected and 0 as unselected. Every set raises PropertyChanged,
    /// even when the value is unchanged.
    /// </summary>
    public class MScheduleValue : INotifyPropertyChanged
    {
        int _value;
        /// <summary>
        /// 是否选择该时间段
        /// </summary>
        public int Value
        {
            get { return _value; }
            set
            {
                _value = value;
                BindingPropertyListChanged("Value");
            }
        }


        public event PropertyChangedEventHandler PropertyChanged;
        private void BindingPropertyListChanged(string info)
        {
            //如果属性发生更改,有对应的方法监听这个事件，就执行它
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
