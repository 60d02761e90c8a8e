// Written from its caller (ModuleSelectSticker: ((Border)checkBox.Parent.GetParent()) reaches the tile's
// Border over its Grid): the element's logical parent, as FrameworkElement.Parent gives it.
using System.Windows;

namespace Prilarix.KuaiShou.Client.Controls
{
    internal static class ParentExtensions
    {
        internal static DependencyObject GetParent(this DependencyObject element)
        {
            return element == null ? null : LogicalTreeHelper.GetParent(element);
        }
    }
}
