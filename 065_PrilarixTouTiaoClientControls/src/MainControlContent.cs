/*
 * Base class for main-area pages that keep a start date, end date, device value and a list of
 * selected tree filters, and reload through the abstract RefreshData. The constructor sets a
 * default range from seven days ago to yesterday. Each overload stores its arguments first and
 * then calls RefreshData, so an override reads the new values.
 */
using Prilarix.TouTiao.Client.Controls.Interface;
using Prilarix.TouTiao.Model;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.TouTiao.Client.Controls
{
    public abstract class MainControlContent : UserControl, IMainControlContent
    {
        protected DateTime _SDate;
        protected DateTime _EDate;
        protected int _Device;
        /// <summary>
        /// The client log, which the pages write their errors to (AccountControl, PlanControl).
        /// </summary>
        protected static readonly log4net.ILog log = Prilarix.TouTiao.Log.Logger;
        public List<MLeftTreeFilter> SelectTreeItems { get; protected set; }

        protected MainControlContent()
        {
            // Both dates come from DateTime.Now and keep its time of day; for example, if now is
            // the 10th at 14:00, the range is the 3rd at 14:00 to the 9th at 14:00.
            _SDate = DateTime.Now.AddDays(-7);
            _EDate = DateTime.Now.AddDays(-1);
            SelectTreeItems = new List<MLeftTreeFilter>();
        }

        public abstract void RefreshData();

        public void RefreshData(List<MLeftTreeFilter> treeItems)
        {
            // A null list is replaced with an empty one, so the loop in the single-item overload
            // can always run.
            SelectTreeItems = treeItems ?? new List<MLeftTreeFilter>();
            RefreshData();
        }

        public void RefreshData(MLeftTreeFilter treeItem)
        {
            // RefreshData runs once for each selected item with the same plat and accId, so two
            // matching entries reload twice and no match reloads nothing.
            foreach (var item in SelectTreeItems)
            {
                if (treeItem.plat == item.plat && treeItem.accId == item.accId)
                {
                    RefreshData();
                }
            }
        }

        public void RefreshData(DateTime _sdate
            , DateTime _edate
            , int _device
            , List<MLeftTreeFilter> _selectTreeItems)
        {
            _Device = _device;
            _SDate = _sdate;
            _EDate = _edate;
            SelectTreeItems = _selectTreeItems ?? new List<MLeftTreeFilter>();
            RefreshData();
        }
    }
}
