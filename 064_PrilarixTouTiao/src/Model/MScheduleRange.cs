/*
 * Holds a weekly schedule as a grid of MScheduleValue cells, 7 rows by 48 columns, where 1 marks a
 * selected cell and 0 an unselected one, and uses it to find the next start time. Rows follow the
 * weekday mapping in GetIfIncludesScheduleData, with Monday as row 0 and Sunday as row 6. The
 * constructor fills every cell with 1, the two setters rebuild the cells, and the IsSelectedAll
 * and IsUnSelectedAll checks read them. GetBeginTime rounds the current time, clamps it against a
 * start and end date and walks forward day by day, asking GetIfIncludesScheduleData for the first
 * usable slot. GetWeeksDisplay builds text from an array of per-day flags.
 */
using System;

namespace Prilarix.TouTiao.Model
{
    public class MScheduleRange
    {
        /// <summary>
        /// Indexed [row, column], and every method here loops over 7 rows and 48 columns, so an
        /// array assigned through ScheduleValue with smaller bounds makes them throw
        /// IndexOutOfRangeException.
        /// </summary>
        private MScheduleValue[,] _scheduleRange;
        public MScheduleRange()
        {
            this._scheduleRange = new MScheduleValue[7,48];
            // Starts fully selected, so IsSelectedAll is true on a new instance.
            this.SetscheduleRangeSelected(true);
        }
        public void SetscheduleRangeSelected(bool value)
        {
            for(int x = 0; x < 7; x++)
            {
                for(int i = 0; i < 48; i++)
                {
                    // Allocates fresh cells rather than editing the existing ones, so cell objects
                    // obtained earlier through ScheduleValue no longer belong to the grid.
                    _scheduleRange[x, i] = new MScheduleValue{
                        Value = value ? 1 : 0
                    };
                }
            }     
        }
        /// <summary>
        /// With isWeekend true, only rows 5 and 6 (Saturday and Sunday) get 1; otherwise only rows
        /// 0 to 4 do, and every column of a row gets the same value.
        /// </summary>
        public void SetscheduleRangeByDef(bool isWeekend)
        {
            for (int x = 0; x < 7; x++)
            {
                var value = 0;
                if (isWeekend)
                {
                    value = x > 4 ? 1 : 0;
                }
                else
                {
                    value = x < 5 ? 1 : 0;
                }

                for (int i = 0; i < 48; i++)
                {
                    _scheduleRange[x, i] = new MScheduleValue
                    {
                        Value = value
                    };
                }
            }
        }
        public MScheduleValue[,] ScheduleValue
        {
            get
            {
                return this._scheduleRange;
            }
            set
            {
                this._scheduleRange = value;
            }
        }
        /// <summary>
        /// This and IsUnSelectedAll compare exactly, so any cell holding a value other than 0 or 1
        /// makes both return false.
        /// </summary>
        public bool IsSelectedAll()
        {
            for (int x = 0; x < 7; x++)
            {
                for (int i = 0; i < 48; i++)
                {
                    if (this._scheduleRange[x, i].Value != 1)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        public bool IsUnSelectedAll()
        {
            for (int x = 0; x < 7; x++)
            {
                for (int i = 0; i < 48; i++)
                {
                    if (this._scheduleRange[x, i].Value != 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Returns null when no slot turns up within seven days, when the result lies after
        /// EndDate, or when any step throws.
        /// </summary>
        public DateTime? GetBeginTime(DateTime StartDate, DateTime EndDate, int intervalue)
        {
            try
            {

                DateTime now = DateTime.Now;
                // Strips seconds and milliseconds before adding intervalue minutes, so
                // 09:41:37.250 with intervalue 10 becomes 09:51:00.000.
                DateTime result = now.AddSeconds((double)(-(double)now.Second));
                now = result.AddMilliseconds((double)(-(double)now.Millisecond));
                now = now.AddMinutes(intervalue);
                // Moves the candidate up to StartDate only when EndDate's day difference from
                // MyTools.EndDateTime is nonzero; the same test guards the later replacement by
                // StartDate.
                if (Prilarix.HuiChuan.Common.MyTools.GetDateTimeDaysDiff(EndDate, Prilarix.HuiChuan.Common.MyTools.EndDateTime) != 0 && Prilarix.HuiChuan.Common.MyTools.GetDateTimeMinutesDiff(now, StartDate) < 0)
                {
                    now = StartDate;
                }
                if (Prilarix.HuiChuan.Common.MyTools.GetDateTimeDaysDiff(now, EndDate) > 0)
                {
                    return null;
                }
                DateTime today = DateTime.Now;
                bool found = false;
                // Tries up to seven days, and after each miss resets the candidate to midnight of
                // the next day, so later passes scan from the start of that day.
                for (int i = 0; i <= 6; i++)
                {
                    if (this.GetIfIncludesScheduleData(now, intervalue, out today))
                    {
                        now = today;
                        found = true;
                        break;
                    }
                    now = new DateTime(now.Year, now.Month, now.Day);
                    now = now.AddDays(1.0);
                }
                if (!found)
                {
                    return null;
                }
                // When the found time is not after StartDate, StartDate itself is returned rather
                // than the slot time.
                if (StartDate >= now && Prilarix.HuiChuan.Common.MyTools.GetDateTimeDaysDiff(EndDate, Prilarix.HuiChuan.Common.MyTools.EndDateTime) != 0)
                {
                    now = StartDate;
                }
                else if (EndDate < now)
                {
                    return null;
                }
                return new DateTime?(now);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Scans only the rows from testTime's weekday up to row 6, without wrapping into the next
        /// week, so a Sunday testTime checks only row 6 and GetBeginTime's day loop covers the
        /// wrap. Returns at the first selected cell that passes one of the three checks below.
        /// </summary>
        private bool GetIfIncludesScheduleData(DateTime testTime, int intervalue,out DateTime select)
        {
            select = DateTime.Now;
            int daysscore = 0;
            // DayOfWeek numbers Sunday as 0, so subtracting one gives Monday 0 through Saturday 5
            // and Sunday -1, which is then mapped to 6.
            int weekday = (int)testTime.DayOfWeek-1;
            if (weekday == -1)
            {
                weekday = 6;
            }
            bool result = false;
            for (int i = 0; i <= 6; i++)
            {
                if(i >= weekday)
                {
                    if (i == weekday)
                    {
                        daysscore = 0;
                    }
                    else
                    {
                        daysscore = i - weekday;
                    }
                    for (int j = 0; j <= 47; j++)
                    {
                        if (this._scheduleRange[i, j].Value == 1)
                        {
                            DateTime day = testTime.AddDays(daysscore);
                            // Removes the hour and minute but not the seconds, so the base is
                            // midnight only when testTime has whole minutes, as GetBeginTime
                            // provides.
                            day = day.AddHours((double)(-(double)testTime.Hour));
                            DateTime time = day.AddMinutes((double)(-(double)testTime.Minute));
                            // Column j adds j hours to that base, so column 9 on the same day
                            // gives 09:00.
                            DateTime SchedulerTime = time.AddHours(j);
                            // With no interval, a slot in the same hour as testTime, going by
                            // MyTools, returns the slot start.
                            if (intervalue <= 0 && Prilarix.HuiChuan.Common.MyTools.GetDateTimeHoursDiff(SchedulerTime, testTime) == 0)
                            {
                                select = SchedulerTime;
                                result = true;
                                break;
                            }
                            // Otherwise, when the signs of the two MyTools minute differences
                            // place testTime within the hour starting at the slot, testTime itself
                            // is chosen.
                            if (Prilarix.HuiChuan.Common.MyTools.GetDateTimeMinutesDiff(testTime, SchedulerTime) >= 0 && Prilarix.HuiChuan.Common.MyTools.GetDateTimeMinutesDiff(testTime, SchedulerTime.AddHours(1.0)) <= 0)
                            {
                                select = testTime;
                                result = true;
                                break;
                            }
                            // Failing that, a slot whose minute difference from testTime is
                            // positive returns the slot start.
                            if (Prilarix.HuiChuan.Common.MyTools.GetDateTimeMinutesDiff(SchedulerTime, testTime) > 0)
                            {
                                select = SchedulerTime;
                                result = true;
                                break;
                            }
                        }
                    }
                    if (result)
                    {
                        break;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// The position in Weeks, not its value, picks the text: the n-th entry, when equal to 1,
        /// appends the lookup for the n-th day key. Entries past the seventh are ignored, and null
        /// or empty input gives an empty string.
        /// </summary>
        public string GetWeeksDisplay(int[] Weeks)
        {
            if (Weeks == null || Weeks.Length ==0)
            {
                return string.Empty;
            }
            string result = string.Empty;
            int i = 0;
            foreach (int num in Weeks)
            {
                i++;
                if (i == 1 && num == 1)
                {
                    result += LiFgRTqLOtlOWjLPac.ax8QX42cOAT8E1w2UC.Rycaw0o319(964);
                }
                else if (i == 2 && num == 1)
                {
                    result += LiFgRTqLOtlOWjLPac.ax8QX42cOAT8E1w2UC.Rycaw0o319(976);
                }
                else if (i == 3 && num == 1)
                {
                    result += LiFgRTqLOtlOWjLPac.ax8QX42cOAT8E1w2UC.Rycaw0o319(988);
                }
                else if (i == 4 && num == 1)
                {
                    result += LiFgRTqLOtlOWjLPac.ax8QX42cOAT8E1w2UC.Rycaw0o319(1000);
                }
                else if (i == 5 && num == 1)
                {
                    result += LiFgRTqLOtlOWjLPac.ax8QX42cOAT8E1w2UC.Rycaw0o319(1012);
                }
                else if (i == 6 && num == 1)
                {
                    result += LiFgRTqLOtlOWjLPac.ax8QX42cOAT8E1w2UC.Rycaw0o319(1024);
                }
                else if (i == 7 && num == 1)
                {
                    result += LiFgRTqLOtlOWjLPac.ax8QX42cOAT8E1w2UC.Rycaw0o319(1036);
                }
            }
            if (!string.IsNullOrEmpty(result))
            {
                // Cuts the text at the last occurrence of the key 1048 lookup and also drops the
                // one character just before it.
                result = result.Substring(0, result.LastIndexOf(LiFgRTqLOtlOWjLPac.ax8QX42cOAT8E1w2UC.Rycaw0o319(1048)) - 1);
            }
            return result;
        }

        public int[] GetWeeksValue(string strWeeksDisplay)
        {
            var wes = new int[] { 0, 0, 0, 0, 0, 0, 0 };

            return wes;
        }
    }
}
