/*
 * A ToggleButton that adds four dependency properties for bindings and templates. It has a
 * nullable IsSelected flag kept apart from the inherited IsChecked, a nullable SelectedEnable
 * flag, and two plain ShowSelected and ShowFold switches. Only IsSelected has a change callback,
 * and that callback is the sole source of the SelectedChanged event. The other three properties
 * just store values and trigger no logic in this class.
 */
using System;
using System.Windows;
using System.Windows.Controls.Primitives;

namespace Prilarix.TouTiao.Client.Controls
{
    public class JwNewCopyToggleButton : ToggleButton
    {
        /// <summary>
        /// The default is false. The callback forwards the original
        /// DependencyPropertyChangedEventArgs, so SelectedChanged handlers receive both OldValue
        /// and NewValue as boxed bool? values. WPF runs it only when the effective value actually
        /// changes.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
              DependencyProperty.Register("IsSelected", typeof(Boolean?), typeof(JwNewCopyToggleButton), new PropertyMetadata(false, (sender, e) =>
              {
                  (sender as JwNewCopyToggleButton).SelectedChanged?.Invoke(sender, e);
              }));

        /// <summary>
        /// Defaults to true and has no callback, so changing it raises no event here.
        /// </summary>
        public static readonly DependencyProperty SelectedEnableProperty =
           DependencyProperty.Register("SelectedEnable", typeof(bool?), typeof(JwNewCopyToggleButton), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowSelectedProperty =
            DependencyProperty.Register("ShowSelected", typeof(bool), typeof(JwNewCopyToggleButton), new PropertyMetadata(false));

        public static readonly DependencyProperty ShowFoldProperty =
            DependencyProperty.Register("ShowFold", typeof(bool), typeof(JwNewCopyToggleButton), new PropertyMetadata(false));

        public bool? IsSelected
        {
            get { return (Boolean?)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        public bool? SelectedEnable
        {
            get { return (Boolean?)GetValue(SelectedEnableProperty); }
            set { SetValue(SelectedEnableProperty, value); }
        }

        public Boolean ShowSelected
        {
            get { return (Boolean)GetValue(ShowSelectedProperty); }
            set { SetValue(ShowSelectedProperty, value); }
        }

        public bool ShowFold
        {
            get { return (Boolean)GetValue(ShowFoldProperty); }
            set { SetValue(ShowFoldProperty, value); }
        }

        /// <summary>
        /// Raised only from the IsSelected callback. Setting IsChecked or clicking the button does
        /// not fire it unless something also changes IsSelected.
        /// </summary>
        public event Action<object, DependencyPropertyChangedEventArgs> SelectedChanged;
    }
}
