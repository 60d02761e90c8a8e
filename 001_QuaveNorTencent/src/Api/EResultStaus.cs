using Prilarix.Common;

namespace QuaveNor.Tencent.Api
{
    /// <summary>
    /// Task result states with explicit values, so stored numbers stay stable if members are
    /// reordered. Zero is the unknown, read-only state, and it is also the default for an unset
    /// field.
    /// </summary>
    public enum EResultStaus
    {
        /// <summary>
        /// 未知，仅可读
        /// </summary>
        [AttachBinderData("未知，仅可读")]
        TASK_RESULT_STATUS_UNKNOWN = 0,

        /// <summary>
        /// 待执行
        /// </summary>
        [AttachBinderData("待执行")]
        TASK_RESULT_STATUS_PENDING = 1,

        /// <summary>
        /// 执行中
        /// </summary>
        [AttachBinderData("执行中")]
        TASK_RESULT_STATUS_PROCESSING = 2,

        /// <summary>
        /// 执行成功
        /// </summary>
        [AttachBinderData("执行成功")]
        TASK_RESULT_STATUS_SUCCESS = 3,

        /// <summary>
        /// 执行失败
        /// </summary>
        [AttachBinderData("执行失败")]
        TASK_RESULT_STATUS_FAIL = 4,
             
        /// <summary>
        /// 部分失败
        /// </summary>
        [AttachBinderData("部分失败")]
        TASK_RESULT_STATUS_PARTIAL_FAIL = 5,

        /// <summary>
        /// 未知异常
        /// </summary>
        [AttachBinderData("未知异常")]
        TASK_RESULT_STATUS_SYSTEM_ERROR = 6,

        /// <summary>
        /// 删除
        /// </summary>
        [AttachBinderData("删除")]
        TASK_RESULT_STATUS_DELETED = 7
    }
}
