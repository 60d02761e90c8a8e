using System.Windows;
using System.Windows.Controls.Primitives;

namespace Prilarix.Control
{
    /// <summary>
    /// An on/off switch (the clients' screens set IsChecked and listen to Checked, Unchecked and
    /// Click), written from its callers: a toggle button that shows HintChecked while on and
    /// HintUnchecked while off, when those hints are given.
    /// </summary>
    public class JwButtonSwitch : ToggleButton
    {
        public static readonly DependencyProperty HintCheckedProperty = DependencyProperty.Register(nameof(HintChecked), typeof(string), typeof(JwButtonSwitch), new PropertyMetadata(null, OnHintChanged));

        public static readonly DependencyProperty HintUncheckedProperty = DependencyProperty.Register(nameof(HintUnchecked), typeof(string), typeof(JwButtonSwitch), new PropertyMetadata(null, OnHintChanged));

        public static readonly DependencyProperty TextPositionProperty = DependencyProperty.Register(nameof(TextPosition), typeof(JwButtonSwitchTextPosition), typeof(JwButtonSwitch), new PropertyMetadata(JwButtonSwitchTextPosition.Right));

        /// <summary>Text shown while the switch is on.</summary>
        public string HintChecked
        {
            get { return (string)GetValue(HintCheckedProperty); }
            set { SetValue(HintCheckedProperty, value); }
        }

        /// <summary>Text shown while the switch is off.</summary>
        public string HintUnchecked
        {
            get { return (string)GetValue(HintUncheckedProperty); }
            set { SetValue(HintUncheckedProperty, value); }
        }

        /// <summary>Side of the switch the hint text stands on.</summary>
        public JwButtonSwitchTextPosition TextPosition
        {
            get { return (JwButtonSwitchTextPosition)GetValue(TextPositionProperty); }
            set { SetValue(TextPositionProperty, value); }
        }

        public JwButtonSwitch()
        {
            Checked += (s, e) => ShowHint();
            Unchecked += (s, e) => ShowHint();
        }

        private static void OnHintChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            (d as JwButtonSwitch)?.ShowHint();
        }

        /// <summary>
        /// Shows the hint of the current state; with no hints given the content is left as set.
        /// </summary>
        private void ShowHint()
        {
            if (HintChecked == null && HintUnchecked == null)
            {
                return;
            }
            Content = IsChecked == true ? HintChecked : HintUnchecked;
        }
    }
}
