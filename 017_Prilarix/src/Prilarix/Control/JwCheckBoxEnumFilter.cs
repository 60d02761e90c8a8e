/*
 * A JwCheckBox subclass that adds a LeftContent element slot and has its own default style key, so
 * its own theme template decides where that element appears.
 */
using System.Windows;

namespace Prilarix.Control
{
    public class JwCheckBoxEnumFilter : JwCheckBox
    {
        /// <summary>
        /// The default is null, and changes set no layout flags and run no callback.
        /// </summary>
        public static readonly DependencyProperty LeftContentProperty = DependencyProperty.Register("LeftContent", typeof(FrameworkElement), typeof(JwCheckBoxEnumFilter), new FrameworkPropertyMetadata(null));

        public FrameworkElement LeftContent
        {
            get => (FrameworkElement) GetValue(LeftContentProperty);
            set => SetValue(LeftContentProperty, value);
        }

        static JwCheckBoxEnumFilter()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwCheckBoxEnumFilter), new FrameworkPropertyMetadata(typeof(JwCheckBoxEnumFilter)));
        }
    }
}
