/*
 * Edits one batch-add strategy in a popup. The constructor reads the static settings on
 * BatchAddManager (plan type, OCPX action type, scope) to choose which groups are shown, sets the
 * bid limits and wires the selection handlers. It then fills the controls from the given data
 * through SetValue. GetValue checks the name and each visible sub-control in turn and returns the
 * first failure, or success with a new BatchAddStrategyPopupData; ResultFilter simply returns that
 * result. The visibility set in the constructor is read again in GetValue and SetValue to decide
 * which sections count, so it must be settled before either runs.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Models;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using GStrings = Prilarix.KuaiShou.Client.StringTable;
using EResult = Prilarix.KuaiShou.Client.Controls.ResultState;
using DLogger = Prilarix.KuaiShou.Client.LogHelper;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Popups;

public partial class BatchAddStrategyEdit
: UserControlPopup,
IResultFilter<BatchAddStrategyPopupData>
{
    /// <summary>
    /// Data passed to the constructor; it is only read once, by the SetValue call at the end of the
    /// constructor.
    /// </summary>
    private BatchAddStrategyPopupData _editData;

    /// <summary>
    /// Names already in use: GetValue rejects a cleaned name found as a key. It is never assigned
    /// here, so if the caller does not set it, ContainsKey throws and the catch in GetValue turns
    /// that into the generic failure.
    /// </summary>
    public Dictionary<string, bool> DicEditorName { get; set; }

    public BatchAddStrategyEdit(BatchAddStrategyPopupData aEditData)
    {
        this.Result = new Result<BatchAddStrategyPopupData>();

        this._editData = aEditData;
        InitializeComponent();

        // These groups start hidden; the selection handlers and the plan-type checks below turn
        // them on as needed.
        Schedule.Visibility = Visibility.Collapsed;
        JwGroupBoxItem_BidType_OCPM.Visibility = Visibility.Collapsed;
        JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
        JwGroupBox_Code.Visibility = Visibility.Collapsed;

        // Subscribed before the plan-type block, which also calls this handler once directly so
        // the dependent groups match the initial selection.
        JwGroupBox_GiftData.Selected += JwGroupBox_GiftData_Selected;

        // Key "1" shows only the Action item; any other key shows the three download and install
        // items. The selection moves along with the visibility, so a hidden item is never left
        // selected.
        void JwGroupBox_UseAppMarket_Selected(object sender, SelectionChangedEventArgs e)
        {
            if (MyConvert.ToString(1).Equals(AppStore.JwGroupBox_UseAppMarket.GetSelectedKey()))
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
        };

        AppStore.JwGroupBox_UseAppMarket.SelectionChanged += JwGroupBox_UseAppMarket_Selected;


        // Key "0" hides the custom schedule editor and any other key shows it; GetValue reads key
        // 1 as the custom-schedule choice.
        JwGroupBox_Schedule.Selected += (item) =>
        {
            if (item.EqualsKey(MyConvert.ToString(0)))
            {
                Schedule.Visibility = Visibility.Collapsed;
            }
            else
            {
                Schedule.Visibility = Visibility.Visible;
            }
        };

        // Pushes the speed into Budget. SLOW disables the unlimited option and, if it was
        // selected, switches the budget type to key 1. Other speeds re-enable it and reset the
        // type to key 0. The prompt swap is a plain text Replace, so it changes the prompt only if
        // it currently contains the string being replaced.
        JwGroupBox_Speed.Selected += (item) =>
        {
            var zEspeed = (ESpeed)MyConvert.ToInt(item.Key);
            this.Budget.Speed = zEspeed;
            if (zEspeed == ESpeed.SLOW)
            {
                this.Budget.JwGroupBox_Budget_Unlimit.IsEnabled = false;
                if (this.Budget.JwGroupBox_Budget_Unlimit.IsSelected)
                {
                    this.Budget.JwGroupBox_BudgetType.SetSelectedByKey(MyConvert.ToString(1));
                }
                this.Budget.TextBlock_SchedulePrompt.Text = this.Budget.TextBlock_SchedulePrompt.Text.Replace(GStrings.Get(20800000), GStrings.Get(20200000));
            }
            else
            {
                this.Budget.JwGroupBox_Budget_Unlimit.IsEnabled = true;
                this.Budget.JwGroupBox_BudgetType.SetSelectedByKey(MyConvert.ToString(0));
                this.Budget.TextBlock_SchedulePrompt.Text = this.Budget.TextBlock_SchedulePrompt.Text.Replace(GStrings.Get(20200000), GStrings.Get(20800000));
            }
        };
        // The list holds a single item whose text is "number-description", so its key is the
        // enum's integer value, which the next line selects; NONE takes its description from the
        // string table instead of ToDesc.
        JwGroupBox_OcpxActionType.ItemsText = BatchAddManager.OcpxActionType == EOcpxActionType.NONE ? string.Format("{0}-{1}", (int)BatchAddManager.OcpxActionType, GStrings.Get(22183)) : string.Format("{0}-{1}", (int)BatchAddManager.OcpxActionType, BatchAddManager.OcpxActionType.ToDesc());
        JwGroupBox_OcpxActionType.SetSelectedByKey((int)BatchAddManager.OcpxActionType);
        // CLICK shows only the click bid type with a bid range of 0.2 to 100; every other action
        // type shows OCPM with 0.1 to 10000. GetValue may lower MaxValue further from the budget.
        if (BatchAddManager.OcpxActionType == EOcpxActionType.CLICK)
        {
            this.JwGroupBoxItem_BidType_OCPM.IsSelected = false;
            this.JwGroupBoxItem_BidType_OCPM.Visibility = Visibility.Collapsed;
            this.JwGroupBoxItem_BidType_Click.IsSelected = true;
            this.JwGroupBoxItem_BidType_Click.Visibility = Visibility.Visible;
            JwGroupBox_Bid.TitleText = GStrings.Get(10801000);
            TextBox_Bid.MinValue = Convert.ToDecimal(0.2);
            TextBox_Bid.MaxValue = Convert.ToDecimal(100);
        }
        else
        {
            this.JwGroupBoxItem_BidType_Click.IsSelected = false;
            this.JwGroupBoxItem_BidType_Click.Visibility = Visibility.Collapsed;
            this.JwGroupBoxItem_BidType_OCPM.IsSelected = true;
            this.JwGroupBoxItem_BidType_OCPM.Visibility = Visibility.Visible;
            JwGroupBox_Bid.TitleText = GStrings.Get(10803000);
            TextBox_Bid.MinValue = Convert.ToDecimal(0.1);
            TextBox_Bid.MaxValue = Convert.ToDecimal(10000);
        }

        // Common hides the whole common panel. Other plan types show it, IOS additionally hides
        // the app store, and the gift handler is run with the current selection.
        if (BatchAddManager.PlanType == EBatchAddPlanType.Common)
        {
            this.StackPanel_Common.Visibility = Visibility.Collapsed;
            this.JwGroupBox_AppStore.Visibility = Visibility.Collapsed;
            this.JwGroupBox_GiftData.Visibility = Visibility.Collapsed;
            this.JwGroupBox_TargetActionType.Visibility = Visibility.Collapsed;
            JwGroupBox_Code.Visibility = Visibility.Collapsed;
        }
        else
        {
            this.StackPanel_Common.Visibility = Visibility.Visible;
            if (BatchAddManager.PlanType == EBatchAddPlanType.IOS)
                this.JwGroupBox_AppStore.Visibility = Visibility.Collapsed;
            this.JwGroupBox_GiftData.Visibility = Visibility.Visible;
            JwGroupBox_GiftData_Selected(JwGroupBox_GiftData.GetSelectedItem());
        }

        if (BatchAddManager.Scope == EScope.PLATFORM)
        {
            this.JwGroupBoxItem_LowCost.Visibility = Visibility.Collapsed;
        }

        // Called last because SetValue checks the AppStore visibility decided above.
        this.SetValue(_editData);
    }

    /// <summary>
    /// Key "0" hides both the target action and the code. Otherwise the code is shown, and the
    /// target action is shown only for Android; GetValue uses that visibility to choose between the
    /// selected key and a fixed 2.
    /// </summary>
    private void JwGroupBox_GiftData_Selected(KeyValueItem item)
    {
        if (item.EqualsKey(MyConvert.ToString(0)))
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
    /// One Result instance is created in the constructor and reused; every return in GetValue is
    /// built through its Fail or Success.
    /// </summary>
    public Result<BatchAddStrategyPopupData> Result
    {
        get;
        private set;
    }


    public Result<BatchAddStrategyPopupData> GetValue()
    {
        try
        {
            // Trimmed and stripped of special characters before the empty, length (over 100) and
            // duplicate checks, so the duplicate check compares the cleaned name.
            string name = StringHelper.ReplaceSpecialChar(this.JwTextBox_GroupName.Text.Trim());
            if (string.IsNullOrEmpty(name))
            {
                return this.Result.Fail(GStrings.Get(26977000));
            }
            if (name.Length > 100)
            {
                return this.Result.Fail(GStrings.Get(26993000));
            }
            if (this.DicEditorName.ContainsKey(name))
            {
                return this.Result.Fail(GStrings.Get(27025000) + name);
            }

            BatchAddStrategyPopupData aRes = new BatchAddStrategyPopupData();
            // App store values are taken only when that group is visible; otherwise UseAppMarket
            // and AppStore keep their defaults.
            if (this.JwGroupBox_AppStore.Visibility == Visibility.Visible)
            {
                Result<MAppStore> zResAppStore = AppStore.GetValue();
                if (zResAppStore.State != EResult.SUCCESS)
                {
                    return this.Result.Fail(zResAppStore.Fails);
                }

                aRes.UseAppMarket = zResAppStore.Data.UseAppMarket;
                aRes.AppStore = zResAppStore.Data.AppStore;
            }

            aRes.Speed = this.JwGroupBox_Speed.GetSelectedKey<int>();
            Result<MBudget> zRes2 = this.Budget.GetValue();
            if (zRes2.State != EResult.SUCCESS)
            {
                return this.Result.Fail(zRes2.Fails);
            }

            aRes.DayBudgetSchedule = zRes2.Data.DayBudgetSchedule;
            aRes.DayBudget = zRes2.Data.DayBudget;

            // Caps the bid at the daily budget when it is positive, otherwise at today's scheduled
            // budget. MaxValue stays changed on the control after this call, even when a later
            // check fails.
            if (aRes.DayBudget != null && aRes.DayBudget > 0)
            {
                TextBox_Bid.MaxValue = MyConvert.ToDecimal(aRes.DayBudget);
            }
            else if (aRes.DayBudgetSchedule.Length > 0)
            {
                // DayOfWeek numbers Sunday as 0, and this remaps it to a Monday-first index:
                // Sunday gives 6, Monday (1) gives 0 and Wednesday (3) gives 2.
                int zDayCurr = Convert.ToInt32(DateTime.Now.DayOfWeek);
                if (zDayCurr == 0)
                {
                    zDayCurr = 6;
                }
                else
                {
                    zDayCurr--;
                }
                // A zero entry for today leaves MaxValue as set by the constructor or an earlier
                // call.
                if (aRes.DayBudgetSchedule[zDayCurr] > 0)
                {
                    TextBox_Bid.MaxValue = MyConvert.ToDecimal(aRes.DayBudgetSchedule[zDayCurr]);
                }
            }

            // Compared after the cap above, so a bid within the constructor's range can still fail
            // here.
            if (TextBox_Bid.Value > TextBox_Bid.MaxValue)
            {
                return this.Result.Fail(GStrings.Get(26260000));
            }

            Result<MEndTime> zRes = EndTime.GetValue();
            if (zRes.State != EResult.SUCCESS)
            {
                return this.Result.Fail(zRes.Fails);
            }

            aRes.BeginTime = zRes.Data.BeginDate;
            aRes.EndTime = zRes.Data.EndDate;

            // Key 1 uses the custom schedule editor; otherwise the schedule becomes 168 '1'
            // characters. SetValue treats any string made of one repeated character as non-custom
            // and leaves the selector alone.
            if (this.JwGroupBox_Schedule.GetSelectedKey<int>() == 1)
            {
                Result<string> zRes1 = this.Schedule.GetValue();
                if (zRes1.State != EResult.SUCCESS)
                {
                    return this.Result.Fail(zRes1.Fails);
                }

                aRes.ScheduleTime = zRes1.Data;
            }
            else
            {
                StringBuilder zSb = new StringBuilder();
                for (int i = 0; i < 168; i++)
                {
                    zSb.Append(1);
                }
                aRes.ScheduleTime = zSb.ToString();
            }
            aRes.ShowMode = this.JwGroupBox_ShowMode.GetSelectedKey<int>();

            // Bid type 2 stores the value as Bid and any other type as CpaBid; SetValue reads it
            // back by the same rule.
            aRes.BidType = this.JwGroupBox_BidType.GetSelectedKey<int>();
            if (aRes.BidType == 2)
            {
                aRes.Bid = MyConvert.ToDouble(this.TextBox_Bid.Value);
            }
            else
            {
                aRes.CpaBid = MyConvert.ToDouble(this.TextBox_Bid.Value);
            }

            if (MyConvert.ToString(1).Equals(this.JwGroupBox_GiftData.GetSelectedKey()) &&
                JwGroupBox_GiftData.Visibility == Visibility)
            {
                aRes.GiftData = new GiftData();
                if (JwGroupBox_TargetActionType.Visibility == Visibility.Visible)
                {
                    aRes.GiftData.TargetActionType = JwGroupBox_TargetActionType.GetSelectedKey<int>();
                }
                else
                {
                    // When the target action is hidden, for example on non-Android plans, the type
                    // is fixed at 2.
                    aRes.GiftData.TargetActionType = 2;
                }
                // The code must be non-empty after cleaning and contain only letters or digits.
                // Its byte count then comes from Encoding.Default, reached through ASCIIEncoding;
                // for ASCII letters and digits that is one byte each, so a 21-character code
                // fails.
                string code = this.JwTextBox_Code.Text.Trim();
                code = StringHelper.ReplaceSpecialChar(code);
                if (string.Empty.Equals(code))
                {
                    return this.Result.Fail(GStrings.Get(27058000));
                }
                if (!StringHelper.IsOnlyLetterOrNumber(code))
                {
                    return this.Result.Fail(GStrings.Get(27074000));
                }
                if (ASCIIEncoding.Default.GetByteCount(code) > 20)
                {
                    return this.Result.Fail(GStrings.Get(27102000));
                }
                aRes.GiftData.Code = code;
            }

            // Copies the collected values into a fresh model together with the cleaned name; only
            // the listed fields are carried.
            BatchAddStrategyPopupData aModel = new BatchAddStrategyPopupData
            {
                StrategyName = name,
                Bid = aRes.Bid,
                CpaBid = aRes.CpaBid,
                BidType = aRes.BidType,
                UseAppMarket = aRes.UseAppMarket,
                AppStore = aRes.AppStore,
                BeginTime = aRes.BeginTime,
                EndTime = aRes.EndTime,
                ScheduleTime = aRes.ScheduleTime,
                DayBudget = aRes.DayBudget,
                DayBudgetSchedule = aRes.DayBudgetSchedule,
                ShowMode = aRes.ShowMode,
                Speed = aRes.Speed,
                GiftData = aRes.GiftData
            };

            return this.Result.Success(aModel);
        }
        catch (Exception ex)
        {
            // Any exception is logged, and the caller gets only a generic failure message.
            DLogger.Error("从弹窗获取数据 > 异常", ex);
            return this.Result.Fail("获取数据时 > 异常");
        }
    }

    /// <summary>
    /// Hands the popup's result to whoever filters it, using the same validation as GetValue.
    /// </summary>
    public override IResult ResultFilter()
    {
        return GetValue();
    }

    /// <summary>
    /// DayBudget and BeginTime are cast to non-nullable types and Bid or CpaBid is read through
    /// Value, so a null in any of them throws. The exception is logged and the controls after that
    /// point stay unfilled.
    /// </summary>
    public void SetValue(BatchAddStrategyPopupData _groupInfo)
    {
        try
        {
            this.JwTextBox_GroupName.Text = _groupInfo.StrategyName;
            if (this.JwGroupBox_AppStore.Visibility == Visibility.Visible)
            {
                // The app store control is filled only when it is visible and UseAppMarket is 1;
                // in every other case it keeps its defaults.
                if (_groupInfo.UseAppMarket != null)
                {
                    if (_groupInfo.UseAppMarket == 1)
                    {
                        MAppStore aAppStore = new MAppStore
                        {
                            UseAppMarket = (int)_groupInfo.UseAppMarket,
                            AppStore = _groupInfo.AppStore
                        };
                        AppStore.SetValue(aAppStore);
                    }
                }
            }
            if (_groupInfo.Speed != null)
            {
                this.JwGroupBox_Speed.SetSelectedByKey((int)_groupInfo.Speed);
            }
            Budget.SetValue(new MBudget
            {
                DayBudget = (double)_groupInfo.DayBudget,
                DayBudgetSchedule = _groupInfo.DayBudgetSchedule
            });
            EndTime.SetValue(new MEndTime
            {
                BeginDate = (DateTime)_groupInfo.BeginTime,
                EndDate = _groupInfo.EndTime
            });

            if (!string.IsNullOrEmpty(_groupInfo.ScheduleTime))
            {
                // Compares every character with the first; a schedule whose characters all match
                // is taken as the default, so the selector and editor are left unchanged.
                var zIsSame = true;
                for (int i = 1; i < _groupInfo.ScheduleTime.Length; i++)
                {
                    if (!_groupInfo.ScheduleTime[0].Equals(_groupInfo.ScheduleTime[i]))
                    {
                        zIsSame = false;
                        break;
                    }
                }
                if (!zIsSame)
                {
                    JwGroupBox_Schedule.SetSelectedByKey(1);
                    Schedule.SetValue(_groupInfo.ScheduleTime);
                }
            }

            if (_groupInfo.ShowMode != null)
            {
                this.JwGroupBox_ShowMode.SetSelectedByKey((int)_groupInfo.ShowMode);
            }

            // Re-selects the action type from BatchAddManager rather than from the data, matching
            // the single item built in the constructor.
            this.JwGroupBox_OcpxActionType.SetSelectedByKey((int)BatchAddManager.OcpxActionType);

            JwGroupBox_BidType.SetSelectedByKey(_groupInfo.BidType);
            if (_groupInfo.BidType == 2)
            {
                this.TextBox_Bid.Value = MyConvert.ToDecimal(_groupInfo.Bid.Value);
            }
            else
            {
                this.TextBox_Bid.Value = MyConvert.ToDecimal(_groupInfo.CpaBid.Value);
            }

            // The gift section is turned on only when a target action type is non-zero; a GiftData
            // with type 0 leaves the gift controls as they are.
            if (_groupInfo.GiftData != null && _groupInfo.GiftData.TargetActionType != 0)
            {
                JwGroupBox_GiftData.SetSelectedByKey(MyConvert.ToString(1));
                JwGroupBox_TargetActionType.SetSelectedByKey(_groupInfo.GiftData.TargetActionType);
                this.JwTextBox_Code.Text = _groupInfo.GiftData.Code;
            }
        }
        catch (Exception ex)
        {
            DLogger.Error("从弹窗获取数据 > 异常", ex);
        }
    }
}
