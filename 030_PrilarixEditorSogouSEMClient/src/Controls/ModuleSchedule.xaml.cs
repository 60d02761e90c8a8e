// The plan schedule dialog of PlanAdd ("分时折扣") and PlanEdit ("配置投放速度"), which no file of this part
// held: written in the plainest form its callers imply — the week/hour grid, filled from the plan's
// schedule (SetValue) and answered as one PlanSchedule per day with Hour[h] = 1 for each chosen hour.
using System;
using System.Windows;
using QuaveNor.Model;
using WeekDataItem = Prilarix.Editor.SogouSEM.Client.AppConfigAccount.WeekDataItem;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class ModuleSchedule : UserControlPopup, IResultFilter<ScheduleModel>
    {
        private Result<ScheduleModel> _Result = new Result<ScheduleModel>();
        public Result<ScheduleModel> Result { get => _Result; private set => _Result = value; }

        public ModuleSchedule()
        {
            InitializeComponent();
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<ScheduleModel> GetValue()
        {
            try
            {
                var data = Schedule_Selector.GetWeekHour();
                var weeks = new PlanSchedule[7];
                for (int w = 0; w < 7; w++)
                {
                    weeks[w] = new PlanSchedule() { Week = w + 1 };
                    for (int h = 0; h < 24; h++)
                        weeks[w].Hour[h] = data[w, h].Value == true ? 1 : 0;
                }
                return this.Result.Success(new ScheduleModel() { Schedules = weeks });
            }
            catch (Exception ex)
            {
                Log4NetHelper.Error("ModuleSchedule.GetValue", ex);
                return this.Result.Fail("读取投放时段失败");
            }
        }

        /// <summary>
        /// Shows the given schedule (a day's Week 1..7 picks its row, Hour[h] != 0 its hours); null or
        /// no schedules clear the grid.
        /// </summary>
        public void SetValue(ScheduleModel data)
        {
            var cells = new WeekDataItem[7, 24];
            if (data != null && data.Schedules != null)
            {
                foreach (var day in data.Schedules)
                {
                    if (day == null || day.Hour == null || day.Week < 1 || day.Week > 7) continue;
                    for (int h = 0; h < 24 && h < day.Hour.Length; h++)
                        cells[day.Week - 1, h] = new WeekDataItem() { Week = day.Week, Hour = h, Value = day.Hour[h] != 0 };
                }
            }
            Schedule_Selector.SetWeekHour(cells);
        }

        private void Button_WorkDay_Click(object sender, RoutedEventArgs e)
        {
            Schedule_Selector.SelectWeekDay();
        }
        private void Button_WeekEnd_Click(object sender, RoutedEventArgs e)
        {
            Schedule_Selector.SelectWeekEnd();
        }
        private void Button_ReSet_Click(object sender, RoutedEventArgs e)
        {
            Schedule_Selector.Reset();
        }
    }
}
