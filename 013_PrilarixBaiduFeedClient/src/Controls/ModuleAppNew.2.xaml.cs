/*
 * Builds a popup that edits one app-targeting setting in one of three modes: none, by app
 * category, or by a custom list of apps. Category mode fills a multi-level selector from the
 * AppIndustry enum source. It mirrors the chosen keys, with their ancestors added by GetKeys, into
 * _SelectedSampleData and a tree that shows them. Custom mode searches apps on a pool thread,
 * moves the results into TalentData on the UI thread, and copies checked or dialog-picked apps
 * into _SelectedNameSampleData behind JwSelectBox_Custom. SetValue loads a saved TargetAppData
 * into these lists and controls, and GetValue, also reached through ResultFilter, reads the
 * controls back and checks them.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor.Feed.Baidu;
using QuaveNor.Feed.Baidu.Model;
using log4net;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// ModuleAppNew.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleAppNew : UserControlPopup, IResultFilter<TargetAppData>
    {

        public Result<TargetAppData> Result { get; } = new Result<TargetAppData>();

        /// <summary>
        /// Account id passed to the app search and to the AppName dialog; it is set by the
        /// two-argument constructor, SetAccid or SetAccountId.
        /// </summary>
        long AccId;



        /// <summary>
        /// OS type passed with every search and to the AppName dialog.
        /// </summary>
        int OsType;

        /// <summary>
        /// Full category list, filled once by SampleSource; level-1 nodes get Parent "-1", which
        /// GetKeys treats as the root. The selection handler and SetValue both look keys up in this
        /// list.
        /// </summary>
        List<KeyValueUnionItem> SampleData = new List<KeyValueUnionItem>
        {
        };

        /// <summary>
        /// 保存分类
        /// </summary>
        private List<KeyValueUnionItem> _SelectedSampleData = new List<KeyValueUnionItem>();

        /// <summary>
        /// 保存名称
        /// </summary>
        private List<KeyValueItem> _SelectedNameSampleData = new List<KeyValueItem>();

        /// <summary>
        /// Search results bound to ListBox_App; the search path changes it only inside
        /// InvokeHelper.Invoke, and the select-all handler changes it from its click on the UI
        /// thread.
        /// </summary>
        ObservableCollection<CustomAppInfo> TalentData = new ObservableCollection<CustomAppInfo>();

        /// <summary>
        /// The chained this() runs InitializeComponent and InitEvent before AccId and OsType are
        /// assigned, so anything InitEvent reads from them sees their default values.
        /// </summary>
        public ModuleAppNew(long aAccId, int aOsType) : this()
        {
            AccId = aAccId;
            OsType = aOsType;
        }

        public ModuleAppNew()
        {
            InitializeComponent();
            InitEvent();
        }

        /// <summary>
        /// Wires control events, binds TalentData and builds the category data, so SampleData is
        /// filled before any selection change or SetValue looks keys up in it.
        /// </summary>
        void InitEvent()
        {
            TextBox_SearchApp.SearchEvent += Search;
            JwButton_All_Clice.Click += AppSelectAll_Clice;
            ListBox_App.ItemsSource = TalentData;
            JwButton_AddInput.Click += BtnList_Click;

            MyJwUnionBox_Category.SetDataSource(SampleSource(AccId));
            MyJwUnionBox_Category.SelectionChanged += JwUnionBoxItem_SelectionChanged;
            JwButton_All_0.Click += JwButton_All_0_Click;
            JwButton_All_1.Click += JwButton_All_1_Click;
            JwButton_All_2.Click += JwButton_All_2_Click;
            JwUnionBoxSelectedTree_AppCategory.Deleted += AppNameMethod_Deleted;
            JwButton_AppCategoryClear.Click += AppNameMethod_Clear;
            JwGroupBox_App.SelectionChanged += JwGroupBox_App_SelectionChanged;
            // The select box's DeleteItem event goes to SelectBox_CustomMethod_Add, which removes
            // the deleted app from _SelectedNameSampleData.
            JwSelectBox_Custom.DeleteItem += SelectBox_CustomMethod_Add;
        }

        /// <summary>
        /// 应用名称--分类--清空选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppNameMethod_Clear(object sender, RoutedEventArgs e)
        {
            _SelectedSampleData.Clear();
            // The selector is cleared as well, because the selection handler rebuilds the list
            // from the selector and would otherwise restore the removed categories on the next
            // change.
            MyJwUnionBox_Category.SetSelectedNone(false);
            JwUnionBoxSelectedTree_AppCategory.SetDataSource(_SelectedSampleData);
        }

        /// <summary>
        /// 应用名称--分类--删除
        /// </summary>
        /// <param name="data"></param>
        private void AppNameMethod_Deleted(KeyValueUnionItem data)
        {
            // Removes the deleted node, then its children, then their children, covering three
            // levels. Example: deleting A with child B and grandchild C removes A, then B (Parent
            // A), then C (Parent B). Nodes below the third level are not searched.
            _SelectedSampleData.Remove(data);
            List<KeyValueUnionItem> vStringExtensionList = _SelectedSampleData.FindAll(c => c.Parent == data.Key);
            List<KeyValueUnionItem> vAllList = new List<KeyValueUnionItem>();
            foreach (KeyValueUnionItem item in vStringExtensionList)
            {
                _SelectedSampleData.Remove(item);
                vAllList.AddRange(_SelectedSampleData.FindAll(c => c.Parent == item.Key));
            }
            foreach (var item in vAllList)
            {
                _SelectedSampleData.Remove(item);
            }
            JwUnionBoxSelectedTree_AppCategory.SetDataSource(_SelectedSampleData);
            // The tree's level-2 keys are pushed back into the selector so its checks match what
            // the tree now shows.
            var tSource = JwUnionBoxSelectedTree_AppCategory.GetDataList(2).Select(c => c.Key).ToArray();
            MyJwUnionBox_Category.SetSelectedKeys(tSource);
        }

        /// <summary>
        /// 应用分类选择
        /// </summary>
        private void JwUnionBoxItem_SelectionChanged(List<KeyValueUnionItem> aSelectedAdd, List<KeyValueUnionItem> aSelectedRemove)
        {
            // The selection is rebuilt from all three selector levels on each change, in the order
            // 2, 1, 0, rather than from the added and removed lists.
            List<KeyValueUnionItem> vSampleDataTemp = new List<KeyValueUnionItem>();
            var vThree = MyJwUnionBox_Category.GetSelectedItems(2);
            var vTwo = MyJwUnionBox_Category.GetSelectedItems(1);
            var vOne = MyJwUnionBox_Category.GetSelectedItems(0);
            foreach (var item in vThree)
            {
                vSampleDataTemp.Add(item);
            }
            foreach (var item in vTwo)
            {
                vSampleDataTemp.Add(item);
            }
            foreach (var item in vOne)
            {
                vSampleDataTemp.Add(item);
            }
            // GetKeys returns the chosen keys plus every ancestor up to the "-1" root so the tree
            // can show whole paths; Find then maps each key back to its SampleData item.
            var vAppCategoryIds = GetKeys(SampleData, vSampleDataTemp.Select(c => c.Key).ToList());
            _SelectedSampleData.Clear();
            _SelectedSampleData.AddRange(vAppCategoryIds.Select(_ => SampleData.Find(c => c.Key == _)));
            JwUnionBoxSelectedTree_AppCategory.SetDataSource(_SelectedSampleData);
        }

        /// <summary>
        /// Each of the three level buttons selects a whole level, 0, 1 or 2, of the category
        /// selector.
        /// </summary>
        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox_Category.SetLevelSelected(1);
        }

        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox_Category.SetLevelSelected(0);
        }

        private void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox_Category.SetLevelSelected(2);
        }

        /// <summary>
        /// Converts the AppIndustry enum source into selector items: Key is the enum key, Value its
        /// desc, and Parent the pId except on level 1, where it is "-1". Items are appended to
        /// SampleData itself, so a second call would hold every node twice; InitEvent calls it
        /// once.
        /// </summary>
        private List<KeyValueUnionItem> SampleSource(long a)
        {
            foreach (var item in BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.AppIndustry))
            {
                KeyValueUnionItem vKeyValueItem = new KeyValueUnionItem();
                vKeyValueItem.Key = item.Key.ToString();
                vKeyValueItem.Value = item.Value.desc;
                if (item.Value.level != 1)
                {
                    vKeyValueItem.Parent = item.Value.pId.ToString();
                }
                else
                {
                    vKeyValueItem.Parent = "-1";
                }
                SampleData.Add(vKeyValueItem);
            }
            return SampleData;
        }

        /// <summary>
        /// Keeps the raw pId as Parent for every node, level 1 included.
        /// </summary>
        List<KeyValueUnionItem> SourceData()
        {
            List<KeyValueUnionItem> vList = new List<KeyValueUnionItem>();
            foreach (var item in BaiduFeedEnumManager.GetSource(BaiduFeedClassifyEnum.AppIndustry))
            {
                KeyValueUnionItem vKeyValueItem = new KeyValueUnionItem();
                vKeyValueItem.Key = item.Key.ToString();
                vKeyValueItem.Value = item.Value.desc;
                vKeyValueItem.Parent = item.Value.pId.ToString();
                vList.Add(vKeyValueItem);
            }
            return vList;
        }

        /// <summary>
        /// Adds every checked search result whose id is not yet in _SelectedNameSampleData, so
        /// pressing twice adds no duplicates, then rebinds the select box.
        /// </summary>
        private void BtnList_Click(object sender, RoutedEventArgs e)
        {
            foreach (CustomAppInfo item in TalentData)
            {
                if (item.isCheck == true && _SelectedNameSampleData.Find(c => c.Key == item.id) == null)
                {
                    _SelectedNameSampleData.Add(new KeyValueItem { Key = item.id, Value = item.name });
                }
            }
            JwSelectBox_Custom.SetDataSource(_SelectedNameSampleData);
        }

        /// <summary>
        /// Toggles every result's check state by the button label: "全选" checks all and switches the
        /// label to "取消", and "取消" does the reverse. With an empty list nothing changes, the label
        /// included.
        /// </summary>
        private void AppSelectAll_Clice(object sender, RoutedEventArgs e)
        {

            ObservableCollection<CustomAppInfo> nvTalentData = new ObservableCollection<CustomAppInfo>();
            if (TalentData != null && TalentData.Count > 0)
            {
                foreach (var item in TalentData)
                {
                    nvTalentData.Add(item);
                }

                // Any label other than the two known texts leaves nvBool false, so every item ends
                // up unchecked and the label stays as it is.
                var nvBool = false;
                if ((string)JwButton_All_Clice.Content == "全选")
                {
                    nvBool = true;
                    JwButton_All_Clice.Content = "取消";
                }
                else if ((string)JwButton_All_Clice.Content == "取消")
                {
                    nvBool = false;
                    JwButton_All_Clice.Content = "全选";
                }

                // Items are rebuilt rather than changed in place, so the bound ListBox refreshes
                // through the collection's Clear and Add notifications.
                TalentData.Clear();
                foreach (var item in nvTalentData)
                {
                    TalentData.Add
                            (
                            new CustomAppInfo
                            {
                                id = item.id,
                                name = item.name,
                                osType = item.osType.ToString(),
                                isCheck = nvBool
                            }
                            );
                }
            }
        }

        /// <summary>
        /// 搜索
        /// </summary>
        /// <param name="aValue"></param>
        private void Search(string aValue)
        {
            try
            {
                // Empty text clears the results at once; any other text shows the loading label
                // and hands the query to Search_Item on a pool thread, so the UI does not wait for
                // the request.
                if (string.IsNullOrEmpty(aValue))
                {
                    //清空
                    InvokeHelper.Invoke(() => TalentData.Clear());
                    return;
                }

                InvokeHelper.Invoke(() => this.Label_Loading.Visibility = Visibility.Visible);

                ThreadPoolHelper.Work(() => Search_Item(aValue));
            }
            catch (Exception ex)
            {
                LogHelper.Default.Error("ModuleAppNew.UpdateSelectBox:", ex);
            }
        }

        private void Search_Item(string aValue)
        {
            try
            {

                // Runs on a pool thread, so every change to TalentData and Label_Loading goes
                // through InvokeHelper.Invoke.
                var vValueInfo = QuaveNor.Feed.Baidu.Search.GetAppInfo(AccId, aValue, OsType);
                // When there are no results, the list is cleared and the loading icon is hidden.
                if (vValueInfo.Datas == null || vValueInfo.Datas.Length == 0)
                {
                    InvokeHelper.Invoke(() =>
                    {
                        TalentData.Clear();
                        this.Label_Loading.Visibility = Visibility.Hidden;
                    });
                    return;
                }
                InvokeHelper.Invoke(() =>
                {
                    // Earlier results are replaced, not merged; new items leave isCheck at its
                    // default.
                    TalentData.Clear();
                    foreach (SearchAppInfo item in vValueInfo.Datas)
                    {
                        TalentData.Add(new CustomAppInfo
                        {
                            id = item.id,
                            name = item.name,
                            osType = item.osType.ToString(),
                        });
                    };
                    this.Label_Loading.Visibility = Visibility.Hidden;
                }
                );
            }
            catch (Exception ex)
            {
                // On failure the error is logged, and the list and loading label are reset the
                // same way as for an empty result.
                LogHelper.Default.Error("ModuleAppNew.UpdateSelectBox:", ex);
                InvokeHelper.Invoke(() =>
                {
                    TalentData.Clear();
                    this.Label_Loading.Visibility = Visibility.Hidden;
                });
            }
        }


        /// <summary>
        /// SetAccid and SetAccountId both only replace AccId; the new id takes effect from the next
        /// search or AppName dialog.
        /// </summary>
        public void SetAccid(long aAcid)
        {
            AccId = aAcid;
        }
        /// <summary>
        /// 达人自定义--清空选中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Custom_clect_Click(object sender, RoutedEventArgs e)
        {
            _SelectedNameSampleData.Clear();
            JwSelectBox_Custom.SetDataSource(_SelectedNameSampleData);
        }

        private void JwButton_All_clect_Click(object sender, RoutedEventArgs e)
        {
            _SelectedSampleData.Clear();
        }

        public void SetAccountId(long accountId)
        {
            AccId = accountId;
        }

        private void SelectBox_CustomMethod_Deleted(JwSelectBox aJwSelectBox, JwSelectBoxItem aKvItem)
        {
            // Removes the category whose key matches the given select-box item; with no match
            // nothing happens.
            var vKeyValueItem = _SelectedSampleData.Find(c => c.Key == aKvItem.Key);
            if (vKeyValueItem != null)
            {
                _SelectedSampleData.Remove(vKeyValueItem);
            }
        }
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Opens the AppName dialog with the current account and OS type; only a true dialog
            // result merges its picks, skipping ids already in the list.
            AppName Temp = new AppName(AccId, OsType);
            if (ShellWindow.PopupShowDialog("添加APP", Temp, Window.GetWindow(this)))
            {
                foreach (var item in Temp.Result.Data)
                {
                    if (_SelectedNameSampleData.Find(c => c.Key == item.id) == null)
                    {
                        _SelectedNameSampleData.Add(new KeyValueItem { Key = item.id, Value = item.name });
                    }
                }
                JwSelectBox_Custom.SetDataSource(_SelectedNameSampleData);
            }
        }
        /// <summary>
        /// 达人自定义--删除
        /// </summary>
        /// <param name="aJwSelectBox"></param>
        /// <param name="aKvItem"></param>
        private void SelectBox_CustomMethod_Add(JwSelectBox aJwSelectBox, JwSelectBoxItem aKvItem)
        {
            // Attached to JwSelectBox_Custom.DeleteItem in InitEvent, so the list follows removals
            // made in the box; the box itself is not rebound here.
            var vKeyValueItem = _SelectedNameSampleData.Find(c => c.Key == aKvItem.Key);
            if (vKeyValueItem != null)
            {
                _SelectedNameSampleData.Remove(vKeyValueItem);
            }
        }

        private void JwGroupBox_App_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Mode 0 hides the whole app panel; mode 1 shows the category group, and any other
            // non-zero key shows the custom group.
            int tValue = JwGroupBox_App.GetSelectedKey<int>();
            if (tValue == 0)
            {
                StackPanel_App.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_App.Visibility = Visibility.Visible;
                if (tValue == 1)
                {
                    JwGroupBox_Category.Visibility = Visibility.Visible;
                    JwGroupBox_Custom.Visibility = Visibility.Collapsed;
                }
                else
                {
                    JwGroupBox_Category.Visibility = Visibility.Collapsed;
                    JwGroupBox_Custom.Visibility = Visibility.Visible;
                }
            }
        }

        public Result<TargetAppData> GetValue()
        {
            // Mode 0, or any key other than 1 and 2, falls through to a success with
            // operator_exclude and no IDList or Behavior.
            var val = JwGroupBox_App.GetSelectedKey<int>();
            TargetAppData targetData = new TargetAppData();

            List<TargetAppData> targetList = new List<TargetAppData>();

            targetData.Type = TargetOperator.operator_exclude;
            if (val == 1)
            {
                targetData.Type = TargetOperator.operator_include;
                int category = JwGroupBox_Category.GetSelectedKey<int>();

                // Behavior holds one value, the key chosen in JwGroupBox_Category.
                targetData.Behavior = new int[] { category };

                // IDList takes only the keys GetDataList(2) returns; a null list counts as empty
                // and fails below.
                var dataList = JwUnionBoxSelectedTree_AppCategory.GetDataList(2);
                List<string> ids = new List<string>();
                if (dataList != null)
                {
                    foreach (var item in dataList)
                    {
                        ids.Add(item.Key);
                    }
                }


                targetData.IDList = ids.Select(_ => new KeyValueItem(_)).ToArray();
                if (ids == null || ids.Count == 0)
                    return Result.Fail("至少指定一条应用分类定向");

                return Result.Success(targetData);
            }
            else if (val == 2)
            {
                // Custom mode accepts between 1 and 100 selected apps; 100 is the same limit
                // SetShow displays.
                targetData.Type = TargetOperator.operator_custom_include;

                int custom_behavior = JwGroupBox_Custom.GetSelectedKey<int>();
                targetData.Behavior = new int[] { custom_behavior };

                var select = JwSelectBox_Custom.GetSelectedItems();
                if (select == null || select.Count == 0)
                    return Result.Fail("至少指定一条应用分类定向");
                if (select.Count > 100)
                    return Result.Fail("应用定向个数最大100个");
                // Both key and value of each app are kept, so SetValue can show names without a
                // new search.
                targetData.IDList = select.Select(_ => new KeyValueItem(_.Key, _.Value)).ToArray();

                return Result.Success(targetData);
            }

            return Result.Success(targetData);
        }

        public void SetValue(TargetAppData data)
        {
            // Both lists are cleared first, so loading replaces any earlier state instead of
            // adding to it.
            _SelectedSampleData.Clear();
            _SelectedNameSampleData.Clear();

            // A null value or null IDList selects mode 0 and returns before the tree, selector and
            // select box are rebound.
            if (data == null || data.IDList == null)
            {
                JwGroupBox_App.SetSelectedByKey(0);
                return;
            }

            // operator_exclude or an empty IDList also means mode 0; the lists stay empty and the
            // rebinding at the end clears the controls.
            if (data == null || data.Type.Equals(TargetOperator.operator_exclude) || data.IDList == null || data.IDList.Length == 0)
            {
                JwGroupBox_App.SetSelectedByKey(0);
            }
            else if (data.Type.Equals(TargetOperator.operator_include))
            {
                var vDataList = SampleData;

                // Saved ids are expanded with their ancestors through GetKeys over SampleData, so
                // the tree shows whole paths just as after a selection change.
                var _ids = GetKeys(vDataList, data.IDList.Select(_ => _.Key).ToList());
                _SelectedSampleData.AddRange(_ids.Select(_ => vDataList.Find(c => _ == c.Key)));

                JwGroupBox_App.SetSelectedByKey(1);
                JwGroupBox_Category.SetSelectedByKey(data.Behavior);

            }
            else if (data.Type.Equals(TargetOperator.operator_custom_include))
            {
                _SelectedNameSampleData.AddRange(data.IDList.Select(c => new KeyValueItem(c.Key, c.Value)));
                JwGroupBox_App.SetSelectedByKey(2);
                JwGroupBox_Custom.SetSelectedByKey(data.Behavior);
            }
            // The tree is rebound before its level-2 keys are read back, so the selector is
            // checked from the new state; the select box is then rebound too.
            JwUnionBoxSelectedTree_AppCategory.SetDataSource(_SelectedSampleData);
            var tSource = JwUnionBoxSelectedTree_AppCategory.GetDataList(2).Select(c => c.Key).ToArray();
            MyJwUnionBox_Category.SetSelectedKeys(tSource);
            JwSelectBox_Custom.SetDataSource(_SelectedNameSampleData);
        }

        public List<string> GetKeys(List<KeyValueUnionItem> datas, List<string> keys)
        {
            // Returns keys together with all their ancestors in datas, walking up by Parent.
            // Example: A (Parent "-1"), B (Parent A), C (Parent B) and keys [C]: the parents give
            // {B}, the recursive call on [B] returns A and B, and C is added, giving A, B and C.
            HashSet<string> result = new HashSet<string>();

            var lastKeys = datas.FindAll(c => keys.Contains(c.Key)).Select(c => c.Parent).ToList();

            // Keys that match no item in datas give an empty list, not the keys themselves.
            if (lastKeys == null || lastKeys.Count <= 0) return result.ToList();

            foreach (var item in lastKeys)
            {
                if (item == "-1") continue;
                result.Add(item);
            }

            // When every matched parent is "-1", the input keys are the top of the walk and come
            // back without duplicates.
            if (result.Count <= 0) return keys.Distinct().ToList();

            // The recursion stops at "-1" parents or at a parent that matches no item; set
            // semantics drop ancestors shared by several keys.
            foreach (var item in GetKeys(datas, result.ToList()))
            {
                result.Add(item);
            }

            foreach (var item in keys)
            {
                result.Add(item);
            }

            return result.ToList();
        }

        /// <summary>
        /// Returns GetValue, so the filter result and GetValue agree.
        /// </summary>
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }
        /// <summary>
        /// Shows how many apps are added; the 100 in the text matches the limit GetValue enforces
        /// in custom mode.
        /// </summary>
        public void SetShow(int curNum)
        {
            SetDesc("已添加" + curNum.ToString() + "个应用，最多100个");
        }
    }
}
