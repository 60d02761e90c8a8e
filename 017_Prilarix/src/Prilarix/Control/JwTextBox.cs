/*
 * Extends the WPF text box with dependency properties for a watermark, a header, error text and an
 * error flag, which a template can read; the control draws none of them itself. The static
 * constructor points the default style key at this type, so its look comes from a style keyed by
 * JwTextBox rather than the plain TextBox style.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public class JwTextBox : TextBox
    {
        /// <summary>
        /// Defaults to null, so no watermark shows until one is set.
        /// </summary>
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(JwTextBox), new PropertyMetadata(null));
        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        // The placeholder under the name the 013 idea content screen sets: the watermark.
        public string Placeholder
        {
            // This is a plain CLR property, not a dependency property, so a binding can't target
            // it; reads and writes pass straight to Watermark.
            get { return Watermark; }
            set { Watermark = value; }
        }

        // The caption the 013 idea content screen gives each box; like the watermark, stored for the style.
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register("Header", typeof(string), typeof(JwTextBox), new PropertyMetadata(null));
        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// HasError and Error are independent, and nothing here keeps them in step.
        /// </summary>
        public static readonly DependencyProperty HasErrorProperty = DependencyProperty.Register("HasError", typeof(bool), typeof(JwTextBox), new PropertyMetadata(false));
        public bool HasError
        {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }

        /// <summary>
        /// Defaults to an empty string, unlike Watermark and Header, which default to null.
        /// </summary>
        public static readonly DependencyProperty ErrorProperty = DependencyProperty.Register("Error", typeof(string), typeof(JwTextBox), new PropertyMetadata(string.Empty));
        public string Error
        {
            get { return (string)GetValue(ErrorProperty); }
            set { SetValue(ErrorProperty, value); }
        }

        static JwTextBox()
        {
            // Without this override the control would take the base TextBox style and ignore any
            // template that shows the extra properties.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTextBox), new FrameworkPropertyMetadata(typeof(JwTextBox)));
        }
    }
}
