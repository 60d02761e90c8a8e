using System.Windows;
using System.Windows.Controls;

namespace Prilarix.ExControl
{
    /// <summary>
    /// The template-column settings that 033 FastAdd's picture columns name: the header template,
    /// the filter source and the member the column sorts by.
    /// </summary>
    public static class DataGridTemplateColumnExtension
    {
        public static readonly DependencyProperty HeaderTemplateExtensionProperty = DependencyProperty.RegisterAttached(
            "HeaderTemplateExtension", typeof(DataTemplate), typeof(DataGridTemplateColumnExtension),
            new PropertyMetadata(null, (d, e) => { if (d is DataGridColumn c) c.HeaderTemplate = (DataTemplate)e.NewValue; }));

        public static readonly DependencyProperty FilterExtensionProperty = DependencyProperty.RegisterAttached(
            "FilterExtension", typeof(object), typeof(DataGridTemplateColumnExtension), new PropertyMetadata(null));

        public static readonly DependencyProperty SortExtensionProperty = DependencyProperty.RegisterAttached(
            "SortExtension", typeof(string), typeof(DataGridTemplateColumnExtension),
            new PropertyMetadata(null, (d, e) => { if (d is DataGridColumn c) c.SortMemberPath = (string)e.NewValue; }));

        public static DataTemplate GetHeaderTemplateExtension(DependencyObject d) => (DataTemplate)d.GetValue(HeaderTemplateExtensionProperty);
        public static void SetHeaderTemplateExtension(DependencyObject d, DataTemplate value) => d.SetValue(HeaderTemplateExtensionProperty, value);
        public static object GetFilterExtension(DependencyObject d) => d.GetValue(FilterExtensionProperty);
        public static void SetFilterExtension(DependencyObject d, object value) => d.SetValue(FilterExtensionProperty, value);
        public static string GetSortExtension(DependencyObject d) => (string)d.GetValue(SortExtensionProperty);
        public static void SetSortExtension(DependencyObject d, string value) => d.SetValue(SortExtensionProperty, value);
    }
}
