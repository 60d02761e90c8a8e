using System.Collections.Generic;
using Prilarix.ExControl.Models;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 主页内容接口
    /// </summary>
    public interface IMainControlContent
    {
        /// <summary>
        /// 前端选择的节点
        /// </summary>
        List<MLeftTreeFilter> SelectTreeItems { get; }

        /// <summary>
        /// 如果选择了左侧，则刷新指定节点
        /// </summary>
        /// <param name="treeItems"></param>
        void RefreshData(List<MLeftTreeFilter> treeItems);

        /// <summary>
        /// 如果选择了左侧，则刷新指定节点
        /// </summary>
        /// <param name="treeItem"></param>
        void RefreshData(MLeftTreeFilter treeItem);

        /// <summary>
        /// 刷新全部节点
        /// </summary>
        void RefreshData();
    }
}
