/*
 * Gives JwSelectCheckBox its own default style key, so WPF looks for a theme style for this type.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public class JwSelectCheckBox : JwCheckBox
    {
        static JwSelectCheckBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwSelectCheckBox), new FrameworkPropertyMetadata(typeof(JwSelectCheckBox)));

        }
    }
}
