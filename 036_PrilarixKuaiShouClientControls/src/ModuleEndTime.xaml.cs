/*
 * Edits an end-time setting that either starts now with no end (type key "0") or covers a chosen
 * begin and end date (type key "1"). The constructor defaults both pickers to today and blocks
 * earlier dates. The begin-date handler then keeps the end date from falling before the begin
 * date. GetValue turns the current choice into an MEndTime, logging any exception and reporting a
 * generic failure. SetValue picks the type from whether EndDate has a value.
 */
using Prilarix.Common;
using Prilarix.Data.V3.Kuaishou;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleEndTime.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleEndTime : UserControlPopup, IResultFilter<MEndTime>
    {
        Result<MEndTime> result;
        public ModuleEndTime()
        {
            result = new Result<MEndTime>();
            this.InitializeComponent();
            // Hidden, unlike Collapsed, keeps the date row's layout space while type "0" is
            // selected.
            StackPanel_EndTime.Visibility = Visibility.Hidden;
            DatePicker_BeginDate.SelectedDateChanged += BeginDate_SelectedDateChanged;
            JwGroupBox_EndTimeType.Selected += JwGroupBox_EndTimeType_Selected;
            DatePicker_BeginDate.SelectedDate = DateTime.Now;
            DatePicker_BeginDate.StartDate = DateTime.Now;
            DatePicker_EndDate.SelectedDate = DateTime.Now;
            DatePicker_EndDate.StartDate = DateTime.Now;
        }

        private void JwGroupBox_EndTimeType_Selected(KeyValueItem obj)
        {
            if (obj.EqualsKey("1"))
                StackPanel_EndTime.Visibility = Visibility.Visible;
            else
                StackPanel_EndTime.Visibility = Visibility.Hidden;

        }
        /// <summary>
        /// 设置当前展示的结束时间数量
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            this.SetDesc($"已展示{curNum}个结束时间.");
        }

        /// <summary>
        /// 开始日期的改变事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BeginDate_SelectedDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Moving the begin date raises the earliest allowed end date to match. For example,
            // with the end on the 5th and the begin moved to the 10th, the end picker is pushed to
            // the 10th.
            DatePicker_EndDate.StartDate = DatePicker_BeginDate.SelectedDate;
            // If either date is null, this lifted comparison is false, so no clamping happens.
            if (DatePicker_EndDate.SelectedDate < DatePicker_EndDate.StartDate)
            {
                DatePicker_EndDate.SelectedDate = DatePicker_BeginDate.SelectedDate;
            }
        }
        public Result<MEndTime> Result { get => result; private set => result = value; }
        public Result<MEndTime> GetValue()
        {
            try
            {
                MEndTime model = new MEndTime();
                if ("0".Equals(JwGroupBox_EndTimeType.GetSelectedKey()))
                {
                    // For type "0" only BeginDate is filled, with the current time, and EndDate
                    // stays at the model's default.
                    model.BeginDate = DateTime.Now;
                }
                else
                {
                    // The range is copied straight from the pickers; the begin-date handler is
                    // what keeps end on or after begin.
                    model.BeginDate = DatePicker_BeginDate.SelectedDate;
                    model.EndDate = DatePicker_EndDate.SelectedDate;
                }
                return this.Result.Success(model);
            }
            catch (Exception ex)
            {
                MLogs.Log.Error("GetValue()失败", ex);
                return this.Result.Fail("出错了");
            }
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public void SetValue(MEndTime data)
        {
            // A present EndDate is what marks a date range. Without one, the pickers keep whatever
            // they already showed and data.BeginDate is not applied.
            if (data.EndDate.HasValue)
            {
                JwGroupBox_EndTimeType.SetSelectedByKey("1");
                DatePicker_BeginDate.SelectedDate = data.BeginDate;
                DatePicker_EndDate.SelectedDate = data.EndDate.Value;
            }
            else
            {
                JwGroupBox_EndTimeType.SetSelectedByKey("0");
            }
        }

    }
}
