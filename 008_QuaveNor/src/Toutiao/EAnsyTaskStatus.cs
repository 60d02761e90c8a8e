namespace QuaveNor.Toutiao
{
    /// <summary>
    /// Written from its callers: the members are the ones the code names; the code shows no values, so they are numbered in order.
    /// </summary>
    public enum EAnsyTaskStatus
    {
        ASYNC_TASK_STATUS_CREATED,
        ASYNC_TASK_STATUS_EXECUTING,
        ASYNC_TASK_STATUS_EXECUTING_STAGE2,
        ASYNC_TASK_STATUS_COMPLETED,
        ASYNC_TASK_STATUS_FAILED
    }
}
