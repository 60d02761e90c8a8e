/*
 * Defines a control with no built-in visuals that holds text plus wrapping and trimming settings
 * as dependency properties. Its look comes from the default style keyed to the type in the static
 * constructor.
 */
namespace Prilarix.Control
{
    using System.Windows;
    using System.Windows.Controls;

    public class JwTextBlockSelection : Control
    {
        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(JwTextBlockSelection), new PropertyMetadata(TextWrapping.NoWrap));
        public static readonly DependencyProperty TextTrimmingProperty = DependencyProperty.Register("TextTrimming", typeof(TextTrimming), typeof(JwTextBlockSelection), new PropertyMetadata(TextTrimming.CharacterEllipsis));
        /// <summary>
        /// Text defaults to empty, and a change to it invalidates rendering. Wrapping defaults to
        /// NoWrap and trimming to CharacterEllipsis, and changes to those two request nothing
        /// extra.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(JwTextBlockSelection), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsRender));

        public TextWrapping TextWrapping
        {
            get { return (TextWrapping)GetValue(TextWrappingProperty); }
            set { SetValue(TextWrappingProperty, value); }
        }

        public TextTrimming TextTrimming
        {
            get { return (TextTrimming)GetValue(TextTrimmingProperty); }
            set { SetValue(TextTrimmingProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        static JwTextBlockSelection()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTextBlockSelection), new FrameworkPropertyMetadata(typeof(JwTextBlockSelection)));
        }

        public JwTextBlockSelection()
        {
        }
    }
}
