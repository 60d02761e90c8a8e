/*
 * Implements a WPF user control that wraps a text box with optional helper buttons. Two buttons
 * insert wildcard markers at the caret or around the selection, one opens the trimmed text through
 * the shell, and two open a domain or site-page selector dialog. Dependency-property callbacks
 * copy display settings onto the named child controls. The host supplies data and the dialog owner
 * through public delegate fields, which are handed to the selectors. Selector results go through
 * an HttpMode prefix rewrite, fill the text box when exactly one value comes back, and are then
 * passed to ValueChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Prilarix.ExControl;
using System.Diagnostics;
using System.Threading;
using Prilarix.ExControl.Controls.ExSelector;
using static QuaveNor.Ellanix.Account;
using log4net;

namespace Prilarix.ExControl.Controls
{
    /// <summary>
    /// 关键词文本输入控件
    /// </summary>
    public partial class ExTextBoxEditor : UserControl
    {
        /// <summary>
        /// Shared by every instance; each handler logs caught exceptions here instead of letting
        /// them reach the dispatcher.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ExTextBoxEditor));

        #region 依赖属性
        /// <summary>
        /// WPF runs each PropertyChangedCallback only when a value actually changes, so while a
        /// property keeps its default the child control keeps its initial state.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register("IsReadOnly", typeof(bool), typeof(ExTextBoxEditor), new PropertyMetadata(false, MycontrolPropertyChangedCallback));
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(String), typeof(ExTextBoxEditor), new PropertyMetadata(String.Empty, MyPropertyChangedCallback));
        /// <summary>
        /// Registered with no callback, and the Text wrapper below never touches it, so a value set
        /// through this property does not reach the inner text box.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(String), typeof(ExTextBoxEditor), new PropertyMetadata(String.Empty));

        /// <summary>
        /// The registered names differ from the ShowKeywordWildcard and ShowRegionWildcard
        /// wrappers, so XAML bindings must use these registered names.
        /// </summary>
        public static readonly DependencyProperty ShowkeywordWildcardButtonProperty = DependencyProperty.Register("ShowkeywordWildcardButton", typeof(bool), typeof(ExTextBoxEditor), new PropertyMetadata(false, MyPropertyChangedCallback1));
        public static readonly DependencyProperty ShowRegionWildcardButtonProperty = DependencyProperty.Register("ShowRegionWildcardButton", typeof(bool), typeof(ExTextBoxEditor), new PropertyMetadata(false, MyPropertyChangedCallback2));

        /// <summary>
        /// MinNum and MaxNum share one callback that copies both values together, so changing
        /// either one refreshes the pair on the sum label.
        /// </summary>
        public static readonly DependencyProperty MaxNumProperty = DependencyProperty.Register("MaxNum", typeof(int), typeof(ExTextBoxEditor), new PropertyMetadata(0, MyPropertyChangedCallback3));
        public static readonly DependencyProperty MinNumProperty = DependencyProperty.Register("MinNum", typeof(int), typeof(ExTextBoxEditor), new PropertyMetadata(0, MyPropertyChangedCallback3));
        public static readonly DependencyProperty ShowSumLabelProperty = DependencyProperty.Register("ShowSumLabel", typeof(bool), typeof(ExTextBoxEditor), new PropertyMetadata(false, MyPropertyChangedCallback4));


        public static readonly DependencyProperty ShowOpenButtonProperty = DependencyProperty.Register("ShowOpenButton", typeof(bool), typeof(ExTextBoxEditor), new PropertyMetadata(false, MyPropertyChangedCallback5));
        public static readonly DependencyProperty ShowSelectorButtonProperty = DependencyProperty.Register("ShowSelectorButton", typeof(bool), typeof(ExTextBoxEditor), new PropertyMetadata(false, MyPropertyChangedCallback6));

        public static readonly DependencyProperty ShowSitePageSelectorButtonProperty = DependencyProperty.Register("ShowSitePageSelectorButton", typeof(bool), typeof(ExTextBoxEditor), new PropertyMetadata(false, MyPropertyChangedCallback7));
        /// <summary>
        /// Has no callback; its value is read only when a selector dialog returns, so changing it
        /// affects only later selections.
        /// </summary>
        public static readonly DependencyProperty HttpModeProperty = DependencyProperty.Register("HttpMode", typeof(int), typeof(ExTextBoxEditor), new PropertyMetadata(0));
       



        /// <summary>
        /// Reads the current MinNum and MaxNum from the control rather than from e.NewValue, so it
        /// works for whichever of the two properties triggered it.
        /// </summary>
        private static void MyPropertyChangedCallback3(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            var control = c as ExTextBoxEditor;
            if (control != null)
            {
                control.MySumTextLabel.MinNum = control.MinNum;
                control.MySumTextLabel.MaxNum = control.MaxNum;
            }
        }
        /// <summary>
        /// Collapsed rather than Hidden, so the label gives up its layout space when ShowSumLabel
        /// is false.
        /// </summary>
        private static void MyPropertyChangedCallback4(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            var control = c as ExTextBoxEditor;
            if (control != null)
            {
                if (control.ShowSumLabel)
                {
                    control.MySumTextLabel.Visibility = Visibility.Visible;
                }
                else
                {
                    control.MySumTextLabel.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Shows or collapses the open-link button to match ShowOpenButton.
        /// </summary>
        private static void MyPropertyChangedCallback5(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            var control = c as ExTextBoxEditor;
            if (control != null)
            {
                if (control.ShowOpenButton)
                {
                    control.Button_Open.Visibility = Visibility.Visible;
                }
                else
                {
                    control.Button_Open.Visibility = Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Shows or collapses the domain selector button to match ShowSelectorButton.
        /// </summary>
        private static void MyPropertyChangedCallback6(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            var control = c as ExTextBoxEditor;
            if (control != null)
            {
                if (control.ShowSelectorButton)
                {
                    control.Button_Selector.Visibility = Visibility.Visible;
                }
                else
                {
                    control.Button_Selector.Visibility = Visibility.Collapsed;
                }
            }
        }
        /// <summary>
        /// Shows or collapses the site-page selector button to match ShowSitePageSelectorButton.
        /// </summary>
        private static void MyPropertyChangedCallback7(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            var control = c as ExTextBoxEditor;
            if (control != null)
            {
                if (control.ShowSitePageSelectorButton)
                {
                    control.Button_SitePage_Selector.Visibility = Visibility.Visible;
                }
                else
                {
                    control.Button_SitePage_Selector.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Forwards Watermark to the inner text box; it is registered only on WatermarkProperty.
        /// </summary>
        private static void MyPropertyChangedCallback(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            var control = c as ExTextBoxEditor;
            if (control != null)
            {
                control.MyTextBox.Watermark = control.Watermark;
            }
        }

        /// <summary>
        /// Reads the value back through the ShowKeywordWildcard wrapper, which wraps
        /// ShowkeywordWildcardButtonProperty.
        /// </summary>
        private static void MyPropertyChangedCallback1(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            var control = c as ExTextBoxEditor;
            if (control == null) return;
            if (control.ShowKeywordWildcard)
            {
                control.Button_keyword_Wildcard.Visibility = Visibility.Visible;
            }
            else
            {
                control.Button_keyword_Wildcard.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Reads the value back through the ShowRegionWildcard wrapper, which wraps
        /// ShowRegionWildcardButtonProperty.
        /// </summary>
        private static void MyPropertyChangedCallback2(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            var control = c as ExTextBoxEditor;
            if (control == null) return;
            if (control.ShowRegionWildcard)
            {
                control.Button_Region_Wildcard.Visibility = Visibility.Visible;
            }
            else
            {
                control.Button_Region_Wildcard.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Forwards IsReadOnly to the inner text box; the wildcard and selector buttons are not
        /// disabled by it.
        /// </summary>
        private static void MycontrolPropertyChangedCallback(DependencyObject c, DependencyPropertyChangedEventArgs e)
        {
            var control = c as ExTextBoxEditor;
            if (control != null)
            {
                control.MyTextBox.IsReadOnly = control.IsReadOnly;
            }
        }
        #endregion
        #region 公共属性
        /// <summary>
        /// 获取或设置一个值，该值指示文本框是只读的
        /// </summary>
        public bool IsReadOnly
        {
            get { return (bool)GetValue(IsReadOnlyProperty); }
            set { SetValue(IsReadOnlyProperty, value); }
        }
        /// <summary>
        /// 获取或设置文本框为空时显示的提示内容
        /// </summary>
        public String Watermark
        {
            get { return (String)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        /// <summary>
        /// 获取或设置控件内是字符
        /// </summary>
        public String Text
        {
            // Reads and writes MyTextBox directly, so it always reflects the text box and is not
            // backed by TextProperty.
            get { return MyTextBox.Text; }
            set { MyTextBox.Text = value; }
        }
        
        /// <summary>
        /// 获取或设置关键词通配符按钮显示或不显示
        /// </summary>
        public bool ShowKeywordWildcard
        {
            get { return (bool)GetValue(ShowkeywordWildcardButtonProperty); }
            set { SetValue(ShowkeywordWildcardButtonProperty, value); }
        }
        /// <summary>
        /// 获取或设置区域通配符按扭显示或不显示
        /// </summary>
        public bool ShowRegionWildcard
        {
            get { return (bool)GetValue(ShowRegionWildcardButtonProperty); }
            set { SetValue(ShowRegionWildcardButtonProperty, value); }
        }
        /// <summary>
        /// 获取或设置域名最大数
        /// </summary>
        public int MaxNum
        {
            get { return (int)GetValue(MaxNumProperty); }
            set { SetValue(MaxNumProperty, value); }
        }
        /// <summary>
        /// 获取或设置域名最小数
        /// </summary>
        public int MinNum
        {
            get { return (int)GetValue(MinNumProperty); }
            set { SetValue(MinNumProperty, value); }
        }
        /// <summary>
        /// 获取或设置验证结果显示或不显示
        /// </summary>
        public bool ShowSumLabel
        {
            get { return (bool)GetValue(ShowSumLabelProperty); }
            set { SetValue(ShowSumLabelProperty, value); }
        }
        /// <summary>
        /// 获取或设置打开按扭
        /// </summary>
        public bool ShowOpenButton
        {
            get { return (bool)GetValue(ShowOpenButtonProperty); }
            set { SetValue(ShowOpenButtonProperty, value); }
        }
        /// <summary>
        /// 显示域名选择按扭（一般为关键词和po短网址使用）
        /// </summary>
        public bool ShowSelectorButton
        {
            get { return (bool)GetValue(ShowSelectorButtonProperty); }
            set { SetValue(ShowSelectorButtonProperty, value); }
        }
        /// <summary>
        /// 显示站点页面选择按扭（页面短网址使用）
        /// </summary>
        public bool ShowSitePageSelectorButton
        {
            get { return (bool)GetValue(ShowSitePageSelectorButtonProperty); }
            set { SetValue(ShowSitePageSelectorButtonProperty, value); }
        }
        /// <summary>
        /// 在关键词、短网址中去掉http
        /// 为-1为清除http://和https://
        /// 为0_不处理
        /// 为1为加http:///
        /// </summary>
        public int HttpMode
        {
            get { return (int)GetValue(HttpModeProperty); }
            set { SetValue(HttpModeProperty, value); }
        }

        
        /// <summary>
        /// 通过选择器选定值后执行
        /// </summary>
        public Action<Object, Dictionary<long, String>> ValueChanged;
        /// <summary>
        /// 文本在用户改变后执行
        /// </summary>
        public Action<Object, Dictionary<long, String>> TextChanged;
        #endregion

        #region 公共方法
        /// <summary>
        /// 设置控件内容
        /// </summary>
        /// <param name="aText">控件内的字符串</param>
        public void SetText(string aText)
        {
            this.MyTextBox.Text = aText;
        }
        /// <summary>
        /// 获取忽略左右两边的空格后的字符串
        /// </summary>
        /// <returns></returns>
        public String GetTextTrim()
        {
            // Throws if the text box text is null; in that case GetText returns null instead.
            return this.MyTextBox.Text.Trim();
        }
        public String GetText()
        {
            return this.MyTextBox.Text;
        }
        #endregion
        /// <summary>
        /// Passed to both selector constructors; neither handler checks it for null first.
        /// </summary>
        public Func<List<AccItem>> GetDBKey;
        /// <summary>
        /// 获取申请域名,请求最大域名数量
        /// </summary>
        public Func<long, List<String>> GetDomains;
        /// <summary>
        /// 获取站点下页面
        /// </summary>
        public Func<long, List<SitePageModel>> GetSitePage;
        /// <summary>
        /// Optional supplier of the dialog owner. The domain selector does nothing without an
        /// owner, while the site-page selector opens even with a null owner.
        /// </summary>
        public Func<Window> GetOwner;
        public ExTextBoxEditor()
        {
            // InitializeComponent must run first, because Init wires handlers to named buttons
            // that exist only after the markup is loaded.
            InitializeComponent();
            Init();
        }

        private void Init()
        {
            #region
            this.Button_Open.Click += this.Button_Open_Click;
            this.Button_Selector.Click += this.Button_Selector_Click;
            this.Button_keyword_Wildcard.Click += this.Button_keyword_Wildcard_Click;
            this.Button_Region_Wildcard.Click += Button_Region_Wildcard_Click;
            this.Button_SitePage_Selector.Click += this.Button_SitePage_Selector_Click;
            #endregion
        }

        /// <summary>
        /// Opens the site-page selector as a modal popup and rewrites the returned values. It fills
        /// the text box when exactly one value is returned and raises ValueChanged whether one
        /// value or several come back.
        /// </summary>
        private void Button_SitePage_Selector_Click(object c, RoutedEventArgs e)
        {
            try
            {
                Window window = null;
                if (this.GetOwner != null)
                {
                    window = this.GetOwner();
                }

                SitePageSelector selector = new SitePageSelector(this.GetDBKey, this.GetSitePage);
                selector.Width = 400;
                selector.Height = 200;

                //10.14 检查是否有返回值，
                if (ExShellWindow.PopupShowDialog(@"关键词通配符 [操作提示]", selector, window))
                {
                    var selectorexResult = selector.ExResult;
                    if (selectorexResult.State != ExResultState.正常 ||
                        selectorexResult.Data == null)
                    {
                        return;
                    }
                    Dictionary<long, string> dics = selectorexResult.Data;
                    foreach (var key in dics.ToList())
                    {
                        string str = key.Value;
                        switch (this.HttpMode)
                        {
                            case -1:
                                this.RemoveHttpPrefix(ref str);
                                break;
                            case 1:
                                this.AddHttpPrefix(ref str);
                                break;
                            case 0:
                            default:
                                break;

                        }
                        dics[key.Key] = str;
                    }
                    // With two or more results the text box keeps its current text and only
                    // ValueChanged receives the values; with exactly one, the loop runs once and
                    // writes that value.
                    if (dics.Count == 1)
                    {
                        foreach (var key in dics)
                        {
                            this.MyTextBox.Text = key.Value;
                        }
                    }
                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged(this.Tag, dics);
                    }
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error(@"关键词通配符 [操作提示]", ex);
            }

        }
        /// <summary>
        /// Inserts the region marker at the caret, replacing nothing, even when text is selected,
        /// and puts the caret right after the marker.
        /// </summary>
        private void Button_Region_Wildcard_Click(object c, RoutedEventArgs e)
        {
            try
            {
                int selectionStart = this.MyTextBox.SelectionStart;
                // For an ASCII-compatible default encoding this byte count is 2, the marker's
                // length, so the caret lands after the inserted characters. Example: caret 3 in
                // "abcdef" gives "abc%rdef" with the caret at 5.
                int charIndex = selectionStart + System.Text.Encoding.Default.GetByteCount("%r");
                string value = this.MyTextBox.Text;
                value = value.Insert(selectionStart, "%r");
                this.MyTextBox.Text = value;
                // Focus is restored before SelectionStart is set, because assigning Text resets
                // the caret and the button click has taken focus.
                this.MyTextBox.Focus();
                this.MyTextBox.SelectionStart = charIndex;
            }
            catch (System.Exception ex)
            {
                Logger.Error("区域通配符 [操作提示]", ex);
            }
        }


        /// <summary>
        /// Wraps the current selection in keyword markers, or inserts "%k%k" at the caret when
        /// nothing is selected.
        /// </summary>
        private void Button_keyword_Wildcard_Click(object c, RoutedEventArgs e)
        {
            try
            {
                int selectionStart = this.MyTextBox.SelectionStart;
                int selectionLength = MyTextBox.SelectionLength;
                string value = this.MyTextBox.Text;
                // The closing marker goes in first so that selectionStart still points to the same
                // place when the opening marker is inserted.
                value = value.Insert(selectionStart + selectionLength, "%k");
                value = value.Insert(selectionStart, "%k");
                this.MyTextBox.Text = value;
                this.MyTextBox.Focus();
                // Example: "abc def" with "def" selected (start 4, length 3) becomes "abc
                // %kdef%k", and the caret is placed at 9, between "def" and the closing marker.
                this.MyTextBox.SelectionStart = selectionStart + selectionLength + 2;

            }
            catch (System.Exception ex)
            {
                Logger.Error("0 [操作提示]", ex);
            }
        }
        /// <summary>
        /// Same flow as the site-page selector, except that it returns early when no owner window
        /// is available and passes GetDomains to the selector.
        /// </summary>
        private void Button_Selector_Click(object c, RoutedEventArgs e)
        {
            try
            {
                Window window = null;
                if (this.GetOwner != null)
                {
                    window = this.GetOwner();
                }
                if (window == null)
                {
                    return;
                }
                DomainSelector selector = new DomainSelector(this.GetDBKey);
                selector.GetDomains = this.GetDomains;
                //10.14 检查是否有返回值，
                if (ExShellWindow.PopupShowDialog(@"关键词通配符 [操作提示]", selector, window))
                {
                    // Any state other than 正常, or missing data, leaves the text box and
                    // ValueChanged untouched.
                    if (selector.ExResult.State != ExResultState.正常 ||
                        selector.ExResult.Data == null)
                    {
                        return;
                    }
                    Dictionary<long, string> dics = selector.ExResult.Data;
                    // Same snapshot-and-rewrite step as in the site-page handler, so HttpMode
                    // applies the same way to domain selections.
                    foreach (var key in dics.ToList())
                    {
                        string str = key.Value;
                        switch (this.HttpMode)
                        {
                            case -1:
                                this.RemoveHttpPrefix(ref str);
                                break;
                            case 1:
                                this.AddHttpPrefix(ref str);
                                break;
                            case 0:
                            default:
                                break;

                        }
                        dics[key.Key] = str;
                    }
                    // Only a single result is shown in the text box; every result goes to
                    // ValueChanged.
                    if (dics.Count == 1)
                    {
                        foreach (var key in dics)
                        {
                            this.MyTextBox.Text = key.Value;
                        }
                    }
                    if (this.ValueChanged != null)
                    {
                        this.ValueChanged(this.Tag, dics);
                    }
                }
                

            }
            catch (Exception ex)
            {

                Logger.Error(@"短网址通配符 [操作提示]", ex);
            }
        }
        /// <summary>
        /// 控件打开链接按扭
        /// </summary>
        /// <param name="c"></param>
        /// <param name="e"></param>
        private void Button_Open_Click(object c, RoutedEventArgs e)
        {
            try
            {
                // Trimmed text is what gets launched; blank or empty text is ignored.
                string _Value = this.MyTextBox.Text.Trim();
                if (String.IsNullOrEmpty(_Value))
                {
                    return;
                }
                //10.28防止卡死
                ThreadPool.QueueUserWorkItem(delegate (object o)
                {
                    try
                    {
                        Process.Start(_Value);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.Error(@"短网址通配符 [操作提示]", ex);
                    }
                });
            }
            catch (Exception ex)
            {
                Logger.Error(@"短网址通配符 [操作提示]", ex);
            }
        }
        /// <summary>
        /// 去掉http和https前缀
        /// </summary>
        /// <param name="c"></param>
        private void RemoveHttpPrefix(ref string c)
        {
            try
            {
                if (!string.IsNullOrEmpty(c))
                {
                    if (c.StartsWith(@"https://"))
                    {
                        c = c.Remove(0, 8);
                    }
                    if (c.StartsWith(@"http://"))
                    {
                        c = c.Remove(0, 7);
                    }
                }
            }
            catch (System.Exception e)
            {
                Logger.Error(e);
            }
        }
        /// <summary>
        /// 添加http前缀
        /// </summary>
        /// <param name="c"></param>
        private void AddHttpPrefix(ref string c)
        {
            try
            {
                if (!string.IsNullOrEmpty(c) && 
                    !c.StartsWith(@"http://") && !c.StartsWith(@"https://"))
                {
                    c = @"http://" + c;
                }
            }
            catch (System.Exception e)
            {
                Logger.Error(e);
            }
        }
    }
}
