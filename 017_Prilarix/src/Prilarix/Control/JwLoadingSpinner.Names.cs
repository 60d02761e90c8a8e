using System.Windows;

namespace Prilarix.Control
{
    /// <summary>
    /// The icon name that 033 FastAdd's views give the spinner (e.g. "Fail", "Form_Loading").
    /// </summary>
    public partial class JwLoadingSpinner
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
            nameof(Icon), typeof(string), typeof(JwLoadingSpinner), new PropertyMetadata(null));

        /// <summary>图标名</summary>
        public string Icon
        {
            get => (string)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }
    }
}
