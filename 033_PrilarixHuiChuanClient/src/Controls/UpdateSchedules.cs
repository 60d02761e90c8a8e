/*
 * A popup editor for a weekly delivery schedule, a 7×24 grid of hour cells, plus a date range or a
 * long-term option. The constructor wires preset buttons that push grids from two MScheduleRange
 * objects into ScheduleSelector_Schedule, and it shows the date pickers only for a non-long-term
 * type. SetValue loads an existing Value into the pickers and grid. GetValue reads them back,
 * checks the dates and converts the grid through GetSchedules into seven PlanSchedule rows. A
 * long-term schedule is stored as an end date of LongTermBeginDate, and SetValue treats any end
 * date from then on as long-term.
 */
using Result = Prilarix.LanmeNia.Client.Controls.Result;
namespace Prilarix.HuiChuan.Client.Controls
{
    using Prilarix.Common;
    using Prilarix.Control;
    using Prilarix.HuiChuan.Model;
    // The range grids feed ScheduleSelector_Schedule (ExControl schedule cells), so they are the ExControl range and cell.
    using MScheduleRange = Prilarix.ExControl.MScheduleRange;
    using MScheduleValue = Prilarix.ExControl.MScheduleValue;
    using log4net;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// 计划
    /// </summary>
    public partial class UpdateSchedules : UserControlPopup, IUserControlDataFilter
    {
        /// <summary>
        /// 数据类
        /// </summary>
        public class Value
        {
            /// <summary>
            /// 计划集合
            /// </summary>
            public List<QuaveNor.Model.PlanSchedule> Schedules { get; set; }

            /// <summary>
            /// 开始日期
            /// </summary>
            public DateTime BeginDate { get; set; }

            /// <summary>
            /// 结束日期
            /// </summary>
            public DateTime EndDate { get; set; }
        }

        /// <summary>
        /// 正常计划
        /// </summary>
        private readonly MScheduleRange ScheduleRangeNormal = new MScheduleRange();

        /// <summary>
        /// 暂停计划
        /// </summary>
        private readonly MScheduleRange ScheduleRangePause = new MScheduleRange();

        /// <summary>
        /// 获取计划
        /// </summary>
        private List<QuaveNor.Model.PlanSchedule> GetSchedules(MScheduleValue[,] scheduleValue, out bool budget)
        {
            // Starts true and is cleared by the first cell equal to 1, so it ends true only when
            // no hour in the week is selected.
            budget = true;
            var schedules = new List<QuaveNor.Model.PlanSchedule>();
            // Row index 0 maps to Week 1 and row 6 to Week 7; for example a grid whose only 1 is
            // at [2, 9] yields Week 3 with Hour[9] = 1 and budget false.
            for (var row = 0; row < 7; row++)
            {
                var planSchedule = new QuaveNor.Model.PlanSchedule() { Week = row + 1, Hour = new int[24] };
                for (var column = 0; column < 24; column++)
                {
                    // A null grid counts as every hour selected, so it never triggers the
                    // empty-selection error.
                    if (scheduleValue != null)
                    {
                        planSchedule.Hour[column] = scheduleValue[row, column].Value;
                    }
                    else
                    {
                        planSchedule.Hour[column] = 1;
                    }

                    if (planSchedule.Hour[column] == 1)
                    {
                        budget = false;
                    }
                }

                schedules.Add(planSchedule);
            }

            return schedules;
        }

        /// <summary>
        /// 长期开始日期 2099年1月1日
        /// </summary>       
        internal static readonly DateTime LongTermBeginDate = new DateTime(2099, 1, 1);

        /// <summary>
        /// 编辑数据
        /// </summary>
        public override Result GetValue()
        {
            try
            {
                var value = new Value();
                // For the long-term type the pickers are ignored; the range runs from now to
                // LongTermBeginDate.
                if ("长期".Equals(this.JwGroupBox_ScheduleType.GetSelectedKey()?.ToString()))
                {
                    value.BeginDate = DateTime.Now;
                    value.EndDate = UpdateSchedules.LongTermBeginDate;
                }
                else
                {
                    value.BeginDate = this.DatePicker_BeginDate.SelectedDate;
                    value.EndDate = this.DatePicker_EndDate.SelectedDate;
                }

                // Checked before the future-date rule, so a reversed range reports that error
                // first.
                if (value.BeginDate > value.EndDate)
                {
                    return this.ResultFail("计划开始日期不能大于结束日期！");
                }

                // Any positive gap fails, even a fraction of a day; a begin date earlier than or
                // equal to the current moment passes.
                if ((value.BeginDate - DateTime.Now).TotalDays > 0)
                {
                    return this.ResultFail("开始日期必须小于等于当前日期！");
                }

                // The out flag is true when no hour cell is 1, which is rejected as no time slot
                // chosen.
                value.Schedules = this.GetSchedules(this.ScheduleSelector_Schedule.ScheduleSource, out var budget);

                if (budget)
                {
                    return this.ResultFail("请选择投放时段！");
                }

                return this.ResultSuccess(value);
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as a generic failure rather than thrown to
                // the popup.
                Prilarix.HuiChuan.Client.LogHelper.Output.Error("UpdateSchedules.GetValue()", ex);
                return this.ResultFail("失败！");
            }
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public UpdateSchedules()
        {
            InitializeComponent();
            // The pickers start hidden and become visible only when the type selection below picks
            // something other than "长期".
            this.StackPanel_DatePicker.Visibility = Visibility.Hidden;

            this.Button_All.Click += (sender, e) =>
            {
                // Loads the pause range's grid as it stands, without resetting it first.
                this.ScheduleSelector_Schedule.ScheduleSource = this.ScheduleRangePause.ScheduleValue;
            };

            this.Button_WorkDays.Click += (sender, e) =>
            {
                // The two presets rebuild the same normal range with a false or true flag before
                // handing its grid to the selector.
                this.ScheduleRangeNormal.SetscheduleRangeByDef(false);
                this.ScheduleSelector_Schedule.ScheduleSource = this.ScheduleRangeNormal.ScheduleValue;
            }; //工作时间

            this.Button_Weekend.Click += (sender, e) =>
            {
                this.ScheduleRangeNormal.SetscheduleRangeByDef(true);
                this.ScheduleSelector_Schedule.ScheduleSource = this.ScheduleRangeNormal.ScheduleValue;
            }; //周末

            this.Button_Reset.Click += (sender, e) =>
            {
                // Clears the normal range's selection and shows the result.
                this.ScheduleRangeNormal.SetscheduleRangeSelected(false);
                this.ScheduleSelector_Schedule.ScheduleSource = this.ScheduleRangeNormal.ScheduleValue;
            };

            this.JwGroupBox_ScheduleType.Selected
                     += (item) =>
                     {
                         if (item.EqualsKey("长期"))
                         {
                             this.StackPanel_DatePicker.Visibility = Visibility.Hidden;
                         }
                         else
                         {
                             this.StackPanel_DatePicker.Visibility = Visibility.Visible;
                         }
                     };

            // Both pickers start at construction time, so an untouched dated entry passes both
            // date checks in GetValue: begin equals end, and begin is already slightly in the
            // past.
            this.DatePicker_BeginDate.SelectedDate = DateTime.Now;
            this.DatePicker_EndDate.SelectedDate = DateTime.Now;
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            // A count below zero leaves the description as it was.
            if (curNum > -1)
            {
                this.SetDesc("共选中" + curNum.ToString() + "个单元");
            }
        }

        /// <summary>
        /// 设置,显示数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(object data)
        {
            // Data of any other type is ignored and leaves the form unchanged.
            if (data is Value value)
            {
                // A long-term value only switches the type selection; the pickers keep their
                // earlier dates.
                if (value.EndDate >= UpdateSchedules.LongTermBeginDate)
                {
                    this.JwGroupBox_ScheduleType.SetSelectedByKey("长期");
                }
                else
                {
                    this.DatePicker_BeginDate.SelectedDate = value.BeginDate;
                    this.DatePicker_EndDate.SelectedDate = value.EndDate;
                }

                var scheduleValue = new MScheduleValue[7, 24];
                var schedules = value.Schedules == null ? new QuaveNor.Model.PlanSchedule[0] : value.Schedules.ToArray();
                // With no schedules the pause range's grid is shown instead of an empty array.
                if (schedules == null || schedules.Length == 0)
                {
                    scheduleValue = this.ScheduleRangePause.ScheduleValue;
                }
                else
                {
                    // Rows fill in list order, not by Week, and columns follow each Hour array in
                    // order; there must be at most seven schedules with at most 24 hours each,
                    // since larger indices throw IndexOutOfRangeException.
                    int planRowIndex = 0;
                    int planColIndex = 0;

                    foreach (var planRule in schedules)
                    {
                        if (planRule.Hour != null)
                        {
                            foreach (var planecScheduleval in planRule.Hour)
                            {
                                scheduleValue[planRowIndex, planColIndex] = new MScheduleValue()
                                {
                                    Value = planecScheduleval
                                };
                                planColIndex++;
                            }
                        }

                        // A schedule with a null Hour array still uses up a row, leaving that
                        // row's cells unset.
                        planRowIndex++;
                        planColIndex = 0;

                    }
                }

                this.ScheduleSelector_Schedule.ScheduleSource = scheduleValue;
            }
        }
    }
}
