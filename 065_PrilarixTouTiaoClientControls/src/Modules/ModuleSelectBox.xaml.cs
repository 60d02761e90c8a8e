/*
 * Keeps a list of key-value items, shows it in the SelectBox and returns the user's selection as a
 * result. Items enter through SetItemsSource, either directly or through the optional button,
 * whose click calls a supplied function. Deleting an item in the SelectBox removes the matching
 * entry from ItemsSource. Every change goes through SelectBoxUpdate, which rebinds the SelectBox
 * and raises ItemsChangedEvent. GetValue reads the selection back from the SelectBox, not from
 * ItemsSource.
 */
using Prilarix.Common;
using Prilarix.Control;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Client.Controls.Models;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    /// <summary>
    /// ModuleSelectBox.xaml 的交互逻辑
    /// </summary>
    public partial class ModuleSelectBox : UserControlPopup, IResultFilter<List<KeyValueItem>>
    {
        /// <summary>
        /// Raised after each rebind of the SelectBox from ItemsSource, whether items were added or
        /// deleted.
        /// </summary>
        public event Action ItemsChangedEvent;
        public ModuleSelectBox()
        {
            InitializeComponent();
            this.SelectBox.DeleteItem += SelectBox_DeleteItem;
            this.SelectBox.Selected += SelectBox_Selected;
        }

        private void SelectBox_Selected(JwSelectBoxItem aKvItem)
        {

        }
        private void SelectBox_DeleteItem(JwSelectBox JwSelectBox, JwSelectBoxItem aKvItem)
        {
            // Finds the first entry whose Key matches with ==. If none matches, nothing changes
            // and no event is raised.
            var item = this.ItemsSource.Find(c => c.Key == aKvItem.Key);
            if (item != null)
            {
                this.ItemsSource.Remove(item);
                this.SelectBoxUpdate();
            }
        }
        bool IsClear = false;
        Func<List<KeyValueItem>>? funcSelectSource;
        public void SetButton(string content, Func<List<KeyValueItem>>? funcSelectSource, bool isclear = false)
        {
            this.IsClear = isclear;
            this.Button.Visibility = Visibility.Visible;
            this.Button.Content = content;
            this.Button.Click += Button_Click; 
            this.funcSelectSource = funcSelectSource;
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // A missing function, a null result or an empty list leaves ItemsSource untouched.
            List<KeyValueItem>? items = funcSelectSource?.Invoke();
            if (items != null && items.Count > 0)
            {
                SetItemsSource(items, IsClear);
            }
        }
        private void SelectBoxUpdate()
        {
            this.SelectBox.SetDataSource(ItemsSource);
            this.ItemsChangedEvent?.Invoke();
        }
        public Result<List<KeyValueItem>> Result { get; private set; } = new Result<List<KeyValueItem>>();
        public override IResult? ResultFilter()
        {
            return GetValue();
        }
        public Result<List<KeyValueItem>> GetValue()
        {
            var aa = SelectBox.GetSelectedKeyValueItems();
            if (aa != null && aa.Count > 0)
            {
                return Result.Success(aa);
            }
            return Result.Fail("Item not null error"); ;
        }

        public void SetValue(List<KeyValueItem> data)
        {


        }

        public List<KeyValueItem> ItemsSource { get; set; } = new List<KeyValueItem>();
        public void SetItemsSource(List<KeyValueItem> items, bool clear = false)
        {

            if (clear)
            {
                ItemsSource.Clear();
            }
            foreach (var item in items)
            {
                // With clear set, the duplicate check is skipped, so repeated keys within items
                // are all kept. Otherwise an item is added only if no existing key matches.
                if (clear || !IsExist(item.Key))
                {
                    ItemsSource.Add(item);
                }
            }
            this.SelectBoxUpdate();
        }

        private bool IsExist(object key)
        {
            foreach (var item in ItemsSource)
            {
                // Keys compare by their ToString text, so an int key 5 and a string key "5" count
                // as the same.
                if (string.Equals(item.Key.ToString(), key.ToString()))
                {
                    return true;
                }
            }
            return false;
        }
    }


}
