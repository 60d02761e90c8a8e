/*
 * Text box that limits typed and pasted input to digits and, depending on AllowNegative and
 * AllowDecimal (both true by default), a minus sign and a decimal point. OnApplyTemplate attaches
 * a paste handler, a text input handler and a key-down handler. Paste and typed input both go
 * through IsTextValid, which picks a regular expression from the two flags. When the box already
 * has text, IsTextValid also requires the current text with the new text appended to parse as a
 * double. Space is blocked at key level, and handler exceptions are logged through log4net rather
 * than thrown.
 */
namespace Prilarix.Control
{
    using System;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using log4net;

    /// <summary>
    /// 数字输入文本框
    /// </summary>
    public class JwTextBoxDigit : TextBox
    {
        /// <summary>
        /// 日志
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(JwTextBoxDigit));

        /// <summary>
        /// 输入框用于表示小数的属性
        /// </summary>
        public static readonly DependencyProperty AllowDecimalProperty = DependencyProperty.Register("AllowDecimal", typeof(bool), typeof(JwTextBoxDigit), new PropertyMetadata(true));

        /// <summary>
        /// 输入框用于表示负数的属性
        /// </summary>
        public static readonly DependencyProperty AllowNegativeProperty = DependencyProperty.Register("AllowNegative", typeof(bool), typeof(JwTextBoxDigit), new PropertyMetadata(true));

        /// <summary>
        /// 圆角
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(JwTextBoxDigit));

        /// <summary>
        /// 输入框用于表示小数的属性
        /// </summary>
        public bool AllowDecimal
        {
            get { return (bool)GetValue(AllowDecimalProperty); }
            set { SetValue(AllowDecimalProperty, value); }
        }

        /// <summary>
        /// 输入框用于表示负数的属性
        /// </summary>
        public bool AllowNegative
        {
            get { return (bool)GetValue(AllowNegativeProperty); }
            set { SetValue(AllowNegativeProperty, value); }
        }

        /// <summary>
        /// 圆角
        /// </summary>
        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        static JwTextBoxDigit()
        {
            // Makes the control use a style keyed to JwTextBoxDigit. CornerRadius has no default
            // in its metadata, so it is zero on every corner unless set.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTextBoxDigit), new FrameworkPropertyMetadata(typeof(JwTextBoxDigit)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Pasting inserts text without raising PreviewTextInput, so this handler is needed for
            // pasted text to go through the same check as typed text.
            DataObject.AddPastingHandler(this, this.TextBoxPasting);
            this.PreviewTextInput += this.TextBoxPreviewTextInput;
            this.PreviewKeyDown += this.TextBoxPreviewKeyDown;
        }
        
        #region 私有方法

        /// <summary>
        /// 粘贴事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void TextBoxPasting(object sender, DataObjectPastingEventArgs e)
        {
            try
            {
                // Only string data is checked; any other clipboard format is cancelled outright.
                if (e.DataObject.GetDataPresent(typeof(String)))
                {
                    // 获取粘贴的文本内容
                    String text = (String)e.DataObject.GetData(typeof(String));

                    // 验证内容
                    if (!this.IsTextValid(text))
                    {
                        // The whole pasted string must match the pattern, so pasting "3.5" into an
                        // empty box with AllowDecimal true passes, while "3a" cancels the paste.
                        e.CancelCommand();
                    }
                }
                else
                {
                    e.CancelCommand();
                }
            }
            catch (Exception ex)
            {
                // 记录日志
                Log.Error("输入框粘贴事件异常", ex);
            }
        }

        /// <summary>
        /// 文本输入事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void TextBoxPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            try
            {
                // Setting Handled to true discards the typed characters; false lets them through
                // to the box.
                e.Handled = !this.IsTextValid(e.Text);
            }
            catch (Exception ex)
            {
                // 记录日志
                Log.Error("输入框输入事件异常", ex);
            }
        }

        /// <summary>
        /// 键盘按钮事件
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void TextBoxPreviewKeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // 禁用空格按钮
                if (e.Key == Key.Space)
                {
                    // Blocking at key-down stops the space before it reaches the text, without
                    // going through IsTextValid.
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                // 记录日志
                Log.Error("输入框输入事件异常", ex);
            }
        }

        /// <summary>
        /// 通用验证方法
        /// </summary>
        /// <param name="text">待验证的文本</param>
        /// <returns>验证结果</returns>
        private bool IsTextValid(string text)
        {
            try
            {
                // 定义正则表达式
                string regex = string.Empty;

                // 允许小数并且允许负数
                if (this.AllowDecimal && this.AllowNegative)
                {
                    // The four branches cover every combination of the two flags, so regex is
                    // never left empty when the Regex is built.
                    regex = @"^(-?\d*\.?\d*)$";
                }
                else if (!this.AllowDecimal && !this.AllowNegative)
                {
                    // 禁用小数，禁用负数
                    regex = @"^\d*$";
                }
                else if (!this.AllowNegative)
                {
                    // 禁用负数可以小数
                    regex = @"^\d*\.?\d*$";
                }
                else if (!this.AllowDecimal)
                {
                    // 禁用小数可以负数
                    regex = @"^(-?\d*$)$";
                }

                // 初始化正则化类
                Regex r = new Regex(regex);

                // 返回结果
                bool result = false;

                // With an empty box only the pattern is checked, so a lone "-" or "." is accepted
                // as a first character even though neither parses as a number.
                if (string.IsNullOrEmpty(this.Text))
                {
                    if (r.IsMatch(text))
                    {
                        result = true;
                    }
                }
                else
                {
                    // 符合正则表达式并且是可以用数字则
                    if (r.IsMatch(text) && double.TryParse(this.Text + text, out double result2))
                    {
                        // With existing text, the new text is appended to the end of Text and the
                        // result must parse. With Text "12", typing "-" matches the pattern, but
                        // "12-" fails TryParse and is rejected; typing "5" gives "125" and passes.
                        // With Text "1.5", a second "." gives "1.5." and is rejected. The parse
                        // uses the current culture's number format.
                        result = true;
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                // 记录日志
                Log.Error("通用验证异常", ex);
                // On an exception the input is accepted rather than blocked.
                return true;
            }
        }
        #endregion
    }
}
