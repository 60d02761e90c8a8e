/*
 * Lists six task states with Chinese labels: pending, processing, expired, completed, failed and
 * deleted, numbered 0 to 5.
 */
using Prilarix.Common;
using QuaveNor.Tencent.Api;

namespace QuaveNor.Tencent.Api
{
    public enum EStatusType
    {
        [AttachBinderData("待处理")]
        TASK_STATUS_PENDING,

        [AttachBinderData("处理中")]
        TASK_STATUS_PROCESSING,

        [AttachBinderData("任务超时")]
        TASK_STATUS_EXPIRED,

        [AttachBinderData("任务完成")]
        TASK_STATUS_COMPLETED,

        [AttachBinderData("任务失败")]
        TASK_STATUS_FAIL,

        [AttachBinderData("任务删除")]
        TASK_STATUS_DELETED,
    }
}
