/*
 * Keeps an editable list of plan rows to be batch-created for one or more accounts, backed by
 * mDatas and shown in DataGrid_Plan. Rows come in three ways: SetValue replaces them, the add
 * button opens a BatchAddPlan popup whose submit callback expands each account's plan names into
 * rows, and the select button opens ModulePlanSelect and appends the plans it returns. Both popups
 * need DicSelectedAccs to be filled first; otherwise a message box shows and nothing opens. Rows
 * leave through Clear (all rows or one account's), the clear button after a yes/no prompt, or a
 * per-row delete button. GetValue and ResultFilter hand the rows to the host and fail when there
 * are none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Baidu.Feed.Client.Controls.Account;
using Prilarix.Baidu.Feed.Client.Controls.Plan;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor.Feed.Baidu;

namespace Prilarix.Baidu.Feed.Client.Controls.BatchAdd
{
    /// <summary>
    /// BatchAddPlanList.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddPlanList : UserControlPopup, IResultFilter<List<BatchAddPlanGridItem>>
    {
        /// <summary>
        /// Passed to both popups: as ObjectiveType to BatchAddPlan and as the objective argument
        /// and mSubject to ModulePlanSelect.
        /// </summary>
        public int mObjectiveType { get; set; } = 0;
        /// <summary>
        /// Passed to the BatchAddPlan constructor and to ModulePlanSelect, so both popups work with
        /// the same target setting.
        /// </summary>
        public EOptTarget mOptTarget { get; set; } = EOptTarget.One;

        public int[] ftypes { get; set; } = new int[1];
        /// <summary>
        /// Keys are account ids and values are account names. Both popup buttons refuse to open
        /// while this is null or empty.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
        /// <summary>
        /// Backing list for the grid that every method reads and changes. The select button swaps
        /// it for a new list after removing duplicates.
        /// </summary>
        private List<BatchAddPlanGridItem> mDatas = new List<BatchAddPlanGridItem>();

        public BatchAddPlanList()
        {
            InitializeComponent();
            JwButton_GroupAdd.Click += JwButton_GroupAdd_Click;
            JwButton_GroupSelect.Click += JwButton_GroupSelect_Click;
            JwButton_GroupClear.Click += JwButton_GroupClear_Click;
        }

        public Result<List<BatchAddPlanGridItem>> Result { get; private set; } = new Result<List<BatchAddPlanGridItem>>();

        public Result<List<BatchAddPlanGridItem>> GetValue()
        {
            // With zero rows this returns a failed result carrying a message instead of an empty
            // success.
            if (mDatas.Count <= 0)
            {
                return this.Result.Fail(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(93578));
            }

            return this.Result.Success(mDatas);
        }

        public void SetValue(List<BatchAddPlanGridItem> data)
        {
            if (data == null)
            {
                Clear();
            }
            else
            {
                // Keeps the same list instance and replaces its contents, so the caller's list is
                // not held afterwards.
                mDatas.Clear();
                mDatas.AddRange(data);
                DataGrid_Plan.ItemsSource = mDatas;
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void Clear(long accid = 0)
        {
            // Only a positive id clears one account. Zero, the default, and negative ids clear
            // every row.
            if (accid > 0)
            {
                // Matches are gathered first because removing from mDatas inside the foreach over
                // it would throw an InvalidOperationException.
                List<BatchAddPlanGridItem> accountPlans = new List<BatchAddPlanGridItem>();
                foreach (BatchAddPlanGridItem plan in mDatas)
                {
                    if (plan.AccountId == accid)
                    {
                        accountPlans.Add(plan);
                    }
                }
                foreach (BatchAddPlanGridItem plan in accountPlans)
                {
                    mDatas.Remove(plan);
                }
                // Example: rows for accounts 5, 5 and 7 with accid 5 leave one row and rebind the
                // grid. With accid 9 nothing matches and the grid is left alone.
                if (accountPlans.Count > 0)
                {
                    DataGrid_Plan.ItemsSource = mDatas;
                }
            }
            else
            {
                mDatas.Clear();
                DataGrid_Plan.ItemsSource = mDatas;
            }
        }


        private void JwButton_GroupAdd_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Plan, 2003000L, lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(93602), "");
            // Without selected accounts there is nothing to build plans for, so a message box
            // shows and no popup opens.
            if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(26884), lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(26902));
                return;
            }
            List<BatchAddRulePlanItem> accs = new List<BatchAddRulePlanItem>();
            // Each selected account becomes one rule item, e.g. {12: "A"} gives AccountId 12 and
            // AccountName "A", which the popup then fills with plan names and settings.
            foreach (var kv in DicSelectedAccs)
            {
                accs.Add(new BatchAddRulePlanItem { AccountId = kv.Key.ToLong(), AccountName = kv.Value });
            }
            var control = new Controls.BatchAddPlan(mOptTarget);
            control.ObjectiveType = mObjectiveType;
            // Runs when the popup submits. The returned Result reports success or a failure
            // message for that submission.
            control.ClickSubmit += delegate (ButtonType button, UserControlPopup send)
            {
                List<BatchAddRulePlanItem> data = control.Result.Data;
                if (data == null)
                {
                    return new Result<List<BatchAddPlanGridItem>>().Fail(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(157380));
                }

                // Existing plan names are indexed per account in lower case, so duplicates are
                // matched without regard to case. The index is built before any new rows are
                // added, so it holds only rows already in the grid.
                Dictionary<long, List<string>> dicPlanNames = new Dictionary<long, List<string>>();
                foreach (BatchAddPlanGridItem plan in mDatas)
                {
                    if (!dicPlanNames.ContainsKey(plan.AccountId))
                    {
                        dicPlanNames[plan.AccountId] = new List<string>();
                    }
                    dicPlanNames[plan.AccountId].Add(plan.PlanName.ToLower());
                }

                List<BatchAddPlanGridItem> plans = new List<BatchAddPlanGridItem>();
                foreach (BatchAddRulePlanItem acc in data)
                {
                    // Starts with a fixed date text. It is replaced by a start-to-end range only
                    // when both times are set and the formatted end time differs from one fixed
                    // value.
                    string date = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(24082);
                    if (acc.StartTime != null && acc.EndTime != null && !acc.EndTime.Value.ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(10986)).Equals(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(13302)))
                    {
                        date = acc.StartTime.Value.ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(86280)) + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(13326) + acc.EndTime.Value.ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(86280));
                    }
                    string schedules = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(157396);
                    // A missing schedule, or one with no entries, shows the alternative text
                    // instead of the default schedule text.
                    if (acc.Schedule == null || acc.Schedule.Schedules == null || acc.Schedule.Schedules.Length == 0)
                    {
                        schedules = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(13332);
                    }
                    string bgtctlType = "";
                    // Budget control types 0, 1 and 2 each get a label. Any other value leaves the
                    // label empty.
                    switch (acc.BgtctlType)
                    {
                        case 0:
                            bgtctlType = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(140524);
                            break;
                        case 1:
                            bgtctlType = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(13520);
                            break;
                        case 2:
                            bgtctlType = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(140536);
                            break;
                        default:
                            break;
                    }
                    string budget = acc.Budget.Value.ToString(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(16888));
                    // A zero budget shows the same alternative text that the empty schedule uses,
                    // rather than the formatted number.
                    if (acc.Budget == 0.0)
                    {
                        budget = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(13332);
                    }
                    foreach (string planName in acc.PlanNames)
                    {
                        // Example: the grid holds "Plan A" for account 5 and the submission has
                        // "plan a" for account 5. This fails, and because the return happens
                        // before AddRange, no row from the submission is added.
                        if (dicPlanNames.ContainsKey(acc.AccountId) && dicPlanNames[acc.AccountId].Contains(planName.ToLower()))
                        {
                            return new Result<List<BatchAddPlanGridItem>>().Fail(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(157408) + planName + lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(62642));
                        }

                        plans.Add(new BatchAddPlanGridItem()
                        {
                            AccountId = acc.AccountId,
                            AccountName = acc.AccountName,
                            PlanName = planName,
                            CampaignType = acc.CampaignType,
                            Budget = acc.Budget,
                            VBudget = budget,
                            StartTime = acc.StartTime,
                            EndTime = acc.EndTime,
                            VStartTime = date,
                            Schedule = acc.Schedule,
                            VSchedule = schedules,
                            BgtctlType = acc.BgtctlType,
                            VBgtctlType = bgtctlType
                        });
                    }
                }

                // Rows are appended only after every account and name in the submission has passed
                // the duplicate check.
                mDatas.AddRange(plans);
                DataGrid_Plan.ItemsSource = mDatas;
                TrackingManager.ClickAsync(ETrackCode.Plan, 2003001L, lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(157434), "");
                return new Result<List<BatchAddPlanGridItem>>().Success();
            };
            control.SetValue(accs);
            // The dialog's return value is not used here. New rows arrive only through the
            // ClickSubmit callback above.
            ShellWindow.PopupShowDialog(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(93628), control, Window.GetWindow(this));
        }

        private void JwButton_GroupSelect_Click(object sender, RoutedEventArgs e)
        {
            if (DicSelectedAccs == null || DicSelectedAccs.Count <= 0)
            {
                JwMessageBox.Show(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(26884), lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(26902));
                return;
            }

            var placeSelect = new ModulePlanSelect(DicSelectedAccs, mObjectiveType, mOptTarget);
            placeSelect.mSubject = mObjectiveType;
            // Plans are read only when the dialog returns true. A null Data adds nothing.
            if (ShellWindow.PopupShowDialog(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(93644), placeSelect, Window.GetWindow(this)))
            {
                List<BatchAddPlanGridItem> plans = placeSelect.Result.Data;
                if (plans != null)
                {
                    // gridItems refers to the same list as mDatas, so AddRange grows mDatas
                    // directly.
                    List<BatchAddPlanGridItem> gridItems = mDatas;
                    gridItems.AddRange(plans.Select(selectPlan =>
                    {
                        string sbgtctlType = "";
                        switch (selectPlan.BgtctlType)
                        {
                            case 0:
                                sbgtctlType = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(140524);
                                break;
                            case 1:
                                sbgtctlType = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(13520);
                                break;
                            case 2:
                                sbgtctlType = lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(140536);
                                break;
                        }
                        // Unlike the add path, the start time and budget are shown with default
                        // string formatting, and Appinfo and PlanId are carried over from the
                        // selected plan.
                        var gridItem = new BatchAddPlanGridItem
                        {
                            AccountId = selectPlan.AccountId,
                            AccountName = selectPlan.AccountName,
                            PlanId = selectPlan.PlanId.ToNullableLong(),
                            PlanName = selectPlan.PlanName,
                            CampaignType = selectPlan.CampaignType,
                            Budget = selectPlan.Budget,
                            EndTime = selectPlan.EndTime,
                            StartTime = selectPlan.StartTime,
                            Schedule = selectPlan.Schedule,
                            VStartTime = $"{selectPlan.StartTime}",
                            VBgtctlType = sbgtctlType,
                            BgtctlType = selectPlan.BgtctlType,
                            VBudget = (selectPlan.Budget == 0.0 ? lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(13332) : $"{selectPlan.Budget}"),
                            Appinfo = selectPlan.Appinfo

                        };

                        return gridItem;
                    }));

                    // Distinct removes items that are equal under BatchAddPlanGridItem's equality
                    // and keeps first occurrences in order. The result is a new list, so mDatas no
                    // longer refers to the list grown above.
                    mDatas = mDatas.Distinct().ToList();

                    DataGrid_Plan.SetDataSource(mDatas);
                }
            }
        }

        private void JwButton_GroupClear_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Plan, 2014000L, lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(93664), lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(22840));
            // Rows are cleared only when the user answers Yes. The second tracking call records
            // that confirmation.
            if (JwMessageBox.Show(lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(93682), lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(10558), JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                TrackingManager.ClickAsync(ETrackCode.Plan, 2014001L, lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(93712), lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(22840));
                Clear();
            }
        }

        private void JwButton_Delete_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Plan, 2012001L, lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(93740), lNINIlSmf7LG63EwkN.vXBmJkfBkuGwkcIqAj.m2PHFy83bwN(22840));
            // The clicked button's Tag carries the grid row it belongs to. A different sender or a
            // non-row Tag does nothing.
            JwButton sender1 = sender as JwButton;
            if (sender1 == null)
            {
                return;
            }
            BatchAddPlanGridItem plan = sender1.Tag as BatchAddPlanGridItem;
            if (plan == null)
            {
                return;
            }
            // Removes the first row equal to the tagged one. If none is found the list is
            // unchanged.
            mDatas.Remove(plan);
            DataGrid_Plan.ItemsSource = mDatas;
        }

        public void DrawerClosed()
        {
            // Called when the surrounding drawer closes, so the grid is released through its
            // Disposed call.
            DataGrid_Plan.Disposed();
        }
    }
}
