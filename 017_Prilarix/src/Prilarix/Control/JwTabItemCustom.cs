/*
 * A TabItem subclass whose default style is keyed to its own type and which exposes two brush
 * dependency properties, SelectedBorderBrush and SelectedTextForeground, for its template to bind
 * to.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Prilarix.Control
{
    public class JwTabItemCustom : TabItem
    {
        /// <summary>
        /// The default brush is built once here and shared by every instance that does not set its
        /// own brush, because metadata defaults belong to the type.
        /// </summary>
        public static readonly DependencyProperty SelectedBorderBrushProperty = DependencyProperty.Register("SelectedBorderBrush", typeof(Brush), typeof(JwTabItemCustom), new PropertyMetadata(new SolidColorBrush { Color = (Color)ColorConverter.ConvertFromString("#1899D1") }));
        public static readonly DependencyProperty SelectedTextForegroundProperty = DependencyProperty.Register("SelectedTextForeground", typeof(Brush), typeof(JwTabItemCustom), new PropertyMetadata(new SolidColorBrush { Color = (Color)ColorConverter.ConvertFromString("#3172A7") }));

        static JwTabItemCustom()
        {
            // Without this override the item would keep the plain TabItem style instead of one
            // keyed to JwTabItemCustom.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTabItemCustom), new FrameworkPropertyMetadata(typeof(JwTabItemCustom)));
        }

        public Brush SelectedBorderBrush
        {
            get { return ((Brush)GetValue(SelectedBorderBrushProperty)); }
            set { SetValue(SelectedBorderBrushProperty, value); }
        }

        public Brush SelectedTextForeground
        {
            get { return ((Brush)GetValue(SelectedTextForegroundProperty)); }
            set { SetValue(SelectedTextForegroundProperty, value); }
        }

        public JwTabItemCustom()
        {
        }
    }
}
