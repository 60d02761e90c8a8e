/*
 * A TabControl subclass that takes its default style from a theme style keyed by its own type and
 * adds a HolderWidth double property, zero by default.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public class JwTabControlCustom : TabControl
    {
        /// <summary>
        /// The (double) cast is needed because an int 0 default would fail the type check at
        /// registration.
        /// </summary>
        public static readonly DependencyProperty HolderWidthProperty = DependencyProperty.Register("HolderWidth", typeof(double), typeof(JwTabControlCustom), new PropertyMetadata((double)0));

        static JwTabControlCustom()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTabControlCustom), new FrameworkPropertyMetadata(typeof(JwTabControlCustom)));
        }

        public double HolderWidth
        {
            get { return (double)GetValue(HolderWidthProperty); }
            set { SetValue(HolderWidthProperty, value); }
        }
    }
}
