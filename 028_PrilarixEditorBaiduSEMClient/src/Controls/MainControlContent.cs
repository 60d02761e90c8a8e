using System.Collections.Generic;
using System.Windows.Controls;
using Prilarix.Editor.BaiduSEM.Model;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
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
        /// The permission gate a report screen asks before it builds a report (HourReportControl).
        /// A stand-in: permission checks stay closed here, so it refuses.
        /// </summary>
        protected static bool Check() => false;

        #endregion

        #region 通用编辑命令

        // The general edit commands a screen may override (KeywordControl, PlanControl); a screen
        // that does not support one leaves it doing nothing.

        /// <summary>
        /// 高级搜索
        /// </summary>
        public virtual void ShowAdvSearch()
        {
        }

        /// <summary>
        /// 批量编辑出价
        /// </summary>
        public virtual void EditPrice()
        {
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        public virtual void Paste(Common.CopyCutPasteModel data)
        {
        }

        #endregion
    }
}
