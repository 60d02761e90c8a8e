using Prilarix.Baidu.Feed;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Prilarix.Baidu.Feed
{
    /// <summary>
    /// FIFO队列  
    /// 先进先出
    /// 后进后出
    /// </summary>
    public class FIFOTaskQueueManager
    {

        /// <summary>
        /// 先进先出
        /// 后进后出
        /// </summary>
        BlockingCollection<FIFOTaskItem> queue;

        /// <summary>
        /// 任务线程
        /// </summary>
        Thread TaskRun;

        /// <summary>
        /// 先进先出队列
        /// </summary>
        public FIFOTaskQueueManager()
        {
            // The collection is FIFO because BlockingCollection uses a ConcurrentQueue by default.
            queue = new BlockingCollection<FIFOTaskItem>();
            if( TaskRun != null)
            {
                return;
            }
            TaskRun = new Thread(Action);
            // As a background thread, it does not keep the process alive at exit. Any queued tasks
            // that have not run are lost.
            TaskRun.IsBackground = true;
            TaskRun.Start();
        }

        /// <summary>
        /// 清除任务
        /// </summary>
        public void ClearTask()
        {
            try
            {
                if (queue == null) return;
                // Tasks are removed one at a time while the worker may also be taking them.
                // TryTake does not wait, so this returns as soon as the queue is empty.
                FIFOTaskItem discarded;
                while (queue != null && queue.TryTake(out discarded))
                {
                }
            }
            catch (Exception ex)
            {
                Prilarix.Baidu.Feed.LogHelper.Log.Error(Properties.Resources.Failedtocleartask, ex);
            }
        }

        /// <summary>
        /// 添加任务
        /// </summary>
        /// <param name="state"></param>
        public void AddTask(FIFOTaskItem state)
        {
            try
            {
                queue.Add(state);
            }
            catch (Exception ex)
            {
                Prilarix.Baidu.Feed.LogHelper.Log.Error(Properties.Resources.FailedtoAddTask, ex);
            }
        }

        /// <summary>
        /// 执行队列中的任务
        /// </summary>
        /// <param name="o"></param>
        void Action(object o)
        {
            // Runs for the life of the process. Take blocks while the queue is empty, and a
            // failing task is logged without stopping later tasks.
            while (true)
            {
                try
                {
                    var FIFOTaskItem = queue.Take();
                    if(FIFOTaskItem.TaskFun != null)
                    {
                        // TaskCancel is not checked here, so a task runs even when it is flagged.
                        FIFOTaskItem.TaskFun(FIFOTaskItem.TaskParam);
                    }
                }
                catch (Exception ex)
                {
                    Prilarix.Baidu.Feed.LogHelper.Log.Error(Properties.Resources.Actionexceptionrecord, ex);
                }
            }
        }
    }

    /// <summary>
    /// 任务项
    /// </summary>
    public class FIFOTaskItem
    {
        public bool TaskCancel;

        /// <summary>
        /// Never null: params gives an empty array when no arguments are passed.
        /// </summary>
        public object[] TaskParam;

        public Action<object> TaskFun;

        /// <param name="aTaskFun"></param>
        /// <param name="aTaskParam"></param>
        public FIFOTaskItem(Action<object> aTaskFun, params object[] aTaskParam)
        {
            TaskCancel = false;
            TaskFun = aTaskFun;
            TaskParam = aTaskParam;
        }
    }
}
