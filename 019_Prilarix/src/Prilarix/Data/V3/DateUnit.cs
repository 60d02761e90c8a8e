using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 计算时间项目
    /// </summary>
    public enum DateUnit
    {
        /// <summary>
        /// 计算日
        /// </summary>
        Day,
        /// <summary>
        /// 计算周
        /// </summary>
        Week,
        /// <summary>
        /// 计算月
        /// </summary>
        Month,
        /// <summary>
        /// 计算年
        /// </summary>
        Year,
    }
}
