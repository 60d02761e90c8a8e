/*
 * Base for main content panels. Subclasses implement the parameterless RefreshData, and the
 * overloads set the date range, device or tree selection before calling it. Until an overload sets
 * them, the dates cover seven days ago to yesterday and the selection is empty.
 */
using Prilarix.KuaiShou.Model;
using System;
using System.Collections.Generic;
using System.Windows.Controls;


namespace Prilarix.KuaiShou.Client.Controls
{
    public abstract class MainControlContent : UserControl, IMainControlContent
    {
        protected DateTime _SDate;
        protected DateTime _EDate;
        protected int _Device;

        /// <summary>
        /// 刷新数据
        /// </summary>
        public abstract void RefreshData();

        /// <summary>
        /// 选中的树形结构
        /// </summary>
        public List<MLeftTreeFilter> SelectTreeItems { get; protected set; }

        /// <summary>
        /// 刷新数据
        /// </summary>
        public void RefreshData(List<MLeftTreeFilter> treeItems)
        {
            // Null becomes an empty list, so the matching loop below never iterates over null.
            SelectTreeItems = treeItems ?? new List<MLeftTreeFilter>();
            RefreshData();
        }


        /// <summary>
        /// 说明：刷新数据
        /// </summary>
        public void RefreshData(MLeftTreeFilter treeItem)
        {
            // Refreshes once for every selected item whose plat and accId both match, so duplicate
            // entries cause repeated refreshes and no match does nothing.
            foreach (var item in this.SelectTreeItems)
            {
                if (treeItem.plat == item.plat && treeItem.accId == item.accId)
                {
                    RefreshData();
                }
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            _Device = _device;
            _SDate = _sdate;
            _EDate = _edate;
            SelectTreeItems = _selectTreeItems ?? new List<MLeftTreeFilter>();
            RefreshData();
        }


        protected MainControlContent()
        {
            // Both dates keep the current time of day, since they come from DateTime.Now.
            _SDate = DateTime.Now.AddDays(-7);
            _EDate = DateTime.Now.AddDays(-1);
            SelectTreeItems = new List<MLeftTreeFilter>();
        }
    }
}
