/*
 * Lets the user pick regions in a multi-level union box, or switch to an all-regions or group
 * mode, and turns that choice into a RegionEditModel. Init fills the box from RegionsManager and
 * wires every handler, and the shared isSetSelected flag stops the select-all checkbox and the box
 * selection events from re-triggering each other. Region names typed as free text are matched
 * through RegionManager and added to or removed from the selection. SetMuiltyValue loads the
 * common regions of several accounts on a worker thread, intersects them and hands the merged
 * model to SetValue on the UI thread. GetValue, which ResultFilter returns, then reads the box,
 * the checkboxes, isBatch and _AllRegions into the model.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Bll;
using Prilarix.HuiChuan.Client.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
using QuaveNor.Model;
using QuaveNor.Ellanix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.HuiChuan.Client.Controls.Modules.PlanEditor
{
    /// <summary>
    /// Region.xaml 的交互逻辑
    /// </summary>
    public partial class Region : UserControlPopup, IResultFilter<RegionEditModel>
    {
        /// <summary>
        /// Buckets items by their Parent key so the children of a node can be looked up; only
        /// ChinaAllRegionGet fills it.
        /// </summary>
        private Dictionary<string, List<KeyValueUnionItem>> MyJwItemDictionary = new Dictionary<string, List<KeyValueUnionItem>>();

        /// <summary>
        /// Same as passing false to the other constructor.
        /// </summary>
        public Region()
        {
            InitializeComponent();
            //这个地方绑定事件  在你要触发的地方 加一下事件调用
            Init(false);
        }
        /// <summary>
        /// The flag is only forwarded to the province list query in Init.
        /// </summary>
        public Region(bool aIsGroup)
        {
            InitializeComponent();
            Init(aIsGroup);
            //这个地方绑定事件  在你要触发的地方 加一下事件调用
        }
        /// <summary>
        /// Must run after InitializeComponent because it uses the named XAML controls; handlers are
        /// attached once per instance.
        /// </summary>
        private void Init(bool a = false)
        {
            MyJwUnionBox.SetDataSource(RegionsManager.GetProvinceList(a));
            MyJwUnionBox.Selected += MyJwUnionBox_Selected;
            MyJwUnionBox.Unselected += MyJwUnionBox_Unselected;
            JwButton_All_0.Click += JwButton_All_0_Click;
            JwButton_All_1.Click += JwButton_All_1_Click;
            // Buttons 1 and 2 share one handler, which works on the level-1 items only.
            JwButton_All_2.Click += JwButton_All_1_Click;
            JwButton_All_3.Click += JwButton_All_3_Click;
            checkBox_GroupRegion.Click += CheckBox_GroupRegion_Click;
            checkBox_All.Checked += CheckBox_All_Checked;
            checkBox_All.Unchecked += CheckBox_All_Unchecked;
            Button_ReconizeRegion.Click += Button_ReconizeRegion_Click;
            Button_ReconizeCancelRegion.Click += Button_ReconizeCancelRegion_Click;
        }
        /// <summary>
        /// 集团投放区域
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckBox_GroupRegion_Click(object sender, RoutedEventArgs e)
        {

            try
            {
                // Ignores clicks raised by anything other than a JwCheckBox.
                if (!(sender is JwCheckBox cb))
                {
                    return;
                }
                // The bool cast throws if IsChecked is null; the exception is caught and logged
                // below.
                if ((bool)cb.IsChecked)
                {
                    // Group mode excludes an explicit selection, so select-all is cleared and the
                    // box locked. Setting IsChecked to false raises Unchecked, which clears the
                    // box only when all of level 0 was selected.
                    checkBox_All.IsChecked = false;
                    checkBox_All.IsEnabled = false;
                    MyJwUnionBox.IsEnabled = false;
                }
                else
                {
                    // Unchecking re-enables the controls but does not restore the previous
                    // select-all state or selection.
                    checkBox_All.IsEnabled = true;
                    MyJwUnionBox.IsEnabled = true;
                }



            }
            catch (Exception ex)
            {

                LoggerHelper.Error(ResourceHelper.GetLanguage(195130), ex);
            }

        }

        /// <summary>
        /// 选中第一个选项卡为选中所有状态发生改变
        /// </summary>
        /// <param name="a"></param>
        private void MyJwUnionBox_Unselected(KeyValueUnionItem a)
        {
            // Raising the guard before touching checkBox_All makes its Checked and Unchecked
            // handlers return at once, so they do not select or clear the whole box in response.
            if (isSetSelected)
                return;
            isSetSelected = true;
            // Select-all mirrors only level 0. For example, with 5 level-0 items and 4 selected,
            // the checkbox becomes unchecked while the other selections stay as they are.
            if (MyJwUnionBox.GetSelectedKeys(0).Count == JwUnionBoxItem_0.Items.Count)
            {
                checkBox_All.IsChecked = true;
            }
            else
            {
                checkBox_All.IsChecked = false;

            }
            isSetSelected = false;
        }
        /// <summary>
        /// Same recomputation as the unselect handler, run after each selection in the box.
        /// </summary>
        private void MyJwUnionBox_Selected(KeyValueUnionItem a)
        {
            if (isSetSelected)
                return;
            isSetSelected = true;
            if (MyJwUnionBox.GetSelectedKeys(0).Count == JwUnionBoxItem_0.Items.Count)
            {
                checkBox_All.IsChecked = true;
            }
            else
            {
                checkBox_All.IsChecked = false;
            }
            isSetSelected = false;
        }

        /// <summary>
        /// 根据是否哪层级分类地域数据
        /// 哪层级的父级为key  value类型为KeyValueUnionItem
        /// 可以方便的获取父类
        /// </summary>
        /// <returns></returns>
        private List<KeyValueUnionItem> ChinaAllRegionGet()
        {
            // Builds a flat list whose first entry is a root item, followed by one item per
            // region. Keys are platform codes from ToCode, and each item's Parent is its parent's
            // platform code or the root key.
            try
            {
                List<KeyValueUnionItem> list = new List<KeyValueUnionItem>();
                List<RegionItem> regionItems = RegionManager.GetAllRegion(EPlatform.omgs_huichuan);
                list.Add(new KeyValueUnionItem
                {
                    Key = ResourceHelper.GetLanguage(7516),
                    Value = ResourceHelper.GetLanguage(195186),
                });
                // Items with code 9999999, code 0 or the name from resource 50362 are left out of
                // the list and the dictionary.
                foreach (RegionItem regionItem in regionItems)
                {
                    //202412 地域增加平台参数
                    if (regionItem.Code == 9999999 || regionItem.Name.Equals(ResourceHelper.GetLanguage(50362)) ||
                        regionItem.Code == 0)
                    {
                        continue;
                    }
                    KeyValueUnionItem item = new KeyValueUnionItem()
                    {
                        Key = RegionManager.ToCode(EPlatform.omgs_huichuan, regionItem.Code).ToString(),//2024 12 转换为平台地域
                        Value = regionItem.Name
                    };
                    item.Parent = (regionItem.Parent == null ? ResourceHelper.GetLanguage(7516) : RegionManager.ToCode(EPlatform.omgs_huichuan, regionItem.Parent.Code).ToString());
                    //特殊处理澳门，台湾，香港 这3个城市无第三级
                    if (regionItem.Name.Equals(ResourceHelper.GetLanguage(195194)) || regionItem.Name.Equals(ResourceHelper.GetLanguage(195202)) || regionItem.Name.Equals(ResourceHelper.GetLanguage(195210)))
                    {
                        item.Parent = ResourceHelper.GetLanguage(7516);
                    }
                    // Creates the bucket on first use so that Add below never hits a missing key.
                    if (!MyJwItemDictionary.ContainsKey(item.Parent))
                    {
                        MyJwItemDictionary[item.Parent] = new List<KeyValueUnionItem>();
                    }
                    MyJwItemDictionary[item.Parent].Add(item);
                    list.Add(item);



                }

                return list;
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ResourceHelper.GetLanguage(195218), ex);
                // Callers get null rather than an empty list when loading fails.
                return null;
            }
        }

        /// <summary>
        /// Re-entrancy guard shared by every selection handler. While it is true, events caused by
        /// the code's own changes to the box or checkbox are ignored.
        /// </summary>
        private bool isSetSelected = false;//如果自动设置   需要结束事件
        /// <summary>
        /// Checking select-all selects every item and makes sure the box is editable.
        /// </summary>
        private void CheckBox_All_Checked(object sender, RoutedEventArgs e)
        {
            if (isSetSelected)
            {
                return;
            }
            isSetSelected = true;
            MyJwUnionBox.SetSelectedAll();
            MyJwUnionBox.IsEnabled = true;
            isSetSelected = false;
        }

        /// <summary>
        /// When a box handler unchecks this, the guard is already set and the user's partial
        /// selection stays. A manual uncheck, where everything at level 0 was selected, clears the
        /// box.
        /// </summary>
        private void CheckBox_All_Unchecked(object sender, RoutedEventArgs e)
        {
            if (isSetSelected)
            {
                return;
            }
            isSetSelected = true;
            if (MyJwUnionBox.GetSelectedKeys(0).Count == JwUnionBoxItem_0.Items.Count)
            {
                MyJwUnionBox.SetSelectedNone();
            }


            MyJwUnionBox.IsEnabled = true;
            isSetSelected = false;

        }

        /// <summary>
        /// Only makes sure the box is editable again. The guard is set and reset with nothing in
        /// between that could raise events.
        /// </summary>
        private void JwCheckBox_Replace_Click(object sender, RoutedEventArgs e)
        {
            if (isSetSelected)
            {
                return;
            }
            isSetSelected = true;
            MyJwUnionBox.IsEnabled = true;
            isSetSelected = false;



        }
        /// <summary>
        /// 全国按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_All_3_Click(object sender, RoutedEventArgs e)
        {
            // Delegates the whole choice to the box's level-3 selection.
            MyJwUnionBox.SetLevelSelected(3);
        }

        /// <summary>
        ///第二，三级  全选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            // 需要获取父类的 名称
            string parent = null;
            // The loop only reads the first item's Parent. parent stays null when the level is
            // empty.
            foreach (JwUnionBoxItem item in JwUnionBoxItem_1.Items)
            {
                parent = item.Parent;
                break;
            }
            // Captures what was selected under this parent before SetLevelSelected changes it.
            // This lets the button toggle: if all 3 of 3 children were already selected, they are
            // removed; if only 2 were, the level is filled.
            List<KeyValueUnionItem> list = MyJwUnionBox.GetSelectedItems(1);
            list = list.FindAll(a => a.Parent == parent);
            MyJwUnionBox.SetLevelSelected(1);
            if (list.Count == JwUnionBoxItem_1.Items.Count)
                MyJwUnionBox.RemoveSelectedKeys(list.Select(a => a.Key).ToArray());
        }

        /// <summary>
        /// 第一级全选按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            string parent = null;
            // Same toggle as the level-1 button, applied to the level-0 items.
            foreach (JwUnionBoxItem item in JwUnionBoxItem_0.Items)
            {
                parent = item.Parent;
                break;
            }
            List<KeyValueUnionItem> list = MyJwUnionBox.GetSelectedItems(0);
            list = list.FindAll(a => a.Parent == parent);
            MyJwUnionBox.SetLevelSelected(0);
            if (list.Count == JwUnionBoxItem_0.Items.Count)
                MyJwUnionBox.RemoveSelectedKeys(list.Select(a => a.Key).ToArray());
        }

        /// <summary>
        /// 已选两项时清空，否则选中第一级
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Near_2_Click(object sender, RoutedEventArgs e)
        {
            // The -1 argument is the same one GetValue uses to read the full selection. When
            // exactly two items are selected the box is cleared, otherwise level 0 is selected.
            if (MyJwUnionBox.GetSelectedItems(-1).Count == 2)
            {
                MyJwUnionBox.SetSelectedNone();
                return;
            }
            MyJwUnionBox.SetLevelSelected(0);
        }

        /// <summary>
        /// 区域刷新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_ReconizeRegion_Click(object sender, RoutedEventArgs e)
        {
            // Errors anywhere in the recognition are logged and the box keeps whatever state it
            // reached before the failure.
            try
            {
                //先保存已选择的



                List<string> selectedAll = MyJwUnionBox.GetSelectedKeys(-1);

                //清空数据
                _ErrorNames = new List<string>();
                // Hides the error indicators of the previous run before the new text is checked.
                Label_ErrorText.Visibility = Visibility.Collapsed;
                Label_ErrorTip.Visibility = Visibility.Collapsed;
                Button_CheckErrorRegion.Visibility = Visibility.Collapsed;
                var customRegion = TextBlock_CustomRegion.Text;
                // Empty input shows only the error label and leaves the selection unchanged.
                if (string.IsNullOrEmpty(customRegion))
                {
                    Label_ErrorText.Visibility = Visibility.Visible;
                    return;
                }
                // Full-width semicolons are normalised first, so both separators split the names.
                customRegion = customRegion.Replace('；', ';');
                List<string> regionName = customRegion.Split(';').ToList();
                List<int> ls = new List<int>();
                List<long> success_regions = new List<long>();
                List<string> successStringLs = new List<string>();

                foreach (string region in regionName)
                {
                    // Skips empty segments, for example the one after a trailing separator in
                    // "A;B;".
                    if (string.IsNullOrEmpty(region))
                    {
                        continue;
                    }
                    //根据名称匹配地域返回结果
                    RegionItem r = RegionManager.GetRegionContainAreaName(region, EPlatform.omgs_huichuan);
                    if (r == null)
                    {
                        // Names with no matching region are collected, and the error tip below is
                        // shown for them.
                        _ErrorNames.Add(region);
                        continue;
                    }

                    int d = RegionManager.ToCode(EPlatform.omgs_huichuan, r.Code);
                    ls.Add(d);
                    //匹配值  如果没有比配到值无加入 返回错误
                    successStringLs = ls.ConvertAll(s => s.ToString());
                    if (selectedAll.Count > 0)
                    {

                        successStringLs.AddRange(selectedAll);

                    }
                    if (successStringLs.Count > 0 && successStringLs != null)
                    {
                        MyJwUnionBox.SetSelectedKeys(successStringLs.ToArray());
                    }

                }
                //将识别不出来的地域显示到页面上
                if (_ErrorNames.Count > 0)
                {
                    Label_ErrorTip.Visibility = Visibility.Visible;
                    Button_CheckErrorRegion.Visibility = Visibility.Visible;
                }

                if (success_regions == null || success_regions.Count == 0)
                {
                    return;
                }
                string regions = MyJson.SerializeObject(success_regions);



                Run_TipsContent.Text = ResourceHelper.GetLanguage(195246);
                Run_SuccessCount.Text = success_regions.Count.ToString();
                TextBlock_SuccessRegion.Visibility = Visibility.Visible;

            }
            catch (Exception ex)
            {

                LoggerHelper.Error(ResourceHelper.GetLanguage(195270), ex);
            }

        }

        /// <summary>
        /// 取消选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_ReconizeCancelRegion_Click(object sender, RoutedEventArgs e)
        {
            // Mirrors the recognize handler but removes matched regions instead of adding them,
            // and does not read the prior selection.
            try
            {
                //清空数据
                _ErrorNames = new List<string>();
                Label_ErrorText.Visibility = Visibility.Collapsed;
                Label_ErrorTip.Visibility = Visibility.Collapsed;
                Button_CheckErrorRegion.Visibility = Visibility.Collapsed;
                var customRegion = TextBlock_CustomRegion.Text;
                if (string.IsNullOrEmpty(customRegion))
                {
                    Label_ErrorText.Visibility = Visibility.Visible;
                    return;
                }

                // Same parsing rules as recognition: full-width separators are normalised and
                // empty segments skipped.
                customRegion = customRegion.Replace('；', ';');
                List<string> regionName = customRegion.Split(';').ToList();
                List<int> ls = new List<int>();
                List<long> success_regions = new List<long>();
                List<string> successStringLs = new List<string>();

                foreach (string region in regionName)
                {
                    if (string.IsNullOrEmpty(region))
                    {
                        continue;
                    }
                    RegionItem r = RegionManager.GetRegionContainAreaName(region, EPlatform.omgs_huichuan);
                    if (r == null)
                    {
                        _ErrorNames.Add(region);
                        continue;
                    }

                    int d = RegionManager.ToCode(EPlatform.omgs_huichuan, r.Code);
                    ls.Add(d);
                    // Each pass removes every code matched so far, so earlier codes are removed
                    // again. Removing already-removed keys is left to the box.
                    successStringLs = ls.ConvertAll(s => s.ToString());
                    if (successStringLs.Count > 0 && successStringLs != null)
                    {
                        MyJwUnionBox.RemoveSelectedKeys(successStringLs.ToArray());
                    }

                }
                //将识别不出来的地域显示到页面上
                if (_ErrorNames.Count > 0)
                {
                    Label_ErrorTip.Visibility = Visibility.Visible;
                    Button_CheckErrorRegion.Visibility = Visibility.Visible;
                }

                if (success_regions == null || success_regions.Count == 0)
                {
                    return;
                }
                string regions = MyJson.SerializeObject(success_regions);

                Run_TipsContent.Text = ResourceHelper.GetLanguage(195328);
                Run_SuccessCount.Text = success_regions.Count.ToString();

            }
            catch (Exception ex)
            {

                LoggerHelper.Error(ResourceHelper.GetLanguage(195270), ex);
            }
        }

        /// <summary>
        /// A single Result instance is shared; GetValue returns it through Success or Fail.
        /// </summary>
        public Result<RegionEditModel> Result { get; private set; } = new Result<RegionEditModel>();

        /// <summary>
        /// The checks run in order of priority: select-all, then group mode, then the box
        /// selection.
        /// </summary>
        public Result<RegionEditModel> GetValue()
        {
            List<KeyValueUnionItem> list = MyJwUnionBox.GetSelectedItems(-1);
            RegionEditModel model = new RegionEditModel();
            if (checkBox_All.IsChecked == true)
            {
                model.replace = true;
                model.regions = new int[0];
                // rtype 1 with an empty region array stands for the select-all choice.
                model.rtype = 1;
            }
            else
            {
                // Group mode returns at once, skipping the replace, same_regions and isM handling
                // below.
                if ((bool)checkBox_GroupRegion.IsChecked)
                {
                    model.replace = true;
                    model.rtype = -1;
                    model.regions = new int[0];
                    return Result.Success(model);
                }
                if (list == null || list.Count <= 0)
                {

                    // An empty selection fails, except in batch mode with replace unchecked. There
                    // it falls through with regions unset and replace false.
                    if (!isBatch || (bool)JwCheckBox_Replace.IsChecked)
                    {
                        return Result.Fail(ResourceHelper.GetLanguage(195356));
                    }

                }
                else
                {
                    model.rtype = 0;
                    List<int> ss = new List<int>();
                    // Keys are the platform codes the box holds as strings, turned back into ints
                    // with ToInt(0).
                    ss = MyJwUnionBox.GetSelectedItems(-1).Select(a => a.Key).Select(b => b.ToInt(0)).ToList();
                    model.regions = ss.ToArray();
                }
            }

            //这里注意逻辑 目前来看  如果选择的是全国  默认是覆盖方式  页面应该是隐藏覆盖多选状态
            if (JwCheckBox_Replace.Visibility == Visibility.Collapsed)
            {
                model.replace = true;
            }
            else
            {
                if (model.rtype == 1)
                {
                    model.replace = true;
                }
                else
                {
                    model.replace = (bool)JwCheckBox_Replace.IsChecked;
                }
            }

            // In batch mode same_regions holds the intersection loaded by SetMuiltyValue,
            // otherwise the current regions. For example, an intersection of [1,2] with a
            // selection of [1,2,3] gives same_regions [1,2] and regions [1,2,3].
            model.same_regions = _AllRegions;
            if (_AllRegions == null)
            {
                model.same_regions = model.regions;

            }
            // Tells the consumer whether the values come from a multi-account edit.
            model.isM = isBatch;

            return Result.Success(model);
        }

        public void SetValue(RegionEditModel data)
        {
            // No data is shown as everything selected.
            if (data == null)
            {
                MyJwUnionBox.SetSelectedAll();
                return;
            }
            if (data.regions != null)
            {
                //单独属性 集团投放
                if (data.rtype == -1 || (data.regions.Length == 1 && data.regions[0] == -1))
                {

                    checkBox_All.IsEnabled = false;
                    MyJwUnionBox.IsEnabled = false;
                    checkBox_GroupRegion.IsChecked = true;
                    return;
                }
            }

            if (data.regions != null)
            {
                // regions take precedence and are copied into same_regions on the caller's object.
                data.same_regions = data.regions;
            }
            //进入父类模型设置值的时候进行判断
            List<string> ls = new List<string>();
            //需要进行选择地域判断
            if (data.same_regions == null)
            {
                if (ls == null || ls.Count == 0)
                {
                    MyJwUnionBox.SetSelectedAll();
                    return;
                }
                MyJwUnionBox.SetSelectedKeys(ls.ToArray());
                return;

            }
            // Keys are compared as strings, matching the ToString form the box uses for region
            // codes. An empty array is also shown as everything selected.
            List<string> selectedAll = data.same_regions.ToList().ConvertAll(a => a.ToString());
            if (selectedAll == null || selectedAll.Count == 0)
            {
                MyJwUnionBox.SetSelectedAll();
                return;
            }
            MyJwUnionBox.SetSelectedKeys(selectedAll.ToArray());




        }

        private List<long> AccIdList = new List<long>();

        /// <summary>
        /// Names from the last recognize or cancel run that matched no region; each run resets it.
        /// </summary>
        private List<string> _ErrorNames = new List<string>();

        /// <summary>
        /// Intersection set by SetMuiltyValue, null until it completes; GetValue uses it for
        /// same_regions.
        /// </summary>
        private int[] _AllRegions = null;

        /// <summary>
        /// Set to true by SetMuiltyValue and not reset here. It relaxes the empty-selection check
        /// in GetValue.
        /// </summary>
        private bool isBatch = false;

        /// <summary>
        /// 地域批量  选中所有账户选中地域的交集
        /// </summary>
        /// <param name="aKeys"></param>
        public void SetMuiltyValue(Func<List<QuaveNor.Model.SelectedIndex<long>>> aKeys, bool isGroup = false)
        {
            try
            {
                isBatch = true;
                InvokeLoading(true);
                ThreadHelper.NewThread(() =>
                {



                    List<QuaveNor.Model.SelectedIndex<long>> ss = aKeys?.Invoke();

                    // Nothing to load: the loading indicator is hidden and the box is left
                    // untouched.
                    if (ss == null || ss.Count == 0)
                    {
                        InvokeLoading(false);


                        return;
                    }
                    //第一次获取到的 地域模型
                    RegionEditModel _AllModel = null;
                    RegionEditModel model = new RegionEditModel();
                    foreach (var item in ss)
                    {
                        if (isGroup)
                        {
                            //做一个扩展 代表获取的是集团投放共同的地区
                            model = BGroup.GetSameRegion(item.accId, item.keys);
                        }
                        else
                        {
                            model = BPlan.GetSameRegion(item.accId, item.keys);
                        }
                        //处理全国投放  以及 数据为null的情况
                        //这里注意逻辑 目前来看  如果选择的是全国  默认是覆盖方式     不做为选中最大交集  页面也应该是隐藏覆盖多选状态
                        if (model == null || (model.rtype == 1 && model.same_regions == null))
                        {
                            InvokeLoading(false);
                            return;
                        }
                        if (_AllModel == null)
                        {
                            // The first account with a non-empty list seeds the intersection.
                            // Accounts with empty lists are skipped both here and when
                            // intersecting.
                            if (model.same_regions != null && model.same_regions.Count() != 0)
                            {
                                _AllModel = model;

                            }


                        }
                        else
                        {
                            if (_AllModel != null)
                            {
                                if (model.same_regions != null && model.same_regions.Count() != 0)
                                {
                                    // Example: lists [1,2,3], [] and [2,3,4] end as [2,3].
                                    // Intersect also drops duplicate codes.
                                    _AllModel.same_regions = _AllModel.same_regions.Intersect(model.same_regions).ToList().ToArray();
                                }
                                else
                                {
                                    _AllModel.same_regions = _AllModel.same_regions;
                                }

                            }


                        }
                    }
                    // UI state is touched only through InvokeHelper. If no account had regions,
                    // _AllModel is null and SetValue selects everything.
                    InvokeHelper.Invoke(() =>
                    {
                        this._AllRegions = _AllModel?.same_regions;

                        SetValue(_AllModel);
                    });

                    InvokeLoading(false);
                });
                // Runs right after the worker starts, before any data arrives.
                JwCheckBox_Replace.Visibility = Visibility.Visible;
            }
            catch (Exception ex)
            {

                // Only failures while starting the worker reach this catch, not exceptions thrown
                // inside it.
                LoggerHelper.Error(ResourceHelper.GetLanguage(27640), ex);
            }
        }

        /// <summary>
        /// Exposes GetValue to the popup base, so a failed validation becomes the filter result.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        public void GetAccid(List<long> accId)
        {
            // Keeps the caller's list reference.
            AccIdList = accId;
        }
        private void InvokeLoading(bool aValue)
        {
            // Marshals to the UI thread so the worker in SetMuiltyValue can toggle the indicator.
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
    }
}
