/*
 * Shows a site-page selection by its page name, falling back to its online URL when the name is
 * null; any other Value is returned unchanged.
 */
using Prilarix.Common;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Feed.Client.Controls.NewCopy.Models.Plan
{
    public class NewCopyLinkValue : NewCopyValueBase
    {
        public override object GetValueView()
        {
            var temp = Value as ModuleSitePageItem;
            if (temp != null)
            {
                return this.Value is ModuleSitePageItem item ?
                    (item.PageName ?? item.OnlineUrl) :
                    this.Value;
            }
            return Value;
        }
    }
}
