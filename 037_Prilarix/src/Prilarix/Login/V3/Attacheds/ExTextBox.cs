/*
 * Shows placeholder text in an empty WPF TextBox by painting its Background with a VisualBrush of
 * a TextBlock. Setting DefaultText subscribes the box to LostFocus, TextChanged and Loaded, and
 * calls NeText once right away. Every one of those handlers calls NeText, which draws the
 * placeholder while the trimmed text is empty and otherwise sets a transparent background.
 * DefaultTextForeground gives the placeholder colour, TextMeasurer gives its width, and IsError is
 * an independent boolean flag.
 */
using System;
using System.Windows;
using System.Windows.Media;
using TextMeasuring;

namespace Prilarix.Login.V3.Attacheds
{
    public class ExTextBox : DependencyObject
    {
        #region DefaultTextProperty
        /// <summary>
        /// 默认值 属性
        /// </summary>
        public static readonly DependencyProperty DefaultTextProperty =
            DependencyProperty.RegisterAttached("DefaultText", typeof(string), typeof(ExTextBox),
            new UIPropertyMetadata(string.Empty,
                (c, o) =>
                {
                    // Precondition: attach this only to a TextBox, because on any other element
                    // the cast gives null and the next line throws.
                    var ctrl = c as System.Windows.Controls.TextBox;
                    // Removing the handlers before adding them keeps several DefaultText changes
                    // from subscribing the same handler more than once.
                    ctrl.LostFocus -= TextBox_LostFocus;
                    ctrl.TextChanged -= TextBox_TextChanged;
                    ctrl.Loaded -= TextBox_Loaded;

                    ctrl.LostFocus += TextBox_LostFocus;
                    ctrl.TextChanged += TextBox_TextChanged;
                    ctrl.Loaded += TextBox_Loaded;
                    // Repaints immediately, so the placeholder matches the current text before
                    // Loaded or any edit.
                    NeText(ctrl);
                }
                ));

        public static String GetDefaultText(DependencyObject obj)
        {
            return (String)obj.GetValue(DefaultTextProperty);
        }

        public static void SetDefaultText(DependencyObject obj, String value)
        {
            obj.SetValue(DefaultTextProperty, value);
        }
        #endregion

        #region DefaultTextForegroundProperty
        /// <summary>
        /// 默认值字体颜色 属性
        /// </summary>
        public static readonly DependencyProperty DefaultTextForegroundProperty =
            DependencyProperty.RegisterAttached("DefaultTextForeground", typeof(Brush), typeof(ExTextBox),
            new UIPropertyMetadata(Brushes.Gray
                ));

        public static Brush GetDefaultTextForeground(DependencyObject obj)
        {
            return (Brush)obj.GetValue(DefaultTextForegroundProperty);
        }

        public static void SetDefaultTextForeground(DependencyObject obj, Brush value)
        {
            obj.SetValue(DefaultTextForegroundProperty, value);
        }
        #endregion

        #region IsError
        /// <summary>
        /// 错误标记
        /// </summary>
        public static readonly DependencyProperty IsErrorProperty =
           DependencyProperty.RegisterAttached("IsError", typeof(bool), typeof(ExTextBox),
           new UIPropertyMetadata(false
               ));

        public static bool GetIsError(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsErrorProperty);
        }

        public static void SetIsError(DependencyObject obj, bool value)
        {
            obj.SetValue(IsErrorProperty, value);
        }
        #endregion

        private static void TextBox_Loaded(object c, RoutedEventArgs o)
        {
            var ctrl = c as System.Windows.Controls.TextBox;
            NeText(ctrl);
        }

        private static void TextBox_TextChanged(object c, System.Windows.Controls.TextChangedEventArgs o)
        {
            var ctrl = c as System.Windows.Controls.TextBox;
            NeText(ctrl);
        }

        private static void TextBox_LostFocus(object c, RoutedEventArgs o)
        {
            var ctrl = c as System.Windows.Controls.TextBox;
            NeText(ctrl);
        }

        private static void NeText(System.Windows.Controls.TextBox c)
        {
            // Trim makes text of only spaces count as empty, so the placeholder still shows.
            if (c.Text.Trim().Length == 0)
            {
                var ctrl = c as System.Windows.Controls.TextBox;
                var vb = new VisualBrush
                {
                    TileMode = TileMode.None,
                    Opacity = 1,
                    Stretch = Stretch.None,
                    AlignmentX = AlignmentX.Left,
                    Visual = new System.Windows.Controls.TextBlock
                    {
                        Text = GetDefaultText(ctrl),
                        FontSize = ctrl.FontSize,
                        Foreground = GetDefaultTextForeground(ctrl)
                    },
                    ViewportUnits = BrushMappingMode.Absolute
                };

                // The placeholder's measured width sets the viewport width, so the TextBlock is
                // drawn at its natural size.
                var width = TextMeasurer.MeasureTextWidth(GetDefaultText(ctrl), ctrl.FontSize, ctrl.FontFamily.ToString());

                // The left offset here is 14 rather than 8. A width of 80 and a Height of 32 give
                // Rect(14, 0, 80, 32).
                vb.Viewport = new Rect(14, 0, width, ctrl.Height);
                ctrl.Background = vb;
            }
            else
            {
                // A transparent background once text exists, so the typed text is shown without
                // the placeholder behind it.
                c.Background = Brushes.Transparent;
            }
        }
    }
}
