/*
 * Extends TextBox with three dependency properties: a watermark string, an error flag and an error
 * message. Styles and bindings can read and set them. The static constructor points the default
 * style key at this type, so WPF looks up a style keyed to JwTextBox instead of the plain TextBox
 * one.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public class JwTextBox : TextBox
    {
        /// <summary>
        /// Defaults to null, and nothing in this class reads it, so showing the watermark is left
        /// to the control's template.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(JwTextBox), new PropertyMetadata(null));
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        public static readonly DependencyProperty HasErrorProperty = DependencyProperty.Register("HasError", typeof(bool), typeof(JwTextBox), new PropertyMetadata(false));
        public bool HasError
        {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }

        /// <summary>
        /// Error defaults to an empty string and is independent of HasError: setting a message does
        /// not raise the flag, and clearing the flag does not empty the message.
        /// </summary>
        public static readonly DependencyProperty ErrorProperty = DependencyProperty.Register("Error", typeof(string), typeof(JwTextBox), new PropertyMetadata(string.Empty));
        public string Error
        {
            get { return (string)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }

        static JwTextBox()
        {
            // Without this override the control would use the plain TextBox template and ignore a
            // JwTextBox style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTextBox), new FrameworkPropertyMetadata(typeof(JwTextBox)));
        }
    }
}
