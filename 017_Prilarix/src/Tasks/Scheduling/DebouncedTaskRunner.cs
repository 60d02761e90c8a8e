/*
 * Delays a callback until calls to Schedule stop arriving for a set interval, then runs only the
 * most recent request. Schedule stamps each request with a new generation number, parks it in the
 * timer's Tag and restarts the timer. The tick hands that request to a LIFO task queue and stops
 * the timer. ExecuteTask, run by the queue, discards any request whose generation is no longer
 * current, and Cancel bumps the generation so that anything pending is dropped.
 */
namespace Tasks.Scheduling
{
    using System;
    using Prilarix.Common;
    using Prilarix.Control;
    using Tasks.State;
    using System.Threading;
    using System.Windows.Controls;
    using System.Windows.Threading;
    
    internal class DebouncedTaskRunner
    {
        private LIFOTaskQueueAutoQuit taskQueue;
        private Action<object> defaultCallback;
        /// <summary>
        /// Stamp of the newest request; a TaskState runs only if its stamp still equals this value
        /// when the queue executes it.
        /// </summary>
        private int generation;
        private object syncRoot;
        private int intervalMilliseconds;
        private DispatcherTimer timer;

        LIFOTaskQueueAutoQuit GetTaskQueue()
        {
            return this.taskQueue;
        }
         void SetTaskQueue(LIFOTaskQueueAutoQuit value)
        {
            this.taskQueue = value;
        }
         Action<object> GetDefaultCallback()
        {
           return this.defaultCallback;
        }
         void SetDefaultCallback(Action<object> value)
        {
            this.defaultCallback = value;
        }
         DispatcherTimer GetTimer()
        {
           return this.timer;
        }
         void SetTimer(DispatcherTimer value)
        {
            this.timer = value;
        }
        public DebouncedTaskRunner()
        {
            syncRoot = new object();
            // The default debounce delay; the timer gets it here, before the other constructors
            // may change it.
            intervalMilliseconds = 200;
            SetTaskQueue(new LIFOTaskQueueAutoQuit(new Action<TaskQueueState>(ExecuteTask)));
            SetTimer(new DispatcherTimer());
            GetTimer().Interval = new TimeSpan(0, 0, 0, 0, intervalMilliseconds);
            GetTimer().Tick += new EventHandler(OnTimerTick);
        }
        public DebouncedTaskRunner(Action<object> aFun, int aInterval = 200) : this()
        {
            SetDefaultCallback(aFun);
            intervalMilliseconds = aInterval;
            // A negative interval is stored in the field, but the timer keeps the 200 ms set by
            // the parameterless constructor.
            if (aInterval >= 0)
            {
                GetTimer().Interval = new TimeSpan(0, 0, 0, 0, aInterval);
            }
        }
        public DebouncedTaskRunner(Action aFun, int aInterval = 200) : this()
        {
            // Wraps the parameterless action so both overloads share one Action<object> callback;
            // the state argument is ignored.
            SetDefaultCallback((o) => { aFun(); });
            intervalMilliseconds = aInterval;
            if (aInterval >= 0)
            {
                GetTimer().Interval = new TimeSpan(0, 0, 0, 0, aInterval);
            }
        }
         void OnTimerTick(object sender, EventArgs e)
        {
            try
            {
                if (null != GetTimer())
                {
                    // Wraps the pending TaskState in an array for the queue; ExecuteTask reads it
                    // back as element zero.
                    GetTaskQueue().AddTaskSyn(new object[] { GetTimer().Tag });
                }
            }

            catch(System.Exception ex)
            {
                Logging.LogRegistry.Control.Error("BHr9b0PBcRQfkvmPURg", ex);
            }
            finally
            {
                // Stopping here makes each burst of Schedule calls produce a single tick; the next
                // Schedule starts the timer again.
                if (null != GetTimer() && GetTimer().IsEnabled)
                {
                    GetTimer().Stop();
                }
            }
        }
         void ExecuteTask(TaskQueueState aItem)
        {
            try
            {
                if (null == aItem || null == aItem.TaskParam)
                {
                    return;
                }
                if (aItem.TaskCancel)
                {
                    return;
                }
                TaskState taskState = aItem.TaskParam[0] as TaskState;
                if (null == taskState || null == taskState.GetCallback())
                {
                    return;
                }
                // Example: three Schedule calls within the interval stamp 1, 2 and 3, and only
                // stamp 3 is left in the Tag. If Schedule or Cancel runs again before the queue
                // executes it, the counter moves past 3 and it is skipped.
                if (taskState.GetGeneration() != generation)
                {
                    return;
                }
                if (taskState.GetGeneration() != generation)
                {
                    return;
                }
                if (null != taskState.GetCallback())
                {
                    taskState.GetCallback()(taskState.GetState());
                }
            }
            catch (System.Exception ex)
            {
                Logging.LogRegistry.Control.Error("Ni1IhJUqLG", ex);
            }
        }
        public void Schedule(Action<object> aFun, object aParam)
        {
            try
            {
                TaskState taskState = new TaskState();
                taskState.SetState(aParam);
                lock (syncRoot)
                {
                    // Stamping under the lock gives each request a distinct generation even when
                    // callers race.
                    Interlocked.Increment(ref generation);
                    taskState.SetGeneration(generation);
                }
                // A null callback falls back to the constructor's default, which is null after the
                // parameterless constructor, so ExecuteTask then skips the request.
                if (null == aFun)
                {
                    taskState.SetCallback(GetDefaultCallback());
                }
                else
                {
                    taskState.SetCallback(aFun);
                }
                // Restarting is what debounces: each call resets the countdown and replaces the
                // Tag, so superseded requests are never enqueued.
                if (GetTimer().IsEnabled)
                {
                    GetTimer().Stop();
                    GetTimer().Tag = null;
                }
                GetTimer().Tag = taskState;
                GetTimer().Start();
            }
            catch (System.Exception ex)
            {
                Logging.LogRegistry.Control.Error("Mo684PrCnQ7oR2oLQj6", ex);
            }
        }
        public void ScheduleAction(Action aActionFun, object aParam)
        {
            Schedule((o) => { aActionFun(); }, aParam);
        }
        public void Cancel()
        {
            try
            {
                lock (syncRoot)
                {
                    // Bumping the generation also invalidates a request already handed to the
                    // queue but not yet run.
                    Interlocked.Increment(ref generation);
                }
                // The Tag is cleared only while the timer runs; after a tick it keeps the old
                // request, but nothing enqueues it again until Schedule overwrites it.
                if (null != GetTimer() && GetTimer().IsEnabled)
                {
                    GetTimer().Tag = null;
                    GetTimer().Stop();
                }
            }
            catch (System.Exception ex)
            {
                Logging.LogRegistry.Control.Error("UC15UNTWDIVpEGGMlJC", ex);
            }
        }
    }
}
