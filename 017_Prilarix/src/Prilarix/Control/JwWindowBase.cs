/*
 * Window base that exposes a bindable ShowMask flag and, once its template is applied, the
 * template's layer grid and root border. The instance constructor points the default style lookup
 * at this type, and the static constructor registers ShowMask before any instance exists. Key
 * presses with only Alt held are swallowed. Size-to-content windows with WindowChrome are
 * re-measured once the native window exists.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Logging;
using System.Windows.Shell;

namespace Prilarix.Control
{
    public class JwWindowBase : Window
    {
        public static readonly DependencyProperty ShowMaskProperty;
        /// <summary>
        /// Null until OnApplyTemplate finds a Grid named GridLayerEx in the template.
        /// </summary>
        private Grid windowLayer;
        private Border windowBorder;
        public bool ShowMask
        {
            get
            {
                return (bool)GetValue(ShowMaskProperty);
            }
            set
            {
                SetValue(ShowMaskProperty, value);
            }
        }
        public JwWindowBase()
        {
            DefaultStyleKey = typeof(JwWindowBase);
        }
        public Grid WindowLayer
        {
            get
            {
                return windowLayer;
            }
        }
        public Border WindowBorder
        {
            get
            {
                return windowBorder;
            }
        }
        public override void OnApplyTemplate()
        {
            try
            {
                base.OnApplyTemplate();
                DependencyObject layer = GetTemplateChild("GridLayerEx");
                if (layer != null)
                {
                    // If the part exists but is not a Grid, the field becomes null; if the part is
                    // missing, the field keeps the value from any earlier template.
                    windowLayer = layer as Grid;
                }
                DependencyObject border = GetTemplateChild("BorderWindowRoot");
                if (border != null)
                {
                    windowBorder = border as Border;
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so the window still opens with the part
                // fields possibly unset.
                LogRegistry.Control.Error("JwWindowBase.OnApplyTemplate报错", ex);
            }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // This is an exact match, so Alt held together with Ctrl or Shift falls through to the
            // base handler.
            if (Keyboard.Modifiers == ModifierKeys.Alt)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }
        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            if (SizeToContent == SizeToContent.WidthAndHeight && WindowChrome.GetWindowChrome(this) != null)
            {
                InvalidateMeasure();
            }
        }
        static JwWindowBase()
        {
            ShowMaskProperty = DependencyProperty.Register("ShowMask", typeof(bool), typeof(JwWindowBase), new PropertyMetadata(ValueBoxes.False));
        }
    }
}
