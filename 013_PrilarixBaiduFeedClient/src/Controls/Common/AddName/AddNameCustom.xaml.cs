/*
 * Keeps a vertical list of AddNameCustomItem rows in step with a list of KeyValueItem entries, one
 * row per key, and reads back the names typed into them. UpdateItems reconciles the panel against
 * the new list instead of rebuilding it, so rows whose keys survive keep what the user entered.
 * UpdateCount pushes the number of names per row into every row and remembers it for rows created
 * later. Text is read per key through a lookup map rebuilt at the end of each UpdateItems, or for
 * all rows at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using log4net;

namespace Prilarix.Baidu.Feed.Client.Controls.Common.AddName
{
    /// <summary>
    /// AddNameCustom.xaml 的交互逻辑
    /// </summary>
    public partial class AddNameCustom : UserControl
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(AddNameCustom));

        /// <summary>
        /// Number of names per row given to rows created by UpdateItems; starts at 1 and follows
        /// the last UpdateCount call.
        /// </summary>
        private int currentCount = 1;
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Watermark.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(AddNameCustom), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Maps each row's key, as Key.ToString(), to its row for the GetText(string) lookup.
        /// </summary>
        private Dictionary<string, AddNameCustomItem> _itemDictionary = new Dictionary<string, AddNameCustomItem>();

        public AddNameCustom()
        {
            InitializeComponent();
        }

        public void UpdateItems(List<KeyValueItem> aItems)
        {
            try
            {
                _itemDictionary.Clear();
                if (aItems == null || aItems.Count == 0)
                {
                    StackPanel_ItemGroup.Children.Clear();
                }

                // Keys are matched by Key.ToString(). Example: rows [A, B, C] and items [B, D]
                // removes A and C, keeps B with its text, then inserts D at index 1, giving [B,
                // D].
                var existingKeys = new Dictionary<string, bool>();
                int i = 0;
                // The index only advances when a row is kept, because RemoveAt shifts the next row
                // into position i.
                while (i < StackPanel_ItemGroup.Children.Count)
                {
                    var childrenItem = StackPanel_ItemGroup.Children[i] as AddNameCustomItem;
                    if (aItems.Find(c => c.Key.ToString() == childrenItem.KeyValueItem.Key.ToString()) == null)
                    {
                        StackPanel_ItemGroup.Children.RemoveAt(i);
                    }
                    else
                    {
                        existingKeys[childrenItem.KeyValueItem.Key.ToString()] = true;
                        i++;
                    }
                }

                for (int j = 0; j < aItems.Count; j++)
                {
                    var item = aItems[j];
                    if (!existingKeys.ContainsKey(item.Key.ToString()))
                    {
                        // New rows take the current count and Watermark when they are created; a
                        // later Watermark change does not reach them.
                        var addNameCustomItem = new AddNameCustomItem(item, currentCount, Watermark);
                        StackPanel_ItemGroup.Children.Insert(j, addNameCustomItem);
                    }
                }

                // Rebuilt from the panel after reconciliation so the map holds the rows now shown.
                foreach (var child in StackPanel_ItemGroup.Children)
                {
                    _itemDictionary[((AddNameCustomItem)child).KeyValueItem.Key.ToString()] = (AddNameCustomItem)child;
                }
            }
            catch (Exception ex)
            {
                Log.Error("更新Item出错", ex);
            }
        }

        public void UpdateCount(int aCount)
        {
            try
            {
                currentCount = aCount;
                foreach (AddNameCustomItem item in StackPanel_ItemGroup.Children)
                {
                    item.UpdateCount(aCount);
                }
            }
            catch (Exception ex)
            {
                Log.Error("更新名称失败", ex);
            }
        }

        public void ClearItems()
        {
            StackPanel_ItemGroup.Children.Clear();
        }

        /// <summary>
        /// Returns null for an unknown key; otherwise the row's list with the main name first.
        /// </summary>
        public List<string> GetText(string aKey)
        {
            if (_itemDictionary.TryGetValue(aKey, out var item))
            {
                return item.GetText();
            }
            return null;
        }

        /// <summary>
        /// Keyed by the Key object itself rather than its string form, unlike the per-key overload.
        /// </summary>
        public Dictionary<object, List<string>> GetText()
        {
            var resultDic = new Dictionary<object, List<string>>();

            foreach (AddNameCustomItem item in StackPanel_ItemGroup.Children)
            {
                resultDic[item.KeyValueItem.Key] = item.GetText();
            }
            return resultDic;
        }
    }
}
