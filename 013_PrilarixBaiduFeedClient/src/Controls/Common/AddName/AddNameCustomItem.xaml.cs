/*
 * One row of the name editor: it shows a KeyValueItem's Value as a label, a main name box seeded
 * from the item's Tag, and a stack of extra JwTextBox boxes so that the row yields as many names
 * as the requested count. UpdateCount grows or trims the extra boxes, the copy button fills every
 * extra box with the main box's text, and GetText returns the main name followed by the extras.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.Control;
using log4net;

namespace Prilarix.Baidu.Feed.Client.Controls.Common.AddName
{
    /// <summary>
    /// AddNameCustomItem.xaml 的交互逻辑
    /// </summary>
    public partial class AddNameCustomItem : UserControl
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(AddNameCustomItem));

        /// <summary>
        /// Replaced by the constructor argument; the parent control keys its lookup map on this
        /// item's Key.
        /// </summary>
        private KeyValueItem _keyValueItem = new KeyValueItem();

        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        // Using a DependencyProperty as the backing store for Watermark.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(AddNameCustomItem), new PropertyMetadata(string.Empty));

        public KeyValueItem KeyValueItem
        {
            get { return _keyValueItem; }
            set { _keyValueItem = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="aKeyValueItem">创意自定义参数</param>
        /// <param name="aCount">创意个数</param>
        /// <param name="aWatermark">输入框提示词</param>
        public AddNameCustomItem(KeyValueItem aKeyValueItem, int aCount, string aWatermark = "请输入名称")
        {
            // Watermark is set before UpdateCount runs below, because each extra box copies
            // Watermark only when it is created.
            Watermark = aWatermark;
            KeyValueItem = aKeyValueItem;
            InitializeComponent();
            // A non-null Tag becomes the initial main name; a null Tag leaves the main box empty.
            var defaultValue = aKeyValueItem.Tag?.ToString();
            ButtonImage_Copy.Click += ButtonImage_Copy_Click;
            TextBlock_AccName.Text = KeyValueItem.Value.ToString();
            TextBlock_AccName.ToolTip = KeyValueItem.Value.ToString();
            UpdateDefaultText(defaultValue);
            UpdateCount(aCount);
        }

        /// <summary>
        /// Overwrites every extra box with the main box's text; with no extra boxes it returns
        /// without doing anything.
        /// </summary>
        private void ButtonImage_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (StackPanel_ItemName.Children == null || StackPanel_ItemName.Children.Count == 0) return;
                var name = TextBox_ItemName.Text;
                foreach (var item in StackPanel_ItemName.Children)
                {
                    (item as JwTextBox).Text = name;
                }
            }
            catch (Exception ex)
            {
                Log.Error("复制名称失败", ex);
            }
        }

        /// <summary>
        /// 更新默认值
        /// </summary>
        /// <param name="aDefaultText">默认值</param>
        public void UpdateDefaultText(string aDefaultText)
        {
            try
            {
                // Null and empty both clear the box, so a previous default does not remain.
                if (string.IsNullOrEmpty(aDefaultText))
                {
                    TextBox_ItemName.Text = string.Empty;
                }
                else
                {
                    TextBox_ItemName.Text = aDefaultText;
                }
            }
            catch (Exception ex)
            {
                Log.Error("更新默认值失败", ex);
            }
        }

        /// <summary>
        /// 更新创意个数
        /// </summary>
        /// <param name="aCount">创意个数</param>
        public void UpdateCount(long aCount)
        {
            try
            {
                // The main box already supplies one name, so the extra boxes number aCount - 1,
                // floored at 0. Example: aCount 3 gives two extra boxes, while aCount 1 or 0 gives
                // none and hides the copy button.
                var newCount = (int)aCount - 1;
                if (newCount < 0) newCount = 0;
                if (newCount == 0)
                {
                    ButtonImage_Copy.Visibility = Visibility.Hidden;
                }
                else
                {
                    ButtonImage_Copy.Visibility = Visibility.Visible;
                }

                int itemNameCount = StackPanel_ItemName.Children.Count;

                // Existing boxes and their text are kept; only the difference is added at the end
                // or removed from the end.
                if (newCount == itemNameCount) return;

                if (newCount > itemNameCount)
                {
                    for (int i = itemNameCount; i < newCount; i++)
                    {
                        var textBox = new JwTextBox();
                        textBox.Watermark = Watermark;
                        textBox.Margin = new Thickness(0, 0, 0, 5);
                        StackPanel_ItemName.Children.Add(textBox);
                    }
                }
                else
                {
                    // Removes the trailing boxes from index newCount on; going from 4 boxes to 2
                    // removes two starting at index 2.
                    StackPanel_ItemName.Children.RemoveRange(newCount, itemNameCount - newCount);
                }
            }
            catch (Exception ex)
            {
                Log.Error("更新名称失败", ex);
            }
        }

        /// <summary>
        /// 获取重复对应的文本
        /// </summary>
        /// <returns></returns>
        public List<string> GetText()
        {
            try
            {
                var list = new List<string>();
                // The main name always comes first, trimmed, even when empty, and the extras
                // follow in panel order, so a count of 3 yields three entries.
                list.Add(TextBox_ItemName.Text.Trim());
                if (StackPanel_ItemName.Children != null && StackPanel_ItemName.Children.Count > 0)
                {
                    foreach (JwTextBox item in StackPanel_ItemName.Children)
                    {
                        if (item != null)
                        {
                            list.Add(item.Text.Trim());
                        }
                    }
                }

                return list;
            }
            catch (Exception e)
            {
                // On failure the caller receives null instead of a list.
                Log.Error("获取文本失败", e);
                return null;
            }
        }
    }
}
