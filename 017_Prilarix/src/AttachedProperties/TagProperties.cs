/*
 * Defines an attached string property, registered under the name "Password", that any
 * DependencyObject can carry, read through GetTag and written through SetTag.
 */
using System.Windows;
using System.Windows.Controls;

namespace AttachedProperties
{
    internal class TagProperties
    {
        internal static readonly DependencyProperty TagProperty =
            DependencyProperty.RegisterAttached("Password",
            typeof(string), typeof(TagProperties));

        internal static string GetTag(DependencyObject obj)
        {
            // With no default given at registration, this returns null until a value is set.
            return (string)obj.GetValue(TagProperty);
        }

        internal static void SetTag(DependencyObject obj, string value)
        {
            obj.SetValue(TagProperty, value);
        }
    }
}
