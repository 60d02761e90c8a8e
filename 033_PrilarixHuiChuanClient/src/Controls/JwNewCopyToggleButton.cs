/*
 * A toggle button that carries its own nullable IsSelected state beside the inherited IsChecked,
 * plus three display flags. All four are dependency properties, so they can be bound and styled.
 * Changing IsSelected runs the property-changed callback, which raises the SelectedChanged event
 * with the old and new values.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Prilarix.HuiChuan.Client.Controls
{
    public class JwNewCopyToggleButton : ToggleButton
    {
        #region 依赖属性定义
        /// <summary>
        /// The default false is stored as a boxed bool, which WPF accepts for a
        /// Nullable&lt;bool&gt; property. WPF runs the callback only when the effective value
        /// really changes, so setting true twice raises SelectedChanged once, while going from true
        /// to null raises it again.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty = DependencyProperty
                .Register("IsSelected", typeof(Nullable<bool>), typeof(JwNewCopyToggleButton), new PropertyMetadata(false, (sender, e) =>
                {
                    var jwButton = sender as JwNewCopyToggleButton;
                    jwButton.SelectedChanged?.Invoke(sender, e);
                }));

        /// <summary>
        /// SelectedEnable defaults to true and the two Show flags below default to false; nothing
        /// in this class reads any of the three, so their effect comes only from whatever binds to
        /// them.
        /// </summary>
        public static readonly DependencyProperty SelectedEnableProperty = DependencyProperty
            .Register("SelectedEnable", typeof(Nullable<bool>), typeof(JwNewCopyToggleButton), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowSelectedProperty = DependencyProperty
            .Register("ShowSelected", typeof(bool), typeof(JwNewCopyToggleButton), new PropertyMetadata(false));

        public static readonly DependencyProperty ShowFoldProperty = DependencyProperty
            .Register("ShowFold", typeof(bool), typeof(JwNewCopyToggleButton), new PropertyMetadata(false));

        public Nullable<bool> IsSelected
        {
            get { return (Nullable<bool>)this.GetValue(IsSelectedProperty); }
            set { this.SetValue(IsSelectedProperty, value); }
        }

        public Nullable<bool> SelectedEnable
        {
            get { return (Nullable<bool>)this.GetValue(SelectedEnableProperty); }
            set { this.SetValue(SelectedEnableProperty, value); }
        }

        public bool ShowSelected
        {
            get { return (bool)this.GetValue(ShowSelectedProperty); }
            set { this.SetValue(ShowSelectedProperty, value); }
        }

        public bool ShowFold
        {
            get { return (bool)this.GetValue(ShowFoldProperty); }
            set { this.SetValue(ShowFoldProperty, value); }
        }
        #endregion

        /// <summary>
        /// Handlers receive the button as sender and the event args, whose OldValue and NewValue
        /// hold the previous and new IsSelected.
        /// </summary>
        public event Action<object, DependencyPropertyChangedEventArgs> SelectedChanged;

    }
}
