/*
 * Hosts one BatchAddPublishItem per account and coordinates them. SetValue rebuilds the items from
 * a ModuleBatchAdd and gives each one the current dynamic plan-name rule. Editing that rule pushes
 * it to every item. Publish_Account collects the items, calls GetValue on each one until the
 * shared close model reports closed, and then asks RefreshLeftTree to refresh each distinct
 * account involved. The control's own GetValue always fails, so the results come from the items,
 * not from this control.
 */
using System;
using EResultState = Prilarix.Baidu.Feed.Client.Controls.ResultState;
using System.Collections.Generic;
using System.Linq;
using Prilarix.Baidu.Feed.Client.Common;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Baidu.Feed.Client.Controls.Common.AddName;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// BatchAddPublish.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddPublish : UserControlPopup, IResultFilter<ModuleBatchAdd>
    {
        /// <summary>
        /// Called once per distinct account after publishing, with 9 as the first argument.
        /// </summary>
        public Action<int, long> RefreshLeftTree;

        /// <summary>
        /// Shared with every item before it runs; once IsClose is true, the remaining items are
        /// skipped.
        /// </summary>
        public IsCloseModel IsCloseModel;

        /// <summary>
        /// Last rule given to the items, so an unchanged text is not pushed again.
        /// </summary>
        private string _defaultName;
        public BatchAddPublish()
        {
            InitializeComponent();

            _defaultName = string.Empty;
            Result = new Result<ModuleBatchAdd>();

            AddNameDynamic_PlanName.TextBox_Name.LostFocus += DynamicLostFocus;
            AddNameDynamic_PlanName.ItemClickEvent += DynamicLostFocus;
        }

        /// <summary>
        /// The leave event is always tracked; the change event and the update of the items happen
        /// only when the text differs from _defaultName.
        /// </summary>
        private void DynamicLostFocus(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.Baidu_Feed_03_2016角色标识, 2016000L, CClientTrackTitles.BatchAdd_AccountItem_DynamicPlanMouseLeave, CConstTrackGroup.GroupBaidu);
            if (_defaultName == AddNameDynamic_PlanName.GetText()) return;
            TrackingManager.ClickAsync(ETrackCode.Baidu_Feed_03_2016角色标识, 2016001L, CClientTrackTitles.BatchAdd_AccountItem_DynamicPlanChanged, CConstTrackGroup.GroupBaidu);
            _defaultName = AddNameDynamic_PlanName.GetText();
            UpdatePlanName(_defaultName);
        }

        /// <summary>
        /// 更新计划名称
        /// </summary>
        private void UpdatePlanName(string value)
        {
            foreach (var item in StackPanel_AccountItems.Children)
            {
                BatchAddPublishItem o = item as BatchAddPublishItem;
                if (o != null)
                {
                    o.ResetPlanName(value);
                }
            }
        }

        /// <summary>
        /// Returns true only when the user answers Yes to the discard prompt.
        /// </summary>
        public bool ClearData()
        {
            if (JwMessageBox.Show("保存的数据将不再保留，确认关闭？", CPubResource.Confirm,
                    JwMessageBoxButton.YesNo)
                != MessageBoxResult.Yes)
            {
                return false;
            }
            return true;
        }

        public bool Publish_Account()
        {
            try
            {
                List<BatchAddPublishItem> sucessItems = new List<BatchAddPublishItem>();

                // The items are copied into a separate list through InvokeHelper, and the loop
                // below works on that list.
                InvokeHelper.Invoke(() =>
                {
                    foreach (var item in StackPanel_AccountItems.Children)
                    {
                        BatchAddPublishItem o = item as BatchAddPublishItem;
                        if (o != null)
                        {
                            sucessItems.Add(o);
                        }
                    }
                }, StackPanel_AccountItems, true);

                var ids = new List<long>();
                bool re = true;
                foreach (var item in sucessItems)
                {
                    item.IsCloseModel = IsCloseModel;
                    if (IsCloseModel?.IsClose == true) break;

                    // A failing item marks the overall result false, but the loop goes on to the
                    // next items.
                    if (item.GetValue().State != EResultState.Success)
                    {
                        re = false;
                    }
                    long id = item.AccountId;
                    // Duplicate account ids are collapsed so that each account is refreshed only
                    // once.
                    if (!ids.Contains(id)) ids.Add(id);
                }

                foreach (var id in ids)
                {
                    RefreshLeftTree?.Invoke(9, id);
                }

                return re;
            }
            catch (Exception exp)
            {
                CLog.Logger.Error("账户发布", exp);
                // Any exception yields false, and no refresh is sent.
                return false;
            }
        }

        #region IResultFilter

        public Result<ModuleBatchAdd> Result { get; private set; }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<ModuleBatchAdd> GetValue()
        {
            // Always a failure with an empty message.
            return Result.Fail("");
        }

        public void SetValue(ModuleBatchAdd datas)
        {
            // Existing items are discarded, so calling this again replaces the accounts.
            StackPanel_AccountItems.Children.Clear();

            _defaultName = AddNameDynamic_PlanName.GetText();

            foreach (var item in datas.DicAccounts)
            {
                // Each account's item gets the whole ModuleBatchAdd together with its own
                // AccountId and the current rule.
                BatchAddPublishItem plan = new BatchAddPublishItem();
                plan.AccountId = item.Key;
                plan.PlanNameRule = _defaultName;
                plan.SetValue(datas);
                StackPanel_AccountItems.Children.Add(plan);
            }
        }

        public void DrawerClosed()
        {
            // Passes the close notice on to every account item.
            foreach (var item in StackPanel_AccountItems.Children)
            {
                BatchAddPublishItem o = item as BatchAddPublishItem;
                if (o != null)
                {
                    o.DrawerClosed();
                }
            }
        }


        #endregion
    }
}
