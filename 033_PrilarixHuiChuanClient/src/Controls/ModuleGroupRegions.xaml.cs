/*
 * Lets the user pick regions for a smart-creation popup in one of three modes chosen in
 * JwGroupBox_Regions: mode 1 with no region box, mode 0 with the province/city box, and mode 2
 * with the county box. Changes made in the visible union box reach JwUnionBox_SelectionChanged,
 * which mirrors each added or removed key into two shared lists: mSelectedList holds the keys and
 * mItemSource holds the items shown in the lower JwSelectBox_Regions. Deleting from the lower list
 * or clearing pushes the remaining keys back into the boxes. GetValue turns mItemSource and the
 * mode into a SmartCreateRegionModel, and SetValue restores one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
 
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.HuiChuan.Client.Common;
using QuaveNor.Feed.Lanmenia;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// 智能推广创建定向非必选组件 地域选择组件
    /// </summary>
    public partial class ModuleGroupRegions : SmartCreateControlPopup, IResultFilter<SmartCreateRegionModel>
    {
        /// <summary>
        /// 判断是省市还是区县 (0:省市,1:全部,2:区县)
        /// </summary>
        int mAddType;
        /// <summary>
        /// Holds string keys in pick order. Additions are not checked, so one key can appear twice.
        /// Every path that changes mItemSource changes this list too.
        /// </summary>
        List<string> mSelectedList;  //选择的区域ID列表
        /// <summary>
        /// 当前建立的地域选择项表
        /// </summary>
        List<JwSelectBoxItem> mItemSource;//当前的地域选择列表
        /// <summary>
        /// 实现IResultFilter&lt;SmartCreateRegionModel&gt;的结果属性
        /// </summary>
        public Result<SmartCreateRegionModel> Result { get; private set; }

        /// <summary>
        /// 构造函数， 实现智能创建地域选择
        /// </summary>
        public ModuleGroupRegions()
        {
            // Starts in mode 1, the mode that the key "6061" selects, so calling GetValue before
            // any switch reports mode 1 with no regions.
            mAddType = 1;
            mSelectedList = new List<string>();
            mItemSource = new List<JwSelectBoxItem>();

            this.Result = new Result<SmartCreateRegionModel>();

            // The fields are created before InitializeComponent and InitControl, so any handler
            // wired there finds the lists already present.
            this.InitializeComponent();

            this.InitControl();
        }

        #region 初始化控件

        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitControl()
        {
            // A failure while loading region data or subscribing is logged, and every subscription
            // after the failing line is skipped, leaving the popup only partly wired.
            try
            {
                JwGroupBox_Regions.SelectionChanged += JwGroupBox_Regions_SelectionChanged;
                JwSelectBox_Regions.DeleteItem += JwSelectBox_Regions_DeleteItem;

                JwButton_Clear.Click += JwButton_Clear_Click;

                ///省市
                MyJwUnionBox_City.SetDataSource(RegionsManager.GetProvinceList(true));

                ///省市
                JwButton_All_City_0.Click += JwButton_All_City_0_Click;
                JwButton_All_City_1.Click += JwButton_All_City_1_Click;
                // Both union boxes share one handler, and only the box for the current mode is
                // visible.
                MyJwUnionBox_City.SelectionChanged += JwUnionBox_SelectionChanged;

                ///区县
                MyJwUnionBox_County.SetDataSource(RegionsManager.GetCountyList());

                ///区县
                JwButton_All_County_0.Click += JwButton_All_County_0_Click;
                JwButton_All_County_1.Click += JwButton_All_County_1_Click;
                JwButton_All_County_2.Click += JwButton_All_County_2_Click;
                MyJwUnionBox_County.SelectionChanged += JwUnionBox_SelectionChanged;

                //文本框输入
                JwButton_Input.Click += JwButton_Input_Click;
            }
            catch (Exception ex)
            {
                this.mLog.Error("初始化控件失败", ex);
            }
        }

        /// <summary>
        /// 切换省市或者区县
        /// </summary>
        private void JwGroupBox_Regions_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // This assumes the sender is a JwGroupBox that has a selected item. Key "6061" gives
            // mode 1, key "0" gives mode 0, and any other key gives mode 2.
            string key = (sender as JwGroupBox).GetSelectedItem().Key;

            //全部
            if (key == "6061")
            {
                this.mAddType = 1;
                RegionsType.Visibility = Visibility.Collapsed;
            }
            //省市
            else if (key == "0")
            {
                this.mAddType = 0;

                RegionsType.Visibility = Visibility.Visible;
                MyJwUnionBox_City.Visibility = Visibility.Visible;
                MyJwUnionBox_County.Visibility = Visibility.Collapsed;

                // In modes 0 and 2 the audience group box is collapsed. Mode 1 leaves its
                // visibility unchanged.
                JwGroupBox_RegionPeople.Visibility = Visibility.Collapsed;
            }
            //区县
            else 
            {
                this.mAddType = 2;

                RegionsType.Visibility = Visibility.Visible;
                MyJwUnionBox_City.Visibility = Visibility.Collapsed;
                MyJwUnionBox_County.Visibility = Visibility.Visible;

                JwGroupBox_RegionPeople.Visibility = Visibility.Collapsed;
            }

            //清空选中的ID列表
            this.mSelectedList = new List<string>();
            // Switching modes drops the old selection in both boxes and the lower list, because
            // keys from one mode's list are not valid in the other.
            this.mItemSource.Clear();
            JwSelectBox_Regions.SetDataSource(this.mItemSource);
            MyJwUnionBox_City.SetSelectedKeys(this.mSelectedList.ToArray());
            MyJwUnionBox_County.SetSelectedKeys(this.mSelectedList.ToArray());
        }

        /// <summary>
        /// 从下方列表删除项目
        /// </summary>
        private void JwSelectBox_Regions_DeleteItem(JwSelectBox arg1, JwSelectBoxItem item)
        {
            // Removes the item and its key, then resends the remaining keys only to the box for
            // the current mode so its checks match the lower list. In mode 1 no box is updated.
            this.mItemSource.Remove(item);

            this.mSelectedList.Remove(item.Key);

            if (this.mAddType == 0)
            {
                MyJwUnionBox_City.SetSelectedKeys(this.mSelectedList.ToArray());
            }

            if (this.mAddType == 2)
            {
                MyJwUnionBox_County.SetSelectedKeys(this.mSelectedList.ToArray());
            }
        }

        /// <summary>
        /// 清空
        /// </summary>
        private void JwButton_Clear_Click(object sender, RoutedEventArgs e)
        {
            // Empties the keys in both boxes whatever the mode, then empties the lower list.
            this.mSelectedList.Clear();
            MyJwUnionBox_City.SetSelectedKeys(this.mSelectedList.ToArray());
            MyJwUnionBox_County.SetSelectedKeys(this.mSelectedList.ToArray());

            this.mItemSource.Clear();
            JwSelectBox_Regions.SetDataSource(this.mItemSource);
        }

        #endregion 

        #region 联动

        /// <summary>
        /// 选中或者清除 省市 VS 区县
        /// </summary>
        private void JwUnionBox_SelectionChanged(List<KeyValueUnionItem> itemsAdd, List<KeyValueUnionItem> itemsRemove)
        {
            ///操作ID项
            foreach (KeyValueUnionItem item in itemsAdd)
            {
                //下方列表添加
                JwSelectBoxItem temp = new JwSelectBoxItem();
                // Each added item is appended to both lists without a duplicate check. The lower
                // list is reset from mItemSource only once, after all adds and removes are done.
                temp.Key = item.Key;
                temp.Value = item.Value;
                this.mItemSource.Add(temp);

                this.mSelectedList.Add(item.Key);
            }
            // Removal matches the entry whose key equals the removed key, so key "1" does not
            // take out an entry "12"; one removal takes out at most one item.
            foreach (var item in itemsRemove)
            {
                //清空原有的某些关联数据
                var findItem = this.mItemSource.Find((c) => c.Key == item.Key);
                if (findItem != null)
                {
                    this.mItemSource.Remove(findItem);
                } 
                this.mSelectedList.Remove(item.Key);
            }

            this.JwSelectBox_Regions.SetDataSource(this.mItemSource);
        }

        /// <summary>
        /// 城市全部
        /// </summary>
        private void JwButton_All_City_0_Click(object sender, RoutedEventArgs e)
        {
            // Each level button passes its own level number to SetLevelSelected: 0 or 1 for the
            // city box, 0 to 2 for the county box.
            this.MyJwUnionBox_City.SetLevelSelected(0);
        }

        /// <summary>
        /// 城市全部
        /// </summary>
        private void JwButton_All_City_1_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox_City.SetLevelSelected(1);
        }


        /// <summary>
        /// 区县全部
        /// </summary>
        private void JwButton_All_County_0_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox_County.SetLevelSelected(0);
        }

        /// <summary>
        /// 区县全部
        /// </summary>
        private void JwButton_All_County_1_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox_County.SetLevelSelected(1);
        }

        /// <summary>
        /// 区县全部
        /// </summary>
        private void JwButton_All_County_2_Click(object sender, RoutedEventArgs e)
        {
            this.MyJwUnionBox_County.SetLevelSelected(2);
        }

        #endregion

        #region 输入

        /// <summary>
        /// 文本框输入
        /// </summary>
        private void JwButton_Input_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                //输入内容
                string text = this.JwTextBox_Input.Text.Trim();
                // Blank or whitespace-only input does nothing.
                if (string.IsNullOrEmpty(text))
                {
                    return;
                }
                //以回车符和逗号作为分隔
                string[] temps = text.Split(new string[] { "\r\n", "," }, StringSplitOptions.RemoveEmptyEntries);
                // Only "\r\n" and "," split the text. For example, "A\r\nB,C" gives three names,
                // while a lone "\n" stays inside a name.
                if (temps == null || temps.Length == 0)
                {
                    return;
                }

                List<string> addKey = new List<string>();

                List<KeyValueUnionItem> list = null;
                if (this.mAddType == 0)
                {
                    // Names are looked up in GetProvinceList(false), while the city box was loaded
                    // from GetProvinceList(true).
                    list = RegionsManager.GetProvinceList(false);
                }
                else if (this.mAddType == 2)
                {
                    list = RegionsManager.GetCountyList();
                }

                // Names are matched on the exact value after trimming each piece, so "A, B"
                // finds "A" and "B"; names with no match are skipped.
                foreach (var RegionItem in temps)
                {
                    //找到对应的Key
                    var result = list.Find((c) => c.Value == RegionItem.Trim());
                    if (result != null)
                    {
                        addKey.Add(result.Key);
                    }
                }
                if (this.mAddType == 0)
                {
                    // The matched keys go only to the box for the current mode. A name typed twice
                    // yields its key twice in addKey.
                    MyJwUnionBox_City.SetSelectedKeys(addKey.ToArray());
                }
                else if (this.mAddType == 2)
                {
                    MyJwUnionBox_County.SetSelectedKeys(addKey.ToArray());
                }
            }
            catch (Exception ex)
            {
                // Any exception during splitting or lookup is logged, and the typed names are not
                // applied.
                this.mLog.Error("文本框输入地域失败", ex);
            }
        }

        #endregion

        #region 获取返回

        /// <summary>
        /// 获取值，返回Result对象
        /// </summary>
        public Result<SmartCreateRegionModel> GetValue()
        {
            // Keys are read from mItemSource, the lower list, not from mSelectedList. Each key is
            // converted by MyConvert.ToInt with 0 as the given default. For example, items
            // "110000" and "120000" give Region [110000, 120000], and an empty list gives an empty
            // array.
            List<int> regions = new List<int>();

            if (this.mItemSource != null && this.mItemSource.Count > 0)
            {
                foreach (var item in this.mItemSource)
                {
                    regions.Add(MyConvert.ToInt(item.Key, 0));
                }
            }

            SmartCreateRegionModel model = new SmartCreateRegionModel();
            // The mode is cast directly to ERegionType, so 0, 1 and 2 become the enum values with
            // those numbers.
            model.AllRegion = ((ERegionType)(this.mAddType));

            // An audience key of 0 gives "0", and any other selected key gives "6061".
            if (JwGroupBox_RegionPeople.GetSelectedKey<int>() == 0)
            {
                model.RegionPeople = "0";
            }
            else
            {
                model.RegionPeople = "6061";//指定人群
            }

            model.Region = regions.ToArray();

            return this.Result.Success(model);
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(SmartCreateRegionModel data)
        {
            // The mode is taken from data.AllRegion.Value before the group box index is set.
            this.mAddType = (int)data.AllRegion.Value;
            if (data.AllRegion == default(ERegionType))
            {
                // The index order must match the group box items.
                JwGroupBox_Regions.SelectedIndex = 1;
            }
            else if (this.mAddType == 1)
            {
                JwGroupBox_Regions.SelectedIndex = 0;
            }
            else
            {
                JwGroupBox_Regions.SelectedIndex = 2; 
            }
            // The specified audience "6061" selects the second item; other values are used as an index.
            JwGroupBox_RegionPeople.SelectedIndex = data.RegionPeople == "6061" ? 1 : MyConvert.ToInt(data.RegionPeople, 0);

            // Regions are turned into strings so they compare with the boxes' string keys. For
            // example, 110000 becomes "110000".
            List<string> selectedList = new List<string>();
            foreach (var item in data.Region)
            {
                selectedList.Add(item.ToString());
            }

            // The keys are applied only to the box for the restored mode. Mode 1 applies none.
            if (this.mAddType == 0)
            {
                MyJwUnionBox_City.SetSelectedKeys(selectedList.ToArray());
            }
            else if (this.mAddType == 2)
            {
                MyJwUnionBox_County.SetSelectedKeys(selectedList.ToArray());
            }
 
        }

        #endregion 
        
        public override IResult ResultFilter()
        {
            // Returns the same Result as GetValue.
            return this.GetValue();
        }
    }
}
