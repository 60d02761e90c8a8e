/*
 * Supplies the behaviour of the history task list by attaching handlers to ExHistoryTask_Default.
 * Recreating a task turns its JSON detail back into the nested type-to-tag-to-id map and hands it
 * to UploadWindow.SetProgress. Cancelling only acts on group progress. Resetting puts progress
 * back into the shared download pools. Deleting records asks the user for confirmation first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.ExControl;
using Prilarix.HuiChuan.Client.Controls.Download;
using Prilarix.HuiChuan.Client.Controls.Upload;
using Prilarix.HuiChuan.Common;
using Prilarix.HuiChuan.Model;
using QuaveNor;
namespace Prilarix.HuiChuan.Client.Controls.Download
{
    /// <summary>
    /// HistoryTaskWorker.xaml 的交互逻辑
    /// </summary>
    public partial class HistoryTaskWorker : UserControlPopup
    {
        public HistoryTaskWorker()
        {
            InitializeComponent();
            this.ExHistoryTask_Default.CreateTask += task =>
            {
                // TaskDetail must hold JSON of this nested dictionary shape, and AccountId must
                // have a value or .Value throws.
                var digctx = MyJson.Deserialize<Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>>(task.TaskDetail);
                return UploadWindow.SetProgress(task.AccountId.Value, task.TaskName, digctx);
            };
            this.ExHistoryTask_Default.CancelEvent += task => {

                try
                {
                    if (task != null && task.Progress != null)
                    {
                        if (task.Progress is ProgressGroup group)
                            group.Cancel();
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("取消任务错误", ex);
                }

            };
            this.ExHistoryTask_Default.ResetTask = task=> {
                switch (task.TaskType.Value)
                {
                    // An account task goes back to the pool as one whole progress, while a report
                    // task is split so that each child progress enters DownDeportPool on its own;
                    // other types are left alone.
                    case ETaskType.Account:
                        AppConfig.DownAccountPool.Add(task.Progress);
                        break;
                    case ETaskType.Report:
                        foreach (var item in task.Progress.ToArray())
                        {
                            AppConfig.DownReportPool.Add(item);
                        }
                        break;
                    default:
                        break;
                }

            };
            this.ExHistoryTask_Default.DeleteRecords = () =>JwMessageBox.Show("你确定要删除下载记录吗", "删除记录", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK;
        }

        /// <summary>
        /// Returns null, so the popup produces no result object.
        /// </summary>
        public override IResult ResultFilter()
        {
            return null;
        }
    }
}
