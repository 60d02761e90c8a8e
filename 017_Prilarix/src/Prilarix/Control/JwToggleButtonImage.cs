/*
 * Declares a toggle button that adds one Icon bitmap on top of ToggleButton's checked-state
 * behaviour. Icon's metadata is marked AffectsRender, so assigning a new bitmap asks for a redraw.
 * The static constructor keys the default style to this type.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    /// <summary>
    /// 图片按钮（切换按钮）
    /// </summary>
    public partial class JwToggleButtonImage : ToggleButton
    {
        #region 图标
        /// <summary>  
        /// 图标  
        /// </summary>  
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
            nameof(Icon),
            typeof(BitmapImage),
            typeof(JwToggleButtonImage),
            new FrameworkPropertyMetadata(default, FrameworkPropertyMetadataOptions.AffectsRender)
            );

        public BitmapImage Icon
        {
            get => (BitmapImage)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// Without this override the control would take ToggleButton's theme style and template
        /// instead of one keyed to JwToggleButtonImage.
        /// </summary>
        static JwToggleButtonImage()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwToggleButtonImage), new FrameworkPropertyMetadata(typeof(JwToggleButtonImage)));
        }
        #endregion
    }
}
