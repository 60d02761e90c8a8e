/*
 * Runs only the newest pending work item on its own background thread, using a single loop thread
 * that takes items from a BlockingCollection. When several items are waiting, the loop discards
 * every one except the last, flags the running item as cancelled and waits for it to finish before
 * starting the new one. Cancellation is cooperative: the work delegate must watch TaskCancel
 * itself. _Current and _TaskDone are shared between the loop thread and each worker thread.
 */
using Prilarix.Common;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Threading;

namespace Prilarix.TouTiao.Helper
{
    /// <summary>
    /// LIFO队列的任务参数
    /// </summary>
    public class LIFOTaskItem
    {
        /// <summary>
        /// 初始化任务
        /// </summary>
        /// <param name="aTaskParam">启动参数</param>
        public LIFOTaskItem(params object[] aTaskParam)
        {
            TaskCancel = false;
            TaskParam = aTaskParam;
        }

        /// <summary>
        /// 启动参数
        /// </summary>
        public object[] TaskParam;

        /// <summary>
        /// 是否任务取消
        /// </summary>
        public bool TaskCancel;

    }
    /// <summary>
    /// 后进先出的队列管理器
    /// </summary>
    public class LIFOTaskQueueManager
    {
        /// <summary>
        /// LIFO队列
        /// </summary>
        private BlockingCollection<LIFOTaskItem> _rList;
        /// <summary>
        /// 轮询到任务时要调用的方法，delegate(object TaskParam)
        /// </summary>
        private Action<LIFOTaskItem> _rWorkFun;

        /// <summary>
        /// 读取线程
        /// </summary>
        private Thread _rThread;

        /// <summary>
        /// The item most recently started by TaskLoop; it stays set after that item finishes, so
        /// later starts always wait on _TaskDone first.
        /// </summary>
        private LIFOTaskItem _Current;

        /// <summary>
        ///指示任务已完成
        /// </summary>
        private bool _TaskDone = false;
        /// <summary>
        /// 初始化队列
        /// </summary>
        /// <param name="aWorkFun">工作方法</param>
        public LIFOTaskQueueManager(Action<LIFOTaskItem> aWorkFun)
        {
            // With the default constructor the collection hands items back in the order they were
            // added; the newest-wins behaviour comes from TaskLoop skipping items while more are
            // waiting.
            _rList = new BlockingCollection<LIFOTaskItem>();

            _rWorkFun = aWorkFun;

            if (_rThread != null)
            {
                return;
            }

            _rThread = new Thread(TaskLoop);

            _rThread.Name = "七星北斗道南天";
            _rThread.IsBackground = true;
            //启动线程
            _rThread.Start();            
        }

        /// <summary>
        /// 清除所有任务
        /// </summary>
        public void ClearTask()
        {
            try
            {
                if (this._Current != null)
                {
                    this._Current.TaskCancel = true;
                }

                if (_rList == null)
                {
                    return;
                }

                // TryTake does not wait, so this returns as soon as the queue is empty.
                LIFOTaskItem dropped;
                // Cancelling only sets a flag, so a running item keeps going until the work
                // delegate checks TaskCancel.
                while (_rList != null && _rList.TryTake(out dropped))
                {
                }
            }
            catch (Exception ex)
            {
                PubGlobal.Log.Error("取消任务出错", ex);
            }
        }

        /// <summary>
        /// 添加一个任务进队列 
        /// </summary>
        /// <param name="state">任务参数包</param>
        public void AddTask(LIFOTaskItem state)
        {
            try
            {
                _rList.Add(state);
            }
            catch (Exception ex)
            {
                PubGlobal.Log.Error("加入任务出错", ex);
            }
        }

        /// <summary>
        /// 添加一个任务进队列 
        /// </summary>
        /// <param name="state">任务参数包</param>
        /// <param name="wait">等待毫秒时间</param>
        public void AddTaskAnsy(LIFOTaskItem state,int wait=100)
        {
            
            // The item is added only after the delay has passed, so a ClearTask call made during
            // the delay does not remove it.
            ThreadPoolHelper.Work(()=> {
                Thread.Sleep(wait);
                _rList.Add(state);
            });
            
        }
        private void TaskLoop(object o)
        {
            while (true)
            {
                try
                {
                    LIFOTaskItem state = _rList.Take();//阻塞
                    // For example, if A, B and C are added quickly, A is taken with 2 left and
                    // skipped, B with 1 left and skipped, and C with 0 left goes on to run.
                    if (_rList.Count != 0)
                    {
                        continue;
                    }
                    if (this._Current != null)
                    {
                        // 取消当前未结束任务
                        this._Current.TaskCancel = true;

                        // Blocks until TaskDoing's finally block sets the flag; if the work
                        // delegate never checks TaskCancel, this waits for it to end.
                        while (!_TaskDone)
                        {
                            Thread.Sleep(1);
                            DoEvents();
                        }
                    }
                    // Checked again because new items may have arrived during the wait; the newer
                    // one then takes over.
                    if (_rList.Count != 0)
                    {
                        continue;
                    }
                    // Reset before the new worker thread starts, so the next wait cannot see the
                    // finished run's true value.
                    _TaskDone = false;
                    this._Current = state;
                    new Thread(TaskDoing) { IsBackground = true }.Start(state);
                }
                catch (Exception ex)
                {
                    PubGlobal.Log.Error("任务启动前的取消出现问题", ex);
                }
            }
        }

        private void TaskDoing(object o)
        {
            try
            {
                var state = o as LIFOTaskItem;
                // Runs on the worker thread; the delegate is handed the same item that was stored
                // in _Current, so it can read its TaskCancel flag.
                _rWorkFun?.Invoke(state);
            }
            catch (Exception ex)
            {
                PubGlobal.Log.Error("获取任务参数出错", ex);
            }
            finally
            {
                // Set even when the delegate throws, so the loop's wait always ends once the
                // worker returns.
                _TaskDone = true;
            }

        }


        /// <summary>
        /// 同步线程的方法
        /// </summary>
        private void DoEvents()
        {
            // Pushes a nested frame on this thread's dispatcher; anAsure runs at Background
            // priority and ends the frame, so queued dispatcher work runs first.
            DispatcherFrame frame = new DispatcherFrame();
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new System.Windows.Threading.DispatcherOperationCallback(anAsure), frame);
            System.Windows.Threading.Dispatcher.PushFrame(frame);
        }
        private object anAsure(object o)
        {
            ((DispatcherFrame)o).Continue = false;
            return null;
        }
    }
}
