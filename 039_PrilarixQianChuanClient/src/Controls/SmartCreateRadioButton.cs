/*
 * A radio button carrying four extra bindable values: two titles, a description and a bitmap
 * image, for a control template to show. Each value is a registered dependency property with a
 * plain get/set wrapper.
 */
using Prilarix.Control;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Prilarix.QianChuan.Client.Controls
{
    public class SmartCreateRadioButton : JwRadioButton
    {
        /// <summary>
        /// Registered without metadata, so each property defaults to null until set or bound.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(
                nameof(Title), typeof(string), typeof(SmartCreateRadioButton)
                );

        public static readonly DependencyProperty Title1Property =
            DependencyProperty.Register(
                nameof(Title1), typeof(string), typeof(SmartCreateRadioButton)
                );

        public static readonly DependencyProperty DescProperty =
            DependencyProperty.Register(
                nameof(Desc), typeof(string), typeof(SmartCreateRadioButton)
                );

        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register(
                nameof(Image), typeof(BitmapImage), typeof(SmartCreateRadioButton)
                );
        /// <summary>
        /// WPF bindings and styles call GetValue and SetValue directly and skip these wrappers, so
        /// any logic added to a wrapper would not run for bound values.
        /// </summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string Title1
        {
            get { return (string)GetValue(Title1Property); }
            set { SetValue(Title1Property, value); }
        }

        public string Desc
        {
            get { return (string)GetValue(DescProperty); }
            set { SetValue(DescProperty, value); }
        }

        public BitmapImage Image
        {
            get { return (BitmapImage)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }
    }
}
