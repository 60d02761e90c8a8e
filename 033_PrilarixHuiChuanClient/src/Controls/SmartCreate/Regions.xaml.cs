/*
 * Drives a region-picking popup with three modes chosen in JwGroupBox_Regions: nationwide, chosen
 * areas from a province-level union box, and counties from a county union box. The mode lives in
 * _regionsindex as 1, 0 or 2, and GetValue casts that number straight to ERegionType, so the codes
 * must keep matching that enum. Ticks made in either union box arrive through
 * MyJwUnionBox_SelectionChanged, which mirrors them into _selecteds (keys) and _selectedItems (the
 * items shown in JwSelectBox_Regions). Deletions from that panel, the clear button and typed input
 * all push keys back into the visible box. GetValue turns the panel items into integer region ids,
 * and SetValue reverses that for cached data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.HuiChuan.Client.Common;
using QuaveNor.Feed.Lanmenia;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.HuiChuan.Client.Controls.SmartCreate
{
    /// <summary>
    /// Regions.xaml 的交互逻辑
    /// </summary>
    public partial class Regions : SmartCreateControlPopup, IResultFilter<SmartCreateRegionModel>
    {
        //全国 市 ，区县，
        int _regionsindex = 1;

        /// <summary>
        /// 用户选择的已选项
        /// </summary>
        List<string> _selecteds = new List<string>();

        /// <summary>
        /// 用户选择的 已选数据
        /// </summary>
        List<JwSelectBoxItem> _selectedItems = new List<JwSelectBoxItem>();

        /// <summary>
        /// GetValue reports through this holder's Success method, and ResultFilter returns that
        /// same call.
        /// </summary>
        Result<SmartCreateRegionModel> _result = new Result<SmartCreateRegionModel>();

        public Regions()
        {
            InitializeComponent();

            Init();
        }

        void Init()
        {
            // An exception at any step is only logged, so every handler or data source after the
            // failing line stays unattached.
            try
            {
                JwGroupBox_Regions.SelectionChanged += MyJwGroupBox_SelectionChanged;
                JwSelectBox_Regions.DeleteItem += JwSelectBox_Regions_DeleteItem;
                JwButton_Clear.Click += JwButton_Clear_Click;
                //市
                MyJwUnionBox_City.SetDataSource(RegionsManager.GetProvinceList(false));

                JwButton_All_City_0.Click += JwButton_All_Click_City_0;
                JwButton_All_City_1.Click += JwButton_All_Click_City_1;
                
                // Both union boxes share one handler, since each mode shows at most one of them
                // and all ticks feed the same two lists.
                MyJwUnionBox_City.SelectionChanged += MyJwUnionBox_SelectionChanged;
                //区县
                MyJwUnionBox_County.SetDataSource(RegionsManager.GetCountyList());
                JwButton_All_County_0.Click += JwButton_All_Click_County_0;
                JwButton_All_County_1.Click += JwButton_All_Click_County_1;
                JwButton_All_County_2.Click += JwButton_All_Click_County_2;
                
                MyJwUnionBox_County.SelectionChanged += MyJwUnionBox_SelectionChanged;
                
                JwButton_Input.Click += JwButton_Input_Click;
            }
            catch (Exception ex)
            {
               
                SystemLog.Error("Regions.Init", ex);
            }
        }

        void MyJwGroupBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The radio key and the mode code differ: key "0" gives mode 1, key "1" gives mode 0,
            // and any other key gives mode 2.
            var key = (sender as JwGroupBox).GetSelectedItem().Key;
            if (key == "0")
            {
                //全国
                _regionsindex = 1;

                // Hiding the whole type area leaves neither box nor the people group visible, so
                // no region keys can be ticked in nationwide mode.
                RegionsType.Visibility = Visibility.Collapsed;
            }
            else if (key == "1")
            {
                //指定区域
                _regionsindex = 0;
                RegionsType.Visibility = Visibility.Visible;
                MyJwUnionBox_City.Visibility = Visibility.Visible;
                MyJwUnionBox_County.Visibility = Visibility.Collapsed;
                // The people group is shown only in chosen-area mode and collapsed for counties.
                JwGroupBox_RegionPeople.Visibility = Visibility.Visible;
            }
            else
            {
                //区县
                _regionsindex = 2;
                RegionsType.Visibility = Visibility.Visible;
                MyJwUnionBox_City.Visibility = Visibility.Collapsed;
                MyJwUnionBox_County.Visibility = Visibility.Visible;
                JwGroupBox_RegionPeople.Visibility = Visibility.Collapsed;
            }

            // Switching type drops the tick list, _selectedItems and the selected panel, and
            // resets the boxes' ticks.
            _selecteds = new List<string>();
            _selectedItems.Clear();
            JwSelectBox_Regions.SetDataSource(_selectedItems);
            MyJwUnionBox_City.SetSelectedKeys(_selecteds.ToArray());
            MyJwUnionBox_County.SetSelectedKeys(_selecteds.ToArray());
        }

        void JwSelectBox_Regions_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            // Removes the item by reference and its key by value, then re-ticks the box of the
            // current mode from the remaining keys so its checks match the panel; nationwide mode
            // has no box to update.
            _selectedItems.Remove(arg2);
            _selecteds.Remove(arg2.Key);
            if (_regionsindex == 0)
            {
                MyJwUnionBox_City.SetSelectedKeys(_selecteds.ToArray());
            }
            if (_regionsindex == 2)
            {
                MyJwUnionBox_County.SetSelectedKeys(_selecteds.ToArray());
            }
        }

        void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            // Resets both boxes regardless of mode, then rebinds the panel to the now-empty list.
            _selecteds.Clear();
            MyJwUnionBox_City.SetSelectedKeys(_selecteds.ToArray());
            MyJwUnionBox_County.SetSelectedKeys(_selecteds.ToArray());
            _selectedItems.Clear();
            JwSelectBox_Regions.SetDataSource(_selectedItems);
        }

        void MyJwUnionBox_SelectionChanged(List<KeyValueUnionItem> add, List<KeyValueUnionItem> delete)
        {
            // Adds are appended without checking for an existing key.
            foreach (var item in add)
            {
                JwSelectBoxItem newitem = new JwSelectBoxItem();
                newitem.Key = item.Key;
                newitem.Value = item.Value;
                _selectedItems.Add(newitem);
                _selecteds.Add(item.Key);
            }
            foreach (var item in delete)
            {
                // Deletes look the panel item up by key because union items and panel items are
                // different objects; only the first match is removed from each list.
                var deleteItem = _selectedItems.Find(a => a.Key == item.Key);
                if (deleteItem != null)
                {
                    _selectedItems.Remove(deleteItem);
                }
                _selecteds.Remove(item.Key);
            }

            // The panel is rebound once, after both the add and delete passes.
            JwSelectBox_Regions.SetDataSource(_selectedItems);
        }
        void JwButton_Input_Click(object sender,RoutedEventArgs e)
        {
            try
            {
                var value = JwTextBox_Input.Text.Trim();
                if (string.IsNullOrEmpty(value))
                {
                    return;
                }
                // Names are split on spaces and the full-width semicolon with empty pieces
                // dropped, so "A；B  C" gives A, B and C.
                var values = value.Split(new string[] { " ","；" }, StringSplitOptions.RemoveEmptyEntries);
                if (values == null || values.Length == 0)
                {
                    return;
                }
                
                List<string> keys = new List<string>();
                List<KeyValueUnionItem> list = null;
                if (_regionsindex == 0)
                {
                    list = RegionsManager.GetProvinceList(false);
                }
                else if (_regionsindex == 2)
                {
                    list = RegionsManager.GetCountyList();
                }
                var regionsds = values;
                foreach (var RegionItem in regionsds)
                {
                    // Each name must equal a display value exactly; unknown names are skipped
                    // without notice and only the first matching entry's key is kept.
                    var op = list.Find(c => c.Value == RegionItem);
                    if (op != null)
                    {
                        keys.Add(op.Key);
                    }
                }

                // The matched keys are handed to the box of the current mode as its whole key set.
                if (_regionsindex == 0)
                {
                    MyJwUnionBox_City.SetSelectedKeys(keys.ToArray());
                }
                else if (_regionsindex == 2)
                {
                    MyJwUnionBox_County.SetSelectedKeys(keys.ToArray());
                }
            }
            catch (Exception ex)
            {
                SystemLog.Error("Regions.Text.Submit Error:",ex);
            }
        }

        #region 按钮点击事件
        void JwButton_All_Click_City_0(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox_City.SetLevelSelected(0);
        }

        void JwButton_All_Click_City_1(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox_City.SetLevelSelected(1);
        }

        void JwButton_All_Click_County_0(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox_County.SetLevelSelected(0);
        }

        void JwButton_All_Click_County_1(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox_County.SetLevelSelected(1);
        }

        void JwButton_All_Click_County_2(object sender, RoutedEventArgs e)
        {
            MyJwUnionBox_County.SetLevelSelected(2);
        }

        #endregion
        #region 控件接口实现

        public Result<SmartCreateRegionModel> Result
        {
            get
            {
                return _result;
            }
            private set
            {
                _result = value;
            }
        }

        public Result<SmartCreateRegionModel> GetValue()
        {
            // Region ids come from the panel items rather than _selecteds, with 0 passed to
            // MyConvert.ToInt as the fallback for a key that is not a number.
            List<int> regions = new List<int>();
            if (_selectedItems != null && _selectedItems.Count > 0)
            {
                foreach (var item in _selectedItems)
                {
                    regions.Add(MyConvert.ToInt(item.Key, 0));
                }
            }
            var data = new SmartCreateRegionModel();
            // The cast relies on the mode codes 1, 0 and 2 matching ERegionType; SetValue reads
            // the number back the same way.
            data.AllRegion = (ERegionType)_regionsindex;
            // The people value is inverted: selected key 0 stores "1" and any other key stores
            // "0". It is written in every mode, even when the group is hidden.
            if (JwGroupBox_RegionPeople.GetSelectedKey<int>() == 0)
            {
                data.RegionPeople = "1";
            }
            else
            {
                data.RegionPeople = "0";
            }
            data.Region = regions.ToArray();

            return this.Result.Success(data);
        }

        /// <summary>
        /// 缓存数据显示
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(SmartCreateRegionModel data)
        {
            _regionsindex = (int)data.AllRegion.Value;
            // ERegionType.All selects the first radio item, chosen areas the second and counties
            // the third. Setting SelectedIndex may raise
            // SelectionChanged, which overwrites _regionsindex and clears the ticks before the
            // keys below are applied.
            JwGroupBox_Regions.SelectedIndex = _regionsindex == 1 ? 0 : (_regionsindex == 0 ? 1 : 2);
            // The restored index is the stored string taken as a number and inverted, matching
            // GetValue.
            JwGroupBox_RegionPeople.SelectedIndex = MyConvert.ToInt(data.RegionPeople, 1) == 1 ? 0 : 1;
            // Region ids are turned back into string keys and applied only to the box of the
            // restored mode; nationwide mode ignores them.
            List<string> keys = new List<string>();
            foreach (var id in data.Region)
            {
                keys.Add(id.ToString());
            }
            if (_regionsindex == 0)
            {
                MyJwUnionBox_City.SetSelectedKeys(keys.ToArray());
            }
            else if (_regionsindex == 2)
            {
                MyJwUnionBox_County.SetSelectedKeys(keys.ToArray());
            }

        }




        public override IResult ResultFilter()
        {
            // The popup's filter result is exactly what GetValue builds, which is always passed
            // through Success.
            return GetValue();
        }
        #endregion

    }
}
