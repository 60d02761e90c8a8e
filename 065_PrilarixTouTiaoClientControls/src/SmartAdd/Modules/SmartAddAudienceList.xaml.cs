/*
 * Shows, in a tree, the accounts picked for a smart-add batch with each account's targeting names
 * beneath it, and turns button clicks into ModuleSmartAddRule requests. The add button and each
 * account's edit button fill the shared _ModuleSmartAddRule and raise AudienceAddChangedEvent. The
 * remove and empty buttons clear selections in the shared SmartAddPreviewItemData. The tree is
 * rebuilt from DicSelectedAccs and TargetNameList when the preview item raises its name or account
 * change events, or when SetDicAccount runs. GetValue reports TargetNameList as the control's
 * result.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    /// <summary>
    /// SmartAddAudienceList.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddAudienceList : UserControlPopup, IResultFilter<Dictionary<long, List<string>>>
    {
        /// <summary>
        /// Flat list of tree items: each account node is followed by its name nodes, which point
        /// back to the account through their parent key. Both rebuild paths clear and refill this
        /// list.
        /// </summary>
        List<JwTreeViewItemV2> lstTreeViewItem = new List<JwTreeViewItemV2>();
        public int JwTreeViewKeyCount = 1;
        public event Action<ModuleSmartAddRule> AudienceAddChangedEvent;
        public ModuleSmartAddRule _ModuleSmartAddRule { get; set; }
        /// <summary>
        /// Maps account id to display name. SetDicAccount stores the caller's dictionary itself,
        /// and the add and edit clicks hand this same instance to the rule.
        /// </summary>
        public Dictionary<long, string> DicSelectedAccs = new Dictionary<long, string>();
        /// <summary>
        /// Maps account id to the targeting names shown under that account; GetValue returns this
        /// map.
        /// </summary>
        public Dictionary<long, List<string>> TargetNameList = new Dictionary<long, List<string>>();
        public SmartAddAudienceList()
        {
            InitializeComponent();
            InitEvents();
        }
        private void InitEvents()
        {
            JwButton_Audience.Click += JwButton_Audience_Click;
            // Both handlers are attached to the static preview item, so its events drive this
            // control's tree.
            SmartAddPreviewItemData.SmartAddPreviewItem.AudienceNameChangedEvent += SmartAddPreviewItem_AudienceNameChangedEvent;
            JwButton_Empty_Click.Click += delegate
            {
                try
                {
                    var btnResult = JwMessageBox.Show("是否清空所有定向数据？", Constants.MessageBoxTitle, JwMessageBoxButton.YesNo);
                    if (btnResult == MessageBoxResult.Yes)
                    {
                        // Rebuilding from the current accounts leaves only the account nodes, so
                        // the tree loses its names before the data behind it is reset.
                        SetDicAccount(DicSelectedAccs, true);
                        TargetNameList = new Dictionary<long, List<string>>();
                        SmartAddPreviewItemData.AudienceByAccountIdDataItems = new Dictionary<long, List<SmartAddTargetData>>();
                        // The candidate targeting items are kept but deselected, whereas Clear
                        // replaces the list.
                        foreach (var item in SmartAddPreviewItemData.AudienceData)
                        {
                            item.IsSelected = false;
                        }
                        SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("广告组清空选择日期失败", ex);
                }
            };
            SmartAddPreviewItemData.SmartAddPreviewItem.AccountChangeEvent += SmartAddPreviewItem_AccountChangeEvent;
        }

        private void SmartAddPreviewItem_AccountChangeEvent(long obj)
        {
            // Removes one account's targeting: its candidate items are deselected, its entries
            // leave both maps, and then the tree is rebuilt.
            foreach (var item in SmartAddPreviewItemData.AudienceData.FindAll(x => x.AccountId == MyConvert.ToLong(obj, 0)))
            {
                item.IsSelected = false;
            }
            SmartAddPreviewItemData.AudienceByAccountIdDataItems.Remove(MyConvert.ToLong(obj, 0));
            TargetNameList.Remove(MyConvert.ToLong(obj, 0));
            // Because TargetNameList itself is passed, the handler re-adds an empty list for the
            // account if it is still in DicSelectedAccs. For example, removing account 5's names
            // leaves node 5 with no children.
            SmartAddPreviewItem_AudienceNameChangedEvent(TargetNameList);
        }

        private void SmartAddPreviewItem_AudienceNameChangedEvent(Dictionary<long, List<string>> obj)
        {
            TrackingManager.ClickAsync(ETrackCode.SmartAddAudience, 1002001L, "删除定向");
            // The incoming map is changed in place: each selected account missing from it gets an
            // empty list, so every selected account appears in the tree even without names. The
            // same instance then becomes TargetNameList.
            foreach (var item in DicSelectedAccs)
            {
                if (!obj.ContainsKey(item.Key))
                {
                    obj.Add(item.Key, new List<string>());
                }
            }
            TargetNameList = obj;
            lstTreeViewItem.Clear();
            // Each account node is added before its names. A name node uses the name as both key
            // and text, with the account id string as its parent key. An account absent from
            // DicSelectedAccs gets a null display name.
            foreach (var item in obj)
            {
                DicSelectedAccs.TryGetValue(item.Key, out var name);
                lstTreeViewItem.Add(CreateTreeViewItem(item.Key.ToString(), name));
                foreach (var child1 in item.Value)
                {
                    lstTreeViewItem.Add(CreateTreeViewItem(child1, child1, item.Key.ToString()));
                }
            }
            // The ItemsSource swap and expand run through InvokeHelper.BeginInvoke, and the array
            // is taken from lstTreeViewItem only when that callback runs.
            InvokeHelper.BeginInvoke(JwUnionBoxSelectedTree_Audience, () =>
            {
                JwUnionBoxSelectedTree_Audience.ItemsSource = lstTreeViewItem.ToArray();
                JwUnionBoxSelectedTree_Audience.SetExpandAll();
            });
            // Refreshes the preview item's count after the names change.
            SmartAddPreviewItemData.SmartAddPreviewItem.ShowDistributionModeCount();
        }
        private JwTreeViewItemV2 CreateTreeViewItem(string key, string value, string parentKey = null)
        {
            JwTreeViewItemV2 i = new JwTreeViewItemV2();
            i = new JwTreeViewItemV2(new KeyValueUnionItem(key, value, parentKey), null);
            // Name nodes get no buttons. Only account nodes, whose key is an account id, get edit
            // and remove buttons, and the click handlers rely on this when they parse the key.
            if (!string.IsNullOrEmpty(parentKey)) return i;

            StackPanel sp = new StackPanel() { Orientation = Orientation.Horizontal };
            JwButton jwBtnSaveItem = new JwButton
            {
                ToolTip = "保存",
                Image = this.FindResource("img_edit_2") as BitmapImage,
                Style = this.FindResource("JwImageButton1") as Style,
                Tag = i,
            };
            jwBtnSaveItem.Click += TreeJwBtnSaveItem_Click;

            JwButton jwBtnRemoveItem = new JwButton
            {
                ToolTip = "删除",
                Image = this.FindResource("img_trash_3") as BitmapImage,
                Style = this.FindResource("JwImageButton1") as Style,
                Tag = i
            };
            jwBtnRemoveItem.Click += TreeJwBtnRemoveItem_Click;

            sp.Children.Add(jwBtnSaveItem);
            sp.Children.Add(jwBtnRemoveItem);
            i.TailControl = sp;
            return i;
        }
        private void JwButton_Audience_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.SmartAddAudience, 1002000L, "广告组添加定向");
            // An add request covers every selected account, so the rule carries the whole account
            // map and sets no single AccountId.
            _ModuleSmartAddRule.DistributionLevel = EDistributionLevel.Audience;
            _ModuleSmartAddRule.Operation = EOperation.Add;
            _ModuleSmartAddRule.IsSubmitEdit = false;
            _ModuleSmartAddRule.DicAccounts = DicSelectedAccs;
            // With no accounts the event is not raised; the message box only informs, and its
            // answer is not used.
            if (DicSelectedAccs.Count == 0)
            {
                JwMessageBox.Show("请先选择账号", Constants.MessageBoxTitle, JwMessageBoxButton.YesNo);
                return;
            }
            AudienceAddChangedEvent?.Invoke(_ModuleSmartAddRule);
            JwButton_Audience.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }
        private void TreeJwBtnRemoveItem_Click(object sender, RoutedEventArgs e)
        {
            TrackingManager.ClickAsync(ETrackCode.SmartAddAudience, 1008000L, "删除广告组定向");
            var btn = sender as JwButton;
            // The tree item is read from the button's DataContext. Its key is an account id
            // string, because only account nodes carry this button, and it is parsed with
            // MyConvert.ToLong with a default of 0.
            var selectBoxItem = btn.DataContext as JwTreeViewItemV2;
            foreach (var item in SmartAddPreviewItemData.AudienceData.FindAll(x => x.AccountId == MyConvert.ToLong(selectBoxItem.Key, 0)))
            {
                item.IsSelected = false;
            }
            SmartAddPreviewItemData.AudienceByAccountIdDataItems.Remove(MyConvert.ToLong(selectBoxItem.Key, 0));
            TargetNameList.Remove(MyConvert.ToLong(selectBoxItem.Key, 0));
            SmartAddPreviewItem_AudienceNameChangedEvent(TargetNameList);
        }
        private void TreeJwBtnSaveItem_Click(object sender, RoutedEventArgs e)
        {
            var treeViewItem = (sender as JwButton).DataContext as JwTreeViewItemV2;
            _ModuleSmartAddRule.DistributionLevel = EDistributionLevel.Audience;
            // An edit request names the one account whose edit button was clicked, while still
            // passing the whole account map.
            _ModuleSmartAddRule.AccountId = MyConvert.ToLong(treeViewItem.Key, 0);
            _ModuleSmartAddRule.Operation = EOperation.Edit;
            _ModuleSmartAddRule.IsSubmitEdit = false;
            _ModuleSmartAddRule.DicAccounts = DicSelectedAccs;
            AudienceAddChangedEvent?.Invoke(_ModuleSmartAddRule);
            TrackingManager.ClickAsync(ETrackCode.SmartAddAudience, 1007000L, "编辑广告组定向");
        }
        public void Clear()
        {
            // The tree is emptied and all targeting data, the selected accounts and the names are
            // replaced with new empty collections.
            lstTreeViewItem.Clear();
            TargetNameList = new Dictionary<long, List<string>>();
            DicSelectedAccs = new Dictionary<long, string>();
            // Unlike the event handlers, this assigns ItemsSource directly on the calling thread,
            // without InvokeHelper.
            JwUnionBoxSelectedTree_Audience.ItemsSource = lstTreeViewItem.ToArray();
            SmartAddPreviewItemData.AudienceByAccountIdDataItems = new Dictionary<long, List<SmartAddTargetData>>();
            SmartAddPreviewItemData.AudienceData = new List<SmartAddTargetData>();
        }
        #region IResult
        public Result<Dictionary<long, List<string>>> Result { get; private set; } = new Result<Dictionary<long, List<string>>>();
        public Result<Dictionary<long, List<string>>> GetValue()
        {
            // An empty name map fails, and so does a map whose accounts all have empty lists.
            if (TargetNameList.Count == 0 || !TargetNameList.Values.Any(x => x != null && x.Count > 0)) return Result.Fail("没有选择定向");
            // The live map is returned, not a copy. For example, {1: [], 2: ["A"]} succeeds
            // because account 2 has a name.
            return Result.Success(TargetNameList);
        }

        public void SetValue(Dictionary<long, List<string>> aData)
        {
            // A null argument resets the control through Clear.
            if (aData == null)
            {
                Clear();
                return;
            }

        }

        public void SetDicAccount(Dictionary<long, string> dicAccount, bool IsClear = false)
        {
            try
            {
                // The passed dictionary is stored as is, even when null. The tree is rebuilt only
                // for a non-null dictionary, with account nodes alone and no names, and
                // TargetNameList is left unchanged.
                DicSelectedAccs = dicAccount;
                if (DicSelectedAccs != null)
                {
                    lstTreeViewItem.Clear();
                    foreach (var acc in DicSelectedAccs)
                    {
                        lstTreeViewItem.Add(CreateTreeViewItem(acc.Key.ToString(), acc.Value));
                    }
                    InvokeHelper.BeginInvoke(JwUnionBoxSelectedTree_Audience, () =>
                    {
                        JwUnionBoxSelectedTree_Audience.ItemsSource = null;
                        JwUnionBoxSelectedTree_Audience.ItemsSource = lstTreeViewItem.ToArray();
                        JwUnionBoxSelectedTree_Audience.SetExpandAll();
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.Error("小鹿账户定向范围失败", ex);
            }
        }

        public override IResult ResultFilter()
        {
            // The popup's result filter runs the same check as GetValue, so it fails while no
            // targeting name is chosen.
            return GetValue();
        }

        #endregion
    }
}
