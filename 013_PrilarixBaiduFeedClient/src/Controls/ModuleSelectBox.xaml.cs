/*
 * Popup control that keeps a list of key/value items in ItemsSource and shows them in a select
 * box. Items arrive through SetItemsSource, either directly or from the optional button set up by
 * SetButton, which pulls a list from a supplied function. Every change to the list goes through
 * RefreshData, which rebinds the select box and raises ItemsChangeEvent. Deleting an item in the
 * box removes it from ItemsSource and refreshes in the same way. GetValue reports the items
 * currently in the box and fails when there are none.
 */
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    /// <summary>
    /// 下拉框
    /// </summary>
    public partial class ModuleSelectBox : UserControlPopup, IResultFilter<List<KeyValueItem>>
    {
        public event Action ItemsChangeEvent = null;

        /// <summary>
        /// 按钮数据源
        /// </summary>
        Func<List<KeyValueItem>> funcSelectSource;

        /// <summary>
        /// 是否清空原有数据
        /// </summary>
        bool clear;

        public ModuleSelectBox()
        {
            InitializeComponent();

            //小选择器删除选项事件绑定
            this.SelectBox.DeleteItem += SelectBox_DeleteItem;
        }

        /// <summary>
        /// 初始化按钮事件
        /// </summary>
        /// <param name="content"></param>
        /// <param name="funcSelectSource"></param>
        public void SetButton(string content, Func<List<KeyValueItem>> funcSelectSource,bool isclear=false)
        {
            // The clear flag chosen here applies to every button press and decides whether the
            // pulled items replace the current list or extend it.
            clear= isclear;
            Button.Visibility = Visibility.Visible;
            Button.Content = content;
            Button.Click += Button_Click; ;
            this.funcSelectSource = funcSelectSource;
        }
        

        /// <summary>
        /// 具体按钮事件操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // If there is no source function, or it returns null, a press does nothing.
            if (this.funcSelectSource != null)
            {
                var items = this.funcSelectSource();

                if (items != null)
                {
                    this.SetItemsSource(items, clear);
                }
            }
        }

        /// <summary>
        /// 大小选择结果
        /// </summary>
        Result<List<KeyValueItem>> result = new Result<List<KeyValueItem>>();

        public Result<List<KeyValueItem>> Result
        {
            get
            {
                return result;
            }
            private set
            {
                result = value;
            }
        }

        public override IResult ResultFilter()
        {
            return GetValue();
        }

        /// <summary>
        /// 获取值
        /// </summary>
        /// <returns></returns>
        public Result<List<KeyValueItem>> GetValue()
        {
            // The value is read from the select box, not from ItemsSource. A null or empty
            // selection becomes a failure with a message instead of an empty success.
            var items = SelectBox.GetSelectedKeyValueItems();
            if (items != null && items.Count > 0)
            {
                return this.Result.Success(items);
            }
            return this.Result.Fail("没有选择目标");
        }

        /// <summary>
        /// 传值
        /// </summary>
        /// <param name="data"></param>
        public void SetValue(List<KeyValueItem> data)
        {

        }
        

        /// <summary>
        /// 数据源
        /// </summary>
        List<KeyValueItem> itemsSource = new List<KeyValueItem>();

        /// <summary>
        /// 存储数据源
        /// </summary>
        public List<KeyValueItem> ItemsSource { get => itemsSource; set => itemsSource = value; }

        /// <summary>
        /// 检查一个object是否存在
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private bool hasInItemsSource(object key)
        {
            foreach (var item in ItemsSource)
            {
                // Keys are compared by their ToString text, so an int 5 and a string "5" count as
                // the same key.
                if (string.Equals(item.Key.ToString(), key.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 批量设置数据
        /// </summary>
        /// <param name="items"></param>
        public void SetItemsSource(List<KeyValueItem> items, bool clear = false)
        {
            // Worked case: with keys 1 and 2 present and items carrying 2 and 3, clear=false adds
            // only 3, giving 1, 2, 3. With clear=true the list is emptied first, giving 2, 3.
            if (clear)
            {
                ItemsSource.Clear();
            }

            foreach (var item in items)
            {
                // When clear is set the duplicate check is skipped, so every repeated key inside
                // items is kept. Without clear, the check also sees items added earlier in this
                // loop, so repeats within items are dropped as well.
                if (clear || !hasInItemsSource(item.Key))
                {
                    ItemsSource.Add(item);
                }
            }

            RefreshData();
        }

        /// <summary>
        /// The live list is returned, not a copy.
        /// </summary>
        public object SetData()
        {
            return ItemsSource;
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        private void RefreshData()
        {
            // The box is rebound first, so ItemsChangeEvent handlers see it already showing the
            // new list.
            SelectBox.SetDataSource(ItemsSource);
            if (ItemsChangeEvent != null)
            {
                ItemsChangeEvent();
            }
        }

        /// <summary>
        /// 删除子项事件
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        private void SelectBox_DeleteItem(JwSelectBox a, JwSelectBoxItem b)
        {
            var aKvItem = b;
            var avalue = ItemsSource.Find(c => c.Key == aKvItem.Key); ;
            // A refresh and the change event happen only when an item was actually removed.
            if (avalue != null)
            {
                ItemsSource.Remove(avalue);
                RefreshData();
            }
        }
    }
}
