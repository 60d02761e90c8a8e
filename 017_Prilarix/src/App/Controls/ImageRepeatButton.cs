/*
 * Extends RepeatButton with two dependency properties, an image and a command, each defaulting to
 * null, and points the control at a default style keyed by its own type so a matching template can
 * present the image.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace App.Controls
{
    // 自定义图片按钮
    internal class ImageRepeatButton : RepeatButton
    {

        internal BitmapImage Image
        {
            // The cast yields null when nothing has been set, because the registered default is
            // null.
            get { return (BitmapImage)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }
        internal static readonly DependencyProperty ImageProperty;

        internal ICommand ClickCommand
        {
            get { return (ICommand)GetValue(ClickCommandProperty); }
            set { SetValue(ClickCommandProperty, value); }
        }
        internal static readonly DependencyProperty ClickCommandProperty;

        static ImageRepeatButton()
        {
            ImageProperty = DependencyProperty.Register("Image"
            , typeof(BitmapImage)
            , typeof(ImageRepeatButton)
            , new PropertyMetadata(null));

            ClickCommandProperty = DependencyProperty.Register("ClickCommand"
            , typeof(ICommand)
            , typeof(ImageRepeatButton)
            , new PropertyMetadata(null));

            // Without this override WPF would apply RepeatButton's default style and ignore any
            // style keyed by ImageRepeatButton.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageRepeatButton), new FrameworkPropertyMetadata(typeof(ImageRepeatButton)));
        }
    }
}
