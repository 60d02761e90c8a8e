/*
 * Popup control for choosing regions for a Baidu feed setting. GetUnionBox reads all regions once
 * and builds a parent-keyed tree for the union box. It also groups the children of each parent key
 * in _ParentItem, including two synthetic top groups keyed "0" and "9999999". Union-box selection
 * changes are expanded through that map into the flat _SelectedRegion list shown in
 * JwSelectBox_Region, and GetValue turns that list into a comma-separated key string.
 * JwGroupBox_Region switches between key 0, which hides the pickers and makes GetValue return
 * "9999999", and any other key, which uses the picked regions; the SetValue overloads restore a
 * saved value into the same controls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Baidu;
using QuaveNor.Region;
using EPlatform = QuaveNor.EPlatform;


namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// NewModuleRegionSet.xaml 的交互逻辑
    /// </summary>
    public partial class NewModuleRegionSet : UserControlPopup, IResultFilter<string>
    {

        /// <summary>
        /// Flat list bound to JwSelectBox_Region; it is cleared and refilled in place on every
        /// union-box selection change and by the clear button, so the same instance stays bound.
        /// </summary>
        private List<KeyValueItem> _SelectedRegion = new List<KeyValueItem>();
        /// <summary>
        /// Maps a parent key to its direct children. It is filled only by GetUnionBox, which must
        /// run before any selection change is expanded; Loaded does this at construction.
        /// </summary>
        private Dictionary<string, List<KeyValueUnionItem>> _ParentItem = new Dictionary<string, List<KeyValueUnionItem>>();
        private List<int> _PresetsRegions = new List<int>();
        public NewModuleRegionSet()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it uses the named XAML elements.
            Loaded();
        }
        private void Loaded()
        {
            // Building the data source also fills _ParentItem as a side effect.
            this.MyJwUnionBox.SetDataSource(GetUnionBox());
            this.JwButton_All_0.Click += JwButton_All_0_Click;
            this.JwButton_All_1.Click += JwButton_All_1_Click;
            this.JwButton_All_2.Click += JwButton_All_2_Click;
            this.JwButton_All_3.Click += JwButton_All_3_Click;
            // Starts collapsed; only JwGroupBox_Region's handler shows it, for any key other than
            // 0.
            StackPanel_Region.Visibility = Visibility.Collapsed;
            this.JwGroupBox_Region.SelectionChanged += JwGroupBox_Region_SelectionChanged;
            this.MyJwUnionBox.SelectionChanged += MyJwUnionBox_SelectionChanged;
            this.JwButton_Region_Clear.Click += JwButton_Region_Clear_Click;
            this.JwSelectBox_Region.DeleteItem += JwSelectBox_Region_DeleteItem;

        }

        /// <summary>
        /// Removing an entry from the select box drops the same key from the union box's selection
        /// and reapplies the selection. Only the first match is removed, and the break right after
        /// Remove stops the loop before the modified list is enumerated again.
        /// </summary>
        private void JwSelectBox_Region_DeleteItem(JwSelectBox a, JwSelectBoxItem b)
        {
            var select = MyJwUnionBox.GetSelectedKeys(-1);
            if (select != null && select.Count > 0)
            {
                foreach (var key in select)
                {
                    if (key == b.Key)
                    {
                        select.Remove(key);
                        break;
                    }
                }
            }
            MyJwUnionBox.SetSelectedKeys(select.ToArray());
        }

        /// <summary>
        /// Rebuilds the displayed list from scratch. A selected synthetic group ("0" or "9999999")
        /// is replaced by all its children in _ParentItem, and any other item is kept as is.
        /// </summary>
        private void MyJwUnionBox_SelectionChanged(List<KeyValueUnionItem> a, List<KeyValueUnionItem> b)
        {
            List<KeyValueUnionItem> listResult = new List<KeyValueUnionItem>();
            //先取第三级
            var selectedThird = this.MyJwUnionBox.GetSelectedItems(-1);
            if (selectedThird != null && selectedThird.Count > 0)
            {
                foreach (var item in selectedThird)
                {
                    string key = item.Key;
                    if (key.Equals("0") || key.Equals("9999999"))
                    {
                        listResult.AddRange(_ParentItem[key]);
                    }
                    else
                    {
                        listResult.Add(item);
                    }
                }
            }
            else
            {
                //没有第三级取第二级
                var selected = this.MyJwUnionBox.GetSelectedItems(0);
                if (selected != null && selected.Count > 0)
                {
                    foreach (var item in selected)
                    {
                        string key = item.Key;
                        listResult.AddRange(_ParentItem[key]);
                    }
                }
            }
            _SelectedRegion.Clear();
            foreach (KeyValueUnionItem item in listResult)
            {
                // The copies keep Key, Value and Tag; Parent is not carried over.
                _SelectedRegion.Add(new KeyValueItem() { Key = item.Key, Value = item.Value, Tag = item.Tag });
            }
            this.JwSelectBox_Region.SetDataSource(_SelectedRegion);
        }
        /// <summary>
        /// Logs and returns null if loading regions throws. The result lists the two synthetic
        /// groups first, then the regions in GetAllRegions order.
        /// </summary>
        private List<KeyValueUnionItem> GetUnionBox()
        {
            try
            {
                var result = new List<KeyValueUnionItem>();
                var regionList = new RegionBaiduFeed().GetAllRegions();
                result.Add(new KeyValueUnionItem { Key = "0", Value = "一线城市" });
                result.Add(new KeyValueUnionItem { Key = "9999999", Value = "自定义" });
                foreach (var item in regionList)
                {
                    // Skips null entries, the entry named "中国", and any region whose code equals
                    // one of the synthetic group keys.
                    if (item != null && item.Code != 9999999 && !item.Name.Equals("中国") && item.Code != 0)
                    {
                        var t1 = new KeyValueUnionItem();
                        t1.Key = item.Code.ToString();
                        t1.Value = item.Name;
                        // Regions with no parent hang under the "0" group.
                        t1.Parent = item.Parent == null ? "0" : item.Parent.Code.ToString();
                        // These two names are forced under "9999999", and the three names below
                        // are forced under "0", overriding their real parent.
                        if (t1.Value.Equals("北京市") || t1.Value.Equals("上海市"))
                        {
                            t1.Parent = "9999999";
                        }
                        if (t1.Value.Equals("海外") || t1.Value.Equals("华侨") || t1.Value.Equals("港澳台"))
                        {
                            t1.Parent = "0";
                        }
                        if (!_ParentItem.ContainsKey(t1.Parent))
                        {
                            _ParentItem[t1.Parent] = new List<KeyValueUnionItem>();
                        }
                        _ParentItem[t1.Parent].Add(t1);
                        result.Add(t1);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                StaticLog.Log.Error("GetUnionBox", ex);
                return null;
            }
        }

        /// <summary>
        /// Each of the four buttons passes its own index to SetLevelSelected.
        /// </summary>
        private void JwButton_All_3_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(3);
        }

        private void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(2);
        }

        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(1);
        }

        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox.SetLevelSelected(0);
        }
        private void JwGroupBox_Region_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (this.JwGroupBox_Region.GetSelectedKey<int>() == 0)
            {
                StackPanel_Region.Visibility = Visibility.Collapsed;
                this.MyJwUnionBox.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_Region.Visibility = Visibility.Visible;
                this.MyJwUnionBox.Visibility = Visibility.Visible;
            }
        }
        /// <summary>
        /// Puts the count into the popup's description text, e.g. 3 gives "已选中3个地域组合".
        /// </summary>
        public void SetShow(int curNum)
        {
            this.SetDesc("已选中" + curNum.ToString() + "个地域组合");
        }
        public Result<string> Result { get; } = new Result<string>();
        /// <summary>
        /// Just returns GetValue, so the result reflects the controls at the moment it is called.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }
        /// <summary>
        /// Clears both the displayed list and the union box so the two stay in step.
        /// </summary>
        private void JwButton_Region_Clear_Click(object sender, RoutedEventArgs e)
        {
            _SelectedRegion.Clear();
            this.JwSelectBox_Region.SetDataSource(_SelectedRegion);
            this.MyJwUnionBox.SetSelectedKeys(new string[0]);
        }

        /// <summary>
        /// Key 0 yields the fixed "9999999". Otherwise the select box keys are read as long and
        /// joined, e.g. keys 11 and 12 give "11,12"; an empty box gives an empty string.
        /// </summary>
        public Result<string> GetValue()
        {
            if (this.JwGroupBox_Region.GetSelectedKey<int>() == 0)
            {
                return this.Result.Success("9999999");
            }
            var list = this.JwSelectBox_Region.GetItemsKeys<long>();
            var data = list.ToArray();
            return this.Result.Success(string.Join(",", data));
        }
        /// <summary>
        /// Inverse of GetValue: null, empty or "9999999" selects key 0 and leaves both lists
        /// untouched.
        /// </summary>
        public void SetValue(string aValue)
        {
            if (aValue == "9999999" || string.IsNullOrEmpty(aValue))
            {
                this.JwGroupBox_Region.SetSelectedByKey<int>(new int[] { 0 });
                return;
            }
            var list = aValue.Split(',').ToList();
            this.JwSelectBox_Region.SetItemsSource(list.Select(a =>
            {
                // Each part goes through MyConvert.ToInt with fallback 0. A region that is not
                // found becomes an empty JwSelectBoxItem, so the item count still matches the
                // split.
                var curItem = SDK.RegionManager.ToMediaRegion(EPlatform.Baidu9, MyConvert.ToInt(a, 0));
                if (curItem == null) { return new JwSelectBoxItem(); }
                return new JwSelectBoxItem(new KeyValueItem(curItem.Code, curItem.Name, curItem), null);
            }));
            this.JwGroupBox_Region.SetSelectedByKey<int>(new int[] { 1 });
            // The raw string keys are also applied to the union box so its selection matches the
            // list.
            this.MyJwUnionBox.SetSelectedKeys(list.ToArray());

        }
        /// <summary>
        /// Only the first element is checked against the two codes that select key 0, and a null or
        /// empty list also selects key 0. Unlike the string overload, this one leaves the union box
        /// selection unchanged.
        /// </summary>
        public void SetValue(List<int> aValue)
        {
            if (aValue != null && aValue.Count > 0)
            {
                if (aValue[0] == 9999999 || aValue[0] == 10009999)
                {
                    this.JwGroupBox_Region.SetSelectedByKey<int>(new int[] { 0 });
                    return;
                }
                this.JwGroupBox_Region.SetSelectedByKey<int>(new int[] { 1 });
                var list = aValue;
                this.JwSelectBox_Region.SetItemsSource(list.Select(a =>
                {
                    var curItem = SDK.RegionManager.GetRegion(EPlatform.Baidu9, a);
                    return new JwSelectBoxItem(new KeyValueItem(curItem.Code, curItem.Name, curItem), null);
                }));
            }
            else
            {
                this.JwGroupBox_Region.SetSelectedByKey<int>(new int[] { 0 });
            }
        }

    }
}
