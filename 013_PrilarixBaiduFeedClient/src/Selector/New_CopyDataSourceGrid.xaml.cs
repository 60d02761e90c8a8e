/*
 * Chooses the cell template for a NewCopyDataItem in the source grid from its EditType. Each edit
 * type maps to a fixed resource key, looked up with FindResource on the container, which searches
 * that element, its ancestors and the application resources and throws when the key is found
 * nowhere. The text, logo and switch types share their keys with the target grid's selector, while
 * the picture, GIF, video and cover types use keys ending in DataSource.
 */
using Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models;

namespace Prilarix.Baidu.Feed.Client.Selector
{
    // Inside the namespace: the client's own Enum namespace would hide an alias at the top.
    using Enum = Prilarix.Baidu.Feed.Client.Controls.NewCopy.Enum;
    /// <summary>
    /// WPF calls SelectTemplate when a cell's content item is set and renders the item with the
    /// template returned.
    /// </summary>
    public class NewCopyDataSourceCellSelector : System.Windows.Controls.DataTemplateSelector
    {
        public override System.Windows.DataTemplate SelectTemplate(object item, System.Windows.DependencyObject container)
        {
           // A null item gets no template.
           if(item == null)
            {
                return null;
            }
           var newItem= item as NewCopyDataItem;

            // Each case returns at once. The resource found is cast with as, so a resource that is
            // not a DataTemplate yields null.
            switch (newItem.EditType)
            {
                case Enum.ENewCopyEditType.Default:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGrid_DefaultTextBox") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.IdeaLogo:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGrid_Logo_TextBlock") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.Switch:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGrid_Swith_TextBlock") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.BigPic:
                    // For example, BigPic resolves to NewCopyGridBigPicDataSource here, while the
                    // target selector maps the same type to NewCopyGridBigPicDataTarget.
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridBigPicDataSource") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.SmallPic:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridSmallPicDataSource") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.ThreePic:
                    // ThreePic maps to a key spelled Triplex.
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridTriplexPicDataSource") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.VerticalPic:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridVerticalPicDataSource") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.Gif:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridGifDataSource") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.VerticalVideo:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridVerticalVideoDataSource") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.VerticalCover:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridVerticalCoverDataSource") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.HorizontalVideo:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridHorizontalVideoDataSource") as System.Windows.DataTemplate;
                case Enum.ENewCopyEditType.HorizontalCover:
                    return (container as System.Windows.FrameworkElement).FindResource("NewCopyGridHorizontalCoverDataSource") as System.Windows.DataTemplate;
                // Any EditType value without a case here gets null, so this selector supplies no
                // template for it.
                default:
                    return null;
                   
            }


        }
    }
}
