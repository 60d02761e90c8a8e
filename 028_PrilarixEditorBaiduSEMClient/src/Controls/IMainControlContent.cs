/*
 * Contract for the main content area: it exposes the nodes picked in the left navigation tree and
 * reloads its data.
 */
using Prilarix.Editor.BaiduSEM.Model;
using System.Collections.Generic;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    /// <summary>
    /// 主界面内容区委托
    /// </summary>
    public interface IMainControlContent
    {
        /// <summary>
        ///  左侧导航选择的树状节点集合
        /// </summary>
        List<MLeftTreeFilter> SelectTreeItems { get; }

        /// <summary>
        /// The overloads reload from a node list, from one node, or with no argument.
        /// </summary>
        void RefreshData(List<MLeftTreeFilter> treeItems);

        void RefreshData(MLeftTreeFilter treeItem);

        void RefreshData();
    }
}
