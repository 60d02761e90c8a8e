using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    /// <summary>
    /// 图片按钮
    /// </summary>
    public class JwButtonImage : Button
    {
        #region 按钮样式
        /// <summary>  
        /// 按钮样式  
        /// </summary>  
        public static readonly DependencyProperty SetStyleProperty = DependencyProperty.Register(
            nameof(SetStyle),
            typeof(JwButtonImageStyleTag),
            typeof(JwButtonImage),
            new FrameworkPropertyMetadata(JwButtonImageStyleTag.Default, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, OnSetStyleChangedCallBack));

        /// <summary>
        /// The measure and arrange flags make each preset switch trigger a fresh layout pass for
        /// the button and its parent. SetStyle and Style both write the Style property, so
        /// whichever is assigned last wins.
        /// </summary>
        public JwButtonImageStyleTag SetStyle
        {
            get => (JwButtonImageStyleTag)GetValue(SetStyleProperty);
            set => SetValue(SetStyleProperty, value);
        }

        /// <summary>
        /// Runs only when the value changes, so a button left at Default never reaches here and
        /// keeps whatever Style it was given.
        /// </summary>
        private static void OnSetStyleChangedCallBack(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var button = d as JwButtonImage;
            switch ((JwButtonImageStyleTag)e.NewValue)
            {
                case JwButtonImageStyleTag.Default:
                default:
                    // An empty Style clears any preset applied earlier, while the theme style from
                    // the default style key still supplies the template. Enum values without their
                    // own case also land here.
                    button.Style = new Style() { TargetType = typeof(JwButtonImage) };
                    break;
                case JwButtonImageStyleTag.TextVertical:
                    button.Style = ResourceHelper.GetStyle("ButtonImageTextVertical");
                    break;
                case JwButtonImageStyleTag.TextHorizontal:
                    button.Style = ResourceHelper.GetStyle("ButtonImageTextHorizontal");
                    break;
                case JwButtonImageStyleTag.Link:
                    button.Style = ResourceHelper.GetStyle("ButtonImageLink");
                    break;
            }
        }
        #endregion

        #region 图片路径
        /// <summary>  
        /// 图片路径  
        /// </summary>  
        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register(
            nameof(Image),
            typeof(BitmapImage),
            typeof(JwButtonImage),
            new PropertyMetadata(null)
            );

        public BitmapImage Image
        {
            get => (BitmapImage)GetValue(ImageProperty);
            set => SetValue(ImageProperty, value);
        }

        // The copy rows' views (036 ModuleCopyGroup) give the normal-state picture as NormalSource (a
        // picture or an image brush): the Image.
        public object NormalSource
        {
            get => Image;
            set => Image = value as BitmapImage ?? (value as ImageBrush)?.ImageSource as BitmapImage;
        }

        // 013 ModuleCopyMaterial's view gives the normal and mouse-over pictures by address as
        // NormalImage and MouseOverImage: the Image and the ImageHover.
        public System.Uri NormalImage
        {
            get => Image?.UriSource;
            set => Image = value == null ? null : new BitmapImage(value);
        }

        public System.Uri MouseOverImage
        {
            get => ImageHover?.UriSource;
            set => ImageHover = value == null ? null : new BitmapImage(value);
        }
        #endregion

        #region 按钮类别、浮动动图
        /// <summary>
        /// Which button of an editor's bar this is (031 ExTextBoxEditor: Open, DomainSelector,
        /// RegionWildcard, KeyWord, SitePage), for the style to pick its picture by.
        /// </summary>
        public static readonly DependencyProperty BtnTypeFromProperty = DependencyProperty.Register(
            nameof(BtnTypeFrom),
            typeof(string),
            typeof(JwButtonImage),
            new PropertyMetadata(null)
            );

        public string BtnTypeFrom
        {
            get => (string)GetValue(BtnTypeFromProperty);
            set => SetValue(BtnTypeFromProperty, value);
        }

        /// <summary>
        /// The animated picture shown while the pointer is over the button (none by default).
        /// </summary>
        public static readonly DependencyProperty MouseOverGifProperty = DependencyProperty.Register(
            nameof(MouseOverGif),
            typeof(BitmapImage),
            typeof(JwButtonImage),
            new PropertyMetadata(null)
            );

        public BitmapImage MouseOverGif
        {
            get => (BitmapImage)GetValue(MouseOverGifProperty);
            set => SetValue(MouseOverGifProperty, value);
        }
        #endregion

        #region 浮动时图片路径
        /// <summary>  
        /// 浮动时图片路径  
        /// </summary>  
        public static readonly DependencyProperty ImageHoverProperty = DependencyProperty.Register(
            nameof(ImageHover),
            typeof(BitmapImage),
            typeof(JwButtonImage),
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
            typeof(JwButtonImage),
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
            typeof(JwButtonImage),
            new PropertyMetadata(-1d)
            );

        /// <summary>
        /// Defaults to -1. No validation or coercion is registered, so negative values and NaN are
        /// stored exactly as set.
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
            typeof(JwButtonImage),
            new PropertyMetadata(-1d)
            );

        /// <summary>
        /// Same -1 default and lack of validation as ImageHeight.
        /// </summary>
        public double ImageWidth
        {
            get => (double)GetValue(ImageWidthProperty);
            set => SetValue(ImageWidthProperty, value);
        }
        #endregion

        #region 图片透明度
        /// <summary>  
        /// 图片透明度  
        /// </summary>  
        public static readonly DependencyProperty ImageOpacityProperty = DependencyProperty.Register(
            nameof(ImageOpacity),
            typeof(double),
            typeof(JwButtonImage),
            new PropertyMetadata(1d)
            );

        /// <summary>
        /// Not clamped: values outside 0 to 1 are stored as given.
        /// </summary>
        public double ImageOpacity
        {
            get => (double)GetValue(ImageOpacityProperty);
            set => SetValue(ImageOpacityProperty, value);
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Points the default style key at this type so the theme style keyed by JwButtonImage
        /// applies; without it the control would fall back to the plain Button look.
        /// </summary>
        static JwButtonImage()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwButtonImage), new FrameworkPropertyMetadata(typeof(JwButtonImage)));
        }
        #endregion

        #region 028 report views' icon button (HourReport_AccountDay: IsShowImage, BorderBackground, ButtonType, ImagePath)
        /// <summary> Whether the button shows its icon. </summary>
        public bool IsShowImage { get; set; }

        /// <summary> The button's background behind its border. </summary>
        public Brush BorderBackground { get => Background; set => Background = value; }

        /// <summary> The button's kind: an icon-only button. </summary>
        public JwButtonImageType ButtonType { get; set; }

        /// <summary> The path of the icon image the template shows. </summary>
        public string ImagePath { get; set; }

        /// <summary> The icon's pack URI as 030 IdeaControl's view gives it: the icon path above. </summary>
        public string ImageSource { get => ImagePath; set => ImagePath = value; }
        #endregion

        #region 033 LeftGuideTree's view (PathNormal, PathHover, PathDown, PathDisable: the pictures' pack URIs per state)
        /// <summary> The normal-state picture's path: the icon path above. </summary>
        public string PathNormal { get => ImagePath; set => ImagePath = value; }

        /// <summary> The pictures' paths for the hover, pressed and disabled states. </summary>
        public string PathHover { get; set; }

        public string PathDown { get; set; }

        public string PathDisable { get; set; }
        #endregion
    }

    /// <summary> The kinds of image button (028 HourReport_AccountDay's view names Icon). </summary>
    public enum JwButtonImageType
    {
        Normal,
        Icon,
    }
}
