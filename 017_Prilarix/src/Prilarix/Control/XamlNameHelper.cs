using System.Windows;

namespace Prilarix.Control
{
    /// <summary>
    /// Gives an element the name its column or control is known by (the grid columns pass their
    /// column name): the element's Name where it has one, and the attached XName on any element.
    /// </summary>
    public static class XamlNameHelper
    {
        public static readonly DependencyProperty XNameProperty =
            DependencyProperty.RegisterAttached("XName", typeof(string), typeof(XamlNameHelper), new PropertyMetadata(null));

        public static string GetXName(DependencyObject element)
        {
            return (string)element.GetValue(XNameProperty);
        }

        public static void SetXName(DependencyObject element, string name)
        {
            element.SetValue(XNameProperty, name);
            if (element is FrameworkElement fe && !string.IsNullOrEmpty(name))
            {
                try
                {
                    fe.Name = name;
                }
                catch (System.ArgumentException)
                {
                    // A column name that is no valid XAML name stays only in XName.
                }
            }
        }
    }
}
