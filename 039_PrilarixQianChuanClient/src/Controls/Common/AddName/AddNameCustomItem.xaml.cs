/*
 * Hosts a name entry for one key-value item: a label showing the item's value, a main text box,
 * and a stack of extra JwTextBox entries that can all receive a copy of the main text. The
 * constructor stores the watermark and the item, builds the XAML tree, and then calls Init. Init
 * wires the copy button, fills the label, pre-fills the main box from the item's Tag and sizes the
 * extra stack. UpdateCount reads Watermark when it creates boxes, so the watermark must be set
 * before Init runs. GetText reads the main box first and then the stack in order.
 */
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.QianChuan.Client.Common;
using log4net;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Prilarix.QianChuan.Client.Controls.Common.AddName
{
    /// <summary>
    /// AddNameCustomItem.xaml 的交互逻辑
    /// </summary>
    public partial class AddNameCustomItem : UserControl
    {
        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register("Watermark", typeof(string), typeof(AddNameCustomItem), new PropertyMetadata(string.Empty));
        /// <summary>
        /// 水印
        /// </summary>
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        /// <summary>
        /// Starts as an empty item and is replaced by the constructor argument; the label text
        /// comes from its Value.
        /// </summary>
        private KeyValueItem _KeyValueItem = new KeyValueItem();
        public KeyValueItem KeyValueItem
        {
            get { return _KeyValueItem; }
            set { _KeyValueItem = value; }
        }

        public AddNameCustomItem(KeyValueItem aKeyValueItem, int aCount, string aWatermark = "请输入名称")
        {
            Watermark = aWatermark;
            KeyValueItem = aKeyValueItem;
            InitializeComponent();
            // Tag may be null; the null-conditional then yields null, and UpdateDefaultText leaves
            // the main box empty.
            var tagName = KeyValueItem.Tag?.ToString();
            Init(tagName, aCount);
        }

        private void Init(string tagName, int aCount)
        {
            ButtonImage_Copy.Click += ButtonImage_Copy_Click;

            TextBlock_AccName.Text = KeyValueItem.Value.ToString();

            UpdateDefaultText(tagName);
            UpdateCount(aCount);
        }

        private void ButtonImage_Copy_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (StackPanel_ItemName.Children == null
                    || StackPanel_ItemName.Children.Count == 0)
                {
                    return;
                }
                var mText = TextBox_ItemName.Text;
                // Each child is cast to JwTextBox in the loop; UpdateCount adds only JwTextBox
                // instances to this panel.
                foreach (JwTextBox item in StackPanel_ItemName.Children)
                {
                    item.Text = mText;
                }
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("复制名称失败", ex);
            }
        }

        /// <summary>
        /// 更新Count
        /// </summary>
        /// <param name="aCount"></param>
        public void UpdateCount(int aCount)
        {
            try
            {
                // The main text box counts as one name, so the panel holds aCount - 1 extra boxes.
                // For example, aCount 3 gives 2 extra boxes, and aCount 0 or less is clamped to 0.
                int mCount = aCount - 1;
                if (mCount < 0)
                {
                    mCount = 0;
                }
                if (mCount == 0)
                {
                    // With no extra boxes there is nothing to copy into; Hidden keeps the button's
                    // layout space, unlike Collapsed.
                    ButtonImage_Copy.Visibility = Visibility.Hidden;
                }
                else
                {
                    ButtonImage_Copy.Visibility = Visibility.Visible;
                }
                var Count = StackPanel_ItemName.Children.Count;
                if (mCount == Count)
                {
                    return;
                }
                if (mCount > Count)
                {
                    // Growing appends new boxes after the existing ones, so text already typed in
                    // earlier boxes is kept.
                    for (int i = Count; i < mCount; i++)
                    {
                        JwTextBox mTextBox = new JwTextBox()
                        {
                            Watermark = Watermark,
                            Margin = new Thickness(0, 0, 0, 5)
                        };
                        StackPanel_ItemName.Children.Add(mTextBox);
                    }
                }
                else
                {
                    // Shrinking drops boxes from the end: with 4 boxes and mCount 2,
                    // RemoveRange(2, 2) removes the last two and keeps the first two with their
                    // text.
                    StackPanel_ItemName.Children.RemoveRange(mCount, Count - mCount);
                }
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("更新前端名称数量失败", ex);
            }
        }

        /// <summary>
        /// 更新输入默认值
        /// </summary>
        /// <param name="aDefault"></param>
        public void UpdateDefaultText(string aDefault)
        {
            try
            {
                if (string.IsNullOrEmpty(aDefault))
                {
                    TextBox_ItemName.Text = string.Empty;
                }
                else
                {
                    TextBox_ItemName.Text = aDefault;
                }
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("更新前端名称默认值失败", ex);
            }
        }

        /// <summary>
        /// 获取文本
        /// </summary>
        /// <returns></returns>
        public List<string> GetText()
        {
            try
            {
                // The first entry is always the main box, followed by one entry per extra box, so
                // after UpdateCount(3) this yields three trimmed strings.
                List<string> mLst = new List<string>();
                mLst.Add(TextBox_ItemName.Text.Trim());
                if (StackPanel_ItemName.Children != null
                    && StackPanel_ItemName.Children.Count > 0)
                {
                    foreach (var item in StackPanel_ItemName.Children)
                    {
                        if (item != null)
                        {
                            mLst.Add((item as JwTextBox).Text.Trim());
                        }
                    }
                }
                return mLst;
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("获取文本失败", ex);
                // Callers get null instead of a partial list when reading fails, so they must
                // check for it.
                return null;
            }
        }
    }
}
