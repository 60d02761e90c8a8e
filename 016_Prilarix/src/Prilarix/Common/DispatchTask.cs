/*
 * Runs queued work items on separate background threads, keeping no more than MaxThread workers
 * registered at a time. The constructor starts one dispatcher thread that polls a concurrent
 * queue, which callers fill through AddTask. For each item it creates a worker and records it in
 * UseThreadTask under a generated id. The worker removes its own entry when it ends. IsBusy and
 * FreeCount read the count of that shared dictionary.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using App.Logging;

namespace Prilarix.Common
{
    /// <summary>
    /// 多线程调度任务
    /// </summary>
    public class DispatchTask
    {
        /// <summary>
        /// Limit compared against the number of registered workers; a worker counts from just
        /// before it starts until its finally block runs.
        /// </summary>
        private int MaxThread = 1;
        private ConcurrentQueue<TaskQueueItem> conQueue;
        private Thread TaskServiceThread;
        /// <summary>
        /// Keys are Guid strings with the dashes removed (32 hex characters), so each worker gets
        /// its own entry.
        /// </summary>
        private ConcurrentDictionary<string, Thread> UseThreadTask;

        /// <summary>
        /// 多线程调度任务构造参数
        /// </summary>
        /// <param name="_MaxThread">调度线程数</param>
        public DispatchTask(int _MaxThread=1)
        {
            this.MaxThread = _MaxThread;
            conQueue = new ConcurrentQueue<TaskQueueItem>();
            UseThreadTask = new ConcurrentDictionary<string, Thread>();
            //开始调度线程任务
            TaskServiceThread = new Thread(IntTaskService);
            TaskServiceThread.Name = "系统任务-多线程调度服务";
            //线程设置为后台线程
            TaskServiceThread.IsBackground = true;
            // Polling starts here, so a task added right after construction is picked up without
            // any further call.
            TaskServiceThread.Start();
        }

        /// <summary>
        /// 添加任务
        /// </summary>
        public void AddTask(TaskQueueItem TaskItem)
        {
            conQueue.Enqueue(TaskItem);
        }
        /// <summary>
        /// 清空任务
        /// </summary>
        public void ClearTask()
        {
            // Dequeues and discards until the queue is empty; an item the dispatcher has already
            // taken still runs.
            while (!conQueue.IsEmpty)
            {
                TaskQueueItem taskobj = null;
                conQueue.TryDequeue(out taskobj);
            }
        }

        private void IntTaskService()
        {

            while (true)
            {
                


                try
                {
                    TaskQueueItem taskobj = null;
                    // An empty queue costs a 100 ms sleep before the next check.
                    if(!conQueue.TryDequeue(out taskobj))
                    {
                        Thread.Sleep(100);
                        continue;
                    }
                    

                    // Null items, and items whose state already has TaskCancel set, are dropped
                    // here; the dispatcher checks for cancellation nowhere else.
                    if (taskobj == null || (taskobj.TaskState != null && taskobj.TaskState.TaskCancel))
                        continue;
                    // Holds the dequeued item until a slot frees: with MaxThread 2 and two
                    // registered workers, 2 >= 2 keeps it waiting in 100 ms steps.
                    while (IsBusy)
                    {
                        Thread.Sleep(100);
                    }

                    var strTaskId = Guid.NewGuid().ToString().Replace("-", "");
                    var workThread = new Thread(new ParameterizedThreadStart(o =>
                    {
                        TaskExecuteFun(taskobj, strTaskId);
                    }));

                    workThread.IsBackground = true;

                    lock (UseThreadTask)
                    {
                        // The worker is added before Start, so its removal in finally can never
                        // come before this add.
                        UseThreadTask[strTaskId] = workThread;
                    }
                    
                    workThread.Start();
                }
                catch (Exception ex)
                {
                    LogHolder.GeneralLog.Error("发生了异常", ex);
                }


            }

        }

        /// <summary>
        /// 单个线程运行的具体业务
        /// </summary>
        private void TaskExecuteFun(TaskQueueItem taskobj, string strTaskId)
        {
            try
            {
                if (taskobj.TaskExecuteFun != null)
                {
                    taskobj.TaskExecuteFun(taskobj.TaskState);
                }
                return;
            }
            catch (Exception ex)
            {
                LogHolder.GeneralLog.Error("任务调度失败", ex);
            }
            finally
            {
                // This runs whether the delegate returned or threw, so every worker frees its
                // slot.
                lock(UseThreadTask)
                {
                    Thread rt = null;
                    UseThreadTask.TryRemove(strTaskId, out rt);


                }

            }

        }


        /// <summary>
        /// 判断调度服务是否达到最大工作负荷
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return UseThreadTask.Count >= MaxThread;
            }
        }

        /// <summary>
        /// 返回任务池中任务数
        /// </summary>
        public int TaskCount
        {
            get
            {
                return conQueue.Count;
            }
        }
        /// <summary>
        /// 返回空闲线程数
        /// </summary>
        public int FreeCount
        {
            get
            {
                // With MaxThread 3 and one registered worker this gives 2.
                return this.MaxThread - UseThreadTask.Count;
            }
        }





    }
}
