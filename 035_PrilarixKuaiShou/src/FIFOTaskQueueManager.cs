/*
 * Runs queued callbacks one at a time on a single background thread, in the order they were added.
 * Callers wrap a callback and its arguments in a FIFOTaskItem and pass it to AddTask. The worker
 * loop started by the constructor blocks in Take until an item arrives, then calls the callback
 * with the item's argument array. The blocking collection is the only state that callers and the
 * worker share. ClearTask drops waiting items but leaves a callback that is already running alone.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Prilarix.KuaiShou
{
    /// <summary>
    /// 一直循环取播放队列，处理事件
    /// 存在阻塞等待
    /// </summary>
    public class FIFOTaskItem
    {
        public bool TaskCancel;
        /// <summary>
        /// 具名方法传参：不断敲击process问题，给异常处理封装了一层
        /// 方便获取参数和处理执行原有方法
        /// </summary>
        public object[] TaskParam = null;

        /// <summary>
        /// 具名方法：不断敲击process问题，给异常处理封装了一层
        /// 适用于一次性处理大量重复事件
        /// </summary>
        public Action<object> TaskFun = null;

        /// <summary>
        /// The params array becomes the callback's single argument, so new FIFOTaskItem(f, 1, "a")
        /// later calls f with an object[] of length 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FIFOTaskItem(Action<object> aTaskFun, params object[] aTaskParam)
        {
            TaskCancel = false;
            TaskFun = aTaskFun;
            TaskParam = aTaskParam;
        }
    }
    public class FIFOTaskQueueManager
    {
        /// <summary>
        /// 消费者生产者队列：FIFO
        /// </summary>
        private BlockingCollection<FIFOTaskItem> state;
        /// <summary>
        /// 长期使用的线程
        /// </summary>
        private Thread work; 
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FIFOTaskQueueManager()
        {
            // With no backing collection given, BlockingCollection uses a ConcurrentQueue, which
            // gives first-in first-out order. It is also unbounded, so Add does not wait for
            // space.
            state = new BlockingCollection<FIFOTaskItem>();
            if (work == null)
            {
                work = new Thread(Read);
                // As a background thread, the worker does not keep the process alive at exit.
                work.IsBackground = true;
                work.Start();
            }
        }

        /// <summary>
        /// 清空任务队列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearTask()
        {
            try
            {
                // TryTake does not wait, so this returns as soon as the queue is empty, even if
                // the worker takes the last item first.
                FIFOTaskItem discarded;
                while (state != null && state.TryTake(out discarded))
                {
                }
            }
            catch (Exception ex) //error
            {
                AppLog.Log.Error("丢弃FIFO任务异常：", ex);
            }
           
        }



        /// <summary>
        /// 超出数量时将变为阻塞等待
        /// </summary>
        /// <param name="state"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTask(FIFOTaskItem state)
        {
            try
            {
                this.state.Add(state);
            }
            catch (Exception ex) //error
            {
                AppLog.Log.Error("新增FIFO任务异常：", ex);
            }
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Read(object o)
        {
            while (true)
            {
                try
                {
                    // Take blocks the worker while the queue is empty, so the loop does not spin.
                    var item = state.Take();
                    if (item.TaskFun != null)
                    {
                        // Exceptions are caught inside the loop, so one failing callback logs an
                        // error and the worker moves on to the next item.
                        item.TaskFun(item.TaskParam);
                    }
                }
                catch (Exception ex) //error
                {
                    AppLog.Log.Error("循环读FIFO队列，获取某一项任务并处理过程中发生异常：", ex);
                }

            }
        }
 
    }
}
