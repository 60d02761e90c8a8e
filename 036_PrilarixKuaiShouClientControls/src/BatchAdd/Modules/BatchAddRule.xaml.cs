/*
 * A WPF user control that collects the batch-add rule: ad accounts, plan type, scope and
 * optimization goal. Each selection change is copied into static BatchAddManager properties,
 * followed by a call to ToBatchAddRuleChanged. Selecting handlers run before plan, scope or goal
 * change and can cancel the change: if the manager already holds data, the user must confirm, and
 * BatchAddRuleChangedEvent is raised. The IsNonEvent flag turns off those prompts while the code
 * itself moves selections in SetValue, Clear and UpdateBindUI. GetValue and SetValue read and
 * write the whole rule as a BatchAddRuleData.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Enums;
using Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules.Models;
using QuaveNor.Feed.Kuaishou;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.KuaiShou.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchAddRule.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddRule : UserControl, IResultFilter<BatchAddRuleData>
    {
        /// <summary>
        /// Raised only from a Selecting handler, after the user answers Yes and only when the
        /// manager has data and IsNonEvent is false.
        /// </summary>
        public event Action BatchAddRuleChangedEvent;
        /// <summary>
        /// While true, the Selecting handlers skip the confirmation prompt and the event, and the
        /// goal handler skips its manager notification.
        /// </summary>
        bool IsNonEvent { get; set; }
        public BatchAddRule()
        {
            InitializeComponent();
            Init();
        }
        void Init()
        {
            try
            {
                // Key is the account id as text, which SetValue matches by Aid and GetAccIdList
                // parses back. Tag carries the account object for GetValue, and the label reads
                // like "Name(123)".
                var lis = new List<JwComboBoxItem>();
                foreach (var a in AppConfig.AccountList)
                    lis.Add(new JwComboBoxItem() { Key = a.Aid.ToString(), Value = a.AName + "(" + a.Aid + ")", Tag = a });
                JwComboBox_AccList.ItemsSource = lis;
                JwComboBox_AccList.SelectionChanged += JwComboBox_AccList_SelectionChanged;


                JwGroupBox_Scope.Selecting += JwGroupBox_Scope_Selecting;
                JwGroupBox_Scope.SelectionChanged += JwGroupBox_Scope_SelectionChanged;

                JwGroupBox_PlanType.Selecting += JwGroupBox_PlanType_Selecting;
                JwGroupBox_PlanType.SelectionChanged += JwGroupBox_PlanType_SelectionChanged;

                JwGroupBox_OcpxActionType.Selecting += JwGroupBox_OcpxActionType_Selecting;
                JwGroupBox_OcpxActionType.SelectionChanged += JwGroupBox_OcpxActionType_SelectionChanged;
            }
            catch (Exception ex) { Log.Error("批量->规则->初始化失败", ex); }
        }

        private void JwGroupBox_OcpxActionType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BatchAddManager.OcpxActionType = (EOcpxActionType)JwGroupBox_OcpxActionType.GetSelectedKey<int>();
            // Only this handler checks IsNonEvent. When UpdateBindUI changes the goal inside a
            // plan or scope change, the single notification from that outer handler covers it.
            if (IsNonEvent == false)
                BatchAddManager.ToBatchAddRuleChanged();
        }

        private void JwGroupBox_PlanType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BatchAddManager.PlanType = (EBatchAddPlanType)JwGroupBox_PlanType.GetSelectedKey<int>();
            // The previous flag value is saved and restored rather than reset to false, so a
            // change made inside SetValue or Clear does not end their suppression early.
            bool wasNonEvent = IsNonEvent;
            IsNonEvent = true;
            UpdateBindUI();
            IsNonEvent = wasNonEvent;
            // This notification does not depend on IsNonEvent.
            BatchAddManager.ToBatchAddRuleChanged();
        }

        private void JwComboBox_AccList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var ls = JwComboBox_AccList.GetSelectedItems();
            // An empty selection is stored as null, not as an empty list.
            if (ls == null || ls.Count == 0)
                BatchAddManager.AccList = null;
            else
                BatchAddManager.AccList = ls.Select(c => c.Tag as QuaveNor.Ellanix.V4.Account.AccItem).ToList();
            BatchAddManager.ToBatchAddRuleChanged();
        }

        private void JwGroupBox_Scope_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BatchAddManager.Scope = (EScope)JwGroupBox_Scope.GetSelectedKey<int>();
            bool wasNonEvent = IsNonEvent;
            IsNonEvent = true;
            UpdateBindUI();
            IsNonEvent = wasNonEvent;
            BatchAddManager.ToBatchAddRuleChanged();
        }

        /// <summary>
        /// Returning false cancels the change. If both lists are null or empty, the change is
        /// refused. If the manager has no data, it is allowed without asking. Otherwise, unless
        /// IsNonEvent is set, the user must answer Yes.
        /// </summary>
        private bool JwGroupBox_Scope_Selecting(List<KeyValueItem> arg1, List<KeyValueItem> arg2)
        {
            if ((arg1 == null || arg1.Count <= 0) && (arg2 == null || arg2.Count <= 0))
                return false;
            if (BatchAddManager.IsDataEmpty()) return true;
            if (IsNonEvent == false)
            {
                if (JwMessageBox.Show("切换之后将会影响创意配置，是否切换？", "提醒", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    return false;
                BatchAddRuleChangedEvent?.Invoke();
            }
            return true;
        }
        /// <summary>
        /// Same rule as the scope check, applied to the optimization goal.
        /// </summary>
        private bool JwGroupBox_OcpxActionType_Selecting(List<KeyValueItem> arg1, List<KeyValueItem> arg2)
        {
            if ((arg1 == null || arg1.Count <= 0) && (arg2 == null || arg2.Count <= 0))
                return false;
            if (BatchAddManager.IsDataEmpty()) return true;
            if (IsNonEvent == false)
            {
                if (JwMessageBox.Show("切换之后将会影响创意配置，是否切换？", "提醒", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    return false;
                BatchAddRuleChangedEvent?.Invoke();
            }
            return true;
        }
        /// <summary>
        /// Same rule as the scope check, applied to the plan type.
        /// </summary>
        private bool JwGroupBox_PlanType_Selecting(List<KeyValueItem> arg1, List<KeyValueItem> arg2)
        {
            if ((arg1 == null || arg1.Count <= 0) && (arg2 == null || arg2.Count <= 0))
                return false;

            if (BatchAddManager.IsDataEmpty()) return true;

            if (IsNonEvent == false)
            {
                if (JwMessageBox.Show("切换之后将会影响创意配置，是否切换？", "提醒", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                    return false;
                BatchAddRuleChangedEvent?.Invoke();
            }

            return true;
        }
        void UpdateBindUI()
        {
            try
            {
                // The shopping-bag scope hides the photo-click option and forces the goal to
                // 视频组件_购物袋. Any other scope shows that option and resets the goal to 无监测. Callers
                // set IsNonEvent first, so this forced change raises no prompt.
                if (BatchAddManager.Scope == EScope.购物袋推广)
                {
                    JwGroupBoxItem_PhotoClick.Visibility = Visibility.Collapsed;
                    JwGroupBox_OcpxActionType.SetSelectedByKey((int)QuaveNor.Feed.Kuaishou.EOcpxActionType.视频组件_购物袋);
                }
                else
                {
                    JwGroupBoxItem_PhotoClick.Visibility = Visibility.Visible;
                    JwGroupBox_OcpxActionType.SetSelectedByKey((int)QuaveNor.Feed.Kuaishou.EOcpxActionType.无监测);
                }
            }
            catch (Exception ex) { Log.Error("批量->规则->更新bind UI 失败", ex); }
        }
        #region 实现 IResultFilter 接口
        public Result<BatchAddRuleData> Result { get; private set; } = new Result<BatchAddRuleData>();
        /// <summary>
        /// Values are read from the controls themselves, not from BatchAddManager. The only failure
        /// is an empty account selection.
        /// </summary>
        public Result<BatchAddRuleData> GetValue()
        {
            var ls = JwComboBox_AccList.GetSelectedItems();
            if (ls == null || ls.Count == 0)
                return Result.Fail("请选择广告账户");
            var data = new BatchAddRuleData();
            data.AccList = ls.Select(c => c.Tag as QuaveNor.Ellanix.V4.Account.AccItem).ToList();
            data.BatchAddPlanType = (EBatchAddPlanType)JwGroupBox_PlanType.GetSelectedKey<int>();
            data.Scope = (EScope)JwGroupBox_Scope.GetSelectedKey<int>();
            data.OcpxActionType = (EOcpxActionType)JwGroupBox_OcpxActionType.GetSelectedKey<int>();
            return Result.Success(data);
        }

        public void SetValue(BatchAddRuleData aData)
        {
            if (aData == null) return;
            if (aData?.AccList != null && aData.AccList.Count > 0)
            {
                var ls = aData.AccList.Select(c => c.Aid.ToString());
                JwComboBox_AccList.SetSelectedByKey(ls.ToArray());
            }
            else
                JwComboBox_AccList.SetSelectedNone();
            // The order matters. Plan type and scope are set first, and then UpdateBindUI
            // overwrites the goal with a scope default. The stored goal is applied last, because
            // setting it earlier would let that default replace it.
            IsNonEvent = true;
            JwGroupBox_PlanType.SetSelectedByKey((int)aData.BatchAddPlanType);
            JwGroupBox_Scope.SetSelectedByKey((int)aData.Scope);
            UpdateBindUI();
            JwGroupBox_OcpxActionType.SetSelectedByKey((int)aData.OcpxActionType);
            // The flag is set to false directly rather than restored, so SetValue always ends with
            // prompts enabled.
            IsNonEvent = false;
        }
        #endregion

        /// <summary>
        /// Resets plan, scope and goal to key 0 with prompts suppressed. The account selection is
        /// left as it is.
        /// </summary>
        internal void Clear()
        {
            IsNonEvent = true;
            JwGroupBox_PlanType.SetSelectedByKey(0);
            JwGroupBox_Scope.SetSelectedByKey(0);
            JwGroupBox_OcpxActionType.SetSelectedByKey(0);
            IsNonEvent = false;
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing is selected. A key that does not parse
        /// becomes 0 through MyConvert's default.
        /// </summary>
        internal List<long> GetAccIdList()
        {
            var value = JwComboBox_AccList.GetSelectedItems();
            if (value == null || value.Count == 0)
                return null;
            return value.Select(c => MyConvert.ToLong(c.Key, 0L)).ToList();
        }
        /// <summary>
        /// Returns null on an empty selection, the same as GetAccIdList.
        /// </summary>
        internal List<QuaveNor.Ellanix.V4.Account.AccItem> GetAccList()
        {
            var value = JwComboBox_AccList.GetSelectedItems();
            if (value == null || value.Count == 0)
                return null;
            return value.Select(c => c.Tag as QuaveNor.Ellanix.V4.Account.AccItem).ToList();
        }

    }
}
