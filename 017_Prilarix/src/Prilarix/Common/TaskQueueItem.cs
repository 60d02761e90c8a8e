// Written from its callers (ExLIFOTaskQueue, FIFOTaskQueue, DispatchTask): one queued task.
using System;

namespace Prilarix.Common
{
    /// <summary>
    /// 队列任务：状态、执行函数（为空时由队列的默认函数执行）、是否异步执行
    /// </summary>
    public class TaskQueueItem
    {
        public TaskQueueState TaskState { get; set; }

        public Action<TaskQueueState> TaskExecuteFun { get; set; }

        public bool Asyn { get; set; }
    }
}
