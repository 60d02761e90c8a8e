/*
 * Subclasses JwCheckBox and changes only which default style WPF looks up.
 */
using System.Windows;

namespace Prilarix.Control;

public class JwUnionCheckBox : JwCheckBox
{
    static JwUnionCheckBox()
    {
        // Without this, the control would inherit its base class's default style key.
        FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(JwUnionCheckBox), 
            new FrameworkPropertyMetadata(typeof(JwUnionCheckBox)));
    }
}
