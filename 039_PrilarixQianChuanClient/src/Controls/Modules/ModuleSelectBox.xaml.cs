/*
 * Keeps its own list of key/value items, ItemsSource, and shows it in a JwSelectBox inside a
 * popup. Items come in through SetItemsSource, either called directly or from an optional button
 * whose callback supplies them. Removing an item in the box also removes it from ItemsSource.
 * Every change ends in Refresh, which pushes the list to the box and then raises
 * ItemsChangedEvent. GetValue reads the selection from the box, not from ItemsSource.
 */
using Prilarix.Control;
using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Client.Controls.Models;
using System.Collections.Generic;
using System.Windows;
using Prilarix.Common;
using System.Runtime.CompilerServices;
using Prilarix.QianChuan.Client.Controls.Modules;
using System;
namespace Prilarix.QianChuan.Client.Controls.Modules
{
    /// <summary>
    /// ModuleSelectBox.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSelectBox : UserControlPopup, IResultFilter<List<KeyValueItem>>
    {
        /// <summary>
        /// Private backing delegate for ItemsChangedEvent; the public event only forwards add and
        /// remove to it, and Refresh raises it.
        /// </summary>
        private event Action itemsChangedEvent;
        private Func<List<KeyValueItem>> funcSelectSource;
        /// <summary>
        /// Set by SetButton and passed to SetItemsSource on each button click, so it decides
        /// whether a click replaces or merges the list.
        /// </summary>
        private bool isclear = false;
        /// <summary>
        /// 选项有变化
        /// </summary>
        public event Action ItemsChangedEvent
        {
            add
            {
                this.itemsChangedEvent += value;
            }

            remove
            {
                this.itemsChangedEvent -= value;
            }
        }

        public ModuleSelectBox()
        {
            this.Result = new Result<List<KeyValueItem>>();
            // ItemsSource is created before InitializeComponent and the handlers, so
            // SelectBox_DeleteItem and SetItemsSource find a list to work on.
            ItemsSource = new List<KeyValueItem>();
            this.InitializeComponent();
            this.SelectBox.DeleteItem += SelectBox_DeleteItem;
            this.SelectBox.Selected += SelectBox_Selected;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectBox_Selected(JwSelectBoxItem obj)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectBox_DeleteItem(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            // Only the first item with a matching key is removed; when none matches, the list
            // stays as it is and no refresh or event happens.
            KeyValueItem item = ItemsSource.Find(c => c.Key == arg2.Key);
            if (item != null)
            {
                ItemsSource.Remove(item);
                Refresh();
            }
        }

        /// <summary>
        /// 注册选择按钮
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetButton(String content, Func<List<KeyValueItem>> funcSelectSource,bool isclear=false)
        {
            this.isclear = isclear;
            // The button is shown only once SetButton has been called.
            Button.Visibility = Visibility.Visible;
            Button.Content = content;
            Button.Click += Button_Click;
            this.funcSelectSource = funcSelectSource;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // A missing callback, or a null or empty result from it, leaves the list and the box
            // unchanged.
            List<KeyValueItem> selectData = this.funcSelectSource?.Invoke();
            if (selectData != null && selectData.Count > 0)
            {
                SetItemsSource(selectData, isclear);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Refresh()
        {
            SelectBox.SetDataSource(ItemsSource);
            // The event is raised after the box has received the updated list.
            this.itemsChangedEvent?.Invoke();
        }

        /// <summary>
        /// 数据源
        /// </summary>
        public Result<List<KeyValueItem>> Result { get; private set; }

        /// <summary>
        /// 数据源
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IResult ResultFilter()
        {
            return this.GetValue();
        }

        /// <summary>
        /// 数据源
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Result<List<KeyValueItem>> GetValue()
        {
            // Unselected items in ItemsSource are not returned; with no selection the result is a
            // failure.
            List<KeyValueItem> items = this.SelectBox.GetSelectedKeyValueItems();
            if (items != null && items.Count > 0)
            {
                return this.Result.Success(items);
            }
            return this.Result.Fail("请选择账户");
        }

        /// <summary>
        /// 自定义设置值
        /// </summary>
        /// <param name="data"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue(List<KeyValueItem> data)
        {
        }

        /// <summary>
        /// 源
        /// </summary>
        public List<KeyValueItem> ItemsSource { get; set; }

        /// <summary>
        /// 设置数据源
        /// </summary>
        /// <param name="items"></param>
        /// <param name="clear"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetItemsSource(List<KeyValueItem> items, bool clear = false)
        {
            // With clear set, the list is emptied and every incoming item is added, duplicates
            // included. Without it, items are merged. For example, existing keys 1 and 2 with
            // incoming keys 2 and 3 give 1, 2, 3 when merging and 2, 3 when clearing.
            if (clear)
            {
                ItemsSource.Clear();
            }
            // items must not be null, since the loop would throw.
            foreach (var item in items)
            {
                if (clear)
                {
                    ItemsSource.Add(item);
                }
                else if (!this.IsExit(item.Key))
                {
                    ItemsSource.Add(item);
                }
            }
            // Refresh runs even when nothing was added, so the box is always reloaded and the
            // event fires on each call.
            Refresh();
        }

        /// <summary>
        /// 数据是否已经存在
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsExit(object key)
        {
            foreach (KeyValueItem item in ItemsSource)
            {
                // Keys are compared by their string forms, so an integer 5 and the string "5"
                // count as the same key.
                if (string.Equals(item.Key.ToString(), key.ToString()))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
