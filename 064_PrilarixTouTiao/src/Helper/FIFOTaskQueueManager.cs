/*
 * Runs queued callbacks one at a time, in the order they were added, on one background thread per
 * manager. AddTask puts an item on a BlockingCollection, and the thread started in the constructor
 * blocks on Take. It then calls the item's TaskFun with the TaskParam array as its single object
 * argument. ClearTask drops waiting items without running them. Exceptions from adding, clearing
 * or running a task are logged, and the worker keeps looping.
 */
namespace Prilarix.TouTiao.Helper
{
    using log4net;
    using System;
    using System.Collections.Concurrent;
    using System.Threading;

    public class FIFOTaskItem
    {
        public bool TaskCancel;
        public object[] TaskParam;
        /// <summary>
        /// The callback gets the whole params array as one object. A task built as new
        /// FIFOTaskItem(f, 1, "a") receives object[] { 1, "a" } and must cast it.
        /// </summary>
        public Action<object> TaskFun;
        public FIFOTaskItem(Action<object> aTaskFun, params object[] aTaskParam)
        {
            TaskCancel = false;
            TaskFun = aTaskFun;
            TaskParam = aTaskParam;
        }
    }



    /// <summary>
    ///  FIFO队列任务管理器，线程间安全的 (先进先出)
    /// </summary>
    public class FIFOTaskQueueManager
    {
        private BlockingCollection<FIFOTaskItem> mQueue;
        private Thread mThread;
        public FIFOTaskQueueManager()
        {
            mQueue = new BlockingCollection<FIFOTaskItem>();
            if (mThread != null)
            {
                return;
            }
            mThread = new Thread(new ParameterizedThreadStart(OnStart));
            // The worker loops forever, so it must be a background thread; otherwise it would keep
            // the process alive at exit.
            mThread.IsBackground = true;
            mThread.Start();
        }
        //添加之前可以清空队列
        public void ClearTask()
        {
            try
            {
                // Only waiting items are removed. A task the worker has already taken keeps
                // running.
                if (mQueue == null)
                    return;
                // TryTake does not wait, so this returns as soon as the queue is empty.
                FIFOTaskItem discarded;
                while (mQueue != null && mQueue.TryTake(out discarded))
                {
                }
            }
            catch (Exception ex)
            {
                ILog logger = LogManager.GetLogger("FIFOTask");
                logger.Error("任务队列ClearTask发生异常", ex);
            }
        }
        //添加任务给队列,它自己会执行(消费者)
        public void AddTask(FIFOTaskItem state)
        {
            try
            {
                mQueue.Add(state);
            }
            catch (Exception ex)
            {
                ILog logger = LogManager.GetLogger("FIFOTask");
                logger.Error("任务队列AddTask发生异常", ex);
            }
        }
        /// <summary>
        /// 队列任务处理
        /// </summary>
        private void OnStart(object o)
        {
            while (true)
            {
                try
                {
                    // Take blocks until an item arrives. The collection is never marked complete,
                    // so this wait never ends on its own.
                    var t = mQueue.Take();
                    if (t.TaskFun != null)
                        t.TaskFun(t.TaskParam);
                }
                catch (Exception ex)
                {
                    // The catch is inside the loop, so a task that throws is logged and the next
                    // task still runs.
                    ILog logger = LogManager.GetLogger("FIFOTask");
                    logger.Error("任务队列ThreadPool发生异常", ex);
                }
            }
        }
    }
}
