using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 表连接状态
    /// </summary>
    public enum TableJoin
    {
        /// <summary>
        /// Each entry sets the join keyword written between two tables.
        /// </summary>
        InnerJoin,
        LeftJoin,
        RightJoin,
        // The short names the SEM editors' Bll joins use.
        Inner = InnerJoin,
        Left = LeftJoin,
        /// <summary> The spelling 012 BPlan uses. </summary>
        INNER_JOIN = InnerJoin,
        /// <summary> The plain JOIN (inner) 029 BPlan writes. </summary>
        Join = InnerJoin,
    }
}
