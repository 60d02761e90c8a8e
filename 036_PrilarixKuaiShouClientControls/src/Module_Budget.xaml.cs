/*
 * Lets the user pick one of three budget modes through JwGroupBox_BudgetType (keys "1", "2" and
 * "3") and turns the entries into an MBudget. The Scene setter fixes the minimum, the watermarks
 * and the prompt, so it should run before GetValue, whose failure message stays empty until then.
 * TargetEvent's condition event keeps Speed current and blocks key "1" while Speed is
 * Today09Hour24. GetValue checks each entered amount against the minimum and maximum, and SetValue
 * maps a stored MBudget back onto the boxes and the selected key.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Kuaishou;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using YKJS1600118711166;

namespace Prilarix.KuaiShou.Client.Controls
{

    public partial class ModuleBudget : UserControlPopup, IResultFilter<MBudget>
    {

        #region Speed
        /// <summary>
        /// Last speed received from the condition event; GetValue reads it to decide whether a
        /// weekly schedule must fill all seven days.
        /// </summary>
        ESpeed m_Speed = default(ESpeed);
        public ESpeed Speed
        {
            get
            {
                return m_Speed;
            }
            set
            {
                m_Speed = value;
            }
        }
        #endregion

        #region Scene
        /// <summary>
        /// Write-only. It derives the minimum and both tooltips from the scene: "roiV2" gives
        /// minimum 500 and the tooltip "￥500 ~ ￥100000000", and it shows the decimal day-budget box
        /// in place of the integer one. "avgRoiNew" also gives 500 but leaves box visibility as it
        /// is, and any other scene gives 100.
        /// </summary>
        public string Scene
        {
            set
            {
                m_Scene = value;
                if ("avgRoiNew".Equals(m_Scene))
                {
                    m_MinValue = 500;
                    m_ToolTip = "￥" + m_MinValue + " ~ ￥" + m_MaxValue;
                    m_ToolTip2 = "海投日预算金额，￥" + m_MinValue + " ~ ￥" + m_MaxValue;
                }
                else
                {
                    if ("roiV2".Equals(m_Scene))
                    {
                        m_MinValue = 500;
                        JwTextBoxNumberInteger_DayBudget.Visibility = Visibility.Hidden;
                        JwTextBoxNumberDecimal_DayBudget.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        m_MinValue = 100;
                    }
                    m_ToolTip = "￥" + m_MinValue + " ~ ￥" + m_MaxValue;
                    m_ToolTip2 = "日预算金额，￥" + m_MinValue + " ~ ￥" + m_MaxValue;
                }

                // The new minimum goes to both day-budget boxes whichever is visible, and to all
                // seven weekday boxes, so every input enforces the same lower bound as GetValue.
                JwTextBoxNumberInteger_DayBudget.Watermark = m_ToolTip;
                JwTextBoxNumberDecimal_DayBudget.Watermark = m_ToolTip;
                JwTextBoxNumberInteger_DayBudget.MinValue = m_MinValue;
                JwTextBoxNumberDecimal_DayBudget.MinValue = m_MinValue;
                this.TextBlock_SchedulePrompt.Text = m_ToolTip2;
                foreach (var item in m_ListJwTextBoxNumberInteger)
                {
                    item.MinValue = m_MinValue;
                }
            }
        }
        
        string m_Scene = string.Empty;
        int m_MinValue = 100;
        int m_MaxValue = 100000000;
        string m_ToolTip2 = string.Empty;
        string m_ToolTip = string.Empty;
        #endregion
        /// <summary>
        /// Ordered Monday to Sunday, so index 0 is Monday; GetValue and SetValue use the same
        /// indices into DayBudgetSchedule.
        /// </summary>
        List<JwTextBoxNumberInteger> m_ListJwTextBoxNumberInteger;
        #region ModuleBudget

        public ModuleBudget()
        {
            m_Scene = string.Empty;
            m_MinValue = 100;
            m_MaxValue = 100000000;
            m_ToolTip2 = string.Empty;
            m_ToolTip = string.Empty;
            m_Result = new Result<MBudget>();
            InitializeComponent();
            TargetEvent.ConditionChangedEvent += TargetEvent_ConditionChangedEvent;

            m_ListJwTextBoxNumberInteger = new List<JwTextBoxNumberInteger>() { JwTextBoxNumberInteger_Monday, JwTextBoxNumberInteger_Tuesday, JwTextBoxNumberInteger_Wednesday, JwTextBoxNumberInteger_Thursday, JwTextBoxNumberInteger_Friday, JwTextBoxNumberInteger_Saturday, JwTextBoxNumberInteger_Sunday };

            // Both panels start hidden, which matches key "1" until a selection event arrives.
            StackPanel_DayBudget.Visibility = StackPanel_DayBudgetSchedule.Visibility = Visibility.Hidden;
            JwGroupBox_BudgetType.Selected += JwGroupBox_BudgetType_Selected;
        }
        /// <summary>
        /// Only the fifth argument, the speed, is used; the other condition values are ignored
        /// here.
        /// </summary>
        private void TargetEvent_ConditionChangedEvent(long arg1, EPlanType arg2, EScope arg3, EPlatType arg4, ESpeed arg5, EOcpxActionType arg6)
        {
            this.Speed = arg5;
            if (Speed == ESpeed.Today09Hour24)
            {
                // Key "1" cannot be chosen under this speed, so if it is already selected the
                // selection moves to the fixed day budget, key "2".
                this.JwGroupBox_Budget_Unlimit.IsEnabled = false;
                if (JwGroupBox_Budget_Unlimit.IsSelected)
                {
                    this.JwGroupBox_BudgetType.SetSelectedByKey("2");
                }
                // The prompt is edited by plain text replacement, so nothing changes unless the
                // current text contains the searched substring. The else branch performs the
                // reverse replacement.
                this.TextBlock_SchedulePrompt.Text = this.TextBlock_SchedulePrompt.Text.Replace("、不限", "参与速度为勾选，则无投放时段限制，不能设置分周预算");
            }
            else
            {
                this.JwGroupBox_Budget_Unlimit.IsEnabled = true;
                this.TextBlock_SchedulePrompt.Text = this.TextBlock_SchedulePrompt.Text.Replace("参与速度为勾选，则无投放时段限制，不能设置分周预算", "、不限");
            }

        }
        /// <summary>
        /// Key "1" hides both inputs, key "2" shows only the fixed day budget, and any other key
        /// shows only the weekly schedule.
        /// </summary>
        private void JwGroupBox_BudgetType_Selected(KeyValueItem obj)
        {
            if (obj.EqualsKey("1"))
            {
                this.StackPanel_DayBudget.Visibility = this.StackPanel_DayBudgetSchedule.Visibility = Visibility.Hidden;
            }
            else if (obj.EqualsKey("2"))
            {
                this.StackPanel_DayBudget.Visibility = Visibility.Visible;
                this.StackPanel_DayBudgetSchedule.Visibility = Visibility.Hidden;
            }
            else
            {
                this.StackPanel_DayBudget.Visibility = Visibility.Hidden;
                this.StackPanel_DayBudgetSchedule.Visibility = Visibility.Visible;
            }
        }
        #endregion

        #region  Result<MModuleBudget> Result
        Result<MBudget> m_Result;
        public Result<MBudget> Result
        {
            get
            {
                return m_Result;
            }
            private set
            {
                m_Result = value;
            }
        }
        #endregion

        #region  GetResult
        /// <summary>
        /// The base-class filter entry point, answered by GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<MBudget> GetValue()
        {
            // These defaults, a zero day budget and an empty schedule, are what key "1" returns.
            MBudget ret = new MBudget();
            ret.DayBudget = 0;
            ret.DayBudgetSchedule = new double[0];
            if ("2".Equals(JwGroupBox_BudgetType.GetSelectedKey()))
            {
                double value = 0;
                // Reads whichever box the Scene setter left visible, with 0 as the fallback for
                // empty input. For example, with minimum 100 an entry of 50 or an empty box fails
                // with the range tooltip.
                if (JwTextBoxNumberInteger_DayBudget.Visibility == Visibility.Visible)
                {
                    value = MyConvert.ToLong(JwTextBoxNumberInteger_DayBudget.Value, 0);
                }
                else
                {
                    value = MyConvert.ToDouble(JwTextBoxNumberDecimal_DayBudget.Value, 0);
                }
                if (value < m_MinValue || value > m_MaxValue)
                {
                    return Result.Fail(m_ToolTip);
                }
                ret.DayBudget = value;
            }
            else if ("3".Equals(JwGroupBox_BudgetType.GetSelectedKey()))
            {
                ret.DayBudgetSchedule = new double[7];
                int num2 = 0;
                for (int i = 0; i < 7; i++)
                {

                    long DayBudgetScheduleItem = MyConvert.ToLong(m_ListJwTextBoxNumberInteger[i].Value, 0);
                    // A zero day counts as not set and skips the range check. Any nonzero day,
                    // negatives included, must lie in range. For example, Monday 300 with the rest
                    // 0 and minimum 100 passes with num2 = 1.
                    if (DayBudgetScheduleItem != 0)
                    {
                        if (DayBudgetScheduleItem < m_MinValue || DayBudgetScheduleItem > m_MaxValue)
                        {
                            return Result.Fail(m_ToolTip);
                        }
                    }
                    if (DayBudgetScheduleItem > 0)
                    {
                        ret.DayBudgetSchedule[i] = DayBudgetScheduleItem;
                        num2++;
                    }
                }
                // Under Today09Hour24 every day must be filled. Otherwise an all-zero schedule
                // collapses to an empty array, the same shape as "no schedule".
                if (Speed == ESpeed.Today09Hour24)
                {
                    if (num2 < 7)
                        return Result.Fail("参与速度为勾选，则无投放时段限制，不能设置分周预算");
                }
                else
                {
                    if (num2 == 0)
                    {
                        ret.DayBudgetSchedule = new double[0];
                    }
                }
            }
            return Result.Success(ret);
        }
        #endregion

        #region Text
        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(MBudget data)
        {
            // A non-empty schedule selects key "3". It reads indices 0 to 6, so it needs at least
            // seven entries, and only positive days are written, leaving other boxes with their
            // current value.
            if (data.DayBudgetSchedule != null && data.DayBudgetSchedule.Length > 0)
            {
                for (int i = 0; i < 7; i++)
                {
                    if (data.DayBudgetSchedule[i] > 0)
                    {
                        m_ListJwTextBoxNumberInteger[i].Value = MyConvert.ToLong(data.DayBudgetSchedule[i]);
                    }
                }
                this.JwGroupBox_BudgetType.SetSelectedByKey("3");
            }
            else
            {
                // With no schedule, a positive DayBudget selects key "2". Zero or less falls back
                // to key "1" with no amount written.
                if (data.DayBudget > 0)
                {
                    // A stored fixed budget goes to whichever box is visible; the integer box
                    // takes it converted to a whole number.
                    if (JwTextBoxNumberInteger_DayBudget.Visibility == Visibility.Visible)
                        JwTextBoxNumberInteger_DayBudget.Value = MyConvert.ToLong(data.DayBudget);
                    else
                        JwTextBoxNumberDecimal_DayBudget.Value = (decimal)data.DayBudget;
                    this.JwGroupBox_BudgetType.SetSelectedByKey("2");

                }
                else
                {
                    this.JwGroupBox_BudgetType.SetSelectedByKey("1");

                }
            }
        }
        #endregion



        #region ImplICntrlPage
        public void SetShow(int curNum)
        {
            // Builds the step caption from the step number and the raw scene string set earlier.
            this.SetDesc("第" + curNum + "步：" + m_Scene);
        }
        #endregion
    }
}
