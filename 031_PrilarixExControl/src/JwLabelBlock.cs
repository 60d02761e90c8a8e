using System.Windows;
using System.Windows.Controls;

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

        public JwLabelBlock()
        {
            Orientation = Orientation.Horizontal;
            Children.Add(_Left);
            Children.Add(_Right);
        }
    }
}
