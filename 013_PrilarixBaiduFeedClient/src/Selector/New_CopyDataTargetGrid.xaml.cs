/*
 * Chooses the cell template for a NewCopyDataItem in the target grid from its EditType. The key
 * for each edit type is resolved with FindResource on the container, which searches the element,
 * its ancestors and the application resources and throws if the key exists nowhere. Default,
 * IdeaLogo and Switch reuse the same keys as the source selector, and every media type uses a key
 * ending in DataTarget, so the two grids can style media cells differently.
 */
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;

namespace Prilarix.Baidu.Feed.Client.Selector
{
    // Inside the namespace: the client's own Enum namespace would hide an alias at the top.
    using Enum = Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
    /// <summary>
    /// WPF asks this selector for a template whenever a cell's content item is set.
    /// </summary>
    public class NewCopyDataTargetCellSelector : System.Windows.Controls.DataTemplateSelector
    {
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
            // A null item returns null before EditType is read.
            if (item == null)
            {
                return null;
            }
            var newItem =item as NewCopyDataItem;
            // Case order does not matter because each value has one case; Gif comes before
            // VerticalPic here, the reverse of the source selector.
            switch (newItem.EditType)
            {
                case Enum.ENewCopyEditType.Default:
                    // The cast uses as, so a resource under this key that is not a DataTemplate
                    // gives null rather than an exception.
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGrid_DefaultTextBox") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.IdeaLogo:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGrid_Logo_TextBlock") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.Switch:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGrid_Swith_TextBlock") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.BigPic:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridBigPicDataTarget") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.SmallPic:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridSmallPicDataTarget") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.ThreePic:
                    // ThreePic resolves to NewCopyGridTriplexPicDataTarget, a key spelled Triplex.
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridTriplexPicDataTarget") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.Gif:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridGifDataTarget") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.VerticalPic:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridVerticalPicDataTarget") as System.Windows.DataTemplate;
                // The vertical and horizontal video and cover types each have their own key, so
                // four templates back these four cases.
                case Enum.ENewCopyEditType.VerticalVideo:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridVerticalVideoDataTarget") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.VerticalCover:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridVerticalCoverDataTarget") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.HorizontalVideo:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridHorizontalVideoDataTarget") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.HorizontalCover:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridHorizontalCoverDataTarget") as System.Windows.DataTemplate;
                // Any EditType value without a case returns null, so no template is chosen by this
                // selector.
                default:
                    return null;
            }


        }
    }
}
