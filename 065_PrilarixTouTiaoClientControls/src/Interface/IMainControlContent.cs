/*
 * Main content views expose their selected tree filters and refresh their data for a list of
 * filters, one filter, or none.
 */
using System.Collections.Generic;

using Prilarix.TouTiao.Model;

namespace Prilarix.TouTiao.Client.Controls.Interface
{
    public interface IMainControlContent
    {
        List<MLeftTreeFilter> SelectTreeItems { get; }

        void RefreshData(List<MLeftTreeFilter> treeItems);

        void RefreshData(MLeftTreeFilter treeItem);

        void RefreshData();
    }
}
