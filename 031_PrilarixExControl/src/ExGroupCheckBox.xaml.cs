/*
 * Builds a list of JwCheckBox controls from key/value items and reads or sets their ticked state
 * by key, by text, or as a string of '0' and '1' characters. Items come in through ItemsText,
 * SetItems or ItemsAdd. Each add appends to both m_items and sp_list, so the two stay in the same
 * order, and ItemsClear empties both. The readers walk sp_list.Children, taking the key from each
 * box's Tag and the text from its Content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Interaction logic for ExGroupCheckBox.xaml
    /// </summary>
    public partial class ExGroupCheckBox : UserControl
    {
        string _itemsText;
        string _eventType = string.Empty;
        /// <summary>
        /// Splits on ',' and then each non-empty segment on ':'. A bare segment takes its position
        /// in the comma split as key, counting empty segments, so "a,,b" gives keys 0 and 2.
        /// "key:text" needs an integer key, and segments with three or more parts are skipped. So
        /// "5:Red,Blue" gives 5/Red and 1/Blue. The value must not be null.
        /// </summary>
        public string ItemsText { get { return _itemsText; } set { _itemsText = value; var array = value.Split(','); ItemsClear(); for (int i = 0; i < array.Length; i++) { if (!string.IsNullOrEmpty(array[i])) { var m_itemArray = array[i].Split(':'); if (m_itemArray.Length == 1) { var item = new KeyValueItem(i.ToString(), m_itemArray[0]); ItemsAdd(item); } else if (m_itemArray.Length == 2) { int m_key; if (int.TryParse(m_itemArray[0], out m_key)) { var item = new KeyValueItem(m_key.ToString(), m_itemArray[1]); ItemsAdd(item); } } } } } }

        /// <summary>
        /// These are also raised when code changes IsChecked, as SetCheckedByKey and SetBinaryText
        /// do. Each raise carries a new KeyValueItem built from the box's Tag and Content, not the
        /// stored instance.
        /// </summary>
        public event Action<KeyValueItem> Checked, Unchecked;
        List<KeyValueItem> m_items = new List<KeyValueItem>();

        public ExGroupCheckBox()
        {
            InitializeComponent();
        }
        private void m_item_Unchecked(object sender, RoutedEventArgs e)
        {

            if (Unchecked != null)
            {
                var item = (JwCheckBox)sender;
                Unchecked(new KeyValueItem(item.Tag.ToString(), item.Content.ToString()));
            }

        }

        private void m_item_Checked(object sender, RoutedEventArgs e)
        {
            if (Checked != null)
            {
                var item = (JwCheckBox)sender;
                Checked(new KeyValueItem(item.Tag.ToString(), item.Content.ToString()));
            }

        }
        public void ItemsClear()
        {
            m_items.Clear();
            sp_list.Children.Clear();
        }

        public void SetItems(List<KeyValueItem> items)
        {
            ItemsClear();
            foreach (var item in items)
            {
                ItemsAdd(item);
            }
        }
        public void ItemsAdd(int key, string value)
        {
            ItemsAdd(new KeyValueItem() { Key = key.ToString(), Value = value });
        }
        /// <summary>
        /// Duplicate keys are not rejected. Each call adds a separate box.
        /// </summary>
        public void ItemsAdd(KeyValueItem item)
        {
            m_items.Add(item);
            JwCheckBox m_item;
            m_item = new JwCheckBox() { Tag = item.Key, Content = item.Value };
            m_item.Checked += m_item_Checked;
            m_item.Unchecked += m_item_Unchecked;

            sp_list.Children.Add(m_item);
        }

        /// <summary>
        /// Returns the internal list itself, not a copy. Changing it adds or removes no boxes.
        /// </summary>
        public List<KeyValueItem> ToArray()
        {
            return m_items;
        }
        /// <summary>
        /// This adds the key of every ticked box.
        /// </summary>
        public int[] GetCheckedKeys()
        {
            List<int> keys = new List<int>();
            foreach (JwCheckBox item in sp_list.Children)
            {
                // Only a definite true counts. Convert.ToInt32 needs every Tag to be numeric,
                // which ItemsText ensures but SetItems and ItemsAdd(KeyValueItem) do not.
                if (item.IsChecked == true) keys.Add(Convert.ToInt32(item.Tag));
            }
            return keys.ToArray();
        }
        /// <summary>
        /// This adds the text of every ticked box.
        /// </summary>
        public string[] GetCheckedValues()
        {
            List<string> keys = new List<string>();
            foreach (JwCheckBox item in sp_list.Children)
            {
                if (item.IsChecked == true) keys.Add(item.Content.ToString());
            }
            return keys.ToArray();
        }

        public string GetBinaryText()
        {
            var text = "";
            foreach (var item in sp_list.Children)
            {
                var checkNode = (JwCheckBox)item;
                // Prepending makes the first box the rightmost character. For boxes [ticked,
                // ticked, unticked] the text grows "1", "11", "011".
                text = (checkNode.IsChecked.Value ? "1" : "0") + text;
            }
            return text;
        }

        public KeyValueItem[] GetCheckedItems()
        {
            List<KeyValueItem> gsonItems = new List<KeyValueItem>();
            foreach (JwCheckBox item in sp_list.Children)
            {
                if (item.IsChecked.HasValue)
                {
                    if (item.IsChecked.Value)
                    {
                        gsonItems.Add(new KeyValueItem(item.Tag?.ToString(), item.Content.ToString()));
                    }
                }
            }
            return gsonItems.ToArray();
        }
        /// <summary>
        /// Every box is set, so boxes whose key is absent become unchecked. An empty call clears
        /// them all.
        /// </summary>
        public void SetCheckedByKey(params int[] key)
        {
            foreach (JwCheckBox item in sp_list.Children)
            {
                bool isChecked = false;
                for (int i = 0; i < key.Length; i++)
                {
                    if (key[i] == Convert.ToInt32(item.Tag))
                    {
                        isChecked = true;
                        break;
                    }
                }
                item.IsChecked = isChecked;
            }

        }

        public void SetBinaryText(string value)
        {
            int index = value.Length - 1;
            foreach (JwCheckBox item in sp_list.Children)
            {
                // Reads from the last character backwards, which reverses GetBinaryText. "011" on
                // four boxes ticks the first two, unticks the third, and unticks the fourth
                // because index reaches -1. Any character other than '1' unticks.
                item.IsChecked = index > -1 && value[index] == '1';
                index--;
            }
        }
    }


}
