/*
 * Popup control that lets the user pick, per account, which smart-add strategies to attach.
 * Accounts appear as radio buttons and each account's strategies as rows in a selectable grid.
 * SetValue starts a pool-thread load that builds one radio per entry of AccNameDict and rebuilds
 * the per-account row lists from SmartAddPreviewItemData.StrategyData, filtered by the rule's
 * purpose, group type and landing. Checking a radio records the account and reloads its rows, and
 * selection, search, add, edit and delete then act on that account's rows. Submit writes the
 * chosen strategies back to SmartAddPreviewItemData grouped by account, then closes the drawer.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data;
using Prilarix.Login.V4;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Prilarix.TouTiao.Client.Controls.SmartAdd.Modules
{
    /// <summary>
    /// SmartAddStrategy.xaml 的交互逻辑
    /// </summary>
    public partial class SmartAddStrategy : UserControlPopup, IResultFilter<string>
    {
        /// <summary>
        /// Account id to display name, set through AccountId_Lookup_SetValues. Each key yields one
        /// radio button and limits which saved templates AddMarketingLocal accepts.
        /// </summary>
        private Dictionary<long, string> AccNameDict;
        /// <summary>
        /// Strategy names per account gathered by Submit. Entries are only appended and never
        /// cleared in this class; the whole map is passed to StrategyNameListChanged.
        /// </summary>
        private Dictionary<long, List<string>> SelectedStrategyNames;
        /// <summary>
        /// Grid rows per account id. Each LoadStrategyList call replaces the whole dictionary; the
        /// other handlers edit these lists in place and rebind the grid to one of them.
        /// </summary>
        private Dictionary<long, List<MDataGridItems>> AccIdByStrategyItemDict;

        /// <summary>
        /// Id of the account whose radio was last checked. It is 0 until then, and also 0 when the
        /// radio's Tag can't be converted.
        /// </summary>
        private long Accid { get; set; }

        /// <summary>
        /// Name of that account, taken from the checked radio's Content and copied into the rule by
        /// AddMarketing.
        /// </summary>
        private string AccName { get; set; }

        /// <summary>
        /// Templates saved as a draft under config id 303. The edit and delete handlers reset it to
        /// every template except the one they handle, and AddTemplate appends to it before saving.
        /// </summary>
        private List<SmartAddTemp> SmartAddTemps;

        public bool IsEdit { get; set; }

        /// <summary>
        /// One-shot flag set just before code replaces the grid's ItemsSource. The next
        /// SelectedCountChanged call clears it and returns, so that call leaves the rows'
        /// IsSelected flags alone.
        /// </summary>
        private bool CrossAccount;

        public JwDrawer mJwDrawer { get; set; }

        public ModuleSmartAddRule ModuleSmartAddRule { get; set; }

        /// <summary>
        /// Radio of the current account, captured in Accid_Select_Changed. Handlers write the
        /// '已关联策略N个' count into it. It is null until a radio is checked, and LoadStrategyList
        /// checks for that.
        /// </summary>
        private MyRadioButton MyRadioButton1;

        public SmartAddStrategy()
        {
            AccNameDict = new Dictionary<long, string>();
            SelectedStrategyNames = new Dictionary<long, List<string>>();
            AccIdByStrategyItemDict = new Dictionary<long, List<MDataGridItems>>();
            SmartAddTemps = new List<SmartAddTemp>();
            Result = new Result<string>();
            InitializeComponent();
            InitEventHandler();
        }

        /// <summary>
        /// Wires the buttons, grid and search box, and subscribes to three preview-item events.
        /// DrawerClosing removes those three subscriptions again.
        /// </summary>
        private void InitEventHandler()
        {
            this.JwButton_AddStrategy.Click += this.AddMarketing;
            this.JwButton_Submit.Click += this.Submit;
            this.JwButton_Cancle.Click += this.Cancle;
            SmartAddPreviewItemData.SmartAddPreviewItem.SmartAddStrategyNameChangedEvent += this.AddMarketingByName;
            SmartAddPreviewItemData.SmartAddPreviewItem.SmartShowStrategyChangedEvent += this.AddStrategy;
            SmartAddPreviewItemData.SmartAddPreviewItem.EditDataChangedEvent += this.AddTemplate;
            this.aJwDataGrid.SelectedCountChanged += this.JwDataGrid_SelectedCountChanged;
            this.JwTextBoxSearch1.TextChanged += JwTextBoxSearch1_TextChanged;
        }



        /// <summary>
        /// Unhooks the three preview-item handlers, and itself, when the drawer closes. It is
        /// attached only from AddMarketing.
        /// </summary>
        private void DrawerClosing(object sender, Control.CancelRoutedEventArgs e)
        {
            this.mJwDrawer.Closing -= this.DrawerClosing;
            SmartAddPreviewItemData.SmartAddPreviewItem.SmartAddStrategyNameChangedEvent -= this.AddMarketingByName;
            SmartAddPreviewItemData.SmartAddPreviewItem.SmartShowStrategyChangedEvent -= this.AddStrategy;
            SmartAddPreviewItemData.SmartAddPreviewItem.EditDataChangedEvent -= this.AddTemplate;
        }

        /// <summary>
        /// Handles EditDataChangedEvent by appending the template and saving the whole list as JSON
        /// under draft id 303. The saved draft is therefore whatever SmartAddTemps holds at that
        /// moment, for example the templates the edit handler kept plus the edited one.
        /// </summary>
        private void AddTemplate(SmartAddTemp obj)
        {
            SmartAddTemps.Add(obj);
            Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDraftConfigEvent(303, MyJson.SerializeObject(SmartAddTemps));
        }

        /// <summary>
        /// Filters the current account's rows by a case-sensitive substring match on StrategyName.
        /// The stored lists are not changed, only what the grid shows.
        /// </summary>
        private void JwTextBoxSearch1_TextChanged(object sender, TextChangedEventArgs e)
        {
            // If the current account has no list, for example because no radio is checked yet, the
            // grid is left as it is.
            this.AccIdByStrategyItemDict.TryGetValue(Accid, out var gridItem);
            if (gridItem == null)
            {
                return;
            }
            List<MDataGridItems> list = new List<MDataGridItems>();
            List<string> setselectKeys = new List<string>();
            var str = JwTextBoxSearch1.Text.Trim();
            // Example: rows 'A1', 'B2' and 'A3' with text 'A' show 'A1' and 'A3'. Rows keep their
            // flags, so a selected row hidden by the filter stays selected.
            if (string.IsNullOrEmpty(str) == false)
            {
                for (int i = 0; i < gridItem.Count; i++)
                {
                    if (gridItem[i].StrategyName.Contains(str))
                    {
                        list.Add(gridItem[i]);
                    }
                }

                foreach (var item in list)
                {
                    // Only rows flagged both IsSelected and ProSelected are ticked again in the
                    // rebound grid.
                    if (item.IsSelected && item.ProSelected)
                    {
                        setselectKeys.Add(item.StrategyName);
                    }
                }
                this.aJwDataGrid.ItemsSource = list;

            }
            else
            {
                foreach (var item in gridItem)
                {
                    if (item.IsSelected && item.ProSelected)
                    {
                        setselectKeys.Add(item.StrategyName);
                    }
                }
                this.aJwDataGrid.ItemsSource = gridItem;
            }

            // When no row is ticked again, the grid selection and the radio's count are left
            // untouched.
            if (setselectKeys != null && setselectKeys.Count>0)
            {
                InvokeHelper.Invoke(() => {                   
                    this.aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
                    this.MyRadioButton1.Count = $"已关联策略{setselectKeys.Count}个";
                });
            }
        }

        /// <summary>
        /// Handles SmartShowStrategyChangedEvent and is also called by the delete handler. It
        /// removes the row named arg2 from that account's list, rebinds the grid to the list and
        /// ticks the remaining IsSelected rows. If no row has that name, Find returns null and
        /// Remove changes nothing.
        /// </summary>
        private void AddStrategy(long accid, string arg2)
        {
            List<string> setselectKeys = new List<string>();
            foreach (var item in AccIdByStrategyItemDict)
            {
                if (item.Key == accid)
                {
                    item.Value.Remove(item.Value.Find(t => t.StrategyName == arg2));
                    foreach (var gridItem in item.Value)
                    {
                        if (gridItem.IsSelected)
                        {
                            setselectKeys.Add(gridItem.StrategyName);
                        }
                    }

                    // The grid is bound to accid's list, which need not be the account of the
                    // checked radio.
                    this.aJwDataGrid.ItemsSource = item.Value;
                    this.aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
                    MyRadioButton1.Count = $"已关联策略{setselectKeys.Count}个";
                }
            }


        }

        /// <summary>
        /// Merges saved templates into the grid lists and into
        /// SmartAddPreviewItemData.StrategyData. A template is taken only when it is
        /// strategy-level, its account is in AccNameDict, and its purpose, group type and landing
        /// equal the rule's. A name already listed for that account is not added to the grid again.
        /// </summary>
        private void AddMarketingLocal()
        {
            var templates = Prilarix.TouTiao.Client.Controls.SmartAddManager.LoadSmartAddTemp();
            if (templates != null)
            {
                foreach (var item in templates)
                {
                    MDataGridItems gridItem = new MDataGridItems();
                    if (item.DistributionLevel == EDistributionLevel.Strategy && AccNameDict.Keys.Contains(item.AccountId))
                    {
                        gridItem = new MDataGridItems
                        {
                            AccountId = item.AccountId,
                            StrategyName = item.TemplateName,
                            StrategyType = "本地策略",
                            StrategyData = item.Data,
                            AddStrategyTime = item.AddTemplateTime,
                            AccountName = item.AccountName
                        };

                        // The template's Data holds the strategy as JSON, which is deserialized so
                        // its rule fields can be compared.
                        var strategy = MyJson.Deserialize<SmartAddStrategyData>(gridItem.StrategyData);
                        if (strategy.SmartAddMarketingPurpose == ModuleSmartAddRule.SmartAddMarketingPurpose && strategy.GroupType == ModuleSmartAddRule.GroupType && strategy.SmartAddLanding == ModuleSmartAddRule.SmartAddLanding)
                        {
                            if
                                (AccIdByStrategyItemDict.TryGetValue(item.AccountId, out var result))
                            {
                                if (result.Find(a => a.StrategyName == gridItem.StrategyName) == null)
                                {
                                    AccIdByStrategyItemDict[item.AccountId].Add(gridItem);
                                }
                            }
                            else
                            {
                                AccIdByStrategyItemDict.Add(item.AccountId, new List<MDataGridItems> { gridItem });
                            }
                            // Marking the entry as a local strategy makes later LoadStrategyList
                            // calls find hasLocal set and skip this merge.
                            strategy.StrategyType = "本地策略";
                            SmartAddPreviewItemData.StrategyData.Add(strategy);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Keeps the rows' IsSelected flags in step with the grid's ticks, except on the one call
        /// that follows a rebind done by code.
        /// </summary>
        private void JwDataGrid_SelectedCountChanged(int arg1, int arg2)
        {
            if (CrossAccount)
            {
                CrossAccount = false;
                return;
            }
            if (AccIdByStrategyItemDict.TryGetValue(Accid, out var controls))
            {
                var shownItems = this.aJwDataGrid.ItemsSource as List<MDataGridItems>;
                foreach (var con in controls)
                {
                    // If ItemsSource isn't a List, every row of the account is cleared. Otherwise
                    // only rows in the current view are cleared, so rows hidden by a search keep
                    // their flags.
                    if (shownItems == null || shownItems.Contains(con))
                    {
                        con.IsSelected = false;
                    }
                }

            }
            // Rows shown in the grid are cleared above, then every row ticked in the grid is
            // marked IsSelected again.
            var gridItem = this.aJwDataGrid.GetSelectedDataList<MDataGridItems>();
            foreach (var item in gridItem)
            {
                item.IsSelected = true;
            }

            // The count covers only ticks in the current view, so during a search it can be lower
            // than the account's total.
            this.MyRadioButton1.Count = $"已关联策略{gridItem.Count}个";
        }

        /// <summary>
        /// Handles SmartAddStrategyNameChangedEvent for a new template. It builds an unselected row
        /// and stores it, then rebinds the grid to the current account and ticks that account's
        /// IsSelected rows.
        /// </summary>
        private void AddMarketingByName(SmartAddTemp obj)
        {
            MDataGridItems dataItems = new MDataGridItems
            {
                AccountId = obj.AccountId,
                AccountName = obj.AccountName,
                AddStrategyTime = obj.AddTemplateTime,
                StrategyName = obj.TemplateName,
                StrategyType = obj.TemplateType,
            };
            // If the current account already has a list, the row goes there. Otherwise a new list
            // is created under the template's own AccountId.
            if (AccIdByStrategyItemDict.ContainsKey(Accid) == true)
            {
                AccIdByStrategyItemDict[Accid].Add(dataItems);
            }
            else
            {
                AccIdByStrategyItemDict.Add(obj.AccountId, new List<MDataGridItems>
                {
                dataItems
                });
            }

            List<string> setselectKeys = new List<string>();
            foreach (var item in AccIdByStrategyItemDict)
            {
                if (item.Key == Accid)
                {
                    CrossAccount = true;
                    this.aJwDataGrid.ItemsSource = item.Value;
                    foreach (var gridItem in item.Value)
                    {
                        if (gridItem.IsSelected)
                        {
                            setselectKeys.Add(gridItem.StrategyName);
                        }
                    }
                }
            }
            if (setselectKeys != null && setselectKeys.Count > 0)
            {
                InvokeHelper.Invoke(() => {
                    this.aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
                    this.MyRadioButton1.Count = $"已关联策略{setselectKeys.Count}个";
                });
            }
        }

        /// <summary>
        /// Closes the drawer, and logs any exception instead of letting it propagate.
        /// </summary>
        private void Cancle(object sender, RoutedEventArgs e)
        {
            try
            {
                this.mJwDrawer.Close();
            }
            catch (Exception ex)
            {
                Prilarix.TouTiao.Log.Error("关闭弹窗  _Cancle_Click", ex);
            }
        }

        /// <summary>
        /// 添加营销
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AddMarketing(object sender, RoutedEventArgs e)
        {
            // Removing the handler before adding it keeps DrawerClosing attached once, however
            // often the button is clicked.
            if (this.mJwDrawer != null)
            {
                this.mJwDrawer.Closing -= DrawerClosing;
                this.mJwDrawer.Closing += DrawerClosing;
            }
            // The rule is switched to Add for the checked account and passed to ItemNameChanged.
            // Accid is still 0 if no radio has been checked.
            this.ModuleSmartAddRule.Operation = EOperation.Add;
            this.ModuleSmartAddRule.AccountId = Accid;
            this.ModuleSmartAddRule.AccountName = AccName;

            SmartAddPreviewItemData.SmartAddPreviewItem.ItemNameChanged(this.ModuleSmartAddRule);
            this.JwButton_AddStrategy.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        /// <summary>
        /// 提交
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Submit(object sender, RoutedEventArgs e)
        {
            // The per-account map is rebuilt on every submit. Every StrategyData entry is
            // unselected first, so only the entries matched below end up IsSelected.
            SmartAddPreviewItemData.StrategyByAccountIdDataItems = new Dictionary<long, List<SmartAddStrategyData>>();
            foreach (var item in SmartAddPreviewItemData.StrategyData)
            {
                item.IsSelected = false;
            }
            foreach (var item in AccIdByStrategyItemDict)
            {
                // A row counts only when IsSelected and ProSelected are both true and its
                // AccountId equals the list's key.
                var list = item.Value.FindAll(a => a.IsSelected == true && a.ProSelected == true && a.AccountId == item.Key);

                List<SmartAddStrategyData> lists = new List<SmartAddStrategyData>();
                foreach (var data in list)
                {
                    // SelectedStrategyNames is not reset here, so names from repeated submits in
                    // the same control accumulate.
                    if (SelectedStrategyNames.ContainsKey(data.AccountId))
                    {
                        SelectedStrategyNames[data.AccountId].Add(data.StrategyName);
                    }
                    else
                    {
                        SelectedStrategyNames.Add(data.AccountId, new List<string> { data.StrategyName });
                    }
                    // The StrategyData entry with the same name and account is marked selected and
                    // is what gets grouped. A row without such an entry gives null, which the
                    // second loop skips.
                    var find = SmartAddPreviewItemData.StrategyData.Find(a => a.StrategyName == data.StrategyName && a.AccountId == data.AccountId);
                    if (find != null)
                    {
                        find.IsSelected = true;
                    }
                    // For a local strategy the entry is added once for each row of that account
                    // with the same name. Other types add it once.
                    if (data.StrategyType == "本地策略")
                    {
                        this.AccIdByStrategyItemDict.TryGetValue(data.AccountId, out var DataGridItems);
                        foreach (var gridItem in DataGridItems)
                        {
                            if (gridItem.StrategyName == data.StrategyName)
                            {
                                lists.Add(find);
                            }
                        }
                    }
                    else
                    {
                        lists.Add(find);
                    }
                }

                foreach (var data in lists)
                {
                    if (data != null)
                    {
                        if (SmartAddPreviewItemData.StrategyByAccountIdDataItems.ContainsKey(data.AccountId))
                        {
                            SmartAddPreviewItemData.StrategyByAccountIdDataItems[data.AccountId].Add(data);
                        }
                        else
                        {
                            SmartAddPreviewItemData.StrategyByAccountIdDataItems.Add(data.AccountId, new List<SmartAddStrategyData> { data });
                        }
                    }
                }
            }
            // Listeners receive the name map, and then the drawer closes, which runs DrawerClosing
            // if it was attached.
            SmartAddPreviewItemData.SmartAddPreviewItem.StrategyNameListChanged(SelectedStrategyNames);
            this.mJwDrawer.Close();
        }

        /// <summary>
        /// 加载账号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LoadData(object sender, RoutedEventArgs e)
        {
            // Queues SetAccountList on the thread pool. SetAccountList does its work inside
            // InvokeHelper.Invoke.
            ThreadHelper.Pool(SetAccountList, "");
        }

        private void Accid_Select_Changed(object sender, RoutedEventArgs e)
        {
            try
            {
                // The sender is the radio being checked. Its Tag carries the account id set in
                // SetAccountList, converted with 0 as the fallback, and its Content carries the
                // name.
                MyRadioButton1 = sender as MyRadioButton;
                if (MyRadioButton1 == null)
                {
                    return;
                }
                var accid = MyConvert.ToLong(MyRadioButton1.Tag, 0);
                Accid = accid;
                var accName = MyRadioButton1.Content.ToString();
                AccName = accName;
                GetStrategyDataList(Accid, accName);
            }
            catch (Exception ex)
            {
                Log.Error("获取选择账户的托拉拽计划 MyRadioButtons_Click", ex);
            }
        }

        private void GetStrategyDataList(long accid, string accName)
        {
            try
            {
                // This try only covers queuing the work. Errors inside LoadStrategyList are caught
                // and logged there.
                ThreadHelper.Pool(() => LoadStrategyList(accid, accName), "策略选择界面");
            }
            catch (Exception ex)
            {
                Log.Error("获取选择账户的托拉拽计划 MyRadioButtons_Click", ex);
            }
        }

        /// <summary>
        /// Rebuilds AccIdByStrategyItemDict for all accounts from
        /// SmartAddPreviewItemData.StrategyData, then binds the grid to accid's list and ticks that
        /// list's selected rows.
        /// </summary>
        private void LoadStrategyList(long accid, string accName)
        {
            try
            {
                var hasLocal = false;
                AccIdByStrategyItemDict = new Dictionary<long, List<MDataGridItems>>();
                foreach (var item in SmartAddPreviewItemData.StrategyData)
                {
                    // Only entries whose purpose, group type and landing equal the rule's become
                    // rows, and each name is listed once per account. Example: matching entries
                    // (1,'S1'), (1,'S1') and (2,'S2') give {1: [S1], 2: [S2]}.
                    var isSameRule = this.ModuleSmartAddRule.SmartAddMarketingPurpose == item.SmartAddMarketingPurpose
                        && this.ModuleSmartAddRule.GroupType == item.GroupType
                        && this.ModuleSmartAddRule.SmartAddLanding == item.SmartAddLanding;
                    if (AccIdByStrategyItemDict.ContainsKey(item.AccountId))
                    {
                        if (AccIdByStrategyItemDict.TryGetValue(item.AccountId, out var gridItems))
                        {
                            var sameNames = gridItems.FindAll(a => a.StrategyName == item.StrategyName);
                            if ((sameNames == null || sameNames.Count == 0) && isSameRule)
                            {
                                AccIdByStrategyItemDict[item.AccountId].Add(new MDataGridItems
                                {
                                    AccountId = item.AccountId,
                                    AccountName = item.AccountName,
                                    StrategyName = item.StrategyName,
                                    AddStrategyTime = item.AddStrategyTime,
                                    StrategyType = item.StrategyType,
                                    IsSelected = item.IsSelected
                                });
                            }
                        }
                    }
                    else if (isSameRule)
                    {
                        MDataGridItems gridItem = new MDataGridItems
                        {
                            AccountId = item.AccountId,
                            AccountName = item.AccountName,
                            StrategyName = item.StrategyName,
                            AddStrategyTime = item.AddStrategyTime,
                            StrategyType = item.StrategyType,
                            IsSelected = item.IsSelected
                        };
                        AccIdByStrategyItemDict.Add(item.AccountId, new List<MDataGridItems> { gridItem });
                    }
                    // hasLocal is set by any local entry, whether or not it matches the rule. Once
                    // such an entry exists, saved templates are not merged again.
                    if (item.StrategyType == "本地策略")
                    {
                        hasLocal = true;
                    }
                }
                if (!hasLocal)
                {
                    AddMarketingLocal();
                }

                // The grid is cleared first so that an account with no rows shows an empty grid
                // rather than the previous account's rows.
                this.aJwDataGrid.ItemsSource = null;
                List<string> setselectKeys = new List<string>();
                foreach (var item in AccIdByStrategyItemDict)
                {
                    if (item.Key == accid)
                    {
                        // Set before the rebind so the SelectedCountChanged call that follows does
                        // not overwrite the rows' flags.
                        CrossAccount = true;
                        this.aJwDataGrid.ItemsSource = item.Value;
                        foreach (var gridItem in item.Value)
                        {
                            if (gridItem.IsSelected)
                            {
                                setselectKeys.Add(gridItem.StrategyName);
                            }
                        }
                    }
                }
                // The selection and the count are applied inside InvokeHelper.Invoke, and only
                // when at least one row is IsSelected.
                if (setselectKeys != null && setselectKeys.Count > 0)
                {
                    InvokeHelper.Invoke(() => {
                        this.aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
                        if (this.MyRadioButton1 != null)
                        {
                            this.MyRadioButton1.Count = $"已关联策略{setselectKeys.Count}个";
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                Log.Error("获取选择账户的托拉拽计划 MyRadioButtons_Click", ex);
            }
        }

        private void SetAccountList()
        {
            InvokeHelper.Invoke(this, () =>
            {
                // num is the grid row index given to each radio. num_two ensures that, outside
                // edit mode, only the first radio is checked.
                var num = 0;
                if (AccNameDict != null)
                {
                    var num_two = 0;
                    foreach (var dictionary in AccNameDict)
                    {
                        // LoadStrategyList rebuilds the whole dictionary on every call, so the
                        // count below reads freshly built rows for this account.
                        LoadStrategyList(dictionary.Key, dictionary.Value);

                        // Adds one auto-height grid row per account.
                        Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                        MyRadioButton myradio = new MyRadioButton();
                        myradio.Checked += Accid_Select_Changed;
                        myradio.Style = (this.Resources["RadioButtonSmartAdd"] as Style);

                        myradio.Content = dictionary.Value;
                        myradio.Tag = dictionary.Key;
                        myradio.AccountId = dictionary.Key.ToString();
                        myradio.ToolTip = dictionary.Value;
                        if (AccIdByStrategyItemDict.TryGetValue(dictionary.Key, out var data))
                        {
                            // The label counts the account's IsSelected rows; for example, 2
                            // selected of 5 gives '已关联策略2个'.
                            myradio.Count = $"已关联策略{data.FindAll(a => a.IsSelected == true).Count}个";
                        }
                        else
                        {
                            myradio.Count = "已关联策略0个";
                        }
                        // In edit mode the rule's account is checked, otherwise the first account
                        // is. Checking works through the Checked handler attached above, which
                        // loads that account's rows.
                        if (dictionary.Key == ModuleSmartAddRule.AccountId && IsEdit)
                        {
                            myradio.IsChecked = true;
                        }
                        if (IsEdit == false && num_two == 0)
                        {
                            num_two++;
                            myradio.IsChecked = true;
                        }
                        this.Grid_ColumnTypes.Children.Add(myradio);
                        Grid.SetRow(myradio, num);
                        Interlocked.Increment(ref num);
                    }
                }
                // A final default row, which has star height, takes the space left below the
                // radios.
                Grid_ColumnTypes.RowDefinitions.Add(new RowDefinition());
            });
        }

        public Result<string> Result { get; private set; }
        /// <summary>
        /// Returns a success result, and ResultFilter passes that result on.
        /// </summary>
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
            if (!string.IsNullOrEmpty(data))
            {

            }
        }


        /// <summary>
        /// Entry point that starts the account load. AccountId_Lookup_SetValues must be called
        /// first, because with an empty AccNameDict no radios are created.
        /// </summary>
        public void SetValue()
        {
            LoadData(null, null);
        }

        internal void AccountId_Lookup_SetValues(Dictionary<long, string> accounts)
        {
            // A null argument keeps the current dictionary. Otherwise the caller's dictionary
            // object itself is stored.
            if (accounts != null)
            {
                AccNameDict = accounts;
            }
        }

        /// <summary>
        /// Row most recently opened through the edit button.
        /// </summary>
        public MDataGridItems mDataGridEdit { get; set; }


        private void JwButtonImage_Edit_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Marking the event handled stops the mouse-down from routing further up the element
            // tree.
            e.Handled = true;
            try
            {
                JwButtonImage showBtn = sender as JwButtonImage;
                // Reset so that, in the saved-template branch, it ends up holding every template
                // except the one being edited.
                SmartAddTemps = new List<SmartAddTemp>();
                var editItem = showBtn.Tag as MDataGridItems;
                // Rows typed '本地计划' are matched in StrategyData by account and name. Rows of any
                // other type are looked up among the saved templates.
                if (editItem.StrategyType == "本地计划")
                {
                    foreach (var item in SmartAddPreviewItemData.StrategyData)
                    {
                        if (item.AccountId == editItem.AccountId && item.StrategyName == editItem.StrategyName)
                        {

                            this.ModuleSmartAddRule.Operation = EOperation.Edit;
                            this.ModuleSmartAddRule.AccountId = item.AccountId;
                            this.ModuleSmartAddRule.AccountName = item.AccountName;
                            this.ModuleSmartAddRule.mName = item.StrategyName;
                            SmartAddPreviewItemData.SmartAddPreviewItem.EditItemChanged(this.ModuleSmartAddRule, "本地计划");
                        }
                    }
                }
                else
                {
                    List<SmartAddTemp> lists = Prilarix.TouTiao.Client.Controls.SmartAddManager.LoadSmartAddTemp();
                    long Accountid = 0;
                    string AccountName = "";
                    string StrategyName = "";
                    foreach (var list in lists)
                    {
                        var strategydata = MyJson.Deserialize<SmartAddStrategyData>(list.Data);
                        if (list.DistributionLevel == EDistributionLevel.Strategy)
                        {
                            // The match uses the account and name inside the template's JSON,
                            // while the values passed on come from the template record itself.
                            if (strategydata.AccountId == editItem.AccountId && strategydata.StrategyName == editItem.StrategyName)
                            {
                                Accountid = list.AccountId;
                                AccountName = list.AccountName;
                                StrategyName = list.TemplateName;
                            }
                            else
                            {
                                SmartAddTemps.Add(list);
                            }
                        }
                        else
                        {
                            SmartAddTemps.Add(list);
                        }
                    }

                    // EditItemChanged is raised only when a matching template with a positive
                    // account id and a non-empty account name was found.
                    if (Accountid > 0 && !string.IsNullOrEmpty(AccountName))
                    {
                        this.ModuleSmartAddRule.Operation = EOperation.Edit;
                        this.ModuleSmartAddRule.AccountId = Accountid;
                        this.ModuleSmartAddRule.AccountName = AccountName;
                        this.ModuleSmartAddRule.mName = StrategyName;
                        SmartAddPreviewItemData.SmartAddPreviewItem.EditItemChanged(this.ModuleSmartAddRule, "本地策略");
                    }
                }
                mDataGridEdit = editItem;
            }
            catch (Exception ex)
            {
                Log.Error("JwButtonImage_Edit_MouseDown", ex);
            }
        }

        private void JwButtonImage_Delete_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            e.Handled = true;
            JwButtonImage showBtn = sender as JwButtonImage;
            // For a local strategy, the matching saved template is dropped. Its row and
            // StrategyData entry are removed, and every other template is collected and saved
            // under draft id 303.
            SmartAddTemps = new List<SmartAddTemp>();
            var gridItem = showBtn.Tag as MDataGridItems;
            if (gridItem.StrategyType == "本地策略")
            {
                var lists = Prilarix.TouTiao.Client.Controls.SmartAddManager.LoadSmartAddTemp();

                foreach (var item in lists)
                {
                    if (item.DistributionLevel == EDistributionLevel.Strategy)
                    {
                        var strategydata = MyJson.Deserialize<SmartAddStrategyData>(item.Data);
                        if (strategydata.AccountId == gridItem.AccountId && strategydata.StrategyName == gridItem.StrategyName)
                        {

                            List<string> setselectKeys = new List<string>();
                            this.AccIdByStrategyItemDict.TryGetValue(strategydata.AccountId, out var dataItems);
                            // Removes the row, rebinds the grid and ticks the remaining selected
                            // rows, then refreshes the radio's count.
                            dataItems.Remove(dataItems.Find(a => a.StrategyName == strategydata.StrategyName));
                            foreach (var dataItem in dataItems)
                            {
                                if (dataItem.IsSelected)
                                {
                                    setselectKeys.Add(dataItem.StrategyName);
                                }
                            }

                            this.aJwDataGrid.ItemsSource = dataItems;
                            this.aJwDataGrid.SetSelectedKeys(setselectKeys?.ToArray());
                            MyRadioButton1.Count = $"已关联策略{dataItems.FindAll(a => a.IsSelected == true).Count}个";
                            SmartAddPreviewItemData.StrategyData.Remove(SmartAddPreviewItemData.StrategyData.Find(a => a.AccountId == strategydata.AccountId && a.StrategyName == strategydata.StrategyName));
                        }
                        else
                        {
                            SmartAddTemps.Add(item);
                        }
                    }
                    else
                    {
                        SmartAddTemps.Add(item);
                    }
                }

                Prilarix.Data.V3.Ellanix.DataManager.Methods.SetDraftConfigEvent(303, MyJson.SerializeObject(SmartAddTemps));
                return;
            }

            // For other types, only the StrategyData entry and the grid row are removed.
            // AddStrategy removes the row and rebinds the grid, and the count is then refreshed
            // from the account's remaining IsSelected rows.
            var strategydata1 = SmartAddPreviewItemData.StrategyData.Find(a => a.StrategyName == gridItem.StrategyName && a.AccountId == gridItem.AccountId);
            SmartAddPreviewItemData.StrategyData.Remove(strategydata1);
            AddStrategy(gridItem.AccountId, gridItem.StrategyName);
            this.AccIdByStrategyItemDict.TryGetValue(gridItem.AccountId, out var dataItemss);
            MyRadioButton1.Count = $"已关联策略{dataItemss.FindAll(a => a.IsSelected == true).Count}个";
        }
    }
}
