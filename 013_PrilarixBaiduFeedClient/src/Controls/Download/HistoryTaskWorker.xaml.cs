/*
 * Hosts the history task list and supplies its callbacks. ResetTask puts a task's progress back
 * into a download pool: an account task goes to the account pool whole, and a report task has each
 * child progress added to the report pool. DeleteRecords asks the user to confirm removing all
 * records. ResultFilter returns null.
 */
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Ellanix;
using System;
using System.Linq;
using System.Windows;

namespace Prilarix.Baidu.Feed.Client.Controls.Download
{
    /// <summary>
    /// HistoryTaskWorker.xaml 的交互逻辑
    /// </summary>
    public partial class HistoryTaskWorker : UserControlPopup
    {
        public HistoryTaskWorker()
        {
            InitializeComponent();
            ExHistoryTask_Default.ResetTask = task =>
            {
                // TaskType is read through .Value, so a task without a type throws here.
                ETaskType type = task.TaskType.Value;

                switch (type)
                {
                    case ETaskType.Account:
                        {
                            AppConfig.DownAccountPool.Add(task.Progress);
                            break;
                        }
                    case ETaskType.Report:
                        {
                            // Each child progress is added to the report pool on its own, not the
                            // parent group.
                            foreach (IProgress item in task.Progress.ToArray())
                            {
                                AppConfig.DownReportPool.Add(item);
                            }
                            break;
                        }
                    default: break;
                }
            };
            ExHistoryTask_Default.DeleteRecords = () =>
            {
                // Only an OK answer confirms the deletion; Cancel or closing the box returns
                // false.
                bool result = JwMessageBox.Show("是否确认删除所有记录", "提示", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK;
                return result;
            };
        }
        public override IResult ResultFilter()
        {
            return null;
        }
    }
}
