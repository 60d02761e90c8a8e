using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 查询状态
    /// </summary>
    public enum SelectState
    {
        /// <summary>
        /// 已查询
        /// </summary>
        Success,
        /// <summary>
        /// 正在查询
        /// </summary>
        Selecting,
        /// <summary>
        /// 尚未查询
        /// </summary>
        None,
        // The states the report-statis tables use (each table its own set, compared only among
        // themselves); the code shows no values, so they are numbered after None.
        Already,
        Update,
        Error,
        Cancel,
        Scce,
        Default,
        Finish,
        Successed,
        Succeed,
        Succeeded,
        Same,
        Failed,
        Completed,
        Completion,
        Executing,
        Select,
        NoReady,
        Initialized,
        不需要,
        未设置,
        需要添加,

    }
}
