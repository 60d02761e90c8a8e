// Written from its callers (FIFOTaskQueueAutoQuit, the clients' batch-add and task lists), in the form of
// Prilarix.ExControl.Models.ExLIFOTaskQueue: the same queue, but every task runs, in the order added.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Prilarix.Common
{
    /// <summary>
    /// 先进先出任务队列：一个后台线程按加入顺序逐个执行
    /// </summary>
    public class FIFOTaskQueue
    {
        private readonly BlockingCollection<TaskQueueItem> taskItems = new BlockingCollection<TaskQueueItem>();
        private TaskQueueState CurrentTaskState { get; set; }

        public Action<TaskQueueState> mDefaultTaskFun { get; set; }

        public FIFOTaskQueue(Action<TaskQueueState> aDefaultTaskFun = null)
        {
            mDefaultTaskFun = aDefaultTaskFun;
            new Thread(ProcessQueue) { IsBackground = true }.Start();
        }

        private void ProcessQueue()
        {
            while (true)
            {
                var queueItem = taskItems.Take();
                // A null item (from ClearTask) ends the worker.
                if (queueItem == null)
                {
                    break;
                }
                CurrentTaskState = queueItem.TaskState;
                if (queueItem.Asyn)
                {
                    new Thread(() => ExecuteTask(queueItem)) { IsBackground = true }.Start();
                }
                else
                {
                    ExecuteTask(queueItem);
                }
            }
        }

        private void ExecuteTask(TaskQueueItem t)
        {
            try
            {
                // The item's own function wins over the default; a cancelled task is skipped.
                if (t.TaskState != null && t.TaskState.TaskCancel)
                {
                    return;
                }
                if (t.TaskExecuteFun != null)
                {
                    t.TaskExecuteFun(t.TaskState);
                }
                else
                {
                    mDefaultTaskFun?.Invoke(t.TaskState);
                }
            }
            catch (Exception e)
            {
                Logging.LogRegistry.Control.Error("FIFOTaskQueue", e);
            }
        }

        /// <summary>
        /// 尚未执行的任务数
        /// </summary>
        public int GetCount()
        {
            return taskItems.Count;
        }

        /// <summary>
        /// 清空队列、取消当前任务并结束工作线程
        /// </summary>
        public void ClearTask()
        {
            while (taskItems.TryTake(out var _))
            {
            }
            CancelTask();
            taskItems.Add(null);
        }

        public void CancelTask()
        {
            if (CurrentTaskState != null) CurrentTaskState.TaskCancel = true;
        }

        public void AddTask(object[] aTaskParam, Action<TaskQueueState> aTaskExecuteFun, bool aAsyn = false)
        {
            taskItems.Add(new TaskQueueItem() { TaskState = new TaskQueueState(aTaskParam), TaskExecuteFun = aTaskExecuteFun, Asyn = aAsyn });
        }

        public void AddTask(object[] aTaskParam, bool aAsyn = false)
        {
            AddTask(aTaskParam, null, aAsyn);
        }

        public void AddTask(bool aAsyn = false)
        {
            AddTask(new object[0], null, aAsyn);
        }

        public void AddTaskAsyn(Action<TaskQueueState> aTaskExecuteFun, params object[] aTaskParam)
        {
            AddTask(aTaskParam, aTaskExecuteFun, true);
        }

        public void AddTaskAsyn(params object[] aTaskParam)
        {
            AddTask(aTaskParam, null, true);
        }

        public void AddTaskSyn(Action<TaskQueueState> aTaskExecuteFun, params object[] aTaskParam)
        {
            AddTask(aTaskParam, aTaskExecuteFun, false);
        }

        public void AddTaskSyn(params object[] aTaskParam)
        {
            AddTask(aTaskParam, null, false);
        }
    }
}
