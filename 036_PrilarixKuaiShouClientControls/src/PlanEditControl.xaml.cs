/*
 * Edits one existing plan in a popup form. SetAccountItems fills the account combo box, and
 * SetValue loads the plan id, type and budget from the first plan passed in. GetValue then builds
 * a single PlanEdit for the selected account that carries that stored plan id. If SetValue is
 * never called, the id stays at the default of 0.
 */
using Prilarix.Common;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using System;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Control;
using System.Windows;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// PlanEditControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanEditControl : UserControlPopup, IResultFilter<List<SelectedIndex<PlanEdit>>>
    {
        private EPlanType mPlanType = EPlanType.原生商品;
        /// <summary>
        /// The id of the plan being edited, set by SetValue and copied into the PlanEdit that
        /// GetValue builds.
        /// </summary>
        private long ulPlanId;
        public PlanEditControl()
        {
            InitializeComponent();

        }
        public Result<List<SelectedIndex<PlanEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<PlanEdit>>>();

        public void SetAccountItems(List<AccItem> items)
        {
            // A null or empty list leaves the combo box as it was.
            if (items == null || items.Count <= 0)
            {
                return;
            }
            var itemSource = new List<JwComboBoxItem>();
            foreach (var item in items)
            {
                var keyValue = new KeyValueItem
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName
                };
                // The display text is "Aid(name)". Tag keeps a KeyValueItem that GetValue reads
                // back to get the account id.
                var itme = new JwComboBoxItem
                {
                    Key = item.Aid.ToString(),
                    Content = item.Aid + "(" + item.AName + ")",
                    Tag = keyValue
                };
                itemSource.Add(itme);
            }
            JwComboBox_Account.SetDataSource(itemSource);
            // Selecting the first account means GetValue has an account by default.
            JwComboBox_Account.SelectedIndex = 0;
        }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<SelectedIndex<PlanEdit>>> GetValue()
        {
            if (JwComboBox_Account.SelectedItem == null)
            {
                return Result.Fail("请选择推广账户");
            }
            // This relies on the combo's items being built by SetAccountItems, with a KeyValueItem
            // stored in each Tag.
            var keyValue = (JwComboBox_Account.SelectedItem as JwComboBoxItem).Tag as KeyValueItem;
            var planType = (EPlanType)Convert.ToInt32(gb_Type.GetSelectedKey());
            string PlanTypeString = planType.ToDesc();
            var budgetResult = UpdateBudget_Budget.GetValue();
            if (budgetResult.State != ResultState.Success)
            {
                return Result.Fail(budgetResult.Fails);
            }
            var budgetModel = budgetResult.Data;
            var selectData = new List<SelectedIndex<PlanEdit>>();
            string strPlanName = JwTextBox_PlanName.Text;
            var accountId = Prilarix.Common.MyConvert.ToLong(keyValue.Key);
            var planEdits = new List<PlanEdit>();
            if (String.IsNullOrEmpty(strPlanName))
            {
                return Result.Fail("计划名称不允许未空");
            }
            // The same name rules apply as in plan creation: an empty name fails, special
            // characters are replaced, and the result may be at most 100 characters.
            var planName = StringHelper.ReplaceSpecialChar(strPlanName);
            if (planName.Length > 100)
            {
                return Result.Fail("计划名称应小于等于100字,计划名称:" + planName);
            }
            planEdits.Add(new PlanEdit
            {
                AccountId = accountId,
                PlanId = ulPlanId,
                PlanType = (int)planType,
                PlanName = planName,
                DayBudget = budgetModel.DayBudget,
                DayBudgetSchedule = budgetModel.DayBudgetSchedule,
            });
            var setValue = new SelectedIndex<PlanEdit>(7, accountId, planEdits, 0L);
            selectData.Add(setValue);

            TrackingManager.ClickAsync(ETrackCode.Common, (long)TracKingField.PageContent.PlanEdit, "计划批量修改", "客户端");
            return Result.Success(selectData);
        }

        public void SetValue(List<SelectedIndex<PlanEdit>> data)
        {
            // Only the first plan of the first entry is read, so data must hold at least one entry
            // with at least one plan.
            var planEdit = data[0].keys[0];
            ulPlanId = planEdit.PlanId;
            // The type is selected by the string form of its numeric value, which GetValue
            // converts back to an int.
            gb_Type.SetSelectedByKey(planEdit.PlanType.ToString());
            MBudget budget = new MBudget
            {
                DayBudget = planEdit.DayBudget.Value,
                DayBudgetSchedule = planEdit.DayBudgetSchedule
            };
            UpdateBudget_Budget.SetValue(budget);

        }
    }
}
