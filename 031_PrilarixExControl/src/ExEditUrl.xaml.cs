/*
 * Wraps a text box as a URL editor with a length counter and optional selector and open buttons.
 * Dependency properties hold the watermark, the visibility flags, the length mode and the maximum
 * length. OnApplyTemplate copies these onto the named child controls, and the constructor hooks
 * TextChanged so that each edit recomputes the counter. The count is taken from trimmed text, in
 * characters or bytes according to LengthType, and is shown against MaxLength. Failures while
 * hooking the event or counting are logged and not rethrown.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExEditUrl.xaml 的交互逻辑
    /// </summary>
    public partial class ExEditUrl : UserControl
    {
        /// <summary>
        /// 水印
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty =
            DependencyProperty.Register("Watermark", typeof(string), typeof(ExEditUrl), new PropertyMetadata(string.Empty));
        /// <summary>
        /// 水印
        /// </summary>
        public string Watermark
        {
            get
            {
                return (string)GetValue(WatermarkProperty);
            }
            set
            {
                SetValue(WatermarkProperty, value);
            }
        }

        /// <summary>
        /// 显示网页选择器
        /// </summary>
        public static readonly DependencyProperty ShowUrlSelectorProperty =
            DependencyProperty.Register("ShowUrlSelector", typeof(bool), typeof(ExEditUrl), new PropertyMetadata(Prilarix.Control.ValueBoxes.False));
        /// <summary>
        /// 是否显示网页选择器
        /// </summary>
        public bool ShowUrlSelector
        {
            get
            {
                return (bool)GetValue(ShowUrlSelectorProperty);
            }
            set
            {
                SetValue(ShowUrlSelectorProperty, value);
            }
        }

        /// <summary>
        /// 显示网页浏览器
        /// </summary>
        public static readonly DependencyProperty ShowUrlOpenProperty =
            DependencyProperty.Register("ShowUrlOpen", typeof(bool), typeof(ExEditUrl), new PropertyMetadata(Prilarix.Control.ValueBoxes.False));
        /// <summary>
        /// 是否显示网页浏览器
        /// </summary>
        public bool ShowUrlOpen
        {
            get
            {
                return (bool)GetValue(ShowUrlOpenProperty);
            }
            set
            {
                SetValue(ShowUrlOpenProperty, value);
            }
        }

        /// <summary>
        /// 显示网页字数
        /// </summary>
        public static readonly DependencyProperty ShowTextLengthProperty =
            DependencyProperty.Register("ShowTextLength", typeof(bool), typeof(ExEditUrl), new PropertyMetadata(Prilarix.Control.ValueBoxes.False));
        /// <summary>
        /// 是否显示网页文本字数
        /// </summary>
        public bool ShowTextLength
        {
            get
            {
                return (bool)GetValue(ShowTextLengthProperty);
            }
            set
            {
                SetValue(ShowTextLengthProperty, value);
            }
        }

        /// <summary>
        /// 数据验证失败错误时的返执信息
        /// </summary>
        public static readonly DependencyProperty ErrorProperty =
            DependencyProperty.Register("Error", typeof(string), typeof(ExEditUrl), new PropertyMetadata(string.Empty));
        /// <summary>
        /// 数据验证失败错误时的返执信息
        /// </summary>
        public string Error
        {
            get
            {
                return (string)GetValue(ErrorProperty);
            }
            set
            {
                SetValue(ErrorProperty, value);
            }
        }

        /// <summary>
        /// 长度类型
        /// </summary>
        public static readonly DependencyProperty LengthTypeProperty =
            DependencyProperty.Register("LengthType", typeof(ETextLengthType), typeof(ExEditUrl), new PropertyMetadata(ETextLengthType.Char));
        /// <summary>
        /// 长度类型
        /// </summary>
        public ETextLengthType LengthType
        {
            get
            {
                return (ETextLengthType)GetValue(LengthTypeProperty);
            }
            set
            {
                SetValue(LengthTypeProperty, value);
            }
        }

        /// <summary>
        /// 最大长度
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register("MaxLength", typeof(int), typeof(ExEditUrl), new PropertyMetadata(Prilarix.Control.ValueBoxes.Int0));
        /// <summary>
        /// 最大长度
        /// </summary>
        public int MaxLength
        {
            get
            {
                return (int)GetValue(MaxLengthProperty);
            }
            set
            {
                SetValue(MaxLengthProperty, value);
            }
        }

        public ExEditUrl()
        {
            InitializeComponent();
            // Init subscribes to MyTextBox, which only exists after InitializeComponent. Reversing
            // the order would raise a null reference that Init's catch would log, leaving the
            // counter unhooked.
            Init();
        }

        /// <summary>
        /// The property values are read only here, when the template is applied. None of the
        /// registrations has a change callback, so setting Watermark or a Show flag later does not
        /// update the child controls.
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            this.MyTextBox.Watermark = Watermark;
            // Each flag maps true to Visible and false to Collapsed. Collapsed also frees the
            // element's layout space, whereas Hidden would keep it.
            if (ShowUrlSelector)
            {
                this.MyButtonImage_Url_Selector.Visibility = Visibility.Visible;
            }
            else
            {
                this.MyButtonImage_Url_Selector.Visibility = Visibility.Collapsed;
            }
            if (ShowUrlOpen)
            {
                this.MyButtonImage_Url_Open.Visibility = Visibility.Visible;
            }
            else
            {
                this.MyButtonImage_Url_Open.Visibility = Visibility.Collapsed;
            }

            if (ShowTextLength)
            {
                this.MyLabelCount.Visibility = Visibility.Visible;
            }
            else
            {
                this.MyLabelCount.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 初始
        /// </summary>
        private void Init()
        {
            try
            {
                // Errors here are caught and logged, so a failure leaves the control usable but
                // without a live counter.
                this.MyTextBox.TextChanged += MyTextBox_TextChanged;
            }
            catch (Exception ex)
            {
				LogHelper.Log.Error("检测文本检测错误：",ex);
            }
        }

        /// <summary>
        /// 文本长度监听
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MyTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                int num = 0;
                // Any LengthType value other than Byte or Char leaves num at 0, so the counter
                // would show zero for all text.
                switch (LengthType)
                {
                    case ETextLengthType.Byte:
                        // Trimming means leading and trailing spaces are not counted. For example,
                        // "  ab " gives 2 in Char mode.
                        num = Computer_Byte(this.MyTextBox.Text.Trim());
                        break;
                    case ETextLengthType.Char:
                        num = Computer_Char(this.MyTextBox.Text.Trim());
                        break;
                    default:
                        break;
                }
                // Number and Total are refreshed together on every edit. MaxLength only sets the
                // counter's total and is not applied as a limit on typing. Before the first edit,
                // the label keeps whatever values it started with.
                this.MyLabelCount.Number = num;
                this.MyLabelCount.Total = MaxLength;
            }
            catch (Exception ex)
            {
				LogHelper.Log.Error("检测文字长度错误：",ex);
            }
        }

        /// <summary>
        /// 计算字节长度
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int Computer_Byte(string str)
        {
            // The result depends on Encoding.Default, which differs by runtime and system. Under a
            // double-byte code page a Chinese character counts as 2 bytes, while under UTF-8 it
            // counts as 3.
            return Encoding.Default.GetByteCount(str);
        }
        /// <summary>
        /// 计算字符长度
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        private int Computer_Char(string str)
        {
            // Length counts UTF-16 code units, so a character outside the Basic Multilingual
            // Plane, such as many emoji, counts as 2.
            return str.Length;
        }

    }
}
