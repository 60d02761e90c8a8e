/*
 * Attached properties that give a ComboBox a hint text, shown while the box has no text. Setting
 * DefaultText on a ComboBox wires handlers for focus, selection, text edits and Loaded. Each
 * handler calls _refreshBackground, which paints the hint as a VisualBrush background when Text is
 * empty and a transparent background otherwise. DefaultTextForeground sets the hint colour, and
 * IsError only holds a per-element flag.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using TextMeasurement;

namespace Prilarix.Login.Attacheds
{
    public class ExComboBox : DependencyObject
    {
        public static readonly DependencyProperty DefaultTextProperty;
        public static readonly DependencyProperty DefaultTextForegroundProperty;
        /// <summary>
        /// Holds a bool per element, false unless set; its value plays no part in painting the
        /// hint.
        /// </summary>
        public static readonly DependencyProperty IsErrorProperty;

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

        public static bool GetIsError(DependencyObject obj)
        {
            return (bool) obj.GetValue(IsErrorProperty);
        }

        public static void SetIsError(DependencyObject obj, bool value)
        {
            obj.SetValue(IsErrorProperty, value);
        }

        /// <summary>
        /// Runs only when DefaultText actually changes value, so leaving it at its empty default
        /// wires nothing. The owner must be a ComboBox: on any other element the as-cast gives null
        /// and the first line throws.
        /// </summary>
        private static void onDefaultTextChanged(DependencyObject c, DependencyPropertyChangedEventArgs o)
        {
            //先卸载控件，再加载，防止事件重复绑定
            (c as ComboBox).GotFocus -= _onGotFocus;
            (c as ComboBox).LostFocus -= _onLostFocus;
            (c as ComboBox).SelectionChanged -= _onSelectionChanged;
            (c as ComboBox).Loaded -= _onLoaded;

            (c as ComboBox).GotFocus += _onGotFocus;
            (c as ComboBox).LostFocus += _onLostFocus;
            (c as ComboBox).SelectionChanged += _onSelectionChanged;
            (c as ComboBox).AddHandler(TextBoxBase.TextChangedEvent, new RoutedEventHandler(_onTextChanged));
            (c as ComboBox).Loaded += _onLoaded;
            // Paints at once so the hint shows without waiting for an event; if this runs before
            // the first layout, ActualHeight is still 0, and the Loaded handler repaints with the
            // real height.
            _refreshBackground(c as ComboBox);
        }

        private static void _onSelectionChanged(object c, SelectionChangedEventArgs o)
        {
            _refreshBackground(c as ComboBox);
        }

        private static void _onLoaded(object c, RoutedEventArgs o)
        {
            _refreshBackground(c as ComboBox);
        }

        private static void _onGotFocus(object c, RoutedEventArgs o)
        {
            _refreshBackground(c as ComboBox);
        }

        private static void _onLostFocus(object c, RoutedEventArgs o)
        {
            _refreshBackground(c as ComboBox);
        }

        /// <summary>
        /// TextChanged is a routed event raised by the editable text box inside the ComboBox,
        /// hooked with AddHandler; it keeps the hint in step with typing.
        /// </summary>
        private static void _onTextChanged(object c, RoutedEventArgs o)
        {
            _refreshBackground(c as ComboBox);
        }

        private static void _refreshBackground(ComboBox c)
        {
            // Only an exactly empty Text shows the hint, so a single typed space counts as content
            // and clears it.
            if (c.Text == string.Empty)
            {
                // The viewport puts the hint 8 units from the left, as wide as TextMeasurer
                // reports for the hint text, font size and font family name. Its height is Height,
                // or ActualHeight when Height is unset (NaN): Height NaN with ActualHeight 28
                // gives (8, 0, width, 28). Stretch None keeps the text at its own size.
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
                // Any text, typed or coming from a selection, replaces the hint brush with a plain
                // transparent one.
                c.Background = Brushes.Transparent;
            }
        }

        /// <summary>
        /// Only DefaultText gets a change callback, and its empty default means that a non-empty
        /// value is needed to fire it.
        /// </summary>
        static ExComboBox()
        {
            DefaultTextProperty =
                DependencyProperty.RegisterAttached(
                    "DefaultText", typeof (string), typeof (ExComboBox),
                    new UIPropertyMetadata(string.Empty, onDefaultTextChanged));
            DefaultTextForegroundProperty =
                DependencyProperty.RegisterAttached(
                    "DefaultTextForeground", typeof (Brush), typeof (ExComboBox), new UIPropertyMetadata(Brushes.Gray));
            IsErrorProperty = DependencyProperty.RegisterAttached("IsError", typeof (bool), typeof (ExComboBox),
                                                                  new UIPropertyMetadata(false));
        }
    }
}
