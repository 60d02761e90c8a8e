/*
 * Defines a WPF button that carries an image source, an image brush, image width and height, and a
 * checked flag as dependency properties, so styles, templates and bindings can read and set them.
 * The class only stores these values and draws nothing with them. Each instance shows a hand
 * cursor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
namespace Prilarix.Editor.BaiduSEM.Client.Common
{
    public class ButtonAdd : Button
    {

        /// <summary>
        /// Both the image and brush properties default to null. Each registration creates a
        /// separate ButtonAdd only to supply its validate callback, and that callback accepts every
        /// value.
        /// </summary>
        public static readonly DependencyProperty LogoImageProperty =
               DependencyProperty.Register("LogoImage", typeof(ImageSource), typeof(ButtonAdd), new PropertyMetadata(null), new ValidateValueCallback(new ButtonAdd().MyValidateMethod));
        public static readonly DependencyProperty ImageBrushProperty =
               DependencyProperty.Register("ImageBrush", typeof(Brush), typeof(ButtonAdd), new PropertyMetadata(null), new ValidateValueCallback(new ButtonAdd().MyValidateMethod));
        /// <summary>
        /// The defaults are written as 0d because a boxed int default would not match the
        /// registered double type, and WPF would throw when the property is registered.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty =
          DependencyProperty.Register("ImageWidth", typeof(double), typeof(ButtonAdd), new PropertyMetadata(0d), new ValidateValueCallback(new ButtonAdd().MyValidateMethod));
        public static readonly DependencyProperty ImageHeightProperty =
         DependencyProperty.Register("ImageHeight", typeof(double), typeof(ButtonAdd), new PropertyMetadata(0d), new ValidateValueCallback(new ButtonAdd().MyValidateMethod));

        /// <summary>
        /// The flag starts false. Only its own setter or bindings change it; clicking the button
        /// does not toggle it.
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty =
       DependencyProperty.Register("IsChecked", typeof(bool), typeof(ButtonAdd), new PropertyMetadata(false), new ValidateValueCallback(new ButtonAdd().MyValidateMethod));

        public ButtonAdd()
        {
            // The cursor is set as a local value, so a style setter for Cursor cannot replace it.
            this.Cursor = Cursors.Hand;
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
            get { return (double)(GetValue(ImageWidthProperty)); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public double ImageHeight
        {
            get { return (double)(GetValue(ImageHeightProperty)); }
            set { SetValue(ImageHeightProperty, value); }
        }

        /// <summary>
        /// 选中状态
        /// </summary>
        public bool IsChecked
        {
            get { return (bool)(GetValue(IsCheckedProperty)); }
            set { SetValue(IsCheckedProperty, value); }
        }

        /// <summary>
        /// Returns true for any input, including null, so no value is ever refused at validation.
        /// </summary>
        public bool MyValidateMethod(object value)
        {
            return true;
        }

    }
}
