using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Content panels implement this so the host can push tree-selection changes into them. All
    /// RefreshData overloads belong to the contract, so every implementer must supply all four.
    /// </summary>
    public interface IMainControlContent
    {
        /// <summary>
        /// 选中的节点
        /// </summary>
        List<MLeftTreeFilter> SelectTreeItems { get; }
        /// <summary>
        /// 刷新数据
        /// </summary>
        void RefreshData(List<MLeftTreeFilter> treeItems);
        /// <summary>
        /// 刷新数据
        /// </summary>
        void RefreshData(MLeftTreeFilter treeItem);
        /// <summary>
        /// 刷新数据
        /// </summary>
        void RefreshData();
        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="_sdate"></param>
        /// <param name="_edate"></param>
        /// <param name="_device"></param>
        /// <param name="_selectTreeItems"></param>
        void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems);
    }
}
