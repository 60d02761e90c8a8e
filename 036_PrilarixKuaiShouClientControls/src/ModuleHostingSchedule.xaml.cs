
/*
 * Lets the user pick hours on a seven-by-twenty-four grid and converts that grid to and from seven
 * per-day lists of hour numbers. The preset buttons push a grid from one of two MScheduleRange
 * holders into ScheduleSelector_Schedule. SetValue builds a grid from incoming lists, and GetValue
 * reads the selector's current grid back through Time2List. ResultFilter delegates to GetValue, so
 * a popup result fails whenever no hour is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class ModuleHostingSchedule : UserControlPopup, IResultFilter<List<List<int>>>
    {
        /// <summary>
        /// Each preset button reassigns ScheduleSource from one of these holders: the reset,
        /// weekend and workday buttons reconfigure _workDaysRange, while the all-day button shows
        /// _weekendRange's value without changing it.
        /// </summary>
        private Prilarix.ExControl.MScheduleRange _workDaysRange = new Prilarix.ExControl.MScheduleRange();
        private Prilarix.ExControl.MScheduleRange _weekendRange = new Prilarix.ExControl.MScheduleRange();
        private readonly Result<List<List<int>>> _result = new Result<List<List<int>>>();

        public ModuleHostingSchedule()
        {
            InitializeComponent();
            this.Button_All.Click += Button_All_Click;
            this.Button_WorkDays.Click += Button_WorkDays_Click;
            this.Button_Weekend.Click += Button_Weekend_Click;
            this.Button_Reset.Click += Button_Reset_Click;
        }
        //重置
        private void Button_Reset_Click(object sender, RoutedEventArgs e)
        {
            _workDaysRange.SetscheduleRangeSelected(false);
            this.ScheduleSelector_Schedule.ScheduleSource = _workDaysRange.ScheduleValue;
        }
        //周末
        private void Button_Weekend_Click(object sender, RoutedEventArgs e)
        {
            _workDaysRange.SetscheduleRangeByDef(true);
            this.ScheduleSelector_Schedule.ScheduleSource = _workDaysRange.ScheduleValue;
        }
        //工作日
        private void Button_WorkDays_Click(object sender, RoutedEventArgs e)
        {
            _workDaysRange.SetscheduleRangeByDef(false);
            this.ScheduleSelector_Schedule.ScheduleSource = _workDaysRange.ScheduleValue;
        }
        //全天
        private void Button_All_Click(object sender, RoutedEventArgs e)
        {
            this.ScheduleSelector_Schedule.ScheduleSource = _weekendRange.ScheduleValue;
        }



        public Result<List<List<int>>> Result { get { return _result; } }
        public Result<List<List<int>>> GetValue()
        {
            // isEmpty stays true only when no cell in the whole grid has Value 1, and that case
            // becomes a failed result rather than seven empty lists.
            var value = Time2List(this.ScheduleSelector_Schedule.ScheduleSource, out bool isEmpty);
            if (isEmpty) return Result.Fail("数据无效"); ;
            return Result.Success(value);
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(List<List<int>> data)
        {
            if (data == null) return;
            Prilarix.ExControl.MScheduleValue[,] range = new Prilarix.ExControl.MScheduleValue[7, 24];
            for (var i = 0; i < 7; i++)
            {
                for (var j = 0; j < 24; j++)
                {
                    // A cell is on when day i's list contains hour j, and an empty outer list
                    // clears the whole grid. A non-empty list must have at least seven entries,
                    // because data[i] is read for every day. For example, data[2] = [8, 9] sets
                    // only cells [2,8] and [2,9] in row 2 to 1.
                    if (data.Count == 0 || data[i].Count == 0 || !data[i].Contains(j))
                    {
                        range[i, j] = new Prilarix.ExControl.MScheduleValue() { Value = 0 };
                    }
                    else
                    {
                        range[i, j] = new Prilarix.ExControl.MScheduleValue() { Value = 1 };
                    }
                }
            }
            this.ScheduleSelector_Schedule.ScheduleSource = range;
        }

        /// <summary>
        /// 时间 二维数组 转上报数量
        /// </summary>
        private List<List<int>> Time2List(Prilarix.ExControl.MScheduleValue[,] schedule, out bool isEmpty)
        {
            var list = new List<List<int>>();
            isEmpty = true;
            for (var i = 0; i < 7; i++)
            {
                var dayList = new List<int>();
                for (var j = 0; j < 24; j++)
                {
                    // Only Value 1 counts as selected. Hours are added in ascending order, so a
                    // row with cells 9 and 10 set yields [9, 10], and every day gets a list even
                    // when it is empty.
                    if (schedule[i, j].Value == 1)
                    {
                        dayList.Add(j);
                        isEmpty = false;
                    }
                }
                list.Add(dayList);
            }
            return list;
        }


    }
}
