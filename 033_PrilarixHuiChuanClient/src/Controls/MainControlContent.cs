// The main content base of this client: the same class as Prilarix.Baidu.Feed.Client.Controls.MainControlContent (part 013),
// bound to this client's own IMainControlContent and MLeftTreeFilter.
using Prilarix.HuiChuan.Model;
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace Prilarix.HuiChuan.Client.Controls
{
    /// <summary>
    /// Base for main panels: subclasses implement RefreshData() and read the date range, device and
    /// selected accounts kept here.
    /// </summary>
    public abstract class MainControlContent : UserControl,IMainControlContent
    {
        public List<MLeftTreeFilter> SelectTreeItems { get; protected set; }
        public List<MLeftTreeFilter> WhereTreeItems { get; protected set; }

        protected DateTime _SDate;
        protected DateTime _EDate;
       
        protected int _Device;

        // base.AccountLevel (BaseReport_IdeaHour's search key suffix): no value shown, the suffix the sibling
        // report screens write at the same step ("_" + 307) (a choice).
        protected string AccountLevel => "_" + 307;

        public abstract void RefreshData();

        public void RefreshData(List<MLeftTreeFilter> treeItems)
        {

            // A null list becomes empty, so the per-account overload can iterate without a null
            // check.
            this.SelectTreeItems =  treeItems??new List<MLeftTreeFilter>() ;
            RefreshData();
        }

        public void RefreshData(MLeftTreeFilter treeItem)
        {
            // Reloads once per matching entry, so duplicate accounts in the selection reload more
            // than once; treeItem must not be null.
            foreach (var item in SelectTreeItems)
            {
                if (treeItem.plat==item.plat&&treeItem.accId==item.accId)
                {
                    RefreshData();
                }
            }

        }

        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            _Device = _device;
            _SDate = _sdate;
            _EDate = _edate;
            // State is set before reloading so the override sees the new values.
            this.SelectTreeItems = _selectTreeItems ?? new List<MLeftTreeFilter>();
            RefreshData();
        }

        protected MainControlContent()
        {
            // Default range is the last seven days up to yesterday.
            _SDate = DateTime.Now.AddDays(-7);
            _EDate = DateTime.Now.AddDays(-1);
            SelectTreeItems = new List<MLeftTreeFilter>();
            WhereTreeItems = new List<MLeftTreeFilter>();
        }

    }
}
