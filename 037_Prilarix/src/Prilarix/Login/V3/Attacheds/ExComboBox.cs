/*
 * Shows placeholder text inside an empty WPF ComboBox by painting its Background with a
 * VisualBrush that holds a TextBlock. Setting the DefaultText attached property subscribes the
 * ComboBox to focus, selection, text-change and Loaded events. Each of those handlers calls
 * NeText. NeText builds the placeholder brush when Text is empty and otherwise sets a transparent
 * background. DefaultTextForeground supplies the placeholder colour, TextMeasurer supplies the
 * brush width, and IsError is a separate boolean flag with no callback.
 */
using System;
using System.Windows;
using System.Windows.Media;
using TextMeasuring;

namespace Prilarix.Login.V3.Attacheds
{
    /// <summary>
    /// Owner type for the attached properties, so XAML sets them on a ComboBox as
    /// ExComboBox.DefaultText and so on.
    /// </summary>
    public class ExComboBox : DependencyObject
    {
        #region DefaultTextProperty
        /// <summary>
        /// 默认值 属性
        /// </summary>
        public static readonly DependencyProperty DefaultTextProperty =
            DependencyProperty.RegisterAttached("DefaultText", typeof(string), typeof(ExComboBox),
            new UIPropertyMetadata("",
                (c, o) =>
                {
                    // Precondition: attach this only to a ComboBox, because on any other element
                    // the cast gives null and the next line throws.
                    var ctrl = c as System.Windows.Controls.ComboBox;
                    // Removing the handlers before adding them keeps repeated DefaultText changes
                    // from subscribing the same handler twice.
                    ctrl.GotFocus -= ComboBox_GotFocus;
                    ctrl.LostFocus -= ComboBox_LostFocus;
                    ctrl.SelectionChanged -= ComboBox_SelectionChanged;
                    ctrl.Loaded -= ComboBox_Loaded;

                    ctrl.GotFocus += ComboBox_GotFocus;
                    ctrl.LostFocus += ComboBox_LostFocus;
                    ctrl.SelectionChanged += ComboBox_SelectionChanged;
                    // A ComboBox has no TextChanged event of its own, so this catches the routed
                    // TextChanged that bubbles up from the text box inside an editable ComboBox.
                    ctrl.AddHandler(System.Windows.Controls.Primitives.TextBoxBase.TextChangedEvent, new RoutedEventHandler(ComboBox_TextChanged));
                    ctrl.Loaded += ComboBox_Loaded;
                    // Applies the placeholder state at once, so it matches the current text before
                    // any event fires.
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
            DependencyProperty.RegisterAttached("DefaultTextForeground", typeof(Brush), typeof(ExComboBox),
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
           DependencyProperty.RegisterAttached("IsError", typeof(bool), typeof(ExComboBox),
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

        private static void ComboBox_SelectionChanged(object c, System.Windows.Controls.SelectionChangedEventArgs o)
        {
            var ctrl = c as System.Windows.Controls.ComboBox;
            NeText(ctrl);
        }

        private static void ComboBox_Loaded(object c, RoutedEventArgs o)
        {
            var ctrl = c as System.Windows.Controls.ComboBox;
            NeText(ctrl);
        }

        private static void ComboBox_GotFocus(object c, RoutedEventArgs o)
        {
            var ctrl = c as System.Windows.Controls.ComboBox;
            NeText(ctrl);
        }

        private static void ComboBox_LostFocus(object c, RoutedEventArgs o)
        {
            var ctrl = c as System.Windows.Controls.ComboBox;
            NeText(ctrl);
        }

        private static void ComboBox_TextChanged(object c, RoutedEventArgs o)
        {
            var ctrl = c as System.Windows.Controls.ComboBox;
            NeText(ctrl);
        }

        /// <summary>
        /// Replaces the control's Background on every call, which overwrites any Background set in
        /// XAML or in a style.
        /// </summary>
        private static void NeText(System.Windows.Controls.ComboBox c)
        {
            // Compares exactly with the empty string, so text made only of spaces counts as
            // content and hides the placeholder.
            if (c.Text == string.Empty)
            {
                var ctrl = c as System.Windows.Controls.ComboBox;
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

                // The measured width of the placeholder string becomes the brush viewport width,
                // so the text is neither stretched nor clipped.
                var width = TextMeasurer.MeasureTextWidth(GetDefaultText(ctrl), ctrl.FontSize, ctrl.FontFamily.ToString());

                // Places the text 8 units from the left edge. For example, a width of 72 and a
                // Height of 30 give Rect(8, 0, 72, 30), with TileMode None so it is drawn once.
                vb.Viewport = new Rect(8, 0, width, ctrl.Height);
                ctrl.Background = vb;
            }
            else
            {
                // Transparent once there is text, so the placeholder vanishes behind the typed
                // content.
                c.Background = Brushes.Transparent;
            }
        }
    }
}
