using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 执行当前命令方式
    /// </summary>
    public enum ExecuteType
    {
        /// <summary>
        /// 增删改命令
        /// </summary>
        NonQuery,
        /// <summary>
        /// 查询命令
        /// </summary>
        Reader,
        /// <summary>
        /// 计算类命令
        /// </summary>
        Scalar,
    }
}
