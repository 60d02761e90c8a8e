/*
 * A popup control for choosing target regions. A group box picks key 0 (no region list) or a
 * custom list shown in JwSelectBox_Region, which is backed by kvItems. Items arrive from the
 * Region dialog or from either SetValue overload, and both overloads rebuild kvItems and the box
 * from region codes. GetValue turns the current state back into "不限" or a comma-joined code
 * string, and ResultFilter returns that same result.
 */
using Prilarix.Baidu.Feed.Client.Controls.Target.Control;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Feed.Baidu.Model;
using QuaveNor.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using EPlatform = QuaveNor.EPlatform;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public partial class ModuleRegionSet : UserControlPopup, IResultFilter<string>
    {

        /// <summary>
        /// Selected region items, kept unique by Key; the add, delete and clear handlers and
        /// SetValue all update it.
        /// </summary>
        List<KeyValueItem> kvItems = new List<KeyValueItem>();
        List<int> kvItems2 = new List<int>();

        /// <summary>
        /// 初始化
        /// </summary>
        public ModuleRegionSet()
        {
            InitializeComponent();
            InitEvent();
        }

        /// <summary>
        /// 初始化事件
        /// </summary>
        private void InitEvent()
        {
            // Hidden at start, so the list appears only once the group box selects a non-zero key.
            this.StackPanel_Region.Visibility = Visibility.Collapsed;

            this.JwGroupBox_Region.SelectionChanged += JwGroupBox_InterestDimension_SelectionChanged;

            this.JwSelectBox_Region.DeleteItem += JwSelectBox_Region_DeleteItem;
            this.JwButton_Region_Add.Click += JwButton_Interest_Add_Click;
        }



        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwButton_Interest_Add_Click(object a, RoutedEventArgs b)
        {
            var Region = new Region();
            // Opens the Region picker over this control's window; a false result leaves the
            // selection unchanged.
            var isok = ShellWindow.PopupShowDialog("位置定向", Region, Window.GetWindow(this));
            if (isok)
            {

                foreach (var _Item in Region.Result.Data)
                {
                    // Keys already present are skipped; e.g. existing {11} plus picked {11, 12}
                    // gives {11, 12}.
                    var item = kvItems.Find(c => c.Key == _Item.Key);
                    if (item == null)
                    {

                        kvItems.Add(_Item);
                    }
                }


                JwSelectBox_Region.SetDataSource(kvItems);
            }
        }


        /// <summary>
        /// 删除子项事件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwSelectBox_Region_DeleteItem(JwSelectBox a, JwSelectBoxItem b)
        {
            var aKvItem = b;
            // Only kvItems is updated here; a key that is not found is ignored.
            var avalue = kvItems.Find(c => c.Key == aKvItem.Key);
            if (avalue != null)
            {
                kvItems.Remove(avalue);
            }
        }

        /// <summary>
        /// 修改事件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void JwGroupBox_InterestDimension_SelectionChanged(object a, RoutedEventArgs b)
        {
            // Key 0 hides the region panel and any other key shows it, the same 0-versus-list
            // split used by GetValue and SetValue.
            if (this.JwGroupBox_Region.GetSelectedKey<int>() == 0)
            {
                this.StackPanel_Region.Visibility = Visibility.Collapsed;

            }
            else
            {
                this.StackPanel_Region.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// 修改序号情况
        /// </summary>
        /// <param name="curNum"></param>
        public void SetShow(int curNum)
        {
            // E.g. curNum 3 gives "已选：3个".
            this.SetDesc("已选：" + curNum.ToString() + "个");
        }




        private readonly Result<string> result = new Result<string>();

        public Result<string> Result
        {
            get
            {
                return result;
            }
        }

        /// <summary>
        /// Hands the popup host the same result as GetValue.
        /// </summary>
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 清空已添加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JwButton_Region_Clear_Click(object sender, RoutedEventArgs e)
        {
            kvItems.Clear();
            JwSelectBox_Region.SetDataSource(kvItems);
        }

        public Result<string> GetValue()
        {
            // Key 0 returns "不限"; any other key returns the listed codes.
            int type = this.JwGroupBox_Region.GetSelectedKey<int>();
            if (type == 0)
            {

                return Result.Success("不限");
            }
            else
            {
               // Codes are read from the select box items, not from kvItems; e.g. keys 11 and 12
               // give "11,12", and an empty box gives an empty string.
               var a= JwSelectBox_Region.GetItemsKeys<long>();
                var value = a.ToArray();
                return Result.Success(string.Join(",", value));
            }
        }

        public void SetValue(string aValue)
        {
         // Null, empty or "不限" selects key 0 and returns without clearing kvItems or the box.
         if(aValue == "不限" || String.IsNullOrEmpty(aValue))
            {
                this.JwGroupBox_Region.SetSelectedByKey(0);
                return;
            }

            List<string> list = aValue.Split(',').ToList();
            kvItems.Clear();
            // Select is lazy, so this lambda fills kvItems only when SetItemsSource enumerates the
            // sequence; kvItems is cleared first so that only these codes remain.
            JwSelectBox_Region.SetItemsSource(list.Select(item => {
                RegionItem filterItem = RegionManager.GetMediaRegion(EPlatform.BaiduFeed, (MyConvert.ToInt(item, 0)));
                if (filterItem == null)
                {
                    // A code with no matching region becomes an empty item and is not added to
                    // kvItems.
                    return new JwSelectBoxItem();
                }
                KeyValueItem p1 = new KeyValueItem(filterItem.Code, filterItem.Name, filterItem);
                // A code repeated in the input enters kvItems once, but each repeat still yields a
                // select box item.
                if (kvItems.Find(c => c.Key == p1.Key) == null)
                {
                    kvItems.Add(p1);
                }
                return new JwSelectBoxItem(p1);
            }));

            // Key 1 marks the value as a custom list, so GetValue returns the codes.
            this.JwGroupBox_Region.SetSelectedByKey(1);

        }
        public void SetValue(List<int> aValue)
        {
            // A null or empty list falls to the else branch and selects key 0.
            if(aValue != null && aValue.Count > 0)
            {
                // Only the first element is tested against these two codes; a match selects key 0
                // and the rest of the list is ignored.
                if (aValue[0] == 9999999 || aValue[0] == 10009999)
                {
                    this.JwGroupBox_Region.SetSelectedByKey(0);
                    return;
                }

                // Unlike the string overload, key 1 is selected before the items load, and regions
                // are looked up with GetRegion rather than GetMediaRegion.
                this.JwGroupBox_Region.SetSelectedByKey(1);
                var list = aValue;

                kvItems.Clear();
                JwSelectBox_Region.SetItemsSource(list.Select(item =>
                {
                   
                    // As in SetValue(string), a code with no region found becomes an empty
                    // JwSelectBoxItem.
                    RegionItem filterItem = RegionManager.GetRegion(EPlatform.BaiduFeed, item);
                    if (filterItem == null)
                    {
                        return new JwSelectBoxItem();
                    }

                    KeyValueItem p1 = new KeyValueItem(filterItem.Code, filterItem.Name, filterItem);
                    if (kvItems.Find(c => c.Key == p1.Key) == null)
                    {
                        kvItems.Add(p1);
                    }
                    return new JwSelectBoxItem(p1);
                }));
            }
            else
            {
                this.JwGroupBox_Region.SetSelectedByKey(0);
                return;
            }


        }
    }
}
