/*
 * Wraps a text box in a titled group box with a live counter label, optional wildcard-insertion
 * buttons, and change/validation reporting to a host form. Dependency properties forward their
 * values to the inner text box, the counter label or button visibility through static change
 * callbacks. The host seeds the value with SetValue, MuiltyValue or SetClear, which also set the
 * baseline that GetValue compares against. GetValue runs on lost focus and on Enter, reports
 * through ValueChanged, and then moves the baseline to the current text.
 */
namespace Prilarix.ExControl.AutoControls
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using Prilarix.Control;
    using Prilarix.ExControl.Interface;
    using Prilarix.ExControl.Models;
    using Prilarix.ExControl.Tools;

    public partial class ExAutoEditText : UserControl, IJwCustomControl
    {
        // 是否 只读
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(nameof(IsReadOnly), typeof(bool), typeof(ExAutoEditText), new PropertyMetadata(false, OnIsReadOnlyChanged));
        public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }

        // 提示文字
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register(nameof(Watermark), typeof(string), typeof(ExAutoEditText), new PropertyMetadata("", OnWatermarkChanged));
        public string Watermark { get => (string)GetValue(WatermarkProperty); set => SetValue(WatermarkProperty, value); }

        // 文本
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(nameof(Text), typeof(string), typeof(ExAutoEditText), new PropertyMetadata("", null));
        /// <summary>
        /// The wrapper reads and writes MyTextBox.Text directly rather than the value stored under
        /// TextProperty, so assigning Text goes straight into the text box.
        /// </summary>
        public string Text { get => MyTextBox.Text; set => MyTextBox.Text = value; }

        // 显示关键词通配符
        public static readonly DependencyProperty ShowkeywordWildcardButtonProperty = DependencyProperty.Register(nameof(ShowKeywordWildcard), typeof(bool), typeof(ExAutoEditText), new PropertyMetadata(false, Changed关键词));
        public bool ShowKeywordWildcard { get => (bool)GetValue(ShowkeywordWildcardButtonProperty); set => SetValue(ShowkeywordWildcardButtonProperty, value); }

        // 字节数 还也 去掉汉字数按钮
        public static readonly DependencyProperty IsByteCountButtonProperty = DependencyProperty.Register(nameof(IsByteCount), typeof(bool), typeof(ExAutoEditText), new PropertyMetadata(true, OnButtonHZSum));
        public bool IsByteCount { get => (bool)GetValue(IsByteCountButtonProperty); set => SetValue(IsByteCountButtonProperty, value); }

        // 显示地域通配符
        public static readonly DependencyProperty ShowRegionWildcardButtonProperty = DependencyProperty.Register(nameof(ShowRegionWildcard), typeof(bool), typeof(ExAutoEditText), new PropertyMetadata(false, Change));
        public bool ShowRegionWildcard { get => (bool)GetValue(ShowRegionWildcardButtonProperty); set => SetValue(ShowRegionWildcardButtonProperty, value); }

        // 显示 百度地域通配符
        public static readonly DependencyProperty ShowBaiduRegionWildcardButtonProperty = DependencyProperty.Register(nameof(ShowBaiduRegionWildcard), typeof(bool), typeof(ExAutoEditText), new PropertyMetadata(false, ChangeBaiduRegion));
        public bool ShowBaiduRegionWildcard { get => (bool)GetValue(ShowBaiduRegionWildcardButtonProperty); set => SetValue(ShowBaiduRegionWildcardButtonProperty, value); }

        /// <summary>
        /// Zero disables the upper bound check in GetValue; shares the ChangeMaxNum callback with
        /// MinNum.
        /// </summary>
        public static readonly DependencyProperty MaxNumProperty = DependencyProperty.Register(nameof(MaxNum), typeof(int), typeof(ExAutoEditText), new PropertyMetadata(0, ChangeMaxNum));
        public int MaxNum { get => (int)GetValue(MaxNumProperty); set => SetValue(MaxNumProperty, value); }

        /// <summary>
        /// Zero disables the lower bound check in GetValue; any change copies both MinNum and
        /// MaxNum to the counter label.
        /// </summary>
        public static readonly DependencyProperty MinNumProperty = DependencyProperty.Register(nameof(MinNum), typeof(int), typeof(ExAutoEditText), new PropertyMetadata(0, ChangeMaxNum));
        public int MinNum { get => (int)GetValue(MinNumProperty); set => SetValue(MinNumProperty, value); }

        public static readonly DependencyProperty ShowSumLabelProperty = DependencyProperty.Register(nameof(ShowSumLabel), typeof(bool), typeof(ExAutoEditText), new PropertyMetadata(false, OnShowSumLabelProperty));
        public bool ShowSumLabel { get => (bool)GetValue(ShowSumLabelProperty); set => SetValue(ShowSumLabelProperty, value); }
        public Func<List<QuaveNor.Ellanix.Account.AccItem>> GetDBKey;
        public Func<Window> GetOwner;

        /// <summary>
        /// Baseline text that GetValue compares against to set IsChanged; seeded by SetValue,
        /// MuiltyValue and SetClear and replaced on every GetValue call.
        /// </summary>
        private string LabelText = "";
        /// <summary>
        /// Raised with the control's Name and a fresh GetValue result when the text box loses focus
        /// or Enter is down on a key press.
        /// </summary>
        public Action<string, JwReturnData> ValueChanged;

        public Func<string, string> TextChanged;
        /// <summary>
        /// Raised on every text change of the inner text box, with no arguments.
        /// </summary>
        public Action Changed;

        /// <summary>
        /// Static, so the types captured by the first instance are shared by every instance and
        /// handed to FindChildHelper in SetProperty.
        /// </summary>
        private static Type WordType = null;
        private static Type MyselfType = null;

        private readonly string Watermark多值 = "多个值用#隔开";

        /// <summary>
        /// Title with its last colon removed, used as the subject of the count error messages built
        /// in GetValue.
        /// </summary>
        private string SettingLastChar = "";

        public ExAutoEditText()
        {
            this.InitializeComponent();
            if (WordType == null)
            {
                WordType = MyTextBox.GetType();
            }
            if (MyselfType == null)
            {
                MyselfType = this.GetType();
            }

            // 添加关键词通配符关键词
            Button_keyword_Wildcard.Click += this.Button_Keyword_wildcard_Click;
            Button_Region_Wildcard.Click += this.Button_Region_wildcard_Click;
            Button_BaiduRegion_Wildcard.Click += this.Button_BaiduRegion_wildcard_Click;

            // 失去焦点触发
            MyTextBox.LostFocus += this.MyTextBox_LostFocus;
            MyTextBox.KeyDown += this.MyTextBox_KeyDown;
            MyTextBox.TextChanged += this.MyTextBox_TextChanged;
            // 字符数实时更新
            MySumTextLabel.SetBinding(JwSumTextLabel.TextProperty, new System.Windows.Data.Binding(nameof(this.Text)) { Source = this.MyTextBox });
            // Property callbacks fire only on change, so the label gets the initial
            // ShowKeywordWildcard value here; with the default false the callback would never run.
            this.MySumTextLabel.WildCard = this.ShowKeywordWildcard;
        }

        private void MyTextBox_LostFocus(object c, RoutedEventArgs e)
        {
            ValueChanged?.Invoke(this.Name, this.GetValue());
        }

        private void MyTextBox_TextChanged(object c, TextChangedEventArgs e)
        {
            Changed?.Invoke();
        }

        private void MyTextBox_KeyDown(object c, KeyEventArgs e)
        {
            // Checks the live keyboard state for Return rather than e.Key, so any key pressed
            // while Return is held also triggers the report.
            if (Keyboard.IsKeyDown(Key.Return) == false)
            {
                return;
            }

            // Enter reports the value like losing focus does, and each report also resets the
            // baseline used for IsChanged.
            ValueChanged?.Invoke(this.Name, this.GetValue());
        }

        private void Button_BaiduRegion_wildcard_Click(object c, RoutedEventArgs e)
        {
            try
            {
                var myCursorIndex = MyTextBox.SelectionStart;
                // The new caret position is the old SelectionStart plus the byte count of the
                // inserted constant under Encoding.Default.
                var cursorIndexNew = myCursorIndex + System.Text.Encoding.Default.GetByteCount(Const.百度省市关键词);
                var txtstr = MyTextBox.Text;
                // Inserts at the caret only; any selected text stays in place and is not replaced.
                txtstr = txtstr.Insert(myCursorIndex, Const.百度省市关键词);
                this.MyTextBox.Text = txtstr;
                // Focus is restored before moving the caret so the user can keep typing after
                // clicking the button.
                MyTextBox.Focus();
                MyTextBox.SelectionStart = cursorIndexNew;
            }
            catch (Exception ex)
            {
                // Failures such as an out-of-range caret index are logged and the text is left as
                // it was before the click.
                log4net.LogManager.GetLogger("").Error("Button_BaiduRegion_wildcard_Changed:", ex);
            }
        }

        private void Button_Region_wildcard_Click(object c, RoutedEventArgs e)
        {
            try
            {
                var myCursorIndex = MyTextBox.SelectionStart;
                // Same caret arithmetic as the Baidu button: old start plus the constant's byte
                // count in Encoding.Default.
                var cursorIndexNew = myCursorIndex + System.Text.Encoding.Default.GetByteCount(Const.省市类型关键词);
                var txtstr = MyTextBox.Text;
                txtstr = txtstr.Insert(myCursorIndex, Const.省市类型关键词);
                this.MyTextBox.Text = txtstr;
                MyTextBox.Focus();
                MyTextBox.SelectionStart = cursorIndexNew;
            }
            catch (Exception ex)
            {
                log4net.LogManager.GetLogger("").Error("Button_Region_wildcard_Changed:", ex);
            }
        }

        private void Button_Keyword_wildcard_Click(object c, RoutedEventArgs e)
        {
            try
            {
                var myCursorIndex = MyTextBox.SelectionStart;
                var 长度 = MyTextBox.SelectionLength;
                var txtstr = MyTextBox.Text;
                // The suffix goes in after the selection first so that inserting the prefix
                // afterwards does not shift its index. For example, with text "abc" and "b"
                // selected (start 1, length 1), the suffix lands at 2 and the prefix at 1,
                // wrapping "b".
                txtstr = txtstr.Insert(myCursorIndex + 长度, Const.关键词类型后置);
                txtstr = txtstr.Insert(myCursorIndex, Const.关键词类型前置);
                this.MyTextBox.Text = txtstr;
                MyTextBox.Focus();
                // Places the caret at start plus selection length plus 2.
                MyTextBox.SelectionStart = myCursorIndex + 长度 + 2;
            }
            catch (Exception e1)
            {
                log4net.LogManager.GetLogger("").Error("XXX_Changed:", e1);
            }
        }

        public void SetProperty(Dictionary<string, string> aValue)
        {
            // An empty or null dictionary is a no-op.
            if (aValue == null || aValue.Count == 0)
            {
                return;
            }

            // Hands the dictionary to the helper together with the inner text box, this control
            // and their cached types.
            FindChildHelper.SetMoreProperty(aValue, this.MyTextBox, WordType, this, MyselfType);
        }

        // ///
        // 下面是公共方法
        // ///

        /// <summary>
        /// 可以选中2条及以上的情况
        /// </summary>
        public void MuiltyValue()
        {
            // Empty text with the multi-value hint as watermark; the baseline becomes empty, so
            // GetValue reports unchanged until the user types something.
            MyTextBox.Text = "";
            this.MyTextBox.Watermark = Watermark多值;
            this.LabelText = "";
        }

        public void SetTitle(string aTitle)
        {
            this.JwGroupBox_Title.TitleText = aTitle;
            // Only the last colon is removed. "名称:" becomes "名称", and "a:b:" becomes "a:b". A
            // title without a colon is kept as is, and a null title throws.
            int i = aTitle.LastIndexOf(":");
            this.SettingLastChar = i >= 0 ? aTitle.Remove(i, 1) : aTitle;
        }

        // 可以选中多条，但是 默认显示为空
        public void SetClear()
        {
            // Same as MuiltyValue but with no watermark hint.
            MyTextBox.Text = "";
            this.MyTextBox.Watermark = "";
            this.LabelText = "";
        }

        // 设置 初始值
        public void SetValue(string aValue)
        {
            MyTextBox.Text = aValue;
            // Setting the baseline to the same value means an immediate GetValue reports IsChanged
            // false.
            this.LabelText = aValue;
            this.MyTextBox.Watermark = "";

            // 这里不管控件是否有焦点，因为 从添加/修改窗体设置的值 没有焦点
        }

        // 获取属性 的值
        public JwReturnData GetValue()
        {
            JwReturnData jwReturnData = new JwReturnData();
            jwReturnData.Value = MyTextBox.Text;
            // Compared with the baseline from the previous seed or GetValue call, not with the
            // first value ever set.
            jwReturnData.IsChanged = jwReturnData.Value.Equals(LabelText) == false;

            // The count comes from the counter label, so it follows that label's byte or wildcard
            // counting mode rather than the raw string length.
            int count = this.MySumTextLabel.Count;
            // Zero for either bound skips that check. If MinNum is greater than MaxNum and both
            // fail, the later max message overwrites the min message.
            if (MinNum != 0 && count < MinNum)
            {
                jwReturnData.ErrorInfo = string.Format("{0}至少{1}个", this.SettingLastChar, MinNum);
            }

            if (MaxNum != 0 && count > MaxNum)
            {
                jwReturnData.ErrorInfo = string.Format("{0}至多{1}个,请修改", this.SettingLastChar, MaxNum);
            }

            // Moving the baseline here means calling GetValue twice in a row reports IsChanged
            // true at most once for the same edit.
            this.LabelText = jwReturnData.Value;
            return jwReturnData;
        }

        private static void OnWatermarkChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            // Only fires when Watermark changes from its default empty string.
            if (c is ExAutoEditText text) text.MyTextBox.Watermark = text.Watermark;
        }

        private static void OnShowSumLabelProperty(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            if (!(c is ExAutoEditText semantics)) return;
            // Collapsed rather than hidden, so the label takes no layout space when off.
            if (semantics.ShowSumLabel) semantics.MySumTextLabel.Visibility = Visibility.Visible;
            else semantics.MySumTextLabel.Visibility = Visibility.Collapsed;
        }

        private static void ChangeMaxNum(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            if (!(c is ExAutoEditText semantics)) return;
            // Both bounds are copied on every change of either one, keeping the label consistent
            // with this control.
            semantics.MySumTextLabel.MinNum = semantics.MinNum;
            semantics.MySumTextLabel.MaxNum = semantics.MaxNum;
        }

        private static void Changed关键词(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            if (!(c is ExAutoEditText semantics)) return;
            if (semantics.ShowKeywordWildcard)
            {
                semantics.Button_keyword_Wildcard.Visibility = Visibility.Visible;
            }
            else
            {
                semantics.Button_keyword_Wildcard.Visibility = Visibility.Collapsed;
            }

            // Keeps the label's wildcard mode in step with the button's visibility.
            semantics.MySumTextLabel.WildCard = semantics.ShowKeywordWildcard;
        }

        private static void OnButtonHZSum(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            if (!(c is ExAutoEditText semantics)) return;
            // IsByteCount defaults to true, but the callback only runs when it changes, so the
            // label keeps its own setting until the value is assigned.
            semantics.MySumTextLabel.IsByteCount = semantics.IsByteCount;
        }

        private static void Change(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            if (!(c is ExAutoEditText semantics)) return;
            // Only toggles the button; the counter label is unaffected, unlike the keyword
            // wildcard setting.
            if (semantics.ShowRegionWildcard)
            {
                semantics.Button_Region_Wildcard.Visibility = Visibility.Visible;
            }
            else
            {
                semantics.Button_Region_Wildcard.Visibility = Visibility.Collapsed;
            }
        }

        private static void ChangeBaiduRegion(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            if (!(c is ExAutoEditText semantics)) return;
            // Visibility only, like the region button; nothing else depends on this flag in this
            // control.
            if (semantics.ShowBaiduRegionWildcard)
            {
                semantics.Button_BaiduRegion_Wildcard.Visibility = Visibility.Visible;
            }
            else
            {
                semantics.Button_BaiduRegion_Wildcard.Visibility = Visibility.Collapsed;
            }
        }

        private static void OnIsReadOnlyChanged(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            // Forwards to the inner text box. The wildcard buttons stay clickable and can still
            // edit the text while it is read-only.
            if (c is ExAutoEditText text) text.MyTextBox.IsReadOnly = text.IsReadOnly;
        }
    }
}
