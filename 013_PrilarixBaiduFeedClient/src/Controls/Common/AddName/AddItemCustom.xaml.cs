/*
 * Shows one AddItemCustomItem row for each key/value entry in a vertical panel. A row is kept when
 * its key reappears, so its selections survive a refresh. UpdateItems reconciles the panel with a
 * new list. UpdateCount pushes the required total to every row and remembers it for rows created
 * later. GetValue collects each row's selections, or stops at the first row that fails its check.
 * Row add clicks and selections are relayed outward through ItemSelectClickEvent and
 * SelectedEvent.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Prilarix.Common;

namespace Prilarix.Baidu.Feed.Client.Controls.Common.AddName
{
    public partial class AddItemCustom : UserControl
    {
        /// <summary>
        /// Required total given to each new row's constructor; it starts at 1 and is replaced by
        /// UpdateCount.
        /// </summary>
        private int weishu { get; set; } =1;
        /// <summary>
        /// Rows keyed by the string form of their key, rebuilt from the panel at the end of each
        /// UpdateItems; a later row with the same key string replaces an earlier one.
        /// </summary>
        private Dictionary<string, AddItemCustomItem> Dict_AddItems { get; set; } = new Dictionary<string, AddItemCustomItem>();//可以优雅处理重复的
        public event Func<object, List<KeyValueItem>> ItemSelectClickEvent;
        public event Action<List<KeyValueItem>> SelectedEvent;
        public AddItemCustom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Relays a row's add click to the outer handler and returns its list, or null when nobody
        /// has subscribed; the row then adds nothing.
        /// </summary>
        private List<KeyValueItem> OnSelectClickEvent(object arg)
        {
            return ItemSelectClickEvent?.Invoke(arg);
        }

        /// <summary>
        /// 更新下拉列表
        /// </summary>
        /// <param name="aItems"></param>
        public void UpdateItems(List<KeyValueItem> aItems)
        {
            try
            {
                Dict_AddItems.Clear();

                // A null or empty list removes every row.
                if (aItems == null || aItems.Count == 0)
                {
                    StackPanel_ItemGroup.Children.Clear();
                    return;
                }

                //判断
                Dictionary<string, bool> existDict = new Dictionary<string, bool>();
                // The index advances only when a row is kept, because RemoveAt shifts the next row
                // into slot i.
                for (int i = 0; i < StackPanel_ItemGroup.Children.Count;)
                {
                    AddItemCustomItem childrenItem = StackPanel_ItemGroup.Children[i] as AddItemCustomItem;
                    // Keys are matched by ToString(), so keys of different types with equal text
                    // count as the same row.
                    var item = aItems.Find(c => c.Key.ToString() == childrenItem.KeyValueItem.Key.ToString());
                    if (item == null)
                    {
                        //删除掉
                        StackPanel_ItemGroup.Children.RemoveAt(i);
                    }
                    else
                    {
                        existDict[childrenItem.KeyValueItem.Key.ToString()] = true;
                        i++;
                    }
                }
                // Missing rows are inserted at their index in aItems while kept rows stay in their
                // order; e.g. kept rows A,C and list A,B,C inserts B at index 1, giving A,B,C.
                for (int i = 0; i < aItems.Count; i++)
                {
                    var item = aItems[i];
                    if (existDict.ContainsKey(item.Key.ToString()) == false)
                    {
                        // New rows start with the last total set through UpdateCount.
                        AddItemCustomItem aItem = new AddItemCustomItem(item, weishu);
                        aItem.Margin = new Thickness(0, 0, 0, 5);
                        aItem.SelectClickEvent += OnSelectClickEvent;
                        aItem.SelectedEvent += Camanpgin_A_SelectedEvent;

                        StackPanel_ItemGroup.Children.Insert(i, aItem);
                    }
                }
                //更新
                foreach (AddItemCustomItem aItem in StackPanel_ItemGroup.Children)
                {
                    Dict_AddItems[aItem.KeyValueItem.Key.ToString()] = aItem;
                }
            }
            catch (Exception ex)
            {
                Log.Error(nameof(UpdateItems), ex);
            }
        }

        private void Camanpgin_A_SelectedEvent(List<KeyValueItem> aItems)
        {
            SelectedEvent?.Invoke(aItems);
        }
        /// <summary>
        /// 清空
        /// </summary>
        public void ClearItems()
        {
            StackPanel_ItemGroup.Children.Clear();
        }

        /// <summary>
        /// 更新条数
        /// </summary>
        /// <param name="aCount"></param>
        public void UpdateCount(int aCount)
        {
            try
            {
                // Stored first so rows created by later UpdateItems calls get the same total.
                weishu = aCount;
                foreach (AddItemCustomItem item in StackPanel_ItemGroup.Children)
                {
                    // Only the total half of each row's label changes; the chosen half is kept
                    // because existCount defaults to -1.
                    item.UpdateCount(sumCount: aCount);
                }
            }
            catch (Exception ex)
            {
                Log.Error(nameof(UpdateCount), ex);
            }
        }

        /// <summary>
        /// Succeeds with a map from each row's key object to its selected items, or returns the
        /// failures of the first row whose check fails; rows after it are not checked.
        /// </summary>
        public Result<Dictionary<object, List<KeyValueItem>>> GetValue()
        {
            Result<Dictionary<object,List<KeyValueItem>>> results = new Result<Dictionary<object, List<KeyValueItem>>>();
            Dictionary<object, List<KeyValueItem>> aNewItems = new Dictionary<object, List<KeyValueItem>>();

            foreach (AddItemCustomItem item in StackPanel_ItemGroup.Children)
            {
                var result = item.GetValue();
                if (result.State != ResultState.Success)
                {
                    return results.Fail(result.Fails);
                }
                // Keyed by the key object itself, not its string form as in Dict_AddItems.
                aNewItems[ item.KeyValueItem.Key] = result.Data;
            }

            return results.Success(aNewItems);
        }

    }
}
