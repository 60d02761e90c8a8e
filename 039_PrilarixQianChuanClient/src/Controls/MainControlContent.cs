using System;
using System.Collections.Generic;
using System.Windows.Controls;

using Prilarix.QianChuan.Client.Controls.Interface;
using Prilarix.QianChuan.Model;

namespace Prilarix.QianChuan.Client.Controls
{
    /// <summary>
    /// 主内容UserControl基类
    /// </summary>
    public abstract class MainControlContent : UserControl, IMainControlContent
    {
        #region [参数]

        protected DateTime _SDate;
        protected DateTime _EDate;

        /// <summary>
        /// 0全部  1移动端 2 PC端
        /// </summary>
        protected int _Device;

        /// <summary>
        /// 与左边树绑定的账户ID（多选）
        /// </summary>
        public List<MLeftTreeFilter> SelectTreeItems { get; protected set; }

        #endregion

        #region [公共方法]

        /// <summary>
        /// 刷新界面（与左边树框同时操作时，会被重新赋值这个内容界面实例）
        /// </summary>
        public abstract void RefreshData();

        /// <summary>
        /// 卸载 (BaseReportControl unloads its report views on leaving); the views keep nothing to
        /// release beyond their grids, so the base does nothing.
        /// </summary>
        public virtual void UnLoadAll()
        {
        }

        /// <summary>
        /// 执行任务 (GroupControl's form of TaskDialogHelper.Execute): one task, or a list of them, per
        /// selected account, run with the progress dialog.
        /// </summary>
        protected IResult DoWork<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getSelectedKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, Prilarix.Common.IProgress> createTask)
            => Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.Execute(getSelectedKeys, createTask);

        protected IResult DoWork<T>(Func<List<QuaveNor.Ellanix.V4.SelectedIndex<T>>> getSelectedKeys, Func<QuaveNor.Ellanix.V4.SelectedIndex<T>, List<Prilarix.Common.IProgress>> createTasks)
            => Prilarix.QianChuan.Client.Tasks.TaskDialogHelper.Execute(getSelectedKeys, createTasks);

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshData(List<MLeftTreeFilter> treeItems)
        {
            // A null selection is stored as an empty list, so the overrides and the single-item
            // overload can always enumerate it without a null check.
            this.SelectTreeItems = treeItems ?? new List<MLeftTreeFilter>();
            RefreshData();
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshData(MLeftTreeFilter treeItem)
        {
            // Refreshes only when the changed tree item matches a selected account on both plat
            // and accId; if nothing is selected, nothing happens.
            foreach (MLeftTreeFilter item in this.SelectTreeItems)
            {
                if (treeItem.plat == item.plat && treeItem.accId == item.accId)
                {
                    // No break follows, so a tree item that appears several times in the selection
                    // triggers one refresh per match.
                    RefreshData();
                }
            }
        }

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshData(DateTime _sdate, DateTime _edate, int _device, List<MLeftTreeFilter> _selectTreeItems)
        {
            // All filter fields are assigned before the refresh, because the abstract override
            // reads them during the reload.
            this._Device = _device;
            this._SDate = _sdate;
            this._EDate = _edate;
            this.SelectTreeItems = _selectTreeItems ?? new List<MLeftTreeFilter>();
            RefreshData();
        }

        #endregion

        #region [构造函数]

        /// <summary>
        /// 构造函数
        /// </summary>
        protected MainControlContent()
        {
            // The default range is the last seven whole days up to yesterday; for example, on the
            // 10th it covers the 3rd through the 9th.
            _SDate = DateTime.Now.AddDays(-7);
            _EDate = DateTime.Now.AddDays(-1);

            SelectTreeItems = new List<MLeftTreeFilter>();
        }

        #endregion
    }
}
