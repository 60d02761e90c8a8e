/*
 * A ComboBox-like button whose layout is picked by SetStyle and whose template has a popup part;
 * its Image width is copied onto the JwComboBoxButtonItem entries in Items. Changing SetStyle runs
 * a callback that swaps the control's Style between an empty style and a style looked up by key.
 * After the template is applied, OnApplyTemplate keeps the template's popup in _popupControl,
 * which PopupControl exposes. When the control's visual children change, every
 * JwComboBoxButtonItem in Items gets the button's image width, so those items keep an image
 * column.
 */
using Prilarix.Common;
using ResourceLookup;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Prilarix.Control
{
    public class JwComboBoxButton : ItemsControl
    {
        /// <summary>
        ///     水平和垂直样式依赖属性
        /// </summary>
        public static readonly DependencyProperty SetStyleProperty =
            DependencyProperty.Register("SetStyle", typeof(JwComboBoxButtonStyleTag), typeof(JwComboBoxButton),
                new FrameworkPropertyMetadata(JwComboBoxButtonStyleTag.Horizontal,
                    FrameworkPropertyMetadataOptions.AffectsMeasure |
                    FrameworkPropertyMetadataOptions.AffectsArrange |
                    FrameworkPropertyMetadataOptions.AffectsParentMeasure |
                    FrameworkPropertyMetadataOptions.AffectsParentArrange,
                    (b, c) =>
                    {
                        // The property is registered on this type only, so b is always a
                        // JwComboBoxButton here; the callback runs only on a change, so the
                        // Horizontal default never reaches it at construction.
                        var ctrl = b as JwComboBoxButton;
                        switch ((JwComboBoxButtonStyleTag) c.NewValue)
                        {
                            case JwComboBoxButtonStyleTag.Horizontal:
                                // Horizontal assigns a fresh Style with no setters, replacing any
                                // earlier explicit style such as the vertical one; the theme style
                                // found through DefaultStyleKey still applies underneath it.
                                ctrl.Style = new Style {TargetType = typeof(JwComboBoxButton)};
                                break;
                            case JwComboBoxButtonStyleTag.Vertical:
                                // Vertical swaps in a style looked up by key; what comes back when
                                // that key is absent depends on ResourceFinder. Any other enum
                                // value leaves Style unchanged.
                                ctrl.Style =
                                    ResourceFinder.FindStyleByKey("JwComboBoxButtonVerticalStyle");
                                break;
                        }
                    }));

        /// <summary>
        ///     图片依赖属性
        /// </summary>
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image", typeof(BitmapImage), typeof(JwComboBoxButton),
                new PropertyMetadata(null));

        /// <summary>
        ///     鼠标经过时图片依赖属性
        /// </summary>
        public static readonly DependencyProperty ImageMouseOverProperty =
            DependencyProperty.Register("ImageMouseOver", typeof(BitmapImage), typeof(JwComboBoxButton),
                new PropertyMetadata(null));

        /// <summary>
        ///     弹出面板的高度
        /// </summary>
        public static readonly DependencyProperty PopupHeightProperty =
            DependencyProperty.Register("PopupHeight", typeof(double), typeof(JwComboBoxButton),
                new PropertyMetadata(double.NaN));

        /// <summary>
        ///     文本依赖属性
        /// </summary>
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register("Text", typeof(string), typeof(JwComboBoxButton),
                new PropertyMetadata(string.Empty));

        /// <summary>
        /// Filled in OnApplyTemplate; null before the template is applied, or when the template has
        /// no part named PopupControl of type JwPopup.
        /// </summary>
        private JwPopup _popupControl;

        static JwComboBoxButton()
        {
            // Points the theme lookup at this type, so its default template comes from a style
            // keyed by JwComboBoxButton rather than by ItemsControl.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwComboBoxButton),
                new FrameworkPropertyMetadata(typeof(JwComboBoxButton)));
        }


        /// <summary>
        ///     获取或设置一个值，用于标记使用哪一种类型的样式
        /// </summary>
        public JwComboBoxButtonStyleTag SetStyle
        {
            get { return (JwComboBoxButtonStyleTag) GetValue(SetStyleProperty); }
            set { SetValue(SetStyleProperty, value); }
        }

        /// <summary>
        ///     应用模板
        /// </summary>
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            //获取模板里的子控件
            _popupControl = GetTemplateChild("PopupControl") as JwPopup;
        }

        /// <summary>
        ///     显示并添加子控件后
        /// </summary>
        /// <param name="visualAdded"></param>
        /// <param name="visualRemoved"></param>
        protected override void OnVisualChildrenChanged(DependencyObject visualAdded, DependencyObject visualRemoved)
        {
            //调用基类成员
            base.OnVisualChildrenChanged(visualAdded, visualRemoved);
            // This runs when the control's own visual children change, which is not the same as
            // Items changing, so items added later are not revisited until the visual tree changes
            // again. Entries that are not JwComboBoxButtonItem are skipped.
            var len = Items.Count;
            for (var i = 0; i < len; i++)
            {
                if (Items[i] is JwComboBoxButtonItem)
                {
                    var item = (JwComboBoxButtonItem) Items[i];
                    //如果Image图片不为null
                    if (Image != null)
                    {
                        //ImagePanelWidth=图片宽
                        item.ImagePanelWidth = Image.Width;
                        // Only items with no image of their own get their panel shown, as an empty
                        // space of that width; nothing here ever collapses it again.
                        if (item.Image == null)
                        {
                            item.ImagePanelVisibility = Visibility.Visible;
                        }
                    }
                }
            }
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
        ///     获取或设置弹出面板的高度
        /// </summary>
        public double PopupHeight
        {
            // Defaults to NaN, the value WPF treats as automatic size when it is bound to a
            // Height.
            get { return (double) GetValue(PopupHeightProperty); }
            set { SetValue(PopupHeightProperty, value); }
        }

        /// <summary>
        ///     获取或设置文本
        /// </summary>
        public string Text
        {
            get { return (string) GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        /// <summary>
        ///     获取或设置弹出面板
        /// </summary>
        public JwPopup PopupControl
        {
            get { return _popupControl; }
            // Lets callers replace the popup reference; a later OnApplyTemplate overwrites it.
            set { _popupControl = value; }
        }
    }
}
