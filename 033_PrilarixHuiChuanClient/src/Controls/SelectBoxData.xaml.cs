/*
 * Wraps a JwSelectBox in a popup control that keeps its own item list, where each item is built
 * from a KeyValueItem stored in its Tag. Items arrive through SetItemsSource, either called
 * directly or when the optional button runs the source function given to SetButton. Removals come
 * from the box's DeleteItem event. Both paths end in RefreshItemSource, which rebinds the box and
 * raises ItemsChangeEvent, and GetValue reads the selected entries back as KeyValueItem values.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Common;
using Prilarix.Control;
using System.Runtime.CompilerServices;
using Result = Prilarix.LanmeNia.Client.Controls.Result;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// SelectBoxData.xaml 的交互逻辑
    /// </summary>
    public partial class SelectBoxData : UserControlPopup
    {
        public event Action ItemsChangeEvent;
        /// <summary>
        /// Supplies the items that a button click loads; it stays null until SetButton runs.
        /// </summary>
        private Func<List<KeyValueItem>> funcGetSelectSource = null;

        public SelectBoxData()
        {
            // Assigned before anything else so that KeyIsExits and SetItemsSource can work on a
            // non-null list from the start.
            ItemsSource = new List<JwSelectBoxItem>();
            InitializeComponent();
            this.SelectBox.DeleteItem += new Action<JwSelectBox, JwSelectBoxItem>(SelectBox_DeleteItemEvent);

        }

        /// <summary>
        /// Set by SetButton; when true, a button click replaces the current items instead of
        /// merging new ones into them.
        /// </summary>
        private bool isclear = false;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetButton(string content, Func<List<KeyValueItem>> funcSelectSource, bool isclear = false)
        {
            this.isclear = isclear;
            this.Button.Visibility = Visibility.Visible;
            Button.Content = content;
            this.Button.Click += Button_Click;
            funcGetSelectSource = funcSelectSource;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // If the source function is missing or returns null, the current items are left
            // unchanged.
            var vv = funcGetSelectSource?.Invoke();
            if (vv != null)
            {
                SetItemsSource(vv, isclear);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Result GetValue()
        {
            // On success the result holds one KeyValueItem per selected entry, read back from its
            // Tag; with nothing selected the result is a failure.
            if (SelectBox.SelectedItems != null && SelectBox.SelectedItems.Count > 0)
            {
                List<KeyValueItem> kvlist=new List<KeyValueItem>();
                foreach (JwSelectBoxItem item in SelectBox.SelectedItems)
                {
                    kvlist.Add(((KeyValueItem)item.Tag));
                }
                return ResultSuccess(kvlist);
            }

            return ResultFail("没有选择的值");
        }

        public List<JwSelectBoxItem> ItemsSource { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool KeyIsExits(object key)
        {
            foreach (var item in ItemsSource)
            {
                // Keys are compared by their ToString text, so an int 5 and the string "5" count
                // as the same key.
                if (string.Equals(((KeyValueItem)item.Tag).Key.ToString(),key.ToString()))
                    return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetItemsSource(List<KeyValueItem> items, bool clear = false)
        {
            if (clear)
                ItemsSource.Clear();
            foreach (var item in items)
            {
                // With clear, every incoming item is added, including duplicates. Without it, a
                // key already present is skipped, even one added earlier in this same call; for
                // example, existing {1} and incoming {1,2,2} add only one item with key 2.
                if (clear || !KeyIsExits(item.Key))
                   ItemsSource.Add(new JwSelectBoxItem(item, item));
            }
            RefreshItemSource();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshItemSource()
        {
           
            // Resetting to null before assigning the same list again gives the box a changed
            // value, so it rebuilds its displayed items.
            SelectBox.ItemsSource = null;
            SelectBox.ItemsSource = ItemsSource;

            if (ItemsChangeEvent != null)
                ItemsChangeEvent();

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void SelectBox_DeleteItemEvent(JwSelectBox arg1, JwSelectBoxItem arg2)
        {
            // Only an item that was actually in ItemsSource triggers the rebind and the change
            // event.
            if (ItemsSource.Remove(arg2))
                RefreshItemSource();
        }
    }
}
