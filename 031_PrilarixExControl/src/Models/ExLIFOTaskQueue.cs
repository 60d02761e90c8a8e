/*
 * Runs queued work on one background worker thread, where a burst of waiting requests collapses to
 * its newest entry. Items come in through the AddTask, AddTaskAsyn and AddTaskSyn overloads.
 * ProcessQueue takes them, records the item's state as the current one and passes the item to
 * ExecuteTask. ExecuteTask calls the item's own function or the shared default. Cancelling sets a
 * flag on the current state, which running code has to check itself. ClearTask queues a null item
 * that ends the worker loop.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;
using Prilarix.Common;

namespace Prilarix.ExControl.Models
{
    public class ExLIFOTaskQueue
    {
        /// <summary>
        /// Created with no backing store argument, so items come out in the order they were added;
        /// skipping in ProcessQueue gives the newest-wins behaviour.
        /// </summary>
        private BlockingCollection<TaskQueueItem> taskItems;
        /// <summary>
        /// Overwritten each time an item starts, so with asynchronous items it only reaches the
        /// latest one, even if earlier ones are still running.
        /// </summary>
        private TaskQueueState CurrentTaskState { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ExLIFOTaskQueue(Action<TaskQueueState> aDefaultTaskFun = null)
        {
            taskItems = new BlockingCollection<TaskQueueItem>();
            try
            {
                mDefaultTaskFun = aDefaultTaskFun;
                // Background thread, so it does not keep the process alive; it is started once per
                // instance and never restarted.
                new Thread(ProcessQueue) { IsBackground = true }.Start();
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessQueue(object state)
        {
            while (true)
            {
                try
                {
                    // Blocks until an item exists. If more are already waiting, this one is
                    // dropped: with A, B and C queued, A is skipped (2 left), B is skipped (1
                    // left) and only C runs.
                    var queueItem = taskItems.Take();
                    if (taskItems.Count > 0) continue;
                    // The null added by ClearTask ends the loop for good, but only if nothing was
                    // queued after it; otherwise the skip above discards it.
                    if (queueItem == null) { break; }
                    CurrentTaskState = queueItem.TaskState;

                    // An asynchronous item gets its own thread and the worker returns to Take at
                    // once; a synchronous one holds the worker, so items arriving meanwhile
                    // collapse to the newest.
                    if (queueItem.Asyn)
                    {
                        new Thread(RunItem) { IsBackground = true }.Start();
                    }
                    else
                    {
                        ExecuteTask(queueItem);
                    }
                    // queueItem is declared inside the loop body, so each started thread captures
                    // its own item.
                    void RunItem(object o)
                    {
                        ExecuteTask(queueItem);
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("BlockingCollection", e);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExecuteTask(TaskQueueItem t)
        {
            try
            {
                // The item's function takes priority; with neither function set, the item is taken
                // and nothing runs.
                if (t.TaskExecuteFun != null)
                {
                    t.TaskExecuteFun(t.TaskState);
                }
                else if (mDefaultTaskFun != null)
                {
                    mDefaultTaskFun(t.TaskState);
                }
            }
            catch (Exception e)
            {
                Logger.Error("ExecuteFun", e);
            }
        }

        public Action<TaskQueueState> mDefaultTaskFun { [MethodImpl(MethodImplOptions.NoInlining)]get; [MethodImpl(MethodImplOptions.NoInlining)]set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ClearTask()
        {
            // Marks the running state cancelled before the null item reaches the worker.
            if (CurrentTaskState != null) CurrentTaskState.TaskCancel = true;
            taskItems.Add(null);
            GC.Collect();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTask(object[] aTaskParam, Action<TaskQueueState> aTaskExecuteFun, bool aAsyn = false)
        {
            taskItems.Add(new TaskQueueItem() { TaskState = new TaskQueueState(aTaskParam), TaskExecuteFun = aTaskExecuteFun, Asyn = aAsyn });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTask(object[] aTaskParam, bool aAsyn = false)
        {
            taskItems.Add(new TaskQueueItem() { TaskState = new TaskQueueState(aTaskParam), TaskExecuteFun = null, Asyn = aAsyn });
        }

        // 028 ImportPlan queues a state it made itself (new TaskQueueState(null): clear the grid).
        public void AddTask(TaskQueueState aTaskState, bool aAsyn = false)
        {
            taskItems.Add(new TaskQueueItem() { TaskState = aTaskState, TaskExecuteFun = null, Asyn = aAsyn });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTask(bool aAsyn = false)
        {
            // Gives an empty, non-null parameter array, so the default function gets a state with
            // zero parameters.
            taskItems.Add(new TaskQueueItem() { TaskState = new TaskQueueState(new object[0]), TaskExecuteFun = null, Asyn = aAsyn });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTaskAsyn(Action<TaskQueueState> aTaskExecuteFun, params object[] aTaskParam)
        {
            taskItems.Add(new TaskQueueItem() { TaskState = new TaskQueueState(aTaskParam), TaskExecuteFun = aTaskExecuteFun, Asyn = true });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTaskAsyn(params object[] aTaskParam)
        {
            taskItems.Add(new TaskQueueItem() { TaskState = new TaskQueueState(aTaskParam), TaskExecuteFun = null, Asyn = true });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTaskAsyn()
        {
            taskItems.Add(new TaskQueueItem() { TaskState = new TaskQueueState(new object[0]), TaskExecuteFun = null, Asyn = true });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTaskSyn(Action<TaskQueueState> aTaskExecuteFun, params object[] aTaskParam)
        {
            taskItems.Add(new TaskQueueItem() { TaskState = new TaskQueueState(aTaskParam), TaskExecuteFun = aTaskExecuteFun, Asyn = false });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTaskSyn(params object[] aTaskParam)
        {
            taskItems.Add(new TaskQueueItem() { TaskState = new TaskQueueState(aTaskParam), TaskExecuteFun = null, Asyn = false });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTaskSyn()
        {
            taskItems.Add(new TaskQueueItem() { TaskState = new TaskQueueState(new object[0]), TaskExecuteFun = null, Asyn = false });
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetTask()
        {
            if (CurrentTaskState != null) CurrentTaskState.TaskCancel = true;
            // Cancels the current state and queues an empty synchronous item, which the default
            // function will handle if nothing newer arrives.
            AddTask(false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CancelTask()
        {
            // Only sets the flag; nothing is removed from the queue.
            if (CurrentTaskState != null) CurrentTaskState.TaskCancel = true;
        }
    }
}
