/*
 * A CheckBox subclass whose SetStyle property picks its look: changing it runs a callback that
 * replaces the control's Style, either with a blank style or with the "DarkCheckboxStyle"
 * resource. The static constructor sets the default style key to this type, so a theme style keyed
 * on JwCheckBox applies underneath.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Control
{
    public class JwCheckBox : System.Windows.Controls.CheckBox
    {
        /// <summary>
        /// Because Default is the metadata default, the callback runs only on an actual change, so
        /// a control left at Default never gets an explicit Style.
        /// </summary>
        public static readonly DependencyProperty SetStyleProperty =
            DependencyProperty.Register(nameof (SetStyle), typeof (JwCheckBoxStyleTag), typeof (JwCheckBox), new FrameworkPropertyMetadata(JwCheckBoxStyleTag.Default, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsParentMeasure | FrameworkPropertyMetadataOptions.AffectsParentArrange, SetStyleChanged));

        public JwCheckBoxStyleTag SetStyle
        {
            get => (JwCheckBoxStyleTag) this.GetValue(JwCheckBox.SetStyleProperty);
            set => this.SetValue(JwCheckBox.SetStyleProperty, value);
        }

        private static void SetStyleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            JwCheckBox jwCheckBox = d as JwCheckBox;
            switch ((JwCheckBoxStyleTag)e.NewValue)
            {
                // A Style with no setters replaces any earlier one, such as the dark style.
                case JwCheckBoxStyleTag.Default:
                    jwCheckBox.Style = new Style()
                    {
                        TargetType = typeof (JwCheckBox)
                    };
                    break;
                case JwCheckBoxStyleTag.Dark:
                    jwCheckBox.Style = ResourceHelper.GetStyle("DarkCheckboxStyle");
                    break;
            }
        }

        static JwCheckBox()
        {
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof (JwCheckBox), new FrameworkPropertyMetadata(typeof(JwCheckBox)));
        }
    }
}
