using Prilarix.Control;
using Prilarix.Editor.SogouSEM.Model;
using System.Collections.Generic;
using System.Windows;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// Contract for a main content panel that reloads from the left tree selection and exposes the
    /// items it currently shows, so callers can read back what the panel was refreshed with.
    /// </summary>
    public interface IMainControlContent
    {
        /// <summary>
        /// 对外展示选择的Tree
        /// </summary>
        List<MLeftTreeFilter> SelectTreeItems { get; }

        /// <summary>
        /// 根据选中的树刷新
        /// </summary>
        /// <param name="treeItems"></param>
        void RefreshData(List<MLeftTreeFilter> treeItems);

        /// <summary>
        /// 根据选中的树刷新
        /// </summary>
        /// <param name="treeItem"></param>
        void RefreshData(MLeftTreeFilter treeItem);

        /// <summary>
        /// 初始加载后选中特定项后的刷新
        /// </summary>
        void RefreshData();
    }
}
