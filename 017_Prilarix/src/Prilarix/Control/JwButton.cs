/*
 * Extends Button with named look presets and a set of image and loading-spinner settings, all held
 * as dependency properties. Choosing a preset through SetStyle, or through its ButtonStyle alias,
 * runs a callback that swaps the button's Style for a matching resource style. The layout flags
 * then ask the button and its parent to lay out again. ContentL forwards a string into Content the
 * same way. The static constructor points the default style key at this type so its own theme
 * style applies.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    /// <summary>
    /// 按钮
    /// </summary>
    public class JwButton : Button
    {
        // 039 BatchEditPromotionCard's view gives IgnoreSize; nothing reads it.
        public Size IgnoreSize { get; set; }

        // 033 BatchAddPublishItem's grid header buttons give SubType (BusinessHeader); nothing reads it.
        public string SubType { get; set; }

        #region 按钮样式
        /// <summary>  
        /// 按钮样式  
        /// </summary>  
        public static readonly DependencyProperty SetStyleProperty = DependencyProperty.Register(
            nameof(SetStyle),
            typeof(JwButtonStyleTag),
            typeof(JwButton),
            new FrameworkPropertyMetadata(JwButtonStyleTag.Default, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, OnSetStyleChangedCallBack));

        /// <summary>
        /// SetStyle is the property that drives the preset. The AffectsMeasure and AffectsArrange
        /// flags, with their Parent variants, make the button and its container lay out again,
        /// because a new style can change padding, size or border.
        /// </summary>
        public JwButtonStyleTag SetStyle
        {
            get => (JwButtonStyleTag)GetValue(SetStyleProperty);
            set => SetValue(SetStyleProperty, value);
        }

        /// <summary>
        /// WPF runs this only when the effective value changes. A button left at the Default tag
        /// never has its Style touched here, and assigning the same tag again does not restore a
        /// Style that was replaced some other way.
        /// </summary>
        private static void OnSetStyleChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = d as JwButton;
            // A tag with no case here leaves the current Style as it is.
            switch ((JwButtonStyleTag)e.NewValue)
            {
                case JwButtonStyleTag.Default:
                    // An empty Style targeting JwButton clears the setters of any earlier preset,
                    // while the theme style chosen by DefaultStyleKey still applies beneath it.
                    button.Style = new Style() { TargetType = typeof(JwButton) };
                    break;
                // Each remaining case looks up a style through ResourceHelper by the key Button
                // plus the tag name, for example Light gives ButtonLight and Cancle gives
                // ButtonCancle. A renamed resource key must be renamed here too.
                case JwButtonStyleTag.Light:
                    button.Style = ResourceHelper.GetStyle("ButtonLight");
                    break;
                case JwButtonStyleTag.LightNoBorder:
                    button.Style = ResourceHelper.GetStyle("ButtonLightNoBorder");
                    break;
                case JwButtonStyleTag.Cancle:
                    button.Style = ResourceHelper.GetStyle("ButtonCancle");
                    break;
                case JwButtonStyleTag.Submit:
                    button.Style = ResourceHelper.GetStyle("ButtonSubmit");
                    break;
                case JwButtonStyleTag.HighlightBorder:
                    button.Style = ResourceHelper.GetStyle("ButtonHighlightBorder");
                    break;
                case JwButtonStyleTag.Label:
                    button.Style = ResourceHelper.GetStyle("ButtonLabel");
                    break;
                case JwButtonStyleTag.LabelHighlight:
                    button.Style = ResourceHelper.GetStyle("ButtonLabelHighlight");
                    break;
                case JwButtonStyleTag.Link:
                    button.Style = ResourceHelper.GetStyle("ButtonLink");
                    break;
                case JwButtonStyleTag.LinkNoUnderLine:
                    button.Style = ResourceHelper.GetStyle("ButtonLinkNoUnderLine");
                    break;
            }
        }
        #endregion

        #region 按钮样式（视图写法）
        /// <summary>
        /// The form 039's material views give the preset in (ButtonStyle="Gray"); hands on to SetStyle.
        /// </summary>
        public static readonly DependencyProperty ButtonStyleProperty = DependencyProperty.Register(
            nameof(ButtonStyle),
            typeof(JwButtonStyleTag),
            typeof(JwButton),
            new PropertyMetadata(JwButtonStyleTag.Default, (d, e) => ((JwButton)d).SetStyle = (JwButtonStyleTag)e.NewValue));

        /// <summary>
        /// Setting ButtonStyle copies its new value into SetStyle, which then runs the preset
        /// callback. The link is one way, so setting SetStyle directly leaves ButtonStyle at its
        /// old value. When both are set in XAML, the one applied last decides the Style.
        /// </summary>
        public JwButtonStyleTag ButtonStyle
        {
            get => (JwButtonStyleTag)GetValue(ButtonStyleProperty);
            set => SetValue(ButtonStyleProperty, value);
        }
        #endregion

        #region 按钮文字（视图写法）
        /// <summary>
        /// The form 039 ImageControl gives the button text in (ContentL=" 上传图片 "); hands on to Content.
        /// </summary>
        public static readonly DependencyProperty ContentLProperty = DependencyProperty.Register(
            nameof(ContentL),
            typeof(string),
            typeof(JwButton),
            new PropertyMetadata(null, (d, e) => ((JwButton)d).Content = e.NewValue));

        /// <summary>
        /// A new ContentL is written into Content as a local value, replacing any content or
        /// binding there. Setting it to null clears Content, and changing Content directly does not
        /// update ContentL.
        /// </summary>
        public string ContentL
        {
            get => (string)GetValue(ContentLProperty);
            set => SetValue(ContentLProperty, value);
        }
        #endregion

        #region 是否加载中
        /// <summary>  
        /// 是否加载中  
        /// </summary>  
        public static readonly DependencyProperty IsLoadingProperty = DependencyProperty.Register(
            nameof(IsLoading),
            typeof(bool),
            typeof(JwButton),
            new PropertyMetadata(false)
            );

        /// <summary>
        /// IsLoading, like the image and spinner values below, is a plain stored value with no
        /// change callback or layout flags, so setting it runs no code in this class.
        /// </summary>
        public bool IsLoading
        {
            get => (bool)GetValue(IsLoadingProperty);
            set => SetValue(IsLoadingProperty, value);
        }
        #endregion

        #region 图片路径
        /// <summary>  
        /// 图片路径  
        /// </summary>  
        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register(
            nameof(Image),
            typeof(BitmapImage),
            typeof(JwButton),
            new PropertyMetadata(null)
            );

        public BitmapImage Image
        {
            get => (BitmapImage)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }
        #endregion

        #region 浮动时图片路径
        /// <summary>  
        /// 浮动时图片路径  
        /// </summary>  
        public static readonly DependencyProperty ImageHoverProperty = DependencyProperty.Register(
            nameof(ImageHover),
            typeof(BitmapImage),
            typeof(JwButton),
            new PropertyMetadata(null)
            );

        public BitmapImage ImageHover
        {
            get => (BitmapImage)GetValue(ImageHoverProperty);
            set => SetValue(ImageHoverProperty, value);
        }
        #endregion

        #region 图片样式
        /// <summary>  
        /// 图片样式  
        /// </summary>  
        public static readonly DependencyProperty ImageStretchProperty = DependencyProperty.Register(
            nameof(ImageStretch),
            typeof(Stretch),
            typeof(JwButton),
            new PropertyMetadata(Stretch.None)
            );

        public Stretch ImageStretch
        {
            get => (Stretch)GetValue(ImageStretchProperty);
            set => SetValue(ImageStretchProperty, value);
        }
        #endregion

        #region 图片高度
        /// <summary>  
        /// 图片高度  
        /// </summary>  
        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register(
            nameof(ImageHeight),
            typeof(double),
            typeof(JwButton),
            new PropertyMetadata(-1d)
            );

        /// <summary>
        /// ImageHeight and ImageWidth default to -1 and are stored as given, with no coercion or
        /// check of negative or zero values.
        /// </summary>
        public double ImageHeight
        {
            get => (double)GetValue(ImageHeightProperty);
            set => SetValue(ImageHeightProperty, value);
        }
        #endregion

        #region 图片宽度
        /// <summary>  
        /// 图片宽度  
        /// </summary>  
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register(
            nameof(ImageWidth),
            typeof(double),
            typeof(JwButton),
            new PropertyMetadata(-1d)
            );

        public double ImageWidth
        {
            get => (double)GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }
        #endregion

        #region 加载动画时间
        /// <summary>  
        /// 加载动画时间  
        /// </summary>  
        public static readonly DependencyProperty SpinnerDurationProperty = DependencyProperty.Register(
            nameof(SpinnerDuration),
            typeof(double),
            typeof(JwButton),
            new PropertyMetadata(2d)
            );

        /// <summary>
        /// Defaults to 2, and any double, including zero or a negative value, is kept as given.
        /// </summary>
        public double SpinnerDuration
        {
            get => (double)GetValue(SpinnerDurationProperty);
            set => SetValue(SpinnerDurationProperty, value);
        }
        #endregion

        #region 加载动画图标
        /// <summary>  
        /// 加载动画图标  
        /// </summary>  
        public static readonly DependencyProperty SpinnerIconProperty = DependencyProperty.Register(
            nameof(SpinnerIcon),
            typeof(PathIcon),
            typeof(JwButton),
            new PropertyMetadata(PathIcon.Loading)
            );

        /// <summary>
        /// Each instance starts with PathIcon.Loading until its own value is set.
        /// </summary>
        public PathIcon SpinnerIcon
        {
            get => (PathIcon)GetValue(SpinnerIconProperty);
            set => SetValue(SpinnerIconProperty, value);
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Overriding DefaultStyleKey with typeof(JwButton) makes WPF look up the theme style keyed
        /// by this type rather than by Button.
        /// </summary>
        static JwButton()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwButton), new FrameworkPropertyMetadata(typeof(JwButton)));
        }
        #endregion
    }
}
