/*
 * Runs only the most recently queued work item and cancels older ones. Callers wrap parameters in
 * a LIFOTaskItem and queue it with AddTask or AddTaskAnsy. One background consumer thread takes
 * items, drops any that already have a newer item behind them, sets the running item's TaskCancel
 * flag and waits for it, then starts the work function on a fresh thread. mAction and mWorkFinish
 * are the state shared between the consumer and that worker. ClearTask cancels the current item
 * and empties the queue.
 */
using Prilarix.SDKV3.Ellanix;
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Threading;

namespace Prilarix.Baidu.Feed
{
    /// <summary>
    /// 后进先出队列
    /// NOTE 双端队列的出栈方法是双端队列基本类型特有的方法
    /// 方法一：遍历取消和abc一样值的任务 OK 
    /// 方法二：取消正在进行的队列OK
    /// </summary>
    public class LIFOTaskItem
    {
        /// <summary>
        /// 是否取消任务
        /// </summary>
        public bool TaskCancel;
        /// <summary>
        /// 任务参数
        /// NOTE 方法二需要
        /// </summary>
        public object[] TaskParam;

        /// <summary>
        /// Cancellation is cooperative: the manager only sets TaskCancel, so the work function must
        /// check it to stop early.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LIFOTaskItem(params object[] aTaskParam)
        {
            TaskCancel = false;
            TaskParam = aTaskParam; 
        }
    }

    /// <summary>
    /// 队列任务管理(避免上一个任务堵塞)
    /// NOTE 静默在不断的UI界面预览也是如此，需要使用单任务队列
    /// NOTE 解决同时运行导致视频播放奇观的问题
    /// 后进先出
    /// </summary>
    public class LIFOTaskQueueManager
    {
        /// <summary>
        /// 存放任务的队列
        /// </summary>
        private BlockingCollection<LIFOTaskItem> bc;
        /// <summary>
        /// Called once per started item, on that item's own thread.
        /// </summary>
        private Action<LIFOTaskItem> workFun;
        /// <summary>
        /// 处理任务后台工作线程
        /// </summary>
        private Thread task = null;
        /// <summary>
        /// The item most recently handed to a worker. It stays set after that worker finishes, so
        /// the next item flags it again and finds mWorkFinish already true.
        /// </summary>
        private LIFOTaskItem mAction;

        /// <summary>
        /// Written by the worker thread and read by the consumer thread; volatile so the consumer's
        /// wait loop sees the update. It becomes true once the current worker has returned.
        /// </summary>
        private volatile bool mWorkFinish = false;


        [MethodImpl(MethodImplOptions.NoInlining)]
        public LIFOTaskQueueManager(Action<LIFOTaskItem> aWorkFun)
        {
            bc = new BlockingCollection<LIFOTaskItem>();
            workFun = aWorkFun;
            if (task != null)
                return;
            //开启任务
            task = new Thread(ConsumeTask);
            task.Name = "LIFOTaskQueueManager";
            task.IsBackground = true;
            task.Start();
        }

        //清楚任务列表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearTask()
        {
            try
            {
                //request task cancel
                if (mAction != null)
                {
                    mAction.TaskCancel = true;
                }

                // TryTake does not wait, so this returns as soon as the queue is empty, even if
                // the consumer thread takes the last item first.
                LIFOTaskItem dropped;
                while (bc != null && bc.TryTake(out dropped))
                {
                }
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("ClearTask", ex);
            }

        }

        //添加任务
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTask(LIFOTaskItem state)
        {
            try
            {
                bc.Add(state);
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("AddTask", ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTaskAnsy(LIFOTaskItem state, int wait = 100)
        {
            // Returns at once; the item reaches the queue only after a pool thread has slept wait
            // milliseconds, 100 by default.
            ThreadPoolHelper.Work(() =>
            {
                Thread.Sleep(wait);
                bc.Add(state);
            });
        }

        /// <summary>
        /// NOTE 耗时处理消息队列
        /// </summary>
        /// <param name="o"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConsumeTask(object o)
        {
            while (true)
            {
                try
                {
                    var state = bc.Take();
                    // Items behind this one make it stale: with A, B and C queued, A and B are
                    // dropped and only C runs.
                    if (bc.Count != 0)
                    {
                        continue;
                    }
                    if (mAction != null)
                    {
                        mAction.TaskCancel = true;
                        // Waits for the running item to return, pumping this thread's dispatcher
                        // on each 1 ms poll.
                        while (!mWorkFinish)
                        {
                            Thread.Sleep(1);
                            DoEvent();
                        }
                    }
                    // A newer item that arrived during the wait replaces this one.
                    if (bc.Count != 0)
                    {
                        continue;
                    }
                    // Reset before the worker starts, so the next wait treats this item as still
                    // running.
                    mWorkFinish = false;
                    mAction = state;
                    Thread t = new Thread(AsyncInvokeWork);
                    t.IsBackground = true;
                    t.Start(state);
                }
                catch (Exception ex)
                {
                    LogHelper.Log.Error("ConsumeTask", ex);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AsyncInvokeWork(object o)
        {
            try
            {
                var action = o as LIFOTaskItem;
                workFun?.Invoke(action);
                return;
            }
            catch (Exception ex)
            {
                LogHelper.Log.Error("AsyncInvokeWork", ex);
                //NOTE 本方法不会抛出异常
                return;
            }
            finally
            {
                // Set in finally, so a throwing or null work function still ends the consumer's
                // wait.
                mWorkFinish = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEvent()
        {
            // Pushes a nested frame on the consumer thread's own dispatcher. The
            // Background-priority callback ends it, so operations queued at higher priorities on
            // that dispatcher run before it returns.
            var frame = new DispatcherFrame();

            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
                new DispatcherOperationCallback(ExitFrame),
                frame);

            Dispatcher.PushFrame(frame);
        }

        /// <summary>
        /// Setting Continue to false makes the Dispatcher.PushFrame call in DoEvent return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object ExitFrame(object frame)
        {
            ((DispatcherFrame)frame).Continue = false;
            return null;
        }
    }
}
