using Prilarix.Common;
using Prilarix.Control;
using log4net;
using System;
using System.Windows;
using System.Windows.Controls;
using QuaveNor.Model;
// The grid's cell (CellSelectedInfo) is the client's Scheduled: its Week, Hour and Value.
using CellSelectedInfo = Prilarix.Editor.BaiduSEM.Client.Controls.Scheduled;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Modules
{
    /// <summary>
    /// 排程
    /// </summary>
    public partial class ModulePlanSchedule : UserControlPopup, IResultFilter<PlanSchedule[]>
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ModulePlanSchedule()
        {
            // One Result instance is created here and is reused by every call to GetValue.
            this.Result = new Result<PlanSchedule[]>();

            InitializeComponent();

            // Choosing the "TimeInterval" key hides the hour grid; any other key shows it again.
            this.JwGroupBox_ScheduleType.Selected += (a) =>
            {
                if (a.EqualsKey("TimeInterval"))
                    this.Panel_Content.Visibility = Visibility.Collapsed;
                else
                    this.Panel_Content.Visibility = Visibility.Visible;
            };

            this.Button_WorkDay.Click += (a, b) => { this.Schedule_Selector.SelectWeekDay(); };
            this.Button_WeekEnd.Click += (a, b) => { this.Schedule_Selector.SelectWeekEnd(); };
            this.Button_ReSet.Click += (a, b) => { this.Schedule_Selector.Reset(); };
        }

        /// <summary>
        /// Result result object.
        /// </summary>
        public Result<PlanSchedule[]> Result { get; private set; }

        /// <inheritdoc/>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <inheritdoc/>
        public Result<PlanSchedule[]> GetValue()
        {
            // Any failure while reading the grid is logged and returned as a failed Result, so the
            // exception does not reach the caller.
            try
            {
                return this.Result.Success(CreateScheduleData(this.Schedule_Selector.GetSelecteds()));
            }
            catch (Exception ex)
            {
                LogHelper.Error("GetValue", ex);
                return this.Result.Fail("数据获取失败!");
            }

        }

        /// <summary>
        /// Always returns seven entries, one per grid row, and reads 24 hour columns per row, so
        /// selecteds must be at least 7 by 24.
        /// </summary>
        private PlanSchedule[] CreateScheduleData(CellSelectedInfo[,] selecteds)
        {
            var result = new PlanSchedule[7];
            for (var i = 0; i < 7; ++i)
                result[i] = new PlanSchedule();
            for (var i = 0; i < 7; ++i)
            {
                result[i].Week = selecteds[i, 0].Week;
                for (var k = 0; k < 24; ++k)
                {
                    // For example, selecting hours 9 and 10 in row 0 sets result[0].Hour[9] and
                    // result[0].Hour[10] to 1. Week is set for every row from its cells, so a row
                    // with nothing selected keeps only PlanSchedule's default Hour.
                    if (selecteds[i, k].Value == true)
                    {
                        result[i].Hour[k] = 1;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 界面设定快照.
        /// </summary>
        public void SetValue(PlanSchedule[] data)
        {

            // Puts the type selector on key "0" and clears the grid's view state.
            this.JwGroupBox_ScheduleType.SetSelectedByKey(new string[] { "0" });
            this.Schedule_Selector.ReSetViewState(null);
        }
    }
}
