/*
 * A TabControl subclass that looks up a default theme style keyed by its own type and exposes a
 * HolderWidth double property starting at zero.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public class JwTabControlPro : TabControl
    {
        /// <summary>
        /// The default must be boxed as a double, since an int 0 would be rejected for a double
        /// property.
        /// </summary>
        public static readonly DependencyProperty HolderWidthProperty = DependencyProperty.Register("HolderWidth", typeof(double), typeof(JwTabControlPro), new PropertyMetadata((double)0));

        static JwTabControlPro()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTabControlPro), new FrameworkPropertyMetadata(typeof(JwTabControlPro)));
        }

        public double HolderWidth
        {
            get { return (double)GetValue(HolderWidthProperty); }
            set { SetValue(HolderWidthProperty, value); }
        }
    }
}
