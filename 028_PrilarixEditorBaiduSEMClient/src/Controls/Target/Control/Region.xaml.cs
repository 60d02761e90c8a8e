/*
 * A WPF popup for picking target regions and per-region bid factors, handed back as a
 * RegionEditModel through GetValue and ResultFilter. When the control loads, SetDefaultValue
 * builds a price-factor dictionary on a pool thread. That dictionary comes from the constructor's
 * factors, from one account's factors or from one plan's factors. Province factors are then spread
 * to child cities, and the union-box items are built and posted back to the UI thread. Regions are
 * then preselected either from one model (GetSelectRegion) or from the intersection of several
 * plans' or accounts' regions (the SetMuiltyValue overloads, which query on a new thread). The
 * handlers share the control flag so that selection changes they make themselves do not re-enter
 * each other, and GetValue turns the final selection, checkboxes and editor values into regions,
 * rtype, the replace flag and price factors.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using Prilarix.Editor.BaiduSEM.Bll;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Ellanix.V4;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Target.Control
{
    /// <summary>
    /// Region.xaml 的交互逻辑
    /// </summary>
    public partial class Region : UserControlPopup, IResultFilter<RegionEditModel>
    {
        /// <summary>
        /// Union-box items grouped by their parent key. SetDefaultValue fills it on the worker
        /// thread and only ever appends to it.
        /// </summary>
        Dictionary<string, List<KeyValueUnionItem>> rdic;
        /// <summary>
        /// Account ids given through GetAccid. Getdb reads their stored region targets, and
        /// checkBox_Account_Checked disables the box when there is more than one.
        /// </summary>
        List<long> accid;
        /// <summary>
        /// Selection model replaced by GetAccid and by SetMuiltyValue(GetExSelectedModel).
        /// SetDefaultValue reads the constructor's _DBIndex instead.
        /// </summary>
        GetExSelectedModel DBIndex;
        public GetExSelectedModel _DBIndex;
        /// <summary>
        /// Child regions whose parent code equals this value do not inherit their province's price
        /// factor in SetDefaultValue.
        /// </summary>
        public int Specialregion;
        /// <summary>
        /// Custom-region text segments that RegionManager could not match. Each recognise or cancel
        /// click rebuilds it.
        /// </summary>
        private List<string> _errorTextList;
        /// <summary>
        /// Factors passed to the constructor. When the list is non-null and non-empty, it is the
        /// only price source SetDefaultValue uses, and no account or plan lookups are made.
        /// </summary>
        private List<RegionPriceFactor> _regionPriceFactor;
        private List<RegionPriceFactor> _regionPriceList;

        /// <summary>
        /// 当一个计划有多个单元的时候才会调用需要这个复写方法获取相同的地域
        /// </summary>
        /// <param name="_db"></param>
        public Region(GetExSelectedModel _db, List<RegionPriceFactor> _RegionPriceFactor = null, Func<List<long>> aGetAccId = null)
        {
            // All fields are set before InitializeComponent and Init, because the handlers wired
            // in Init and the Loaded-driven load read them.
            rdic = new Dictionary<string, List<KeyValueUnionItem>>();
            accid = new List<long>();
            DBIndex = new GetExSelectedModel();
            _errorTextList = new List<string>();
            _Data = new RegionEditModel();
            _selectItem = new List<JwUnionBoxItem>();
            _regionPriceFactor = new List<RegionPriceFactor>();
            Specialregion = 45000;
            _Result = new Result<RegionEditModel>();
            _DBIndex = _db;
            // Replaces the empty list created above with the argument, which is null by default.
            // SetDefaultValue and its UI callback test for null explicitly.
            _regionPriceFactor = _RegionPriceFactor;
            AcccountFunc = aGetAccId;
            InitializeComponent();
            Init();
        }

        /// <summary>
        /// 赋值
        /// </summary>
        public Func<List<long>> AcccountFunc;

        public Func<GetExSelectedModel> GetExSelectedKey;

        /// <summary>
        /// Only subscribes handlers. Data loading waits for Loaded, so SetValue and GetAccid called
        /// before the control is shown are seen by the first load.
        /// </summary>
        void Init()
        {
            this.Loaded += Region_Loaded;
            MyJwUnionBox.Selected += MyJwUnionBox_Selected;
            MyJwUnionBox.Unselected += MyJwUnionBox_Unselected;
            JwButton_All_0.Click += JwButton_All_0_Click;
            JwButton_All_1.Click += JwButton_All_1_Click;
            JwButton_All_2.Click += JwButton_All_2_Click;
            JwButton_All_3.Click += JwButton_All_3_Click;
            checkBox_All.Checked += checkBox_All_Checked;
            checkBox_All.Unchecked += checkBox_All_Unchecked;
            checkBox_Account.Checked += checkBox_Account_Checked;
            checkBox_Account.Unchecked += checkBox_Account_Unchecked;
            Button_ReconizeRegion.Click += Button_ReconizeRegion_Click;
            Button_ReconizeCancelRegion.Click += Button_ReconizeCancelRegion_Click;
            Button_Applicationareacoefficient.Click += Button_Applicationareacoefficient_Click;
        }
        /// <summary>
        /// 获取数据库的地域、出价系数以方法集合
        /// </summary>
        private void SetDefaultValue()
        {
            try
            {
                this.ShowLoading(true);
                // The three flags steer the worker's branches and the final preselection choice,
                // so each load starts them from false.
                planCount = false;
                accountCount = false;
                count = false;
                List<JwUnionBoxItem> _DataList = new List<JwUnionBoxItem>();
                // The lambda runs off the UI thread, and this outer try covers only scheduling it.
                // The editor controls are created inside InvokeHelper callbacks because WPF
                // controls belong to the thread that created them.
                ThreadPoolHelper.Work(() =>
                {
                    //获取数据库的地域价格
                    Dictionary<string, double> _AllRegionprice = new Dictionary<string, double>();

                    //获取db中选中的计划
                    if (_DBIndex.GetDic == null || _DBIndex.IsExceptSelected || _DBIndex.GetDic.Count > 1)
                    {
                        // A missing dictionary, an except-selection or more than one key counts as
                        // a multi-plan case.
                        planCount = true;
                    }
                    else
                    {
                        // With zero or one key, planCount comes from whether the matching plan's
                        // id set has more than one entry; for GetDic {7:[a,b]} and an index with
                        // ID 7 it becomes true. If no index matches, it stays false.
                        foreach (SearchIndex obj in _DBIndex.mIndexs)
                        {
                            if (_DBIndex.GetDic.ContainsKey(obj.Index.ID))
                            {
                                planCount = _DBIndex.GetDic[obj.Index.ID].Count() > 1 ? true : false;
                            }
                        }
                    }
                    List<long> AcctionId = new List<long>();
                    //获取db中选中的账户
                    if (_DBIndex.IsAcccountSelected)
                    {
                        // AcccountFunc is optional, so AcctionId becomes null when no delegate was
                        // given. The checks below and GetSelectRegion handle that null.
                        AcctionId = AcccountFunc?.Invoke();
                    }
                    if (_regionPriceFactor != null && _regionPriceFactor.Count > 0)
                    {
                        foreach (RegionPriceFactor item in _regionPriceFactor)
                        {
                            // Keys are region ids as strings, so later entries for the same region
                            // overwrite earlier ones.
                            _AllRegionprice[MyConvert.ToString(item.regionId)] = item.priceFactor;
                        }
                    }
                    else
                    {
                        if (_DBIndex.IsAcccountSelected && AcctionId != null)
                        {
                            // Several accounts set accountCount. Zero or one account clears
                            // planCount, so the default-editor layout below is not forced.
                            if (AcctionId.Count > 1)
                            {
                                accountCount = true;
                            }
                            else
                            {
                                planCount = false;
                            }
                            //获取该账户地域的价格  通过所选账户的数量判断
                            if (!accountCount)
                            {
                                // Takes the factors of the first account only. The break ends the
                                // loop after one pass, and an empty list leaves the dictionary
                                // empty.
                                foreach (long accidone in AcctionId)
                                {
                                    _AllRegionprice = BAccount.EditeRegionFactor(accidone);
                                    break;
                                }
                            }
                        }

                        //获取单计划中计划的地域价格
                        if (_DBIndex.mIndexs != null && _DBIndex.IsAcccountSelected && _DBIndex.GetSelected != null && _DBIndex.GetDic[0].Count == 1)
                        {
                            // Reads the id set stored under key 0. When that set has exactly one
                            // id, its account factors replace any gathered above.
                            long accountid = _DBIndex.GetDic[0].ToList()[0];
                            _AllRegionprice = BAccount.EditeRegionFactor(accountid);

                        }
                        //获取账户推广的地域价格
                        if (_DBIndex.mIndexs != null && !_DBIndex.IsAcccountSelected && !planCount && _DBIndex.GetDic.Count > 0)
                        {
                            // Uses only the first key of GetDic. _Data.rtype comes from SetValue,
                            // so SetValue must run before loading for rtype 0 to pick account
                            // factors over plan factors.
                            var accKeys = _DBIndex.GetDic.Keys.ToList();
                            long accid = accKeys[0];//传入了第一条数据的账户id
                            SearchIndex searchIndex = _DBIndex.mIndexs.Find(index => index.Index.ID == accid);
                            if (_Data.rtype == 0)
                            {
                                _AllRegionprice = BAccount.EditeRegionFactor(accid);
                            }
                            else
                            {
                                _AllRegionprice = BPlan.EditeRegionFactor(searchIndex, _DBIndex);
                            }
                        }
                    }

                    // Matches each priced key to a province and skips unmatched codes, a fixed set
                    // of names and provinces without children. The children are copied into
                    // keyValuePairs so the dictionary is not changed while it is being enumerated.
                    List<RegionItem> rdata = RegionManager.GetAllProvince(EPlatform.baidu);
                    List<string> provincecodes = new List<string>();
                    List<(List<RegionItem>, double)> keyValuePairs = new List<(List<RegionItem>, double)>();
                    foreach (var regionPrice in _AllRegionprice)
                    {
                        RegionItem rdata1 = rdata.Find(a => a.Code == regionPrice.Key.ToInt());

                        if (rdata1 == null || rdata1.Name == "香港地区" || rdata1.Name == "澳门地区" || rdata1.Name == "香港" || rdata1.Name == "澳门" ||
                             rdata1.Name == "台湾" || rdata1.Name == "据不详" || rdata1.Name == "台湾地区" || rdata1.Name == "其他" || rdata1 == null) continue;
                        if (rdata1.Child == null || rdata1.Child.Count() == 0) continue;
                        provincecodes.Add(regionPrice.Key);
                        keyValuePairs.Add((new List<RegionItem>(rdata1.Child), regionPrice.Value));

                    }
                    // Each child of a priced province inherits the province factor unless it
                    // already has its own, or its parent code is Specialregion. For example, with
                    // province 11 at 1.5, child 1101 gets 1.5 and child 1102, already at 0.8,
                    // keeps 0.8.
                    if (provincecodes.Count > 0)
                    {
                        foreach (var item in keyValuePairs)
                        {
                            foreach (var item1 in item.Item1)
                            {
                                if (item1.Parent.Code != Specialregion)
                                {
                                    if (!_AllRegionprice.ContainsKey(item1.Code.ToString()))
                                    {
                                        _AllRegionprice[item1.Code.ToString()] = item.Item2;
                                    }
                                }
                            }
                        }
                    }


                    // The two synthetic entries "-2" and "10009999" go first so that later items
                    // can name them as their Parent.
                    List<RegionItem> data1 = RegionManager.GetAllRegion(EPlatform.xiaolu);
                    _DataList.Add(new JwUnionBoxItem(new KeyValueUnionItem() { Key = "-2", Value = "全部直辖市" }));
                    _DataList.Add(new JwUnionBoxItem(new KeyValueUnionItem() { Key = "10009999", Value = "全部地区" }));
                    // Cleared the first time an item takes the default-editor path below. After
                    // that, the priced path is skipped for the rest of the items unless an account
                    // is selected.
                    bool iscontrol = true;
                    foreach (RegionItem _item in data1)
                    {
                        // Drops null items, the two listed code values, code 0 and the listed
                        // name. Items whose parent is named 未知 are skipped next.
                        if (_item != null && _item.Code != 9999999 && !_item.Name.Equals("统括") && _item.Code != 0)
                        {

                            if (_item.Parent != null && _item.Parent.Name == "未知")
                            {
                                continue;
                            }
                            KeyValueUnionItem _KeyValueUnionItem = new KeyValueUnionItem();
                            // Key and parent are both converted with RegionManager.ToCode.
                            // Top-level items hang under the synthetic "-2" entry.
                            _KeyValueUnionItem.Key = RegionManager.ToCode(EPlatform.xiaolu, _item.Code).ToString();
                            _KeyValueUnionItem.Value = _item.Name;
                            _KeyValueUnionItem.Parent = _item.Parent == null ? "-2" : RegionManager.ToCode(EPlatform.xiaolu, _item.Parent.Code).ToString();
                            // These named entries are moved under the synthetic groups whatever
                            // their own parent is.
                            if (_item.Name.Equals("北京") || _item.Name.Equals("上海") || _item.Name.Equals("未知"))
                            {
                                _KeyValueUnionItem.Parent = "-2";
                            }
                            if (_item.Name.Equals("澳门") || _item.Name.Equals("香港"))
                            {
                                _KeyValueUnionItem.Parent = "10009999";
                            }
                            // rdic groups items by their parent key. GetValue reads it to turn the
                            // 10009999 group back into its member codes.
                            if (!rdic.ContainsKey(_KeyValueUnionItem.Parent))
                            {
                                rdic[_KeyValueUnionItem.Parent] = new List<KeyValueUnionItem>();
                            }
                            rdic[_KeyValueUnionItem.Parent].Add(_KeyValueUnionItem);

                            //当计划数量大于0 并且账户推广和聚总数量大于1的时候，给每个地域传入默认的值
                            if (_DBIndex.GetDic != null && planCount && _DBIndex.mIndexs.Count > 1)
                            {
                                count = true;
                            }
                            // && binds tighter than ||, so this reads (mIndexs != null &&
                            // !IsAcccountSelected && _regionPriceFactor != null) || count.
                            if (_DBIndex.mIndexs != null && !_DBIndex.IsAcccountSelected && _regionPriceFactor != null || count)
                            {
                                // Also grouped by precedence: (!IsExceptSelected && planCount), or
                                // (GetDic is empty && !IsExceptSelected), or (IsAcccountSelected
                                // && GetDic has more than one key).
                                if (!_DBIndex.IsExceptSelected && planCount || (_DBIndex.GetDic.Count == 0 && !_DBIndex.IsExceptSelected || (_DBIndex.IsAcccountSelected && _DBIndex.GetDic.Count > 1)))
                                {
                                    InvokeHelper.Invoke(() =>
                                    {
                                        // Level 1 and 2 items and the listed names get an editor
                                        // starting at 0, ignoring the dictionary. When several
                                        // targets are edited together, factors start blank.
                                        if (_item.Level == 1 || _item.Name == "未知" || _item.Name == "北京" || _item.Name == "上海" || _item.Name == "澳门" || _item.Name == "香港" || _item.Name == "天津" || _item.Name == "重庆" || _item.Level == 2)
                                        {
                                            _DataList.Add(new JwUnionBoxItem(_KeyValueUnionItem) { TailControl = new JwTextBoxNumberDecimalEditor(0.0) { Width = 80 } });
                                        }
                                        else
                                        {
                                            _DataList.Add(new JwUnionBoxItem(_KeyValueUnionItem));
                                        }
                                    });
                                    // Pauses the worker after each default item, so load time
                                    // grows with the number of items.
                                    Thread.Sleep(1);
                                    iscontrol = false;
                                    // Skips the priced path for this item so that it is added only
                                    // once.
                                    continue;
                                }

                            }

                            // Grouped as (mIndexs != null && iscontrol && !IsAcccountSelected) ||
                            // IsAcccountSelected. Items that fail both are not added to the list
                            // at all.
                            if ((_DBIndex.mIndexs != null && iscontrol && !_DBIndex.IsAcccountSelected) || _DBIndex.IsAcccountSelected)
                            {
                                if (_item.Level == 1 || _item.Name == "未知" || _item.Name == "北京" || _item.Name == "上海" || _item.Name == "澳门" || _item.Name == "香港" || _item.Name == "天津" || _item.Name == "重庆" || _item.Level == 2)
                                {
                                    InvokeHelper.Invoke(() =>
                                    {
                                        double price;
                                        // The editor starts with the factor stored under the
                                        // item's key, or 0 when there is none. For example, key
                                        // "1101" mapped to 1.5 shows 1.5.
                                        if (_AllRegionprice.TryGetValue(_KeyValueUnionItem.Key, out price))
                                        {
                                            _DataList.Add(new JwUnionBoxItem(_KeyValueUnionItem) { TailControl = new JwTextBoxNumberDecimalEditor(price) { Width = 80 } });
                                        }
                                        else
                                        {
                                            _DataList.Add(new JwUnionBoxItem(_KeyValueUnionItem) { TailControl = new JwTextBoxNumberDecimalEditor(0) { Width = 80 } });
                                        }

                                    });
                                    Thread.Sleep(1);
                                }
                                else
                                {
                                    // Lower-level items get no editor. Their TailControl cast in
                                    // GetValue yields null, so they never produce a factor.
                                    _DataList.Add(new JwUnionBoxItem(_KeyValueUnionItem));
                                }
                            }
                        }
                    }
                    // Posts the finished list to the UI thread, then chooses how to preselect.
                    // Loading is hidden only at the end of this callback.
                    InvokeHelper.BeginInvoke(() =>
                    {
                        MyJwUnionBox.ItemsSource = _DataList;
                        _selectItem = _DataList;
                        //只单计划生效
                        if (planCount && !accountCount && _regionPriceFactor == null)
                        {
                            SetMuiltyValue(_DBIndex);
                        }
                        else if (planCount && accountCount || _DBIndex.GetSelected != null && _DBIndex.GetSelected[0].keys.Count() > 1)
                        {
                            SetMuiltyValue(_DBIndex.GetSelected);

                        }
                        else
                        {
                            // Single-target case: preselects from the model given by SetValue,
                            // falling back to the accounts' stored targets.
                            GetSelectRegion(_Data, AcctionId);
                        }

                        ShowLoading(false);
                    });
                }, "");
            }
            catch (Exception ex)
            {
                log.ExceptionLog(ex);
            }
        }

        /// <summary>
        /// Loaded can fire each time the popup is shown, and each time re-runs the whole load.
        /// </summary>
        private void Region_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            try
            {
                SetDefaultValue();
            }
            catch (Exception ex)
            {
                log.Error(L.LE("Region_Loaded"), ex);
            }
        }

        private void Button_Applicationareacoefficient_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The typed factor is copied into the editor of every selected level 1 and 2 item;
                // items without an editor are skipped.
                double pirce = RegionPriceText.Text.ToDouble(0);
                if (!string.IsNullOrEmpty(pirce.ToString()))
                {
                    int[] levels = { 1, 2 };
                    List<JwUnionBoxItem> items1 = MyJwUnionBox.GetSelectedData(levels);
                    foreach (JwUnionBoxItem items in items1)
                    {
                        JwTextBoxNumberDecimalEditor dec = items.TailControl as JwTextBoxNumberDecimalEditor;
                        if (dec != null)
                        {
                            dec.JwTextBoxNumberDecimal_Default.Value = (decimal)pirce;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(L.LE("Button_Applicationareacoefficient_Click"), ex);
            }
        }
        private void MyJwUnionBox_Unselected(KeyValueUnionItem obj)
        {
            try
            {
                // control is raised while a handler changes the selection or checkboxes in code,
                // so the events those changes raise return here instead of running their own
                // logic.
                if (control)
                {
                    return;
                }
                control = true;
                // The all-regions box mirrors whether exactly two keys are selected at level 0.
                if (MyJwUnionBox.GetSelectedKeys(0).Count == 2)
                {
                    checkBox_All.IsChecked = true;
                }
                else
                {
                    checkBox_All.IsChecked = false;
                }
                // A manual deselect leaves account-level distribution, so that box is cleared. The
                // Selected handler below does not clear it.
                checkBox_Account.IsChecked = false;
                control = false;
            }
            catch (Exception ex)
            {
                log.ExceptionLog(ex);
            }
        }

        private void MyJwUnionBox_Selected(KeyValueUnionItem obj)
        {
            try
            {
                if (control)
                {
                    return;
                }
                control = true;
                if (MyJwUnionBox.GetSelectedKeys(0).Count == 2)
                {
                    checkBox_All.IsChecked = true;
                }
                else
                {
                    checkBox_All.IsChecked = false;
                }
                control = false;
            }
            catch (Exception ex)
            {
                log.ExceptionLog(ex);
            }
        }
        private bool count = false;
        private bool accountCount = false;
        private bool planCount = false;

        private void checkBox_All_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (control)
                {
                    return;
                }
                control = true;
                // Selecting everything excludes account-level distribution, so the account box is
                // cleared under the same guard.
                MyJwUnionBox.SetSelectedAll();
                checkBox_Account.IsChecked = false;
                control = false;
            }
            catch (Exception ex)
            {
                log.ExceptionLog(ex);
            }
        }

        private void checkBox_All_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (control)
                {
                    return;
                }
                control = true;
                // Clears the selection only when level 0 is still fully selected at two keys. A
                // partial selection left by the user stays, and the box is enabled again.
                if (MyJwUnionBox.GetSelectedKeys(0).Count == 2)
                {
                    MyJwUnionBox.SetSelectedNone();
                }
                MyJwUnionBox.IsEnabled = true;
                control = false;
            }
            catch (Exception ex)
            {
                log.ExceptionLog(ex);
            }
        }

        private void checkBox_Account_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (control)
                {
                    return;
                }
                control = true;
                // Re-enables the box that checkBox_Account_Checked disabled for more than one
                // account.
                MyJwUnionBox.IsEnabled = true;
                control = false;
            }
            catch (Exception ex)
            {
                log.ExceptionLog(ex);
            }
        }

        /// <summary>
        /// 账户级分散投放生成0
        /// </summary>
        private void checkBox_Account_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (control)
                {
                    return;
                }
                control = true;
                checkBox_All.IsChecked = false;
                // With several accounts the box is locked, because their stored targets are shown
                // together and cannot be edited as one.
                if (accid.Count > 1)
                {
                    MyJwUnionBox.IsEnabled = false;
                }
                List<string> items = new List<string>();
                // Preselects the accounts' stored targets from Getdb. A stored 10009999 entry
                // means select everything.
                items = Getdb(accid);
                if (items.Exist(t => t == "10009999"))
                {
                    MyJwUnionBox.SetSelectedAll();
                }
                else
                {
                    MyJwUnionBox.SetSelectedKeys(items.ToArray());
                }
                control = false;
            }
            catch (Exception ex)
            {
                log.ExceptionLog(ex);
            }
        }



        /// <summary>
        /// 所有地域
        /// </summary>
        private void JwButton_All_3_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Selects every item at level 3 of the union box.
                MyJwUnionBox.SetLevelSelected(3);
            }
            catch (Exception ex)
            {
                log.ExceptionLog(ex);
            }
        }

        /// <summary>
        /// 全部地级市
        /// </summary>
        private void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The parent of the first item in the level 2 panel identifies the group currently
                // shown.
                string parent = null;
                foreach (JwUnionBoxItem item in JwUnionBoxItem_2.Items)
                {
                    parent = item.Parent;
                    break;
                }

                // Counts the selected items of that group before selecting all of level 2. If
                // every item of the group was already selected, they are removed again. For
                // example, with 5 of 5 selected a click clears them, and with 3 of 5 a click
                // selects all.
                List<KeyValueUnionItem> itms = MyJwUnionBox.GetSelectedItems(2);
                itms = itms.FindAll(a => a.Parent == parent);
                MyJwUnionBox.SetLevelSelected(2);
                if (itms.Count == JwUnionBoxItem_2.Items.Count)
                {
                    MyJwUnionBox.RemoveSelectedKeys(itms.Select(a => a.Key).ToArray());
                }
            }
            catch (Exception ex)
            {
                log.ExceptionLog(ex);
            }
        }

        /// <summary>
        /// 全部省份
        /// </summary>
        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                string parent = null;
                foreach (JwUnionBoxItem item in JwUnionBoxItem_1.Items)
                {
                    parent = item.Parent;
                    break;
                }

                // Captured before SetLevelSelected(1) so the count reflects the state before the
                // click.
                List<KeyValueUnionItem> itms = MyJwUnionBox.GetSelectedItems(1);
                itms = itms.FindAll(a => a.Parent == parent);
                MyJwUnionBox.SetLevelSelected(1);

                // The items are removed only when the -2 group had exactly 34 selected or the
                // 10009999 group exactly 2. Any other parent always has its items removed.
                if (parent == "-2" && itms.Count != 34 || parent == "10009999" && itms.Count != 2)
                {
                    return;
                }

                MyJwUnionBox.RemoveSelectedKeys(itms.Select(a => a.Key).ToArray());
            }
            catch (Exception ex)
            {
                log.ExceptionLog(ex);
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exactly two selected items at level -1 makes the button clear everything.
                // Otherwise it selects level 0.
                if (MyJwUnionBox.GetSelectedItems(-1).Count == 2)
                {
                    MyJwUnionBox.SetSelectedNone();
                }
                else
                {
                    MyJwUnionBox.SetLevelSelected(0);
                }
            }
            catch (Exception ex)
            {
                log.ExceptionLog(ex);
            }
        }

        /// <summary>
        /// 识别地域
        /// </summary>
        private void Button_ReconizeRegion_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The selection taken before recognition is merged back each time, so recognised
                // regions are added to it rather than replacing it.
                List<string> Selected = MyJwUnionBox.GetSelectedKeys();
                _errorTextList = new List<string>();
                // Hides the error indicators of any earlier attempt before parsing again.
                this.Label_ErrorText.Visibility = Visibility.Collapsed;
                this.Label_ErrorTip.Visibility = Visibility.Collapsed;
                this.Button_CheckErrorRegion.Visibility = Visibility.Collapsed;
                var text = TextBlock_CustomRegion.Text;
                if (string.IsNullOrEmpty(text))
                {
                    this.Label_ErrorText.Visibility = Visibility.Visible;
                    return;
                }
                // Full-width semicolons become ASCII ones so both separators split the text. An
                // input like "a;;b" yields an empty segment, which is skipped.
                text = text.Replace('；', ';');
                List<string> regionStrList = text.Split(';').ToList();
                List<int> Code = new List<int>();
                List<string> codex = new List<string>();
                RegionItem getRegion = null;
                foreach (var regionStr in regionStrList)
                {
                    if (string.IsNullOrEmpty(regionStr)) continue;
                    // Segments with no matching region are collected and reported after the loop,
                    // and do not stop later segments.
                    getRegion = RegionManager.GetRegionContainAreaName(regionStr, EPlatform.xiaolu);
                    if (getRegion == null)
                    {
                        _errorTextList.Add(regionStr);
                        continue;
                    }

                    int _cityinfocode = RegionManager.ToCode(EPlatform.xiaolu, getRegion.Code);

                    Code.Add(_cityinfocode);
                    // Rebuilt from all codes matched so far and then re-applied, so after the last
                    // segment the box holds every match plus the earlier selection.
                    codex = Code.ConvertAll(t => t.ToString());
                    if (Selected.Count > 0)
                    {
                        codex.AddRange(Selected);
                    }
                    if (codex.Count > 0 && codex != null)
                    {
                        MyJwUnionBox.SetSelectedKeys(codex.ToArray());
                    }
                }
                if (_errorTextList.Count > 0)
                {
                    this.Label_ErrorTip.Visibility = Visibility.Visible;
                    this.Button_CheckErrorRegion.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                log.Error(L.LE("Button_ViewRegion_Click"), ex);
            }
        }

        /// <summary>
        /// 取消识别地域
        /// </summary>
        private void Button_ReconizeCancelRegion_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same parsing as recognition, but each matched code is removed from the selection
                // and nothing is merged back.
                _errorTextList = new List<string>();
                this.Label_ErrorText.Visibility = Visibility.Collapsed;
                this.Label_ErrorTip.Visibility = Visibility.Collapsed;
                this.Button_CheckErrorRegion.Visibility = Visibility.Collapsed;
                var text = TextBlock_CustomRegion.Text;
                if (string.IsNullOrEmpty(text))
                {
                    this.Label_ErrorText.Visibility = Visibility.Visible;
                    return;
                }
                text = text.Replace('；', ';');
                List<string> regionStrList = text.Split(';').ToList();
                List<int> Code = new List<int>();
                List<string> codex = new List<string>();
                RegionItem getRegion = null;
                foreach (var regionStr in regionStrList)
                {
                    if (string.IsNullOrEmpty(regionStr)) continue;
                    getRegion = RegionManager.GetRegionContainAreaName(regionStr, EPlatform.xiaolu);
                    if (getRegion == null)
                    {
                        _errorTextList.Add(regionStr);
                        continue;
                    }

                    int _cityinfocode = RegionManager.ToCode(EPlatform.xiaolu, getRegion.Code);

                    Code.Add(_cityinfocode);
                    codex = Code.ConvertAll(t => t.ToString());
                    if (codex.Count > 0 && codex != null)
                    {
                        MyJwUnionBox.RemoveSelectedKeys(codex.ToArray());
                    }
                }
                if (_errorTextList.Count > 0)
                {
                    this.Label_ErrorTip.Visibility = Visibility.Visible;
                    this.Button_CheckErrorRegion.Visibility = Visibility.Visible;
                }
            }
            catch (Exception ex)
            {
                log.Error(L.LE("Button_ViewCancelRegion_Click"), ex);
            }
        }
        #region IResultFilter 获取 会被反复调用。

        private Result<RegionEditModel> _Result;
        public Result<RegionEditModel> Result
        {
            get { return _Result; }
            private set { _Result = value; }
        }

        /// <summary>
        /// Model given by SetValue. SetDefaultValue reads its rtype and passes it to
        /// GetSelectRegion.
        /// </summary>
        RegionEditModel _Data;
        List<JwUnionBoxItem> _selectItem;
        /// <summary>
        /// 获取
        /// </summary>
        /// <returns></returns>
        public Result<RegionEditModel> GetValue()
        {
            try
            {
                // Collects the selected items and the level 1 and 2 editors. It then derives
                // factors, rtype, regions, the replace flag and same_regions, in that order.
                List<KeyValueUnionItem> items = MyJwUnionBox.GetSelectedItems();
                RegionEditModel result = new RegionEditModel();
                int[] levels = { 1, 2 };
                List<JwUnionBoxItem> items1 = MyJwUnionBox.GetSelectedData(levels);
                List<RegionPriceFactor> regionPriceFactors = new List<RegionPriceFactor>();
                if (checkBox_Account.IsChecked == true)
                {
                    // Under account-level distribution a single null entry stands in for all
                    // factors. It passes the Count check at the end, so regions_price becomes a
                    // one-element array holding null.
                    regionPriceFactors.Add(null);
                }
                else
                {
                    foreach (JwUnionBoxItem item in items1)
                    {
                        JwTextBoxNumberDecimalEditor dec = item.TailControl as JwTextBoxNumberDecimalEditor;
                        if (dec != null)
                        {
                            // When an account delegate was given, editors left at 0 send no
                            // factor. Without one, 0 is sent as a factor.
                            if (AcccountFunc != null && dec.Value.ToDouble(0) == 0)
                            {
                                continue;
                            }
                            // Bounds are inclusive: 10 passes, 10.5 fails. The first value out of
                            // range aborts the whole result with a failure message.
                            if (dec.Value.ToDouble(0) < 0 || dec.Value.ToDouble(0) > 10)
                            {
                                return this.Result.Fail("出价系数应为0-10之间！");
                            }
                            regionPriceFactors.Add(new RegionPriceFactor()
                            {
                                regionId = item.Key.ToInt(),
                                priceFactor = dec.Value.ToDouble(0)
                            });
                        }
                    }
                }
                // Counts as everything when the all box is checked, or when both level-0 keys are
                // selected without account distribution. That yields rtype 1 with the code list
                // parsed from Constant.RegionAlls.
                if (checkBox_All.IsChecked == true || (MyJwUnionBox.GetSelectedItems(0).Count == 2 && checkBox_Account.IsChecked == false))
                {
                    if (result.regions_price != null)
                    {
                        result.regions_price = _regionPriceList.ToArray();

                    }
                    result.rtype = 1;
                    List<int> codes = new List<int>();
                    List<int> codeslistA = MyJson.Deserialize<List<int>>(Constant.RegionAlls);
                    codes.AddRange(codeslistA);
                    result.regions = codes.ToArray();
                }
                else
                {
                    //账户级分散投放
                    if (checkBox_Account.IsChecked == true)
                    {
                        // Account-level distribution with rtype 0 sends an empty region list and
                        // always replaces.
                        if (result.rtype == 0)
                        {
                            List<int> codes = new List<int>();
                            result.regions = codes.ToArray();
                            result.replace = true;
                        }
                    }
                    else
                    {
                        // Explicit selection needs at least one item. Otherwise it fails with a
                        // message.
                        if (items == null || items.Count <= 0)
                        {
                            return this.Result.Fail("请至少选中一个地域！");
                        }
                        result.rtype = 2;
                        List<int> codes = new List<int>();
                        // Codes come from the selected keys at level -1. The group keys below are
                        // then expanded into member codes.
                        codes = MyJwUnionBox.GetSelectedItems(-1).Select(t => t.Key).Select(t => MyConvert.ToInt(t)).ToList();
                        // List.Remove drops one occurrence of the group key before its members are
                        // appended. For example, [-2, 1101] becomes [1101, the CityProvinces
                        // codes].
                        if (codes.Contains(-1))
                        {
                            codes.Remove(-1);
                            List<int> listb = MyJson.Deserialize<List<int>>(Constant.RegionProvinces);
                            codes.AddRange(listb);
                        }
                        if (codes.Exists(t => t == -2))
                        {
                            codes.Remove(-2);
                            List<int> CityProvinces = MyJson.Deserialize<List<int>>(Constant.CityProvinces);
                            codes.AddRange(CityProvinces);
                        }
                        // The 10009999 group expands only when rdic holds it. Otherwise the code
                        // stays in the result as it is.
                        if (codes.Contains(10009999) && rdic.ContainsKey("10009999"))
                        {
                            codes.Remove(10009999);
                            codes.AddRange(rdic["10009999"].Select(t => MyConvert.ToInt(t.Key)).Distinct());
                        }
                        result.regions = codes.ToArray();
                    }
                }

                // The replace checkbox is shown only by SetMuiltyValue. While it is hidden, a
                // single-target edit always replaces.
                if (JwCheckBox_Replace.Visibility == Visibility.Collapsed)
                {
                    result.replace = true;
                }
                else
                {
                    //账户分散投放账户id不变
                    if (result.rtype == 0)
                    {
                        result.replace = true;
                    }
                    else
                    {
                        result.replace = JwCheckBox_Replace.IsChecked.Value;
                    }
                }
                // same_regions is the intersection computed by SetMuiltyValue when there is one,
                // and otherwise the regions just built.
                result.same_regions = MultySame_Regions;
                if (MultySame_Regions == null)
                {
                    result.same_regions = result.regions;
                }
                // isM carries isMulting only when same_regions has at least one code.
                if (result.same_regions.Length >= 1)
                {
                    result.isM = isMulting;
                }
                // Editor factors, or the account-level null marker, take the place of any
                // regions_price set above.
                if (regionPriceFactors != null && regionPriceFactors.Count > 0)
                {
                    result.regions_price = regionPriceFactors.ToArray();
                }
                return this.Result.Success(result);
            }

            catch (Exception ex)
            {
                log.Error(L.LE("GetValue"), ex);
                // On an exception the caller gets null rather than a failed Result. ResultFilter
                // passes that null on.
                return null;
            }
        }

        public void SetValue(RegionEditModel data)
        {
            try
            {
                // Setting the account box raises checkBox_Account_Checked at once with the current
                // accid. GetAccid should therefore run first for the stored targets to be
                // selected.
                _Data = data;
                if (_Data.rtype == 0)
                {
                    checkBox_Account.IsChecked = true;
                }
            }
            catch (Exception ex)
            {
                log.Error(L.LE(), ex);
            }
        }

        /// <summary>
        /// 获取账户id 传入默认的值
        /// </summary>
        public void GetAccid(List<long> accId, GetExSelectedModel Indexs)
        {
            try
            {
                // Replaces the list that Getdb reads in the account handler and in
                // GetSelectRegion's fallback.
                accid = accId;
                DBIndex = Indexs;
            }
            catch (Exception ex)
            {
                log.Error(L.LE(), ex);
            }
        }

        #endregion
        /// <summary>
        /// 获取地域有的选中
        /// </summary>
        /// <param name="data"></param>
        /// <param name="accIds"></param>
        public void GetSelectRegion(RegionEditModel data, List<long> accIds = null)
        {
            try
            {
                //当地域获取为空，accids大于0的情况下进行获取      
                if (accid != null && accid.Count == 0 && accIds != null && data.regions == null)
                {
                    int[] rs = BPlan.AcccountRegionCode(accIds[0]);
                    if (rs != null)
                    {
                        data.regions = rs;
                    }
                }

                // A non-null regions array overrides same_regions. An intersection in same_regions
                // drives the selection only when regions is null.
                if (data.regions != null)
                {
                    data.same_regions = data.regions;
                }
                List<string> items = new List<string>();
                // With no region data at all, the stored targets of the GetAccid accounts are
                // selected, or everything if they contain 10009999.
                if (data.same_regions == null)
                {
                    items = Getdb(accid);

                    if (items.Exist(t => t == "10009999"))
                    {
                        MyJwUnionBox.SetSelectedAll();
                        return;
                    }
                    MyJwUnionBox.SetSelectedKeys(items.ToArray());
                    return;
                }
                List<int> data1 = data.same_regions.ToList();
                // 10009999 in regions selects everything. Otherwise the codes in same_regions are
                // selected as string keys.
                if (data.regions.Exist(t => t == 10009999))
                {
                    MyJwUnionBox.SetSelectedAll();
                    return;
                }
                MyJwUnionBox.SetSelectedKeys(data1.ConvertAll(t => t.ToString()).ToArray());
            }
            catch (Exception ex)
            {
                log.Error(L.LE("GetSelectRegion"), ex);
            }
        }

        /// <summary>
        /// 获取多个地域相同的
        /// </summary>
        /// <param name="_Accs"></param>
        public void SetMuiltyValue(GetExSelectedModel _Accs)
        {
            try
            {
                // isMulting is set before the worker starts and is not cleared here. The replace
                // checkbox at the end is shown at once, whether or not the worker finds a result.
                isMulting = true;
                DBIndex = _Accs;
                ThreadHelper.NewThread(() =>
                {
                    // Returns when either GetDic or mIndexs is null, because the loop below reads
                    // both of them on the worker thread, outside the outer try.
                    if (_Accs.GetDic == null || _Accs.mIndexs == null) return;
                    RegionEditModel _AllModel = null;
                    RegionEditModel r = new RegionEditModel();
                    // Only indexes with an entry in GetDic are queried. A null result from any
                    // query abandons the whole intersection and keeps the current selection.
                    foreach (SearchIndex index in _Accs.mIndexs)
                    {
                        if (_Accs.GetDic.ContainsKey(index.Index.ID))
                        {
                            r = BPlan.GetSameRegion(index.Index.ID, _Accs.GetDic[index.Index.ID], _Accs);
                            if (r == null)
                            {
                                return;
                            }
                            // A result containing 10009999 does not narrow the set. For example,
                            // {1,2,3}, then one holding 10009999, then {2,3,4} gives {2,3}.
                            if (_AllModel == null)
                            {

                                if (!r.same_regions.Exist(t => t == 10009999))
                                {
                                    _AllModel = r;
                                }
                            }
                            else if (_AllModel != null)
                            {
                                if (r.same_regions.Exist(t => t == 10009999))
                                {
                                    _AllModel.same_regions = _AllModel.same_regions;
                                }
                                else
                                {
                                    _AllModel.same_regions = _AllModel.same_regions.Intersect(r.same_regions).ToList().ToArray();
                                }
                            }
                        }
                    }
                    // If every result held 10009999, _AllModel is still null at this point and the
                    // current selection is kept.
                    if (_AllModel == null) return;
                    // Switches to the UI thread because GetSelectRegion changes the union box.
                    InvokeHelper.Invoke(() =>
                    {
                        MultySame_Regions = _AllModel.same_regions;
                        GetSelectRegion(_AllModel);
                    });
                }, "");
                JwCheckBox_Replace.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                log.Error(L.LE("SetMuiltyValue"), ex);
            }
        }

        /// <summary>
        /// 提供第三方地域获取
        /// </summary>
        public void SetMuiltyValue(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<long>>> aKeys)
        {
            try
            {
                isMulting = true;
                ThreadHelper.NewThread(() =>
                {
                    // The delegate runs on the new thread, so it must be callable off the UI
                    // thread.
                    var data = aKeys?.Invoke();
                    if (data == null || data.Count == 0)
                    {
                        return;
                    }
                    RegionEditModel _AllModel = null;
                    foreach (var item in data)
                    {
                        // Each item's keys are queried as one group. The intersection follows the
                        // same rules as the plan overload: a null result aborts, and 10009999 is
                        // ignored.
                        var r = BAccount.GetSameRegion(item.keys);
                        if (r == null)
                        {
                            return;
                        }
                        if (_AllModel == null)
                        {

                            if (!r.same_regions.Exist(t => t == 10009999))
                            {
                                _AllModel = r;
                            }
                        }
                        else if (_AllModel != null)
                        {
                            if (r.same_regions.Exist(t => t == 10009999))
                            {
                                _AllModel.same_regions = _AllModel.same_regions;
                            }
                            else
                            {
                                _AllModel.same_regions = _AllModel.same_regions.Intersect(r.same_regions).ToList().ToArray();
                            }
                        }
                    }
                    if (_AllModel == null) return;
                    InvokeHelper.Invoke(() =>
                    {
                        MultySame_Regions = _AllModel.same_regions;
                        GetSelectRegion(_AllModel);
                    });
                }, "");
                JwCheckBox_Replace.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                log.Error(L.LE("SetMuiltyValue"), ex);
            }
        }

        public void SetMuiltyValue(List<QuaveNor.Ellanix.V4.SelectedIndex<long>> aKeys)
        {
            try
            {
                isMulting = true;
                ThreadHelper.NewThread(() =>
                {
                    RegionEditModel _AllModel = null;
                    var data = new List<QuaveNor.Ellanix.V4.SelectedIndex<long>>();
                    // With no list given, the accounts from AcccountFunc are queried as one group.
                    // A result containing 10009999 ends the work and keeps the current selection.
                    if (aKeys == null)
                    {
                        var r = BAccount.GetSameRegion(AcccountFunc?.Invoke());
                        if (r == null)
                        {
                            return;
                        }
                        if (_AllModel == null)
                        {

                            if (r.same_regions.Exist(t => t == 10009999))
                            {
                                return;
                            }
                            _AllModel = r;
                        }
                        if (_AllModel != null)
                        {
                            if (r.same_regions.Exist(t => t == 10009999))
                            {
                                _AllModel.same_regions = _AllModel.same_regions;
                            }
                            else
                            {
                                _AllModel.same_regions = _AllModel.same_regions.Intersect(r.same_regions).ToList().ToArray();
                            }

                        }
                    }
                    else
                    {
                        data = aKeys;
                        // An empty list leaves the selection unchanged.
                        if (data == null || data.Count == 0)
                        {
                            return;
                        }

                        foreach (var item in data)
                        {
                            var r = BAccount.GetSameRegion(item.keys);
                            if (r == null)
                            {
                                return;
                            }
                            if (_AllModel == null)
                            {

                                if (!r.same_regions.Exist(t => t == 10009999))
                                {
                                    _AllModel = r;
                                }
                            }
                            else if (_AllModel != null)
                            {
                                if (r.same_regions.Exist(t => t == 10009999))
                                {
                                    _AllModel.same_regions = _AllModel.same_regions;
                                }
                                else
                                {
                                    _AllModel.same_regions = _AllModel.same_regions.Intersect(r.same_regions).ToList().ToArray();
                                }
                            }
                        }
                    }

                    if (_AllModel == null) return;
                    InvokeHelper.Invoke(() =>
                    {
                        MultySame_Regions = _AllModel.same_regions;
                        GetSelectRegion(_AllModel);
                    });
                }, "");
                JwCheckBox_Replace.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                log.Error(L.LE("SetMuiltyValue"), ex);
            }
        }


        /// <summary>
        /// base.ResultFilter的复写方法
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // Returns GetValue's result directly, including null after an exception.
            return GetValue();
        }

        /// <summary>
        /// 控制选中和取消选中
        /// </summary>
        private bool control = false;
        /// <summary>
        /// Set by each SetMuiltyValue overload and never cleared in this class. GetValue copies it
        /// into isM.
        /// </summary>
        private bool isMulting;
        /// <summary>
        /// Intersection written on the UI thread by SetMuiltyValue. It stays null until one of them
        /// finds a result.
        /// </summary>
        private int[] MultySame_Regions;

        private void ShowLoading(bool aValue)
        {
            try
            {
                // Marshals through InvokeHelper, so it can be called from the UI thread or from
                // the worker.
                InvokeHelper.Invoke(() =>
                {
                    if (aValue)
                    {

                        Loading.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        Loading.Visibility = Visibility.Collapsed;
                    }
                });
            }
            catch (Exception ex)
            {
                log.Error(L.LE("ShowLoading"), ex);
            }
        }

        public List<string> Getdb(List<long> accid)
        {
            try
            {

                List<string> codes = new List<string>();
                // Each account's table is resolved from its id, and the RegionTarget JSON of its
                // rows is appended. Duplicates across accounts are kept, and an empty id list
                // returns an empty list.
                foreach (long id in accid)
                {
                    DBIndex db = DBKeyHelper.GetTableIndex(BaiduAccountType.BD, id);
                    Command pdCmd = Sem.Account.Select().Where(Sem.Account.AccountId == id);
                    foreach (DataReaderItem reader in pdCmd.ExecuteDataReader(db).Read())
                    {

                        // If RegionTarget deserialises to null, AddRange throws, and the catch
                        // below returns null for the whole call.
                        List<string> list = MyJson.Deserialize<List<string>>(reader.ToString(Sem.Account.RegionTarget));
                        codes.AddRange(list);
                    }
                }
                return codes;
            }
            catch (Exception ex)
            {
                log.Error(L.LE("GetSelectRegion"), ex);
                return null;
            }
        }
    }
}
