/*
 * Runs only the newest request: any item taken while another is already waiting is dropped, and a
 * running task is flagged through TaskCancel before a newer one starts. The queue thread started
 * by the constructor blocks in Take. It then polls currentTaskState until the running WorkFun call
 * ends, pumping a dispatcher frame while it waits, and starts the chosen item on a new background
 * thread. WorkAction sets currentTaskState in its finally block, and that is the signal the loop
 * waits for. A running task only stops early if WorkFun checks TaskCancel itself.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Threading;
using Prilarix.Common;

namespace Prilarix.KuaiShou
{
    /// <summary>
    /// 一直循环取播放队列，处理事件
    /// 存在取最高优先级任务
    /// 存在阻塞等待
    /// </summary>
    public class LIFOTaskItem
    {
        public bool TaskCancel;
        /// <summary>
        /// 具名方法传参：不断敲击process问题，给异常处理封装了一层
        /// 方便获取参数和处理执行原有方法
        /// </summary>
        public object[] TaskParam = null;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LIFOTaskItem(params object[] aTaskParam)
        {
            TaskCancel = false;
            TaskParam = aTaskParam;
        }
    }
    public class LIFOTaskQueueManager
    {
        /// <summary>
        /// 消费者生产者队列：LIFO
        /// </summary>
        private BlockingCollection<LIFOTaskItem> state;
        /// <summary>
        /// Invoked once for each item that starts, on that item's own thread rather than on the
        /// queue thread.
        /// </summary>
        private Action<LIFOTaskItem> WorkFun;
        /// <summary>
        /// 长期使用的线程
        /// </summary>
        private Thread work;
        /// <summary>
        /// 当前正在进行的任务
        /// </summary>
        private LIFOTaskItem currentTask;
        /// <summary>
        /// 当前任务是否已结束
        /// </summary>
        private bool currentTaskState = false;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LIFOTaskQueueManager(Action<LIFOTaskItem> aWorkFun)
        {
            // The collection itself keeps first-in first-out order. The newest-wins behaviour
            // comes from Read skipping older items.
            state = new BlockingCollection<LIFOTaskItem>();
            WorkFun = aWorkFun;
            if (work == null)
            {
                work = new Thread(Read);
                work.Name = "浏览器api随机请求";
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
                // The running task is only flagged here. It keeps running until WorkFun sees the
                // flag or returns.
                if (currentTask != null)
                {
                    currentTask.TaskCancel = true;
                }
                LIFOTaskItem dropped;
                while (state != null && state.TryTake(out dropped))
                {
                }
            }
            catch (Exception ex) //error
            {
                AppLog.Log.Error("丢弃任务异常：", ex);
            }

        }



        /// <summary>
        /// 超出数量时将变为阻塞等待
        /// </summary>
        /// <param name="state"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTask(LIFOTaskItem state)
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


        /// <summary>
        /// 后台新增任务
        /// </summary>
        /// <param name="state"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTaskAnsy(LIFOTaskItem state, int wait = 100)
        {

            // The call returns at once, and the item is added after wait milliseconds (100 by
            // default). It can therefore land behind items added later through AddTask.
            ThreadPoolHelper.Work(() =>
            {
                //可能会执行的很快，造成state队列数据污染，因此，存在一个缓冲
                Thread.Sleep(wait);
                 
                this.state.Add(state);
            }, "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Read(object o)
        {
            while (true)
            {
                try
                {
                    var item = state.Take();
                    
                    //有后续的，抛弃当前的，执行最近一次的方案
                    if (state.Count > 0)
                    {
                        continue;
                    }

                    //打断当前线程的执行
                    if (currentTask != null)
                    {
                        // The first time through, currentTask is null and nothing is waited for.
                        // Once a task has finished, currentTaskState is already true and the wait
                        // ends at once.
                        currentTask.TaskCancel = true;
                        //等待当前任务结束,根据预定义的字段：判断当前线程是否
                        while (currentTaskState == false)
                        {
                            Thread.Sleep(1);
                            //尽可能的去做UI渲染
                            DispatcherWait();
                        }
                    }

                    // Items that arrived during the wait make this one stale as well.
                    if (state.Count > 0)
                    {
                        continue;
                    }
                    //当前线程可以安全执行
                    currentTaskState = false;

                    // currentTaskState was cleared just above, before the new thread starts.
                    // Without that, the next pass would read the previous task's true and skip the
                    // wait.
                    currentTask = item;

                    // Read does not join this thread. It returns straight to Take, so a newer item
                    // can flag this one while it runs.
                    new Thread(WorkAction)
                    {
                        IsBackground = true
                    }.Start(item); ;





                }
                catch (Exception ex) //error
                {
                    AppLog.Log.Error("循环读FIFO队列，获取某一项任务并处理过程中发生异常：", ex);
                }

            }
        }

        /// <summary>
        /// 执行方法
        /// 执行结束后设置完成字段
        /// </summary>
        /// <param name="o"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WorkAction(object o)
        {
            try
            {
                var item = o as LIFOTaskItem;
                // If o is not a LIFOTaskItem, item is null. The ?. skips the call when WorkFun is
                // null.
                WorkFun?.Invoke(item);

            }
            catch (Exception ex)
            {
                AppLog.Log.Error("循环执行任务时发生异常：", ex);
            }
            finally
            {
                // Setting this in finally means a task that throws still releases the polling loop
                // in Read. Otherwise that loop would never exit.
                currentTaskState = true;
            }

        }

        /// <summary>
        /// 循环读，主线程UI渲染等待
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DispatcherWait()
        {
            //做主界面刷新，主线程创建后台渲染任务：目的尽可能渲染一次更多内容
            DispatcherFrame frame = new DispatcherFrame();
            // Dispatcher.CurrentDispatcher belongs to the calling thread, here the queue thread.
            // The nested frame runs pending work above Background priority, then ExitFrame sets
            // Continue to false and PushFrame returns.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background,
    new DispatcherOperationCallback(ExitFrame), frame);
            Dispatcher.PushFrame(frame);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private object ExitFrame(object f)
        {
            ((DispatcherFrame)f).Continue = false;
            return null;
        }

    }
}
