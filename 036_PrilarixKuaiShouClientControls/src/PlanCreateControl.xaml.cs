/*
 * Builds new plan requests for one or more accounts from a popup form. The account box supplies
 * the accounts; its button opens a modal picker, and its change event refreshes the per-account
 * custom name editor. GetValue checks the accounts, the plan type and the budget in that order,
 * and then builds plan names in one of two modes. In the first mode a single name template is
 * expanded once per account. In the second mode each account supplies its own list of names. The
 * result is one SelectedIndex entry per account, each holding that account's PlanEdit list.
 */
using Prilarix.Common;
using QuaveNor.Ellanix.V4;
using static QuaveNor.Ellanix.V4.Account;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Windows;
using QuaveNor.Feed.Kuaishou;
using QuaveNor.Feed.Kuaishou.Model;
// The account picker's list: the client's account list helper.
using AccountCache = KuaiShouClient.Data.KuaiShouDataHelper;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// PlanCreateControl.xaml 的交互逻辑
    /// </summary>
    public partial class PlanCreateControl : UserControlPopup, IResultFilter<List<SelectedIndex<PlanEdit>>>
    {

        private int nLowerLimit = 1;
        private EPlanType mPlanType = EPlanType.原生商品;
        public PlanCreateControl()
        {
            InitializeComponent();

            // Any change to the account box rebuilds the custom name editor's rows, so it shows
            // the same accounts as the box.
            JwSelectBox_Account.ItemsChangeEvent += Select;
            JwSelectBox_Account.SelectBox.SetStyle = JwSelectBoxStyleTag.WordPanel;
            JwSelectBox_Account.SelectBox.ShowCount = false;
            JwSelectBox_Account.SelectBox.ShowSearch = false;
            JwSelectBox_Account.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            JwSelectBox_Account.SetButton("指定账户", ChoiceAccount, false);

            tbn_Number.ValueChanged += Tbn_Number_ValueChanged;
            JwGroupBox_NameType.Selected += JwGroupBox_NameType_Selected;
        }




        /// <summary>
        /// Button callback registered in the constructor. It opens a modal multi-select picker over
        /// the full account list and returns the picked items, or an empty list if the dialog is
        /// not confirmed.
        /// </summary>
        private List<KeyValueItem> ChoiceAccount()
        {
            var mSelectBox = new ModuleSelectBox() { Width = 360, Height = 400 };
            mSelectBox.SelectBox.Title = "选择推广账户";
            mSelectBox.SelectBox.SetStyle = JwSelectBoxStyleTag.CheckItems;
            mSelectBox.SelectBox.ShowCount = true;
            mSelectBox.SelectBox.ShowSearch = true;
            mSelectBox.SelectBox.SelectionMode = System.Windows.Controls.SelectionMode.Multiple;
            mSelectBox.SetItemsSource(AccountCache.GetAccountList(), true);
            if (ShellWindow.PopupShowDialog("选择账户", mSelectBox, Window.GetWindow(this)))
            {
                return mSelectBox.Result.Data;
            }
            return new List<KeyValueItem>();
        }


        public Result<List<SelectedIndex<PlanEdit>>> Result { get; private set; } = new Result<List<SelectedIndex<PlanEdit>>>();
        public override IResult ResultFilter()
        {
            return GetValue();
        }




        /// <summary>
        /// 获取数据
        /// </summary>
        /// <returns></returns>
        public Result<List<SelectedIndex<PlanEdit>>> GetValue()
        {

            //选择账户
            var accountsResult = JwSelectBox_Account.GetValue();
            // An empty selection gets a generic message; otherwise the account box's own failure
            // messages are passed on unchanged.
            if (accountsResult.State != ResultState.Success)
            {
                if (accountsResult.Data == null || accountsResult.Data.Count == 0)
                {
                    return Result.Fail("请选择推广账户");
                }
                else
                {
                    return Result.Fail(accountsResult.Fails);
                }
            }

            long planNumber = tbn_Number.Value;

            // The selected key of the type group is converted to an int and cast to EPlanType, so
            // the keys must be the enum's numeric values.
            var planType = (EPlanType)Convert.ToInt32(gb_Type.GetSelectedKey());
            string PlanTypeString = planType.ToDesc();

            var budgetResult = UpdateBudget_Budget.GetValue();
            if (budgetResult.State != ResultState.Success)
            {
                return Result.Fail(budgetResult.Fails);
            }
            var budgetModel = budgetResult.Data;
            var selectData = new List<SelectedIndex<PlanEdit>>();



            // The first item of the name type group is the template mode, matching the visibility
            // switch in JwGroupBox_NameType_Selected. Any other key uses the per-account custom
            // names.
            if (string.Equals(JwGroupBox_NameType.GetSelectedKey().ToString(), ((JwGroupBoxItem)JwGroupBox_NameType.Items[0]).Key.ToString()))
            {
                var strPlanName = PlanNameDynamic.GetText();

                if (String.IsNullOrEmpty(strPlanName))
                {
                    return Result.Fail("计划名称不允许未空");
                }
                // The type and date placeholders are replaced once, before the loops, so every
                // plan in one call shares the same timestamp text.
                strPlanName = strPlanName.Replace("{计划类型}", PlanTypeString);
                strPlanName = strPlanName.Replace("{年月日}", DateTime.Now.ToString("yyyyMMdd"));
                strPlanName = strPlanName.Replace("{年月日时分}", DateTime.Now.ToString("yyyyMMddHHmm"));


                // Each entry in the account box's ItemsSource gets the same count of plans, all
                // named from the one template.
                foreach (var account in JwSelectBox_Account.ItemsSource)
                {
                    var accountId = Prilarix.Common.MyConvert.ToLong(account.Key);
                    var planEdits = new List<PlanEdit>();
                    for (int number = 0; number < planNumber; number++)
                    {
                        // For example, template "A{递增}" with a count of 3 gives "A1", "A2" and
                        // "A3" for each account. Two accounts give two entries with three plans
                        // each.
                        var planName = strPlanName.Replace("{递增}", (number + 1).ToString());
                        planName = StringHelper.ReplaceSpecialChar(planName);
                        // The length is checked after special characters are replaced. The first
                        // name over 100 characters fails the whole call, and no partial list is
                        // returned.
                        if (planName.Length > 100)
                        {
                            return Result.Fail("计划名称应小于等于100字,计划名称:" + planName);
                        }
                        planEdits.Add(new PlanEdit
                        {
                            AccountId = accountId,
                            PlanType = (int)planType,
                            PlanName = planName,
                            DayBudget = budgetModel.DayBudget,
                            DayBudgetSchedule = budgetModel.DayBudgetSchedule,
                        });
                    }

                    var setValue = new SelectedIndex<PlanEdit>(7, accountId, planEdits, 0L);
                    selectData.Add(setValue);

                }
            }
            else
            {

                // Custom mode reads a collection of pairs keyed by account, each holding a list of
                // names. No placeholders are replaced here, and any empty name fails the whole
                // call.
                var setData = PlanNameCustom.GetText();
                foreach (var item in setData)
                {
                    var accountId = Prilarix.Common.MyConvert.ToLong(item.Key);
                    var planEdits = new List<PlanEdit>();
                    foreach (var data in item.Value)
                    {
                        if (String.IsNullOrEmpty(data))
                        {
                            return Result.Fail("计划名称不允许未空");
                        }
                        var planName = StringHelper.ReplaceSpecialChar(data);
                        if (planName.Length > 100)
                        {
                            return Result.Fail("计划名称应小于等于100字,计划名称:" + planName);
                        }
                        planEdits.Add(new PlanEdit
                        {
                            AccountId = accountId,
                            PlanType = (int)planType,
                            PlanName = planName,
                            DayBudget = budgetModel.DayBudget,
                            DayBudgetSchedule = budgetModel.DayBudgetSchedule,
                        });
                    }
                    var setValue = new SelectedIndex<PlanEdit>(7, accountId, planEdits, 0L);
                    selectData.Add(setValue);

                }
            }

            // The tracking call runs only after every check has passed. It is not awaited.
            TrackingManager.ClickAsync(ETrackCode.Common, (long)TracKingField.PageContent.PlanCreate, "新建/复制计划", "客户端");
            return Result.Success(selectData);

        }



        public void SetValue(List<SelectedIndex<PlanEdit>> data)
        {

        }

        private void Select()
        {
            ResetItems();
        }

        private void JwGroupBox_NameType_Selected(KeyValueItem obj)
        {
            if (string.Equals(obj.Key.ToString(), ((JwGroupBoxItem)JwGroupBox_NameType.Items[0]).Key.ToString()))
            {
                PlanNameDynamic.Visibility = Visibility.Visible;
                PlanNameCustom.Visibility = Visibility.Collapsed;

            }
            else
            {
                PlanNameDynamic.Visibility = Visibility.Collapsed;
                PlanNameCustom.Visibility = Visibility.Visible;

            }
        }


        /// <summary>
        /// Each account becomes a key holding its Aid and a display text of "name(Aid)". The same
        /// list is also handed to the custom name editor.
        /// </summary>
        public void SetAccountItems(List<AccItem> items)
        {
            var itemSource = new List<KeyValueItem>();
            foreach (var item in items)
            {
                itemSource.Add(new KeyValueItem
                {
                    Key = item.Aid.ToString(),
                    Value = item.AName + "(" + item.Aid.ToString() + ")"
                });
            }
            JwSelectBox_Account.SetItemsSource(itemSource, false);
            PlanNameCustom.UpdateItems(itemSource);
        }



        /// <summary>
        /// The box's items are copied into a new list before they are passed to the custom name
        /// editor.
        /// </summary>
        private void ResetItems()
        {
            var itemSource = new List<KeyValueItem>();
            foreach (var item in JwSelectBox_Account.ItemsSource)
            {
                itemSource.Add(item);
            }
            PlanNameCustom.UpdateItems(itemSource);
        }

        private void Tbn_Number_ValueChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            try
            {
                // The numeric value is cast to int and passed on as the per-account plan count for
                // the custom editor. Any exception here is logged and not rethrown.
                nLowerLimit = (int)tbn_Number.Value;
                PlanNameCustom.UpdateCount(nLowerLimit);

            }
            catch (Exception ex)
            {
                Log.Error("新建计划-Tbn_Number_ValueChanged:", ex);
            }

        }

    }
}
