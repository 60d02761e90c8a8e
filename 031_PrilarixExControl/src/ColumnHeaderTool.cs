using System.Windows;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    /// <summary>
    /// The column header tool that 033 FastAdd's header template names (no part holds it): the
    /// header's content with a filter switch.
    /// </summary>
    public class ColumnHeaderTool : ContentControl
    {
        public static readonly DependencyProperty HasFilterProperty = DependencyProperty.Register(
            nameof(HasFilter), typeof(bool), typeof(ColumnHeaderTool), new PropertyMetadata(false));

        /// <summary>是否显示筛选</summary>
        public bool HasFilter
        {
            get => (bool)GetValue(HasFilterProperty);
            set => SetValue(HasFilterProperty, value);
        }

        public ColumnHeaderTool()
        {
            SetBinding(ContentProperty, new System.Windows.Data.Binding());
        }
    }
}
