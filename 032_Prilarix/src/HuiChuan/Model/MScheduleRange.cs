/*
 * Holds a weekly delivery schedule as a 7-by-24 grid of MScheduleValue cells, rows Monday (0) to
 * Sunday (6) and columns hours 0 to 23, where a Value of 1 marks a selected hour. The constructor
 * and the two Set methods rebuild every cell, while ScheduleValue exposes or replaces the whole
 * grid. The public GetBeginTime rounds the current time, adjusts it against StartDate and EndDate,
 * then calls the private overload day by day to find the first selected hour it can use.
 * GetWeeksDisplay turns a seven-flag array into a list of localized day names.
 */
using System;
using Prilarix.Common;
using Prilarix.HuiChuan.Common;

namespace Prilarix.HuiChuan.Model
{
    /// <summary>
    /// 投放时段的数据
    /// </summary>
    /// 分星期7天，每天24小时的不同值
    /// 20170608新增
    public class MScheduleRange
    {
        #region  构造、属性

            /// <summary>
            /// Indexed [day, hour], with the row taken from DayOfWeek minus one and Sunday moved to
            /// 6, as the private GetBeginTime does; every method here indexes up to [6, 23] and
            /// reads Value, so the grid needs at least 7 rows, 24 columns and no null cell.
            /// </summary>
            private MScheduleValue[,] mScheduleValue;
            public MScheduleRange()
            {
                mScheduleValue=new MScheduleValue[7,24];
                // Starting fully selected means a new range allows delivery in all 168 hours until
                // a setter narrows it.
                SetscheduleRangeSelected(true);
            }

            /// <summary>
            /// 设置时段选择全部或全不
            /// </summary>
            /// <param name="value">为true时全选，false时全取消选择</param>
            public void SetscheduleRangeSelected(bool value)
            {
                for (int i = 0; i < 7; i++)//星期
                {
                    for (int j = 0; j < 24; j++)//小时
                    {
                        // Each cell gets a new object, so cells read earlier through ScheduleValue
                        // keep their old values.
                        mScheduleValue[i, j] = new MScheduleValue
                        {
                            Value = value? 1:0
                        };
                    }
                }
            }

            /// <summary>
            /// 设置时段选择为默认
            /// </summary>
            /// <param name="isWeekend">true为周末，false为工作日</param>
            /// <remarks>周末，周一到周五（0到4）选择0，则周末选择1，流量最少是0小时（下面代码把flag初始化为0，周一到周五选择，就没走if语句）
            /// 工作日则相反，周六周日（大于4，就是5,6）选择0，则工作日选择1</remarks>
            public void SetscheduleRangeByDef(bool isWeekend)
            {
                for (int i = 0; i < 7; i++)//星期
                {
                    // flag starts at 0 so days outside the chosen group stay unselected; for
                    // isWeekend true only rows 5 and 6 get 1, for false only rows 0 to 4.
                    var flag = 0;
                    if(isWeekend && i>4)
                    {
                        flag = 1;
                    }
                    else if(!isWeekend && i<5)
                    {
                        flag = 1;
                    }
                    for (int j = 0; j < 24; j++)//小时
                    {
                        mScheduleValue[i, j] = new MScheduleValue
                        {
                            Value = flag
                        };
                    }
                }
            }

            /// <summary>
            /// 各时段投放的值
            /// </summary>
            public MScheduleValue[,] ScheduleValue
            {
                get { return mScheduleValue; }
                // The setter stores the array as given; a null, undersized or partly null grid
                // makes the other methods throw, and GetBeginTime turns that into null.
                set { mScheduleValue = value; }
            }

            /// <summary>
            /// 检查是否选择了全部时段（时段天24小时）
            /// </summary>
            /// <returns>是true,否false</returns>
            public bool IsSelectedAll()
            {
                for (int i = 0; i < 7; i++)//星期
                {
                    for (int j = 0; j < 24; j++)//小时
                    {
                        // Any value other than exactly 1, not just 0, makes this false, so
                        // IsSelectedAll and IsUnSelectedAll can both be false for one grid.
                        if (mScheduleValue[i, j].Value != 1)
                            return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// 检查是否没有选择了全部时段
            /// </summary>
            /// <returns>是true,否false</returns>
            public bool IsUnSelectedAll()
            {
                for (var i = 0; i < 7; i++)//星期
                {
                    for (var j = 0; j < 24; j++)//小时
                    {
                        if (mScheduleValue[i, j].Value != 0)
                            return false;
                    }
                }
                return true;
            }

            /// <summary>
            /// 获取可投放的开始时间
            /// </summary>
            /// <param name="StartDate"></param>
            /// <param name="EndDate"></param>
            /// <returns>null表示未获取到</returns>
            public DateTime? GetBeginTime(DateTime StartDate, DateTime EndDate,int intervalue)
            {
                DateTime? result;
                try
                {
                     var beginDate = DateTime.Now;
                    // Seconds and milliseconds are removed before intervalue minutes are added;
                    // for example 10:15:42.350 with intervalue 30 becomes 10:45:00.000.
                    var nowTime = beginDate.AddSeconds(-beginDate.Second);
                    beginDate = nowTime.AddMilliseconds(-beginDate.Millisecond);
                    beginDate = beginDate.AddMinutes(intervalue);



                    // StartDate can replace the rounded time only when MyTools.GetDateTimeDaysDiff
                    // reports a nonzero day difference between EndDate and MyTools.EndDateTime;
                    // otherwise the rounded time starts the search.
                    if (MyTools.GetDateTimeDaysDiff(EndDate, MyTools.EndDateTime) != 0)
                    {
                        if (MyTools.GetDateTimeMinutesDiff(beginDate, StartDate) < 0)
                        {
                            beginDate = StartDate;
                        }
                    }

                    // A start already a day or more past EndDate ends the search with null before
                    // any grid lookup.
                    if (MyTools.GetDateTimeDaysDiff(beginDate, EndDate) > 0)
                    {
                        result =default;
                        return result;
                    }

                    // The search looks at most seven days ahead, restarting each next day at
                    // midnight; if no day matches, there is no begin time.
                    var found = false;
                    for (var i = 0; i <= 6; i++)
                    {
                        if (GetBeginTime(beginDate, intervalue, out var myDate))
                        {
                            beginDate = myDate;
                            found = true;
                            break;
                        }

                        beginDate = new DateTime(beginDate.Year, beginDate.Month, beginDate.Day);
                        beginDate = beginDate.AddDays(1);
                    }
                    if (!found)
                    {
                        result = default;
                        return result;
                    }

                    // After a hit, StartDate is used when it is not earlier than the found time,
                    // under the same EndDate test as above; otherwise a found time later than
                    // EndDate gives null.
                    if (StartDate >= beginDate && MyTools.GetDateTimeDaysDiff(EndDate, MyTools.EndDateTime) != 0)
                    {
                        beginDate = StartDate;
                    }
                    else if (EndDate < beginDate)
                    {
                        result = default;
                        return result;
                    }

                    return beginDate;
                }
                catch (Exception)
                {
                    // Any exception, for example from a malformed grid, is reported as null, the
                    // same as finding no begin time.
                    result = default;
                    return result;
                }
            }

            /// <summary>
            /// Scans from date's weekday up to Sunday only, without wrapping to Monday, and each
            /// day's hours 0 to 23 in order; it returns true with the first usable time in myDate,
            /// or false with myDate left at DateTime.Now.
            /// </summary>
            private bool GetBeginTime(DateTime date, int intervalue, out DateTime myDate)
            {
                myDate = DateTime.Now;
                var day = 0;
                // DayOfWeek counts Sunday as 0, so subtracting one gives Monday 0 through Saturday
                // 5 and Sunday -1, which is moved to 6 below.
                var week = (int)date.DayOfWeek - 1;
                if (week == -1)
                {
                    week = 6;
                }
                var getEnd = false;

                for (var i = 0; i <= 6; i++)
                {
                    if (i < week)
                    {
                        continue;
                    }

                    day = i == week ? 0 : i - week;

                    for (var j = 0; j <= 23; j++)
                    {
                        if (this.mScheduleValue[i, j].Value != 1)
                        {
                            continue;
                        }
                        // Removing date's hour and minute gives that day's midnight, keeping
                        // date's seconds and milliseconds, and adding j hours gives the start of
                        // slot j; for date Wednesday 14:37 and j 16 on the same day this is
                        // Wednesday 16:00.
                        var tempDateTime = date.AddDays(day).AddHours(-date.Hour).AddMinutes(-date.Minute);
                        var havBeginTime = tempDateTime.AddHours(j);

                        // With no interval, a selected hour that MyTools.GetDateTimeHoursDiff
                        // reports as zero hours from date is returned at its whole-hour start
                        // instead of at date.
                        if(intervalue<=0 && MyTools.GetDateTimeHoursDiff(havBeginTime,date) == 0)
                        {
                            myDate = havBeginTime;
                            getEnd = true;
                            break;
                        }

                        // Compares date with both ends of the slot, its start and one hour later;
                        // when date falls between them date itself is the answer, as 14:37 in a
                        // selected 14:00 slot.
                        if (MyTools.GetDateTimeMinutesDiff(date, havBeginTime) >= 0 && MyTools.GetDateTimeMinutesDiff(date, havBeginTime.AddHours(1)) <= 0)
                        {
                            myDate = date;
                            getEnd = true;
                            break;
                        }

                        // A selected slot starting after date is taken at its start; selected
                        // slots before date fail all three tests, so the loop moves to the next
                        // hour.
                        if (MyTools.GetDateTimeMinutesDiff(havBeginTime, date) > 0)
                        {
                            myDate = havBeginTime;
                            getEnd = true;
                            break;
                        }
                    }
                    if (getEnd)
                    {
                        break;
                    }
                }

                return getEnd;
            }

#endregion

        #region 方法

            /// <summary>
            /// Weeks is read by position, index 0 Monday through 6 Sunday, and only an entry equal
            /// to 1 adds that day's resource name plus "、"; entries past the seventh are skipped.
            /// For {1,0,1,0,0,0,0} the result is the Monday and Wednesday names joined by "、".
            /// </summary>
            public string GetWeeksDisplay(int[] Weeks)
            {
                if (Weeks == null || Weeks.Length == 0)
                {
                    return string.Empty;
                }
                var str = string.Empty;
                var order = 0;

                foreach (var weeks in Weeks)
                {
                    order++;
                    if (order == 1 && weeks == 1)
                    {
                        str += ResMs.Feed_Edit_ScheduleRange_Monday + "、";
                        continue;
                    }
                    if (order == 2 && weeks == 1)
                    {
                        str += ResMs.Feed_Edit_ScheduleRange_Tuesday + "、";
                        continue;
                    }
                    if (order == 3 && weeks == 1)
                    {
                        str += ResMs.Feed_Edit_ScheduleRange_Wednesday + "、";
                        continue;
                    }
                    if (order == 4 && weeks == 1)
                    {
                        str += ResMs.Feed_Edit_ScheduleRange_Thursday + "、";
                        continue;
                    }
                    if (order == 5 && weeks == 1)
                    {
                        str += ResMs.Feed_Edit_ScheduleRange_Friday + "、";
                        continue;
                    }
                    if (order == 6 && weeks == 1)
                    {
                        str += ResMs.Feed_Edit_ScheduleRange_Saturday + "、";
                        continue;
                    }
                    if (order == 7 && weeks == 1)
                    {
                        str += ResMs.Feed_Edit_ScheduleRange_Sunday + "、";
                    }
                }

                if (!string.IsNullOrEmpty(str))
                {
                    // Cutting at the last separator drops the trailing "、"; when no entry is 1,
                    // str stays empty and is returned as is.
                    str = str.Substring(0, str.LastIndexOf("、"));
                }

                return str;
            }

            public int[] GetWeeksValue(string strWeeksDisplay)
            {
                return new int[] { 0, 0, 0, 0, 0, 0, 0 };
            }
       #endregion

        }


}
