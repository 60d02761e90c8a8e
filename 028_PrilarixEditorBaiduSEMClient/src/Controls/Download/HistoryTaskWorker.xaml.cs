/*
 * Hosts the ExHistoryTask_Default control and supplies the callbacks it uses to act on history
 * tasks. ResetTask puts a task's progress back into the AppConfig pool that matches its type.
 * CreateTask rebuilds an upload progress group from the JSON stored in TaskDetail. CancelEvent
 * cancels a task's progress only when it is a ProgressGroup, and DeleteRecords asks the user to
 * confirm before all records are deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using Prilarix.Editor.BaiduSEM.Client.Controls.Upload;
using Prilarix.Editor.BaiduSEM.Model;
using QuaveNor;
using static QuaveNor.Ellanix.V4.HistoryTask;

namespace Prilarix.Editor.BaiduSEM.Client.Controls.Download
{
    /// <summary>
    /// HistoryTaskWorker.xaml 的交互逻辑
    /// </summary>
    public partial class HistoryTaskWorker : UserControlPopup
    {
        /// <summary>
        /// 刷新账户树
        /// </summary>
        public static Action<int, long> RefreshTree;

        public HistoryTaskWorker()
        {
          
            InitializeComponent();
            this.ExHistoryTask_Default.CreateTask += ExHistoryTask_Default_CreateTask;
            this.ExHistoryTask_Default.CancelEvent += ExHistoryTask_Default_CancelEvent;
            this.ExHistoryTask_Default.ResetTask = (task) =>
            {
                // Download-account and upload-report tasks add their whole progress to a pool.
                // Download-report tasks add each child progress of the group to DownReportPool one
                // by one. Upload-account tasks and any other type add nothing.
                var type = task.TaskType.Value;
                switch (type)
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
                    case ETaskType.上传账户:
                        break;
                    case ETaskType.上传报表:
                        AppConfig.UploadPool.Add(task.Progress);
                        break;
                    default:
                        break;
                }
            };

            this.ExHistoryTask_Default.DeleteRecords = () => {
                // Returns true only when the user clicks OK; the control decides what to do with
                // the answer.
                if (Prilarix.Control.JwMessageBox.Show("是否删除所有任务记录？", "提示", JwMessageBoxButton.OKCancel) ==
                    MessageBoxResult.OK)
                {
                    return true;
                }

                return false;
            };
        }

        private void ExHistoryTask_Default_CancelEvent(HistoryTaskItem task)
        {
            try
            {
                // A null task, a null progress, or a progress that is not a ProgressGroup leaves
                // nothing to cancel.
                if (task == null)
                    return;
                if (task.Progress == null)
                    return;

                var progressGroup = task.Progress as ProgressGroup;
                if(progressGroup != null)
                    progressGroup.Cancel();
            }
            catch (Exception er)
            {
                LogHelper.Log.Error("取消异常[HistoryTaskWorker.ExHistoryTask_Default_ReturnTask]", er);
            }
        }

       

        private IProgress ExHistoryTask_Default_CreateTask(HistoryTaskItem task)
        {
            // TaskDetail is read as nested maps, from material type to tag type to a list of long
            // ids, which is the shape UploadWindow.SetProgress takes.
            Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>> dictionary =
                MyJson.Deserialize<Dictionary<ELocalMateriayType, Dictionary<ETagType, List<long>>>>(task.TaskDetail);

            // The group built from the account id, task name and id map is returned as the task's
            // IProgress.
            var group = UploadWindow.SetProgress(task.AccountId.Value, task.TaskName, dictionary);
            return group;
        }

        public override IResult ResultFilter()
        {
            // Returns null, so this popup hands no result object back to its caller.
            return null;
        }

        
    }
}
