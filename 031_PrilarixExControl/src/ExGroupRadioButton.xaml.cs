/*
 * Builds a list of JwRadioButton controls from key/value items and keeps the last checked one in
 * m_checkItem. Items come in through ItemsText, SetItems or ItemsAdd, parsed and added as in the
 * check-box group. Each button's Checked handler updates m_checkItem before raising Checked, so
 * the getters read that cached item instead of scanning the buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// Interaction logic for ExGroupRadioButton.xaml
    /// </summary>
    public partial class ExGroupRadioButton : UserControl
    {
        string _itemsText;
        /// <summary>
        /// Uses the same parsing as the check-box group, then checks the first button. That runs
        /// m_item_Checked, which fills m_checkItem and raises Checked. SetItems does no such check,
        /// so after it the cache stays null until a button is checked.
        /// </summary>
        public string ItemsText { get { return _itemsText; } set { _itemsText = value; var array = value.Split(','); ItemsClear(); for (int i = 0; i < array.Length; i++) { if (!string.IsNullOrEmpty(array[i])) { var m_itemArray = array[i].Split(':'); if (m_itemArray.Length == 1) { var item = new KeyValueItem(i.ToString(), m_itemArray[0]); ItemsAdd(item); } else if (m_itemArray.Length == 2) { int m_key; if (int.TryParse(m_itemArray[0], out m_key)) { var item = new KeyValueItem(m_key.ToString(), m_itemArray[1]); ItemsAdd(item); } } } } if (sp_list.Children.Count > 0) (sp_list.Children[0] as JwRadioButton).IsChecked = true; } }
        public event Action<KeyValueItem> Checked;
        List<KeyValueItem> m_items = new List<KeyValueItem>();
        KeyValueItem m_checkItem;
        public ExGroupRadioButton()
        {
            InitializeComponent();
        }
        private void m_item_Checked(object sender, RoutedEventArgs e)
        {
            var item = (JwRadioButton)sender;
            // The chosen item is cached here. ItemsClear resets it when the items are
            // replaced.
            m_checkItem = new KeyValueItem(item.Tag?.ToString(), item.Content.ToString());

            if (Checked != null)
                Checked(m_checkItem);
        }

        public void ItemsClear()
        {
            m_items.Clear();
            sp_list.Children.Clear();
            m_checkItem = null;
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
        public void ItemsAdd(KeyValueItem item)
        {
            m_items.Add(item);
            JwRadioButton m_item;
            m_item = new JwRadioButton() { Tag = item.Key, Content = item.Value };
            // Only Checked is handled. Unchecking a button by itself leaves m_checkItem unchanged.
            m_item.Checked += m_item_Checked;

            sp_list.Children.Add(m_item);
        }

        public List<KeyValueItem> ToArray()
        {
            return m_items;
        }

        /// <summary>
        /// Returns -1 when nothing has been checked since the last clear. The cached key must be
        /// numeric.
        /// </summary>
        public int GetCheckedKey()
        {
            if (m_checkItem != null)
            {
                return Convert.ToInt32(m_checkItem.Key);
            }
            return -1;
        }
        public string GetCheckedValue()
        {
            if (m_checkItem != null)
            {
                return m_checkItem.Value.ToString();
            }
            return null;
        }
        public KeyValueItem GetCheckedItem()
        {
            return m_checkItem;
        }
        /// <summary>
        /// Buttons are compared by their integer Tag. If no key matches, every button is set false,
        /// but m_checkItem keeps the previously checked item.
        /// </summary>
        public void SetCheckedByKey(int key)
        {
            foreach (JwRadioButton item in sp_list.Children)
            {
                item.IsChecked = key == Convert.ToInt32(item.Tag);
            }
        }
    }


}
