/*
 * Shows placeholder text in an empty WPF PasswordBox by painting its Background with a VisualBrush
 * of a TextBlock. Setting DefaultText hooks LostFocus, PasswordChanged and Loaded, and each of
 * them calls NeText. NeText draws the placeholder while the password is blank and otherwise makes
 * the background transparent.
 */
using System;
using System.Windows;
using System.Windows.Media;
using TextMeasuring;

namespace Prilarix.Login.V3.Attacheds
{
    public class ExPasswordBox : DependencyObject
    {
        #region DefaultTextProperty
        /// <summary>
        /// 默认值 属性
        /// </summary>
        public static readonly DependencyProperty DefaultTextProperty =
            DependencyProperty.RegisterAttached("DefaultText", typeof(string), typeof(ExPasswordBox),
            new UIPropertyMetadata(string.Empty,
                (c, o) =>
                {
                    // Precondition: attach this only to a PasswordBox, because on any other
                    // element the cast gives null and the next lines throw.
                    var ctrl = c as System.Windows.Controls.PasswordBox;

                    // These lambdas capture ctrl. There is no immediate NeText call and no
                    // GotFocus hook, so the placeholder first appears at Loaded, LostFocus or
                    // PasswordChanged.
                    ctrl.LostFocus += (cs, os) => NeText(ctrl);
                    ctrl.PasswordChanged += (cs, os) => NeText(ctrl);
                    ctrl.Loaded += (cs, os) => NeText(ctrl);
                }
                ));

        public static string GetDefaultText(DependencyObject obj)
        {
            return (string)obj.GetValue(DefaultTextProperty);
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
            DependencyProperty.RegisterAttached("DefaultTextForeground", typeof(Brush), typeof(ExPasswordBox),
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

        private static void NeText(System.Windows.Controls.PasswordBox c)
        {
            // Trim makes a password of only spaces count as empty, so the placeholder stays
            // visible over it.
            if (c.Password.Trim().Length == 0)
            {
                var ctrl = c as System.Windows.Controls.PasswordBox;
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

                // Measures the placeholder string in the box's font, so the viewport below is
                // exactly as wide as the drawn text.
                var width = TextMeasurer.MeasureTextWidth(GetDefaultText(ctrl), ctrl.FontSize, ctrl.FontFamily.ToString());

                // Places the text 8 units from the left edge. A width of 60 and a Height of 28
                // give Rect(8, 0, 60, 28).
                vb.Viewport = new Rect(8, 0, width, ctrl.Height);
                ctrl.Background = vb;
            }
            else
            {
                c.Background = Brushes.Transparent;
            }
        }
    }
}
