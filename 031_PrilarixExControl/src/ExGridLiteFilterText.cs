using Prilarix.Control;

namespace Prilarix.ExControl
{
    /// <summary>
    /// 表格表头筛选器 - 文本型
    /// </summary>
    public class ExGridLiteFilterText : ExGridLiteFilter
    {
        /// <summary>
        /// 构造，附带联机的自定义查询方法
        /// </summary>
        /// <param name="aCustomFilterFun">内存查询 / 简单查询 / 联机查询 自定义查询处理委托</param>
        public ExGridLiteFilterText(ExGridLiteFilterCustomDelegate aCustomFilterFun = null)
            : base(JwDataGridFilterType.Text, null, aCustomFilterFun)
        { }
    }
}
