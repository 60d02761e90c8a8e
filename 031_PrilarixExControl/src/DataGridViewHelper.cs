using System.Windows;

namespace Prilarix.ExControl
{
    /// <summary>
    /// The grid cell helper that 033 FastAdd's status cell names: <c>ViewTip</c> is the text the
    /// cell shows as its tool tip.
    /// </summary>
    public static class DataGridViewHelper
    {
        public static readonly DependencyProperty ViewTipProperty = DependencyProperty.RegisterAttached(
            "ViewTip", typeof(object), typeof(DataGridViewHelper),
            new PropertyMetadata(null, (d, e) => { if (d is FrameworkElement fe) fe.ToolTip = e.NewValue; }));

        public static object GetViewTip(DependencyObject d) => d.GetValue(ViewTipProperty);

        public static void SetViewTip(DependencyObject d, object value) => d.SetValue(ViewTipProperty, value);
    }
}
