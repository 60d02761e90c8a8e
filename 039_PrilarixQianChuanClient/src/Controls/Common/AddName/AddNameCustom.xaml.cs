/*
 * Shows one editable AddNameCustomItem per KeyValueItem in StackPanel_ItemGroup and reads back the
 * text typed into each. UpdateItems reconciles the panel with a new list by key string: it removes
 * children whose key is gone, keeps the ones still listed, and inserts the new ones. It then
 * rebuilds _ChildrenItem, which GetText(string) uses for lookups. AdMaxCount and Watermark are
 * passed to each item only when it is created, so UpdateCount also pushes a new count to the items
 * that already exist.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.Common;
using Prilarix.Control;

namespace Prilarix.QianChuan.Client.Controls.Common.AddName
{
    /// <summary>
    /// AddNameCustom.xaml 的交互逻辑
    /// </summary>
    public partial class AddNameCustom : UserControl
    {
        /// <summary>
        /// 最大允许投放的编辑框个数
        /// </summary>
        private int AdMaxCount = 1;

        /// <summary>
        /// Read only when UpdateItems creates an item, so a later change does not reach items
        /// already shown.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(AddNameCustom), new PropertyMetadata(string.Empty));
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }


        /// <summary>
        /// key = AdAccountID adgroupID,创意建立联系
        /// value = 对应的方案 item
        /// </summary>
        private Dictionary<string, AddNameCustomItem> _ChildrenItem = new Dictionary<string, AddNameCustomItem>();

        public AddNameCustom()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 更新方案
        /// </summary>
        /// <param name="aItems"></param>
        public void UpdateItems(List<KeyValueItem> aItems)
        {
            try
            {
                // The map is emptied first and rebuilt from the panel at the end, so it always
                // matches what is displayed after the update.
                _ChildrenItem.Clear();

                if (aItems == null || aItems.Count == 0)
                {
                    // An empty list clears every child, and the rebuilt map stays empty.
                    StackPanel_ItemGroup.Children.Clear();
                }

                // 记录那些方案item还在界面显示，那些方案已经被删除
                var isExist = new Dictionary<string, bool>();
                // Keys are compared as Key.ToString(), so keys of different types that print the
                // same are treated as the same item.
                for(int i = 0; i < StackPanel_ItemGroup.Children.Count; )
                {
                    if ((StackPanel_ItemGroup.Children[i] as AddNameCustomItem) is var _ChildrenItem1)
                    {
                        // 判断界面中已经存在的方案是否还是 aItems 存在，如果不存在，则删除这个界面组件
                        if (aItems.Find(c => c.Key.ToString() == _ChildrenItem1.KeyValueItem.Key.ToString()) == null)
                        {
                            // The index is not advanced after a removal, because the next child
                            // has shifted into slot i.
                            StackPanel_ItemGroup.Children.RemoveAt(i);
                            continue;
                        }
                        else
                        {
                            isExist[_ChildrenItem1.KeyValueItem.Key.ToString()] = true;
                        }
                    }

                    //迭代器变量必须增长，不要放在for的第三项
                    i++;
                }

                // 转换成功的方案，并生成相对应的组件
                for (int i = 0; i < aItems.Count; i++)
                {
                    var item = aItems[i];

                    // 判断界面是否已经存在要生成的方案，如果不存在则创建
                    if (!isExist.ContainsKey(item.Key.ToString()))
                    {
                        // Example: the panel holds A and C, and aItems is A, B, C. A and C are
                        // kept, and B is inserted at index 1, giving A, B, C. The insert index
                        // assumes the kept children are already in aItems order.
                        var newVendItem = new AddNameCustomItem(item, AdMaxCount, Watermark);

                        StackPanel_ItemGroup.Children.Insert(i, newVendItem);
                    }
                }

                // 建立拿到对应组件的关系
                foreach (var child in StackPanel_ItemGroup.Children)
                {
                    // If two children share a key string, the later one in the panel wins.
                    _ChildrenItem[(child as AddNameCustomItem).KeyValueItem.Key.ToString()] = (AddNameCustomItem)child;
                }
            }
            catch (Exception ex)
            {
                UCLog.Error("GroupItem.Update", ex);
            }
        }

        /// <summary>
        /// 更新方案数量,并展开方案
        /// </summary>
        /// <param name="aCount"></param>
        public void UpdateCount(int aCount)
        {
            try
            {
                // Stored so that items UpdateItems creates later start with the same count.
                AdMaxCount = aCount;

                foreach (var child in StackPanel_ItemGroup.Children)
                {
                    ((AddNameCustomItem)child).UpdateCount(aCount);
                }
            }
            catch (Exception ex)
            {
                UCLog.Error("更新方案数量", ex);
            }
        }

        /// <summary>
        /// 是否展示账户ID
        /// </summary>
        /// <param name="visibility"></param>
        public void SetTextAccNameVisibility(Visibility visibility)
        {
            foreach (var child in StackPanel_ItemGroup.Children)
            {
                ((AddNameCustomItem)child).TextBlock_AccName.Visibility = visibility;
            }
        }

        /// <summary>
        /// 获取输入框的文本
        /// </summary>
        /// <param name="aKey"></param>
        /// <returns></returns>
        public List<string> GetText(string aKey)
        {
            // Returns null for a key that the last UpdateItems did not register.
            if (_ChildrenItem.TryGetValue(aKey, out var item))
                return item.GetText();

            return null;
        }

        /// <summary>
        /// 获取输入框文本
        /// </summary>
        /// <returns></returns>
        public Dictionary<object, List<string>> GetText()
        {

            var result = new Dictionary<object, List<string>>();
            foreach (var child in StackPanel_ItemGroup.Children)
            {
                // Keyed by the raw Key object rather than its string, in panel order.
                result[(child as AddNameCustomItem).KeyValueItem.Key] = (child as AddNameCustomItem).GetText();
            }

            return result;
        }
    }
}
