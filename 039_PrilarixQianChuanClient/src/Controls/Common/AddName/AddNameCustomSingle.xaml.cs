/*
 * Provides the same multi-name entry as the item control, but without a bound key-value item: a
 * main text box, a stack of extra JwTextBox entries, and a button that copies the main text into
 * them. The constructor only builds the XAML tree and wires the copy button. Callers then use
 * InitControl, and may call UpdateCount and UpdateDefaultText again later to resize or reset the
 * control. GetText returns the main text first and then each extra box in panel order.
 */
using Prilarix.Control;
using Prilarix.QianChuan.Client.Common;
using log4net;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls.Common.AddName
{
    /// <summary>
    /// AddNameCustomSingle.xaml 的交互逻辑
    /// </summary>
    public partial class AddNameCustomSingle : UserControl
    {
        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register("Watermark", typeof(string), typeof(AddNameCustomSingle), new PropertyMetadata(string.Empty));
        /// <summary>
        /// 水印
        /// </summary>
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        public AddNameCustomSingle()
        {
            InitializeComponent();
            ButtonImage_Copy.Click += ButtonImage_Copy_Click;
        }

        /// <summary>
        /// 初始化控件
        /// </summary>
        /// <param name="aDefault">默认值</param>
        /// <param name="aCount">显示数量</param>
        public void InitControl(string aDefault, int aCount, string aWatermark = "请输入名称")
        {
            Watermark = aWatermark;
            UpdateDefaultText(aDefault);
            UpdateCount(aCount);
        }

        /// <summary>
        /// 复制名称
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
                // The copy overwrites every extra box, including text the user typed there, and
                // leaves the main box unchanged.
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
                // One name lives in the main box, so only aCount - 1 extra boxes are kept. For
                // example, aCount 1 gives none and hides the copy button, while aCount 5 gives
                // four.
                int mCount = aCount - 1;
                if (mCount < 0)
                {
                    mCount = 0;
                }
                if (mCount == 0)
                {
                    ButtonImage_Copy.Visibility = Visibility.Hidden;
                }
                else
                {
                    ButtonImage_Copy.Visibility = Visibility.Visible;
                }
                var Count = StackPanel_ItemName.Children.Count;
                // When the panel already has the wanted number of boxes, nothing is rebuilt, so
                // their text survives repeated calls.
                if (mCount == Count)
                {
                    return;
                }
                if (mCount > Count)
                {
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
                    // Removal starts at index mCount, so the surviving boxes are the first ones;
                    // going from 3 boxes to 1 removes two from the tail.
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
                // Null and empty both clear the main box, so a call with no default also wipes any
                // earlier text.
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
                List<string> mLst = new List<string>();
                // A box holding only spaces contributes an empty string rather than being skipped.
                // After a successful UpdateCount(n) with n of at least 1, the list has n entries.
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
                // A failure is logged and reported as null rather than as an empty list.
                return null;
            }
        }
    }
}
