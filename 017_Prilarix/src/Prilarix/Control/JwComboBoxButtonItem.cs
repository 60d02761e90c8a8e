/*
 * Defines an item button for JwComboBoxButton, holding a normal image, a mouse-over image and two
 * internal layout values. ImagePanelWidth and ImagePanelVisibility are set by the parent
 * JwComboBoxButton, not by users, from the parent's Image; their defaults, NaN and Collapsed, stay
 * in place until the parent acts. The template is expected to bind to them to size and show the
 * image area.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    public class JwComboBoxButtonItem : Button
    {
        #region DependencyProperty

        /// <summary>
        ///     图片依赖属性
        /// </summary>
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image", typeof(BitmapImage), typeof(JwComboBoxButtonItem),
                new PropertyMetadata(null));

        /// <summary>
        ///     鼠标经过时图片依赖属性
        /// </summary>
        public static readonly DependencyProperty ImageMouseOverProperty =
            DependencyProperty.Register("ImageMouseOver", typeof(BitmapImage), typeof(JwComboBoxButtonItem),
                new PropertyMetadata(null));

        /// <summary>
        ///     图片大小 依赖属性
        /// </summary>
        internal static readonly DependencyProperty ImagePanelWidthProperty =
            DependencyProperty.Register("ImagePanelWidth", typeof(double),
                typeof(JwComboBoxButtonItem),
                new PropertyMetadata(double.NaN));

        /// <summary>
        ///     图片显示状态 依赖属性
        /// </summary>
        internal static readonly DependencyProperty ImagePanelVisibilityProperty =
            DependencyProperty.Register("ImagePanelVisibility", typeof(Visibility),
                typeof(JwComboBoxButtonItem),
                new PropertyMetadata(Visibility.Collapsed));

        #endregion

        static JwComboBoxButtonItem()
        {
            // Makes the theme style keyed by JwComboBoxButtonItem apply instead of the plain
            // Button style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwComboBoxButtonItem),
                new FrameworkPropertyMetadata(typeof(JwComboBoxButtonItem)));
        }

        /// <summary>
        ///     设置和获取 Image
        /// </summary>
        public BitmapImage Image
        {
            get { return (BitmapImage) GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        /// <summary>
        ///     设置和获取 ImageMouseOver
        /// </summary>
        public BitmapImage ImageMouseOver
        {
            get { return (BitmapImage) GetValue(ImageMouseOverProperty); }
            set { SetValue(ImageMouseOverProperty, value); }
        }

        /// <summary>
        ///     设置和获取 图片大小
        /// </summary>
        internal double ImagePanelWidth
        {
            get { return (double) GetValue(ImagePanelWidthProperty); }
            // Written by JwComboBoxButton.OnVisualChildrenChanged each time it runs while the
            // parent has an Image.
            set { SetValue(ImagePanelWidthProperty, value); }
        }

        /// <summary>
        ///     设置和获取 图片显示状态
        /// </summary>
        internal Visibility ImagePanelVisibility
        {
            get { return (Visibility) GetValue(ImagePanelVisibilityProperty); }
            // Never set back to Collapsed by the parent, so once shown the panel stays visible.
            set { SetValue(ImagePanelVisibilityProperty, value); }
        }
    }
}
