using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 数据库函数(不同数据库部分函数写法不同，详细见各个数据库的资料)
    /// </summary>
    public enum SqlFunction
    {
        /// <summary>
        /// NONE is the default and means no function is applied to the column.
        /// </summary>
        NONE,
        /// <summary>
        /// 行数
        /// </summary>
        COUNT,
        /// <summary>
        /// 最大值
        /// </summary>
        MAX,
        /// <summary>
        /// 最小值
        /// </summary>
        MIN,
        /// <summary>
        /// 平均值
        /// </summary>
        AVG,
        /// <summary>
        /// 合计
        /// </summary>
        SUM,
        /// <summary>
        /// The random function is named differently in each database and is rendered for the target
        /// one.
        /// </summary>
        RANDOM,
        /// <summary>
        /// 绝对值
        /// </summary>
        ABS,
        /// <summary>
        /// 大写
        /// </summary>
        UPPER,
        /// <summary>
        /// 小写
        /// </summary>
        LOWER,
        /// <summary>
        /// 字符串长度
        /// </summary>
        LENGTH,
        /// <summary>
        /// 数字四舍五入
        /// </summary>
        ROUND,
        /// <summary>
        /// 合计
        /// </summary>
        TOTAL,
        /// <summary>
        /// 强制转换类型
        /// </summary>
        CAST,
        /// <summary>
        /// 获取指定值
        /// </summary>
        Value,
        /// <summary>
        /// 当发生条件变化时改变结果，多个条件用","隔开
        /// </summary>
        CaseWhen,

    }
}
