/*
 * Converts the intermediate OCPC response into reportOcpcResponse by mapping each data row through
 * reportOcpcInfoMiddle.ToActual into a new array. A null data array stays null, and every row must
 * be non-null.
 */
using System.Linq;

namespace QuaveNor.QH360.Api
{
    /// <summary>
    /// ocpc报表响应
    /// </summary>
    public partial class ReportService
    {
        public class reportOcpcResponseMiddle
        {
            /// <summary>
            /// ocpc报表列表
            /// </summary>
            public reportOcpcInfoMiddle[] data { get; set; }

            /// <summary>
            /// 转换为reportOcpcResponse类型的实例
            /// </summary>
            /// <returns></returns>
            public reportOcpcResponse ToActual()=>new()
            {
                data = data == null ? null : data.Select(o=>o.ToActual()).ToArray()
            };
        }
    }
}
