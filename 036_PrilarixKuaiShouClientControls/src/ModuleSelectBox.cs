/*
 * A popup control that holds a list of key/value items, shows them in an inner SelectBox, and
 * returns the items the user has selected. Items arrive through SetItemsSource, either directly or
 * from a source function that SetButton wires to the optional button. Every change to the list
 * goes through ItemsChange, which rebinds the SelectBox and raises ItemsChangeEvent. That includes
 * deletions made inside the SelectBox. GetValue fails unless at least one item is selected.
 */
using Prilarix.Data.V3.Kuaishou;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Data.V3;
using System.Windows.Media.Animation;

namespace Prilarix.KuaiShou.Client.Controls
{
    public partial class ModuleSelectBox: UserControlPopup, IResultFilter<List<KeyValueItem>>
    {
        /// <summary>
        /// Raised after each rebind, so listeners see the updated ItemsSource.
        /// </summary>
        public event Action ItemsChangeEvent;
        public  ModuleSelectBox()
        {
            this.InitializeComponent();
            this.SelectBox.DeleteItem += (_, aKvItem) =>
            {
                // Only the first item with a matching key is removed. If no item matches, nothing
                // is rebound and no event is raised.
                var bKvItem = this.ItemsSource.Find(c => c.Key == aKvItem.Key);
                if(bKvItem != null)
                {
                    this.ItemsSource.Remove(bKvItem);
                    this.ItemsChange();
                }
            };
        }

        bool isClear;
        Func<List<KeyValueItem>> SelectSource;
        public void SetButton(string content,Func<List<KeyValueItem>> funcSelectSource,bool isclear = false)
        {
            this.isClear = isclear;
            this.Button.Visibility = Visibility.Visible;
            this.Button.Content = content;
            this.Button.Click += Button_Click;
            this.SelectSource = funcSelectSource;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // If no source function is set, or it returns null, the list is left untouched.
            var items = this.SelectSource?.Invoke();
            if(items != null)
            {
                this.SetItemsSource(items, this.isClear);
            }
        }

        Result<List<KeyValueItem>> _Result = new Result<List<KeyValueItem>>();
        public Result<List<KeyValueItem>> Result { get => _Result; private set => _Result = value; }
        public override IResult ResultFilter()
        {
            return GetValue();
        }

        public Result<List<KeyValueItem>> GetValue()
        {
            var items = this.SelectBox.GetSelectedKeyValueItems();
            if(items != null && items.Count >0)
            {
                return this.Result.Success(items);
            }
            // Fails on both a null selection and an empty selection.
            return this.Result.Fail("请选择");
        }
        public void SetValue(List<KeyValueItem> data)
        {
        }
        List<KeyValueItem> _ItemsSource = new List<KeyValueItem>();
        public List<KeyValueItem> ItemsSource { get => _ItemsSource; set => _ItemsSource = value; }
        /// <summary>
        /// Keys are compared by their string form, so the keys 1 and "1" count as the same item.
        /// </summary>
        bool IsContain(object Key)
        {
            foreach (var p in this.ItemsSource)
            {
                if (string.Equals(p.Key.ToString(), Key.ToString()))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// With clear set, the list is emptied and every incoming item is added, with no duplicate
        /// check. Without clear, items whose key already exists are skipped: existing {a,b} plus
        /// incoming {b,c} gives {a,b,c}. Either way the SelectBox is rebound and the event is
        /// raised.
        /// </summary>
        public void SetItemsSource(List<KeyValueItem> items, bool clear = false)
        {
            if(clear)
            {
                // Empties the current list object in place, so a list that was assigned earlier
                // through the ItemsSource setter is emptied too.
                this.ItemsSource.Clear();
            }
            foreach (var p in items)
            {
                if (clear || !IsContain(p.Key))
                {
                    this.ItemsSource.Add(p);
                }
            }
            this.ItemsChange();
        }

        void ItemsChange()
        {
            this.SelectBox.SetDataSource(this.ItemsSource);
            this.ItemsChangeEvent?.Invoke();
        }
    }
}
