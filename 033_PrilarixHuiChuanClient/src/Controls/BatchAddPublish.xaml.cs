/*
 * Shows one BatchAddPublishItem per account for the batch-add publish step and keeps a shared
 * plan-name rule in step across them. SetValue rebuilds the item list from a ModuleBatchAdd and
 * gives every item the current rule. When the plan-name box loses focus with changed text, the
 * user is asked whether to apply it to all items or to revert the box. Publish_Account collects
 * the items through InvokeHelper and reports success only when every item's GetValue returns Ok.
 * CurrtenPlanNameRule holds the last accepted rule and is compared against the box on each focus
 * loss.
 */
using Prilarix.Control;
using Prilarix.HuiChuan.Common;
using QuaveNor.Feed.Lanmenia;
using log4net;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using EResultState = Prilarix.HuiChuan.Client.Controls.ResultState;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// BatchAddPublish.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddPublish : UserControlPopup, IResultFilter<ModuleBatchAdd>
    {
        public EObjectiveType ObjectiveType { get; set; } = EObjectiveType.MpDistribution;

        /// <summary>
        /// Last plan-name rule accepted for all items. The LostFocus handler compares the box
        /// against it to decide whether the rule changed.
        /// </summary>
        string CurrtenPlanNameRule = string.Empty;
        /// <summary>
        /// 构造函数
        /// </summary>
        public BatchAddPublish()
        {
            InitializeComponent();
            // Subscribing here makes every focus loss on the name box run the apply-or-revert
            // prompt below.
            AddNameDynamic_PlanName.TextBox_Name.LostFocus += TextBox_Name_LostFocus;
        }

        private void TextBox_Name_LostFocus(object sender, RoutedEventArgs e)
        {
            // Unchanged text skips the prompt, so just clicking into the box and out again asks
            // nothing.
            if (this.CurrtenPlanNameRule == AddNameDynamic_PlanName.GetText())
            {
                return;
            }
            if (JwMessageBox.Show("计划名变化", "要把计划名应用到所有账户吗？", JwMessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                this.CurrtenPlanNameRule = AddNameDynamic_PlanName.GetText();
                // The accepted text becomes the new baseline before it is pushed, so later focus
                // losses compare against it.
                ResetPlanName(CurrtenPlanNameRule);
            }
            else
            {
                // Declining puts the box back to the rule the items were last given.
                this.AddNameDynamic_PlanName.TextBox_Name.Text = this.CurrtenPlanNameRule;
            }
        }

        /// <summary>
        /// 结果
        /// </summary>
        public Result<ModuleBatchAdd> Result { get; private set; } = new Result<ModuleBatchAdd>();

        /// <summary>
        /// 结果
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<ModuleBatchAdd> GetValue()
        {
            return this.Result.Fail("");
        }

        /// <summary>
        /// 设置参数
        /// </summary>
        public void SetValue(ModuleBatchAdd datas)
        {
            this.StackPanel_AccountItems.Children.Clear();
            // The rule is read before the items are built, so the new items and the next LostFocus
            // check start from the same text.
            this.CurrtenPlanNameRule = AddNameDynamic_PlanName.GetText();
            // One item is created per account entry. Each item gets the whole datas, with its
            // AccountId and the rule set before its SetValue is called.
            foreach (var kv in datas.DicAccounts)
            {
                var item = new BatchAddPublishItem();
                item.AccountId = kv.Key;

                item.PlanNameRule = CurrtenPlanNameRule;
                item.SetValue(datas);
                this.StackPanel_AccountItems.Children.Add(item);
            }
        }
        /// <summary>
        /// 因计划名变化，批量修改
        /// </summary>
        /// <param name="name"></param>
        private void ResetPlanName(string name)
        {
            foreach (var ele in StackPanel_AccountItems.Children)
            {
                if (ele is BatchAddPublishItem item)
                {
                    item.ResetPlanName(name);
                }
            }
        }
        /// <summary>
        /// 清空
        /// </summary>
        /// <returns></returns>
        public bool ClearData()
        {
            // Only asks for confirmation and records the click. A true result tells the caller to
            // go ahead with clearing.
            if (JwMessageBox.Show("清空数据", "你确定要清空数据吗？", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return false;
            }
            TrackingManager.ClickAsync(ETrackCode.BatchAddPage, 2017001, "计划清空数据");
            return true;
        }
        /// <summary>
        /// 按账户发布
        /// </summary>
        /// <returns></returns>
        public bool Publish_Account()
        {
            try
            {
                var sucessItems = new List<BatchAddPublishItem>();
                // The panel's Children are read through InvokeHelper bound to the panel, and
                // validation then runs over the copied list.
                InvokeHelper.Invoke(() =>
                {
                    foreach (var ele in StackPanel_AccountItems.Children)
                    {
                        if (ele is BatchAddPublishItem item)
                        {
                            sucessItems.Add(item);
                        }
                    }
                }, StackPanel_AccountItems, true, DispatcherPriority.Normal);
                var issucess = true;
                // The loop does not stop at the first failure, so GetValue runs on every item. A
                // single non-Ok result makes the whole call return false.
                foreach (var item in sucessItems)
                {
                    if (item.GetValue().State != EResultState.Ok)
                    {
                        issucess = false;
                    }
                }
                return issucess;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as an unsuccessful publish instead of being
                // thrown to the caller.
                LogManager.GetLogger(this.GetType()).Error("批量添加发布", ex);
                return false;
            }
        }
    }
}
