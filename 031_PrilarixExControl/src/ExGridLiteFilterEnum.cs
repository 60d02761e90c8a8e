using Prilarix.Control;
using System.Collections.Generic;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 表格表头筛选器 - 枚举类型
    /// </summary>
    public class ExGridLiteFilterEnum : ExGridLiteFilter
    {
        /// <summary>
        /// 构造，附带联机的自定义查询方法
        /// </summary>
        /// <param name="aEnumSource">枚举数据源</param>
        /// <param name="aCustomFilterFun">内存查询 / 简单查询 / 联机查询 自定义查询处理委托</param>
        public ExGridLiteFilterEnum(List<MEnumFilterItem> aEnumSource, ExGridLiteFilterCustomDelegate aCustomFilterFun=null)
            : base(JwDataGridFilterType.Enum, aEnumSource, aCustomFilterFun)
        { }
    }
}
