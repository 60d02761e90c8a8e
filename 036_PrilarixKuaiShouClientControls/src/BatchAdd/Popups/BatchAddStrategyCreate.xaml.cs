/*
 * Collects the settings for a batch of new ad groups and turns them into one
 * BatchAddStrategyPopupData per group name. The constructor reads the shared BatchAddManager state
 * (conversion target, plan type, scope) to decide which sections are visible and what the bid
 * range is. Selection handlers then show or hide dependent sections while the user edits.
 * GetValue, which ResultFilter calls, checks names, budget, bid, time range, schedule, app store
 * and channel code in that order, stopping at the first failure. DicEditorName must be assigned
 * before GetValue runs, because every generated name is looked up in it.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Common;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups
{
    /// <summary>
    /// BatchAddStrategyCreate.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddStrategyCreate : UserControlPopup, IResultFilter<List<BatchAddStrategyPopupData>>
    {
        /// <summary>
        /// Only the keys are used: a new group name that matches any key is rejected. If it is
        /// null, the lookup throws and the catch in GetValue reports the generic failure.
        /// </summary>
        public Dictionary<string, bool> DicEditorName { get; set; }
        /// <summary>
        /// Mirrors TextBox_Number for the custom-name editor. GetValue does not use this field; it
        /// declares its own local with the same name and reads the text box directly.
        /// </summary>
        private int number { get; set; } = 1;
        public BatchAddStrategyCreate()
        {
            InitializeComponent();

            // The hour picker stays hidden until the schedule selection is changed to something
            // other than key "0".
            Schedule.Visibility = Visibility.Collapsed;
            JwGroupBoxItem_BidType_OCPM.Visibility = Visibility.Collapsed;

            JwGroupBox_NameType.Selected += JwGroupBox_NameType_Selected;

            JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
            JwGroupBox_Code.Visibility = Visibility.Collapsed;

            // The gift-data box reuses the landing-page handler, which shows or hides the
            // target-action and code sections.
            JwGroupBox_GiftData.Selected += JwGroupBox_LandingPageType_Selected;
            AppStore.JwGroupBox_UseAppMarket.SelectionChanged += JwGroupBox_UseAppMarket_SelectionChanged;
            TextBox_Number.ValueChanged += TextBox_Number_ValueChanged;

            JwGroupBox_Schedule.Selected += JwGroupBox_Schedule_Selected;

            JwGroupBox_Speed.Selected += JwGroupBox_Speed_Selected;

            // For CLICK the label shows the enum's numeric value and a fixed custom-click label.
            // Every other value shows the numeric value and the ToDesc description. The matching
            // key is then selected.
            JwGroupBox_OcpxActionType.ItemsText = BatchAddManager.OcpxActionType == EOcpxActionType.CLICK ? "转化目标 " + ((int)BatchAddManager.OcpxActionType).ToString() + "-" + "自定义点击" : "转化目标 " + ((int)BatchAddManager.OcpxActionType).ToString() + "-" + BatchAddManager.OcpxActionType.ToDesc();
            JwGroupBox_OcpxActionType.SetSelectedByKey((int)BatchAddManager.OcpxActionType);

            // An Unknown conversion target allows only click bidding, with a range of 0.2 to 100.
            // Any other target allows only OCPM, with a CPA bid range of 0.1 to 10000. GetValue
            // can later lower MaxValue to the day's budget.
            if (BatchAddManager.OcpxActionType == EOcpxActionType.Unknown)
            {
                JwGroupBoxItem_BidType_OCPM.IsSelected = false;
                JwGroupBoxItem_BidType_OCPM.Visibility = Visibility.Collapsed;
                JwGroupBoxItem_BidType_Click.IsSelected = true;
                JwGroupBoxItem_BidType_Click.Visibility = Visibility.Visible;
                JwGroupBox_Bid.TitleText = "出价设置（¥）";
                TextBox_Bid.MinValue = 0.2M;
                TextBox_Bid.MaxValue = 100;
            }
            else
            {
                JwGroupBoxItem_BidType_Click.IsSelected = false;
                JwGroupBoxItem_BidType_Click.Visibility = Visibility.Collapsed;
                JwGroupBoxItem_BidType_OCPM.IsSelected = true;
                JwGroupBoxItem_BidType_OCPM.Visibility = Visibility.Visible;

                JwGroupBox_Bid.TitleText = "CPA出价设置（¥）";
                TextBox_Bid.MinValue = 0.1M;
                TextBox_Bid.MaxValue = 10000;
            }

            // Materials plans hide the whole common section. For the other plan types, IOS hides
            // only the app-store box, and the landing-page handler is called directly so the
            // dependent sections match the gift option already selected.
            if (BatchAddManager.PlanType == EBatchAddPlanType.Materials)
            {
                StackPanel_Common.Visibility = Visibility.Collapsed;
                JwGroupBox_AppStore.Visibility = Visibility.Collapsed;
                JwGroupBox_GiftData.Visibility = Visibility.Collapsed;
                JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
                JwGroupBox_Code.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_Common.Visibility = Visibility.Visible;
                if (BatchAddManager.PlanType == EBatchAddPlanType.IOS)
                {
                    JwGroupBox_AppStore.Visibility = Visibility.Collapsed;
                }
                JwGroupBox_GiftData.Visibility = Visibility.Visible;
                JwGroupBox_LandingPageType_Selected(JwGroupBox_GiftData.GetSelectedItem());
            }

            // In Companion scope the low-cost item is hidden, so it cannot be chosen.
            if (BatchAddManager.Scope == EScope.Companion)
            {
                JwGroupBoxItem_LowCost.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Key "0" hides the hour picker and any other key shows it. GetValue reads the picker only
        /// when the key is 1, and otherwise fills every hour.
        /// </summary>
        private void JwGroupBox_Schedule_Selected(KeyValueItem a)
        {
            if (a.EqualsKey("0"))
            {
                Schedule.Visibility = Visibility.Collapsed;
            }
            else
            {
                Schedule.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Passes the new count to the custom-name editor. Any exception is logged and swallowed,
        /// so the editor keeps its previous count.
        /// </summary>
        private void TextBox_Number_ValueChanged(object a, RoutedPropertyChangedEventArgs<string> b)
        {
            try
            {
                number = (int)TextBox_Number.Value;
                AddNameCustom_GroupName.UpdateCount(number);
            }
            catch (Exception e)
            {
                Log.Error("批量新建广告组，更新序号出错", e);
            }
        }

        /// <summary>
        /// Key "1" shows the template-based name editor and any other key shows the per-row custom
        /// editor. GetValue uses the same key to decide which editor it reads.
        /// </summary>
        private void JwGroupBox_NameType_Selected(KeyValueItem a)
        {
            if (string.Equals(a.Key, "1"))
            {
                AddNameDynamic_GroupName.Visibility = Visibility.Visible;
                AddNameCustom_GroupName.Visibility = Visibility.Collapsed;
            }
            else
            {
                AddNameDynamic_GroupName.Visibility = Visibility.Collapsed;
                AddNameCustom_GroupName.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Current delivery speed, kept here and pushed into the Budget control on each selection.
        /// </summary>
        private ESpeed Speed = ESpeed.Standard;
        /// <summary>
        /// A key that does not parse becomes 0 before the cast. JiJi disables the unlimited-budget
        /// option and moves the budget type to "1" if unlimited was selected. Any other speed
        /// re-enables the option and always resets the type to "0". The two Replace calls swap one
        /// note for the other, so switching back and forth restores the text; if the expected note
        /// is absent, the text is left unchanged.
        /// </summary>
        private void JwGroupBox_Speed_Selected(KeyValueItem a)
        {
            var key = Prilarix.Common.MyConvert.ToInt(a.Key, 0);
            Speed = (ESpeed)key;
            Budget.Speed = Speed;
            if (Speed == ESpeed.JiJi)
            {
                Budget.JwGroupBox_Budget_Unlimit.IsEnabled = false;
                if (Budget.JwGroupBox_Budget_Unlimit.IsSelected)
                {
                    Budget.JwGroupBox_BudgetType.SetSelectedByKey("1");
                }
                Budget.TextBlock_SchedulePrompt.Text = Budget.TextBlock_SchedulePrompt.Text.Replace("说明：无上限", "说明：火速速投的广告组预算设置不支持该功能");
            }
            else
            {
                Budget.JwGroupBox_Budget_Unlimit.IsEnabled = true;
                Budget.JwGroupBox_BudgetType.SetSelectedByKey("0");
                Budget.TextBlock_SchedulePrompt.Text = Budget.TextBlock_SchedulePrompt.Text.Replace("说明：火速速投的广告组预算设置不支持该功能", "说明：无上限");
            }
        }

        /// <summary>
        /// Key "0" hides both the target-action box and the code box. Otherwise the code box is
        /// shown, and the target-action box is shown only for Android plans. GetValue treats a
        /// hidden target-action box as value 2.
        /// </summary>
        private void JwGroupBox_LandingPageType_Selected(KeyValueItem a)
        {
            if (a.EqualsKey("0"))
            {
                JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
                JwGroupBox_Code.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (BatchAddManager.PlanType == EBatchAddPlanType.Android)
                {
                    JwGroupBox_TargetActionType.Visibility = Visibility.Visible;
                }
                JwGroupBox_Code.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Each branch selects one item it has just made visible, so the target-action selection
        /// never points at a hidden item. Key "1" leaves only Action; any other key leaves the
        /// three download/install items.
        /// </summary>
        private void JwGroupBox_UseAppMarket_SelectionChanged(object a, SelectionChangedEventArgs b)
        {
            if ("1".Equals(AppStore.JwGroupBox_UseAppMarket.GetSelectedKey()))
            {
                JwGroupBoxItem_Action.Visibility = Visibility.Visible;
                JwGroupBoxItem_Action.IsSelected = true;
                JwGroupBoxItem_DownloadStarted.Visibility = Visibility.Collapsed;
                JwGroupBoxItem_DownloadFinished.Visibility = Visibility.Collapsed;
                JwGroupBoxItem_Installed.Visibility = Visibility.Collapsed;
            }
            else
            {
                JwGroupBoxItem_Action.Visibility = Visibility.Collapsed;
                JwGroupBoxItem_DownloadStarted.Visibility = Visibility.Visible;
                JwGroupBoxItem_DownloadStarted.IsSelected = true;
                JwGroupBoxItem_DownloadFinished.Visibility = Visibility.Visible;
                JwGroupBoxItem_Installed.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// A single Result instance is reused: GetValue returns whatever Fail or Success produces
        /// from it.
        /// </summary>
        public Result<List<BatchAddStrategyPopupData>> Result { get; private set; } = new Result<List<BatchAddStrategyPopupData>>();

        /// <summary>
        /// 获取控件信息
        /// </summary>
        /// <returns></returns>
        public Result<List<BatchAddStrategyPopupData>> GetValue()
        {
            // Validation runs in a fixed order and returns at the first failure, so a later
            // section is not checked until the earlier ones pass.
            Result<List<BatchAddStrategyPopupData>> result;
            try
            {
                long number = TextBox_Number.Value;
                int nameType = JwGroupBox_NameType.GetSelectedKey<int>();
                // Keys are the final group names. The dictionary both detects duplicates within
                // the batch and supplies the names for the output list.
                Dictionary<string, bool> dic = new Dictionary<string, bool>();
                BatchAddStrategyPopupData input = new BatchAddStrategyPopupData();

                // The template placeholders are filled once, except ${Index}, which is filled per
                // copy. For example, "组_${Index}" with a count of 3 yields "组_1", "组_2" and "组_3".
                // A template without ${Index} and a count above 1 produces the same name twice and
                // fails as a duplicate on the second copy.
                if (nameType == 1)
                {
                    string name = AddNameDynamic_GroupName.GetText();
                    if (string.IsNullOrEmpty(name))
                    {
                        AddNameDynamic_GroupName.Focus();
                        return this.Result.Fail("请输入广告组名称");
                    }
                    string newName = name.Replace("${OptimizeTargetName}", BatchAddManager.OcpxActionType.ToDesc());
                    newName = newName.Replace("${CreateDate}", DateTime.Now.ToString("yyyy-MM-dd"));
                    newName = newName.Replace("${CreateDateTime}", DateTime.Now.ToString("yyyyMMdd_HHmmss"));
                    // A count of 0 or less adds no names, and the method then succeeds with an
                    // empty list.
                    for (int i = 0; i < number; i++)
                    {
                        string data = newName.Replace("${Index}", (i + 1).ToString());
                        data = StringHelper.ReplaceSpecialChar(data);
                        // Length is checked after special characters are replaced, and the
                        // replaced form is the one stored.
                        if (data.Length > 100)
                        {
                            return this.Result.Fail("广告组名称最长支持输入100字符！重名的广告组：" + data);
                        }
                        if (dic.ContainsKey(data))
                        {
                            return this.Result.Fail("广告组名称重复，重复的广告组名称：" + data);
                        }
                        if (DicEditorName.ContainsKey(data))
                        {
                            return this.Result.Fail("广告组名称重复不能与修改的广告组名称重名，重复的广告组名称：" + data);
                        }
                        dic[data] = true;
                    }
                }
                else
                {
                    // Here the duplicate and editor-name checks use the text as entered. The
                    // cleaned form is used only for the length check, and the entered text is what
                    // gets stored.
                    List<string> list = AddNameCustom_GroupName.GetText();
                    foreach (var item in list)
                    {
                        if (string.IsNullOrEmpty(item))
                        {
                            return this.Result.Fail("广告组名称不能为空");
                        }
                        if (dic.ContainsKey(item))
                        {
                            return this.Result.Fail("广告组名称重复，重复的广告组名称：" + item);
                        }
                        string data = StringHelper.ReplaceSpecialChar(item);
                        if (data.Length > 100)
                        {
                            return this.Result.Fail("广告组名称最长支持输入100字符！重名的广告组：" + data);
                        }
                        if (DicEditorName.ContainsKey(item))
                        {
                            return this.Result.Fail("广告组名称重复不能与修改的广告组名称重名，重复的广告组名称：" + item);
                        }
                        dic[item] = true;
                    }
                }
                input.Speed = JwGroupBox_Speed.GetSelectedKey<int>();
                // Budget validation runs after the speed is read, and its failure message is
                // passed through unchanged.
                var budget = Budget.GetValue();
                if (budget.Faile)
                {
                    return this.Result.Fail(budget.Fails);
                }
                input.DayBudgetSchedule = budget.Data.DayBudgetSchedule;
                input.DayBudget = budget.Data.DayBudget;
                // The bid cap is written onto TextBox_Bid itself, so it persists after this call
                // and replaces the range set in the constructor. A positive daily budget becomes
                // the cap. Otherwise today's entry of the weekly schedule is used, if it is
                // positive.
                if (input.DayBudget > 0)
                {
                    TextBox_Bid.MaxValue = MyConvert.ToDecimal(input.DayBudget);
                }
                else if (input.DayBudgetSchedule.Length > 0)
                {
                    // DayOfWeek numbers Sunday as 0, so Sunday maps to 6 and Monday to 6 through
                    // Saturday shift down by one. For example, Wednesday (3) reads entry 2, which
                    // makes the schedule array Monday-first with indexes 0 to 6.
                    int index = Convert.ToInt32(DateTime.Now.DayOfWeek);
                    if (index == 0)
                    {
                        index = 6;
                    }
                    else
                    {
                        index -= 1;
                    }
                    if (input.DayBudgetSchedule[index] > 0)
                    {
                        TextBox_Bid.MaxValue = MyConvert.ToDecimal(input.DayBudgetSchedule[index]);
                    }
                }
                // The bid is compared with the cap that was just set; if neither budget branch set
                // one, the constructor's limit applies.
                if (TextBox_Bid.Value > TextBox_Bid.MaxValue)
                {
                    return this.Result.Fail("出价不能超过日预算设置");
                }
                var time = EndTime.GetValue();
                if (time.Faile)
                {
                    return this.Result.Fail(time.Fails);
                }
                input.BeginTime = time.Data.BeginDate;
                input.EndTime = time.Data.EndDate;
                // Key 1 takes the hour picker's string. Otherwise the schedule is 168 characters
                // of "1", one for each hour of a 7 × 24 week.
                if (JwGroupBox_Schedule.GetSelectedKey<int>() == 1)
                {
                    var schedule = Schedule.GetValue();
                    if (schedule.Faile)
                    {
                        return this.Result.Fail(schedule.Fails);
                    }
                    input.ScheduleTime = schedule.Data;
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    for (var i = 0; i < 168; i++)
                    {
                        sb.Append("1");
                    }
                    input.ScheduleTime = sb.ToString();
                }
                input.ShowMode = JwGroupBox_ShowMode.GetSelectedKey<int>();
                // Bid type 2 stores the value as Bid and any other type as CpaBid. The other field
                // keeps its default.
                input.BidType = JwGroupBox_BidType.GetSelectedKey<int>();
                if (input.BidType == 2)
                {
                    input.Bid = MyConvert.ToDouble(TextBox_Bid.Value);
                }
                else
                {
                    input.CpaBid = MyConvert.ToDouble(TextBox_Bid.Value);
                }
                // App-store data is read only while the box is visible, so it is skipped for
                // Materials and IOS plans.
                if (JwGroupBox_AppStore.Visibility.Equals(Visibility.Visible))
                {
                    var app = AppStore.GetValue();
                    if (app.Faile)
                    {
                        return this.Result.Fail(app.Fails);
                    }
                    input.UseAppMarket = app.Data.UseAppMarket;
                    input.AppStore = app.Data.AppStore;
                }
                // Requires key "1" and the gift box having the same visibility as this popup
                // itself.
                if ("1".Equals(JwGroupBox_GiftData.GetSelectedKey()) && JwGroupBox_GiftData.Visibility.Equals(this.Visibility))
                {
                    input.GiftData = new GiftData();
                    if (JwGroupBox_TargetActionType.Visibility.Equals(Visibility.Visible))
                    {
                        input.GiftData.TargetActionType = JwGroupBox_TargetActionType.GetSelectedKey<int>();
                    }
                    else
                    {
                        // A hidden target-action box (any non-Android plan) defaults the target
                        // action to 2.
                        input.GiftData.TargetActionType = 2;
                    }
                    // The code is trimmed and cleaned, then must be non-empty, contain only
                    // letters or digits, and be at most 20 bytes under Encoding.Default.
                    string landingCode = JwTextBox_Code.Text.Trim();
                    landingCode = StringHelper.ReplaceSpecialChar(landingCode);
                    if (string.Empty.Equals(landingCode))
                    {
                        return this.Result.Fail("请输入渠道包标记！");
                    }
                    else if (!StringHelper.IsOnlyLetterOrNumber(landingCode))
                    {
                        return this.Result.Fail("渠道包标记里面只能填数字或者字母！");
                    }
                    else if (System.Text.Encoding.Default.GetByteCount(landingCode) > 20)
                    {
                        return this.Result.Fail("渠道包标记长度超过最大值，最大长度：20");
                    }
                    input.GiftData.Code = landingCode;
                }
                // Each name gets its own record, but the GiftData object and the DayBudgetSchedule
                // array are the same references in every record.
                List<BatchAddStrategyPopupData> list_Input = new List<BatchAddStrategyPopupData>();
                foreach (var item in dic)
                {
                    BatchAddStrategyPopupData data = new BatchAddStrategyPopupData()
                    {
                        StrategyName = item.Key,
                        Bid = input.Bid,
                        CpaBid = input.CpaBid,
                        BidType = input.BidType,
                        BeginTime = input.BeginTime,
                        EndTime = input.EndTime,
                        ScheduleTime = input.ScheduleTime,
                        DayBudget = input.DayBudget,
                        DayBudgetSchedule = input.DayBudgetSchedule,
                        ShowMode = input.ShowMode,
                        Speed = input.Speed,
                        GiftData = input.GiftData,
                        UseAppMarket = input.UseAppMarket,
                        AppStore = input.AppStore
                    };
                    list_Input.Add(data);
                }
                result = this.Result.Success(list_Input);
            }
            catch (Exception e)
            {
                // Any exception, including one thrown by a child control, is logged and reported
                // as a generic failure instead of propagating.
                Log.Error("批量新建广告组，数据获取失败", e);
                result = this.Result.Fail("数据获取失败");
            }
            return result;
        }

        /// <summary>
        /// Delegates to GetValue, so the filter result is the same validated list or failure
        /// message.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        public void SetValue(List<BatchAddStrategyPopupData> data)
        {
        }
    }
}
