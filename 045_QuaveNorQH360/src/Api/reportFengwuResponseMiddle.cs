/*
 * Converts the intermediate fengwu report response into reportFengwuResponse by passing each
 * fengwuList entry through its own ToActual into a new list. A null fengwuList stays null rather
 * than becoming an empty list, and every entry must be non-null.
 */
using System.Collections.Generic;
using System.Linq;

namespace QuaveNor.QH360.Api
{
    /// <summary>
    /// 蜂鸟报表列表
    /// </summary>
    public partial class ReportService
    {
        public class reportFengwuResponseMiddle
        {
            /// <summary>
            /// 蜂鸟报表列表
            /// </summary>
            public List<reportFengwuInfoMiddle> fengwuList { get; set; }

            /// <summary>
            /// 转换为reportFengwuResponse类型的实例
            /// </summary>
            /// <returns></returns>
            public reportFengwuResponse ToActual()=>new()
            {
                fengwuList =fengwuList == null ? null :fengwuList.Select(o=>o.ToActual()).ToList()
            };
        }
    }
}
