/*
 * Implements a popup where the user picks a weekly 7-by-24 hour grid and either an open-ended or a
 * bounded date range, and converts between that UI state and a ModuleScheduleValue. SetValue
 * pushes a stored value into the schedule-type group, the two date pickers and the grid selector.
 * GetValue reads them back, turning the grid into seven PlanSchedule rows and failing when no hour
 * is marked 1. The preset buttons swap the selector's ScheduleSource between two MScheduleRange
 * instances held as fields, and ResultFilter hands GetValue's result to the popup base class.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Model;
using MScheduleRange = Prilarix.ExControl.MScheduleRange;
using MScheduleValue = Prilarix.ExControl.MScheduleValue;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// ModuleSchedule.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSchedule : UserControlPopup, IResultFilter<ModuleScheduleValue>
    {
        /// <summary>
        /// Working range changed by the Reset, Weekend and WorkDays buttons; after each change its
        /// ScheduleValue grid is reassigned to the selector so the display follows.
        /// </summary>
        private MScheduleRange _AllvalueEntity = new MScheduleRange();
        /// <summary>
        /// No code here changes this range; the All button shows its grid, and SetValue uses that
        /// grid when the stored value has no schedules.
        /// </summary>
        private MScheduleRange _WorkenvalueEntity = new MScheduleRange();
        /// <summary>
        /// Sentinel end date for the open-ended schedule type: GetValue writes it for key "1", and
        /// SetValue treats any EndDate on or after it as key "1".
        /// </summary>
        internal static readonly DateTime _UnlimitDate = new DateTime(2099, 1, 1);
        #region IResultFilter
        Result<ModuleScheduleValue> _Result = new Result<ModuleScheduleValue>();
        public Result<ModuleScheduleValue> Result { get => _Result; private set => _Result = value; }

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        #endregion

        public ModuleSchedule()
        {
            InitializeComponent();

            // Date pickers start hidden to match the open-ended type; the type group's Selected
            // handler shows them for any key other than "1".
            this.StackPanel_DatePicker.Visibility = Visibility.Collapsed;

            this.Button_All.Click += Button_All_Click;
            this.Button_WorkDays.Click += Button_WorkDays_Click;
            this.Button_Weekend.Click += Button_Weekend_Click;
            this.Button_Reset.Click += Button_Reset_Click;
            this.JwGroupBox_ScheduleType.Selected += JwGroupBox_ScheduleType_Selected;
            this.DatePicker_BeginDate.SelectedDateChanged += DatePicker_BeginDate_SelectedDateChanged;

            // Both pickers start at the current time, with that time also as their StartDate.
            this.DatePicker_BeginDate.SelectedDate = DateTime.Now;
            this.DatePicker_BeginDate.StartDate = DateTime.Now;

            this.DatePicker_EndDate.SelectedDate = DateTime.Now;
            this.DatePicker_EndDate.StartDate = DateTime.Now;
        }

        private void DatePicker_BeginDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // The end picker's StartDate follows the begin date, and an end selection that is now
            // earlier is pulled up to it. For example, moving begin to the 10th while end is on
            // the 5th leaves both on the 10th.
            this.DatePicker_EndDate.StartDate = this.DatePicker_BeginDate.SelectedDate;
            if (this.DatePicker_EndDate.SelectedDate < this.DatePicker_EndDate.StartDate)
            {
                this.DatePicker_EndDate.SelectedDate = this.DatePicker_BeginDate.SelectedDate;
            }
        }

        private void JwGroupBox_ScheduleType_Selected(KeyValueItem obj)
        {
            // 计划类型
            if (obj.EqualsKey("1"))
            {
                this.StackPanel_DatePicker.Visibility = Visibility.Collapsed;
            }
            else
            {
                this.StackPanel_DatePicker.Visibility = Visibility.Visible;
            }
        }

        public void SetShow(int curNum)
        {
            // Negative counts leave the description unchanged.
            if (curNum > -1)
            {
                SetDesc("当前计划" + curNum.ToString() + "个");
            }
        }

        private void Button_Reset_Click(object sender, RoutedEventArgs e)
        {
            this._AllvalueEntity.SetscheduleRangeSelected(false);
            this.ScheduleSelector_Schedule.ScheduleSource = this._AllvalueEntity.ScheduleValue;
        }

        private void Button_Weekend_Click(object sender, RoutedEventArgs e)
        {
            this._AllvalueEntity.SetscheduleRangeByDef(true);
            this.ScheduleSelector_Schedule.ScheduleSource = this._AllvalueEntity.ScheduleValue;
        }

        private void Button_WorkDays_Click(object sender, RoutedEventArgs e)
        {
            this._AllvalueEntity.SetscheduleRangeByDef(false);
            this.ScheduleSelector_Schedule.ScheduleSource = this._AllvalueEntity.ScheduleValue;
        }

        private void Button_All_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other preset buttons, this one only switches the display to the other
            // range and changes nothing in the working one.
            this.ScheduleSelector_Schedule.ScheduleSource = this._WorkenvalueEntity.ScheduleValue;
        }

        #region 获取数据和设置数据
        public Result<ModuleScheduleValue> GetValue()
        {
            try
            {
                var entity = new ModuleScheduleValue();

                // Key "1" means open-ended: it starts now and ends at the sentinel. A missing
                // selection gives a null key, which fails the comparison and takes the date-picker
                // branch.
                if ("1".Equals(this.JwGroupBox_ScheduleType.GetSelectedKey()?.ToString()))
                {
                    entity.BeginDate = DateTime.Now;
                    entity.EndDate = _UnlimitDate;
                }
                else
                {
                    entity.BeginDate = this.DatePicker_BeginDate.SelectedDate;
                    entity.EndDate = this.DatePicker_EndDate.SelectedDate;
                }

                bool bHasSchedule;

                // The flag comes back true only when no cell in the grid equals 1, and that case
                // becomes the failure below. A null grid counts as every hour selected.
                entity.Schedules = this.GetWeekHourSchedulesFromWeekKeySchedule(this.ScheduleSelector_Schedule.ScheduleSource, out bHasSchedule)?.ToArray();

                if (bHasSchedule)
                {
                    return this.Result.Fail("请选择投放时段");
                }

                return this.Result.Success(entity);
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as a generic failure instead of propagating
                // to the popup.
                FileLogger.Error("ModulePlatform fail", ex);
                return this.Result.Fail("系统出错");
            }
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(ModuleScheduleValue data)
        {
            if (data != null)
            {
                var entity = data as ModuleScheduleValue;

                // The open-ended type is recognised only by the end date; in that case BeginDate
                // is ignored and the pickers keep their current dates.
                if (entity.EndDate >= ModuleSchedule._UnlimitDate)
                {
                    this.JwGroupBox_ScheduleType.SetSelectedByKey("1");
                }
                else
                {
                    this.JwGroupBox_ScheduleType.SetSelectedByKey("2");
                    this.DatePicker_BeginDate.SelectedDate = (DateTime)entity.BeginDate;
                    this.DatePicker_EndDate.SelectedDate = (DateTime)entity.EndDate;
                }

                MScheduleValue[,] weekSchedules = new MScheduleValue[7, 24];
                // Null or empty schedules fall back to the grid of the untouched default range.
                var weekHourSchedules = entity.Schedules == null ? new PlanSchedule[] { } : entity.Schedules;
                if (weekHourSchedules == null || weekHourSchedules.Length == 0)
                {
                    weekSchedules = this._WorkenvalueEntity.ScheduleValue;
                }
                else
                {
                    int weekNo = 0;
                    int hourNo = 0;
                    // Rows are filled in array order, not by each row's Week field, and each Hour
                    // entry goes to the next column. A row with a null Hour leaves its cells
                    // unset, and the column counter resets for every row.
                    foreach (var schedule in weekHourSchedules)
                    {
                        if (schedule.Hour != null)
                        {
                            foreach (var item in schedule.Hour)
                            {
                                weekSchedules[weekNo, hourNo] = new MScheduleValue() { Value = item };
                                hourNo++;
                            }
                        }

                        weekNo++;
                        hourNo = 0;
                    }
                }

                this.ScheduleSelector_Schedule.ScheduleSource = weekSchedules;
            }
        }

        /// <summary>
        /// 获取周小时排期
        /// </summary>
        /// <param name="weekHourSource"></param>
        /// <returns></returns>
        private List<PlanSchedule> GetWeekHourSchedulesFromWeekKeySchedule(MScheduleValue[,] weekHourSource, out bool bHasSchedule)
        {
            // Starts true and is cleared by the first hour equal to 1, so it ends true only for a
            // grid with nothing selected.
            bHasSchedule = true;
            List<PlanSchedule> schdules = new List<PlanSchedule>();

            for (int weekNo = 0; weekNo < 7; weekNo++)
            {
                PlanSchedule schdule = new PlanSchedule();
                // Week is 1-based: grid row 0 becomes Week 1 and row 6 becomes Week 7.
                schdule.Week = weekNo + 1;
                schdule.Hour = new int[24];

                for (int hourNo = 0; hourNo < 24; hourNo++)
                {
                    if (weekHourSource != null)
                    {
                        // Values are copied as-is; only a value of 1 clears the flag, so any other
                        // value counts as unselected.
                        schdule.Hour[hourNo] = weekHourSource[weekNo, hourNo].Value;
                    }
                    else
                    {
                        // With no grid at all, every hour defaults to selected.
                        schdule.Hour[hourNo] = 1;
                    }

                    if (schdule.Hour[hourNo] == 1)
                    {
                        bHasSchedule = false;
                    }
                }

                schdules.Add(schdule);
            }

            return schdules;
        }
        #endregion
    }
}
