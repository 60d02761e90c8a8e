/*
 * Lets the user pick regions for one advertising account in a multi-column union box, and hands
 * the selection back as a list of key/value items. The constructor stores the account id, builds
 * the XAML and wires the button handlers. When the control is Loaded, the region list is fetched
 * and bound through ThreadHelper.Pool, and the UI is then unlocked through InvokeHelper.Invoke.
 * Region names typed into the text box are matched against the account's regions and merged with
 * the current selection. Per-column buttons toggle select-all, and GetValue or ResultFilter read
 * every selected item.
 */
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.Target.Control.Regions
{
    /// <summary>
    /// 区域控件
    /// </summary>
    public partial class RegionsDistrict : UserControlPopup, IResultFilter<List<Prilarix.Common.KeyValueUnionItem>>
    {
        /// <summary> 广告账户ID
        /// </summary>
        private long _accId { get; set; }

        /// <summary> 返回值
        /// </summary>
        private Result<List<Prilarix.Common.KeyValueUnionItem>> _result = new Result<List<Prilarix.Common.KeyValueUnionItem>>();
        /// <summary> 返回值
        /// </summary>
        public Result<List<Prilarix.Common.KeyValueUnionItem>> Result
        {
            get { return _result; }
            private set { _result = value; }
        }

        /// <summary> ctor
        /// </summary>
        /// <param name="aAccId"></param>
        public RegionsDistrict(long aAccId)
        {
            // The account id is assigned before Load runs, because InitData and the input handler
            // read it to fetch this account's regions.
            _accId = aAccId;
            InitializeComponent();
            Load();
        }

        /// <summary> 加载
        /// </summary>
        private void Load()
        {
            try
            {
                // The input button stays disabled until InitData has bound the data source, so
                // typed names cannot be applied to an empty union box.
                JwImage_Loading.Visibility = Visibility.Visible;
                JwButton_Input.IsEnabled = false;

                JwButton_All_0.Click += new RoutedEventHandler(JwButton_All_0_Click);
                JwButton_All_1.Click += new RoutedEventHandler(JwButton_All_1_Click);
                JwButton_All_2.Click += new RoutedEventHandler(JwButton_All_2_Click);
                JwButton_All_3.Click += new RoutedEventHandler(JwButton_All_3_Click);
                JwButton_Input.Click += new RoutedEventHandler(JwButton_Input_Click);
                // Loading is deferred to Loaded instead of running in the constructor. WPF can
                // raise Loaded again when the control is re-added to a visual tree, which would
                // run InitData again.
                Loaded += RegionsDistrict_Loaded;
            }
            catch (Exception ex)
            {
                // A failure while wiring handlers is logged and swallowed, so the constructor does
                // not throw.
                _logger.Error("end", ex);
            }
        }

        private void RegionsDistrict_Loaded(object sender, RoutedEventArgs e)
        {
            Prilarix.Common.ThreadHelper.Pool(InitData);
        }

        /// <summary> 点击输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Input_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The current selection is captured first so that the final SetSelectedKeys call
                // includes both the keys that were already selected and the newly matched ones.
                List<Prilarix.Control.JwUnionBoxItem> selectedData = MyUnionBox.GetSelectedData();
                //输入框数据
                string inputRegions = JwTextBox_Input.Text.Trim();
                if (string.IsNullOrEmpty(inputRegions))
                {
                    return;
                }
                // Splits on both the ASCII comma and the full-width comma and drops empty pieces.
                // For example, "A, B，，C" gives "A", " B" and "C", and the space is trimmed at
                // match time.
                string[] cityArray = inputRegions.Split(new string[] { ",", "，" }, StringSplitOptions.RemoveEmptyEntries);
                // Split does not return null. An empty array only happens when the text held
                // nothing but separators.
                if (cityArray == null || cityArray.Length == 0)
                {
                    return;
                }
                List<string> keys = new List<string>();
                // The account's region list is fetched again from RegionsManager on every click.
                List<Prilarix.Common.KeyValueUnionItem> regions = RegionsManager.GetRegionsById(_accId);
                foreach (var item in cityArray)
                {
                    //过滤城市
                    var f = regions.Find(s => s.Value == item.Trim());
                    if (f != null)
                    {
                        keys.Add(f.Key);
                    }
                }
                //追加选中项
                if (selectedData != null && selectedData.Count > 0)
                {
                    foreach (var s in selectedData)
                    {
                        keys.Add(s.Key);
                    }
                }
                // The key array can hold the same key twice, for example when a typed name was
                // already selected.
                MyUnionBox.SetSelectedKeys(keys.ToArray());
            }
            catch (Exception ex)
            {
                _logger.Error("JwButton_Input_Click", ex);
            }
        }

        /// <summary> 全选第4列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_All_3_Click(object sender, RoutedEventArgs e)
        {
            // The parent is taken from the first item in column 4, because every item shown in
            // that column belongs to one parent. It stays null when the column is empty.
            string parent = null;
            //获取当前父节点
            foreach (Prilarix.Control.JwUnionBoxItem item in JwUnionBoxItem_3.Items)
            {
                parent = item.Parent;
                break;
            }

            // The count is taken before the level is selected. If every item under this parent was
            // already selected, the handler selects the level and then removes those keys, so the
            // button acts as a toggle. For example, with 5 of 5 selected the column ends empty,
            // and with 3 of 5 selected it ends with all 5.
            List<Prilarix.Common.KeyValueUnionItem> select = MyUnionBox.GetSelectedItems(3);
            select = select.FindAll(s => s.Parent == parent);
            //先选中该级别
            MyUnionBox.SetLevelSelected(3);
            if (select.Count == JwUnionBoxItem_3.Items.Count)
            {
                //撤销该级别选中
                MyUnionBox.RemoveSelectedKeys(select.Select(s => s.Key).ToArray());
            }
        }

        /// <summary> 全选第3列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_All_2_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle as column 4, applied to column 3.
            string parent = null;
            //获取当前父节点
            foreach (Prilarix.Control.JwUnionBoxItem item in JwUnionBoxItem_2.Items)
            {
                parent = item.Parent;
                break;
            }

            List<Prilarix.Common.KeyValueUnionItem> select = MyUnionBox.GetSelectedItems(2);
            select = select.FindAll(s => s.Parent == parent);
            //先选中该级别
            MyUnionBox.SetLevelSelected(2);
            if (select.Count == JwUnionBoxItem_2.Items.Count)
            {
                //撤销该级别选中
                MyUnionBox.RemoveSelectedKeys(select.Select(s => s.Key).ToArray());
            }
        }

        /// <summary> 全选第2列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_All_1_Click(object sender, RoutedEventArgs e)
        {
            // Same toggle as column 4, applied to column 2.
            string parent = null;
            //获取当前父节点
            foreach (Prilarix.Control.JwUnionBoxItem item in JwUnionBoxItem_1.Items)
            {
                parent = item.Parent;
                break;
            }

            List<Prilarix.Common.KeyValueUnionItem> select = MyUnionBox.GetSelectedItems(1);
            select = select.FindAll(s => s.Parent == parent);
            //先选中该级别
            MyUnionBox.SetLevelSelected(1);
            if (select.Count == JwUnionBoxItem_1.Items.Count)
            {
                //撤销该级别选中
                MyUnionBox.RemoveSelectedKeys(select.Select(s => s.Key).ToArray());
            }
        }

        /// <summary> 全选第一列按钮事件
        /// </summary>
        private void JwButton_All_0_Click(object sender, RoutedEventArgs e)
        {
            //第一列选中数量与项数比较
            if (MyUnionBox.GetSelectedKeys(0).Count == JwUnionBoxList_0.Items.Count)
            {
                // The first column is compared by selected-key count against all of its items,
                // with no parent filter. When every item is selected, the whole level is cleared;
                // otherwise the whole level is selected.
                MyUnionBox.SetLevelUnSelected(0);
            }
            else
            {
                MyUnionBox.SetLevelSelected(0);
            }
        }
        /// <summary> 获取值
        /// </summary>
        /// <returns></returns>
        public Result<List<Prilarix.Common.KeyValueUnionItem>> GetValue()
        {
            List<Prilarix.Common.KeyValueUnionItem> result = new List<Prilarix.Common.KeyValueUnionItem>();
            // A null or empty selection still yields Success with an empty list. Items are copied
            // into a new list rather than returned directly.
            List<Prilarix.Common.KeyValueUnionItem> data = MyUnionBox.GetSelectedItems(-1);
            if (data != null && data.Count > 0)
            {
                foreach (var item in data)
                {
                    result.Add(item);
                }
            }
            return Result.Success(result);
        }

        /// <summary> 返回过滤后的结果
        /// </summary>
        /// <returns></returns>
        public override IResult ResultFilter()
        {
            // The popup host gets exactly what GetValue builds.
            return GetValue();
        }
        /// <summary> 根据数据设置选中项
        /// </summary>
        public void SetValue(List<Prilarix.Common.KeyValueUnionItem> data)
        {
            // Only the keys of the given items are used, and their values are ignored. A null list
            // makes Select throw ArgumentNullException.
            MyUnionBox.SetSelectedKeys(data.Select(s => s.Key).ToArray());
        }

        /// <summary> 加载区域数据
        /// </summary>
        private void InitData()
        {
            // SetDataSource is called inside the function that ThreadHelper.Pool runs. Only the
            // visibility and enable changes go through InvokeHelper.Invoke.
            MyUnionBox.SetDataSource(RegionsManager.GetRegionsById(_accId));
            Prilarix.Control.InvokeHelper.Invoke(this, new Action(() =>
            {
                // The loading image is hidden and input is enabled only after the data source is
                // set.
                JwImage_Loading.Visibility = Visibility.Collapsed;
                JwButton_Input.IsEnabled = true;
            }));
        }
    }

}
