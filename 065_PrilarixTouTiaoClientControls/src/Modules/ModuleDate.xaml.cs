/*
 * Provides a popup form for the delivery schedule. A group chooses between no limit and fixed
 * scheduling, and the end-date picker is shown only for fixed scheduling. GetValue reads the
 * choice into a ModelDate, setting Check, EndDate and scheduletype together, and ResultFilter
 * hands that Result on as IResult. SetValue does the reverse, selecting the matching option by its
 * text key. SetShow writes the uploaded-ad count into the base description.
 */
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleDate.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDate : UserControlPopup, IResultFilter<ModelDate>
    {
        public ModuleDate()
        {
            InitializeComponent();
            // A selection of 不限 hides the picker, and any other selection shows it.
            this.JwGroupBox_ScheduleType.Selected += (a) =>
            {
                if (a.EqualsKey("不限"))
                {
                    this.StackPanel_DatePicker.Visibility = Visibility.Collapsed;
                }
                else
                {
                    //定时投放
                    this.StackPanel_DatePicker.Visibility = Visibility.Visible;
                }
            };
            //默认时间设置当前时间
            this.DatePicker_EndDate.SelectedDate = DateTime.Now; this.DatePicker_EndDate.StartDate = DateTime.Now;

        }
        /// <summary>
        /// 设置已上传广告数提示
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            // Negative counts skip the message and leave the description as it was.
            if (curNum > -1)
            {
                base.SetDesc("当前已上传" + curNum.ToString() + "个广告,再生成会超过100个广告数限制");
            }
        }

        #region
        internal static readonly DateTime NoLimit = DateTime.Now;
        public Result<ModelDate> Result { get; private set; } = new Result<ModelDate>();

        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 获取时间日期
        /// </summary>
        public Result<ModelDate> GetValue()
        {
            try
            {
                ModelDate mdate = new ModelDate();
                // Key 0 means no limit: Check is false, there is no end date and the type is
                // CURRENT_DAY. Any other key gives FIXED_SCHEDULING with the picker's date, which
                // can be null if nothing is selected.
                if (this.JwGroupBox_ScheduleType.GetSelectedKey<int>() == 0)
                {
                    mdate.Check = false;
                    mdate.EndDate = null;
                    mdate.scheduletype = EGroupPutInTimeType.CURRENT_DAY;
                }
                else
                {
                    mdate.EndDate = this.DatePicker_EndDate.SelectedDate;
                    mdate.Check = true;
                    mdate.scheduletype = EGroupPutInTimeType.FIXED_SCHEDULING;
                }


                return Result.Success(mdate);
            }
            catch (Exception exc)
            {
                // An exception while reading the controls is logged and returned as a failure
                // instead of propagating to the caller.
                Log.Error("获取时间日期", exc);
                return Result.Fail("时间范围选择有问题");
            }
        }

        public void SetValue(ModelDate data)
        {
            // Null data leaves the controls untouched.
            if (data != null)
            {
                ModelDate date = data;
                // Any scheduletype other than CURRENT_DAY is treated as fixed scheduling, and
                // EndDate must then have a value, because .Value is read.
                if (date.scheduletype == EGroupPutInTimeType.CURRENT_DAY)
                {
                    //不限
                    this.JwGroupBox_ScheduleType.SetSelectedByKey("不限");
                }
                else
                {
                    //定时投放
                    this.JwGroupBox_ScheduleType.SetSelectedByKey("定时投放");
                    this.DatePicker_EndDate.SelectedDate = date.EndDate.Value;
                }
            }
        }
        #endregion
    }
}
