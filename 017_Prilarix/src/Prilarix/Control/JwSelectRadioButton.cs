/*
 * Gives JwSelectRadioButton its own default style key, so WPF looks for a theme style for this
 * type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public class JwSelectRadioButton : JwRadioButton
    {
        static JwSelectRadioButton()
        {

            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwSelectRadioButton), new FrameworkPropertyMetadata(typeof(JwSelectRadioButton)));
        }
    }
}
