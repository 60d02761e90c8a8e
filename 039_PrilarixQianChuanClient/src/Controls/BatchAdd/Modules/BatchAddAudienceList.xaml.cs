/*
 * A popup panel that shows the chosen advertising accounts as a tree, with each account's audience
 * names as child nodes, and reports those names per account as its result. SetDicAccount fills the
 * top level. Edit and add clicks raise AudienceAddChangedEvent with a configured
 * ModuleBatchMarketing, and the rebuilt name map comes back through AudienceNameChangedEvent on
 * BatchAddPreviewItemData.BatchAddPreviewItem. Delete and clear paths reset the IsSelected flags
 * in BatchAddPreviewItemData.AudienceData, shared with the preview item, and drop entries from its
 * per-account audience map. GetValue, also reached through ResultFilter, returns the
 * account-to-names map or a failure when it is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;

using Prilarix.Data.V3;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;

namespace Prilarix.QianChuan.Client.Controls.BatchAdd.Modules
{
    /// <summary>
    /// BatchAddAudienceList.xaml 的交互逻辑
    /// </summary>
    public partial class BatchAddAudienceList : UserControlPopup, IResultFilter<Dictionary<long, List<string>>>
    {
        /// <summary>
        /// 受众选择树
        /// </summary>
        List<JwTreeViewItemV2> _items = new List<JwTreeViewItemV2>();

        /// <summary>
        /// 受众DataItems
        /// </summary>
        private List<AccountAudienceName> _DataItems = new List<AccountAudienceName>();
        /// <summary>
        /// 受众key值
        /// </summary>
        public int JwTreeViewKeyCount = 1;

        /// <summary>
        /// Raised with the shared ModuleBatchMarketing after its level, operation, accounts and,
        /// for edits, account id have been set, so a subscriber can open the audience picker for
        /// that request.
        /// </summary>
        public event Action<ModuleBatchMarketing> AudienceAddChangedEvent;
        private ModuleBatchMarketing _moduleBatchMarketing;
        /// <summary>
        /// Has no null check here: the add and edit handlers dereference it, so it must be assigned
        /// before either button is clicked.
        /// </summary>
        public ModuleBatchMarketing _ModuleBatchMarketing { get => _moduleBatchMarketing; set => _moduleBatchMarketing = value; }
        /// <summary>
        /// 选择的账户Id DataContext
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
        // 账户ID,受众名称
        public Dictionary<long, List<string>> TargetNameList = new Dictionary<long, List<string>>();
        /// <summary>
        /// Backing store for the Result property, whose Fail and Success build the value returned
        /// by GetValue.
        /// </summary>
        public Result<Dictionary<long, List<string>>> _Result = new Result<Dictionary<long, List<string>>>();


        public BatchAddAudienceList()
        {
            InitializeComponent();
            // The handlers are attached once per control instance, and two of them go to events on
            // BatchAddPreviewItemData.BatchAddPreviewItem, outside this control.
            AddEventHandler();
        }

        /// <summary>
        /// 添加订阅事件
        /// </summary>
        private void AddEventHandler()
        {
            JwButton_Audience.Click += JwButton_Audience_Click;
            BatchAddPreviewItemData.BatchAddPreviewItem.AudienceNameChangedEvent += SetAudience_NameChangedEvent;
            JwButton_Empty_Click.Click += JwButton_Empty_Click_Click;
            BatchAddPreviewItemData.BatchAddPreviewItem.AudiencesDeleteEvent += BatchAddAudienceList_AudiencesDeleteEvent;
        }
        /// <summary>
        /// 受众 列表 被按钮删除的事件
        /// </summary>
        /// <param name="accountId"></param>
        private void BatchAddAudienceList_AudiencesDeleteEvent(long accountId)
        {
            // Un-selects every shared audience entry of the account, removes the account from both
            // maps, then rebuilds the tree. The account stays in DicSelectedAccs, so the rebuild
            // adds it back with an empty name list.
            var Audience = BatchAddPreviewItemData.AudienceData.FindAll(a => a.AccountId == accountId.ToLong());
            foreach (var item in Audience)
            {
                item.IsSelected = false;
            }
            BatchAddPreviewItemData.AudienceByAccountIdDataItems.Remove(accountId.ToLong());
            TargetNameList.Remove(accountId.ToLong());
            SetAudience_NameChangedEvent(TargetNameList);
        }

        /// <summary>
        /// 删除所有受众点击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Empty_Click_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Any answer other than Yes leaves all state untouched.
                if (JwMessageBox.Show("确定要清除吗？", "提示", JwMessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    return;
                }

                // Rebuilds the tree with account nodes only, dropping the audience child nodes
                // before the name map is replaced.
                SetDicAccount(DicSelectedAccs, true);
                // A new empty map means GetValue fails until names are assigned again.
                TargetNameList = new Dictionary<long, List<string>>();
                BatchAddPreviewItemData.AudienceByAccountIdDataItems = new Dictionary<long, List<BatchAddAudienceData>>();
                foreach (BatchAddAudienceData item in BatchAddPreviewItemData.AudienceData)
                {
                    item.IsSelected = false;
                }
                // Lets the preview item recount after every audience entry was un-selected.
                BatchAddPreviewItemData.BatchAddPreviewItem.ShowDistributionModeCount();
            }
            catch(Exception ex)
            {
                Log.ErrorLog.Error("BatchAddAudienceList JwButton_Empty_Click_Click", ex);
            }
        }

        /// <summary>
        /// 组装数据
        /// </summary>
        /// <param name="a"></param>
        private void SetAudience_NameChangedEvent(Dictionary<long, List<string>> a)
        {
            // Records a tracking click each time the tree is rebuilt, including rebuilds caused by
            // delete clicks.
            TrackingManager.ClickAsync(ETrackCode.点击操作, 1002001, "计划列表", "");
            // 显示赋值
            foreach (KeyValuePair<long, string> item in DicSelectedAccs)
            {
                // Gives every selected account an entry, even with no names, so each account still
                // shows as a node. This also changes the caller's dictionary, which is kept as
                // TargetNameList.
                if (!a.ContainsKey(item.Key))
                {
                    a.Add(item.Key, new List<string>() { });
                }
            }
            TargetNameList = a;
            // Builds a flat list: each account node, keyed by its id, is followed by one child per
            // audience name, keyed by that name, whose parent is the account id. For example {5:
            // ["A","B"]} gives three items: "5", then "A" and "B" under "5".
            _items.Clear();
            foreach (KeyValuePair<long, List<string>> accName in a)
            {
                // If the id is not among the selected accounts, accountName stays null and the
                // node has no display text.
                DicSelectedAccs.TryGetValue(accName.Key, out string accountName);
                _items.Add(TreeSetItem(accName.Key.ToString(), accountName, null));
                foreach (var audienceName in accName.Value)
                {
                    _items.Add(TreeSetItem(audienceName, audienceName, accName.Key.ToString()));
                }
            }
            this.BeginInvoke(() =>
            {
                // ToArray hands the tree its own snapshot, so the later Clear of _items does not
                // empty what is bound. The assignment runs deferred through BeginInvoke.
                JwUnionBoxSelectedTree_Audience.ItemsSource = _items.ToArray();
            });
            BatchAddPreviewItemData.BatchAddPreviewItem.ShowDistributionModeCount();
        }
        /// <summary>
        /// 组装数据
        /// </summary>
        private JwTreeViewItemV2 TreeSetItem(string key, string showValue, string parent)
        {
            JwTreeViewItemV2 jwTreeViewItemV2 = new JwTreeViewItemV2();
            jwTreeViewItemV2 = new JwTreeViewItemV2(new KeyValueUnionItem(key, showValue, parent));
            // Child audience nodes return here without buttons; only account nodes (no parent) get
            // the edit and delete tail buttons.
            if (!string.IsNullOrEmpty(parent)) { return jwTreeViewItemV2; }
            StackPanel panel = new StackPanel();
            panel.Orientation = Orientation.Horizontal;
            JwButton jwButton1 = new JwButton { ToolTip = "编辑", Image = this.FindResource("P_BianJi") as BitmapImage, Style = this.FindResource("TreeViewChildItemButton_Style") as Style };
            jwButton1.Tag = jwTreeViewItemV2;
            jwButton1.Click += JwButton_EditClick;
            JwButton jwButton2 = new JwButton { ToolTip = "删除", Image = this.FindResource("P_Shanchu") as BitmapImage, Style = this.FindResource("TreeViewChildItemButton_Style") as Style };
            jwButton2.Tag = jwTreeViewItemV2;
            jwButton2.Click += (s, e) =>
            {
                TrackingManager.ClickAsync(ETrackCode.点击操作, 1008000, "广告列表-显示选择的账户删除", "");
                JwButton jw = s as JwButton;
                // Reads the tree item from the button's DataContext rather than its Tag, then runs
                // the same steps as the external delete event for that account.
                JwTreeViewItemV2 selectBoxItem = jw.DataContext as JwTreeViewItemV2;
                var Audience = BatchAddPreviewItemData.AudienceData.FindAll(a => a.AccountId == selectBoxItem.Key.ToLong());
                foreach (var item in Audience)
                {
                    item.IsSelected = false;
                }
                BatchAddPreviewItemData.AudienceByAccountIdDataItems.Remove(selectBoxItem.Key.ToLong());
                TargetNameList.Remove(selectBoxItem.Key.ToLong());
                SetAudience_NameChangedEvent(TargetNameList);
            };

            panel.Children.Add(jwButton1);
            panel.Children.Add(jwButton2);
            // The button panel is shown at the end of the account row.
            jwTreeViewItemV2.TailControl = panel;
            return jwTreeViewItemV2;
        }

        /// <summary>
        /// 添加受众
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Audience_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.点击操作, 1002000, "计划列表-添加受众", "");
            _ModuleBatchMarketing.DistributionLevel = EDistributionLevel.Audience;
            _ModuleBatchMarketing.Operation = EOperation.Add;
            // The account map is assigned before the empty check, so even a refused click leaves
            // AccoundItems set.
            _ModuleBatchMarketing.AccoundItems = DicSelectedAccs;
            if (DicSelectedAccs.Count == 0)
            {
                // The Yes/No answer is ignored: with no selected accounts the click only shows
                // this prompt and raises nothing.
                JwMessageBox.Show("请选择账户", "提示", JwMessageBoxButton.YesNo);
                return;
            }
            AudienceAddChangedEvent?.Invoke(_ModuleBatchMarketing);

            // Moves keyboard focus off the add button after the request is raised.
            JwButton_Audience.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }
        /// <summary>
        /// 编辑事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_EditClick(object sender, RoutedEventArgs e)
        {
            JwTreeViewItemV2 selectBoxItem = (sender as JwButton).DataContext as JwTreeViewItemV2;
            _ModuleBatchMarketing.DistributionLevel = EDistributionLevel.Audience;
            // The account node's key is its account id as text, so converting it identifies which
            // account's audiences are edited.
            _ModuleBatchMarketing.AccountId = selectBoxItem.Key.ToLong();
            _ModuleBatchMarketing.Operation = EOperation.Edit;
            _ModuleBatchMarketing.AccoundItems = DicSelectedAccs;
            AudienceAddChangedEvent?.Invoke(_ModuleBatchMarketing);
            TrackingManager.ClickAsync(ETrackCode.点击操作, 1007000, "计划列表-选择账户-编辑受众", "");
        }

        /// <summary>
        /// Empties the tree at once and replaces both shared audience collections. TargetNameList
        /// and DicSelectedAccs are not reset here.
        /// </summary>
        public void Clear()
        {
            _items.Clear();
            JwUnionBoxSelectedTree_Audience.ItemsSource = _items.ToArray();
            BatchAddPreviewItemData.AudienceByAccountIdDataItems = new Dictionary<long, List<BatchAddAudienceData>>();
            BatchAddPreviewItemData.AudienceData = new List<BatchAddAudienceData>();
        }
        public void ClearValue()
        {

        }

        public Result<Dictionary<long, List<string>>> Result { get => _Result; private set => _Result = value; }

        public Result<Dictionary<long, List<string>>> GetValue()
        {

            // Counts accounts, not names: after a rebuild every selected account has an entry, so
            // {5: []} already counts as a success.
            if (TargetNameList.Count == 0)
            {
                return Result.Fail("请选择受众");
            }
            else
            {
                return Result.Success(TargetNameList);
            }
        }

        public void SetValue(Dictionary<long, List<string>> aData)
        {
            // Only a null argument has an effect: it clears the tree and the shared audience data.
            // Any other map is ignored.
            if (aData == null)
            {
                Clear();
                return;
            }
        }
        /// <summary>
        /// 赋值账户
        /// </summary>
        /// <param name="dicAccount"></param>
        /// <param name="IsClear">赋值是否清空</param>
        public void SetDicAccount(Dictionary<long, string> dicAccount, bool IsClear = false)
        {
            try
            {
                // The reference is stored even when it is null. In that case the tree is left as
                // it was.
                DicSelectedAccs = dicAccount;
                if (DicSelectedAccs != null)
                {
                    _items.Clear();
                    foreach (var Account in DicSelectedAccs)
                    {
                        _items.Add(TreeSetItem(Account.Key.ToString(), Account.Value, null));
                    }
                    this.BeginInvoke(() =>
                    {
                        // Setting null first makes the tree drop its old source before taking the
                        // new snapshot.
                        JwUnionBoxSelectedTree_Audience.ItemsSource = null;
                        JwUnionBoxSelectedTree_Audience.ItemsSource = _items.ToArray();
                    });
                }
            }
            catch (Exception ex)
            {
                Log.ErrorLog.Error("BatchAddAudienceList SetDicAccount", ex);
            }

        }

        public override IResult ResultFilter()
        {
            // The result of this panel comes only from the current TargetNameList.
            return GetValue();
        }
    }


    /// <summary>
    /// Groups an account id and name with that account's audience names. The panel keeps a list of
    /// these in _DataItems.
    /// </summary>
    public class AccountAudienceName
    {
        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccountId { get; set; }
        /// <summary>
        /// 账户名称
        /// </summary>
        public string AccountName { get; set; }
        /// <summary>
        /// 受众名称
        /// </summary>
        public List<string> AudienceNames { get; set; }
    }
}
