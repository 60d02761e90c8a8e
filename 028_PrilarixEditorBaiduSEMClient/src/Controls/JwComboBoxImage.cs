/*
 * ComboBox subclass that adds two dependency properties, an image and a text string, which
 * templates and bindings can read alongside the normal items.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public class JwComboBoxImage : ComboBox
    {

        /// <summary>
        /// Both properties default to null, use AffectsRender so changing them triggers a new
        /// render pass, and register no change callback.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(BitmapImage), typeof(JwComboBoxImage), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, null));
        public static readonly DependencyProperty CTextProperty = DependencyProperty.Register("CText", typeof(string), typeof(JwComboBoxImage), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender, null));

        /// <summary>
        /// The wrappers only call GetValue and SetValue; bindings and styles set the dependency
        /// property directly, so extra logic placed here would not run for them.
        /// </summary>
        public BitmapImage Icon
        {
            get
            {
                return (BitmapImage)GetValue(JwComboBoxImage.IconProperty);
            }
            set
            {
                SetValue(JwComboBoxImage.IconProperty, value);
            }
        }

        public string CText
        {
            get
            {
                return (string)GetValue(JwComboBoxImage.CTextProperty);
            }
            set
            {
                SetValue(JwComboBoxImage.CTextProperty, value);
            }
        }


    }
}
