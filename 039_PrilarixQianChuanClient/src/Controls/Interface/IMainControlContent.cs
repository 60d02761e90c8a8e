using System.Collections.Generic;
using Prilarix.Control;
using Prilarix.QianChuan.Model;
namespace Prilarix.QianChuan.Client.Controls.Interface
{
    /// <summary>
    /// A view can refresh from a list of left-tree filters, from a single filter, or with no
    /// argument. SelectTreeItems exposes the current selection.
    /// </summary>
    public interface IMainControlContent
    {
        /// <summary>
        /// 获取选中的左侧树类型
        /// </summary>
        List<MLeftTreeFilter> SelectTreeItems { get; }
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="treeItems">左侧树类型</param>
        void RefreshData(List<MLeftTreeFilter> treeItems);

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="treeItem">左侧树类型</param>
        void RefreshData(MLeftTreeFilter treeItem);

        /// <summary>
        /// 刷新数据
        /// </summary>
        void RefreshData();
    }
}
