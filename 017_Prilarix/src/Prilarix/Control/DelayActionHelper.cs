/*
 * Runs a delayed action so that, of several requests made close together, only the most recent one
 * runs. Each Add wraps the callback and its parameter in a ScheduledTask, stamps it with a new
 * value of a shared counter and passes it to the queue. TaskQueue_ExecFun then waits the task's
 * interval and calls the callback only if no later Add or Stop has changed the counter. Stop
 * changes the counter without queueing anything, so every pending task is dropped.
 */
namespace Prilarix.Control
{
    using Prilarix.Common;
    using Logging;
    using ScheduledTasks;
    using System;
    using System.Threading;

    /// <summary>
    /// 延迟操作，每次只执行最后一个添加的操作，要求延时操作时不访问过时的存储数据
    /// </summary>
    public class DelayActionHelper
    {
        /// <summary>
        /// Built with TaskQueue_ExecFun as its handler; each Add passes it a one-element array
        /// holding the ScheduledTask.
        /// </summary>
        LIFOTaskQueueAutoQuit TaskQueue;

        /// <summary>
        /// Fun(Parameter)
        /// </summary>
        Action<object> mFun;

        /// <summary>
        /// Token counter, raised by every Add and Stop; a task may run only while its stored token
        /// still equals this value.
        /// </summary>
        int mIndex;

        object mLock;

        /// <summary>
        /// Milliseconds used when Add is given a negative interval.
        /// </summary>
        int mDefalutDelayInterval;

        public DelayActionHelper()
        {
            mLock = new object();
            mDefalutDelayInterval = 100;
            this.TaskQueue = new LIFOTaskQueueAutoQuit(TaskQueue_ExecFun);
        }

        public DelayActionHelper(Action<object> aFun, int aDefalutDelayInterval = 100)
            : this()
        {
            this.mFun = aFun;
            this.mDefalutDelayInterval = aDefalutDelayInterval;
        }

        /// <summary>
        /// Wraps the parameterless action so the parameter is ignored.
        /// </summary>
        public DelayActionHelper(Action aFun, int aDefalutDelayInterval = 100)
            : this(
                (o) =>
                {
                    aFun();
                }, aDefalutDelayInterval)
        {
        }

        /// <summary>
        /// Add(() =&gt; Fun(Parameter), delay);
        /// </summary>
        /// <param name="aActionFun">() =&gt; Fun(Parameter)</param>
        /// <param name="Parameter">Task parameters</param>
        public void Add(Action<object> aActionFun, object Parameter, int aDelayInterval = -1)
        {
            try
            {
                // Only negative values select the default; zero is kept and skips the sleep.
                if (aDelayInterval < 0)
                {
                    aDelayInterval = mDefalutDelayInterval;
                }
                var mTask = new ScheduledTask();
                mTask.SetState(Parameter);
                lock (mLock)
                {
                    Interlocked.Increment(ref mIndex);
                    // SetDelay stores the token here, not a duration; the wait comes from
                    // Interval.
                    mTask.SetDelay(mIndex);
                }
                // A null action falls back to the constructor's; if that is also null, the task is
                // dropped when it runs.
                if (aActionFun == null)
                {
                    mTask.SetCallback(mFun);
                }
                else
                {
                    mTask.SetCallback(aActionFun);
                }
                mTask.Interval = aDelayInterval;
                TaskQueue.AddTaskSyn(new object[] { mTask });
            }
            catch (Exception exp)
            {
                Logger.Control.Error("错误", exp);
            }
        }

        /// <summary>
        /// 使用 mFun(Parameter) 延时操作
        /// </summary>
        /// <param name="Parameter"></param>
        public void Add(object Parameter = null)
        {
            Add(mFun, Parameter);
        }

        /// <summary>
        /// 抛弃队列中的操作
        /// </summary>
        public void Stop()
        {
            try
            {
                lock (mLock)
                {
                    // Makes every queued or sleeping task stale; a later Add still runs normally.
                    Interlocked.Increment(ref mIndex);
                }
            }
            catch (Exception exp)
            {
                Logger.Control.Error(@"错误", exp);
            }
        }

        void TaskQueue_ExecFun(TaskQueueState a)
        {
            try
            {
                if (a == null || a.TaskParam == null)
                {
                    return;
                }
                if (a.TaskCancel)
                {
                    return;
                }
                var mState = a.TaskParam[0] as ScheduledTask;
                if (mState == null || mState.GetCallback() == null)
                {
                    return;
                }
                // Example: three Adds within 100 ms give tokens 1, 2 and 3, so only token 3
                // passes.
                if (mState.GetDelay() != mIndex)
                {
                    return;
                }
                if (mState.Interval > 0)
                {
                    Thread.Sleep(mState.Interval);
                }
                // Checked again because an Add or Stop may have happened during the sleep.
                if (mState.GetDelay() != mIndex)
                {
                    return;
                }
                if (mState.GetCallback() != null)
                {
                    mState.GetCallback()(mState.GetState());
                }
            }
            catch (Exception exp)
            {
                // Errors from the callback are logged and not rethrown.
                Logger.Control.Error(@"错误", exp);
            }
        }
    }
}
