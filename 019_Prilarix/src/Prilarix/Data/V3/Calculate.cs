/*
 * Names five arithmetic operations plus None, numbered from zero in declaration order, so None is
 * the default value.
 */
using System.Data.Common;

namespace Prilarix.Data.V3
{
    /// <summary>
    /// 计算作用符号，用于X=X+1这样的计算
    /// </summary>
    public enum Calculate
    {
        None,
        Plus,
        Minus,
        Multiply,
        Divide,
        Modulo,
    }
}
