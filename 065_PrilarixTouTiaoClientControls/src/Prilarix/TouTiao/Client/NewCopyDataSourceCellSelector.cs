/*
 * Picks the WPF DataTemplate for each NewCopyDataItem from its EditType by looking up a named
 * resource from the container element, for use as an ItemTemplateSelector or
 * ContentTemplateSelector. WPF calls SelectTemplate as it builds each item's presentation, so
 * every key used below must be defined as a DataTemplate somewhere the container can reach, such
 * as its own resources, an ancestor's or the application's.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 动态选择数据源模板资源
    /// </summary>
    public class NewCopyDataSourceCellSelector:DataTemplateSelector
    {
        /// <summary>
        /// Each of the twelve handled EditType values maps to a key of the form
        /// &lt;EditType&gt;Cell; for example ENewCopyEditType.Gif resolves to "GifCell".
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // With no item there is nothing to read EditType from, so no template is chosen.
            if (item == null) return null;
            Prilarix.TouTiao.Client.Controls.NewCopyDataItem data = item as Prilarix.TouTiao.Client.Controls.NewCopyDataItem;
            // Only EditType decides the template; no other property of the item affects the
            // choice.
            switch (data.EditType)
            {
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.Default:
                    // FindResource searches the container, then its logical-tree ancestors, then
                    // application resources, and throws if the key is not found; the as-cast turns
                    // a resource of another type under that key into null.
                    return (container as FrameworkElement).FindResource("DefaultCell") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.IdeaLogo:
                    return (container as FrameworkElement).FindResource("IdeaLogoCell") as DataTemplate; 
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.Switch:
                    return (container as FrameworkElement).FindResource("SwitchCell") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.BigPic:
                    return (container as FrameworkElement).FindResource("BigPicCell") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.SmallPic:
                    return (container as FrameworkElement).FindResource("SmallPicCell") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.ThreePic:
                    return (container as FrameworkElement).FindResource("ThreePicCell") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.VerticalPic:
                    return (container as FrameworkElement).FindResource("VerticalPicCell") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.Gif:
                    return (container as FrameworkElement).FindResource("GifCell") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.VerticalVideo:
                    return (container as FrameworkElement).FindResource("VerticalVideoCell") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.VerticalCover:
                    return (container as FrameworkElement).FindResource("VerticalCoverCell") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.HorizontalVideo:
                    return (container as FrameworkElement).FindResource("HorizontalVideoCell") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.HorizontalCover:
                    return (container as FrameworkElement).FindResource("HorizontalCoverCell") as DataTemplate;
                // An EditType without a case here gets no template from this selector, so a new
                // ENewCopyEditType member needs both a case and a matching resource.
                default:
                    return null;
            }
        }
    }
}
