/*
 * A WPF popup for creating or editing a single "smart create" plan. The constructor sets which
 * group boxes are visible from the model level's optimisation target, and GetValue later reads
 * those visibilities to decide which inputs count. GetValue builds and validates a plan from the
 * inputs; Submit then either raises EditorEvent, in edit mode, or adds a new entry to
 * PreviewItemData. It can also save the plan as a template. SetValue(data) loads an existing plan
 * into the controls and switches the popup into edit mode. ToPlanSchedules converts the 7-by-24
 * schedule grid into per-week records, and SetValue converts them back.
 */
using Prilarix.Common;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls.SmartCreate.Modules;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Valid;
using QuaveNor;
using QuaveNor.Feed.Lanmenia;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// AddPlan.xaml の相互作用ロジック
    /// </summary>
    public partial class AddPlan : SmartCreateControlPopup, IResultFilter<SmartCreatePlanModel>
    {
        #region 属性

        /// <summary>
        /// Holds the last plan that passed GetValue, or the plan passed to SetValue. Submit reads
        /// it after GetValue, and GetValue reads its TemplateName to derive the new one.
        /// </summary>
        private SmartCreatePlanModel mPlanData = new SmartCreatePlanModel();

        /// <summary>
        /// Schedule state changed by the Reset, Weekend and WorkDays buttons. Its ScheduleValue is
        /// pushed to the selector after each change.
        /// </summary>
        private MScheduleRange mScheduleRange = new MScheduleRange();

        /// <summary>
        /// A second schedule range used only by the All button. No code here modifies it, so All
        /// shows whatever this new instance holds.
        /// </summary>
        private MScheduleRange mScheduleRangeAll = new MScheduleRange();

        public event Action<SmartCreatePlanModel, string> EditorEvent;

        /// <summary>
        /// Only SetValue(data) sets this. It switches Submit from adding a new preview entry to
        /// raising EditorEvent.
        /// </summary>
        private bool mIsEditor = false;

        /// <summary>
        /// GetValue fills this with the first validation message it hits and sets it to null on
        /// success. Submit treats null and empty alike as success.
        /// </summary>
        private string reqError = string.Empty;
        /// <summary>
        /// The template name the plan had when editing began. It is passed with EditorEvent so the
        /// receiver can locate the original entry even after SetTemplateName has renamed it.
        /// </summary>
        private string mClickItem = "";

        public ModelLevel mModelLevel { get; set; }

        public Result<SmartCreatePlanModel> Result { get; private set; }

        #endregion 属性

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="modelLevel"></param>
        public AddPlan(ModelLevel modelLevel)
        {
            // Created before any other setup because GetValue and ResultFilter return this same
            // instance through Fail and Success.
            Result = new Result<SmartCreatePlanModel>();
            mModelLevel = modelLevel;

            InitializeComponent();

            // Must run after InitializeComponent, since it wires handlers and sets visibilities on
            // the XAML controls.
            AddHandle();
        }

        private void AddHandle()
        {
            JwButton_Submit.Click += this.JwButton_Submit_Click;
            JwButton_Cancle.Click += this.JwButton_Cancle_Click;

            // Exactly one of the two delivery boxes is visible. GetValue picks the box to read by
            // checking this visibility, not by checking OptType again.
            JwGroupBox_delivery_convert.Visibility = mModelLevel.OptType == EOptTarget.ConvertMax ? Visibility.Visible : Visibility.Collapsed;
            JwGroupBox_delivery_click.Visibility = mModelLevel.OptType == EOptTarget.ConvertMax ? Visibility.Collapsed : Visibility.Visible;

            JwGroupBox_Date.Selected += this.JwGroupBox_Date_Selected;
            // Both pickers open on today. StackPanel_Date stays hidden until the date group
            // selects a non-zero key.
            this.JwDatePicker_start.SelectedDate = DateTime.Now;
            this.JwDatePicker_end.SelectedDate = DateTime.Now;
            this.JwDatePicker_start.StartDate = DateTime.Now;
            this.JwDatePicker_end.StartDate = DateTime.Now;

            JwGroupBox_schedule.Selected += this.JwGroupBox_schedule_Selected;
            Button_All.Click += this.Button_All_Click;
            Button_WorkDays.Click += this.Button_WorkDays_Click;
            Button_Weekend.Click += this.Button_Weekend_Click;
            Button_Reset.Click += this.Button_Reset_Click;

            JwGroupBox_budget.Selected += this.JwGroupBox_budget_Selected;

            Image_click_Bid.ToolTip = "含智能调价，点击一次创建计划，最高出价实时生效";
            Image_click_ROI.ToolTip = "提取转化按钮，将根据设置，一键放量，降低 ROI 实时生效";

            // ConvertMax shows cost status and hides bid. This matches the bid check in GetValue,
            // which is skipped for ConvertMax.
            JwGroupBox_coststatus.Visibility = mModelLevel.OptType == EOptTarget.ConvertMax ? Visibility.Visible : Visibility.Collapsed;
            JwGroupBox_bid.Visibility = mModelLevel.OptType == EOptTarget.ConvertMax ? Visibility.Collapsed : Visibility.Visible;
        }
        #endregion 构造函数

        #region Event

        private void Button_Reset_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Clears the selection held in mScheduleRange, then hands its updated grid to the
                // selector so the display matches.
                mScheduleRange.SetscheduleRangeSelected(false);
                this.modulescheduleselector_schedule.ScheduleSource = this.mScheduleRange.ScheduleValue;
            }
            catch (Exception ex)
            {
                eLog.Error("重置日程", ex);
            }
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Weekend_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Applies the range's default pattern with true, then refreshes the selector from
                // the range. WorkDays uses the same call with false.
                mScheduleRange.SetscheduleRangeByDef(true);
                this.modulescheduleselector_schedule.ScheduleSource = this.mScheduleRange.ScheduleValue;
            }
            catch (Exception ex)
            {
                eLog.Error("周末日程", ex);
            }
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_WorkDays_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                mScheduleRange.SetscheduleRangeByDef(false);
                this.modulescheduleselector_schedule.ScheduleSource = this.mScheduleRange.ScheduleValue;
            }
            catch (Exception ex)
            {
                eLog.Error("工作日日程", ex);
            }
        }

        /// <summary>
        /// 点击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_All_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.modulescheduleselector_schedule.ScheduleSource = this.mScheduleRangeAll.ScheduleValue;
            }
            catch (Exception ex)
            {
                eLog.Error("全部日程", ex);
            }
        }

        /// <summary>
        /// 选择事件
        /// </summary>
        /// <param name="obj"></param>
        private void JwGroupBox_schedule_Selected(KeyValueItem obj)
        {
            try
            {
                // Key 0 means no custom schedule. Hiding the selector also makes GetValue store
                // null Schedules.
                if (this.JwGroupBox_schedule.GetSelectedKey<int>() == 0)
                {
                    this.StackPanel_schedule.Visibility = Visibility.Collapsed;
                    this.modulescheduleselector_schedule.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.StackPanel_schedule.Visibility = Visibility.Visible;
                    this.modulescheduleselector_schedule.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                eLog.Error("日程选择", ex);
            }
        }

        /// <summary>
        /// 选择事件
        /// </summary>
        /// <param name="obj"></param>
        private void JwGroupBox_Date_Selected(KeyValueItem obj)
        {
            try
            {
                // Key 0 hides the date panel, and GetValue then uses now and the 2099-01-01
                // sentinel as the date range.
                if (this.JwGroupBox_Date.GetSelectedKey<int>() == 0)
                {
                    this.StackPanel_Date.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.StackPanel_Date.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                eLog.Error("日期选择", ex);
            }
        }

        /// <summary>
        /// 选择事件
        /// </summary>
        /// <param name="obj"></param>
        private void JwGroupBox_budget_Selected(KeyValueItem obj)
        {
            try
            {
                // Key 0 hides the budget box, and GetValue then stores a budget of 0 without
                // checking the regex.
                if (this.JwGroupBox_budget.GetSelectedKey<int>() == 0)
                {
                    this.JwTextBox_budget.Visibility = Visibility.Collapsed;
                }
                else
                {
                    this.JwTextBox_budget.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                eLog.Error("预算选择", ex);
            }
        }

        /// <summary>
        /// 关闭弹窗
        /// </summary>
        /// <param name="aArg"></param>
        /// <param name="arg2"></param>
        private void JwButton_Cancle_Click(object aArg, RoutedEventArgs arg2)
        {
            try
            {
                // Closes the host drawer without reading or validating anything, so no model is
                // changed.
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                eLog.Error("预算选择", ex);
            }
        }

        /// <summary>
        /// 确定创建计划
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        private void JwButton_Submit_Click(object arg1, RoutedEventArgs arg2)
        {
            try
            {
                // The returned Result is ignored here. Success or failure is read from reqError,
                // and on success the validated plan from mPlanData.
                this.GetValue();

                // On failure the message is shown and the drawer stays open, so the user can
                // correct the inputs.
                if (!string.IsNullOrEmpty(reqError))
                {
                    JwLabel_Error.Content = reqError;
                    JwLabel_Error.Visibility = Visibility.Visible;
                    return;
                }
                // Prefix built from the current counter. For example, with PlanCount 3 and plan
                // name "A", a new plan gets "（一键计划-3）A人群", and the counter becomes 4.
                var lTemplateName = "（一键计划-" + PreviewItemData.PlanCount.ToString();

                if (mIsEditor)
                {
                    // In edit mode the preview collection is not touched here. The receiver gets
                    // the updated model and the original template name.
                    this.EditorEvent?.Invoke(this.mPlanData, mClickItem);
                }
                else
                {
                    //设置模板名
                    lTemplateName = lTemplateName + "）" + this.mPlanData.PlanName + "人群";
                    // Incremented after the name is built, so each new plan gets a distinct
                    // number.
                    PreviewItemData.PlanCount = PreviewItemData.PlanCount + 1;

                    this.mPlanData.PlanName = this.AddName_PlanName.GetText();
                    this.mPlanData.TemplateName = lTemplateName;

                    //保存
                    PreviewItemData.PlanData.Add(lTemplateName, this.mPlanData);
                    // The dictionary key is the template name, and the same name is used to signal
                    // the change at plan level.
                    PreviewItemData.ItemChanged(lTemplateName, EDistributionLevel.Plan);
                }

                // Template saving runs in both edit and new mode, using the final TemplateName.
                if (this.JwCheckBox_Temp.IsChecked == true)
                {
                    TrackingManager.ClickAsync(ETrackCode.SmartCreate_SaveTemplate, 4003000L, "保存计划模板", "（一键计划-");
                    SmartCreateManager.SaveSmartCreateTemp(null, EDistributionLevel.Plan, MyJson.SerializeObject(this.mPlanData, ""), this.mPlanData.TemplateName);
                }

                // Reached only on success. If an exception is thrown, it is logged and the drawer
                // stays open.
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                eLog.Error("确定创建计划", ex);
            }
        }

        #endregion Event

        #region 设置初始值

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<SmartCreatePlanModel> GetValue()
        {
            //每次获取都清除
            this.reqError = "";
            // A fresh model is built each time, so a failed validation leaves mPlanData as it was.
            var lPlanData = new SmartCreatePlanModel();

            //获取名称
            lPlanData.PlanName = this.AddName_PlanName.GetText();
            // In edit mode this rewrites the loaded template name around the new plan name. When
            // either name is empty, the old template name is kept.
            lPlanData.TemplateName = SetTemplateName(lPlanData.PlanName, mPlanData.TemplateName);

            //获取投放平台
            if (JwGroupBox_delivery_convert.Visibility == Visibility.Visible)
            {
                lPlanData.EDelivery = (EDelivery)JwGroupBox_delivery_convert.GetSelectedKey<int>();
            }
            else
            {
                lPlanData.EDelivery = (EDelivery)JwGroupBox_delivery_click.GetSelectedKey<int>();
            }

            //获取投放形态
            lPlanData.CostStatus = this.JwGroupBox_coststatus.GetSelectedKey<int>();

            //获取定向优化
            lPlanData.autotargeting = this.JwGroupBox_autotargeting.GetSelectedKey<int>();

            // The sum of the selected track-argument keys is converted to a string. SetValue reads
            // its first three characters as '1' flags for name_id, creative_id and muid.
            lPlanData.trackArgs = EnumHelper.OctToBin(this.JwGroupBox_trackArgs.GetSelectedKeys<int>().Sum(), 3, false);

            //获取预算
            if (this.JwTextBox_budget.Visibility == Visibility.Visible)
            {
                // Accepts "0", "12", "12.5" and "12.50". Rejects "", "012", ".5" and "1.234".
                if (!Regex.IsMatch(JwTextBox_budget.Text, @"^(0|[1-9][0-9]*)(\.[0-9]{1,2})?$"))
                {
                    reqError = "预算金额有误，范围为 0.00 或大于 0.01";
                    return this.Result.Fail("预算金额有误，范围为 0.00 或大于 0.01");
                }
                // Only reached after the regex passes, so the 0 fallback does not hide bad text
                // here.
                lPlanData.Budget = MyConvert.ToDouble(this.JwTextBox_budget.Text, 0);
            }
            else
            {
                lPlanData.Budget = 0;
            }

            //获取推广日期
            if (this.StackPanel_Date.Visibility == Visibility.Visible)
            {
                lPlanData.BeginDate = this.JwDatePicker_start.SelectedDate;
                lPlanData.EndDate = this.JwDatePicker_end.SelectedDate;
            }
            else
            {
                lPlanData.BeginDate = System.DateTime.Now;
                // 2099-01-01 serves as the unlimited end date, and SetValue recognises it to
                // restore the "no date" choice.
                lPlanData.EndDate = new System.DateTime(2099, 1, 1);
            }

            if (this.modulescheduleselector_schedule.Visibility == Visibility.Visible)
            {
                // Converts the visible grid into seven weekly records. A null grid becomes all
                // hours selected.
                lPlanData.Schedules = this.ToPlanSchedules(modulescheduleselector_schedule.ScheduleSource).ToArray();
            }
            else
            {
                lPlanData.Schedules = null;
            }

            // Non-numeric text falls back to 0. Outside ConvertMax, any value of zero or less
            // fails here.
            lPlanData.Bid = MyConvert.ToDouble(this.JwTextBox_bid.Text, 0);
            if (mModelLevel.OptType != EOptTarget.ConvertMax && lPlanData.Bid <= 0)
            {
                reqError = "请填写出价范围为0.1~3000元";
                return this.Result.Fail(reqError);
            }

            // Only SetValue makes the ROI box visible, for the ROI deep-conversion strategy.
            // Otherwise Roi is null and skips the range check.
            if (this.JwGroupBox_ROI.Visibility == Visibility.Visible)
            {
                lPlanData.Roi = MyConvert.ToNullableDouble(this.JwTextBox_ROI.Text);
            }
            else
            {
                lPlanData.Roi = null;
            }
            string error;
            // Check returns true when it found an error, so true is the failure branch.
            if (Check(lPlanData, out error))
            {
                //是否验证成功
                this.reqError = error;
                return this.Result.Fail(error);
            }
            else
            {
                this.reqError = null;
                // Only a fully validated plan replaces mPlanData. Submit relies on this.
                this.mPlanData = lPlanData;
                return this.Result.Success(lPlanData);
            }
        }

        /// <summary>
        /// 生成模板名称
        /// </summary>
        /// <returns></returns>
        private string SetTemplateName(string aPlanName, string aTemplate)
        {
            try
            {
                if (string.IsNullOrEmpty(aPlanName) || string.IsNullOrEmpty(aTemplate))
                {
                    return aTemplate;
                }

                // The prefix is kept only up to the first "）" in the old template name, then ")"
                // plus the new plan name plus "人群" is added. If "）" is missing, IndexOf returns
                // -1, Substring throws, and the catch returns the old name unchanged.
                var lIndex = aTemplate.IndexOf("）");

                // For example, with template "（一键计划-2）Old人群" and plan name "New", the result is
                // "（一键计划-2）New人群".
                return aTemplate.Substring(0, lIndex) + "）" + aPlanName + "人群";
            }
            catch (Exception ex)
            {
                eLog.Error("生成模板名称", ex);
                return aTemplate;
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public void SetValue()
        {
        }

        /// <summary>
        /// 设置值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(SmartCreatePlanModel data)
        {
            // Stores the caller's model itself. The next successful GetValue replaces it with a
            // new object.
            this.mPlanData = data;
            this.mIsEditor = true;

            // Captured before any edit so EditorEvent can report the name the plan was stored
            // under.
            this.mClickItem = data.TemplateName;

            //人群名称
            this.AddName_PlanName.DefaultText = this.mPlanData.PlanName;

            if (mModelLevel.OptType == EOptTarget.ConvertMax)
            {
                JwGroupBox_delivery_convert.SetSelectedByKey((int)mPlanData.EDelivery);
            }
            else
            {
                JwGroupBox_delivery_click.SetSelectedByKey((int)mPlanData.EDelivery);
            }

            this.JwGroupBox_coststatus.SetSelectedByKey(mPlanData.CostStatus);
            this.JwGroupBox_autotargeting.SetSelectedByKey(mPlanData.autotargeting);

            //跟踪链接参数
            List<string> lTrackArgs = new List<string>();
            // Assumes trackArgs holds at least three characters, in the layout GetValue writes.
            if (mPlanData.trackArgs[0] == '1')
            {
                lTrackArgs.Add("name_id");
            }
            if (mPlanData.trackArgs[1] == '1')
            {
                lTrackArgs.Add("creative_id");
            }
            if (mPlanData.trackArgs[2] == '1')
            {
                lTrackArgs.Add("muid");
            }
            JwGroupBox_trackArgs.SetSelectedByKey<string>(lTrackArgs.ToArray());

            //预算
            if (mPlanData.Budget == 0)
            {
                // A budget of 0 is read as "no budget limit", matching the 0 that GetValue stores
                // when the box is hidden.
                JwGroupBox_budget.SetSelectedByKey(0);
                this.JwTextBox_budget.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_budget.SetSelectedByKey(1);
                this.JwTextBox_budget.Visibility = Visibility.Visible;
                this.JwTextBox_budget.Text = MyConvert.ToString(mPlanData.Budget);
            }

            // The 2099-01-01 end date written by GetValue marks "no date range". Any other end
            // date restores both pickers.
            if (mPlanData.EndDate.Equals(new System.DateTime(2099, 1, 1)))
            {
                JwGroupBox_Date.SetSelectedByKey(0);
                this.StackPanel_Date.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBox_Date.SetSelectedByKey(1);
                this.StackPanel_Date.Visibility = Visibility.Visible;
                this.JwDatePicker_start.SelectedDate = mPlanData.BeginDate;
                this.JwDatePicker_end.SelectedDate = mPlanData.EndDate;
            }

            if (mPlanData.Schedules == null)
            {
                JwGroupBox_schedule.SetSelectedByKey(0);
            }
            else
            {
                JwGroupBox_schedule.SetSelectedByKey(1);
                modulescheduleselector_schedule.Visibility = Visibility.Visible;

                // Rebuilds the selector grid by position. The n-th schedule fills row n and its
                // hours fill columns 0 upward, so the list should have no more than 7 entries of
                // at most 24 hours each, as ToPlanSchedules produces.
                MScheduleValue[,] lScheduleSource = new MScheduleValue[7, 24];
                var lWeek = 0;
                var lHour = 0;
                foreach (PlanSchedule pr in mPlanData.Schedules)
                {
                    // A schedule with null Hour leaves its row of the grid as null entries but
                    // still advances to the next week row.
                    if (pr.Hour != null)
                    {
                        foreach (int item in pr.Hour)
                        {
                            lScheduleSource[lWeek, lHour] = new MScheduleValue
                            {
                                Value = item
                            };
                            lHour++;
                        }
                    }
                    lWeek++;
                    // Hour resets per schedule so every week row starts at column 0.
                    lHour = 0;
                }

                this.modulescheduleselector_schedule.ScheduleSource = lScheduleSource;
            }

            this.JwTextBox_bid.Text = MyConvert.ToString(this.mPlanData.Bid);
            // Only this strategy reveals the ROI box. For other strategies it keeps its XAML
            // visibility, which decides whether GetValue reads it.
            if (mPlanData.DeepConvertStrategy == (int)DeepConvertStrategy.改善ROI优化)
            {
                this.JwGroupBox_ROI.Visibility = Visibility.Visible;
                this.JwTextBox_ROI.Text = MyConvert.ToString(this.mPlanData.Roi);
            }
        }

        /// <summary>
        /// 选择项
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Lets the hosting popup validate through the same path as Submit. This also updates
            // reqError and mPlanData.
            return this.GetValue();
        }

        #endregion 设置初始值

        private List<PlanSchedule> ToPlanSchedules(MScheduleValue[,] aScheduleSource)
        {
            List<PlanSchedule> lScheduleSource = new List<PlanSchedule>();

            // Week numbers run from 1 to 7 while the grid row is i. SetValue ignores Week and
            // relies on list order.
            for (int i = 0; i < 7; i++)
            {
                PlanSchedule pr = new PlanSchedule
                {
                    Week = i + 1,
                    Hour = new int[24]
                };
                for (int j = 0; j < 24; j++)
                {
                    // A null grid, for example one the selector never filled, yields every hour
                    // set to EHour.selected.
                    if (aScheduleSource != null)
                    {
                        pr.Hour[j] = aScheduleSource[i, j].Value;
                    }
                    else
                    {
                        pr.Hour[j] = (int)EHour.selected;
                    }
                }
                lScheduleSource.Add(pr);
            }
            return lScheduleSource;
        }

        /// <summary>
        /// 必要验证
        /// </summary>
        /// <param name="aPlan"></param>
        /// <param name="aError"></param>
        private bool Check(SmartCreatePlanModel aPlan, out string aError)
        {
            try
            {
                ValidResult lResult = null;
                aError = null;
                // A null result from the budget column check is treated as passing. The three
                // range checks after it run only while no earlier message exists.
                lResult = PlanValid.ValidColumn(Prilarix.Data.V3.HuiChuan.PlanEditor.Budget, aPlan.Budget, null, null);
                if (lResult == null && (aPlan.ConvertBid != null && (0.2 > aPlan.ConvertBid || aPlan.ConvertBid > 2999.99)))
                {
                    lResult = new ValidResult
                    {
                        Message = "修正出价超出限制（0.2-2999.9）"
                    };
                }

                // A DeepConvertBid below ConvertBid, or above 9999.99, fails. When ConvertBid is
                // null, the first comparison is false.
                if (lResult == null && (aPlan.DeepConvertBid != null && (aPlan.ConvertBid > aPlan.DeepConvertBid || aPlan.DeepConvertBid > 9999.99)))
                {
                    lResult = new ValidResult
                    {
                        Message = "深度转化出价超出限制（0.2-9999.99）并大于修正出价"
                    };
                }

                // For example, a Roi of 0.005 or 1000.5 fails, and null is skipped.
                if (lResult == null && (aPlan.Roi != null && (0.01 > aPlan.Roi || aPlan.Roi > 1000)))
                {
                    lResult = new ValidResult
                    {
                        Message = "深度转化ROI超出限制（0.01-1000.0）"
                    };
                }

                // These later checks assign lResult unconditionally. When several fail, the last
                // one wins, so an empty name hides every other message.
                if (aPlan.Schedules != null)
                {
                    bool b = false;
                    foreach (PlanSchedule pr in aPlan.Schedules)
                    {
                        if (pr != null && pr.Hour != null && pr.Hour.Length > 0)
                        {
                            // Find returns 0 when no hour equals 1, so this is true only if at
                            // least one hour holds the value 1.
                            if (pr.Hour.ToList().Find(a => a == 1) == 1)
                            {
                                b = true;
                                break;
                            }
                        }
                    }
                    if (!b)
                    {
                        lResult = new ValidResult
                        {
                            Message = "请选择您的投放时间"
                        };
                    }
                }
                // The end-before-begin check is skipped when the end date's short date string
                // equals "1970/1/1".
                if (!object.Equals(aPlan.EndDate.ToString("d"), "1970/1/1") && aPlan.EndDate < aPlan.BeginDate)
                {
                    lResult = new ValidResult
                    {
                        Message = "推广结束日期小于开始日期"
                    };
                }

                if (string.IsNullOrEmpty(aPlan.PlanName))
                {
                    lResult = new ValidResult
                    {
                        Message = "名称为空"
                    };
                }

                // Any message found becomes aError, and the method returns true to signal failure
                // to GetValue.
                if (lResult != null)
                {
                    aError = lResult.Message;
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                aError = e.Message;
                eLog.Error("确定创建计划", e);
                return false;
            }
        }

        /// <summary>
        /// 设置标题是否显示
        /// </summary>
        internal void SetVisibilityName()
        {
            try
            {
                // Hides the name panel, buttons and add grid, for hosts that embed this control
                // without its own submit controls.
                StackPanel_TempName.Visibility = Visibility.Collapsed;
                StackPanel_Button.Visibility = Visibility.Collapsed;
                Grid_Add.Visibility = Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                eLog.Error("鼠标滚轮事件", ex);
            }
        }
    }
}
