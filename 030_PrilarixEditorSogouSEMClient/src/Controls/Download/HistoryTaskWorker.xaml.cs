using System;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using static QuaveNor.Ellanix.V4.HistoryTask;

namespace Prilarix.Editor.SogouSEM.Client.Controls.Download
{
    /// <summary>
    /// The task center's list (MainControl.ShowHistoryTasks), in the form of the Baidu SEM editor's
    /// HistoryTaskWorker; no part held this client's view: written from that caller. A past task
    /// goes back into the pool of its type; an upload is not rebuilt here (no CreateTask).
    /// </summary>
    public partial class HistoryTaskWorker : UserControlPopup
    {
        public HistoryTaskWorker()
        {
            InitializeComponent();
            this.ExHistoryTask_Default.CancelEvent += ExHistoryTask_Default_CancelEvent;
            this.ExHistoryTask_Default.ResetTask = (task) =>
            {
                switch (task.TaskType.Value)
                {
                    case ETaskType.下载账户:
                        AppConfig.DownAccountPool.Add(task.Progress);
                        break;
                    case ETaskType.下载报表:
                        foreach (var progress in task.Progress.ToArray())
                        {
                            AppConfig.DownReportPool.Add(progress);
                        }
                        break;
                    case ETaskType.上传报表:
                        AppConfig.UploadPool.Add(task.Progress);
                        break;
                    default:
                        break;
                }
            };
            this.ExHistoryTask_Default.DeleteRecords = () =>
                Prilarix.Control.JwMessageBox.Show("是否删除所有任务记录？", "提示", JwMessageBoxButton.OKCancel) == MessageBoxResult.OK;
        }

        private void ExHistoryTask_Default_CancelEvent(HistoryTaskItem task)
        {
            try
            {
                (task?.Progress as ProgressGroup)?.Cancel();
            }
            catch (Exception er)
            {
                LogHelper.Log.Error("取消异常[HistoryTaskWorker.ExHistoryTask_Default_CancelEvent]", er);
            }
        }

        public override IResult ResultFilter()
        {
            return null;
        }
    }
}
