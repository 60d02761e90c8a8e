/*
 * Chooses the target-side DataTemplate for a NewCopyDataItem. It uses the same EditType mapping as
 * NewCopyDataSourceCellSelector, but every resource key carries the suffix "CellTarget". Source
 * and target lists can therefore style the same item type differently while sharing one enum. Each
 * key must be reachable from the container as a DataTemplate resource.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client
{
    /// <summary>
    /// 动态选择数据源模板资源
    /// </summary>
    public class NewCopyDataTargetCellSelector : DataTemplateSelector
    {
        /// <summary>
        /// Maps the twelve handled EditType values to keys of the form &lt;EditType&gt;CellTarget;
        /// for example ENewCopyEditType.BigPic resolves to "BigPicCellTarget".
        /// </summary>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // With a null item there is no EditType to switch on, so the method returns no
            // template.
            if (item == null) return null;
            Prilarix.TouTiao.Client.Controls.NewCopyDataItem data = item as Prilarix.TouTiao.Client.Controls.NewCopyDataItem;
            // Only EditType drives the lookup. The case order differs from the source selector,
            // with Gif before VerticalPic, but that changes nothing because each value matches
            // exactly one case.
            switch (data.EditType)
            {
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.Default:
                    // FindResource walks up from the container to the application resources and
                    // throws when the key is missing; the as-cast turns a non-template resource
                    // into null.
                    return (container as FrameworkElement).FindResource("DefaultCellTarget") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.IdeaLogo:
                    return (container as FrameworkElement).FindResource("IdeaLogoCellTarget") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.Switch:
                    return (container as FrameworkElement).FindResource("SwitchCellTarget") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.BigPic:
                    return (container as FrameworkElement).FindResource("BigPicCellTarget") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.SmallPic:
                    return (container as FrameworkElement).FindResource("SmallPicCellTarget") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.ThreePic:
                    return (container as FrameworkElement).FindResource("ThreePicCellTarget") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.Gif:
                    return (container as FrameworkElement).FindResource("GifCellTarget") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.VerticalPic:
                    return (container as FrameworkElement).FindResource("VerticalPicCellTarget") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.VerticalVideo:
                    return (container as FrameworkElement).FindResource("VerticalVideoCellTarget") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.VerticalCover:
                    return (container as FrameworkElement).FindResource("VerticalCoverCellTarget") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.HorizontalVideo:
                    return (container as FrameworkElement).FindResource("HorizontalVideoCellTarget") as DataTemplate;
                case Prilarix.TouTiao.Client.Controls.ENewCopyEditType.HorizontalCover:
                    return (container as FrameworkElement).FindResource("HorizontalCoverCellTarget") as DataTemplate;
                // Any EditType without a case gets no template here, so adding an enum member
                // means adding a case and a "CellTarget" resource, as in the source selector.
                default:
                    return null;
            }
        }
    }
}
