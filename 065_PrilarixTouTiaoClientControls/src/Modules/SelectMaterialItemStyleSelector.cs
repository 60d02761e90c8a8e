/*
 * Styles each VideoSelectorItem by IsAddButton, looking up the style in its container's resources;
 * other items, and containers that are not elements, get null.
 */
using Prilarix.TouTiao.Client.Common;
using Prilarix.TouTiao.Client.Controls.Models;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls.Modules
{
    public class SelectMaterialItemStyleSelector : StyleSelector
    {
        public override Style SelectStyle(object item, DependencyObject aContainer)
        {
            var calm = item as VideoSelectorItem;
            if (calm == null)
            {
                return null;
            }

            var fe = aContainer as FrameworkElement;
            if (fe == null)
            {
                return null;
            }
            if (calm.IsAddButton)
            {
                // FindResource throws when the key is not found, and as Style yields null for a
                // resource that is not a Style.
                return fe.FindResource("UsableVideoStyle") as Style;
            }
            return fe.FindResource("UnuseQualityMonitorFrameStyle") as Style;
        }
    }
}
