/*
 * Attached properties that show a hint text in a PasswordBox while its password is blank. A
 * non-empty DefaultText subscribes handlers for LostFocus, PasswordChanged and Loaded. Each
 * handler calls _RefreshBackgroup, which sets a VisualBrush holding the hint as the background, or
 * a transparent one once a password is present.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using TextMeasurement;

namespace Prilarix.Login.Attacheds
{
    public class ExPasswordBox : DependencyObject
    {
        public static readonly DependencyProperty DefaultTextProperty;
        public static readonly DependencyProperty DefaultTextForegroundProperty;

        public static string GetDefaultText(DependencyObject obj)
        {
            return (string) obj.GetValue(DefaultTextProperty);
        }

        public static void SetDefaultText(DependencyObject obj, string value)
        {
            obj.SetValue(DefaultTextProperty, value);
        }

        public static Brush GetDefaultTextForeground(DependencyObject obj)
        {
            return (Brush) obj.GetValue(DefaultTextForegroundProperty);
        }

        public static void SetDefaultTextForeground(DependencyObject obj, Brush value)
        {
            obj.SetValue(DefaultTextForegroundProperty, value);
        }

        /// <summary>
        /// Unlike the ComboBox version, nothing is painted here, so the hint first appears on
        /// Loaded. GotFocus is not handled, so a blank box keeps its hint while focused. The owner
        /// must be a PasswordBox, or the as-cast gives null and this throws.
        /// </summary>
        private static void onDefaultTextChanged(DependencyObject c, DependencyPropertyChangedEventArgs o)
        {
            (c as PasswordBox).LostFocus += __onLostFocus;
            (c as PasswordBox).PasswordChanged += __onPwdChanged;
            (c as PasswordBox).Loaded += __onLoaded;
        }

        private static void __onPwdChanged(object c, RoutedEventArgs o)
        {
            _RefreshBackgroup(c as PasswordBox);
        }

        private static void __onLoaded(object c, RoutedEventArgs o)
        {
            _RefreshBackgroup(c as PasswordBox);
        }

        private static void __onLostFocus(object c, RoutedEventArgs o)
        {
            _RefreshBackgroup(c as PasswordBox);
        }

        private static void _RefreshBackgroup(PasswordBox c)
        {
            // Trim makes a whitespace-only password such as three spaces count as blank, so the
            // hint stays visible.
            if (c.Password.Trim().Length == 0)
            {
                // The viewport starts 8 units from the left and spans the measured hint width. It
                // takes Height, or ActualHeight when Height is NaN, which is why the Loaded
                // repaint matters: before layout ActualHeight is 0.
                c.Background = new VisualBrush
                                   {
                                       TileMode = TileMode.None,
                                       Opacity = 1.0,
                                       Stretch = Stretch.None,
                                       AlignmentX = AlignmentX.Left,
                                       Visual = new TextBlock
                                                    {
                                                        Text = GetDefaultText(c),
                                                        FontSize = c.FontSize,
                                                        Foreground = GetDefaultTextForeground(c)
                                                    },
                                       ViewportUnits = BrushMappingMode.Absolute,
                                       Viewport = new Rect(8, 0, TextMeasurer.MeasureTextWidth(GetDefaultText(c), c.FontSize, c.FontFamily.ToString()), double.IsNaN(c.Height) ? c.ActualHeight : c.Height)
                                   };
            }
            else
            {
                c.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// DefaultTextForeground falls back to gray when unset, and only DefaultText carries a
        /// change callback.
        /// </summary>
        static ExPasswordBox()
        {
            DefaultTextProperty =
                DependencyProperty.RegisterAttached(
                    "DefaultText", typeof (string), typeof (ExPasswordBox),
                    new UIPropertyMetadata(string.Empty, onDefaultTextChanged));
            DefaultTextForegroundProperty =
                DependencyProperty.RegisterAttached(
                    "DefaultTextForeground", typeof (Brush), typeof (ExPasswordBox),
                    new UIPropertyMetadata(Brushes.Gray));
        }
    }
}
