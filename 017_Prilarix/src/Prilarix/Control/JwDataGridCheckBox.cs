/*
 * Supplies a WPF control that exposes a nullable IsChecked dependency property whose default is
 * ValueBoxes.False.
 */
using System;
using System.Windows;

namespace Prilarix.Control
{
    public class JwDataGridCheckBox : System.Windows.Controls.Control
    {
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register(
            "IsChecked", typeof(Nullable<bool>), typeof(JwDataGridCheckBox),
            new PropertyMetadata(ValueBoxes.False));
        public Nullable<bool> IsChecked
        {
            get { return (bool?)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        static JwDataGridCheckBox()
        {
            // Pointing the default style key at this type makes WPF take the control's template
            // from a theme style keyed by JwDataGridCheckBox.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwDataGridCheckBox),
                new FrameworkPropertyMetadata(typeof(JwDataGridCheckBox)));
        }
        public JwDataGridCheckBox() { }
    }
}
