/*
 * Popup control that edits a weekly schedule as a grid of 7 days by 24 hours and returns it as
 * PlanSchedule entries. The constructor builds the controls and then wires the schedule-type
 * selector and the three preset buttons, which forward to Schedule_Selector. GetValue, which
 * ResultFilter also calls, reads the grid from the selector and uses ConvertPlanSchedule to turn
 * it into seven entries. It reports any failure through the single Result instance.
 */
using Prilarix.Common;
using Prilarix.Common.Extensions;
using QuaveNor.Model;
using System;
using System.Windows;
using Prilarix.Control;
using System.Text;
namespace Prilarix.Editor.SogouSEM.Client.Controls.Modules
{
    /// <summary>
    /// ModulePlanSchedule.xaml 的交互逻辑
    /// </summary>
    public partial class ModulePlanSchedule : UserControlPopup, IResultFilter<PlanSchedule[]>
    {

        Result<PlanSchedule[]> _Result = new Result<PlanSchedule[]>();
        public Result<PlanSchedule[]> Result { get => _Result; private set => _Result = value; }

        public ModulePlanSchedule()
        {
            InitializeComponent();
            // Preview has to run after InitializeComponent, because it attaches handlers to named
            // controls that exist only once the XAML is loaded.
            Preview();
        }
        /// <summary>
        /// 绑定事件
        /// </summary>
        private void Preview()
        {
            this.JwGroupBox_ScheduleType.Selected += JwGroupBox_ScheduleType_Selected;
            this.Button_WorkDay.Click += Button_WorkDay_Click;
            this.Button_WeekEnd.Click += Button_WeekEnd_Click;
            this.Button_ReSet.Click += Button_ReSet_Click;
        }
        /// <summary>
        /// 计划标准设置 - 设定将显示的内容
        /// </summary>
        private void JwGroupBox_ScheduleType_Selected(KeyValueItem a)
        {
            // The key "Special" hides the content panel, and every other key shows it.
            if (a.EqualsKey("Special"))
            {
                this.Panel_Content.Visibility = System.Windows.Visibility.Collapsed;

            }
            else
            {
                this.Panel_Content.Visibility = System.Windows.Visibility.Visible;
            }
        }
        /// <summary>
        /// 设置工作日排期
        /// </summary>
        private void Button_WorkDay_Click(object a, RoutedEventArgs b)
        {
            Schedule_Selector.SelectWeekDay();
        }
        /// <summary>
        /// 设置休息日排期
        /// </summary>
        private void Button_WeekEnd_Click(object a, RoutedEventArgs b)
        {
            Schedule_Selector.SelectWeekEnd();
        }
        /// <summary>
        /// 重置排期
        /// </summary>
        private void Button_ReSet_Click(object a, RoutedEventArgs b)
        {
            Schedule_Selector.Reset();
        }
        /// <summary>
        /// 取得返回值
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<PlanSchedule[]> GetValue()
        {
            try
            {
                // The grid is indexed [day, hour].
                var sc = Schedule_Selector.GetWeekHour();
                PlanSchedule[] weeks = ConvertPlanSchedule(sc);
                return this.Result.Success(weeks);
            }
            catch (Exception ex)
            {
                LogProvider.Logger.Error("ModulePlanSchedule：GetValue", ex);
                // Errors are logged and returned as a failure, including an index error when the
                // grid is smaller than 7 by 24.
                return this.Result.Fail(StringConstantPool.GetString("OxHA0Og8Zx"));
            }
        }

        /// <summary>
        /// Needs data to be at least 7 by 24 and each Hour array to have at least 24 slots; each
        /// day's Week is copied from the hour-0 cell of its row.
        /// </summary>
        private PlanSchedule[] ConvertPlanSchedule(AppConfigAccount.WeekDataItem[,] data)
        {
            PlanSchedule[] weeks = new PlanSchedule[7];
            for (int i = 0; i < 7; i++)
            {
                // Every day gets an entry even if no hour is set; such a day keeps PlanSchedule's
                // default Hour.
                weeks[i] = new PlanSchedule();
            }
            for (int w = 0; w < 7; w++)
            {
                // Week is set for every day from its grid row. Example: only day 2, hour 9
                // selected gives weeks[2].Hour[9] = 1, and the other six keep default Hour.
                weeks[w].Week = data[w, 0].Week;
                for (int h = 0; h < 24; h++)
                {
                    var t = data[w, h].Value;
                    // Only a true cell writes 1, and any other value leaves that hour at its
                    // default.
                    if (t == true)
                    {
                        weeks[w].Hour[h] = 1;
                    }

                }
            }
            return weeks;
        }
        public void SetValue(PlanSchedule[] data)
        {
            this.JwGroupBox_ScheduleType.SetSelectedByKey("Common");
            this.Schedule_Selector.SetWeekHour(null);
        }
    }
}
