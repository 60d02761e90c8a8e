/*
 * A popup lists audience entries grouped by account, lets the user select some per account, and
 * publishes the selection to the shared SmartAddPreviewItemData state. SetValue queues
 * ShowAccountList onto the UI thread, which builds one radio button per account; checking a button
 * runs ShowAccountName, which rebuilds dic_AccountIdAllAudence from
 * SmartAddPreviewItemData.AudienceData and, when needed, from saved templates, then fills the
 * grid. Grid selection changes copy the selection into each item's IsSelected, and Submit turns
 * those flags into AudienceByAccountIdDataItems and a name list. Add, edit and delete requests go
 * out through the static SmartAddPreviewItem, and its events come back here to update the lists
 * and the saved template list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using Prilarix.Common;
using Prilarix.TouTiao.Client.Controls.SmartAdd;
using Prilarix.Data.V3.Ellanix;
using Prilarix.Data.V3.Toutiao;

using DataManager = Prilarix.Data.V3.Ellanix.DataManager;
namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    /// <summary>
    /// SmartAddAudienceItem.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddAudienceItem : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Account id to display name, filled by InitData(Dictionary); ShowAccountList makes one
        /// radio button per entry, and ShowSelectAccount loads only templates whose account is a
        /// key here.
        /// </summary>
        Dictionary<long, string> mAccountIdName = new Dictionary<long, string>();
        /// <summary>
        /// Account id to selected audience names, appended on each Submit and passed to
        /// AudienceNameListChanged.
        /// </summary>
        Dictionary<long, List<string>> mSelectedAccountIdAllAudience = new Dictionary<long, List<string>>();
        /// <summary>
        /// 投放账号下所有计划
        /// </summary>
        Dictionary<long, List<MDataGridItem>> dic_AccountIdAllAudence = new Dictionary<long, List<MDataGridItem>>();
        /// <summary>
        /// 当前选中的账号ID
        /// </summary>
        long mCheckedAccountId;

        /// <summary>
        /// Name of the checked account, copied into ModuleSmartAddRule when the Add button is
        /// pressed.
        /// </summary>
        string mCheckedAccountName;
        /// <summary>
        /// Working copy of saved templates that is written back through SetDraftConfigEvent; edit
        /// and delete rebuild it from LoadSmartAddTemp before it is changed.
        /// </summary>
        List<SmartAddTemp> _sSmartAddTemps = new List<SmartAddTemp>();
        /// <summary>
        /// 是否选择核心投放下的当前账号
        /// </summary>
        bool isdDatagridPosSelected = false;


        JwDrawer _mJwDrawer;
        public JwDrawer mJwDrawer
        {
            get
            {
                return _mJwDrawer;
            }
            set
            {
                // Moves the Closing handler from the old drawer to the new one, so a replaced
                // drawer no longer detaches this control's events.
                if (_mJwDrawer != null)
                    _mJwDrawer.Closing -= mJwDrawer_Closing;
                _mJwDrawer = value;
                if (_mJwDrawer != null)
                    _mJwDrawer.Closing += mJwDrawer_Closing;
            }
        }

        ModuleSmartAddRule _mModuleSmartAddRule;
        /// <summary>
        /// Shared rule object sent with add and edit requests; it must be set before SetValue,
        /// because ShowAccountList reads its AccountId and ShowSelectAccount compares template data
        /// against its purpose, landing and group type.
        /// </summary>
        public ModuleSmartAddRule ModuleSmartAddRule
        {
            get
            {
                return _mModuleSmartAddRule;
            }
            set
            {
                _mModuleSmartAddRule = value;
            }
        }
        /// <summary>
        /// When true, ShowAccountList checks the radio button of ModuleSmartAddRule.AccountId; when
        /// false it checks the first account.
        /// </summary>
        public bool IsEdit { get; set; }
        public SmartAddAudienceItem()
        {
            InitializeComponent();

            Init();
        }
        /// <summary>
        /// The three preview events are static, so they are subscribed here once per instance and
        /// removed again in mJwDrawer_Closing.
        /// </summary>
        void Init()
        {
            this.JwButton_AddAudience.Click += JwButton_AddAudience_Click;
            this.JwButton_Submit.Click += JwButton_Submit_Click;
            this.JwButton_Cancle.Click += JwButton_Cancle_Click;

            SmartAddPreviewItemData.SmartAddPreviewItem.SmartAddTargetNameChangedEvent += SmartAddPreview_SmartAddTargetNameChangedEvent;
            SmartAddPreviewItemData.SmartAddPreviewItem.SmartShowTargetChangedEvent += SmartAddPreview_SmartShowTargetChangedEvent;
            SmartAddPreviewItemData.SmartAddPreviewItem.EditDataChangedEvent += SmartAddPreview_EditDataChangedEvent;
            aJwDataGrid.SelectedCountChanged += AJwDataGrid_SelectedCountChanged;
            JwTextBoxSearch1.TextChanged += JwTextBoxSearch1_TextChanged;
        }

        /// <summary>
        /// This detaches from the static preview events. The handler is hooked onto the drawer
        /// when the drawer is set, and again by the Add button.
        /// </summary>
        void mJwDrawer_Closing(object sender, Prilarix.Control.CancelRoutedEventArgs e)
        {
            // Unsubscribing the static events on close stops a closed popup from still reacting to
            // preview changes.
            mJwDrawer.Closing -= mJwDrawer_Closing;
            SmartAddPreviewItemData.SmartAddPreviewItem.SmartAddTargetNameChangedEvent -= SmartAddPreview_SmartAddTargetNameChangedEvent;
            SmartAddPreviewItemData.SmartAddPreviewItem.SmartShowTargetChangedEvent -= SmartAddPreview_SmartShowTargetChangedEvent;
            SmartAddPreviewItemData.SmartAddPreviewItem.EditDataChangedEvent -= SmartAddPreview_EditDataChangedEvent;
        }

        /// <summary>
        /// The edited template is appended to _sSmartAddTemps, which the edit button rebuilt
        /// without the old version of this template, so the saved list holds the new version in
        /// place of the old one.
        /// </summary>
        void SmartAddPreview_EditDataChangedEvent(SmartAddTemp obj)
        {
            _sSmartAddTemps.Add(obj);
            DataManager.Methods.SetDraftConfigEvent(303, MyJson.SerializeObject(_sSmartAddTemps, ""));
        }

        /// <summary>
        /// Filters the checked account's list by the search text and keeps items that are both
        /// IsSelected and ProSelected marked in the grid.
        /// </summary>
        void JwTextBoxSearch1_TextChanged(object sender, TextChangedEventArgs e)
        {
            List<MDataGridItem> mDataGridItems = new List<MDataGridItem>();
            // TryGetValue sets the out value to null on a miss, so an empty list is put back for
            // an account with no entries.
            if (!dic_AccountIdAllAudence.TryGetValue(mCheckedAccountId, out mDataGridItems))
                mDataGridItems = new List<MDataGridItem>();
            var templist = new List<MDataGridItem>();
            var setselectKeys = new List<string>();//用于搜索时设置选中
            var txt = JwTextBoxSearch1.Text.Trim();
            if (!string.IsNullOrEmpty(txt))
            {
                for (int i = 0; i < mDataGridItems.Count; i++)
                {
                    // string.Contains is ordinal and case-sensitive, so "ab" does not match "AB";
                    // an empty or whitespace-only search shows the whole list.
                    if (mDataGridItems[i].AudienceName.Contains(txt))
                        templist.Add(mDataGridItems[i]);
                }
                foreach (var item in templist)
                {
                    if (item.IsSelected && item.ProSelected)//判断本地已选中的计划，搜索也保持选中
                    {
                        setselectKeys.Add(item.AudienceName);
                    }
                }
                // Only the filtered list is bound; AJwDataGrid_SelectedCountChanged clears
                // IsSelected only on shown items, so selections hidden by the filter are kept.
                aJwDataGrid.ItemsSource = templist;
            }
            else
            {
                foreach (var item in mDataGridItems)
                {
                    if (item.IsSelected && item.ProSelected)//判断本地已选中的计划，搜索也保持选中
                    {
                        setselectKeys.Add(item.AudienceName);
                    }
                }
                aJwDataGrid.ItemsSource = mDataGridItems;
            }

            // When nothing is selected, SetSelectedKeys is not called and the count label keeps
            // its old text.
            if (setselectKeys != null && setselectKeys.Count > 0)
            {
                InvokeHelper.Invoke(() =>
                {
                    aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
                    _RadioButton_AccountSelectedChanged.Count = $"已加入{setselectKeys.Count}";
                });
            }
        }

        /// <summary>
        /// 编辑DataGrid
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="arg2"></param>
        void SmartAddPreview_SmartShowTargetChangedEvent(long accId, string arg2)
        {
            // Drops the entry named arg2 from account accId's list, then rebinds the grid and
            // restores its selection from IsSelected.
            foreach (var item in dic_AccountIdAllAudence)
            {
                if (item.Key == accId)
                {
                    // Find returns null when no name matches, and List.Remove(null) then removes
                    // nothing.
                    item.Value.Remove(item.Value.Find(p => p.AudienceName == arg2));
                    List<string> setselectKeys = new List<string>();
                    foreach (var selectItem in item.Value)
                    {
                        if (selectItem.IsSelected)//判断本地已选中的计划，刷新列表语句中前的选中
                        {
                            setselectKeys.Add(selectItem.AudienceName);
                        }
                    }

                    this.aJwDataGrid.ItemsSource = item.Value;

                    aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
                    _RadioButton_AccountSelectedChanged.Count = $"已加入{setselectKeys.Count}";
                }
            }
        }

        /// <summary>
        /// Adds an entry built from the new template to the grid list and rebinds the grid if the
        /// checked account has a list.
        /// </summary>
        void SmartAddPreview_SmartAddTargetNameChangedEvent(SmartAddTemp temp)
        {
            var gridItem = new MDataGridItem
            {
                AccountId = temp.AccountId,
                AccountName = temp.AccountName,
                AddAudienceTime = temp.AddTemplateTime,
                AudienceName = temp.TemplateName,
                AudienceType = temp.TemplateType
            };

            // Appends to the checked account's list when that account has one; otherwise a new
            // list is started under the template's own AccountId.
            if (dic_AccountIdAllAudence.ContainsKey(mCheckedAccountId))
            {
                dic_AccountIdAllAudence[(mCheckedAccountId)].Add(gridItem);
            }
            else
            {
                this.dic_AccountIdAllAudence.Add(temp.AccountId, new List<MDataGridItem> { gridItem });
            }

            var setselectKeys = new List<string>();//用于搜索时设置选中
            foreach (var item in this.dic_AccountIdAllAudence)
            {
                if (item.Key== mCheckedAccountId)
                {
                    // Setting the flag before rebinding makes AJwDataGrid_SelectedCountChanged
                    // skip the selection event the rebind raises, so IsSelected flags are not
                    // cleared by it.
                    this.isdDatagridPosSelected = true;
                    this.aJwDataGrid.ItemsSource = item.Value;
                    foreach (var selectItem in item.Value)
                    {
                        if (selectItem.IsSelected)//判断本地已选中的计划，刷新列表语句中前的选中
                        {
                            setselectKeys.Add(selectItem.AudienceName);
                        }
                    }
                }
            }
            if (setselectKeys != null && setselectKeys.Count > 0)
            {
                InvokeHelper.Invoke(() =>
                {
                    aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
                    _RadioButton_AccountSelectedChanged.Count = $"已加入{setselectKeys.Count}";
                });
            }
        }
        void JwButton_Cancle_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                AppLog.Instance.Logger.Error(StringResources.Get(89172), ex);
            }
        }
        /// <summary>
        /// Copies the grid's selection into the items' IsSelected flags for the checked account and
        /// updates the count label.
        /// </summary>
        void AJwDataGrid_SelectedCountChanged(int arg1, int arg2)
        {   
            // One-shot skip: the flag is raised just before a programmatic rebind, and this
            // consumes it.
            if (isdDatagridPosSelected)
            {
                isdDatagridPosSelected = false;
                return;
            }
            // Items shown in the grid are cleared first, then the grid's selection is marked again.
            List<MDataGridItem> mDataGridItems = new List<MDataGridItem>();
            if (dic_AccountIdAllAudence.TryGetValue(mCheckedAccountId, out mDataGridItems))
            {
                var shownItems = aJwDataGrid.ItemsSource as List<MDataGridItem>;
                foreach (var item in mDataGridItems)//当前投放账号下取消所有选中
                {
                    // Only items in the shown list are cleared: with A, B and C where A and C are
                    // selected and a search shows only B, a change clears B alone, so A and C stay
                    // selected. A null shownItems clears the whole account.
                    if (shownItems == null || shownItems.Contains(item))
                    {
                        item.IsSelected = false;
                    }
                }
            }

            // After clearing, the items the grid reports as selected are marked again, so
            // IsSelected ends up equal to the grid's selection for the shown items.
            List<MDataGridItem> selectedItemsList = aJwDataGrid.GetSelectedDataList<MDataGridItem>(); 
            foreach (var item in selectedItemsList)
            {
                item.IsSelected = true;
            }

            // The label counts only the grid's current selection, which under a search filter may
            // be fewer than the account's selected items.
            _RadioButton_AccountSelectedChanged.Count = $"已加入{selectedItemsList.Count}";
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void JwButton_AddAudience_Click(object sender, RoutedEventArgs e)
        {
            // Removing before adding keeps exactly one Closing subscription, however often Add is
            // pressed.
            if (mJwDrawer != null)
            {
                mJwDrawer.Closing -= mJwDrawer_Closing;
                mJwDrawer.Closing += mJwDrawer_Closing;
            }

            // The checked account's id and name go with the add request, so the new template is
            // attached to that account.
            this.ModuleSmartAddRule.Operation = EOperation.Add;
            this.ModuleSmartAddRule.AccountId = mCheckedAccountId;
            this.ModuleSmartAddRule.AccountName = mCheckedAccountName;
            SmartAddPreviewItemData.SmartAddPreviewItem.ItemNameChanged(this.ModuleSmartAddRule);

            // Focus moves to the next control after the click.
            this.JwButton_AddAudience.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        /// <summary>
        /// Builds AudienceByAccountIdDataItems from the items that are both IsSelected and
        /// ProSelected, marks the matching AudienceData entries as selected, publishes the names
        /// and closes the drawer.
        /// </summary>
        void JwButton_Submit_Click(object sender, RoutedEventArgs e)
        {
            // A new dictionary replaces the previous result, so only this submit's selection is
            // published.
            SmartAddPreviewItemData.AudienceByAccountIdDataItems = new Dictionary<long, List<SmartAddTargetData>>();

            // Clearing every flag first means AudienceData entries not chosen now end up
            // unselected.
            foreach (var item in SmartAddPreviewItemData.AudienceData)
            {
                item.IsSelected = false;
            }
            foreach (var item in this.dic_AccountIdAllAudence)
            {
                // The AccountId check keeps only items filed under their own account key.
                var findList = item.Value.FindAll(p =>p.IsSelected&&p.ProSelected&&  p.AccountId == item.Key);//取当前投放账号下本地选中
                var findSmartAddTargetData = new List<SmartAddTargetData>();

                foreach (var data in findList)
                {
                    // mSelectedAccountIdAllAudience is not reset here, so names from earlier
                    // submits in the same instance stay in it.
                    if (mSelectedAccountIdAllAudience.ContainsKey(data.AccountId))
                    {
                        mSelectedAccountIdAllAudience[(data.AccountId)].Add(data.AudienceName);
                    }
                    else
                    {
                        this.mSelectedAccountIdAllAudience.Add(data.AccountId, new List<string> { data.AudienceName });
                    }

                    var dataItem = SmartAddPreviewItemData.AudienceData.Find(
                        p => p.TargetName == data.AudienceName && p.AccountId == data.AccountId);
                    if (dataItem != null)
                    {
                        dataItem.IsSelected = true;
                    }
                    // For the resource-89160 type, dataItem is added once per grid entry of that
                    // account with the same name; ShowAccountName removes duplicate names, so this
                    // is normally once.
                    if (data.AudienceType == StringResources.Get(89160))
                    {
                        List<MDataGridItem> model;
                        dic_AccountIdAllAudence.TryGetValue(data.AccountId, out model);
                        foreach (var listItem in model)
                        {
                            if (listItem.AudienceName == data.AudienceName)
                            {
                                findSmartAddTargetData.Add(dataItem);
                            }
                        }
                       
                    }
                    else
                    {
                        findSmartAddTargetData.Add(dataItem);
                    }
                   

                }
                // dataItem is null when no AudienceData entry matches by name and account; such
                // entries are skipped here.
                foreach (var targetData in findSmartAddTargetData)
                {
                    if (targetData != null)
                    {
                        if (SmartAddPreviewItemData.AudienceByAccountIdDataItems.ContainsKey(targetData.AccountId))
                        {
                            SmartAddPreviewItemData.AudienceByAccountIdDataItems[(targetData.AccountId)].Add(targetData);
                        }
                        else
                        {
                            SmartAddPreviewItemData.AudienceByAccountIdDataItems.Add(targetData.AccountId, new List<SmartAddTargetData>() { targetData });
                        }
                    }
                }
            }
            // The preview receives the account-to-names map after AudienceByAccountIdDataItems has
            // been filled.
            SmartAddPreviewItemData.SmartAddPreviewItem.AudienceNameListChanged(mSelectedAccountIdAllAudience);//预览广告计划

            this.mJwDrawer.Close();
        }

        /// <summary>
        /// GetValue always returns Result.Success(), so ResultFilter always passes.
        /// </summary>
        public Result<string> Result { get; private set; } = new Result<string>();

        public Result<string> GetValue()
        {
            return Result.Success();
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public void SetValue(string data)
        {
            if (string.IsNullOrEmpty(data))
            {
            }
        }
        /// <summary>
        /// Queues the account list build; call InitData(Dictionary) first, or the list is built
        /// from an empty map.
        /// </summary>
        public void SetValue()
        {
            InitData(null, null);
        }
        /// <summary>
        /// A null argument keeps the current map.
        /// </summary>
        internal void InitData(Dictionary<long, string> Data)
        {
            if (Data != null)
            {
                mAccountIdName = Data;
            }
        }

        /// <summary>
        /// 显示添加的投放账号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InitData(object sender, RoutedEventArgs e)
        {
            // ShowAccountList creates controls, so it is started on the pool and then marshalled
            // back to the UI thread by ThreadShowAccountList.
            ThreadHelper.Pool(ThreadShowAccountList, "");
        }
        /// <summary>
        /// 核心投放人群加入资源
        /// </summary>
        private void ShowSelectAccount()
        {
            // Adds saved audience-level templates of the listed accounts whose purpose, landing
            // and group type match ModuleSmartAddRule, both to the grid lists and to AudienceData.
            var smartAddTemps = SmartAddManager.LoadSmartAddTemp();

            if (smartAddTemps != null)
            {
                foreach (var item in smartAddTemps)
                {
                    MDataGridItem model = new MDataGridItem();
                    /*多个账户投放的草稿混合  只加载投放账号的草稿且与添加的节点一致的草稿*/
                    if (item.DistributionLevel == EDistributionLevel.Audience && mAccountIdName.Keys.Contains(item.AccountId))
                    {
                        // Items from templates get the resource-89160 type, which ShowAccountName
                        // checks to avoid loading templates twice and the edit and delete buttons
                        // check to act on the saved list.
                        model = new MDataGridItem
                        {
                            AccountId = item.AccountId,
                            AudienceName = item.TemplateName,
                            AudienceType = StringResources.Get(89160),
                            AudienceData = item.Data,
                            AddAudienceTime = item.AddTemplateTime,
                            AccountName = item.AccountName
                        };
                        // The template's Data string is deserialized twice: here for the rule
                        // comparison, and below as the entry added to AudienceData.
                        SmartAddTargetData iItem = MyJson.Deserialize<SmartAddTargetData>(model.AudienceData);
                        if (iItem.SmartAddMarketingPurpose == this.ModuleSmartAddRule.SmartAddMarketingPurpose &&
                            iItem.SmartAddLanding == this.ModuleSmartAddRule.SmartAddLanding &&
                            iItem.GroupType == this.ModuleSmartAddRule.GroupType)
                        {
                            List<MDataGridItem> model1 = new List<MDataGridItem>();
                            if (dic_AccountIdAllAudence.TryGetValue(item.AccountId, out model1))//判断是否当前账号已存在广告计划
                            {
                                if (model1.Find(p => p.AudienceName == model.AudienceName) == null)
                                {
                                    dic_AccountIdAllAudence[(item.AccountId)].Add(model);
                                }
                            }
                            else
                            {
                                dic_AccountIdAllAudence.Add(item.AccountId, new List<MDataGridItem> { model });
                            }

                            iItem.AudienceType = StringResources.Get(89160);
                            SmartAddPreviewItemData.AudienceData.Add(iItem);
                        }
                    }
                }
            }
        }
        private void ThreadShowAccountList()
        {
            // InvokeHelper runs ShowAccountList on the control's UI thread.
            InvokeHelper.Invoke(this, () => { ShowAccountList(); }, "", 0);
        }
        /// <summary>
        /// The last checked account button; other handlers write its "已加入N" count text.
        /// </summary>
        MyRadioButton _RadioButton_AccountSelectedChanged;
        private void ShowAccountList()
        {

            // Next grid row index; each account takes one row, in dictionary order.
            int Grid_ColumnTypes_RowDefinitions_count = 0;
            if (mAccountIdName != null)
            {
                int _is_ch = 0;
                foreach (var item in mAccountIdName)
                {
                    //核心投放账号
                    ShowAccountName(item.Key, item.Value);

                    // Auto height lets each row take the size of its button.
                    this.Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                    MyRadioButton radioButton = new MyRadioButton();
                    radioButton.Checked += RadioButton_Checked;

                    radioButton.Style = this.Resources["RbColumTypes"] as Style;
                    radioButton.Content = item.Value;
                    radioButton.Tag = item.Key;
                    radioButton.AccountId = item.Key.ToString();
                    radioButton.ToolTip = item.Value;
                    List<MDataGridItem> model;
                    if (dic_AccountIdAllAudence.TryGetValue(item.Key, out model))
                    {
                        // The count shows that account's IsSelected entries after ShowAccountName
                        // has rebuilt the lists.
                        radioButton.Count = $"已加入{model.FindAll(p => p.IsSelected == true).Count}";
                    }
                    else
                    {
                        radioButton.Count = "已加入0";
                    }

                    // Setting IsChecked raises Checked, so RadioButton_Checked runs
                    // ShowAccountName for that account at once.
                    if (item.Key == ModuleSmartAddRule.AccountId && IsEdit)
                    {
                        radioButton.IsChecked = true;
                    }

                    // _is_ch makes only the first account checked when not editing.
                    if (IsEdit == false && _is_ch == 0)
                    {
                        _is_ch++;

                        radioButton.IsChecked = true;
                    }
                    this.Grid_ColumnTypes.Children.Add(radioButton);
                    Grid.SetRow(radioButton, Grid_ColumnTypes_RowDefinitions_count);
                    // With three accounts, buttons go to rows 0, 1 and 2.
                    Interlocked.Increment(ref Grid_ColumnTypes_RowDefinitions_count);
                }
            }
            // A final star-height row takes the remaining space, so the buttons stay at the top;
            // with three accounts it is row 3.
            this.Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition());
        }

        void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stored so later handlers update this button's count label.
                _RadioButton_AccountSelectedChanged = sender as MyRadioButton;
                if (_RadioButton_AccountSelectedChanged == null)
                {
                    return;
                }
                // A Tag that cannot be converted gives account id 0, which has no list, so
                // ShowAccountName leaves the grid empty.
                var accId = MyConvert.ToLong(_RadioButton_AccountSelectedChanged.Tag, 0);
                mCheckedAccountId = accId;
                var accName = _RadioButton_AccountSelectedChanged.Content.ToString();
                mCheckedAccountName = accName;
                CheckedAccountIdChanged(mCheckedAccountId, accName);
            }
            catch (Exception ex)
            {
                AppLog.Instance.Logger.Error(StringResources.Get(35144), ex);
            }
        }
        /// <summary>
        /// 账号Id改变
        /// </summary>
        /// <param name="accId"></param>
        /// <param name="accName"></param>
        private void CheckedAccountIdChanged(long accId, string accName)
        {
            try
            {
                // Errors are logged here so a failure on one account does not escape the Checked
                // handler.
                ShowAccountName(accId, accName);
            }
            catch (Exception ex)
            {
                AppLog.Instance.Logger.Error(StringResources.Get(35144), ex);
            }
        }
        /// <summary>
        /// This runs on the UI thread when an account is checked. It rebuilds the per-account lists
        /// from AudienceData, deduplicated by name. Saved drafts are loaded only if AudienceData
        /// has no draft-type entry, and then the grid is filled for accId.
        /// </summary>
        private void ShowAccountName(long accId, string accName)
        {
            try
            {
                // Set when AudienceData already holds a resource-89160 entry, meaning templates
                // were loaded before.
                bool flag = false;
                // The lists are rebuilt from scratch on each account switch, so AudienceData is
                // the source of truth.
                this.dic_AccountIdAllAudence = new Dictionary<long, List<MDataGridItem>>();
                foreach (var item in SmartAddPreviewItemData.AudienceData)
                {
                    if (dic_AccountIdAllAudence.ContainsKey(item.AccountId))
                    {
                        List<MDataGridItem> model;
                        if (dic_AccountIdAllAudence.TryGetValue(item.AccountId, out model))
                        {
                            // Duplicate names within one account keep only the first entry; two
                            // entries named "X" for account 5 give one grid item, with the first
                            // one's IsSelected.
                            var items = model.FindAll(p => p.AudienceName == item.TargetName);
                            if (items == null || items.Count == 0)
                                dic_AccountIdAllAudence[item.AccountId].Add(new MDataGridItem
                                {
                                    AccountId = item.AccountId,
                                    AccountName = item.AccountName,
                                    AudienceName = item.TargetName,
                                    AddAudienceTime = item.AddTargetTime,
                                    AudienceType = item.AudienceType,
                                    IsSelected = item.IsSelected
                                });
                        }
                    }
                    else
                    {
                        var mDataGrid = new MDataGridItem
                        {
                            AccountId = item.AccountId,
                            AccountName = item.AccountName,
                            AudienceName = item.TargetName,
                            AddAudienceTime = item.AddTargetTime,
                            AudienceType = item.AudienceType,
                            IsSelected = item.IsSelected
                        };
                        this.dic_AccountIdAllAudence.Add(item.AccountId, new List<MDataGridItem> { mDataGrid });
                    }
                    if (item.AudienceType == StringResources.Get(89160))
                    {
                        flag = true;
                    }

                   }
                // ShowSelectAccount appends to AudienceData, so this check stops templates from
                // being added again on each account switch.
                if (!flag)
                {
                    ShowSelectAccount();
                }
                // The grid is cleared first, so an account with no list shows nothing instead of
                // the previous account's items.
                this.aJwDataGrid.ItemsSource = null;
                
                var setselectKeys = new List<string>();//用于搜索时设置选中
                foreach (var item in this.dic_AccountIdAllAudence)
                {
                    if (item.Key == accId)
                    {
                        // Flag set before the rebind so its selection event does not clear the
                        // restored IsSelected flags.
                        this.isdDatagridPosSelected = true;
                        this.aJwDataGrid.ItemsSource = item.Value;
                        foreach (var selectItem in item.Value)
                        {
                            if (selectItem.IsSelected)//判断本地已选中的计划，刷新列表语句中前的选中
                            {
                                setselectKeys.Add(selectItem.AudienceName);
                            }
                        }
                        
                    }
                }
                if (setselectKeys != null && setselectKeys.Count > 0)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
                        if (this._RadioButton_AccountSelectedChanged != null)
                        {
                            _RadioButton_AccountSelectedChanged.Count = $"已加入{setselectKeys.Count}";
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                AppLog.Instance.Logger.Error(StringResources.Get(35144), ex);
            }
        }

        /// <summary>
        /// The item whose edit button was pressed last, set after the edit request is sent.
        /// </summary>
        MDataGridItem _mDataGridEdit;
        public MDataGridItem mDataGridEdit
        {
            get
            {
                return _mDataGridEdit;
            }
            set
            {
                _mDataGridEdit = value;
            }
        }
        void JwButton_Edit_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // Marking the press handled stops the mouse-down from routing further to the grid row.
            e.Handled = true;
            try
            {
                var item = (sender as JwButtonImage).Tag as MDataGridItem;
                // Entries of the resource-89260 type are edited through AudienceData; one edit
                // request is sent for each entry matching both account and name.
                if (item.AudienceType == StringResources.Get(89260))
                {
                    foreach (var item1 in SmartAddPreviewItemData.AudienceData)
                    {
                        if (item1.AccountId == item.AccountId && item1.TargetName == item.AudienceName)
                        {
                            this.ModuleSmartAddRule.Operation = EOperation.Edit;
                            this.ModuleSmartAddRule.AccountId = item1.AccountId;
                            this.ModuleSmartAddRule.AccountName = item1.AccountName;
                            this.ModuleSmartAddRule.mName = item1.TargetName;

                            SmartAddPreviewItemData.SmartAddPreviewItem.EditItemChanged(this.ModuleSmartAddRule, StringResources.Get(89260));
                        }
                    }
                }
                else
                {                                                                              
                    var temps = SmartAddManager.LoadSmartAddTemp();//编辑广告模板
                    var accountId = 0L;
                    var accountName = string.Empty;
                    var tempName = string.Empty;
                    // The rebuilt list holds every template except the one being edited, so the
                    // EditDataChangedEvent that follows saves the edited version in its place.
                    _sSmartAddTemps = new List<SmartAddTemp>();
                    foreach (var temp in temps)
                    {
                        var data = MyJson.Deserialize<SmartAddTargetData>(temp.Data);
                        if (temp.DistributionLevel!=EDistributionLevel.Audience)
                        {
                            _sSmartAddTemps.Add(temp);
                            continue;
                        }
                        // Matching uses the account and name inside the template data, while the
                        // edit request takes the template record's own AccountId, AccountName and
                        // TemplateName.
                        if(data.AccountId == item.AccountId&&data.TargetName==item.AudienceName)
                        {                            
                            accountId = temp.AccountId;
                            accountName = temp.AccountName;
                            tempName = temp.TemplateName;
                            continue;
                        }
                        _sSmartAddTemps.Add(temp);                        
                    }
                    // The edit request is sent only when a matching template with a positive
                    // account id and a non-empty name was found.
                    if (accountId>0&&!string.IsNullOrEmpty(accountName))
                    {
                        this.ModuleSmartAddRule.Operation = EOperation.Edit;
                        this.ModuleSmartAddRule.AccountId = accountId;
                        this.ModuleSmartAddRule.AccountName = accountName;
                        this.ModuleSmartAddRule.mName = tempName;

                        SmartAddPreviewItemData.SmartAddPreviewItem.EditItemChanged(this.ModuleSmartAddRule, StringResources.Get(89160));

                    }                                   
                    
                }
                mDataGridEdit = item;
            }
            catch (Exception ex)
            {
                AppLog.Instance.Logger.Error(StringResources.Get(89272), ex);
            }
        }

        void JwButton_Del_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            e.Handled = true;

            // Rebuilt from the saved templates so that the deleted one can be left out before
            // saving.
            _sSmartAddTemps = new List<SmartAddTemp>();

            var itemTemp = (sender as JwButtonImage).Tag as MDataGridItem;
            // Entries of the resource-89160 type are removed from the saved templates, the grid
            // list and AudienceData; other entries only from AudienceData and the grid list.
            if (itemTemp.AudienceType == StringResources.Get(89160))
            {
                var temps = SmartAddManager.LoadSmartAddTemp();
                foreach (var temp in temps)
                {
                    if (temp.DistributionLevel != EDistributionLevel.Audience)
                    {
                        _sSmartAddTemps.Add(temp);
                        continue;
                    }
                    var AudienceItem = MyJson.Deserialize<SmartAddTargetData>(temp.Data);

                    // Templates that are not audience-level, or that differ in account or name,
                    // are kept unchanged.
                    if (AudienceItem.AccountId != itemTemp.AccountId || AudienceItem.TargetName != itemTemp.AudienceName)
                    {
                        _sSmartAddTemps.Add(temp);
                        continue;
                    }
                    else
                    {
                         List<string> setselectKeys = new List<string>();//用于搜索时设置选中
                        List<MDataGridItem> model;
                        dic_AccountIdAllAudence.TryGetValue(AudienceItem.AccountId, out model);
                        var findGridItem = model.Find(p => p.AudienceName == AudienceItem.TargetName);
                        // The matching entry is removed from the account's list, and the grid is
                        // rebound and its selection restored from IsSelected.
                        model.Remove(findGridItem);//删除显示列表
                        foreach (var selectItem in model)
                        {
                            if (selectItem.IsSelected)//判断本地已选中的计划，刷新列表语句中前的选中
                            {
                                setselectKeys.Add(selectItem.AudienceName);
                            }
                        }
                        this.aJwDataGrid.ItemsSource = model;
                        aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
                        _RadioButton_AccountSelectedChanged.Count = $"已加入{model.FindAll(p => p.IsSelected == true).Count}";

                        // Removing from AudienceData as well keeps the next ShowAccountName
                        // rebuild from showing the deleted entry again.
                        var item = SmartAddPreviewItemData.AudienceData.Find(p => p.AccountId == AudienceItem.AccountId && p.TargetName == AudienceItem.TargetName);
                        SmartAddPreviewItemData.AudienceData.Remove(item);

                        continue;
                    }

                }
                // The remaining templates are saved even when none matched, which writes back the
                // loaded list.
                DataManager.Methods.SetDraftConfigEvent(303, MyJson.SerializeObject(_sSmartAddTemps, ""));
            }
            else
            {
                var targetData = SmartAddPreviewItemData.AudienceData.Find(
                        p => p.TargetName == itemTemp.AudienceName && p.AccountId == itemTemp.AccountId);
                // List.Remove(null) does nothing when no AudienceData entry matched.
                SmartAddPreviewItemData.AudienceData.Remove(targetData);//核心投放人群删除

                // Reuses the preview handler to drop the entry from the grid list and refresh the
                // grid.
                SmartAddPreview_SmartShowTargetChangedEvent(itemTemp.AccountId, itemTemp.AudienceName);

                List<MDataGridItem> model;
                dic_AccountIdAllAudence.TryGetValue(itemTemp.AccountId, out model);

                // The label is set again from the account's IsSelected count after the removal.
                _RadioButton_AccountSelectedChanged.Count = $"已加入{model.FindAll(p => p.IsSelected == true).Count}";

            }
        }
    }
}
