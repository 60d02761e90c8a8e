/*
 * A WPF Label subclass that carries a nullable checked state and a box width and height as
 * dependency properties, so that styles, templates and bindings can read and set them.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    /// <summary>
    /// 单选按钮和复选框文本标签
    /// </summary>
    public class JwLabelBox : Label
    {
        /// <summary>
        /// 单选按钮和复选框文本标签
        /// </summary>
        static JwLabelBox()
        {
            // Registers JwLabelBox as its own default style key, so WPF looks for a theme style
            // keyed by this type instead of using Label's style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwLabelBox), new FrameworkPropertyMetadata(typeof(JwLabelBox)));
        }

        #region IsChecked

        /// <summary>
        /// Typed as bool? so the property can also hold null as a third state; its default is the
        /// boxed ValueBoxes.False.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool?), typeof(JwLabelBox), new PropertyMetadata(ValueBoxes.False));

        public bool? IsChecked
        {
            get { return (bool?)this.GetValue(IsCheckedProperty); }
            set { this.SetValue(IsCheckedProperty, value); }
        }

        #endregion IsChecked

        #region BoxWidth

        /// <summary>
        /// Width and height both default to ValueBoxes.Double12.
        /// </summary>
        public static readonly DependencyProperty BoxWidthProperty =
            DependencyProperty.Register("BoxWidth", typeof(double), typeof(JwLabelBox), new PropertyMetadata(ValueBoxes.Double12));
       
        /// <summary>
        /// 框宽度
        /// </summary>
        public double BoxWidth
        {
            get { return (double)this.GetValue(BoxWidthProperty); }
            set { this.SetValue(BoxWidthProperty, value); }
        }

        #endregion


        #region BoxHeight

        public static readonly DependencyProperty BoxHeightProperty =
            DependencyProperty.Register("BoxHeight", typeof(double), typeof(JwLabelBox), new PropertyMetadata(ValueBoxes.Double12));

        /// <summary>
        /// 框高度
        /// </summary>
        public double BoxHeight
        {
            get { return (double)this.GetValue(BoxHeightProperty); }
            set { this.SetValue(BoxHeightProperty, value); }
        }

        #endregion BoxHeight
    }
}
