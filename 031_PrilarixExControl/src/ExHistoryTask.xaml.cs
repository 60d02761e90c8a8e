using System;
using System.Linq;
using System.Windows;
using Prilarix.Common;
using Prilarix.Control;
using QuaveNor;
using QuaveNor.Ellanix.V4;
using HistoryTaskItem = QuaveNor.Ellanix.V4.HistoryTask.HistoryTaskItem;

namespace Prilarix.ExControl
{
    /// <summary>
    /// ExHistoryTask.xaml 的交互逻辑: the task history list of the clients' HistoryTaskWorker pop-ups.
    /// One ExHistoryTaskItem row per root task of HistoryTask.HistoryTaskCache, newest first; rows follow
    /// HistoryTask.AddTaskEvent/DeleteTaskEvent while the control is loaded.
    /// </summary>
    public partial class ExHistoryTask
    {
        /// <summary>
        /// 重建任务: builds a new progress for an upload task from its record (TaskDetail) when it is retried
        /// </summary>
        public event Func<HistoryTaskItem, IProgress> CreateTask;

        /// <summary>
        /// 取消任务
        /// </summary>
        public event Action<HistoryTaskItem> CancelEvent;

        /// <summary>
        /// 重新执行任务: puts the task's own progress back into its pool (tasks other than uploads)
        /// </summary>
        public Action<HistoryTaskItem> ResetTask;

        /// <summary>
        /// 删除记录前确认，返回 false 时不删除
        /// </summary>
        public Func<bool> DeleteRecords;

        public ExHistoryTask()
        {
            InitializeComponent();

            Loaded += (c, e) =>
            {
                StackPanel_Tasks.Children.Clear();
                // Oldest first, each inserted at the top, so the newest task stands first.
                foreach (var task in HistoryTask.HistoryTaskCache.ToArray())
                {
                    AddRow(task);
                }
                HistoryTask.AddTaskEvent += HistoryTask_AddTaskEvent;
                HistoryTask.DeleteTaskEvent += HistoryTask_DeleteTaskEvent;
            };

            Unloaded += (c, e) =>
            {
                HistoryTask.AddTaskEvent -= HistoryTask_AddTaskEvent;
                HistoryTask.DeleteTaskEvent -= HistoryTask_DeleteTaskEvent;
            };
        }

        private void HistoryTask_AddTaskEvent(HistoryTaskItem task)
        {
            InvokeHelper.Invoke(this, () => AddRow(task), "", 0);
        }

        private void HistoryTask_DeleteTaskEvent(HistoryTaskItem task)
        {
            InvokeHelper.Invoke(this, () =>
            {
                var row = FindRow(task);
                if (row != null)
                    StackPanel_Tasks.Children.Remove(row);
            }, "", 0);
        }

        private ExHistoryTaskItem FindRow(HistoryTaskItem task)
        {
            return StackPanel_Tasks.Children.OfType<ExHistoryTaskItem>().FirstOrDefault(c => Equals(c.Get(), task));
        }

        private void AddRow(HistoryTaskItem task)
        {
            // Child tasks are shown inside their root's row; a task without a progress has nothing to show.
            if (task == null || task.Progress == null || !string.IsNullOrEmpty(task.ParentTaskId) || FindRow(task) != null)
                return;

            var row = new ExHistoryTaskItem();
            row.Set(task);
            row.RetryEvent += (c, e) => Retry((ExHistoryTaskItem)c);
            row.CancelEvent += (c, e) =>
            {
                var item = ((ExHistoryTaskItem)c).Get();
                if (item != null)
                    CancelEvent?.Invoke(item);
            };
            StackPanel_Tasks.Children.Insert(0, row);
        }

        /// <summary>
        /// A running task is not retried. An upload is built anew from its record (CreateTask) and the row
        /// follows the new progress; any other task has its progress put back into its pool (ResetTask).
        /// </summary>
        private void Retry(ExHistoryTaskItem row)
        {
            var task = row.Get();
            if (task == null || task.IsActive)
                return;

            if (task.TaskType == ETaskType.Upload && CreateTask != null)
            {
                var progress = CreateTask(task);
                if (progress == null)
                    return;
                task.Progress = progress;
                row.Reset(task);
            }
            else
            {
                ResetTask?.Invoke(task);
            }
        }

        /// <summary>
        /// Deletes the records of all tasks that are no longer running, once DeleteRecords (if set) agrees.
        /// </summary>
        private void Button_DeleteRecords_Click(object sender, RoutedEventArgs e)
        {
            if (DeleteRecords != null && !DeleteRecords())
                return;

            foreach (var task in HistoryTask.HistoryTaskCache.Where(c => string.IsNullOrEmpty(c.ParentTaskId) && !c.IsActive).ToArray())
            {
                HistoryTask.DeleteTask(task);
            }
        }
    }
}
