/*
 * A WPF radio button that adds four dependency properties a template can bind to: two title
 * strings, a description and a bitmap image. All of them default to null and have no change
 * callbacks.
 */
using Prilarix.Control;
using System.Windows;
using System.Windows.Media.Imaging;

namespace Prilarix.TouTiao.Client.Controls
{
    /// <summary>
    /// 自动添加方案图文单选按钮
    /// </summary>
    public class SmartAddRadioButton : JwRadioButton
    {
        /// <summary>
        /// 单选按钮名称
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(SmartAddRadioButton), new PropertyMetadata(null));

        /// <summary>
        /// 单选按钮名称
        /// </summary>
        public string Title
        {
            // WPF bindings, styles and templates set the value through TitleProperty and skip this
            // wrapper, so any logic added here would not run for them; the same holds for the
            // other three wrappers.
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// 单选按钮名称
        /// </summary>
        public static readonly DependencyProperty Title1Property =
            DependencyProperty.Register(nameof(Title1), typeof(string), typeof(SmartAddRadioButton), new PropertyMetadata(null));

        /// <summary>
        /// 单选按钮名称
        /// </summary>
        public string Title1
        {
            get { return (string)GetValue(Title1Property); }
            set { SetValue(Title1Property, value); }
        }

        /// <summary>
        /// 单选按钮描述
        /// </summary>
        public static readonly DependencyProperty DescProperty =
            DependencyProperty.Register(nameof(Desc), typeof(string), typeof(SmartAddRadioButton), new PropertyMetadata(null));

        /// <summary>
        /// 单选按钮描述
        /// </summary>
        public string Desc
        {
            get { return (string)GetValue(DescProperty); }
            set { SetValue(DescProperty, value); }
        }

        /// <summary>
        /// 单选按钮图片
        /// </summary>
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register(nameof(Image), typeof(BitmapImage), typeof(SmartAddRadioButton), new PropertyMetadata(null));

        /// <summary>
        /// 单选按钮图片
        /// </summary>
        public BitmapImage Image
        {
            // The property is registered as BitmapImage, so other ImageSource types cannot be
            // assigned to it.
            get { return (BitmapImage)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }
    }
}
