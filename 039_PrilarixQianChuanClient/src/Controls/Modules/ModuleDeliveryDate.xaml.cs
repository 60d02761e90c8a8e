/*
 * Popup for choosing a delivery schedule; it turns the choice into a ModelDeliveryDate wrapped in
 * a Result. Selecting key 1 in the schedule group box shows the date-range panel through
 * OnResult_Click, and any other key hides it. GetValue reads the group box and, for key 1, the two
 * pickers, and ResultFilter passes that result to the popup base. SetValue loads a saved model
 * back into the group box and pickers, and SetShow sets the prompt text.
 */
using QuaveNor.Feed.Qianchuan;

using System;

using System.Windows;
using System.Windows.Controls;

using Prilarix.QianChuan.Client.Controls.Models;
using Prilarix.Common;

namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleDeliveryDate.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDeliveryDate : UserControlPopup, Interface.IResultFilter<ModelDeliveryDate>
    {
        public ModuleDeliveryDate()
        {
            // Result is created before InitializeComponent, so it exists when GetValue later calls
            // Success or Fail on it.
            Result = new Models.Result<ModelDeliveryDate>();
            InitializeComponent();

            // The range panel starts hidden, and only a Selected event carrying key 1 shows it
            // again.
            StackPanel_DatePicker.Visibility = Visibility.Collapsed;
            this.JwGroupBox_ScheduleType.Selected += new System.Action<Prilarix.Common.KeyValueItem>(OnResult_Click);

            // Both pickers open on today, so choosing key 1 without touching them gives a one-day
            // range that passes the order check in GetValue.
            DatePicker_StartDate.SelectedDate = System.DateTime.Now;
            DatePicker_EndDate.SelectedDate = System.DateTime.Now;

            DatePicker_StartDate.StartDate = DateTime.Now;
            DatePicker_EndDate.StartDate = DateTime.Now;
        }

        private void OnResult_Click(KeyValueItem a)
        {
            if (a.EqualsKey("1"))
            {
                StackPanel_DatePicker.Visibility = Visibility.Visible;
            }
            else
            {
                StackPanel_DatePicker.Visibility = Visibility.Collapsed;
            }
        }

        private Models.Result<ModelDeliveryDate> result;

        public Models.Result<ModelDeliveryDate> Result
        {
            get { return result; }
            private set { result = value; }
        }

        public Models.Result<ModelDeliveryDate> GetValue()
        {
            ModelDeliveryDate data = new ModelDeliveryDate();

            // Any key that is neither ALL_DAY's value nor 1 falls to the CUSTOM_TIME branch, which
            // sets no dates.
            if (JwGroupBox_ScheduleType.GetSelectedKey<int>() == (int)EScheduleType.ALL_DAY)
            {
                data.ScheduleType = EScheduleType.ALL_DAY;
                data.StartDate = null;
                data.EndDate = null;

                return Result.Success(data);
            }
            else if (1 == JwGroupBox_ScheduleType.GetSelectedKey<int>())
            {
                DateTime startDate = DatePicker_StartDate.SelectedDate;
                DateTime endDate = DatePicker_EndDate.SelectedDate;

                // Only calendar days are compared, so a start and end on the same day pass, while
                // a start on the 5th with an end on the 3rd fails here.
                if (startDate.Date > endDate.Date)
                {
                    return Result.Fail("结束日期必须大于起始日期");
                }

                data.ScheduleType = EScheduleType.FIXED_TIME;

                data.StartDate = startDate;
                data.EndDate = endDate;

                return Result.Success(data);
            }
            else
            {
                data.ScheduleType = EScheduleType.CUSTOM_TIME;
                data.StartDate = null;
                data.EndDate = null;

                return Result.Success(data);
            }
        }

        public override Interface.IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(ModelDeliveryDate data)
        {
            // A null model leaves the controls exactly as they are.
            if (data == null) return;

            // A date whose text is empty falls back to now, and any other date goes through
            // MyConvert.ToDateTime; every branch below then loads both dates into the pickers,
            // whatever the schedule type.
            DateTime startDate = string.IsNullOrEmpty(data.StartDate.ToString()) ? DateTime.Now : MyConvert.ToDateTime(data.StartDate);
            DateTime endDate = string.IsNullOrEmpty(data.EndDate.ToString()) ? DateTime.Now : MyConvert.ToDateTime(data.EndDate);
            // Once any model is loaded, the start date can no longer be changed in its picker.
            this.DatePicker_StartDate.IsEnabled = false;

            if (data.ScheduleType == EScheduleType.ALL_DAY)
            {
                this.JwGroupBox_ScheduleType.SetSelectedByKey(((int)EScheduleType.ALL_DAY).ToString());
                DatePicker_StartDate.SelectedDate = startDate;
                DatePicker_EndDate.SelectedDate = endDate;
            }
            else if (data.ScheduleType == EScheduleType.FIXED_TIME)
            {
                this.JwGroupBox_ScheduleType.SetSelectedByKey(((int)EScheduleType.FIXED_TIME).ToString());
                DatePicker_StartDate.SelectedDate = startDate;
                DatePicker_EndDate.SelectedDate = endDate;
            }
            else
            {
                this.JwGroupBox_ScheduleType.SetSelectedByKey(((int)EScheduleType.CUSTOM_TIME).ToString());
                DatePicker_StartDate.SelectedDate = startDate;
                DatePicker_EndDate.SelectedDate = endDate;
            }
        }
        public void SetShow(int curNum)
        {
            // A negative count leaves the prompt unchanged; for example, 3 shows 请选择(1-3个).
            if ((curNum) > -1)
            {
                this.SetDesc("请选择(1-" + curNum.ToString() + "个)");
            }
        }
    }
}
