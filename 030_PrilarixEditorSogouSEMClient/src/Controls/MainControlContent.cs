// The main content base of this client: the same class as Prilarix.Editor.BaiduSEM.Client.Controls.MainControlContent (part 028),
// bound to this client's own IMainControlContent and MLeftTreeFilter.
using System.Collections.Generic;
using System.Windows.Controls;
using Prilarix.Editor.SogouSEM.Model;

namespace Prilarix.Editor.SogouSEM.Client.Controls
{
    /// <summary>
    /// Base panel whose data follows the accounts selected in the left tree; subclasses supply the
    /// actual reload in RefreshData().
    /// </summary>
    public abstract class MainControlContent : UserControl, IMainControlContent
    {
        #region 基础功能

        /// <summary>
        /// 左侧树形菜单的选中节点
        /// </summary>
        public List<MLeftTreeFilter> SelectTreeItems { get; protected set; }

        /// <summary>
        /// The log the screens' caught errors go to (CrownCommonKeyControl's log), and the prefix their
        /// log texts start with (GroupControl's LogPrefixType: the screen's class name).
        /// </summary>
        protected static log4net.ILog log => LogHelper.Log;
        protected string LogPrefixType => GetType().Name;

        protected MainControlContent()
        {
            // Starts empty so the per-item RefreshData overload can iterate before any selection
            // arrives.
            SelectTreeItems = new List<MLeftTreeFilter>();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData(List<MLeftTreeFilter> treeItems)
        {
            // A null selection is stored as an empty list, so later loops never see null.
            SelectTreeItems = treeItems ?? new List<MLeftTreeFilter>();
            RefreshData();
        }

        /// <summary>
        /// 设置 SelectTreeItems
        /// </summary>
        /// <param name="treeItems">为空则会设置为一个新的集合</param>
        public void SetTreeItem(List<MLeftTreeFilter> treeItems)
        {
            SelectTreeItems = treeItems ?? new List<MLeftTreeFilter>();
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        /// <param name="treeItem">用于判断是否需要刷新，如果不在 SelectTreeItems 中，则不会刷新数据</param>
        public void RefreshData(MLeftTreeFilter treeItem)
        {
            // Refreshes once per matching entry: if plat and accId match two selected items,
            // RefreshData() runs twice. An empty selection never refreshes.
            foreach (var item in SelectTreeItems)
            {
                if (treeItem.plat == item.plat && treeItem.accId == item.accId)
                {
                    RefreshData();
                }
            }
        }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public abstract void RefreshData();

        /// <summary>
        /// Reloads the current grid (MainControl calls it on every content control when the column
        /// setup changes): the same as RefreshData().
        /// </summary>
        public void RefreshCurrentDataGrid() => RefreshData();

        #endregion
    }
}
