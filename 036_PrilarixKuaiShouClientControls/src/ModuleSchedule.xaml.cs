/*
 * Edits a weekly schedule as a 7 by 24 grid of day and hour cells, each with a value of 0 or 1.
 * The grid is stored as a 168-character string in which day i, hour j sits at index i*24+j. The
 * preset buttons load a pattern into the selector. Reset, Weekend and Workdays set it through the
 * editable MScheduleRange, while All uses a second MScheduleRange that no handler modifies.
 * GetValue turns the grid into that string and fails when no cell is 1.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleSchedule.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSchedule : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// The Reset, Weekend and Workdays buttons mutate this instance and then assign its
        /// ScheduleValue to the selector.
        /// </summary>
        MScheduleRange scheduleEditValue = new MScheduleRange();
        MScheduleRange scheduleEmpty = new MScheduleRange();

        public ModuleSchedule()
        {
            InitializeComponent();

            this.Button_All.Click += Button_All_Click;
            this.Button_WorkDays.Click += Button_WorkDays_Click;
            this.Button_Weekend.Click += Button_Weekend_Click;
            this.Button_Reset.Click += Button_Reset_Click;
        }

        private void Button_Reset_Click(object sender, RoutedEventArgs e)
        {
            this.scheduleEditValue.SetscheduleRangeSelected(false);
            this.ScheduleSelector_Schedule.ScheduleSource = this.scheduleEditValue.ScheduleValue;
        }

        private void Button_Weekend_Click(object sender, RoutedEventArgs e)
        {
            this.scheduleEditValue.SetscheduleRangeByDef(true);
            this.ScheduleSelector_Schedule.ScheduleSource = this.scheduleEditValue.ScheduleValue;
        }

        private void Button_WorkDays_Click(object sender, RoutedEventArgs e)
        {
            this.scheduleEditValue.SetscheduleRangeByDef(false);
            this.ScheduleSelector_Schedule.ScheduleSource = this.scheduleEditValue.ScheduleValue;
        }

        private void Button_All_Click(object sender, RoutedEventArgs e)
        {
            this.ScheduleSelector_Schedule.ScheduleSource = this.scheduleEmpty.ScheduleValue;
        }

        public Result<string> Result { get; private set; } = new Result<string>();

        public override IResult ResultFilter() => GetValue();

        public Result<string> GetValue()
        {
            string data = ScheduleValue2Arr(this.ScheduleSelector_Schedule.ScheduleSource, out bool isEmpty);

            if (isEmpty)
            {
                return this.Result.Fail("请设置活动时间");
            }

            return this.Result.Success(data);
        }

        public void SetValue(string data)
        {
            // A null or empty string gives an all-zero grid. Otherwise each cell is parsed from
            // one character, so day 1, hour 3 reads index 27. The string needs at least 168
            // characters.
            MScheduleValue[,] ScheduleSource = new MScheduleValue[7, 24];
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    if (string.IsNullOrEmpty(data))
                    {
                        ScheduleSource[i, j] = new MScheduleValue() { Value = 0 };
                    }
                    else
                    {
                        ScheduleSource[i, j] = new MScheduleValue() { Value = data.Substring(i * 24 + j, 1).ToInt() };
                    }
                }
            }
            this.ScheduleSelector_Schedule.ScheduleSource = ScheduleSource;
        }

        public void SetShow(int curNum)
        {
            this.SetDesc("共选择" + curNum.ToString() + "个地区");
        }

        /// <summary>
        /// Walks the grid day by day and then hour by hour, appending each cell value, which
        /// mirrors the layout that SetValue reads. isEmpty stays true unless some cell equals
        /// exactly 1.
        /// </summary>
        private string ScheduleValue2Arr(MScheduleValue[,] _ScheduleValue, out bool isEmpty)
        {
            var builder = new System.Text.StringBuilder();
            isEmpty = true;
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < 24; j++)
                {
                    builder.Append(_ScheduleValue[i, j].Value);
                    if (_ScheduleValue[i, j].Value == 1)
                    {
                        isEmpty = false;
                    }
                }
            }
            return builder.ToString();
        }
    }
}
