/*
 * Provides a popup control for choosing app targeting: none, apps by category, or a custom list of
 * apps. The category side loads the AppIndustry enum source into a three-level selector, expands
 * each selection with its ancestors through GetKeys, and shows the result in a tree backed by
 * _SelectedSampleData. The custom side runs app searches on a pool thread, posts results into
 * TalentData on the UI thread, and gathers checked or dialog-picked apps into
 * _SelectedNameSampleData for JwSelectBox_Custom. SetValue turns a saved TargetAppData into
 * control state, and GetValue, also reached through ResultFilter, converts it back with
 * validation.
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
using BaiduFeedEnumManager = QuaveNor.BaiduFeedEnumManager;
using BaiduFeedClassifyEnum = QuaveNor.BaiduFeedClassifyEnum;
using SearchAppInfo = QuaveNor.Model.SearchAppInfo;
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
        /// Account id used by app searches and the AppName dialog; the two-argument constructor,
        /// SetAccid and SetAccountId set it.
        /// </summary>
        long AccId;

        /// <summary>
        /// OS type sent with each search and given to the AppName dialog.
        /// </summary>
        int OsType;

        /// <summary>
        /// Category list built once by SampleSource, with level-1 nodes marked by Parent "-1"; the
        /// selection handler looks keys up here.
        /// </summary>
        List<KeyValueUnionItem> SampleData = new List<KeyValueUnionItem>
        {
        };

        /// <summary>
        /// 保存分类
        /// </summary>
        private List<KeyValueUnionItem> _SelectedSampleData = new List<KeyValueUnionItem>();

        /// <summary>
        /// Custom apps chosen for targeting; BtnList_Click and BtnAdd_Click skip keys already
        /// present.
        /// </summary>
        private List<KeyValueItem> _SelectedNameSampleData = new List<KeyValueItem>();

        /// <summary>
        /// Search results shown in ListBox_App; the search code touches it only through
        /// InvokeHelper.Invoke.
        /// </summary>
        ObservableCollection<CustomAppInfo> TalentData = new ObservableCollection<CustomAppInfo>();

        /// <summary>
        /// this() runs InitializeComponent and InitEvent first, so InitEvent sees AccId and OsType
        /// at their defaults; the assignments here matter from the first search on.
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
        /// Hooks up control events, binds TalentData and fills the category selector, so SampleData
        /// is ready before any selection change.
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
            // JwSelectBox_Custom.DeleteItem is routed to SelectBox_CustomMethod_Add, which drops
            // the deleted app from _SelectedNameSampleData.
            JwSelectBox_Custom.DeleteItem += SelectBox_CustomMethod_Add;
        }

        /// <summary>
        /// Empties the category selection in the list, the selector and the tree together, so a
        /// later selection change, which reads the selector, cannot bring old keys back.
        /// </summary>
        private void AppNameMethod_Clear(object sender, RoutedEventArgs e)
        {
            _SelectedSampleData.Clear();
            MyJwUnionBox_Category.SetSelectedNone(false);
            JwUnionBoxSelectedTree_AppCategory.SetDataSource(_SelectedSampleData);
        }

        /// <summary>
        /// Removes the deleted node, its children and its grandchildren. Example: deleting A where
        /// B has Parent A and C has Parent B removes A, then B, then C; nothing deeper is searched.
        /// </summary>
        private void AppNameMethod_Deleted(KeyValueUnionItem data)
        {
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
            // Feeding the tree's level-2 keys back into the selector keeps both controls showing
            // the same selection.
            var tSource = JwUnionBoxSelectedTree_AppCategory.GetDataList(2).Select(c => c.Key).ToArray();
            MyJwUnionBox_Category.SetSelectedKeys(tSource);
        }

        /// <summary>
        /// Rebuilds the chosen keys from every selected level. GetKeys adds the ancestors so the
        /// tree can show whole paths. The results replace the earlier contents of
        /// _SelectedSampleData.
        /// </summary>
        private void JwUnionBoxItem_SelectionChanged(List<KeyValueUnionItem> aSelectedAdd, List<KeyValueUnionItem> aSelectedRemove)
        {
            List<KeyValueUnionItem> vSampleDataTemp = new List<KeyValueUnionItem>();
            // Levels are read in the order 2, 1, 0; repeated keys do no harm, because GetKeys
            // gathers them in a set or deduplicates them.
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
            var vAppCategoryIds = GetKeys(SampleData, vSampleDataTemp.Select(c => c.Key).ToList());
            _SelectedSampleData.Clear();
            // Find maps each key back to its item in SampleData, whose level-1 Parent "-1" is
            // where the walk in GetKeys stops.
            _SelectedSampleData.AddRange(vAppCategoryIds.Select(_ => SampleData.Find(c => c.Key == _)));
            JwUnionBoxSelectedTree_AppCategory.SetDataSource(_SelectedSampleData);
        }

        /// <summary>
        /// The three level buttons each select one whole level, 0, 1 or 2, of the category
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
        /// Turns the AppIndustry enum source into selector items: Key from the enum key, Value from
        /// desc, Parent from pId below level 1 and "-1" on level 1. It appends to SampleData
        /// itself, so a second call would duplicate every node; InitEvent calls it once.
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
        /// Builds a fresh list from the same enum source, with every Parent taken from the raw pId,
        /// level 1 included; SetValue walks ancestors over this list.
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
        /// Copies each checked search result into the custom list unless its id is already there,
        /// then rebinds the select box.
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
        /// Uses the button label as the toggle state: "全选" checks every result and relabels to
        /// "取消", and "取消" unchecks and relabels back. An empty list leaves everything unchanged.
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

                // New items are created with the chosen isCheck, so the bound list redraws through
                // the collection's Clear and Add notifications; an unknown label unchecks all.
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

        private void Search(string aValue)
        {
            try
            {
                // Blank text clears the results on the spot; otherwise the loading label appears
                // and Search_Item runs on a pool thread, keeping the UI responsive during the
                // request.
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

                // Executes on a pool thread; each UI update below is wrapped in
                // InvokeHelper.Invoke.
                var vValueInfo = SDK.Baidu.Feed.Search.GetAppInfo(AccId, aValue, OsType);
                // When no apps come back, the old results are cleared and the loading icon is
                // hidden before returning.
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
                    // New results replace the old ones, and each new item starts with isCheck at
                    // its default.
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
                LogHelper.Default.Error("ModuleAppNew.UpdateSelectBox:", ex);
            }
        }


        /// <summary>
        /// SetAccid and SetAccountId each just overwrite AccId, which the next search or AppName
        /// dialog then uses.
        /// </summary>
        public void SetAccid(long aAcid)
        {
            AccId = aAcid;
        }

        private void JwButton_Custom_clect_Click(object sender, RoutedEventArgs e)
        {
            // The select box is rebound so it shows the emptied list.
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
            // Drops the category whose key equals the select-box item's key, if one is found.
            var vKeyValueItem = _SelectedSampleData.Find(c => c.Key == aKvItem.Key);
            if (vKeyValueItem != null)
            {
                _SelectedSampleData.Remove(vKeyValueItem);
            }
        }
        private void BtnAdd_Click(object sender, RoutedEventArgs e)
        {
            // Shows the AppName dialog for the current account and OS type; when it returns true,
            // its picks are merged, skipping ids already listed.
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
        /// Handles JwSelectBox_Custom.DeleteItem, keeping the list in step with removals in the box
        /// without rebinding it.
        /// </summary>
        private void SelectBox_CustomMethod_Add(JwSelectBox aJwSelectBox, JwSelectBoxItem aKvItem)
        {
            var vKeyValueItem = _SelectedNameSampleData.Find(c => c.Key == aKvItem.Key);
            if (vKeyValueItem != null)
            {
                _SelectedNameSampleData.Remove(vKeyValueItem);
            }
        }

        private void JwGroupBox_App_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Key 0 collapses the app panel; key 1 shows the category group, and any other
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
            // Keys other than 1 and 2 end in a success carrying operator_exclude and no IDList or
            // Behavior.
            var val = JwGroupBox_App.GetSelectedKey<int>();
            TargetAppData targetData = new TargetAppData();
            List<TargetAppData> targetList = new List<TargetAppData>();
            targetData.Type = TargetOperator.operator_exclude;
            if (val == 1)
            {
                targetData.Type = TargetOperator.operator_include;
                int category = JwGroupBox_Category.GetSelectedKey<int>();
                // Behavior carries a single value, the key selected in JwGroupBox_Category.
                targetData.Behavior = new int[] { category };

                // Only keys returned by GetDataList(2) enter IDList; a null list is treated as
                // empty and rejected below.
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
                // Custom mode needs 1 to 100 selected apps, the same 100 that SetShow reports.
                targetData.Type = TargetOperator.operator_custom_include;
                int custom_behavior = JwGroupBox_Custom.GetSelectedKey<int>();
                targetData.Behavior = new int[] { custom_behavior };

                var select = JwSelectBox_Custom.GetSelectedItems();
                if (select == null || select.Count == 0)
                    return Result.Fail("至少指定一条应用分类定向");
                if (select.Count > 100)
                    return Result.Fail("应用定向个数最大100个");
                // Each app keeps its key and value, so SetValue can show it again without
                // searching.
                targetData.IDList = select.Select(_ => new KeyValueItem(_.Key, _.Value)).ToArray();

                return Result.Success(targetData);
            }

            return Result.Success(targetData);
        }

        public void SetValue(TargetAppData data)
        {
            // Clearing both lists first makes loading a replacement rather than an addition.
            _SelectedSampleData.Clear();
            _SelectedNameSampleData.Clear();

            // A null value or IDList selects mode 0 and returns at once, before the controls are
            // rebound.
            if (data == null || data.IDList == null)
            {
                JwGroupBox_App.SetSelectedByKey(0);
                return;
            }

            // operator_exclude or an empty IDList also means mode 0; the empty lists are pushed to
            // the controls at the end.
            if (data == null || data.Type.Equals(TargetOperator.operator_exclude) || data.IDList == null || data.IDList.Length == 0)
            {
                JwGroupBox_App.SetSelectedByKey(0);
            }
            else if (data.Type.Equals(TargetOperator.operator_include))
            {
                // SourceData keeps each raw pId, so GetKeys walks up until a parent matches no
                // item. Such a parent key is still returned, Find yields null for it, and the
                // Where below drops it.
                var vDataList = SourceData();

                var _ids = GetKeys(vDataList, data.IDList.Select(_ => _.Key).ToList());
                _SelectedSampleData.AddRange(_ids.Select(_ => vDataList.Find(c => _ == c.Key)).Where(c => c != null));

                JwGroupBox_App.SetSelectedByKey(1);
                JwGroupBox_Category.SetSelectedByKey(data.Behavior);

            }
            else if (data.Type.Equals(TargetOperator.operator_custom_include))
            {
                // Saved custom apps are restored with key and value.
                _SelectedNameSampleData.AddRange(data.IDList.Select(c => new KeyValueItem(c.Key, c.Value)));
                JwGroupBox_App.SetSelectedByKey(2);
                JwGroupBox_Custom.SetSelectedByKey(data.Behavior);
            }
            // The tree is rebound before its level-2 keys are read, so the selector is set from
            // the new state; the select box follows last.
            JwUnionBoxSelectedTree_AppCategory.SetDataSource(_SelectedSampleData);
            var tSource = JwUnionBoxSelectedTree_AppCategory.GetDataList(2).Select(c => c.Key).ToArray();
            MyJwUnionBox_Category.SetSelectedKeys(tSource);
            JwSelectBox_Custom.SetDataSource(_SelectedNameSampleData);
        }

        /// <summary>
        /// Returns keys plus all their ancestors in datas, following Parent. Example: A (Parent
        /// "-1"), B (Parent A), C (Parent B) with keys [C]: the parents give {B}, the recursive
        /// call on [B] returns A and B, and C is added, yielding A, B and C.
        /// </summary>
        public List<string> GetKeys(List<KeyValueUnionItem> datas, List<string> keys)
        {
            HashSet<string> result = new HashSet<string>();

            var lastKeys = datas.FindAll(c => keys.Contains(c.Key)).Select(c => c.Parent).ToList();
            // Keys matching nothing in datas yield an empty list.
            if (lastKeys == null || lastKeys.Count <= 0) return result.ToList();

            foreach (var item in lastKeys)
            {
                if (item == "-1") continue;
                result.Add(item);
            }
            // When no selected key has a real parent, the keys themselves are returned.
            if (result.Count <= 0) return keys.Distinct().ToList();

            // The recursion ends at "-1" parents or at parents with no matching item; the set
            // keeps shared ancestors only once.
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

        public override IResult ResultFilter()
        {
            // Delegates to GetValue, so filtering and GetValue give the same result.
            return this.GetValue();
        }
        public void SetShow(int curNum)
        {
            // Displays the number of added apps next to the 100 limit that GetValue enforces in
            // custom mode.
            SetDesc("已添加" + curNum.ToString() + "个应用，最多100个");
        }
    }
}
