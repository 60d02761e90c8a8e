/*
 * A WPF Label with two extra boolean dependency properties, both defaulting to false, and a
 * StringFormat property that reads and writes Content. StringFormat returns null when Content
 * holds something other than a string. Setting IsErrorTip to true runs a change callback that
 * gives the label a new opaque red foreground brush. Setting it back to false changes nothing, so
 * the red stays until Foreground is set again.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Prilarix.Control
{
    public class JwLabel : Label
    {
        public JwLabel() { }

        /// <summary>
        /// Plain metadata with no callback, so setting the value only stores it.
        /// </summary>
        public static readonly DependencyProperty RecognizesAccessKeyProperty =
            DependencyProperty.Register(
                "RecognizesAccessKey",
                typeof(bool),
                typeof(JwLabel),
                new PropertyMetadata(ValueBoxes.False)
                );

        /// <summary>
        /// 获取或设置一个值，该值指示Label是否将"_"识别为访问键。
        /// </summary>
        public bool RecognizesAccessKey
        {
            get { return (bool)GetValue(RecognizesAccessKeyProperty); }
            set { SetValue(RecognizesAccessKeyProperty, value); }
        }

        /// <summary>
        /// A change marks both the label and its parent for new measure and arrange passes, then
        /// runs the callback below.
        /// </summary>
        public static readonly DependencyProperty IsErrorTipProperty =
            DependencyProperty.Register(
                "IsErrorTip",
                typeof(bool),
                typeof(JwLabel),
                new FrameworkPropertyMetadata(
                    ValueBoxes.False,
                    FrameworkPropertyMetadataOptions.AffectsMeasure
                        | FrameworkPropertyMetadataOptions.AffectsArrange
                        | FrameworkPropertyMetadataOptions.AffectsParentMeasure
                        | FrameworkPropertyMetadataOptions.AffectsParentArrange,
                        ErrorTipPropertyChangedCallback)
                );
        /// <summary>
        /// 是否是错误提示，错误提示会将前景颜色设置为Red
        /// </summary>
        public bool IsErrorTip
        {
            get { return (bool)GetValue(IsErrorTipProperty); }
            set { SetValue(IsErrorTipProperty, value); }
        }
        private static void ErrorTipPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            //如果设置为错误提示，就将颜色设置为红色
            var value = (bool)e.NewValue;
            // WPF calls this only on a real change: going from false to true recolours once, and a
            // true to false change reaches here but does nothing.
            if (value)
            {
                var control = d as JwLabel;
                Brush brush = new SolidColorBrush(
                   (Color)ColorConverter.ConvertFromString("#FFFF0000"));
                control.Foreground = brush;
            }
        }

        // 065's ModuleAwemeFan gives the label its text as StringFormat.
        public string StringFormat { get => Content as string; set => Content = value; }
    }
}
