using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 表格表头筛选器 - 数值型（各类数字，例如整数、浮点数等）
    /// </summary>
    public class ExGridLiteFilterDigit : ExGridLiteFilter
    {
        /// <summary>
        /// 构造，附带联机的自定义查询方法
        /// </summary>
        /// <param name="aCustomFilterFun">内存查询 / 简单查询 / 联机查询 自定义查询处理委托</param>
        public ExGridLiteFilterDigit(ExGridLiteFilterCustomDelegate aCustomFilterFun = null)
            : base(JwDataGridFilterType.Digit, null, aCustomFilterFun)
        { }
    }
}
