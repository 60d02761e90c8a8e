/*
 * Provides a popup filter for choosing device brands, returned as an int array of brand keys. A
 * group box switches between key 0, which hides the brand panel and yields an empty array, and a
 * restricted mode that shows it. The add button opens a brand-picker dialog seeded with the
 * current keys and merges its picks into Items, which backs the selection box. SetValue rebuilds
 * Items from incoming keys, and GetValue reads the keys back from the selection box.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using QuaveNor;
using QuaveNor.Toutiao;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    using Prilarix.TouTiao.Client.Controls.Models;
    using Prilarix.TouTiao.Client.Controls.Interface;
    /// <summary>
    /// ModuleDeviceBrand.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleDeviceBrand : UserControlPopup, IResultFilter<int[]>
    {
        /// <summary>
        /// Backing list for the selection box, kept free of duplicate keys by the add handler.
        /// </summary>
        List<KeyValueItem> Items = new List<KeyValueItem>();

        public EDeviceBrandType EDeviceBrandType;
        public ModuleDeviceBrand()
        {
            InitializeComponent();
            Init();
        }

        void Init()
        {
            StackPanel_DeviceBrand.Visibility = Visibility.Collapsed;
            JwGroupBox_DeviceBrand.SelectionChanged += JwGroupBox_DeviceBrand_SelectionChanged;
            JwSelectBox_DeviceBrand.DeleteItem += JwSelectBox_DeviceBrand_DeleteItem;
            JwButton_DeviceBrand_Add.Click += JwButton_DeviceBrand_Add_Click;
        }

        private void JwButton_DeviceBrand_Add_Click(object sender, RoutedEventArgs e)
        {
            // Seeds the dialog with the current keys; when the group key is 0, this is an empty
            // array.
            DeviceBrand deviceBrand = new DeviceBrand(EDeviceBrandType, GetValue().Data);
            if (ShellWindow.PopupShowDialog("设备品牌", deviceBrand, Window.GetWindow(this)))
            {
                foreach (var item in deviceBrand.Result.Data)
                {
                    // Picks whose Key already exists are skipped, so re-adding a brand leaves one
                    // entry.
                    if (Items.Find(c => c.Key == item.Key) == null)
                    {
                        Items.Add(item);
                    }
                }
                JwSelectBox_DeviceBrand.SetDataSource(Items);
            }
        }

        private void JwSelectBox_DeviceBrand_DeleteItem(JwSelectBox arg1, JwSelectBoxItem aKvItem)
        {
            // Matches by Key only; an unknown key leaves Items unchanged.
            var find = Items.Find(c => c.Key == aKvItem.Key);
            if (find != null)
            {
                Items.Remove(find);
            }
        }

        private void JwGroupBox_DeviceBrand_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (JwGroupBox_DeviceBrand.GetSelectedKey<int>() == 0)
            {
                StackPanel_DeviceBrand.Visibility = Visibility.Collapsed;
            }
            else
            {
                StackPanel_DeviceBrand.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Keeps only values that match an EDeviceBrand member and emits them in Enum.GetValues
        /// order, ascending by value; unknown numbers are dropped. For example, {5, 2, 99}, where 2
        /// and 5 are members, yields keys "2" then "5".
        /// </summary>
        List<KeyValueItem> DeviceBrand(int[] _data)
        {
            var _Items = new List<KeyValueItem>();
            foreach (var item in Enum.GetValues(typeof(EDeviceBrand)))
            {
                if (Array.Exists(_data, c => c == (int)item))
                {
                    _Items.Add(new KeyValueItem
                    {
                        Value = ((EDeviceBrand)item).ToDesc(),
                        Key = ((int)item).ToString()
                    });
                }
            }
            return _Items;
        }

        public Result<int[]> Result { get; } = new Result<int[]>();

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<int[]> GetValue()
        {
            // Key 0 wins over any keys still shown in the selection box, so the hidden panel never
            // leaks stale picks.
            if (JwGroupBox_DeviceBrand.GetSelectedKey<int>() == 0)
            {
                return Result.Success(new int[] { });
            }

            var keys = JwSelectBox_DeviceBrand.GetItemsKeys<int>().ToArray();
            return Result.Success(keys);
        }

        public void SetValue(int[] data)
        {
            // Cleared first so entries from an earlier SetValue or add do not survive.
            Items.Clear();

            // Null and empty both mean no restriction and select group key 0; any other data
            // selects key 1.
            if (data is null || data.Length == 0)
            {
                JwSelectBox_DeviceBrand.SetDataSource(Items);
                JwGroupBox_DeviceBrand.SetSelectedByKey<int>(0);
            }
            else
            {
                Items.AddRange(DeviceBrand(data));
                JwSelectBox_DeviceBrand.SetDataSource(Items);
                JwGroupBox_DeviceBrand.SetSelectedByKey<int>(1);
            }
        }

        internal void SetDesc(int totoal)
        {
            // Formats the count into the description, for example 3 becomes "共 3 个".
            SetDesc("共 " + totoal.ToString() + " 个");
        }

        // The form 065 PlanControl calls with the selected plan count: hands on to SetDesc.
        public void SetShow(int totoal) => SetDesc(totoal);
    }
}
