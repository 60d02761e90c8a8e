/*
 * Declares a templated control with no logic of its own. It exposes one double dependency
 * property, DotSize, which defaults to 8, and it points its default style key at its own type, so
 * its look comes from a style keyed by JwLoadingLine.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public class JwLoadingLine : System.Windows.Controls.Control
    {
        public static readonly DependencyProperty DotSizeProperty =
            DependencyProperty.Register(nameof(DotSize), typeof(double), typeof(JwLoadingLine),
                new PropertyMetadata((double)8));

        /// <summary>
        /// 获取或设置 <see cref="DotSize"/> 控件中圆点的大小。
        /// </summary>
        public double DotSize
        {
            get { return (double)GetValue(DotSizeProperty); }
            set { this.SetValue(DotSizeProperty, value); }
        }

        static JwLoadingLine()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwLoadingLine), new FrameworkPropertyMetadata(typeof(JwLoadingLine)));
        }
    }
}
