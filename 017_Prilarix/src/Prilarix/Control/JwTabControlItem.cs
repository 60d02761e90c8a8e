/*
 * A tab item whose template may hold a close button named "btnClose". Clicking it first calls the
 * CloseEvent callback, and unless that callback marks the click handled, the item removes itself
 * from its enclosing TabControl's Items. Reapplying the template moves the click handler to the
 * new button. CanClose, CornerRadius and HeaderToolTip are dependency properties, so styles and
 * bindings can set them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Resources;
using Logging;

namespace Prilarix.Control
{
    public class JwTabControlItem : TabItem
    {
        public static readonly DependencyProperty CanCloseProperty = DependencyProperty.Register(nameof(CanClose), typeof(Boolean), typeof(JwTabControlItem), new PropertyMetadata(false));

        public bool CanClose
        {
            get { return (bool)GetValue(CanCloseProperty); }
            set { SetValue(CanCloseProperty, value); }
        }

        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius), typeof(JwTabControlItem), new PropertyMetadata(new CornerRadius(0)));

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public static readonly DependencyProperty HeaderToolTipProperty = DependencyProperty.Register(nameof(HeaderToolTip), typeof(Object), typeof(JwTabControlItem), new PropertyMetadata(null));

        public Object HeaderToolTip
        {
            get { return GetValue(HeaderToolTipProperty); }
            set { SetValue(HeaderToolTipProperty, value); }
        }

        JwButtonImage btnClose;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static JwTabControlItem()
        {
            // Makes WPF look up a style keyed by this type instead of using TabItem's style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(JwTabControlItem), new FrameworkPropertyMetadata(typeof(JwTabControlItem)));

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public JwTabControlItem()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Unhooks the old template's button before looking up the new one, so no handler stays
            // on a discarded button.
            if (btnClose != null)
            {
                btnClose.Click -= OnClick;
                btnClose = null;
            }
            // Yields null if the template has no element of that name or it isn't a JwButtonImage,
            // and then no close handling is wired.
            btnClose = GetTemplateChild("btnClose") as JwButtonImage;
            if (btnClose != null)
            {
                btnClose.Click += OnClick;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                CloseEvent?.Invoke(this, e);
                // A CloseEvent handler cancels the removal by setting Handled to true on these
                // shared args.
                if (e.Handled) return;
                // Without an ancestor TabControl the click does nothing more.
                if (!(VisualHelper.GetParent<TabControl>(this) is TabControl tabControl)) return;
                tabControl.Items.Remove(this);
            }
            catch (Exception ex)
            {
                // Failures in the callback or the removal are logged and not rethrown.
                LogRegistry.Control.Error(nameof(JwTabControlItem), ex);
            }
        }

        /// <summary>
        /// Called before removal, with this item as sender and the click's args.
        /// </summary>
        public Action<object, RoutedEventArgs> CloseEvent { get; set; }
    }

}
