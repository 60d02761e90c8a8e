using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Prilarix.ExControl
{
    /// <summary>
    /// A label with a left and a right text side by side (the clients' idea editors set LeftText to
    /// a caption and RightText to a size or count), written from its callers.
    /// </summary>
    public class JwLabelBlock : StackPanel
    {
        public static readonly DependencyProperty LeftTextProperty = DependencyProperty.Register(nameof(LeftText), typeof(string), typeof(JwLabelBlock), new PropertyMetadata(string.Empty, (d, e) => ((JwLabelBlock)d)._Left.Text = (string)e.NewValue));

        public static readonly DependencyProperty RightTextProperty = DependencyProperty.Register(nameof(RightText), typeof(string), typeof(JwLabelBlock), new PropertyMetadata(string.Empty, (d, e) => ((JwLabelBlock)d)._Right.Text = (string)e.NewValue));

        // 013 SmartCreate CustomIdeas: the caption's colour and size (HintColor, HintFontSize) and the value's colour (TextColor).
        public static readonly DependencyProperty HintColorProperty = DependencyProperty.Register(nameof(HintColor), typeof(Brush), typeof(JwLabelBlock), new PropertyMetadata(null, (d, e) => ((JwLabelBlock)d)._Left.Foreground = (Brush)e.NewValue));

        public static readonly DependencyProperty TextColorProperty = DependencyProperty.Register(nameof(TextColor), typeof(Brush), typeof(JwLabelBlock), new PropertyMetadata(null, (d, e) => ((JwLabelBlock)d)._Right.Foreground = (Brush)e.NewValue));

        public static readonly DependencyProperty HintFontSizeProperty = DependencyProperty.Register(nameof(HintFontSize), typeof(double), typeof(JwLabelBlock), new PropertyMetadata(SystemFonts.MessageFontSize, (d, e) => ((JwLabelBlock)d)._Left.FontSize = (double)e.NewValue));

        private readonly TextBlock _Left = new TextBlock();
        private readonly TextBlock _Right = new TextBlock { Margin = new Thickness(4, 0, 0, 0) };

        public string LeftText
        {
            get { return (string)GetValue(LeftTextProperty); }
            set { SetValue(LeftTextProperty, value); }
        }

        public string RightText
        {
            get { return (string)GetValue(RightTextProperty); }
            set { SetValue(RightTextProperty, value); }
        }

        public Brush HintColor
        {
            get { return (Brush)GetValue(HintColorProperty); }
            set { SetValue(HintColorProperty, value); }
        }

        public Brush TextColor
        {
            get { return (Brush)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public double HintFontSize
        {
            get { return (double)GetValue(HintFontSizeProperty); }
            set { SetValue(HintFontSizeProperty, value); }
        }

        public JwLabelBlock()
        {
            Orientation = Orientation.Horizontal;
            Children.Add(_Left);
            Children.Add(_Right);
        }
    }
}
