/*
 * Chooses a WPF container style for each MSelectImageItem from the resources held by that item's
 * Control, using its IsNoCover flag.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.KuaiShou.Client.Controls
{
    public class SelectImageItemStyleSelector : StyleSelector
    {
        public override Style SelectStyle(object aItem, DependencyObject aContainer)
        {
            // Any other item type gets null, so no style is chosen for it.
            if (!(aItem is MSelectImageItem item))
                return null;
            if (item.IsNoCover)
                return item.Control.Resources["StyleNoCoverItem"] as Style;
            else
                return item.Control.Resources["StyleImageItem"] as Style;
        }
    }
}
