/*
 * Shows a batch-creation preview with one BatchAddPreviewItem per account and keeps their plan
 * names in step with the plan-name rule typed into AddName_Dynamic. SetValue builds the items and
 * records the current rule text as the accepted rule. When the name box loses focus with different
 * text, the user either confirms and every item regenerates its name, or the box is reset to the
 * accepted rule. Publish_Account reads each item's result, then calls RefreshLeftTree once per
 * distinct account.
 */
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Linq;

namespace Prilarix.TouTiao.Client.Controls
{
    public partial class BatchAddPreview : UserControlPopup, IResultFilter<ModuleBatchAdd>
    {
        //原来的批量规则
        private string oldPlanNameRule;
        //正在清空计划名规则
        private bool IsClearing { get; set; }
        /// <summary>
        /// Called by Publish_Account with 6 and an account id; when it is null, no refresh is done.
        /// </summary>
        public Action<int, long> RefreshLeftTree;
        /// <summary>
        /// 初始化批量新建展示处理模块
        /// </summary>
        public BatchAddPreview()
        {
            InitializeComponent();
            // Handling LostFocus on the inner text box means a rule change is checked once, when
            // the user leaves the field, rather than on every keystroke.
            AddName_Dynamic.TextBox_Name.LostFocus += new System.Windows.RoutedEventHandler(InnerAddNameTextBox_LostFocus);
        }
        /// <summary>
        /// 计划名改变时，会触发
        /// </summary>
        private void InnerAddNameTextBox_LostFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                //未改变，则退出。
                if (oldPlanNameRule == AddName_Dynamic.GetText()) return;
                if (JwMessageBox.Show("计划名会发生变更，请确认重新编辑是否会影响投放，如果您确认修改，系统将重新生成计划名。", "弹窗", JwMessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
                {
                    // The new rule becomes the baseline before the items are refreshed, so the
                    // next LostFocus compares against it.
                    this.oldPlanNameRule = AddName_Dynamic.GetText();
                    RefeshNames(oldPlanNameRule);
                }
                else
                {
                    // Declining restores the last accepted rule, so the box again matches the
                    // names the items hold.
                    AddName_Dynamic.TextBox_Name.Text = oldPlanNameRule;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so a failing item refresh stays inside this
                // focus handler.
                Log.Logger.Error(nameof(InnerAddNameTextBox_LostFocus), ex);
            }
        }
        /// <summary>
        /// 刷新子账户的预览列表
        /// </summary>
        private void RefeshNames(string planNameRule)
        {
            // Only BatchAddPreviewItem children are refreshed; any other child is skipped.
            foreach (object child in this.StackPanel_AccountItems.Children)
            {
                if (child is BatchAddPreviewItem previewItem)
                {
                    previewItem.RefreshPlanName(planNameRule);
                }
            }
        }
        /// <summary>
        /// 当前结果
        /// </summary>
        public Result<ModuleBatchAdd> Result { get; private set; } = new Result<ModuleBatchAdd>();
        /// <summary>
        /// 获取当前结果
        /// </summary>
        /// <returns></returns>
        public Result<ModuleBatchAdd> GetValue()
        {
            return Result.Fail("");
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// 加载各账户的预览数据
        /// </summary>
        public void SetValue(ModuleBatchAdd datas)
        {
            // Old items are removed first, so calling SetValue again replaces the list instead of
            // adding to it.
            this.StackPanel_AccountItems.Children.Clear();
            this.oldPlanNameRule = AddName_Dynamic.GetText(); ;

            foreach (var account in datas.DicAccounts)
            {
                // One item is made for each DicAccounts key; each receives its key, the accepted
                // rule and the whole ModuleBatchAdd.
                var preview = new BatchAddPreviewItem();
                preview.AccountId = account.Key;
                preview.PlanNameRule = oldPlanNameRule;
                preview.SetValue(datas);
                this.StackPanel_AccountItems.Children.Add(preview);
            }
        }

        /// <summary>
        /// 清空所有数据
        /// </summary>
        public bool ClearData()
        {
            // True is returned only when the user confirms, and the tracking click is sent only in
            // that case.
            if (JwMessageBox.Show("当前批量新建中的内容将不会保存，是否确认离开当前页面？", "弹窗", JwMessageBoxButton.YesNo) == System.Windows.MessageBoxResult.Yes)
            {
                TrackingManager.ClickAsync(ETrackCode.C, 2017_001, "批量创建预览返回编辑继续编辑点击离开", "");
                return true;
            }
            return false;
        }

        /// <summary>
        /// 批量发布账户列表
        /// </summary>
        public bool Publish_Account()
        {
            try
            {
                List<BatchAddPreviewItem> sucessItems = new List<BatchAddPreviewItem>();
                //把StackPanel_AccountItems里所有预览项加入List列表
                InvokeHelper.Invoke(() =>
                {
                    // The children are gathered through InvokeHelper.Invoke on the panel; the rest
                    // of the method works on this list.
                    foreach (var item in StackPanel_AccountItems.Children)
                    {
                        if (item is BatchAddPreviewItem)
                        {
                            sucessItems.Add((BatchAddPreviewItem)item);
                        }
                    }
                }, StackPanel_AccountItems, true);

                List<long> uiRefreshAccountIds = new List<long>();
                // Starts true and turns false if any item's state is not Success; the loop does
                // not stop early, so every item is read and every account is collected.
                bool sucess = true;
                foreach (var item in sucessItems)
                {
                    //判断请求返回事件是否成功
                    if (item.GetValue().State != Controls.Models.ResultState.Success) sucess = false;
                    //查找账户id在不在列表里
                    var curAccId = item.AccountId;
                    // The Contains check removes duplicates: items for accounts 5, 5 and 7 refresh
                    // account 5 once and account 7 once.
                    if (!uiRefreshAccountIds.Contains(curAccId)) uiRefreshAccountIds.Add(curAccId);
                }
                //根据账户Id刷新左侧菜单栏
                foreach (var id in uiRefreshAccountIds)
                {
                    RefreshLeftTree?.Invoke(6, id);
                }
                return sucess;
            }
            catch (Exception e)
            {
                Log.Logger.Error(nameof(Publish_Account), e);
                // An exception returns false, the same value a failed item gives.
                return false;
            }
        }

        public void ClearValue()
        {
            this.IsClearing = true;
            //清空计划名规格
            this.AddName_Dynamic.DefaultText = "";
            this.AddName_Dynamic.TagItems = "";
            this.IsClearing = false;
        }
    }
}
