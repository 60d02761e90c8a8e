/*
 * Delays and collapses work requests so that only the most recent one runs. Each AddTask restarts
 * a DispatcherTimer and replaces the pending state. When the timer ticks, the newest state is
 * handed to workFun on a new background thread. Every run gets a version number from _index and is
 * stored in concurrentDict. Starting a new run or calling ClearTask sets TaskCancel on the
 * previous newest state. A run removes its own entry when it ends, and stops the timer only if no
 * newer run has started meanwhile.
 */
using Prilarix.Common;
using System;
using System.Collections.Concurrent;
using System.Windows;
using System.Windows.Threading;
using System.Threading;


namespace Prilarix.Editor.BaiduSEM.Helper
{
    public class LIFOTaskTimer
    {
        /// <summary>
        /// Public so it can be assigned after the parameterless constructor. While it is null, runs
        /// invoke nothing.
        /// </summary>
        public Action<TaskQueueState> workFun;
        /// <summary>
        /// Maps run versions to their states. An entry lives only from Timer_Tick until the
        /// matching Fun finishes.
        /// </summary>
        private ConcurrentDictionary<long, TaskQueueState> concurrentDict;
        DispatcherTimer timer;
        /// <summary>
        ///  计时器版本
        /// </summary>
        private long _index = 0;
        public LIFOTaskTimer(Action<TaskQueueState> aWorkFun)
        {
            concurrentDict = new ConcurrentDictionary<long, TaskQueueState>();
            try
            {
                workFun = aWorkFun;
                timer = new System.Windows.Threading.DispatcherTimer();
                // DelayTime is read as milliseconds. For example, 300 makes a state wait 300 ms
                // after the last AddTask before it runs.
                timer.Interval = new TimeSpan(0, 0, 0, 0, AppConfig.DelayTime);
                timer.Tick += Timer_Tick;
            }
            catch (Exception exception)
            {
                DDS.Logger.SoftLog.MLog.IGatGNaS4.Error(exception);
            }
        }
        public LIFOTaskTimer()
        {
            concurrentDict = new ConcurrentDictionary<long, TaskQueueState>();
            try
            {
                timer = new System.Windows.Threading.DispatcherTimer();
                timer.Interval = new TimeSpan(0, 0, 0, 0, AppConfig.DelayTime);
                timer.Tick += Timer_Tick;
            }
            catch (Exception exception)
            {
                DDS.Logger.SoftLog.MLog.IGatGNaS4.Error(exception);
            }
        }
        /// <summary>
        /// Restarting the timer on each call drops any earlier state that was not yet picked up.
        /// For example, three calls 100 ms apart with a 300 ms delay run only the third state, 300
        /// ms after it was added.
        /// </summary>
        public void AddTask(TaskQueueState state)
        {
            try
            {
                if (timer.IsEnabled)
                {
                    timer.Stop();
                }
                timer.Tag = state;
                timer.Start();
            }
            catch (Exception exception)
            {
                DDS.Logger.SoftLog.MLog.IGatGNaS4.Error(exception);
            }
        }
        /// <summary>
        /// Flags the newest run as cancelled and halts the timer. The worker thread itself is not
        /// aborted here.
        /// </summary>
        public void ClearTask()
        {
            try
            {
                if (concurrentDict.ContainsKey(_index))
                {
                    concurrentDict[_index].TaskCancel = true;
                }
                if (timer != null && timer.IsEnabled)
                {
                    timer.Stop();
                }
                GC.Collect();
            }
            catch (Exception exception)
            {
                DDS.Logger.SoftLog.MLog.IGatGNaS4.Error(exception);
            }
        }
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                lock (timer)
                {
                    TaskQueueState state= timer.Tag as TaskQueueState;
                    if (concurrentDict.ContainsKey(_index))
                    {
                       // Flags the run started by the previous tick before the version number
                       // moves on.
                       concurrentDict[_index].TaskCancel = true;
                    }
                    _index++;
                    // The local copy goes to the thread, so the run keeps its own version even
                    // after later ticks raise _index.
                    long index = _index;
                    concurrentDict[index]= state;
                    Thread thread = new Thread(Fun);    // 创建线程
                    thread.IsBackground = true;
                    thread.Start(index);                // 线程开始   
                    
                }

            }
            catch (Exception exception)
            {
                DDS.Logger.SoftLog.MLog.IGatGNaS4.Error(exception);
            }
        }
        private void Fun(object obj)
        {
            long index =(long)obj;
           
            try
            {
                TaskQueueState state = null;
                if (concurrentDict.ContainsKey(index))
                {
                    state = concurrentDict[index];
                }
                try
                {
                    workFun?.Invoke(state);
                }
                catch (Exception ex)
                {

                    DDS.Logger.SoftLog.MLog.IGatGNaS4.Error(ex);
                }
               
                

            }
            catch (Exception exception)
            {
                DDS.Logger.SoftLog.MLog.IGatGNaS4.Error(exception);
            }
            finally
            {
                // The timer is not stopped in Timer_Tick, so it stays enabled until here. An older
                // run finishing late leaves it alone for a newer run.
                if (index == _index)
                {
                    timer.Stop();
                }
                TaskQueueState state = null;
                concurrentDict.TryRemove(index, out state);
            }
        }
    }
}
