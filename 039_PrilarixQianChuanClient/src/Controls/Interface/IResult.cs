/*
 * Reports an operation's outcome as a settable ResultState, with a read-only array of ResultFail
 * entries; popup controls return it from ResultFilter.
 */
using Prilarix.QianChuan.Client.Controls.Models;

namespace Prilarix.QianChuan.Client.Controls.Interface
{
    public interface IResult
    {
        /// <summary>
        /// 获取状态
        /// </summary>
        ResultState State { get; set; }

        /// <summary>
        /// 获取操作信息
        /// </summary>
        ResultFail[] Fails { get; }
    }
}
