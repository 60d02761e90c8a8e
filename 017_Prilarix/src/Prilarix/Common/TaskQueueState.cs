// Written from its callers (the LIFO/FIFO task queues of Prilarix.Control and Prilarix.ExControl and the
// clients' task timers): the state one queued task carries to the function that runs it.
namespace Prilarix.Common
{
    /// <summary>
    /// 队列任务状态：任务参数，以及由队列置位、由执行函数自行检查的取消标志
    /// </summary>
    public class TaskQueueState
    {
        public TaskQueueState()
        {
        }

        public TaskQueueState(object[] aTaskParam)
        {
            TaskParam = aTaskParam;
        }

        /// <summary>
        /// 任务参数（通常为 object[]）
        /// </summary>
        public object[] TaskParam { get; set; }

        /// <summary>
        /// 任务已被取消：执行函数须自行检查
        /// </summary>
        public bool TaskCancel { get; set; }
    }
}
