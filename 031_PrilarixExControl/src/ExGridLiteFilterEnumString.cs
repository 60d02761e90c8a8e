using Prilarix.Control;
using System.Collections.Generic;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 表格表头筛选器 - 字符串枚举（例如 多个字符串之间使用分号隔开，表示一个字段的多值）
    /// </summary>
    public class ExGridLiteFilterEnumString : ExGridLiteFilter
    {
        /// <summary>
        /// 构造，附带联机的自定义查询方法
        /// </summary>
        /// <param name="aEnumSource">枚举数据源</param>
        /// <param name="aCustomFilterFun">内存查询 / 简单查询 / 联机查询 自定义查询处理委托</param>
        public ExGridLiteFilterEnumString(List<MEnumFilterItem> aEnumSource, ExGridLiteFilterCustomDelegate aCustomFilterFun = null)
            : base(JwDataGridFilterType.EnumString, aEnumSource, aCustomFilterFun)
        { }
    }
}
