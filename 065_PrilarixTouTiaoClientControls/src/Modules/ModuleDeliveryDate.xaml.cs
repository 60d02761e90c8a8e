/*
 * A popup control for picking a delivery schedule: either a consistent schedule with no dates, or
 * a custom range set with two date pickers. Init hides the pickers and sets both to today.
 * Choosing a schedule type then shows or hides the pickers. GetValue turns the current selection
 * into a success or failure result, and ResultFilter hands that same result to the popup base.
 * SetValue loads a stored model back into the controls; set IsEnabled before calling it, because
 * SetValue reads it.
 */
using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleDeliveryTime.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDeliveryDate : UserControlPopup, IResultFilter<ModelDeliveryDate>
    {
        /// <summary>
        /// 投放日期是否可修改，不可修改的话，则必须是今天开始投放
        /// </summary>
        public bool IsEnabled;

        /// <summary>
        /// Created once in the constructor, and each GetValue call returns through its Success or
        /// Fail.
        /// </summary>
        public Controls.Models.Result<ModelDeliveryDate> Result { get; private set; }

        public ModuleDeliveryDate()
        {
            Result = new Models.Result<ModelDeliveryDate>();
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            this.StackPanel_DatePicker.Visibility = System.Windows.Visibility.Collapsed;
            this.JwGroupBox_ScheduleType.Selected += JwGroupBox_ScheduleType_Selected;
            this.DatePicker_StartDate.SelectedDate = DateTime.Now;
            this.DatePicker_EndDate.SelectedDate = DateTime.Now;

            this.DatePicker_StartDate.StartDate = DateTime.Now;
            this.DatePicker_EndDate.StartDate = DateTime.Now;
        }

        /// <summary>
        /// The date pickers are shown only for the PIEIE_TIME key; any other key collapses them.
        /// </summary>
        private void JwGroupBox_ScheduleType_Selected(KeyValueItem a)
        {
            if (a.EqualsKey(QuaveNor.V3.Feed.Toutiao.ScheduleTypeHelper.EScheduleType.PIEIE_TIME.Value))
            {
                StackPanel_DatePicker.Visibility = System.Windows.Visibility.Visible;
            }
            else
            {
                StackPanel_DatePicker.Visibility = System.Windows.Visibility.Collapsed;
            }
        }

        public Controls.Models.Result<ModelDeliveryDate> GetValue()
        {
            ModelDeliveryDate data = new ModelDeliveryDate();

            // Key 0 means the consistent schedule, so the pickers are not read even if they are
            // visible.
            if (this.JwGroupBox_ScheduleType.GetSelectedKey<int>() == 0)
            {
                data.scheduletype = QuaveNor.Toutiao.EGroupPutInTimeType.Consistent;
                data.StartDate = null;
                data.EndDate = null;
                return Result.Success(data);
            }

            DateTime sDate = DatePicker_StartDate.SelectedDate;
            DateTime eDate = DatePicker_EndDate.SelectedDate;

            // Only the date parts are compared, so a start at 18:00 today and an end at 09:00
            // today still succeeds.
            if (sDate.Date > eDate.Date)
            {
                return Result.Fail("开始投放时间，不能晚于结束投放时间");
            }

            data.scheduletype = QuaveNor.Toutiao.EGroupPutInTimeType.Custom;
            data.StartDate = sDate;
            data.EndDate = eDate;

            return Result.Success(data);
        }

        public override Interface.IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(ModelDeliveryDate data)
        {
            if (data == null) return;
            // StartDate can hold null, and a null nullable turns into an empty string, so a
            // missing date falls back to now.
            DateTime startDate = string.IsNullOrEmpty(data.StartDate.ToString()) ? DateTime.Now : MyConvert.ToDateTime(data.StartDate);
            DateTime endDate = string.IsNullOrEmpty(data.EndDate.ToString()) ? DateTime.Now : MyConvert.ToDateTime(data.EndDate);
            // When IsEnabled is false the start picker is locked, and a stored start date before
            // today is moved to today.
            if (!IsEnabled)
            {
                if (startDate.Date < DateTime.Now.Date)
                {
                    startDate = DateTime.Now;
                }
                DatePicker_StartDate.IsEnabled = false;
            }
            // Both branches set the same dates and differ only in which schedule key gets
            // selected.
            if (data.scheduletype == QuaveNor.Toutiao.EGroupPutInTimeType.Consistent)
            {
                JwGroupBox_ScheduleType.SetSelectedByKey(QuaveNor.V3.Feed.Toutiao.ScheduleTypeHelper.EScheduleType.TODAY_REVIVAL_TIME.Value);
                this.DatePicker_StartDate.SelectedDate = startDate;
                this.DatePicker_EndDate.SelectedDate = endDate;
            }
            else
            {
                JwGroupBox_ScheduleType.SetSelectedByKey(QuaveNor.V3.Feed.Toutiao.ScheduleTypeHelper.EScheduleType.PIEIE_TIME.Value);
                this.DatePicker_StartDate.SelectedDate = startDate;
                this.DatePicker_EndDate.SelectedDate = endDate;
            }
        }

        /// <summary>
        /// A negative count leaves the description as it was; for example, 3 gives "选了3个js".
        /// </summary>
        public void SetShow(int curNum)
        {
            if (curNum > -1)
            {
                this.SetDesc("选了" + curNum.ToString() + "个js");
            }
        }
    }
}
