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

    }
}
