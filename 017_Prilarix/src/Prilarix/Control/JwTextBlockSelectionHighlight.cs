/*
 * Defines a control with no built-in visuals that holds text, wrapping and trimming, plus a phrase
 * to highlight, the brush to paint it with and a case-sensitivity switch. Every value is a
 * dependency property and the code here only stores them; the default style keyed to the type in
 * the static constructor supplies the look.
 */
namespace Prilarix.Control
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    public class JwTextBlockSelectionHighlight : Control
    {
        public static readonly DependencyProperty TextWrappingProperty = DependencyProperty.Register("TextWrapping", typeof(TextWrapping), typeof(JwTextBlockSelectionHighlight), new PropertyMetadata(TextWrapping.NoWrap));
        public static readonly DependencyProperty TextTrimmingProperty = DependencyProperty.Register("TextTrimming", typeof(TextTrimming), typeof(JwTextBlockSelectionHighlight), new PropertyMetadata(TextTrimming.CharacterEllipsis));
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(JwTextBlockSelectionHighlight), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// The phrase defaults to empty. A change to the phrase, the brush or the case flag
        /// invalidates rendering, just as a change to Text does.
        /// </summary>
        public static readonly DependencyProperty HighlightPhraseProperty = DependencyProperty.Register("HighlightPhrase", typeof(string), typeof(JwTextBlockSelectionHighlight), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// The default brush is a single SolidColorBrush built from an ARGB hex string when the
        /// type loads. Every instance that does not set its own brush shares that one object.
        /// </summary>
        public static readonly DependencyProperty HighlightBrushProperty = DependencyProperty.Register("HighlightBrush", typeof(Brush), typeof(JwTextBlockSelectionHighlight), new FrameworkPropertyMetadata(new SolidColorBrush() { Color = (Color)ColorConverter.ConvertFromString("#A992D923") }, FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Defaults to false, so unless it is set, matching the phrase is meant to ignore case.
        /// </summary>
        public static readonly DependencyProperty IsCaseSensitiveProperty = DependencyProperty.Register("IsCaseSensitive", typeof(bool), typeof(JwTextBlockSelectionHighlight), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.AffectsRender));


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

        public string HighlightPhrase
        {
            get { return (string)GetValue(HighlightPhraseProperty); }
            set { SetValue(HighlightPhraseProperty, value); }
        }

        public Brush HighlightBrush
        {
            get { return (Brush)GetValue(HighlightBrushProperty); }
            set { SetValue(HighlightBrushProperty, value); }
        }

        public bool IsCaseSensitive
        {
            get { return (bool)GetValue(IsCaseSensitiveProperty); }
            set { SetValue(IsCaseSensitiveProperty, value); }
        }

        static JwTextBlockSelectionHighlight()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTextBlockSelectionHighlight), new FrameworkPropertyMetadata(typeof(JwTextBlockSelectionHighlight)));
        }

        public JwTextBlockSelectionHighlight()
        {
        }
    }
}
