namespace Prilarix.Control
{
    using System.Windows;
    using System.Windows.Controls;

    public class JwTextBlock : TextBlock
    {
        static JwTextBlock()
        {
            // Picks the theme style keyed by this type instead of TextBlock's own.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTextBlock), new FrameworkPropertyMetadata(typeof(JwTextBlock)));
        }

        public JwTextBlock()
        {
        }
    }
}
