// The 7 x 24 week/hour grid of the Sogou schedule dialogs (ModulePlanSchedule.Schedule_Selector,
// ModuleSchedule), which no file of this part held: written in the plainest form its callers imply — one
// toggle per hour of each day (rows Monday ... Sunday), with the work-day, weekend and reset shortcuts.
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WeekDataItem = Prilarix.Editor.SogouSEM.Client.AppConfigAccount.WeekDataItem;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    public partial class ScheduleSelector : UserControl
    {
        private static readonly string[] SWeekNames = { "周一", "周二", "周三", "周四", "周五", "周六", "周日" };
        private readonly ToggleButton[,] _Cells = new ToggleButton[7, 24];

        public ScheduleSelector()
        {
            InitializeComponent();
            Grid_Hours.Children.Add(new TextBlock());
            for (int h = 0; h < 24; h++)
                Grid_Hours.Children.Add(new TextBlock() { Text = h.ToString() });
            for (int w = 0; w < 7; w++)
            {
                Grid_Hours.Children.Add(new TextBlock() { Text = SWeekNames[w] });
                for (int h = 0; h < 24; h++)
                {
                    _Cells[w, h] = new ToggleButton() { ToolTip = SWeekNames[w] + " " + h + ":00-" + (h + 1) + ":00" };
                    Grid_Hours.Children.Add(_Cells[w, h]);
                }
            }
        }

        /// <summary>
        /// Chooses every hour of Monday to Friday (the weekend is left as it is).
        /// </summary>
        public void SelectWeekDay()
        {
            SetDays(0, 5, true);
        }
        /// <summary>
        /// Chooses every hour of Saturday and Sunday (the work days are left as they are).
        /// </summary>
        public void SelectWeekEnd()
        {
            SetDays(5, 7, true);
        }
        /// <summary>
        /// Clears every hour.
        /// </summary>
        public void Reset()
        {
            SetDays(0, 7, false);
        }
        /// <summary>
        /// The grid as [day, hour] cells, day 0 = Monday (Week 1).
        /// </summary>
        public WeekDataItem[,] GetWeekHour()
        {
            var data = new WeekDataItem[7, 24];
            for (int w = 0; w < 7; w++)
                for (int h = 0; h < 24; h++)
                    data[w, h] = new WeekDataItem() { Week = w + 1, Hour = h, Value = _Cells[w, h].IsChecked == true };
            return data;
        }
        /// <summary>
        /// Shows the given cells; null clears the grid.
        /// </summary>
        public void SetWeekHour(WeekDataItem[,] data)
        {
            for (int w = 0; w < 7; w++)
                for (int h = 0; h < 24; h++)
                    _Cells[w, h].IsChecked = data != null && w < data.GetLength(0) && h < data.GetLength(1) && data[w, h] != null && data[w, h].Value == true;
        }

        private void SetDays(int from, int to, bool value)
        {
            for (int w = from; w < to; w++)
                for (int h = 0; h < 24; h++)
                    _Cells[w, h].IsChecked = value;
        }
    }
}
