/*
 * Converts between a 7-row, 48-column grid of slot values shown by ScheduleSelector_Schedule and a
 * list of weekly PlanSchedule entries. GetValue, also reached through ResultFilter, reads the
 * selector's ScheduleSource, flattens each row into one PlanSchedule, and rejects a grid with no
 * slot set to 1. SetValue goes the other way. It rebuilds the grid from a schedule list, or takes
 * the grid held in LScheduleValue when the list is empty or serializes to the same JSON as
 * tempScheduleValue. The range buttons act on mselectValue, a range object separate from the
 * selector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.ExControl;
using QuaveNor.Toutiao;
using System.Windows.Controls;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.TouTiao.Model;
using Prilarix.Common;
using Prilarix.Control;
using PlanSchedule = global::QuaveNor.Model.PlanTtSchedule;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using Prilarix.TouTiao.Client.Controls.Models;
    using Prilarix.TouTiao.Client.Controls.Interface;
    public partial class ModuleSchedule : UserControlPopup, IResultFilter<ModuleScheduleValue>
    {
        internal static readonly DateTime LastRun = DateTime.Now;
        /// <summary>
        /// Starts as Consts.DEFAULT_PLAN. SetValue compares the JSON of incoming schedules with it
        /// to decide whether to reuse the grid held in LScheduleValue.
        /// </summary>
        private string tempScheduleValue;//缓存的上一次数据
        Prilarix.TouTiao.Model.MScheduleRange mselectValue = new Prilarix.TouTiao.Model.MScheduleRange();

        /// <summary>
        /// Supplies the grid that SetValue puts into the selector when incoming schedules are empty
        /// or match tempScheduleValue.
        /// </summary>
        private Prilarix.ExControl.MScheduleRange LScheduleValue = new Prilarix.ExControl.MScheduleRange();

        // The shared schedule popup 065 PlanControl's schedule menu fetches, made on first use.
        private static ModuleSchedule _instance;
        public static ModuleSchedule Instance => _instance ?? (_instance = new ModuleSchedule());

        public ModuleSchedule()
        {
            this.InitializeComponent();
            tempScheduleValue = Consts.DEFAULT_PLAN;
        }

        /// <summary>
        /// 检测重复，使用
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            // Negative counts leave the existing description as it was.
            if (curNum > -1)
            {
                this.SetDesc("当前选择的是 " + curNum.ToString() + " 组人群");
            }
        }

        private void ButtonCancelSelect_Click(object a, System.Windows.RoutedEventArgs b)
        {
            //取消选择 
            this.mselectValue.SetscheduleRangeSelected(false);
        }

        private void ButtonSetEnable_Click(object a, System.Windows.RoutedEventArgs b)
        {
            //设置选定区域启用
            this.mselectValue.SetscheduleRangeByDef(true);
        }

        private void ButtonSetDisable_Click(object a, System.Windows.RoutedEventArgs b)
        {
            this.mselectValue.SetscheduleRangeByDef(false);
        }

        private void ButtonCopyValue_Click(object a, System.Windows.RoutedEventArgs b)
        {


        }

        /// <summary>
        /// Reused across calls, so GetValue reports every outcome through this same object's Fail
        /// and Success.
        /// </summary>
        public Result<ModuleScheduleValue> Result { get; private set; } = new Result<ModuleScheduleValue>();

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public Result<ModuleScheduleValue> GetValue()
        {
            try
            {
                ModuleScheduleValue moduleValue = new ModuleScheduleValue();
                bool isAllZero = false;
                // Any exception here, such as a null cell or a grid smaller than 7 by 48, is
                // caught below and returned as a failure instead of being thrown to the caller.
                moduleValue.Schedule = FormatterSchedule(this.ScheduleSelector_Schedule.ScheduleSource, out isAllZero);
                // Only a grid with no slot equal to 1 is refused. A null source never reaches here
                // as all-zero, because FormatterSchedule fills it with 1s.
                if (isAllZero)
                {
                    return Result.Fail("投放时段不可全部设置为不投放，否则视为【系统推荐】");
                }
                return Result.Success(moduleValue);
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("ExModuleSchedule-GetValue异常:", ex);
                return Result.Fail("模块为空");
            }
        }

        /// <summary>
        /// Builds one PlanSchedule per row, with Week numbered 1 to 7 and Hour copying the row's 48
        /// values. bisAllZero stays true only if no slot equals exactly 1, so a grid of only 0s and
        /// 2s also counts as all-zero. For example, a grid whose only 1 is cell [3,10] gives Week 4
        /// with Hour[10] = 1, and bisAllZero becomes false.
        /// </summary>
        private List<PlanSchedule> FormatterSchedule(Prilarix.ExControl.MScheduleValue[,] exPlanValue, out bool bisAllZero)
        {
            bisAllZero = true;

            List<PlanSchedule> schedules = new List<PlanSchedule>();
            for (int i = 0; i < 7; i++)
            {
                PlanSchedule schedule = new PlanSchedule() { Week = i + 1, Hour = new int[48] };
                for (int j = 0; j < 48; j++)
                {
                    if (exPlanValue != null)
                    {
                        schedule.Hour[j] = exPlanValue[i, j].Value;
                    }
                    else
                    {
                        // Without a source grid every slot defaults to 1, so the result is a full
                        // schedule and is never all-zero.
                        schedule.Hour[j] = 1;
                    }

                    if (schedule.Hour[j] == 1)
                    {
                        bisAllZero = false;
                    }
                }

                schedules.Add(schedule);
            }
            return schedules;
        }

        public void SetValue(ModuleScheduleValue data)
        {
            if (data != null)
            {
                ModuleScheduleValue value = data;
                // The JSON form is used only for the comparison with tempScheduleValue below.
                string scheduleValue = MyJson.SerializeObject(data.Schedule, "");
                Prilarix.ExControl.MScheduleValue[,] resetSchedule = new Prilarix.ExControl.MScheduleValue[7, 48];
                // A null Schedule becomes an empty array, which then takes the cached-grid branch.
                PlanSchedule[] exPlanValue = value.Schedule == null ? new PlanSchedule[0] : value.Schedule.ToArray();
                if (exPlanValue == null || exPlanValue.Length == 0 || scheduleValue == tempScheduleValue)
                {
                    //Get 缓存
                    resetSchedule = LScheduleValue.ScheduleValue;
                }
                else
                {
                    int i = 0;
                    int j = 0;
                    // Entry order, not Week, sets the row, so the first entry fills row 0. An
                    // entry with a null Hour still advances the row and leaves that row's cells
                    // null. More than 7 entries, or more than 48 hours in one entry, throws
                    // IndexOutOfRangeException, which SetValue does not catch.
                    foreach (PlanSchedule pSchedule in exPlanValue)
                    {
                        if (pSchedule.Hour != null)
                        {
                            foreach (int h in pSchedule.Hour)
                            {
                                resetSchedule[i, j] = new Prilarix.ExControl.MScheduleValue() { Value = h };
                                j++;
                            }
                        }

                        i++;
                        // Resets the column so each entry starts at slot 0 of its own row.
                        j = 0;
                    }
                }

                // Cells that were never filled stay null, and a later GetValue then ends in its
                // catch block.
                this.ScheduleSelector_Schedule.ScheduleSource = resetSchedule;
            }
        }
    }
}
