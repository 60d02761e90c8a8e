using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 查询生成字段名称模式
    /// </summary>
    public enum ColumnNameStyle
    {
        /// <summary>
        /// 字段名
        /// </summary>
        Name,
        /// <summary>
        /// 字段别名
        /// </summary>
        AsName,
        /// <summary>
        /// 表名.字段名
        /// </summary>
        TableName,
        /// <summary>
        /// 表名.字段别名
        /// </summary>
        AsTableName,
        /// <summary>
        /// 表名.字段名 As 字段别名
        /// </summary>
        AsTableAsName,
    }
}
