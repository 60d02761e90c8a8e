/*
 * Extends the stock ComboBox with an image and a string held as WPF dependency properties, so
 * templates and bindings can read them; it adds no other behaviour.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace Prilarix.Baidu.Feed.Client.Controls
{
    public class JwComboBoxImage : ComboBox
    {
        #region Dependency Properties

        /// <summary>
        /// Both properties default to null, and AffectsRender makes any new value invalidate the
        /// control's rendering.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
            "Icon", 
            typeof(BitmapImage), 
            typeof(JwComboBoxImage), 
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        public static readonly DependencyProperty CTextProperty = DependencyProperty.Register(
            "CText", 
            typeof(string), 
            typeof(JwComboBoxImage), 
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.AffectsRender));

        #endregion

        #region Public Properties

        public BitmapImage Icon 
        {
            // Bindings and styles set the value through the dependency property directly, so code
            // added to these accessors would not run for them.
            get { return (BitmapImage)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public string CText
        {
            get { return (string)GetValue(CTextProperty); }
            set { SetValue(CTextProperty, value); }
        }

        #endregion
    }
}
