/*
 * Provides a popup where the user picks a region targeting mode and gets back the chosen region
 * ids as a long array. The group box key selects the mode: 0 means no regions, 1 means a province
 * list and 2 means a county list. Two lists hold the chosen items behind the two select boxes. The
 * Add buttons open a picker dialog, merge its result into the matching list and rebind that box,
 * and delete events remove entries from the lists. GetValue reads the keys of the box for the
 * current mode. SetValue rebuilds the lists from ids and picks the mode that fits them.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.KuaiShou.Client.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.KuaiShou.Client.Controls
{
    /// <summary>
    /// ModuleRegions.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleRegions : UserControlPopup, IResultFilter<long[]>
    {
        /// <summary>
        /// Backing data for the province and county select boxes; every rebind of a box is built
        /// from these lists. SetValue clears them and then replaces them.
        /// </summary>
        List<KeyValueUnionItem> mProvinceItemList = new List<KeyValueUnionItem>();
        List<KeyValueUnionItem> mCountyItemList = new List<KeyValueUnionItem>();

        public ModuleRegions()
        {
            InitializeComponent();

            // The panel and both boxes start hidden until the mode selection shows them.
            this.StackPanel_Regions.Visibility = Visibility.Collapsed;
            this.JwSelectBox_Province.Visibility = Visibility.Collapsed;
            this.JwSelectBox_County.Visibility = Visibility.Collapsed;

            this.JwGroupBox_Regions.SelectionChanged += JwGroupBox_Regions_SelectionChanged;

            this.JwSelectBox_Province.DeleteItem += JwSelectBox_Province_DeleteItem;
            this.JwSelectBox_County.DeleteItem += JwSelectBox_County_DeleteItem;

            this.JwButton_Province_Add.Click += JwButton_Province_Add_Click;
            this.JwButton_County_Add.Click += JwButton_County_Add_Click;
        }

        #region 操作

        private void JwGroupBox_Regions_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only keys 0, 1 and 2 are handled, so any other key leaves the current visibility
            // unchanged.
            switch (this.JwGroupBox_Regions.GetSelectedKey<int>())
            {
                case 0:
                    this.JwSelectBox_Province.Visibility = Visibility.Collapsed;
                    this.JwSelectBox_County.Visibility = Visibility.Collapsed;
                    this.StackPanel_Regions.Visibility = Visibility.Collapsed;
                    break;
                case 1:
                    this.JwSelectBox_Province.Visibility = Visibility.Visible;
                    this.JwSelectBox_County.Visibility = Visibility.Collapsed;
                    this.StackPanel_Regions.Visibility = Visibility.Visible;
                    break;
                case 2:
                    this.JwSelectBox_Province.Visibility = Visibility.Collapsed;
                    this.JwSelectBox_County.Visibility = Visibility.Visible;
                    this.StackPanel_Regions.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void JwButton_County_Add_Click(object sender, RoutedEventArgs e)
        {
            RegionsCounty regionsCounty = new RegionsCounty();
            // The list is merged only when the dialog reports success, and items whose Key is
            // already listed are skipped, so adding the same county twice keeps one entry.
            if (ShellWindow.PopupShowDialog(JWTag.SHELL_TAB_HOME, regionsCounty, Window.GetWindow(this)))
            {
                foreach (var _Item in regionsCounty.Result.Data)
                {
                    if (this.mCountyItemList.Find((c) => { return c.Key == _Item.Key; }) == null)
                    {
                        this.mCountyItemList.Add(_Item);
                    }
                }

                this.JwSelectBox_County.SetDataSource(Data2SelectBoxItem(this.mCountyItemList));
            }
        }

        private void JwButton_Province_Add_Click(object sender, RoutedEventArgs e)
        {
            RegionsProvince regionsProvince = new RegionsProvince();
            if (ShellWindow.PopupShowDialog(JWTag.SHELL_TAB_HOME, regionsProvince, Window.GetWindow(this)))
            {
                foreach (var _Item in regionsProvince.Result.Data)
                {
                    // Before each new item is added, any entry that is its parent or its child is
                    // dropped. For example, if Key 5 is listed and the new item has Parent 5,
                    // entry 5 is removed, so an item and its parent or children never sit in the
                    // list together.
                    this.mProvinceItemList.RemoveAll((c) => { return c.Key == _Item.Parent || c.Parent == _Item.Key; });
                    if (this.mProvinceItemList.Find((c) => { return c.Key == _Item.Key; }) == null)
                    {
                        this.mProvinceItemList.Add(_Item);
                    }
                }

                this.JwSelectBox_Province.SetDataSource(Data2SelectBoxItem(this.mProvinceItemList));
            }
        }

        /// <summary>
        /// Removing the entry from the backing list matters because the next Add rebinds the box
        /// from this list. An entry left here would reappear after the user deleted it.
        /// </summary>
        private void JwSelectBox_County_DeleteItem(JwSelectBox arg1, JwSelectBoxItem aKvItem)
        {
            var remove = this.mCountyItemList.Find((c) => {return c.Key == aKvItem.Key; });
            if(remove != null)
            {
                this.mCountyItemList.Remove(remove);
            }
        }

        private void JwSelectBox_Province_DeleteItem(JwSelectBox arg1, JwSelectBoxItem aKvItem)
        {
            var remove = this.mProvinceItemList.Find((c) => { return c.Key == aKvItem.Key; });
            if (remove != null)
            {
                this.mProvinceItemList.Remove(remove);
            }
        }

        /// <summary>
        /// Returns null rather than an empty list when there is nothing to show. Each label is the
        /// item's Tag rendered as text.
        /// </summary>
        private List<KeyValueItem> Data2SelectBoxItem(List<KeyValueUnionItem> data)
        {
            if (data == null || data.Count == 0)
            {
                return null;
            }

            List<KeyValueItem> ItemList = new List<KeyValueItem>();
            foreach (var _Item in data)
            {
                ItemList.Add(new KeyValueItem(_Item.Key, _Item.Tag.ToString(), null));
            }

            return ItemList;
        }

        public void SetShow(int curNum)
        {
            this.SetDesc("共选择" + curNum.ToString() + "个地区");
        }

        #endregion

        #region 接口

        public Result<long[]> Result { get; } = new Result<long[]>();

        public override IResult ResultFilter() => GetValue();

        /// <summary>
        /// The keys come from the select box, not from the backing lists. Mode 0 succeeds with an
        /// empty array, while mode 1 or 2 with no keys fails, so choosing a list mode forces at
        /// least one region.
        /// </summary>
        public Result<long[]> GetValue()
        {
            int index = this.JwGroupBox_Regions.GetSelectedKey<int>();
            long[] items = new long[0];

            switch (index)
            {
                case 1:
                    items = this.JwSelectBox_Province.GetItemsKeys<long>().ToArray();
                    break;
                case 2:
                    items = this.JwSelectBox_County.GetItemsKeys<long>().ToArray();
                    break;
            }

            if(index != 0 && items.Length == 0)
            {
                return this.Result.Fail("请检查设置");
            }

            return this.Result.Success(items);
        }

        public void SetValue(long[] data)
        {
            this.mProvinceItemList.Clear();
            this.mCountyItemList.Clear();
            if (data == null || data.Length == 0)
            {
                this.JwGroupBox_Regions.SetSelectedByKey<int>(0);
                return;
            }

            // Province mode is chosen only when every id resolves to a province, for example 3 ids
            // giving 3 provinces. Otherwise the same ids are loaded as counties.
            this.mProvinceItemList = RegionsManager.GetProvinceList(data.ToList());
            if (this.mProvinceItemList.Count() == data.Length)
            {
                this.JwSelectBox_Province.SetDataSource(Data2SelectBoxItem(this.mProvinceItemList));
                this.JwGroupBox_Regions.SetSelectedByKey<int>(1);
                return;
            }

            this.mCountyItemList = RegionsManager.GetCountyList(data.ToList());
            this.JwSelectBox_County.SetDataSource(Data2SelectBoxItem(this.mCountyItemList));
            this.JwGroupBox_Regions.SetSelectedByKey<int>(2);
        }

        #endregion
    }
}
