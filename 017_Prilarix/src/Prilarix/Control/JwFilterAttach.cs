/*
 * Defines an attached FilterVisible property of type Visibility that any DependencyObject can
 * carry, with typed get and set helpers around it.
 */
using System.Runtime.InteropServices.ComTypes;
namespace Prilarix.Control
{
    using System.Windows;

    public class JwFilterAttach
    {
        public static readonly DependencyProperty FilterVisibleProperty;

        public static Visibility GetFilterVisible(DependencyObject obj)
        {
            return (Visibility)obj.GetValue(FilterVisibleProperty);
        }

        public static void SetFilterVisible(DependencyObject obj, Visibility value)
        {
            obj.SetValue(FilterVisibleProperty, value);
        }

        static JwFilterAttach()
        {
            // Registered with a Visible default, so elements that never set it read Visible.
            FilterVisibleProperty = DependencyProperty.RegisterAttached("FilterVisible", typeof(Visibility), typeof(JwFilterAttach), new UIPropertyMetadata(Visibility.Visible));
        }

    }//end class
}//end ns
