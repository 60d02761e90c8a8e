/*
 * A popup control for editing a weekly schedule: a 7-day by 24-hour grid, plus either an
 * open-ended period or a begin/end date range. Preset buttons copy grids from two MScheduleRange
 * fields into the selector, the schedule-type group shows or hides the date pickers, and the begin
 * picker limits the end picker. SetValue loads a ModuleScheduleValue into these controls, and
 * GetValue, also reached through ResultFilter, reads them back and fails when no hour is selected.
 * The sentinel end date longEndTime is what lets the open-ended type survive the trip from
 * GetValue to SetValue.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.HuiChuan.Client.Controls;
using UserControlPopup = Prilarix.HuiChuan.Client.Controls.UserControlPopup;
using IResult = Prilarix.HuiChuan.Client.Controls.IResult;

namespace Prilarix.LanmeNia.Client.Controls
{
    public partial class ModuleScheduleNew : UserControlPopup, Prilarix.HuiChuan.Client.Controls.IResultFilter<ModuleScheduleValue>
    {
        #region 属性



        //周七天
        private MScheduleRange scheduleNew1 = new MScheduleRange();

        //初始化时间
        private MScheduleRange scheduleNew2 = new MScheduleRange();

        /// <summary>
        /// Sentinel end date: GetValue writes it for schedule type "0", and SetValue treats any
        /// EndDate at or after it as type "0" again.
        /// </summary>
        internal static readonly DateTime longEndTime = new DateTime(2099, 1, 1);

        #endregion 属性

        #region 构造函数

        #region 私有变量

        /// <summary>
        /// 方法返回值
        /// </summary>
        private Prilarix.HuiChuan.Client.Controls.Result<ModuleScheduleValue> result = new Prilarix.HuiChuan.Client.Controls.Result<ModuleScheduleValue>();

        #endregion

        #region 属性

        /// <summary>
        /// 返回结果
        /// </summary>
        public Prilarix.HuiChuan.Client.Controls.Result<ModuleScheduleValue> Result
        {
            get
            {
                return this.result;
            }
            private set
            {
                this.result = value;
            }
        }

        #endregion 属性
        /// <summary>
        /// 构造函数
        /// </summary>
        public ModuleScheduleNew()
        {
            // The named controls only exist after InitializeComponent, so the handlers below must
            // be attached after it.
            InitializeComponent();
            Button_All.Click += new RoutedEventHandler(Button_All_Click);
            Button_WorkDays.Click += new RoutedEventHandler(Button_WorkDays_Click);
            Button_Weekend.Click += new RoutedEventHandler(Button_Weekend_Click);
            Button_Reset.Click += new RoutedEventHandler(Button_Reset_Click);
            JwGroupBox_ScheduleType.Selected += new Action<Prilarix.Common.KeyValueItem>(JwGroupBox_ScheduleType_Selected);
            // The handler is attached before the begin date is set, so the end picker's lower
            // bound can follow the begin date from the start.
            DatePicker_BeginDate.SelectedDateChanged += new SelectionChangedEventHandler(DatePicker_BeginDate_SelectedDateChanged);
            DatePicker_BeginDate.SelectedDate = DateTime.Now;
            DatePicker_BeginDate.StartDate = DateTime.Now;
            DatePicker_EndDate.SelectedDate = DateTime.Now;
            DatePicker_EndDate.StartDate = DateTime.Now;
        }

        /// <summary>
        /// 是否全禁用选中时候的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Ck_AllDisable_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                var checkbox = sender as JwCheckBox;

                if (checkbox == null)
                {
                    return;
                }
                // Checked disables both the grid and the preset-button panel, and unchecked
                // enables them again; SetValue disables the same pair of controls.
                if (checkbox.IsChecked.Value == true)
                {
                    ScheduleSelector_Schedule.IsEnabled = false;
                    StackPanel_ScheduleAction.IsEnabled = false;
                }
                else
                {
                    ScheduleSelector_Schedule.IsEnabled = true;
                    StackPanel_ScheduleAction.IsEnabled = true;
                }
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("Ck_AllDisable_Click", ex);
            }
        }

        #endregion 构造函数

        #region 外部调用
        /// <summary>
        /// Goes through GetValue, so callers using the filter interface get the same validation and
        /// the same Fail messages.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        #endregion

        #region 事件处理

        /// <summary>
        /// 重置
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void Button_Reset_Click(object a, RoutedEventArgs b)
        {
            // The selector shows scheduleNew1 only after its values are assigned to
            // ScheduleSource, so that assignment follows every preset change.
            scheduleNew1.SetscheduleRangeSelected(false);
            ScheduleSelector_Schedule.ScheduleSource = scheduleNew1.ScheduleValue;
        }

        /// <summary>
        /// 周末
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void Button_Weekend_Click(object a, RoutedEventArgs b)
        {
            // The weekend button passes true and the workday button passes false to the same
            // preset method on scheduleNew1.
            scheduleNew1.SetscheduleRangeByDef(true);
            ScheduleSelector_Schedule.ScheduleSource = scheduleNew1.ScheduleValue;
        }

        /// <summary>
        /// 工作日
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void Button_WorkDays_Click(object a, RoutedEventArgs b)
        {
            scheduleNew1.SetscheduleRangeByDef(false);
            ScheduleSelector_Schedule.ScheduleSource = scheduleNew1.ScheduleValue;
        }



        private void Button_All_Click(object a, RoutedEventArgs b)
        {
            // scheduleNew2 is never changed in this control, so this button always restores the
            // same grid that SetValue uses when no schedules are given.
            ScheduleSelector_Schedule.ScheduleSource = scheduleNew2.ScheduleValue;
        }

        private void DatePicker_BeginDate_SelectedDateChanged(object a, System.Windows.Controls.SelectionChangedEventArgs b)
        {
            // The end date may not come before the begin date: if begin moves to the 10th while
            // end is still the 5th, end is moved to the 10th. If either date is null, the
            // comparison is false and the end date is left alone.
            DatePicker_EndDate.StartDate = DatePicker_BeginDate.SelectedDate;
            if (DatePicker_EndDate.SelectedDate < DatePicker_EndDate.StartDate)
            {
                DatePicker_EndDate.SelectedDate = DatePicker_BeginDate.SelectedDate;
            }
        }

        /// <summary>
        /// 选择排期类型
        /// </summary>
        /// <param name="obj"></param>
        private void JwGroupBox_ScheduleType_Selected(KeyValueItem obj)
        {
            // Key "0" is the open-ended type, which needs no dates, so the pickers are hidden and
            // GetValue ignores them.
            if (obj.EqualsKey("0"))
            {
                StackPanel_DatePicker.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_DatePicker.Visibility = Visibility.Visible;
            }
        }

        #endregion 事件处理

        #region 公开方法

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Prilarix.HuiChuan.Client.Controls.Result<ModuleScheduleValue> GetValue()
        {
            try
            {
                ModuleScheduleValue value = new ModuleScheduleValue();
                // A null selected key makes the comparison false, so the picker dates are used.
                if ("0".Equals(JwGroupBox_ScheduleType.GetSelectedKey()?.ToString()))
                {
                    // The open-ended type starts now and ends at the sentinel, which SetValue
                    // recognises later.
                    value.BeginDate = DateTime.Now;
                    value.EndDate = longEndTime;
                }
                else
                {
                    value.BeginDate = DatePicker_BeginDate.SelectedDate;
                    value.EndDate = DatePicker_EndDate.SelectedDate;
                }
                bool isAllSelect;
                // isAllSelect is true only when no hour in the whole week has the value 1, meaning
                // nothing is selected.
                value.Schedules = GetScheduleList(ScheduleSelector_Schedule.ScheduleSource, out isAllSelect)?.ToArray();
                if (isAllSelect)
                {
                    return this.Result.Fail("排期至少有1时段不选！");
                }
                return this.Result.Success(value);
            }
            catch (Exception ex)
            {
                LogHelper.Logger.Error("ModuleScheduleNew GetValue 异常", ex);

                // Any exception while reading the controls is logged and turned into a generic
                // Fail result, never rethrown.
                return this.Result.Fail("操作发生异常");
            }
        }

        /// <summary>
        /// 获取排期选项列表
        /// </summary>
        /// <param name="scheduleValues"></param>
        /// <returns></returns>
        private List<PlanSchedule> GetScheduleList(MScheduleValue[,] scheduleValues, out bool isAllSelect)
        {
            // Starts as true and is cleared by the first hour found with value 1.
            isAllSelect = true;
            //排期选择器
            List<PlanSchedule> scheduleList = new List<PlanSchedule>();
            for (int i = 0; i < 7; i++)
            {
                // Row index 0 to 6 becomes Week 1 to 7.
                PlanSchedule schedule = new PlanSchedule
                {
                    Week = i + 1,
                    Hour = new int[24]
                };
                for (int j = 0; j < 24; j++)
                {
                    // With no source grid, every hour is set to 1, so the result counts as
                    // selected and GetValue succeeds.
                    if (scheduleValues != null)
                    {
                        // The source must be at least 7 by 24 and every cell non-null; an
                        // exception here is caught by GetValue. Any value other than 1 is copied
                        // as is but counts as unselected.
                        schedule.Hour[j] = scheduleValues[i, j].Value;
                    }
                    else
                    {
                        schedule.Hour[j] = 1;
                    }
                    if (schedule.Hour[j] == 1)
                    {
                        isAllSelect = false;
                    }
                }
                scheduleList.Add(schedule);
            }

            return scheduleList;
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(ModuleScheduleValue data)
        {
            if (data != null)
            {
                ModuleScheduleValue schedule = data;
                // A null EndDate compares as false, so it falls to type "1", and GetValueOrDefault
                // then puts DateTime.MinValue in the picker.
                if (schedule.EndDate >= longEndTime)
                {
                    JwGroupBox_ScheduleType.SetSelectedByKey("0");
                }
                else
                {
                    JwGroupBox_ScheduleType.SetSelectedByKey("1");
                    DatePicker_BeginDate.SelectedDate = schedule.BeginDate.GetValueOrDefault();
                    DatePicker_EndDate.SelectedDate = schedule.EndDate.GetValueOrDefault();
                }

                MScheduleValue[,] scheduleValues = new MScheduleValue[7, 24];

                // A null Schedules is treated like an empty array, which loads scheduleNew2's
                // grid.
                PlanSchedule[] scheduleList = schedule.Schedules ?? new PlanSchedule[0];
                if (scheduleList == null || scheduleList.Length == 0)
                {
                    scheduleValues = scheduleNew2.ScheduleValue;
                }
                else
                {
                    int w = 0, k = 0;
                    foreach (var item in scheduleList)
                    {
                        // A day whose Hour array has exactly one element disables the grid and
                        // preset buttons and stops reading. Days already copied stay in the grid,
                        // and later rows remain null.
                        if (item.Hour != null && item.Hour.Length == 1)
                        {
                            ScheduleSelector_Schedule.IsEnabled = false;

                            StackPanel_ScheduleAction.IsEnabled = false;

                            break;
                        }
                        else
                        {
                            if (item.Hour != null)
                            {
                                // Each hour fills the next column of day w. The grid is 7 by 24,
                                // so no more than seven days of 24 hours fit.
                                foreach (var hour in item.Hour)
                                {
                                    scheduleValues[w, k] = new MScheduleValue()
                                    {
                                        Value = hour
                                    };
                                    k++;
                                }
                            }
                            // The day index moves on even when Hour is null, which leaves that
                            // row's cells null.
                            w++;
                            k = 0;
                        }
                    }
                }
                // The grid is assigned even if only partly filled, including after the break
                // above.
                ScheduleSelector_Schedule.ScheduleSource = scheduleValues;
            }
        }

        #endregion 公开方法
    }
}
