/*
 * Debounces task requests and runs only the newest one on a background thread. AddTask restarts a
 * DispatcherTimer with the request stored in its Tag, so calls made within AppConfig.DelayTime
 * milliseconds of each other collapse into the last one. Each tick flags the previous task through
 * TaskCancel, stores the state under a new id in TasksDic and starts DoTask, which calls workFun
 * and removes its entry afterwards. Cancelling only sets a flag, so a running workFun stops only
 * if it reads TaskCancel.
 */
using System;
using System.Collections.Concurrent;
using System.Timers;
using System.Windows.Threading;

namespace Prilarix.Editor.SogouSEM.Helper
{
    public class LIFOTaskTimer
    {
        public Action<Prilarix.Common.TaskQueueState> workFun;

        /// <summary>
        /// Maps task ids to their states while they run. id holds the newest id handed out; it
        /// becomes 1 on the first tick, so the initial 0 is never a key.
        /// </summary>
        private ConcurrentDictionary<long, Prilarix.Common.TaskQueueState> TasksDic = new ConcurrentDictionary<long, Prilarix.Common.TaskQueueState>();
        private DispatcherTimer aInTimer = null;
        private long id = 0;


        public LIFOTaskTimer(Action<Prilarix.Common.TaskQueueState> aWorkFun)
        {
            try
            {
                workFun = aWorkFun;
                aInTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 0, 0, AppConfig.DelayTime) };
                aInTimer.Tick += aInTimer_Elapsed;
            }
            catch (Exception ex)
            {
                AppConfig.Log.Error(ex);
            }
        }

        /// <summary>
        /// Leaves workFun null, so ticks start threads that run nothing until the public workFun
        /// field is assigned.
        /// </summary>
        public LIFOTaskTimer()
        {
            try
            {
                aInTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, 0, 0, AppConfig.DelayTime) };
                aInTimer.Tick += aInTimer_Elapsed;
            }
            catch (Exception ex)
            {
                AppConfig.Log.Error(ex);
            }
        }

        /// <summary> 添加异步任务
        /// 
        /// </summary>
        /// <param name="state"></param>
        public void AddTask(Prilarix.Common.TaskQueueState state)
        {
            try
            {
                // Stopping before Start resets the interval, so each new call pushes the tick back
                // by a full delay.
                if (aInTimer.IsEnabled)
                {
                    aInTimer.Stop();
                }
                aInTimer.Tag = state;
                aInTimer.Start();
            }
            catch (Exception ex)
            {
                AppConfig.Log.Error(ex);
            }
        }

        public void ClearTask()
        {

            try
            {
                // Flags the newest task and stops the timer, so a request still waiting for its
                // tick is dropped.
                if (TasksDic.ContainsKey(id))
                {
                    TasksDic[id].TaskCancel = true;
                }
                if (aInTimer != null && aInTimer.IsEnabled)
                {
                    aInTimer.Stop();
                }
                GC.Collect();
            }
            catch (Exception ex)
            {
                AppConfig.Log.Error(ex);
            }
        }
        /// <summary> 同一时间只能保留一个任务
        /// 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void aInTimer_Elapsed(object sender, EventArgs e)
        {
            try
            {
                lock (aInTimer)
                {
                    Prilarix.Common.TaskQueueState queueState = aInTimer.Tag as Prilarix.Common.TaskQueueState;
                    if (TasksDic.ContainsKey(id))
                    {
                        TasksDic[id].TaskCancel = true;
                    }
                    //取消上一个任务
                    id++;
                    // The timer keeps running after this tick. If the task has not finished when
                    // the next interval passes, it is flagged cancelled and the same Tag state
                    // starts again under a new id.
                    long nowid = id;
                    TasksDic[nowid] = queueState;
                    new System.Threading.Thread(DoTask) { IsBackground = true }.Start(nowid);
                }
            }
            catch (Exception ex)
            {
                AppConfig.Log.Error(ex);
            }
        }


        private void DoTask(object param)
        {

            long nowid = (long)param;
            try
            {
                Prilarix.Common.TaskQueueState queueState = null;
                if (TasksDic.ContainsKey(nowid))
                {
                    queueState = TasksDic[nowid];
                }
                try
                {
                    if (workFun != null)
                    {
                        workFun(queueState);
                    }
                }
                catch (Exception ex2)
                {
                    AppConfig.Log.Error(ex2);
                }

            }
            catch (Exception ex1)
            {
                AppConfig.Log.Error(ex1);
            }
            finally
            {
                // Only a task whose id is still the newest stops the timer; tasks already
                // superseded by a later tick leave it running.
                if (nowid == id)
                {

                    aInTimer.Stop();

                }
                Prilarix.Common.TaskQueueState outState;
                TasksDic.TryRemove(nowid, out outState);
            }
        }


    }
}
