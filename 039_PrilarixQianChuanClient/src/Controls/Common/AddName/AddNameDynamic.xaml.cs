/*
 * Combines a name text box with a row of tag buttons built from a delimited string, letting the
 * user toggle tag text into or out of the name. Setting TagItems clears the row and rebuilds one
 * JwButton per well-formed "key:caption" entry, storing the key in the button's Tag and showing
 * the caption. Clicking a button passes its key and the trimmed current text to AddTagOfName,
 * which appends the key or takes the removal path. Setting DefaultText overwrites the box
 * directly, and GetText returns the trimmed result.
 */
using Prilarix.Control;
using Prilarix.QianChuan.Client.Common;
using log4net;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.QianChuan.Client.Controls.Common.AddName
{
    /// <summary>
    /// AddNameDynamic.xaml 的交互逻辑
    /// </summary>
    public partial class AddNameDynamic : UserControl
    {
        #region  依赖属性

        #region DefaultTextProperty
        public static readonly DependencyProperty DefaultTextProperty =
            DependencyProperty.Register("DefaultText", typeof(string), typeof(AddNameDynamic), new PropertyMetadata(string.Empty, new PropertyChangedCallback(OnDefaultTextInfoChanged)));
        private static void OnDefaultTextInfoChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AddNameDynamic mControl = d as AddNameDynamic;
            if (mControl == null)
            {
                return;
            }
            // Runs on every change of DefaultText, so assigning it replaces whatever the user has
            // typed.
            mControl.TextBox_Name.Text = mControl.DefaultText;
        }
        /// <summary>
        /// 输入默认值
        /// </summary>
        public string DefaultText
        {
            get { return (string)GetValue(DefaultTextProperty); }
            set { SetValue(DefaultTextProperty, value); }
        }
        #endregion

        #region TagItemsProperty
        public static readonly DependencyProperty TagItemsProperty =
            DependencyProperty.Register("TagItems", typeof(string), typeof(AddNameDynamic), new PropertyMetadata(string.Empty, new PropertyChangedCallback(OnTagItemsChanged)));
        private static void OnTagItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AddNameDynamic mControl = d as AddNameDynamic;
            if (mControl == null)
            {
                return;
            }
            // The callback passes the new string on; parsing and button creation happen in
            // RefreshTagItems.
            mControl.RefreshTagItems(mControl.TagItems);
        }

        /// <summary>
        /// 可选标签,多个数据用','分割,数据格式“tag:描述”
        /// </summary>
        public string TagItems
        {
            get { return (string)GetValue(TagItemsProperty); }
            set { SetValue(TagItemsProperty, value); }
        }
       
        #endregion

        #endregion

        #region 刷新标签

        /// <summary>
        /// 刷新标签
        /// </summary>
        /// <param name="v"></param>
        private void RefreshTagItems(string v)
        {
            try
            {
                // Clearing first makes each assignment replace the row rather than add to it; null
                // or empty input leaves no buttons.
                ClearTags();
                if (string.IsNullOrEmpty(v))
                {
                    return;
                }
                string[] mTagSigele = v.Split(new char[] { ',' });
                for (int i = 0; i < mTagSigele.Length; i++)
                {
                    if (!string.IsNullOrEmpty(mTagSigele[i]))
                    {
                        // Only entries with exactly one colon are used. For example,
                        // "A:Alpha,B:Beta" yields buttons captioned Alpha and Beta with keys A and
                        // B, while "a:b:c" or "plain" produces no button. Empty pieces from
                        // doubled commas are skipped.
                        string[] mTags = mTagSigele[i].Split(new char[] { ':' });
                        if (mTags.Length == 2)
                        {
                            string mKey = mTags[0];
                            string mValue = mTags[1];
                            SetTag(mKey, mValue);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("刷新标签失败", ex);
            }
        }

        /// <summary>
        /// 设置标签
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        private void SetTag(string key, string value)
        {
            JwButton mButton = new JwButton();
            mButton.Margin = new Thickness(5, 0, 5, 0);
            mButton.VerticalAlignment = System.Windows.VerticalAlignment.Center;
            mButton.Content = value;
            mButton.SetStyle = Prilarix.Control.JwButtonStyleTag.Inert;
            mButton.Tag = key;
            // Removing before adding keeps at most one subscription of the handler on the button.
            mButton.Click -= MButton_Click;
            mButton.Click += MButton_Click;
            StackPanelTag.Children.Add(mButton);
        }

        /// <summary>
        /// 标签Click
        /// </summary>
        private void MButton_Click(object sender, RoutedEventArgs e)
        {
            JwButton mButton = sender as JwButton;
            // The key comes from the button's Tag. The text is trimmed before the toggle, so
            // surrounding spaces are dropped from the result.
            TextBox_Name.Text = AddTagOfName(mButton.Tag.ToString(), TextBox_Name.Text.Trim());
        }

        /// <summary>
        /// 清空标签集
        /// </summary>
        private void ClearTags()
        {
            StackPanelTag.Children.Clear();
        }
        #endregion

        public AddNameDynamic()
        {
            InitializeComponent();
        }

        #region private
        /// <summary>
        /// 按原有规则追加标签,规则 如果含有此标签则移除,没有则添加
        /// </summary>
        /// <param name="tag"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private string AddTagOfName(string tag, string name)
        {
            try
            {
                // Containment is a plain substring test: with tag "-X", the name "Plan" becomes
                // "Plan-X", and a second click finds "-X" and takes the removal path.
                if (!name.Contains(tag))
                {
                    return name + tag;
                }
                else
                {
                    return Prilarix.QianChuan.Client.Common.StringHelper.ReplaceFirstOccurrence(name, tag, string.Empty);
                }
            }
            catch (Exception ex)
            {
                LogHelper.log.Error("对名称添加标签失败", ex);
                // On failure the name is returned as passed in, so the text box keeps its trimmed
                // value.
                return name;
            }
        }
        #endregion

        #region public

        /// <summary>
        /// 获取Text
        /// </summary>
        /// <returns></returns>
        public string GetText()
        {
            // Unlike the multi-name controls, this returns one trimmed string.
            return TextBox_Name.Text.Trim();
        }
        #endregion
    }
}
