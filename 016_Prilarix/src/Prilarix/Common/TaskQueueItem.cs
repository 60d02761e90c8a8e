using System;

namespace Prilarix.Common
{
    /// <summary>
    /// One queued task of DispatchTask and the task queues: the function to run, the state handed
    /// to it, and whether the queue runs it on its own thread.
    /// </summary>
    public class TaskQueueItem
    {
        public Action<TaskQueueState> TaskExecuteFun { get; set; }

        public TaskQueueState TaskState { get; set; }

        public bool Asyn { get; set; }
    }
}
