/*
 * A popup control for choosing a weekly schedule on a grid of seven rows with 48 slots each. The
 * weekend, workday and reset buttons change the selection through the Data range. SetValue loads a
 * saved list of day schedules into the grid source. ResultFilter passes on the result of GetValue,
 * which logs any exception it catches and returns a failed result instead.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.QianChuan.Model;
using QuaveNor.Feed.Qianchuan;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using MScheduleRange = Prilarix.ExControl.MScheduleRange;
using MScheduleValue = Prilarix.ExControl.MScheduleValue;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleSchedule.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSchedule : UserControlPopup, IResultFilter<ModuleScheduleValue>
    {
        private MScheduleRange Data = new MScheduleRange();
        private MScheduleRange Value = new MScheduleRange();
        /// <summary>
        /// Set once, when the type is first initialised, so it keeps the same value for the rest of
        /// the run.
        /// </summary>
        internal static readonly DateTime FD = DateTime.Now;
        private static readonly ILog ILOG = LogManager.GetLogger(typeof(ModuleSchedule));
        public ModuleSchedule()
        {
            InitializeComponent();

            Button_All.Click += Button_All_Click;
            Button_WorkDays.Click += Button_WorkDays_Click;
            Button_Weekend.Click += Button_Weekend_Click;
            Button_Reset.Click += Button_Reset_Click;
        }

        #region 回显当前值
        public void SetShow(int curNum)
        {
            // A negative count leaves the description unchanged; zero still shows a count of 0.
            if (curNum > -1)
            {
                SetDesc("当前投放" + curNum + "个");
            }
        }

        private void Button_Reset_Click(object sender, RoutedEventArgs e)
        {
            Data.SetscheduleRangeSelected(false);
        }

        private void Button_Weekend_Click(object sender, RoutedEventArgs e)
        {
            // The weekend preset and the workday preset call the same method, differing only by
            // this flag.
            Data.SetscheduleRangeByDef(true);
        }

        private void Button_WorkDays_Click(object sender, RoutedEventArgs e)
        {
            Data.SetscheduleRangeByDef(false);
        }

        private void Button_All_Click(object sender, RoutedEventArgs e)
        {
        }
        #endregion

        public Result<ModuleScheduleValue> Result { get; private set; } = new Result<ModuleScheduleValue>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<ModuleScheduleValue> GetValue()
        {
            try
            {
                ModuleScheduleValue moduleScheduleValue = new ModuleScheduleValue();
                return Result.Success(moduleScheduleValue);
            }
            catch (Exception ex)
            {
                ILOG.Error("获取设置信息", ex);
            }
            // Reached only when building the value threw; the exception has already been logged.
            return Result.Fail("数据填写错误");
        }

        /// <summary>
        /// Turns the grid into seven PlanSchedule items, numbering Week 1 to 7 from the row index.
        /// The out flag stays true only if no slot equals 1. For example, a grid whose slots are
        /// all 0 gives true, and a single 1 anywhere gives false.
        /// </summary>
        private List<PlanSchedule> toPlanSchedule(MScheduleValue[,] val, out Boolean b)
        {
            b = true;
            List<PlanSchedule> apiValue = new List<PlanSchedule>();
            // The grid must be at least 7 by 48, or the indexing throws IndexOutOfRangeException.
            for (int i = 0; i < 7; i++)
            {
                PlanSchedule item = new PlanSchedule()
                {
                    Week = (i + 1),
                    Hour = new int[48]
                };
                for (int j = 0; j < 48; j++)
                {
                    if (val != null)
                    {
                        item.Hour[j] = val[i, j].Value;
                    }
                    else
                    {
                        // A null grid fills every slot with 1, so the out flag ends up false.
                        item.Hour[j] = 1;
                    }
                    if (item.Hour[j] == 1)
                    {
                        b = false;
                    }
                }
                apiValue.Add(item);
            }
            return apiValue;
        }

        public void SetValue(ModuleScheduleValue data)
        {
            // Null data changes nothing.
            if (data != null)
            {
                ModuleScheduleValue planInfo = data;
                MScheduleValue[,] val = new MScheduleValue[7, 48];
                PlanSchedule[] schedules = planInfo.Schedule == null ? new PlanSchedule[] { } : planInfo.Schedule.ToArray();
                // With no schedules, the method returns before the grid source is assigned, so the
                // grid keeps what it showed before.
                if (schedules == null || schedules.Length == 0)
                {
                    val = Value.ScheduleValue;
                    return;
                }
                int i = 0;
                int j = 0;
                // Schedules fill rows in list order, and their Week values are not read. More than
                // seven schedules, or more than 48 hours in one, throws IndexOutOfRangeException.
                // A schedule with null Hour leaves its row's cells null.
                foreach (var item in schedules)
                {
                    if (item.Hour != null)
                    {
                        foreach (var it in item.Hour)
                        {
                            val[i, j] = new MScheduleValue() { Value = it };
                            j++;
                        }
                    }
                    i++;
                    // Resets the column so that each schedule starts at slot 0 of its own row.
                    j = 0;
                }
                ScheduleSelector_Schedule.ScheduleSource = val;
            }
        }
    }
}
