using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 插入数据插入重复值
    /// </summary>
    public enum PrimaryKey
    {
        /// <summary>
        /// These options decide what happens when an insert hits a duplicate key.
        /// </summary>
        Fail,
        Ignore,
        Rollback,
        Abort,
        Replace,
        // Used by SEMSeniorTable; the code shows no value, so it is numbered after Replace.
        Clustered,
    }
}
