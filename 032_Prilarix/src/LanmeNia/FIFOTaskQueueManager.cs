/*
 * Runs queued work items one at a time, in the order they were added, on a single background
 * thread. Each FIFOTaskItem pairs a callback with its parameter array. AddTask puts the item into
 * a blocking collection, and the worker thread started by the constructor takes items from it and
 * calls each callback with the whole array as its one argument. ClearTask drops waiting items
 * without running them. Exceptions are logged and not rethrown, so the worker loop keeps running
 * after a failing callback.
 */
using Diagnostics;
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Prilarix.LanmeNia
{
    /// <summary>
    /// 任务单元信息
    /// </summary>
    public class FIFOTaskItem
    {
        public bool TaskCancel;
        /// <summary>
        /// Filled from the params arguments and passed to TaskFun as a single object, so the
        /// callback must cast it back to object[] to read the values.
        /// </summary>
        public object[] TaskParam;
        public Action<object> TaskFun;

        public FIFOTaskItem(Action<object> aTaskFun, params object[] aTaskParam)
        {
            this.TaskCancel = false;
            this.TaskFun = aTaskFun;
            this.TaskParam = aTaskParam;
        }
    }

    /// <summary>
    /// FIFO 任务队列处理
    /// </summary>
    public class FIFOTaskQueueManager
    {
        /// <summary>
        /// BlockingCollection uses a ConcurrentQueue by default, which gives the first-in,
        /// first-out order.
        /// </summary>
        private BlockingCollection<FIFOTaskItem> mBufferTask;
        private Thread WorkThread = null;

        public FIFOTaskQueueManager()
        {
            mBufferTask = new System.Collections.Concurrent.BlockingCollection<FIFOTaskItem>();
            if (WorkThread == null)
            {
                WorkThread = new Thread(new ParameterizedThreadStart(WorkFun));
                // Marked as background so that the endless worker loop does not keep the process
                // alive on exit.
                WorkThread.IsBackground = true;
                WorkThread.Start();
            }
        }

        /// <summary>
        /// 清空队列
        /// </summary>
        public void ClearTask()
        {
            try
            {
                if (mBufferTask == null)
                {
                    return;
                }
                // TryTake removes an item without waiting. The worker may take items at the same
                // time, so Count can change between the check and the take.
                while (mBufferTask != null && mBufferTask.Count > 0)
                {
                    mBufferTask.TryTake(out FIFOTaskItem tItem);
                }
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("FIFOTaskQueueManager-ClearTask", ex);
            }
        }

        public void AddTask(FIFOTaskItem state)
        {
            try
            {
                mBufferTask.Add(state);
            }
            catch (Exception ex)
            {
                AppLogger.Logger.Error("FIFOTaskQueueManager-AddTask", ex);
            }
        }

        private void WorkFun(object a)
        {
            while (true)
            {
                try
                {
                    // Take blocks until an item arrives, so the thread waits instead of spinning
                    // while the queue is empty.
                    FIFOTaskItem FItem = this.mBufferTask.Take();
                    if (FItem.TaskFun != null)
                    {
                        // The callback runs on this one thread, so a slow callback delays every
                        // item queued behind it.
                        FItem.TaskFun(FItem.TaskParam);
                    }
                }
                catch (Exception ex)
                {
                    AppLogger.Logger.Error("FIFOTaskQueueManager-WorkFun", ex);
                }
            }
        }
    }
}
