/*
 * Defines a Button subclass that shows a hand cursor and carries five dependency properties: a
 * logo image, an image brush, an image width and an image height (both defaulting to 0), and a
 * checked flag (defaulting to false). The CLR properties only wrap GetValue and SetValue, so
 * bindings, styles and triggers can set the same values.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Prilarix.HuiChuan.Client.Controls;

namespace Prilarix.HuiChuan.Client.Common
{
    public class ButtonAdd : Button
    {
        /// <summary>
        /// Each registration takes its validation callback from a new ButtonAdd instance, and that
        /// callback returns true, so any value of the declared type passes.
        /// </summary>
        public static readonly DependencyProperty LogoImageProperty = DependencyProperty.Register("LogoImage", typeof(ImageSource), typeof(ButtonAdd), new PropertyMetadata(null), new ValidateValueCallback(new ButtonAdd().MyValidateMethod));
        public static readonly DependencyProperty ImageBrushProperty = DependencyProperty.Register("ImageBrush", typeof(Brush), typeof(ButtonAdd), new PropertyMetadata(null), new ValidateValueCallback(new ButtonAdd().MyValidateMethod));
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register("ImageWidth", typeof(double), typeof(ButtonAdd), new PropertyMetadata(0d), new ValidateValueCallback(new ButtonAdd().MyValidateMethod));
        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register("ImageHeight", typeof(double), typeof(ButtonAdd), new PropertyMetadata(0d), new ValidateValueCallback(new ButtonAdd().MyValidateMethod));
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(ButtonAdd), new PropertyMetadata(false), new ValidateValueCallback(new ButtonAdd().MyValidateMethod));

        /// <summary>
        /// The cursor is set as a local value, which in WPF overrides a cursor given by a style.
        /// </summary>
        public ButtonAdd()
        {
            Cursor = Cursors.Hand;
        }

        public ImageSource LogoImage
        {
            get { return (ImageSource)GetValue(LogoImageProperty); }
            set { SetValue(LogoImageProperty, value); }
        }
        public Brush ImageBrush
        {
            get { return (Brush)GetValue(ImageBrushProperty); }
            set { SetValue(ImageBrushProperty, value); }
        }
        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }
        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }
        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// Returns true whatever the value, so none of the five properties ever rejects an
        /// assignment.
        /// </summary>
        public bool MyValidateMethod(object value)
        {
            return true;
        }
    }
}
