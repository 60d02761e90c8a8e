/*
 * Lets the user choose audience items per advertising account inside a drawer popup. SetAccounts
 * supplies the accounts, and loading builds one radio button per account; checking a button merges
 * the shared BatchAddPreviewItemData.AudienceData and the stored drafts into the per-account cache
 * that feeds the grid. Grid selection is copied into each cached item's IsSelected flag, so
 * switching accounts can restore the selection through SetSelectedKeys. Add, edit and delete hand
 * the account to BatchAddPreviewItemData.BatchAddPreviewItem and keep the draft list under config
 * 308 in step. Submit groups the selected items by account, reports their names and closes the
 * drawer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Control;
using Prilarix.Common;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;

namespace Prilarix.QianChuan.Client.Controls
{
	/// <summary>
	/// 批量定向包添加逻辑
	/// </summary>
	public partial class BatchAddAudienceItem : UserControlPopup, IResultFilter<string>
	{
        /// <summary>
        /// 账户信息
        /// </summary>
        List<MDataGridItem> _accountItems = new List<MDataGridItem>();
        /// <summary>
        /// 账户数据
        /// </summary>
        Dictionary<long, string> _accounts = new Dictionary<long, string>();
        /// <summary>
        /// accountId，定向包名称
        /// </summary>
        Dictionary<long, List<string>> _audienceNamesByAccount = new Dictionary<long, List<string>>();
        /// <summary>
        /// 帐户所有的定向包数据
        /// </summary>
        Dictionary<long, List<MDataGridItem>> _audiencesByAccount = new Dictionary<long, List<MDataGridItem>>();
        /// <summary>
        /// 选择的账户Id
        /// </summary>
        long SelectedAccountId
        {
            get;
            set;
        }
        /// <summary>
        /// Set together with SelectedAccountId from the checked radio button's text;
        /// ButtonAdd_Click copies both into ModuleBatchMarketing.
        /// </summary>
        string SelectedAccountName
        {
            get;
            set;
        }
        /// <summary>
        /// 账户更改事件
        /// </summary>
        public event Action<ModuleBatchMarketing> TargetAddChangedEvent;

        /// <summary>
        /// 批量投放保存对象的草稿数据
        /// </summary>
        List<BatchAddTemp> _draftTemps = new List<BatchAddTemp>();

        /// <summary>
        /// 跳过一次选中数量变化的处理
        /// </summary>
        bool _skipSelectionChanged;

        /// <summary>
        /// 是否是编辑
        /// </summary>
        public bool IsEdit
        {
            get;
            set;
        } = false;
        /// <summary>
        /// 保存抽屉实例
        /// </summary>
        public JwDrawer mJwDrawer
        {
            // Must be assigned before Cancel or Submit is clicked; Cancel catches and logs a
            // failed Close, while Submit does not catch one.
            get;
            set;
        }

        /// <summary>
        /// Shared request object handed to the preview item; its Operation decides whether
        /// OnEditTargetDataChanged reloads stored drafts before appending.
        /// </summary>
        public ModuleBatchMarketing ModuleBatchMarketing
        {
            get;
            set;
        } = new ModuleBatchMarketing();

        /// <summary>
        /// Handlers are wired after InitializeComponent because the named XAML controls exist only
        /// once it has run.
        /// </summary>
        public BatchAddAudienceItem()
        {
            
            InitializeComponent();
            InitializeEventWithOldCode();
        }
        /// <summary>
        /// Connects the buttons, the search box, grid selection and the three preview-item
        /// notifications that add, remove or save audience entries.
        /// </summary>
        void InitializeEventWithOldCode()
        {

            JwButton_AddAudience.Click += ButtonAdd_Click;
            JwButton_Submit.Click += SubmitBtn_Click;
            JwButton_Cancle.Click += CancelBtn_Cilck;
            BatchAddPreviewItemData.BatchAddPreviewItem.BatchAddTargetNameChangedEvent += OnBatchAddTargetNameChanged;
            BatchAddPreviewItemData.BatchAddPreviewItem.BatchShowTargetChangedEvent += OnBatchShowTargetChanged;
            BatchAddPreviewItemData.BatchAddPreviewItem.EditTargetDataChangedEvent += OnEditTargetDataChanged;
            aJwDataGrid.SelectedCountChanged += GridSelectedCountChangedEvent;
            JwTextBoxSearch1.TextChanged += JwTextBoxSearch1_TextChanged;
        }

        /// <summary>
        /// Rebuilds the grid source from the cached list of the selected account on every
        /// keystroke.
        /// </summary>
        private void JwTextBoxSearch1_TextChanged(object sender, TextChangedEventArgs e)
        {
            // When the account has no cached list, audiences stays null and the else branch clears
            // the grid.
            _audiencesByAccount.TryGetValue(SelectedAccountId, out List<MDataGridItem> audiences);
            List<MDataGridItem> filtered = new List<MDataGridItem>();
            string keyword = JwTextBoxSearch1.Text.Trim();
            if (!string.IsNullOrEmpty(keyword) && audiences != null)
            {
                for (int i = 0; i < audiences.Count; i++)
                {
                    // string.Contains is ordinal and case-sensitive, so keyword "Ab" does not
                    // match "ab"; the keyword was trimmed, so " ab " matches as "ab".
                    if (audiences[i].AudienceName.Contains(keyword))
                    {
                        filtered.Add(audiences[i]);
                    }
                }
                // The filtered list holds the same item objects as the cache, so selection flags
                // set while filtered also land in the cache.
                aJwDataGrid.ItemsSource = filtered;
            }
            else
            {
                aJwDataGrid.ItemsSource = audiences;
            }
        }

        /// <summary>
        /// 批量添加定向包需要添加到缓存内
        /// </summary>
        /// <param name="data"></param>
        void OnEditTargetDataChanged(BatchAddAudienceData data)
        {
            // Each call appends one draft entry. Outside an edit the list is first reloaded from
            // storage; in an edit EditClick has rebuilt it without the edited entry. The whole
            // list is then written back under config 308, replacing what was stored there.
            if (this.ModuleBatchMarketing.Operation != EOperation.Edit)
            {
                _draftTemps = BatchAddManager.LoadBatchAddTemp() ?? new List<BatchAddTemp>();
            }
            // Nothing checks for an existing entry with the same account and name, so outside an
            // edit a repeated save stores a second entry.
            _draftTemps.Add(new BatchAddTemp()
            {
                AccountId = data.AccountId,
                AccountName = data.AccountName,
                // 添加到草稿的时间
                AddTemplateTime = DateTime.Now.ToString(),
                TemplateType = data.AudienceType,
                // 完整数据集
                Data = MyJson.SerializeObject(data),
                // 定向包时，保存为定向包名称
                TemplateName = data.AudienceName,
                // 根据该字段来区分是保存的单元信息，还是定向包信息，DistributionLevel = Audience 则是定向包信息，
                DistributionLevel = EDistributionLevel.Audience,
            }); ;
            // The complete in-memory list is written.
            Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDraftConfigEvent(308, MyJson.SerializeObject(_draftTemps));
        }

        /// <summary>
        /// 从账户下的定向包列表中移除指定名称的定向包，并刷新列表
        /// </summary>
        /// <param name="accountId"></param>
        /// <param name="name"></param>
        void OnBatchShowTargetChanged(long accountId, string name)
        {
            // Only the list keyed by accountId is changed, and the grid switches to that list even
            // if another account is being shown.
            foreach (var item in _audiencesByAccount)
            {
                if (item.Key == accountId)
                {
                    // If no item has that name, Find returns null and List.Remove(null) returns
                    // false without throwing.
                    item.Value.Remove(item.Value.Find(a => a.AudienceName == name));
                    aJwDataGrid.ItemsSource = item.Value;
                }
            }
        }

        /// <summary>
        /// 根据缓存内是否有数据，有则添加到对应账户下
        /// </summary>
        void LoadDraftAudiences()
        {
            // A null result adds nothing, leaving the cache as it was.
            List<BatchAddTemp> drafts = BatchAddManager.LoadBatchAddTemp();
            if (drafts != null)
            {
                foreach (BatchAddTemp item in drafts)
                {
                    MDataGridItem mDataGridItem = new MDataGridItem();
                    // Only entries saved at audience level are used; other draft entries in the
                    // same store are ignored here.
                    if (item.DistributionLevel == EDistributionLevel.Audience)
                    {
                        // Drafts for accounts not passed to SetAccounts are skipped.
                        if (_accounts.Keys.Contains(item.AccountId))
                        {
                            // The type text from StringTable.Get(6380) marks the item as coming
                            // from drafts; Submit, DeleteClick and EditClick branch on this text.
                            mDataGridItem = new MDataGridItem()
                            {
                                AccountId = item.AccountId,
                                AudienceName = item.TemplateName,
                                AudienceType = StringTable.Get(6380),
                                AudienceData = item.Data,
                                AddAudienceTime = item.AddTemplateTime,
                                AccountName = item.AccountName
                            };
                            if (_audiencesByAccount.TryGetValue(item.AccountId, out List<MDataGridItem> existing))
                            {
                                // Names are unique per account in the cache: a draft whose name is
                                // already listed for that account is not added again.
                                if (existing.Find(a => a.AudienceName == mDataGridItem.AudienceName) == null)
                                {
                                    _audiencesByAccount[item.AccountId].Add(mDataGridItem);
                                }
                            }
                            else
                            {
                                _audiencesByAccount.Add(item.AccountId, new List<MDataGridItem>() { mDataGridItem });
                            }
                            // The deserialized draft is added to the shared preview data even when
                            // the grid item was skipped as a duplicate.
                            BatchAddAudienceData batchAddAudienceData = MyJson.Deserialize<BatchAddAudienceData>(mDataGridItem.AudienceData);
                            batchAddAudienceData.AudienceType = StringTable.Get(6380);
                            BatchAddPreviewItemData.AudienceData.Add(batchAddAudienceData);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 选中状态发生改变时触发
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        void GridSelectedCountChangedEvent(int arg1, int arg2)
        {
            // Set just before the grid source is swapped, so the next count notification, such as
            // one following the swap, leaves the stored flags alone until SetSelectedKeys restores
            // them.
            if (_skipSelectionChanged)
            {
                _skipSelectionChanged = false;
                return;
            }
            // 核对对应的Id 是否有值
            if (_audiencesByAccount.TryGetValue(SelectedAccountId, out List<MDataGridItem> accountAudiences))
            {
                // All flags of the current account are cleared, then only the grid's selected rows
                // are set; e.g. with x flagged, selecting y instead leaves only y flagged.
                foreach (var item in accountAudiences)
                {
                    item.IsSelected = false;
                }

            }
            var ds = aJwDataGrid.GetSelectedDataList<MDataGridItem>();
            foreach (var item in ds)
            {
                // 选中状态为true
                item.IsSelected = true;
            }
        }

        /// <summary>
        /// Caches a newly named audience for the current account and reshows that account's list
        /// with its earlier selection.
        /// </summary>
        void OnBatchAddTargetNameChanged(BatchAddTemp obj)
        {
            MDataGridItem mDataGridItem = new MDataGridItem()
            {
                AccountId = obj.AccountId,
                AccountName = obj.AccountName,
                AddAudienceTime = obj.AddTemplateTime,
                AudienceName = obj.TemplateName,
                AudienceType = obj.TemplateType
            };
            // The list used is the one for the currently selected account when it exists.
            if (_audiencesByAccount.ContainsKey(SelectedAccountId))
            {
                _audiencesByAccount[SelectedAccountId].Add(mDataGridItem);
            }
            else
            {
                _audiencesByAccount.Add(obj.AccountId, new List<MDataGridItem>() { mDataGridItem });
            }
            List<string> setselectKeys = new List<string>();
            foreach (var item in _audiencesByAccount)
            {
                if (item.Key == SelectedAccountId)
                {
                    // The flag is set before the source swap so the stored IsSelected values
                    // survive until the keys are reapplied below.
                    _skipSelectionChanged = true;
                    aJwDataGrid.ItemsSource = item.Value;
                    foreach (var itm in item.Value)
                    {
                        if (itm.IsSelected)
                        {
                            setselectKeys.Add(itm.AudienceName);
                        }
                    }
                }
            }
            // 执行设置选中数据项
            if (setselectKeys != null && setselectKeys.Count > 0)
            {
                // Audience names serve as selection keys, so two items with the same name select
                // together.
                InvokeHelper.Invoke(() => aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray()));
            }

        }

        private void CancelBtn_Cilck(object sender, RoutedEventArgs e)
        {
            try
            {
                mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                Logger.Log.Error(StringTable.Get(6392), ex);
            }
        }

        /// <summary>
        /// Starts adding an audience for the current account.
        /// </summary>
        private void ButtonAdd_Click(object sender, RoutedEventArgs e)
        {
            // 记录编辑状态
            this.ModuleBatchMarketing.Operation = EOperation.Add;
            // The account comes from the checked radio button, not from a grid row.
            this.ModuleBatchMarketing.AccountId = SelectedAccountId;
            this.ModuleBatchMarketing.AccountName = SelectedAccountName;
            // With Operation set to Add, a later save through OnEditTargetDataChanged reloads
            // stored drafts before appending.
            BatchAddPreviewItemData.BatchAddPreviewItem.TargetItemNameChanged(this.ModuleBatchMarketing);
            // Focus moves off the button to the next control.
            JwButton_AddAudience.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        private void SubmitBtn_Click(object sender, RoutedEventArgs e)
        {
            // The grouped submission is rebuilt from scratch on every submit.
            BatchAddPreviewItemData.AudienceByAccountIdDataItems = new Dictionary<long, List<BatchAddAudienceData>>();
            foreach (var item in BatchAddPreviewItemData.AudienceData)
            {
                // Clearing every preview flag first means only items chosen in this submission end
                // up selected.
                item.IsSelected = false;
            }
            foreach (var item in _audiencesByAccount)
            {
                // 取得选中状态的数据项 
                var selected = item.Value.FindAll(a => a.IsSelected && a.AccountId == item.Key);//根据并且AccountId相等 
                List <BatchAddAudienceData> transactionData = new List<BatchAddAudienceData>();
                foreach (var data in selected)
                {
                    // 将内容添加到 _audienceNamesByAccount 内
                    if (_audienceNamesByAccount.ContainsKey(data.AccountId))
                    {
                        // Nothing in this class clears this dictionary, so names accumulate across
                        // submissions of the same instance.
                        _audienceNamesByAccount[data.AccountId].Add(data.AudienceName);
                    }
                    else
                    {
                        _audienceNamesByAccount.Add(data.AccountId, new List<string>() { data.AudienceName });
                    }
                    // 完整数据集存在了，但是IsSelected 并无选中的样式，所以需要去存在的数据对象内去将选中状态都赋值为true
                    var selectAudienceItem = BatchAddPreviewItemData.AudienceData.Find(a => a.AudienceName == data.AudienceName && a.AccountId == data.AccountId);
                    // The preview data may lack a matching entry; then nothing is flagged and the
                    // null is filtered out below.
                    if (selectAudienceItem != null)
                    {
                        selectAudienceItem.IsSelected = true;
                    }

                    // 如果是草稿箱里的数据对象，需要根据账户下选中的数据项，来将取出对应的数据项
                    if (data.AudienceType == StringTable.Get(6380))
                    {
                        _audiencesByAccount.TryGetValue(data.AccountId, out List<MDataGridItem> matchValue);
                        foreach (var da in matchValue)
                        {
                            if (da.AudienceName == data.AudienceName)
                            {
                                transactionData.Add(selectAudienceItem);
                            }
                        }
                    }
                    else
                    {
                        // Non-draft items are added directly, possibly as null, which the loop
                        // below skips.
                        transactionData.Add(selectAudienceItem);
                    }
                }
                // 给以提交对象设置值
                foreach (var ditem in transactionData)
                {
                    // Nulls come from grid items without a matching preview entry.
                    if (ditem != null)
                    {
                        if (BatchAddPreviewItemData.AudienceByAccountIdDataItems.ContainsKey(ditem.AccountId))
                        {
                            BatchAddPreviewItemData.AudienceByAccountIdDataItems[ditem.AccountId].Add(ditem);
                        }
                        else
                        {
                            BatchAddPreviewItemData.AudienceByAccountIdDataItems.Add(ditem.AccountId, new List<BatchAddAudienceData>() { ditem });
                        }
                    }
                }
            }
            // 用户提交数据
            BatchAddPreviewItemData.BatchAddPreviewItem.AudienceNameListChanged(_audienceNamesByAccount);
            // The drawer closes after the names are reported.
            mJwDrawer.Close();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // OnSelectAllTarget is queued on the pool and marshals its work back to the UI thread
            // itself.
            ThreadHelper.Pool(() => OnSelectAllTarget(), "");
        }

        private void RadioButton_Account_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                RadioButton rb = sender as RadioButton;
                if (rb == null)
                {
                    return;
                }
                // Tag holds the account key set in OnSelectAllTarget; a value that cannot be
                // converted becomes 0.
                long accountId = MyConvert.ToLong(rb.Tag, 0L);
                this.SelectedAccountId = accountId;
                // The button's Content is the account name from _accounts.
                string accountName = rb.Content.ToString();
                this.SelectedAccountName = accountName;
                ChangeAccount(this.SelectedAccountId, accountName);
            }
            catch (Exception ex)
            {
                Logger.Log.Error(StringTable.Get(5168), ex);
            }
        }

        private void ChangeAccount(long accId, string accName)
        {
            try
            {
                // Queued on the pool and then invoked back, so GetAudienceList always touches the
                // grid on the UI thread.
                ThreadHelper.Pool(() =>
                {
                    InvokeHelper.Invoke(() => GetAudienceList(accId, accName));
                }, StringTable.Get(5200));
            }
            catch (Exception ex)
            {
                Logger.Log.Error(StringTable.Get(5168), ex);
            }
        }

        /// <summary>
        /// Merges preview data into the cache, loads drafts once, then shows the chosen account's
        /// list with its selection restored.
        /// </summary>
        void GetAudienceList(long accId, string accName)
        {
            try
            {

                // Becomes true when preview data already holds draft items, meaning drafts were
                // merged earlier and must not be added again.
                bool batchAddFalg = false;
                foreach (var item in BatchAddPreviewItemData.AudienceData)
                {
                    if (_audiencesByAccount.ContainsKey(item.AccountId))
                    {
                        if (_audiencesByAccount.TryGetValue(item.AccountId, out List<MDataGridItem> ret))
                        {
                            var result = ret.FindAll(a => a.AudienceName == item.AudienceName);
                            // FindAll never returns null; an empty result means the name is not
                            // cached yet for that account.
                            if (result == null || result.Count == 0)
                            {
                                _audiencesByAccount[item.AccountId].Add(new MDataGridItem() { AccountId = item.AccountId, AccountName = item.AccountName, AudienceName = item.AudienceName, AddAudienceTime = item.AddAudienceTime, AudienceType = item.AudienceType, IsSelected = item.IsSelected });
                            }
                        }
                    }
                    else
                    {
                        var gridItem = new MDataGridItem() { AccountId = item.AccountId, AccountName = item.AccountName, AudienceName = item.AudienceName, AddAudienceTime = item.AddAudienceTime, AudienceType = item.AudienceType, IsSelected = item.IsSelected };
                        _audiencesByAccount.Add(item.AccountId, new List<MDataGridItem>() { gridItem });
                    }
                    // E.g. on the first account switch no draft-type item exists yet, so drafts
                    // load; on later switches the merged drafts set the flag and loading is
                    // skipped, unless no drafts were stored.
                    if (item.AudienceType == StringTable.Get(6380))
                    {
                        batchAddFalg = true;
                    }
                }
                // 添加缓存数据
                if (!batchAddFalg)
                {
                    LoadDraftAudiences();
                }
                // Clearing the source first makes the later assignment a change even when the same
                // list instance is shown again.
                aJwDataGrid.ItemsSource = null;
                List<string> setselectKeys = new List<string>();
                foreach (var item in _audiencesByAccount)
                {
                    // If accId has no cached list, the grid stays empty and no keys are set.
                    if (item.Key == accId)
                    {
                        _skipSelectionChanged = true;
                        // 切换DataGrid 展示源
                        aJwDataGrid.ItemsSource = item.Value;
                        // 取得选中的数据进行返回
                        foreach (var itm in item.Value)
                        {
                            if (itm.IsSelected)
                            {
                                setselectKeys.Add(itm.AudienceName);
                            }
                        }
                    }
                }
                // 执行设置选中数据项
                if (setselectKeys != null && setselectKeys.Count > 0)
                {
                    InvokeHelper.Invoke(() => aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray()));
                }
            }
            catch (Exception ex)
            {

                Logger.Log.Error(StringTable.Get(5168), ex);
            }
        }

        void OnSelectAllTarget()
        {
            InvokeHelper.Invoke(this, () =>
            {
                // Counts how many buttons were checked outside edit mode, so only the first
                // account is preselected.
                int checkedCount = 0;
                // 设置账户列表
                if (_accounts != null)
                {
                    int indexRow = 0;
                    foreach (var item in _accounts)
                    {
                        // Each account gets its own auto-height row in the account column.
                        Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                        RadioButton rb = new RadioButton();
                        // The handler is attached before IsChecked is set, so checking a button
                        // below already loads that account's audiences.
                        rb.Checked += RadioButton_Account_Checked;
                        rb.Style = Resources[StringTable.Get(6326)] as Style;
                        rb.Content = item.Value;
                        rb.Tag = item.Key;
                        // In edit mode the account being edited is preselected instead of the
                        // first one.
                        if (item.Key == this.ModuleBatchMarketing.AccountId && this.IsEdit)
                        {
                            rb.IsChecked = true;
                        }
                        if (!this.IsEdit && checkedCount == 0)
                        {
                            ++checkedCount;
                            rb.IsChecked = true;
                        }
                        Grid_ColumnTypes.Children.Add(rb);
                        System.Windows.Controls.Grid.SetRow(rb, indexRow);
                        // Advances to the next row for the following button.
                        Interlocked.Increment(ref indexRow);
                    }
                }
                // 设置固定行
                Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition() { });
            }, "", 0);
        }

        public Result<string> Result
        {
            get;
            private set;
        } = new Result<string>();

        public Result<string> GetValue()
        {
            // Returns whatever Result.Success() yields, independent of what is selected in the
            // grid.
            return Result.Success();
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// The passed data is ignored.
        /// </summary>
        public void SetValue(string data)
        {
        }

        public void SetValue()
        {
            // Runs the same path as the Loaded event; each call adds another set of account rows
            // to the grid column.
            UserControl_Loaded(null, null);
        }

        internal void SetAccounts(Dictionary<long, string> accounts)
        {
            // A null argument keeps the previous accounts; this must run before loading, since
            // OnSelectAllTarget reads _accounts.
            if (accounts != null)
            {
                _accounts = accounts;
            }
        }

        /// <summary>
        /// Removes one audience row, from the stored drafts as well when the row came from drafts.
        /// </summary>
        void DeleteClick(Object sender, RoutedEventArgs args)
        {
            // The button's Tag carries the grid row item it belongs to.
            JwButtonImage jwButtonImage = sender as JwButtonImage;
            // Reset so it ends up holding only the entries that survive the delete.
            _draftTemps = new List<BatchAddTemp>();
            MDataGridItem gridItem = jwButtonImage.Tag as MDataGridItem;
            if (gridItem.AudienceType == StringTable.Get(6380))
            {
                // The draft store is rebuilt by keeping every entry except the audience with the
                // same account and name.
                var result = BatchAddManager.LoadBatchAddTemp();
                foreach (var items in result)
                {
                    // Non-audience drafts, such as saved unit data, are always kept.
                    if (items.DistributionLevel != EDistributionLevel.Audience)
                    {
                        _draftTemps.Add(items);
                        continue;
                    }
                    var tempAudienceItem = MyJson.Deserialize<BatchAddAudienceData>(items.Data);
                    if (tempAudienceItem.AccountId != gridItem.AccountId || tempAudienceItem.AudienceName != gridItem.AudienceName)
                    {
                        _draftTemps.Add(items);
                        continue;
                    }
                    else
                    {
                        // The matching entry is dropped from the account's cached list, the grid
                        // and the shared preview data.
                        _audiencesByAccount.TryGetValue(tempAudienceItem.AccountId, out List<MDataGridItem> allDataGridItem);
                        allDataGridItem.Remove(allDataGridItem.Find(a => a.AudienceName == tempAudienceItem.AudienceName));
                        aJwDataGrid.ItemsSource = allDataGridItem;
                        BatchAddPreviewItemData.AudienceData.Remove(BatchAddPreviewItemData.AudienceData.Find(a => a.AccountId == tempAudienceItem.AccountId && a.AudienceName == tempAudienceItem.AudienceName));
                    }
                }
                // Writing the filtered list replaces the stored drafts under config 308.
                Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDraftConfigEvent(308, MyJson.SerializeObject(_draftTemps));
            }
            else
            {
                // Rows not from drafts exist only in preview data and the cache, so only those two
                // are updated.
                var newCreateData = BatchAddPreviewItemData.AudienceData.Find(a => a.AudienceName == gridItem.AudienceName && a.AccountId == gridItem.AccountId);
                BatchAddPreviewItemData.AudienceData.Remove(newCreateData);
                OnBatchShowTargetChanged(gridItem.AccountId, gridItem.AudienceName);
            }
        }

        /// <summary>
        /// Opens an edit for the clicked row, branching on its type text.
        /// </summary>
        void EditClick(Object sender, RoutedEventArgs args)
        {
            try
            {
                JwButtonImage jwButtonImage = sender as JwButtonImage;
                MDataGridItem gridItem = jwButtonImage.Tag as MDataGridItem;
                // Rows with the type text from StringTable.Get(6480) are looked up in the shared
                // preview data rather than in the stored drafts.
                if (gridItem.AudienceType == StringTable.Get(6480))
                {
                    foreach (var item in BatchAddPreviewItemData.AudienceData)
                    {
                        if (item.AccountId == gridItem.AccountId && item.AudienceName == gridItem.AudienceName)
                        {
                            // 记录编辑状态
                            this.ModuleBatchMarketing.Operation = EOperation.Edit;
                            this.ModuleBatchMarketing.AccountId = item.AccountId;
                            this.ModuleBatchMarketing.AccountName = item.AccountName;
                            this.ModuleBatchMarketing.mName = item.AudienceName;
                            // Raised once for each preview entry with the same account and name.
                            BatchAddPreviewItemData.BatchAddPreviewItem.EditTargetItemChanged(this.ModuleBatchMarketing, StringTable.Get(6480));
                        }
                    }
                }
                else
                {
                    var result = BatchAddManager.LoadBatchAddTemp();
                    // Rebuilt without the edited entry, so the save that follows in Edit mode
                    // appends the new version to this list.
                    _draftTemps = new List<BatchAddTemp>();
                    long accId = 0;
                    string accName = "";
                    string audData = "";
                    foreach (var items in result)
                    {
                        // Each entry's Data is deserialized before its level is checked, so every
                        // entry must hold audience JSON.
                        var audienceItem = MyJson.Deserialize<BatchAddAudienceData>(items.Data);
                        if (items.DistributionLevel != EDistributionLevel.Audience)
                        {
                            _draftTemps.Add(items);
                            continue;
                        }
                        // All entries other than the edited one are kept unchanged.
                        if (audienceItem.AccountId != gridItem.AccountId || audienceItem.AudienceName != gridItem.AudienceName)
                        {
                            _draftTemps.Add(items);
                            continue;
                        }
                        else
                        {
                            accId = items.AccountId;
                            accName = items.AccountName;
                            audData = items.TemplateName;
                        }
                    }
                    // The edit is raised only when a matching draft was found with a positive
                    // account id and a non-empty account name.
                    if (accId > 0 && !string.IsNullOrEmpty(accName))
                    {
                        // 记录编辑状态
                        this.ModuleBatchMarketing.Operation = EOperation.Edit;
                        this.ModuleBatchMarketing.AccountId = accId;
                        this.ModuleBatchMarketing.AccountName = accName;
                        this.ModuleBatchMarketing.mName = audData;
                        BatchAddPreviewItemData.BatchAddPreviewItem.EditTargetItemChanged(this.ModuleBatchMarketing, StringTable.Get(6380));
                    }
                }
                // The clicked row is kept even when no edit was raised.
                this.mDataGridEdit = gridItem;
            }
            catch (Exception ex)
            {
                Logger.Log.Error(StringTable.Get(6492), ex);
            }
        }
        /// <summary>
        /// Written by EditClick; nothing in this class reads it.
        /// </summary>
        public MDataGridItem mDataGridEdit { get; set; } = null;
    }
}
