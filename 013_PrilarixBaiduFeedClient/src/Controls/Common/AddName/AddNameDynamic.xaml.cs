/*
 * A user control that turns a comma-separated list of key:label pairs into small tag buttons, each
 * of which toggles its key inside the name text box. Setting TagItems rebuilds the buttons, and
 * setting DefaultText overwrites the text box. A click appends the button's key when the trimmed
 * text lacks it and strips it otherwise, then raises ItemClickEvent with the button as sender.
 * Before that toggle, the "序号" key is swapped for a "{:n}" token taken from the current text.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Baidu.Feed.Client.Common;
using Prilarix.Common;
using Prilarix.Control;
using log4net;
using StringHelper = Prilarix.Baidu.Feed.Client.Common.StringHelper;

namespace Prilarix.Baidu.Feed.Client.Controls.Common.AddName
{
    /// <summary>
    /// AddNameDynamic.xaml 的交互逻辑
    /// </summary>
    public partial class AddNameDynamic : System.Windows.Controls.UserControl
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(AddNameDynamic));

        /// <summary>
        /// The callback runs only when the value changes, so the empty default never fires it, and
        /// any later change replaces whatever the user typed.
        /// </summary>
        public static readonly DependencyProperty DefaultTextProperty =
            DependencyProperty.Register("DefaultText", typeof(string), typeof(AddNameDynamic),
                new PropertyMetadata(string.Empty, OndefaultPropertyChangedd));

        private static void OndefaultPropertyChangedd(DependencyObject aD, DependencyPropertyChangedEventArgs aE)
        {
            var control = aD as AddNameDynamic;

            if (control == null) return;

            control.TextBox_Name.Text = control.DefaultText;
        }

        public string DefaultText
        {
            get { return (string)GetValue(DefaultTextProperty); }
            set { SetValue(DefaultTextProperty, value); }
        }

        public static readonly DependencyProperty TagItemsProperty =
            DependencyProperty.Register("TagItems", typeof(string), typeof(AddNameDynamic),
                new PropertyMetadata(string.Empty, OnPropertyChanged));

        private static void OnPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = d as AddNameDynamic;

            if (control == null) return;

            control.UpdateItems(control.TagItems);
        }

        /// <summary>
        /// Every change clears all buttons first, so the panel always mirrors the latest string;
        /// any exception is logged and leaves the panel as far as it was built.
        /// </summary>
        private void UpdateItems(string aTagItems)
        {
            try
            {
                ClearItems();

                if (string.IsNullOrEmpty(aTagItems))
                {
                    return;
                }

                // For example "a:Name,b:Date" yields two buttons labelled Name and Date whose keys
                // are a and b.
                var TagItems = aTagItems.Split(',');

                for (int i = 0; i < TagItems.Length; i++)
                {
                    if (!string.IsNullOrEmpty(TagItems[i]))
                    {
                        var items = TagItems[i].Split(':');

                        // Entries with no colon or more than one colon are skipped silently.
                        if (items.Length == 2)
                        {
                            var left = items[0];
                            var right = items[1];

                            AddItem(left, right);
                        }
                    }
                }
            }
            catch (Exception ex)

            {
                Log.Error("更新字符串Item出错", ex);
            }
        }


        public string TagItems
        {
            get { return (string)GetValue(TagItemsProperty); }
            set { SetValue(TagItemsProperty, value); }
        }

        private void ClearItems()
        {
            StackPanelTag.Children.Clear();
        }

        private void AddItem(string left, string right)
        {
            JwButton jwButton = new JwButton();
            jwButton.Margin = new Thickness(5, 0, 5, 0);
            jwButton.VerticalAlignment = VerticalAlignment.Center;

            // The label is shown on the button while the key rides in Tag, which the click handler
            // reads.
            jwButton.Content = right;

            jwButton.SetStyle = Prilarix.Control.JwButtonStyleTag.Small;
            jwButton.Tag = left;

            // Removing before adding keeps the handler attached exactly once.
            jwButton.Click -= JwButton_Click;
            jwButton.Click += JwButton_Click;
            StackPanelTag.Children.Add(jwButton);
        }

        /// <summary>
        /// Subscribers are notified after the text box has already been updated.
        /// </summary>
        private event RoutedEventHandler _itemClickEvent;

        public event RoutedEventHandler ItemClickEvent
        {
            add
            {
                _itemClickEvent += value;
            }
            remove
            {
                _itemClickEvent -= value;
            }
        }

        private void JwButton_Click(object sender, RoutedEventArgs e)
        {
            var jwButton = sender as JwButton;
            // The text is trimmed before toggling, so surrounding spaces are dropped on every
            // click.
            TextBox_Name.Text = TextBoxTextChange(jwButton.Tag.ToString(), TextBox_Name.Text.Trim());
            _itemClickEvent?.Invoke(sender, e);
        }

        public AddNameDynamic()
        {
            InitializeComponent();
            initControl();
        }

        private void initControl()
        {
        }

        /// <summary>
        /// 文本框文本变化
        /// </summary>
        /// <param name="aName">关键字</param>
        /// <param name="aText">文本框原始文本</param>
        /// <returns></returns>
        private string TextBoxTextChange(string aName, string aText)
        {
            try
            {
                // The "{:n}" token is located from the first "{:" and the first ":" in the text,
                // scanning at most 100 characters for the closing brace.
                if (aName == "序号")
                {
                    var sks = aText.IndexOf("{:");
                    var sk1 = aText.IndexOf(":");
                    int showNum = 0;
                    for (int i = 1; i <= 100 && sks + 1 < aText.Length; i++)
                    {
                        sks = sks + 1;
                        var sk = aText.Substring(sks, 1);
                        if (sk == "}")
                        {
                            // Example: "abc{:3}" gives sks=3 and sk1=4; the scan stops at index 6,
                            // so the substring from 5 of length 1 is "3" and the token becomes
                            // "{:3}".
                            showNum = sk1 + 1;
                            showNum = MyConvert.ToInt(aText.Substring(showNum, sks - showNum), 0);
                            // A parsed value of 0 is promoted to 1.
                            if (showNum == 0)
                            {
                                showNum = 1;
                            }

                            aName = "{:" + showNum.ToString() + "}";
                            break;
                        }
                    }
                }

                // Without a closing brace the key stays "序号" itself and is toggled literally.
                if (!aText.Contains(aName))
                {
                    return aText + aName;
                }

                // With the example above, "abc{:3}" becomes "abc".
                return StringHelper.ReplaceFirstOccurrence(aText, aName, string.Empty);
            }
            catch (Exception ex)
            {
                // On failure the trimmed text is returned, so the box keeps its content.
                Log.Error("插入关键词失败", ex);
                return aText;
            }
        }

        /// <summary>
        /// 获取文本框文本
        /// </summary>
        /// <returns></returns>
        public string GetText()
        {
            // Only this getter trims; SetText stores the value as given.
            return TextBox_Name.Text.Trim();
        }

        /// <summary>
        /// 设置文本框文本
        /// </summary>
        /// <param name="_text"></param>
        public void SetText(string _text)
        {
            TextBox_Name.Text = _text;
        }
    }
}
