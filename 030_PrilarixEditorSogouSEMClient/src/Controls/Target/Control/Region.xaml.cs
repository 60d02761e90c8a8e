/*
 * Provides a popup for editing region targeting. It loads the platform's region list into a
 * multi-level union box, lets the user pick regions with per-level toggle buttons, an all-regions
 * checkbox, an account checkbox or typed names, and turns the selection into a RegionEditModel in
 * GetValue. SetValue and GetSelectRegion go the other way, checking the keys a saved model holds.
 * The SetMuiltyValue overloads load models for several items on a background thread, intersect
 * their region sets and apply the result on the UI thread. The isaccountselect and isallclick
 * flags stop the checkbox and selection handlers from undoing changes the code itself makes.
 */
using EPlatform = QuaveNor.EPlatform;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Ellanix.V4;
using System.Collections.Concurrent;
using Prilarix.Editor.SogouSEM.Model;
using Prilarix.Editor.SogouSEM.Bll;
using Prilarix.Data.V3;



namespace Prilarix.Editor.SogouSEM.Client.Controls.Target.Control
{
    /// <summary>
	/// Interaction logic for Region.xaml
	/// </summary>
    public partial class Region : UserControlPopup, IResultFilter<RegionEditModel>
    {
        /// <summary>
        /// Replaced by the constructor argument; its GetSelected items supply the account ids when
        /// no account function is passed.
        /// </summary>
        GetExSelectedModel _db = new GetExSelectedModel();
        /// <summary>
        /// Maps a parent key to its child items, filled once by GetSogouRegionList. Key "0" holds
        /// the top-level items, which GetValue reads to build the whole-set code list, so it must
        /// be filled before GetValue runs.
        /// </summary>
        Dictionary<string, List<KeyValueUnionItem>> regionDict = new Dictionary<string, List<KeyValueUnionItem>>();
        /// <summary>
        /// 获取uid
        /// </summary>
        public Func<List<long>> AcccountFunc;
        // 获取数据
        private List<long> accIds = new List<long>();
        /// <summary>
        /// Set to false by GetSelectedAccIds when more than one account id is found; the account
        /// checkbox then only clears the tree.
        /// </summary>
        private bool IsMySearch = true;
        /// <summary>
        /// 通过单元组合层级提交来的数据
        /// </summary>
        private int[] sub_reqionList;

        /// <summary>
        /// Set to true by either SetMuiltyValue overload; GetValue copies it into isM only when
        /// same_regions is non-empty.
        /// </summary>
        bool isMuilty = false;
        /// <summary>
        /// Holds the last model passed to SetValue; only its rtype is read there.
        /// </summary>
        RegionEditModel inputresult = new RegionEditModel();
        /// <summary>
        /// Names typed into the custom region box that matched no region during the last recognize
        /// or remove click; each click starts a new list.
        /// </summary>
        List<String> exceptionAreaName = new List<String>();


        /// <summary>
        /// Account ids are resolved before InitializeComponent, and InitControls then loads data
        /// and hooks handlers. A non-null aGetAccId takes precedence over the ids in _db.
        /// </summary>
        public Region(GetExSelectedModel _db, Func<List<long>> aGetAccId = null)
        {
            this._db = _db;
            // Invokes aGetAccId at once, so the function must already be able to return ids at
            // construction time.
            GetSelectedAccIds(_db, aGetAccId);
            AcccountFunc = aGetAccId;

            InitializeComponent();
            InitControls();
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        void InitControls()
        {
            // The data source is built once here; if loading fails, GetSogouRegionList logs the
            // error and null is passed on.
            MyJwUnionBox.SetDataSource(GetSogouRegionList());

            // Each of the four buttons toggles one level of the union box, levels 0 to 3.
            JwButton_All_0.Click += JwButton_All_0_Click;
            JwButton_All_1.Click += JwButton_All_1_Click;
            JwButton_All_2.Click += JwButton_All_2_Click;
            JwButton_All_3.Click += JwButton_All_3_Click;
            JwCheckBox_All.Checked += new RoutedEventHandler(JwCheckBox_All_Checked);
            JwCheckBox_All.Unchecked += new RoutedEventHandler(JwCheckBox_All_Unchecked);
            // Only Checked is handled for the account box; it is unchecked by
            // MyJwUnionBox_SelectionChanged and JwCheckBox_All_Checked.
            JwCheckBox_Account.Checked += new RoutedEventHandler(JwCheckBox_Account_Checked);

            MyJwUnionBox.SelectionChanged += MyJwUnionBox_SelectionChanged;
            Button_ReconizeRegion.Click += Button_ReconizeRegion_Click;
            Button_ReconizeCancelRegion.Click += Button_ReconizeCancelRegion_Click;
        }
        /// <summary>
        /// 准备区域数据
        /// </summary>
        /// <returns></returns>
        private List<KeyValueUnionItem> GetSogouRegionList()
        {
            try
            {
                List<KeyValueUnionItem> kvList = new List<KeyValueUnionItem>();
                List<RegionItem> regionItems = RegionManager.GetAllRegion(EPlatform.Sogou);
                // The fixed entry with key "0" goes first; the same name is filtered out of the
                // loaded list below so it appears only once.
                kvList.Add(new KeyValueUnionItem()
                {
                    Key = "0",
                    Value = "搜索引擎自动选择地域"
                });
                foreach (RegionItem node in regionItems)
                {
                    // Skips null nodes, codes 9999999 and 0, and the names for all, auto-selection
                    // and abroad. A node with a null Name throws here and ends in the catch.
                    if (node != null && node.Code != 9999999 && !node.Name.Equals("全部") && node.Code != 0 && !node.Name.Equals("搜索引擎自动选择地域") && !node.Name.Equals("境外"))
                    {
                        // Items with this name get no Parent and are not put in regionDict, so
                        // GetValue's whole-set list leaves them out.
                        if (node.Name.Equals("其他"))
                        {
                            KeyValueUnionItem itemtype1 = new KeyValueUnionItem();
                            // Keys are codes converted by RegionManager.ToCode, not the raw node
                            // codes; every key lookup in this control uses this converted form.
                            itemtype1.Key = RegionManager.ToCode(EPlatform.Sogou, node.Code).ToString();
                            itemtype1.Value = node.Name;
                            kvList.Add(itemtype1);
                        }
                        else
                        {
                            KeyValueUnionItem item = new KeyValueUnionItem();
                            item.Key = RegionManager.ToCode(EPlatform.Sogou, node.Code).ToString();
                            item.Value = node.Name;
                            // A node without a parent gets parent key "0", which makes it top
                            // level and places it in regionDict["0"].
                            item.Parent = node.Parent == null ? "0" : RegionManager.ToCode(EPlatform.Sogou, node.Parent.Code).ToString();
                            // Tag keeps the real parent key before the override below changes
                            // Parent.
                            item.Tag = item.Parent;
                            // These three named regions are lifted to top level, so they show on
                            // the first level and are part of the whole-set list, while Tag still
                            // holds their real parent.
                            if (node.Name.Equals("香港特别行政区") || node.Name.Equals("澳门特别行政区") || node.Name.Equals("台湾省"))
                            {
                                item.Parent = "0";
                            }
                            if (!regionDict.ContainsKey(item.Parent))
                            {
                                regionDict[item.Parent] = new List<KeyValueUnionItem>();

                            }
                            regionDict[item.Parent].Add(item);
                            kvList.Add(item);
                        }
                    }
                }
                return kvList;
            }
            catch (Exception ex)
            {
                Log.Error("获取区域失败", ex);
                // Returns null rather than an empty list on any exception.
                return null;
            }
        }

        /// <summary>
        /// Counts the selected level-3 items that share the parent of the first level-3 item. If
        /// all of them are selected the level is cleared, otherwise it is fully selected. Example:
        /// five items shown and three selected gives SetLevelSelected(3).
        /// </summary>
        private void JwButton_All_3_Click(object sender, RoutedEventArgs e)
        {
            var AllItems = MyJwUnionBox.GetLevelAllItems(3);
            if (AllItems == null || AllItems.Count == 0)
            {
                return;
            }
            var SelectItem = MyJwUnionBox.GetSelectedItems(3).FindAll(a => a.Parent == AllItems[0].Parent);
            if (AllItems.Count == SelectItem.Count)
            {
                MyJwUnionBox.SetLevelUnSelected(3);
            }
            else
            {
                MyJwUnionBox.SetLevelSelected(3);
            }
        }

        /// <summary>
        /// Same toggle as the level-3 button, applied to level 2.
        /// </summary>
        private void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            var AllItems = MyJwUnionBox.GetLevelAllItems(2);
            if (AllItems == null || AllItems.Count == 0)
            {
                return;
            }
            var SelectItem = MyJwUnionBox.GetSelectedItems(2).FindAll(a => a.Parent == AllItems[0].Parent);
            if (AllItems.Count == SelectItem.Count)
            {
                MyJwUnionBox.SetLevelUnSelected(2);
            }
            else
            {
                MyJwUnionBox.SetLevelSelected(2);
            }
        }

        /// <summary>
        /// Same toggle as the level-3 button, applied to level 1.
        /// </summary>
        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            var AllItems = MyJwUnionBox.GetLevelAllItems(1);
            if (AllItems == null || AllItems.Count == 0)
            {
                return;
            }
            var SelectItem = MyJwUnionBox.GetSelectedItems(1).FindAll(a => a.Parent == AllItems[0].Parent);
            if (AllItems.Count == SelectItem.Count)
            {
                MyJwUnionBox.SetLevelUnSelected(1);
            }
            else
            {
                MyJwUnionBox.SetLevelSelected(1);
            }
        }

        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            var AllItems = MyJwUnionBox.GetLevelAllItems(0);
            if (AllItems == null || AllItems.Count == 0)
            {
                return;
            }
            // Level 0 has no common parent, so every selected top-level item is counted.
            var SelectItem = MyJwUnionBox.GetSelectedItems(0);
            if (AllItems.Count == SelectItem.Count)
            {
                MyJwUnionBox.SetLevelUnSelected(0);
            }
            else
            {
                MyJwUnionBox.SetLevelSelected(0);
            }
        }

        private void JwCheckBox_All_Checked(object sender, RoutedEventArgs e)
        {
            // 第一层的全部选中
            MyJwUnionBox.SetLevelSelected(0);
            // The all-regions and account choices exclude each other.
            JwCheckBox_Account.IsChecked = false;
        }

        private void JwCheckBox_All_Unchecked(object sender, RoutedEventArgs e)
        {
            // isallclick is set when the code itself unchecks this box, so the tree keeps its
            // selection; the flag is used once and then reset.
            if (isallclick)
            {
                isallclick = false;
                return;
            }
            // Only an unchecking by the user clears every selection.
            MyJwUnionBox.SetSelectedNone(false);

        }

        private void JwCheckBox_Account_Checked(object sender, RoutedEventArgs e)
        {
            // Set before the tree changes so that the SelectionChanged raised by the clear or
            // selection below leaves this box checked.
            isaccountselect = true;
            // With more than one account, or none, there is no single account region set to show,
            // so the tree is only cleared.
            if (!IsMySearch || this.accIds.Count == 0)
            {
                MyJwUnionBox.SetSelectedNone(false);
                return;
            }
            // Unchecking the all-regions box below would otherwise make JwCheckBox_All_Unchecked
            // clear the tree.
            isallclick = true;
            JwCheckBox_All.IsChecked = false;
            // Only the first account id is used; IsMySearch is true here, so there is at most one.
            var regioncode = Bll.BPlan.AcccountRegionCode(this.accIds[0]);
            // The value 10009999 among the account's codes selects every region instead of single
            // keys.
            if (regioncode.Exist(a => a == 10009999))
            {
                MyJwUnionBox.SetSelectedAll();
                // Reset here as well, so a selection call that raises no change event does not
                // leave the flag set for a later user change.
                isaccountselect = false;
            }
            else
            {
                MyJwUnionBox.SetSelectedKeys(regioncode.ToList().ConvertAll(a => a.ToString()).ToArray());
                isaccountselect = false;
            }
        }


        private void MyJwUnionBox_SelectionChanged(List<KeyValueUnionItem> addItems, List<KeyValueUnionItem> removeItems)
        {
            // When the number of selected top-level keys differs from the level's total, the
            // all-regions box is unchecked, and isallclick keeps that unchecking from clearing the
            // tree.
            var allcount = MyJwUnionBox.GetLevelAllItems(0);
            if (MyJwUnionBox.GetSelectedKeys(0)?.Count != allcount.Count)
            {
                if (JwCheckBox_All.IsChecked == true)
                {
                    isallclick = true;
                }
                JwCheckBox_All.IsChecked = false;
            }
            // A change caused by the account handler keeps the account box checked; any other
            // change unchecks it.
            if (isaccountselect)
            {
                isaccountselect = false;
                return;
            }
            JwCheckBox_Account.IsChecked = false;
            isaccountselect = false;

        }
        /// <summary>
        /// Set by JwCheckBox_Account_Checked and used up by the next MyJwUnionBox_SelectionChanged.
        /// </summary>
        bool isaccountselect = false;
        /// <summary>
        /// Set just before code unchecks JwCheckBox_All and used up by JwCheckBox_All_Unchecked.
        /// </summary>
        bool isallclick = false;
        private void Button_ReconizeRegion_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The current selection is taken before parsing, so typed regions are merged with
                // it rather than replacing it.
                var selectRegionVos = MyJwUnionBox.GetSelectedKeys();
                exceptionAreaName = new List<string>();
                Label_ErrorText.Visibility = Visibility.Collapsed;
                Label_ErrorTip.Visibility = Visibility.Collapsed;
                Button_CheckErrorRegion.Visibility = Visibility.Collapsed;
                var customregion = TextBlock_CustomRegion.Text;
                if (string.IsNullOrEmpty(customregion))
                {
                    Label_ErrorText.Visibility = Visibility.Visible;
                    return;
                }
                // Full-width semicolons are normalized so both separators split the text.
                customregion = customregion.Replace('；', ';');
                // Empty segments, as in "A;;B;", are skipped in the loop below.
                var kk = customregion.Split(';').ToList();
                List<int> region = new List<int>();
                List<long> re = new List<long>();
                var res = new List<string>();
                RegionItem regionitem = null;
                foreach (var item in kk)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        // A name that matches no region is recorded for the error tip and parsing
                        // goes on.
                        regionitem = RegionManager.GetRegionContainAreaName(item, EPlatform.Sogou);
                        if (regionitem == null)
                        {
                            exceptionAreaName.Add(item);
                            continue;
                        }
                        var s = RegionManager.ToCode(EPlatform.Sogou, regionitem.Code);
                        region.Add(s);
                        // res is rebuilt from all codes matched so far plus the earlier selection,
                        // and is applied after each match. Example: typing "A;B" with earlier key
                        // K applies [a, K] and then [a, b, K].
                        res = region.ConvertAll(a => a.ToString());
                        if (selectRegionVos.Count > 0)
                        {
                            res.AddRange(selectRegionVos);
                        }
                        if (res.Count > 0 && res != null)
                        {
                            MyJwUnionBox.SetSelectedKeys(res.ToArray());
                        }
                    }
                }
                // The tip and its button show only when at least one name failed to match.
                if (exceptionAreaName.Count > 0)
                {
                    Label_ErrorTip.Visibility = Visibility.Visible;
                    Button_CheckErrorRegion.Visibility = Visibility.Visible;
                }
                if (re == null || re.Count == 0)
                {
                    return;
                }
                MyJson.SerializeObject(re);
                Run_TipsContent.Text = "共导入区域";
                Run_SuccessCount.Text = re.Count.ToString();
                TextBlock_SuccessRegion.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {
                Log.Error("导入区域失败", ex);
            }
        }

        private void Button_ReconizeCancelRegion_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Parses the text the same way as the recognize button, but removes the matched
                // codes instead of adding them.
                exceptionAreaName = new List<string>();
                Label_ErrorText.Visibility = Visibility.Collapsed;
                Label_ErrorTip.Visibility = Visibility.Collapsed;
                Button_CheckErrorRegion.Visibility = Visibility.Collapsed;
                var customregion = TextBlock_CustomRegion.Text;
                if (string.IsNullOrEmpty(customregion))
                {
                    Label_ErrorText.Visibility = Visibility.Visible;
                    return;
                }
                customregion = customregion.Replace('；', ';');
                var kk = customregion.Split(';').ToList();
                List<int> region = new List<int>();
                List<long> re = new List<long>();
                var res = new List<string>();
                RegionItem regionitem = null;
                foreach (var item in kk)
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        regionitem = RegionManager.GetRegionContainAreaName(item, EPlatform.Sogou);
                        if (regionitem == null)
                        {
                            exceptionAreaName.Add(item);
                            continue;
                        }
                        var s = RegionManager.ToCode(EPlatform.Sogou, regionitem.Code);
                        region.Add(s);
                        // The earlier selection is not merged here; each match removes the
                        // cumulative list of matched codes. Example: "A;B" removes [a] and then
                        // [a, b].
                        res = region.ConvertAll(a => a.ToString());
                        if (res.Count > 0 && res != null)
                        {
                            MyJwUnionBox.RemoveSelectedKeys(res.ToArray());
                        }
                    }
                }
                if (exceptionAreaName.Count > 0)
                {
                    Label_ErrorTip.Visibility = Visibility.Visible;
                    Button_CheckErrorRegion.Visibility = Visibility.Visible;
                }
                if (re == null || re.Count == 0)
                {
                    return;
                }
                MyJson.SerializeObject(re);
                Run_TipsContent.Text = "共移除区域";
                Run_SuccessCount.Text = re.Count.ToString();
            }
            catch (Exception ex)
            {
                Log.Error("导入区域失败", ex);
            }
        }


        #region IResultFilter

        /// <summary>
        /// 控件操作结果
        /// </summary>
        /// 
        public Result<RegionEditModel> Result { get; private set; } = new Result<RegionEditModel>();

        /// <summary>
        /// 实现Filter 方法
        /// </summary>
        /// <returns></returns>
        ///
        public Result<RegionEditModel> GetValue()
        {
            try
            {
                // Selected items from every level; an empty result sends the last branch to a
                // failure.
                var allselect = MyJwUnionBox.GetSelectedItems();
                var like = new RegionEditModel();
                var targettype = new int[] { 1,2 };
                var p = MyJwUnionBox.GetSelectedData(targettype);
                // Whole-set branch: the all-regions box is checked, or exactly two top-level items
                // are selected while the account box is unchecked. It gives rtype 1 with every key
                // in regionDict["0"] plus 44400.
                if (JwCheckBox_All.IsChecked == true || (MyJwUnionBox.GetSelectedItems(0).Count == 2 && JwCheckBox_Account.IsChecked == false))
                {
                    like.rtype = 1;
                    List<int> selectRegionCodeList = new List<int>();
                    foreach (KeyValueUnionItem item in regionDict["0"])
                    {
                        // Keys that do not parse become 0.
                        int RegionCodeTmp = MyConvert.ToInt(item.Key, 0);
                        selectRegionCodeList.Add(RegionCodeTmp);
                    }
                    int www = 44400;
                    selectRegionCodeList.Add(www);
                    like.regions = selectRegionCodeList.ToArray();
                }
                else if (JwCheckBox_Account.IsChecked == true)
                {
                    // For the account choice, no region codes are sent when rtype is 0, and
                    // replace is set to true.
                    if (like.rtype == 0)
                    {
                        like.regions = new int[0];
                        like.replace = true;
                    }
                }
                else
                {
                    if (allselect == null || allselect.Count <= 0)
                    {
                        // With no region chosen, a failed Result is returned instead of a model.
                        return Result.Fail("未选择任何投放地区");
                    }
                    like.rtype = 2;
                    int[] SelectRegionCodeList = MyJwUnionBox.GetSelectedItems().Select(a => MyConvert.ToInt(a.Key, 0)).ToArray();
                    // A first selected key of -1 is replaced by the full top-level code list, the
                    // same list the whole-set branch uses without 44400.
                    if (SelectRegionCodeList[0] == -1)
                    {
                        List<int> selectRegionCodeList = new List<int>();
                        foreach (KeyValueUnionItem item in regionDict["0"])
                        {
                            int RegionCodeTmp = MyConvert.ToInt(item.Key, 0);
                            selectRegionCodeList.Add(RegionCodeTmp);
                        }
                        SelectRegionCodeList = selectRegionCodeList.ToArray();
                    }

                    like.regions = SelectRegionCodeList ?? new int[] { };


                }

                // With the Replace box hidden, replace is always true. Once SetMuiltyValue shows
                // it, rtype 0 still forces true and other types use its checked state. Example: a
                // batch edit with rtype 2 and the box unchecked gives false.
                like.replace = JwCheckBox_Replace.Visibility != Visibility.Collapsed ? (like.rtype == 0 ? true : JwCheckBox_Replace.IsChecked.Value) : true;
                // In a batch edit, same_regions carries the intersection stored by SetMuiltyValue
                // instead of the new selection.
                like.same_regions = sub_reqionList == null ? like.regions : sub_reqionList;
                if (like.same_regions != null && like.same_regions.Length >= 1)
                {
                    like.isM = isMuilty;
                }
                return Result.Success(like);
            }
            catch (Exception ex)
            {
                Log.Error("地区生成失败", ex);
                // Returns null, not a failed Result, so ResultFilter callers also get null on an
                // exception.
                return null;
            }
        }

        /// <summary>
        /// 选择的样式
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(RegionEditModel data)
        {
            try
            {
                inputresult = data;
                if (inputresult.rtype == 0)
                {
                    // rtype 0 only checks the account box, whose handler then loads the account's
                    // own regions; no codes from data are applied.
                    JwCheckBox_Account.IsChecked = true;
                    return;
                }
                // isM decides which array is rewritten: same_regions for batch models, regions
                // otherwise.
                if (inputresult.isM)
                {
                    // The code 410000 is replaced by four codes before the model is applied, and
                    // the caller's object is changed in place. Example: [410000, 11000] becomes
                    // [11000, 44000, 45000, 46000, 44400]. A null array throws here and is only
                    // logged.
                    if (data.same_regions.Contains(410000))
                    {
                        List<int> xialist1 = data.same_regions.ToList();
                        xialist1.Remove(410000);
                        xialist1.Add(44000);
                        xialist1.Add(45000);
                        xialist1.Add(46000);
                        xialist1.Add(44400);
                        data.same_regions = xialist1.ToArray();
                    }
                }
                else
                {
                    if (data.regions.Contains(410000))
                    {
                        List<int> xialist1 = data.regions.ToList();
                        xialist1.Remove(410000);
                        xialist1.Add(44000);
                        xialist1.Add(45000);
                        xialist1.Add(46000);
                        xialist1.Add(44400);
                        data.regions = xialist1.ToArray();
                    }
                }
                // No account ids are passed, so the account lookup in GetSelectRegion is skipped.
                GetSelectRegion(data);

            }
            catch (Exception ex)
            {
                Log.Error("地区数据处理失败", ex);
            }

        }

        #endregion
        /// <summary>
        /// result过滤器
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup's result is whatever GetValue builds, including null after an exception.
            return GetValue();
        }
        /// <summary>
        /// 批量操作设置区域
        /// </summary>
        /// <param name="aKeys"></param>
        public void SetMuiltyValue(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<long>>> aKeys)
        {
            try
            {
                // A call with only the key function binds to this overload, because C# prefers the
                // candidate that needs no omitted optional parameter.
                isMuilty = true;
                // The lookups run off the UI thread, and aKeys is invoked there too; only the
                // final step is marshalled back.
                ThreadHelper.NewThread(() =>
                  {
                      var aKey = aKeys?.Invoke();
                      if (aKey == null || aKey.Count == 0)
                      {
                          return;
                      }
                      RegionEditModel _AllModel = null;
                      var like = new RegionEditModel();
                      foreach (var item in aKey)
                      {
                          // A null model for any item abandons the whole load, and nothing is
                          // applied to the tree.
                          like = BAccount.GetSameRegion(item.keys);
                          if (like == null)
                          {
                              return;
                          }
                          if (_AllModel == null)
                          {
                              // The first model without 10009999 becomes the base; models with
                              // that code are skipped and do not narrow the set.
                              if (!like.same_regions.Exist(a => a == 10009999))
                              {
                                  _AllModel = like;
                              }
                          }
                          else if (_AllModel != null)
                          {
                              if (like.same_regions.Exist(a => a == 10009999))
                              {
                                  _AllModel.same_regions = _AllModel.same_regions;
                              }
                              else
                              {
                                  // Keeps only the codes common to all models so far. Example: {1,
                                  // 2, 3} and {2, 3, 4} give {2, 3}.
                                  _AllModel.same_regions = _AllModel.same_regions.Intersect(like.same_regions).ToList().ToArray();
                              }
                          }
                      }
                      InvokeHelper.Invoke(() =>
                       {
                           // When every model held 10009999 there is no base, and every region is
                           // selected.
                           if (_AllModel == null)
                           {
                               MyJwUnionBox.SetSelectedAll();
                               return;
                           }
                           // Stored before GetSelectRegion runs, since that call replaces
                           // _AllModel.same_regions with regions when regions is non-null; this
                           // field keeps the intersection.
                           sub_reqionList = _AllModel.same_regions;
                           GetSelectRegion(_AllModel);
                       });
                  }, "");
                // Shown at once, before the thread finishes, which makes GetValue honour the
                // Replace box from now on.
                JwCheckBox_Replace.Visibility = Visibility.Visible;

            }
            catch (Exception ex)
            {

                Log.Error("批量获取地区错误", ex);
            }
        }


        /// <summary>
        /// 批量操作设置区域
        /// </summary>
        /// <param name="aKeys"></param>
        public void SetMuiltyValue(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<long>>> aKeys,bool isPlan =false)
        {
            try
            {
                isMuilty = true;
                // The loading overlay is hidden again on every exit path inside the thread.
                SetLoading(true);
                ThreadHelper.NewThread(() =>
                {
                    var aKey = aKeys?.Invoke();
                    if (aKey == null || aKey.Count == 0)
                    {
                        SetLoading(false);
                        return;
                    }
                    var count = 0;
                    var ddd = 0;
                    RegionEditModel _AllModel = null;
                    var like = new RegionEditModel();
                    foreach (var item in aKey)
                    {
                        count++;
                        if (isPlan)
                        {
                            // isPlan switches to the plan lookup, which also needs each item's
                            // account id.
                            like = Bll.BPlan.GetSameRegionNew(item.accId, item.keys);
                        }
                        else
                        {
                            like = BAccount.GetSameRegionNew(item.keys);
                        }
                        // A null model, or an rtype 1 model without region codes, abandons the
                        // whole load.
                        if (like == null || (like.rtype == 1 && like.same_regions == null))
                        {
                            SetLoading(false);
                            return;
                        }
                        // ddd counts the items of rtype 1, which are compared with the total
                        // below.
                        if (like.rtype == 1)
                        {
                            ddd++;
                        }
                        if (_AllModel == null)
                        {
                            // The first model with a non-empty region set becomes the base for the
                            // intersection.
                            if (like.same_regions != null && like.same_regions .Count() != 0)
                            {
                                _AllModel = like;
                            }
                        }
                        else if (_AllModel != null)
                        {
                            // An empty or missing region set does not narrow the intersection. It is skipped.
                            if (like.same_regions == null || (like.same_regions.Count() == 0))
                            {
                                _AllModel.same_regions = _AllModel.same_regions;
                            }
                            else
                            {
                                _AllModel.same_regions = _AllModel.same_regions.Intersect(like.same_regions).ToList().ToArray();
                            }
                        }
                    }
                    // If no item had any region codes, nothing is applied.
                    if (_AllModel == null)
                    {
                        SetLoading(false);
                        return;
                    }
                    // The result is rtype 1 only when every item was rtype 1. Example: three items
                    // with two of rtype 1 give rtype 2.
                    _AllModel.rtype = 2;
                    if (count == ddd)
                    {
                        _AllModel.rtype = 1;
                    }
                    InvokeHelper.Invoke(() =>
                    {
                        // Stored before SetValue, which replaces same_regions with a new array
                        // when 410000 is present, so this field keeps the array as intersected.
                        sub_reqionList = _AllModel?.same_regions;
                        // Goes through SetValue, so the 410000 expansion applies; with isMuilty
                        // set, the model's isM decides which array it rewrites.
                        SetValue(_AllModel);
                    });
                    SetLoading(false);
                }, "");
                JwCheckBox_Replace.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {

                Log.Error("批量获取地区错误", ex);
            }
        }

        /// <summary>
        /// 获取之前选择的地域，设置勾选状态
        /// </summary>
        /// <param name="data">地域集合</param>
        public void GetSelectRegion(RegionEditModel data,List<long> accIds=null)
        {
            try
            {
                const int all_region_code = 10009999;
                // The account's stored codes are fetched only when the constructor found no
                // account ids, the caller passes some, and regions is null; only the first passed
                // id is used.
                if(this.accIds !=null && this.accIds.Count == 0 && accIds !=null)
                {
                    if (data.regions == null)
                    {
                        var regioncode = Bll.BPlan.AcccountRegionCode(accIds[0]);
                        if (regioncode != null)
                        {
                            data.regions = regioncode;
                        }
                    }
                }

                // regions takes precedence over same_regions when both are set.
                if (data.regions != null)
                {
                    data.same_regions = data.regions;
                }
                var selectRegion = new List<string>();
                if (data.same_regions == null)
                {
                    // With neither array set, the stored region targets of the constructor's
                    // accounts are read from the database, and the name for all regions there
                    // selects everything.
                    selectRegion = Getdb(this.accIds);
                    if (selectRegion.Exist(a => a == "全部地域"))
                    {
                        MyJwUnionBox.SetSelectedAll();
                        return;
                    }
                    MyJwUnionBox.SetSelectedKeys(selectRegion.ToArray());
                    return;
                }
                var res = data.same_regions.ToList();
                // regions is read here, not same_regions. With regions null, Exist gives false
                // and the same_regions codes are checked one by one below.
                if (data.regions.Exist(a => a == all_region_code))
                {
                    MyJwUnionBox.SetSelectedAll();
                    return;
                }
                // Codes become string keys, which match the ToCode keys built in
                // GetSogouRegionList.
                MyJwUnionBox.SetSelectedKeys(res.ConvertAll(a => a.ToString()).ToArray());
            }
            catch (Exception ex)
            {
                Log.Error("获取地域错误", ex);
            }
        }


        public List<String> Getdb(List<Int64> accid)
        {
            try
            {
                List<string> datas = new List<string>();
                // For each account, the table index comes from the platform and the account id,
                // and the account's row is queried from that table. Each row's RegionTarget JSON
                // string array is appended in order, with duplicates kept. Example: ["a"] and
                // ["b", "c"] give ["a", "b", "c"]. Any exception logs and returns null.
                foreach (var item in accid)
                {
                    var d = DBKeyHelper.GetTableIndex((byte)EPlatform.Sogou, item);
                    var cmd = Sem.Account.Select();
                    cmd.WhereBuilder = Sem.Account.AccountId == item;
                    foreach (var sqlItem in cmd.ExecuteDataReader(d).Read())
                    {
                        var dbchould = MyJson.Deserialize<List<string>>((string)sqlItem[Sem.Account.RegionTarget]);
                        datas.AddRange(dbchould);
                    }
                }
                return datas;
            }
            catch (Exception ex)
            {
                Log.Error("读取区域", ex);
                return null;
            }
        }



        #region 方法1获取账户计划之类的地域
        /// <summary>
        /// 方法1获取方法  批量操作
        /// </summary>
        /// <param name="model"></param>
        /// <param name="getAccIds"></param>
        private void GetSelectedAccIds(GetExSelectedModel model, Func<List<long>> getAccIds = null)
        {
            // A non-null getAccIds always wins; if it returns null the list stays empty and the
            // ids in model are not used.
            this.accIds = new List<long>();
            if (getAccIds != null)
            {
                var customAccId = getAccIds?.Invoke();
                if (customAccId != null)
                {
                    this.accIds = customAccId;
                }
            }
            else
            {
                foreach (var item in model.GetSelected)
                {
                    this.accIds.Add(item.accId);
                }
            }
            // IsMySearch starts true and is only turned off here, since this runs once from the
            // constructor.
            if (this.accIds.Count > 1)
            {
                this.IsMySearch = false;
            }
        }



        #endregion

        /// <summary>
        /// 设置加载状态
        /// </summary>
        /// <param name="isLoading"></param>
        private void SetLoading(bool isLoading)
        {
            // Marshals to the UI thread, so SetMuiltyValue can call it from its background thread.
            InvokeHelper.Invoke(() =>
            {
                if (isLoading)
                {
                    this.Loading.Visibility = Visibility.Visible;
                    return;
                }
                this.Loading.Visibility = Visibility.Collapsed;
            });
        }


    }
}
